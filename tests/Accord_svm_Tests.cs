/*
 * Trains Accord_svm on a temporary file with one group of points around (3,3) and one around
 * (-3,-3). It then checks that a test point from each group gets that group's label, and a
 * probability on the matching side of 0.5.
 */
using System.IO;
using Taxonomy_Classificaion;
using Xunit;

public class Accord_svm_Tests
{
    [Fact]
    public void Classification_Test_predicts_each_side_of_two_separable_groups_with_its_probability()
    {
        string folder = Path.Combine(Path.GetTempPath(), "svm_" + Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        // Each row is x,y,label, and the empty line between the two groups is part of the input
        // the training has to get through.
        File.WriteAllLines(folder + "/train.txt", new[] { "3,2.5,1", "2.5,3,1", "4,3.5,1", "3,4,1", "", "-3,-2,-1", "-2,-3.5,-1", "-4,-3,-1", "-3,-4,-1" });
        // Both test rows carry +1, so the expected labels come from where each point lies, not
        // from this column.
        File.WriteAllLines(folder + "/test.txt", new[] { "2,2.5,+1", "-2.5,-2,+1" });

        var predictions = new Accord_svm().Classification_Test(folder + "/train.txt", folder + "/test.txt");

        Assert.Equal(2, predictions.Count);
        string[] first = predictions[0].Split('#');
        string[] second = predictions[1].Split('#');
        Assert.Equal("1", first[0]);
        Assert.InRange(double.Parse(first[1]), 0.5, 1.0);
        Assert.Equal("-1", second[0]);
        Assert.InRange(double.Parse(second[1]), 0.0, 0.5);
        // A missing test file must surface as FileNotFoundException rather than an empty
        // prediction list.
        Assert.Throws<FileNotFoundException>(() => new Accord_svm().Classification_Test(folder + "/train.txt", folder + "/missing.txt"));
    }
}
