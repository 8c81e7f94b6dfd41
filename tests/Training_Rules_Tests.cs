/*
 * Builds small 26-column feature files and checks the one-vs-all training rules on them.
 * Clean_training_set must keep, for each of eleven classes, only the rows its filter accepts,
 * writing them as a positive A file and a matching negative B file. One_VS_All_for_Single_Text
 * must score only the classes a text row's set columns route to, mark the rest -1.5, and decide
 * for the highest score.
 */
using System.IO;
using System.Linq;
using Taxonomy_Classificaion;
using Xunit;

/// <summary>The rules the training chain rests on: Clean_training_set's per-class filters and the
/// routing of One_VS_All_for_Single_Text.</summary>
public class Training_Rules_Tests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so each test gets its own empty temporary
    /// folder.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "rules_" + Path.GetRandomFileName());

    public Training_Rules_Tests()
    {
        Directory.CreateDirectory(folder);
    }

    /// <summary>26 features, zero but for the given column=value pairs, then the class column.</summary>
    static string Row(string label, params int[] column_values)
    {
        // column_values are read in pairs. For example Row("+1", 10, 4, 0, 1) sets column 10 to 4
        // and column 0 to 1, giving "1,0,0,0,0,0,0,0,0,0,4,0,...,0,+1". An odd count throws
        // IndexOutOfRangeException.
        string[] features = Enumerable.Repeat("0", 26).ToArray();
        for (int i = 0; i < column_values.Length; i += 2)
        {
            features[column_values[i]] = column_values[i + 1].ToString();
        }
        return string.Join(",", features) + "," + label;
    }

    [Fact]
    public void Clean_training_set_keeps_each_class_rows_by_its_own_filter()
    {
        // Column 10 carries the row's name: 1 none, 2 task, 3 concept, 4 two of the first five,
        // 5 glossary, 6 directive, 7 two and a flow keyword, 8 two and a reference keyword.
        string[] rows =
        {
            Row("+1", 10, 1), Row("+1", 10, 2, 0, 2), Row("+1", 10, 3, 1, 1), Row("+1", 10, 4, 0, 1, 2, 1),
            Row("+1", 10, 5, 3, 1), Row("+1", 10, 6, 5, 1), Row("+1", 10, 7, 0, 1, 1, 1, 25, 1), Row("+1", 10, 8, 0, 1, 1, 1, 24, 1)
        };
        // Every class gets the same eight rows, so each output file shows only what that class's
        // own filter keeps.
        string[] inputs = Enumerable.Range(1, 11).Select(n => folder + "/class_" + n + ".txt").ToArray();
        foreach (string input in inputs)
        {
            File.WriteAllLines(input, rows);
        }

        new One_Vs_All_Classifier().Clean_training_set(inputs[0], inputs[1], inputs[2], inputs[3], inputs[4], inputs[5], inputs[6], inputs[7], inputs[8], inputs[9], inputs[10], folder);

        // The lists follow the rows' set columns. Class 1 keeps the rows with column 0 set (2, 4,
        // 7, 8), class 2 those with column 1 (3, 7, 8), class 3 rows 5 and 6, class 6 only row 7
        // (column 25), and class 11 only row 8 (column 24). Classes 9 and 10 keep all eight rows.
        int[][] kept =
        {
            new[] { 2, 4, 7, 8 }, new[] { 3, 7, 8 }, new[] { 5, 6 }, new[] { 4, 7, 8 }, new[] { 4, 7, 8 }, new[] { 7 },
            new[] { 4, 7, 8 }, new[] { 4, 7, 8 }, new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new[] { 8 }
        };
        for (int n = 1; n <= 11; n++)
        {
            string[] positive = File.ReadAllLines(folder + "/file_" + n + "A.txt");
            string[] negative = File.ReadAllLines(folder + "/file_" + n + "B.txt");
            Assert.Equal(kept[n - 1], positive.Select(row => int.Parse(row.Split(',')[10])).ToArray());
            // Kept rows keep their 26 integer features and end in +1.
            Assert.All(positive, row => Assert.Matches("^([0-9]+,){26}\\+1$", row));
            // The B file must be the A file's rows in the same order, with the label turned to -1.
            Assert.Equal(positive.Select(row => row.Replace(",+1", ",-1")), negative);
        }
    }

    /// <summary>
    /// In each case the text row's set columns pick the one class that gets a real score. The first
    /// case shows column 24 deciding Class-11 even with column 0 set, and the third shows column 25
    /// deciding Class-6 over column 0.
    /// </summary>
    [Theory]
    [InlineData(new[] { 24, 1, 0, 1 }, "Class-11", "Class-11 (References)")]
    [InlineData(new[] { 2, 3 }, "Class-9", "Class-9 (Code Examples)")]
    [InlineData(new[] { 25, 1, 0, 2 }, "Class-6", "Class-6 (Control-Flow)")]
    [InlineData(new[] { 4, 1 }, "Class-10", "Class-10 (Environment)")]
    [InlineData(new[] { 1, 2 }, "Class-2", "Class-2 (Concepts)")]
    public void One_VS_All_for_Single_Text_scores_the_class_its_features_route_to(int[] features, string decided, string scored_line)
    {
        string training = folder + "/set.txt";
        // One training file serves all eleven classes, so only the routing decides which class is
        // scored. Its positive rows use the label "1", not "+1".
        File.WriteAllLines(training, new[] { Row("1", 0, 3, 1, 2, 2, 2, 24, 1), Row("1", 0, 2, 1, 3, 3, 1, 25, 1), Row("-1"), Row("-1", 5, 1) });
        File.WriteAllText(folder + "/text.txt", Row("+1", features));

        string report = new One_Vs_All_Classifier().One_VS_All_for_Single_Text(folder + "/text.txt", training, training, training, training, training, training, training, training, training, training, training);

        Assert.Contains("Probability => " + decided + "#", report);
        // Twelve score lines are expected: one for each of the eleven classes and one for
        // Non-Information.
        string[] lines = report.Split('\n').Where(line => line.StartsWith(" Class-") && line.Contains(" = ")).ToArray();
        Assert.Equal(12, lines.Length);
        Assert.All(lines.Where(line => line.StartsWith(" " + scored_line) == false && line.Contains("Non-Information") == false), line => Assert.EndsWith(" = -1.5", line));
        Assert.DoesNotContain(" " + scored_line + " = -1.5", report);
    }

    [Fact]
    public void One_VS_All_for_Single_Text_picks_the_highest_score_and_leaves_a_failed_classifier_unscored()
    {
        string likely = folder + "/likely.txt";
        string unlikely = folder + "/unlikely.txt";
        // The text row equals the first positive row of likely.txt, while unlikely.txt holds
        // nearly the same rows as negatives. Class-1 should therefore score at least as high as
        // Class-2.
        File.WriteAllLines(likely, new[] { Row("1", 0, 3, 1, 2), Row("1", 0, 4, 1, 2), Row("-1"), Row("-1", 5, 1) });
        File.WriteAllLines(unlikely, new[] { Row("1", 5, 3), Row("1", 5, 4), Row("-1", 0, 3, 1, 2), Row("-1", 0, 4, 1, 1) });
        File.WriteAllText(folder + "/text.txt", Row("+1", 0, 3, 1, 2));
        var classifier = new One_Vs_All_Classifier();

        // Columns 0 and 1 of the text route it to Class-1 and Class-2; the other classes get empty
        // paths.
        string report = classifier.One_VS_All_for_Single_Text(folder + "/text.txt", likely, unlikely, "", "", "", "", "", "", "", "", "");
        double first = Score(report, "Class-1 (Functionality & Behavior)");
        double second = Score(report, "Class-2 (Concepts)");
        Assert.InRange(second, 0.0, first);
        // The decision prints the winning score exactly as the score line does, followed directly
        // by a newline.
        Assert.Contains("Probability => Class-1#" + first + "\n", report);

        // A missing training file must leave that class at -1.5 instead of throwing, so Class-2
        // wins this time.
        report = classifier.One_VS_All_for_Single_Text(folder + "/text.txt", folder + "/missing.txt", likely, "", "", "", "", "", "", "", "", "");
        Assert.Equal(-1.5, Score(report, "Class-1 (Functionality & Behavior)"));
        Assert.Contains("Probability => Class-2#" + Score(report, "Class-2 (Concepts)") + "\n", report);
    }

    static double Score(string report, string class_name)
    {
        // Takes the text after the '=' on the class's line. Single throws when that line is
        // missing or appears twice.
        return double.Parse(report.Split('\n').Single(line => line.StartsWith(" " + class_name + " = ")).Split('=')[1]);
    }

    [Fact]
    public void One_VS_All_for_Single_Text_calls_a_text_with_no_routing_feature_non_information()
    {
        // Only column 10 is set, which routes to no class. The decision is then Class-12 with 1.0,
        // written with spaces around the '#' unlike the other decisions.
        File.WriteAllText(folder + "/text.txt", Row("+1", 10, 4));

        string report = new One_Vs_All_Classifier().One_VS_All_for_Single_Text(folder + "/text.txt", "", "", "", "", "", "", "", "", "", "", "");

        Assert.Contains("Probability => Class-12 # 1.0", report);
    }
}
