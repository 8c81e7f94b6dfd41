using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Taxonomy_Classificaion;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh copy of the shipped project folder in a temporary working directory, with the corpus
/// index built the way Program.Main builds it; Project_Folder (tests/App.config) names it relative
/// to that directory.
/// </summary>
static class Project_Copy
{
    static readonly Lazy<string> folder = new Lazy<string>(Make);

    public static string Folder { get { return folder.Value; } }

    public static string Index { get { return Folder + "/Python_Final_Indexes/"; } }

    public static string Resource(string name) { return Folder + "/Resources/" + name; }

    static string Make()
    {
        string repo = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(repo, "TAXONOMY_CLASSIFIER_PROJECT", "Resources")))
        {
            repo = Path.GetDirectoryName(repo.TrimEnd('/'));
        }
        string work = Path.Combine(Path.GetTempPath(), "taxonomy_tests_" + Guid.NewGuid().ToString("N"));
        string project = ConfigurationManager.AppSettings["Project_Folder"];
        foreach (string part in new[] { "Resources", "Python_Corpus", "Training_Set/Basic_Data" })
        {
            string target = Path.Combine(work, project, part);
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(Path.Combine(repo, "TAXONOMY_CLASSIFIER_PROJECT", part), "*.txt"))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            }
        }
        foreach (string part in new[] { "Experiment", "Training_Set/Converted_Basic_Data", "Training_Set/Converted_Data", "Training_Set/Training_dataset" })
        {
            Directory.CreateDirectory(Path.Combine(work, project, part));
        }
        Environment.CurrentDirectory = work;
        new Indexer().IndexDocument(project + "/Python_Final_Indexes", project + "/Python_Corpus");
        return Path.Combine(work, project);
    }
}

/// <summary>Drives Form1 as a user does: the input box, the menu items, the result box and message boxes.</summary>
class Form1_Driver
{
    readonly Form1 form = new Form1();

    public Form1 Form { get { return form; } }

    public string Input { set { Field<TextBox>("textBox1").Text = value; } }

    public string Result
    {
        get { return Field<RichTextBox>("richTextBox1").Text; }
        set { Field<RichTextBox>("richTextBox1").Text = value; }
    }

    public T Field<T>(string name)
    {
        return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    public void Click(string menu_item)
    {
        Field<ToolStripMenuItem>(menu_item).PerformClick();
    }

    /// <summary>Clicks the item and returns the text of the message box it shows (closing it), or null.</summary>
    public string Click_For_Message(string menu_item)
    {
        string message = null;
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
            if (box != null)
            {
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                timer.Stop();
                box.Close();
            }
        };
        timer.Start();
        Click(menu_item);
        timer.Stop();
        return message;
    }
}
