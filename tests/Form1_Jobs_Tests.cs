/*
 * Drives the main window through Form1_Driver: it sets the input text box, clicks a menu item by
 * its field name, then reads the result box or the message the click shows. The feature jobs write
 * their files into the Experiment folder of Project_Copy.Folder, and several tests read them back.
 * The training chain test needs its two set-building clicks before any classification, and each
 * paragraph is extracted before it is classified.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Taxonomy_Classificaion;
using Xunit;

/// <summary>The menu jobs of the main window, each run through its menu item.</summary>
public class Form1_Jobs_Tests
{
    /// <summary>
    /// Carries one coding element, open(), the task phrases "use open" and "open file", and the
    /// concept phrase "file object" that the keyphrase assertions look for.
    /// </summary>
    const string Task_Paragraph = "Use the open() function to open a file and read each line. The function returns a file object that you can write to.";
    /// <summary>
    /// Mentions a library reference and points to documentation, and the training chain expects
    /// this paragraph to land in Class-11 (References).
    /// </summary>
    const string Reference_Paragraph = "The format codes are described in the library reference, so refer to the documentation at https://docs.python.org for details.";

    /// <summary>
    /// The short-input test expects every .txt file in this folder to be gone afterwards, so no
    /// other test data may be kept here.
    /// </summary>
    readonly string experiment = Project_Copy.Folder + "/Experiment/";

    [Fact]
    public void Start_opens_the_window_with_its_menus_and_boxes()
    {
        Form1_Driver driver = new Form1_Driver();

        Assert.Equal("Taxonomy Classification", driver.Form.Text);
        // The menu is found by its designer field name; the expected array fixes both the captions
        // and their order in the drop-down.
        ToolStripMenuItem menu = driver.Field<ToolStripMenuItem>("mACHINELEARNINGFEATUREEXTRACTIONToolStripMenuItem");
        Assert.Equal(new[] { "EXTRACT ALL FEATURES", "SVM TRAINING AND CLASSIFICATION", "EXTRACT KEY FEATURES", "EXTRACT FEATURES", "APPLY ONE Vs ALL CLASSIFIER", "ITERATIVE FEATURE EXTRACTION", "EXTRACT FUNCTIONS" },
            menu.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text).ToArray());
        Assert.Equal("HOW TO WORK", driver.Field<ToolStripMenuItem>("hOWTOWORKToolStripMenuItem").Text);
        Assert.True(driver.Form.Controls.Contains(driver.Field<TextBox>("textBox1")));
        Assert.True(driver.Form.Controls.Contains(driver.Field<RichTextBox>("richTextBox1")));
    }

    [Fact]
    public void Extract_all_features_writes_the_experiment_files_and_shows_the_six_groups()
    {
        Form1_Driver driver = new Form1_Driver { Input = Task_Paragraph };

        driver.Click("eXTRACTALLFEATURESToolStripMenuItem");

        // Text1.txt holds the row number 1, a tab, then the input text.
        Assert.Equal("1\t" + Task_Paragraph, File.ReadAllText(experiment + "Text1.txt").Trim());
        string features = File.ReadAllText(experiment + "Text1_Features.txt").Trim();
        // The third tab column of the features file holds 26 groups split by '$', one for each of
        // the 26 numeric columns the ML test row must have before its +1 label.
        Assert.Equal(26, features.Split('\t')[2].Split('$').Length);
        Assert.Matches("^([0-9.E-]+,){26}\\+1$", File.ReadAllText(experiment + "ML_TEST_Text1.txt").Trim());
        Assert.Contains("TASK-KEYPHRASES  = use open#open file", driver.Result);
        Assert.Contains("CODING ELEMENT KEYPHRASES = open()", driver.Result);
        Assert.Contains("GLOSSARY TERMS KEYPHRASES = ", driver.Result);
        // The paragraph holds no directive, and the report shows Z in its place, the same marker
        // the coding element column gets for a sentence with no code.
        Assert.Contains("DIRECTIVES KEYPHRASES = Z", driver.Result);
    }

    [Fact]
    public void Extract_all_features_on_short_input_deletes_the_old_files_and_asks_for_text()
    {
        // The stale files are written first so the test can see that rejected input still clears
        // them.
        foreach (string name in new[] { "Text1.txt", "Text1_Features.txt", "ML_TEST_Text1.txt" })
        {
            File.WriteAllText(experiment + name, "old");
        }
        Form1_Driver driver = new Form1_Driver { Input = "hello" };

        // A one-word input is refused with this message, trailing space included.
        Assert.Equal("Input Source Text ", driver.Click_For_Message("eXTRACTALLFEATURESToolStripMenuItem"));
        Assert.Empty(Directory.GetFiles(experiment, "*.txt"));
    }

    [Fact]
    public void Extract_features_writes_the_files_without_showing_them_and_asks_for_short_input()
    {
        // Result starts as "before" to prove this job writes its files without touching the result
        // box.
        Form1_Driver driver = new Form1_Driver { Input = Task_Paragraph, Result = "before" };

        driver.Click("eXTRACTFEATURESToolStripMenuItem");

        Assert.True(File.Exists(experiment + "Text1_Features.txt"));
        Assert.True(File.Exists(experiment + "ML_TEST_Text1.txt"));
        Assert.Equal("before", driver.Result);
        driver.Input = "short";
        Assert.Equal("Input Text ", driver.Click_For_Message("eXTRACTFEATURESToolStripMenuItem"));
    }

    [Fact]
    public void Extract_key_features_shows_the_keyphrase_report()
    {
        Form1_Driver driver = new Form1_Driver { Input = Task_Paragraph };

        driver.Click("eXTRACTKEYFEATURESToolStripMenuItem");

        // The report names its directive terms twice, and the count is pinned at exactly two.
        Assert.Equal(2, Regex.Matches(driver.Result, "DIRECTIVE TERMS =>").Count);
        Assert.Contains("TASK-PHRASES  =>use open\topen file", driver.Result);
        Assert.Contains("CONCEPT-PHRASES  =>file object", driver.Result);
        Assert.Contains("Word clusters => ", driver.Result);
        // The dependency counts after the task phrases must each be a single digit from 0 to 5.
        Assert.Matches("TASK-PHRASES  =>use open#open file Entropy Diff => [0-9.]+ Task_coverage => [0-9.]+ Major dependency => [0-5] Sec dependency => [0-5]", driver.Result);
        // The dependency counts link any word of one group to any word of the other.
        Assert.True(new Extract_KeyPhrases().Dependency_Check(new List<string> { "open" }, new List<string> { "file" }, new Dictionary<string, int> { { "open#file", 1 } }));
    }

    [Fact]
    public void Extract_functions_shows_the_coding_elements_of_the_input()
    {
        // The coding elements are joined by '#' in order of appearance, whether or not one opens
        // the sentence.
        Form1_Driver driver = new Form1_Driver { Input = "Call open() then use os.path.join() to build the path." };

        driver.Click("eXTRACTFUNCTIONSToolStripMenuItem");
        Assert.Equal("open()#os.path.join()", driver.Result);

        driver.Input = "open() then use os.path.join() to build the path.";
        driver.Click("eXTRACTFUNCTIONSToolStripMenuItem");
        Assert.Equal("open()#os.path.join()", driver.Result);

        // Input that is only blanks gives an empty result, not an error message.
        driver.Input = "  ";
        driver.Click("eXTRACTFUNCTIONSToolStripMenuItem");
        Assert.Equal("", driver.Result);
    }

    [Fact]
    public void How_to_work_lists_the_steps()
    {
        // The caption read at the start is on hOWTOWORKToolStripMenuItem, but the steps are shown
        // by clicking a different item, cLICKHERETOKNOWToolStripMenuItem.
        string message = new Form1_Driver().Click_For_Message("cLICKHERETOKNOWToolStripMenuItem");

        Assert.StartsWith("FIRST OF ALL TYPE/PASTE TEXT", message);
        Assert.Contains("SVM TRAINING AND CLASSIFICATION", message);
    }

    [Fact]
    public void Training_chain_builds_the_sets_and_classifies_each_text()
    {
        Form1_Driver driver = new Form1_Driver();
        string training = Project_Copy.Folder + "/Training_Set/";

        // These two clicks take no input: the first fills Converted_Basic_Data and the second
        // builds the eleven training sets checked below.
        driver.Click("aPPLYONEVsALLCLASSIFIERToolStripMenuItem");
        driver.Click("iTERATIVEFEATUREEXTRACTIONToolStripMenuItem");

        // Every one of the eleven classes needs both positive (+1) and negative (-1) rows, or its
        // one-vs-all training would have nothing to separate.
        for (int n = 1; n <= 11; n++)
        {
            Assert.True(File.Exists(training + "Converted_Basic_Data/class_" + n + ".txt"));
            string[] rows = File.ReadAllLines(training + "Training_dataset/SET_" + n + ".txt");
            Assert.Contains(rows, row => row.EndsWith(",+1"));
            Assert.Contains(rows, row => row.EndsWith(",-1"));
        }

        driver.Input = Task_Paragraph;
        // Extraction runs right before each SVM click so the classification covers the paragraph
        // just entered: Class-1 for the task text, Class-11 for the reference text.
        driver.Click("eXTRACTALLFEATURESToolStripMenuItem");
        driver.Click("sVMTRAININGToolStripMenuItem");
        Assert.Contains("\n CLASSIFICATION SCORE \n\r", driver.Result);
        Assert.Matches("Finally Identified Class and Classification Probability => Class-1#0\\.[0-9]+", driver.Result);
        Assert.Matches("Class-1 \\(Functionality & Behavior\\) = 0\\.[0-9]+", driver.Result);

        driver.Input = Reference_Paragraph;
        driver.Click("eXTRACTALLFEATURESToolStripMenuItem");
        driver.Click("sVMTRAININGToolStripMenuItem");
        Assert.Matches("Probability => Class-11#0\\.[0-9]+", driver.Result);
        Assert.Matches("Class-11 \\(References\\) = 0\\.[0-9]+", driver.Result);
        // A class the reference paragraph is not routed to keeps the unscored value -1.5 in the
        // report.
        Assert.Contains("Class-9 (Code Examples) = -1.5", driver.Result);
    }
}
