/*
 * Exercises the relation extraction, clustering, Lucene indexing and search, and coding-element
 * classes directly, each on small inputs written to a temporary folder or on the shared project
 * index. The index tests check search results and the counts and NPMI values read from it. They
 * also check that repeated searches do not keep file handles open and that a failed indexing
 * leaves the index usable.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Taxonomy_Classificaion;
using Xunit;

/// <summary>The project's classes that no menu item reaches.</summary>
public class Unreached_Calls_Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test writes into its own folder.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), "calls_" + Path.GetRandomFileName());

    public Unreached_Calls_Tests()
    {
        Directory.CreateDirectory(folder);
    }

    [Fact]
    public void Extract_All_Dependencies_keeps_the_relations_of_the_prose_and_leaves_the_code_out()
    {
        // Three paragraphs of prose and one pre/code block, whose assignment must add no pairs.
        File.WriteAllText(folder + "/page.html", "<p>The parser reads the file.</p><p>Use this call.<pre><code>data = parse(path)</code></pre></p><p>Python opens the stream.</p>");

        new Relation_Extraction().Extract_All_Dependencies(folder + "/page.html", folder + "/pairs.txt");

        // Each pair is governor#dependent in lemma form, root relations included, in the order of
        // the text. Determiner relations are absent and "Python" comes out lowercased.
        Assert.Equal(new[] { "read#parser", "root#read", "read#file", "root#use", "use#call", "open#python", "root#open", "open#stream" }, File.ReadAllLines(folder + "/pairs.txt"));
    }

    [Fact]
    public void Inter_Cluster_Relation_Extraction_writes_the_cluster_match_matrix()
    {
        // Cluster i is line i, with its words split by spaces.
        File.WriteAllLines(folder + "/clusters.txt", new[] { "open read", "file line", "data value" });
        File.WriteAllLines(folder + "/pairs.txt", new[] { "open#file", "read#line", "read#file", "value#open" });

        new Relation_Extraction().Inter_Cluster_Relation_Extraction(folder + "/clusters.txt", folder + "/pairs.txt", folder + "/matrix.txt");

        // Cell (i, j) counts pairs whose first word is in cluster i and whose second is in cluster
        // j. open#file, read#line and read#file all fall in (0, 1), giving 3, and value#open falls
        // in (2, 0), giving 1. Each number is written after a space.
        Assert.Equal(new[] { " 0 3 0", " 0 0 0", " 1 0 0" }, File.ReadAllLines(folder + "/matrix.txt"));
    }

    [Fact]
    public void Apply_Secondary_GAAC_merges_the_clusters_that_dependencies_link()
    {
        // Clusters list their words separated by tabs. The single-word cluster "x" is expected to
        // vanish from the result.
        var primary = new List<string> { "open\tread", "file\tline", "data\tvalue", "x" };
        var pairs = new List<string> { "open#file", "read#line", "read#file" };

        var merged = new Secondary_Clustering().Apply_Secondary_GAAC(primary, pairs, 0.1);

        // The pairs link clusters 0 and 1, which merge into one entry. Every cluster in the
        // output, merged or not, starts each part with '@'.
        Assert.Equal(new[] { "@open\tread@file\tline", "@data\tvalue" }, merged);
        // With no pairs nothing merges, yet the '@' marks still appear. An empty primary list
        // gives an empty result.
        Assert.Equal(new[] { "@open\tread", "@file\tline" }, new Secondary_Clustering().Apply_Secondary_GAAC(primary.Take(2).ToList(), new List<string>(), 0.1));
        Assert.Empty(new Secondary_Clustering().Apply_Secondary_GAAC(new List<string>(), pairs, 0.1));
    }

    [Fact]
    public void Apply_GAAC_keeps_each_word_alone_when_no_two_words_occur_together()
    {
        var clusters = new Sentence_Clustering().Apply_GAAC("zebra quokka narwhal", 0.2, Project_Copy.Resource("STOPWORDS2.txt"), 513, Project_Copy.Index);

        Assert.Equal(new[] { "zebra", "quokka", "narwhal" }, clusters);
    }

    [Fact]
    public void Ranked_search_lists_the_indexed_files_by_score_and_reports_a_bad_query()
    {
        // Only lists.txt and files.txt hold a query term; other.txt holds neither.
        Directory.CreateDirectory(folder + "/docs");
        File.WriteAllText(folder + "/docs/lists.txt", "A list holds items. Sort the list with sort.");
        File.WriteAllText(folder + "/docs/files.txt", "Open a file and read the file line by line.");
        File.WriteAllText(folder + "/docs/other.txt", "Nothing about that here.");
        new Indexer().IndexDocument(folder + "/index", folder + "/docs");
        var search = new LUCENE_Indexing_Searching();

        string report = search.Search_Ranked_List_of_Documents("file OR list", folder + "/index", 10);
        string[] names = report.Split('\n').Where(line => line.StartsWith("FILENAME = ")).Select(line => line.Trim()).ToArray();
        // The ranked report opens with a newline and the query, then a FILENAME line for each hit.
        Assert.StartsWith("\nQuery: file OR list", report);
        Assert.Equal(2, names.Length);
        Assert.Contains("FILENAME = files.txt", names);
        Assert.Contains("MATCH SCORE = ", report);

        string display = search.Search_Display_Ranked_List_of_Documents("read", folder + "/index", 10);
        // The display variant also shows each hit's text, and separates its lines with "\r\n".
        Assert.Contains("FILENAME = files.txt\r\nMATCH SCORE = ", display);
        Assert.Contains("TEXT CONTENT = Open a file and read the file line by line.", display);

        // A query the parser rejects must come back as its error text in the report, not as an
        // exception.
        string bad = search.Search_Ranked_List_of_Documents("open AND (", folder + "/index", 10);
        Assert.Contains("Cannot parse 'open AND ('", bad);
        Assert.DoesNotContain("FILENAME", bad);
    }

    [Fact]
    public void Index_counts_and_NPMI_follow_the_documents()
    {
        var search = new LUCENE_Indexing_Searching();
        string index = Project_Copy.Index;

        // The count is case-sensitive ("Open" finds nothing), and a folder holding no index gives
        // 0 instead of throwing.
        Assert.Equal(3, search.searchIndex("open", index));
        Assert.Equal(0, search.searchIndex("Open", index));
        Assert.Equal(0, search.searchIndex("open", folder + "/no_index"));
        // The proximity count depends on word order: "file" directly before "object" matches
        // twice, the reverse never.
        Assert.Equal(2, search.Proximity_Search("file", "object", 0, index));
        Assert.Equal(0, search.Proximity_Search("object", "file", 0, index));
        Assert.Equal(2, search.Proximity_Search("open", "file", 5, index));
        // A pair that never occurs together gives -1.
        Assert.Equal(-1, search.Calculate_NPMI("open", "merge", 25, 513, index));
        Assert.InRange(search.Calculate_NPMI("open", "file", 25, 513, index), 0.5, 1.0);
    }

    [Fact]
    public void Index_calls_release_the_index_files_and_a_failed_indexing_the_write_lock()
    {
        var search = new LUCENE_Indexing_Searching();
        string index = Project_Copy.Index;
        // Counts the process's open descriptors through /proc/self/fd, which exists only on Linux.
        // Twenty rounds of every search call, failing queries included, may leave at most five
        // more descriptors open.
        int open_files = Directory.GetFileSystemEntries("/proc/self/fd").Length;
        for (int i = 0; i < 20; i++)
        {
            search.searchIndex("open", index);
            search.Proximity_Search("open", "file", 5, index);
            search.Search_Ranked_List_of_Documents("open AND (", index, 10);
            search.Search_Display_Ranked_List_of_Documents("open", index, 10);
        }
        Assert.InRange(Directory.GetFileSystemEntries("/proc/self/fd").Length, 0, open_files + 5);

        // Indexing a missing folder must throw, and a later indexing into the same index must
        // still succeed and find the new file.
        Assert.Throws<DirectoryNotFoundException>(() => new Indexer().IndexDocument(folder + "/index", folder + "/no_docs"));
        Directory.CreateDirectory(folder + "/docs");
        File.WriteAllText(folder + "/docs/files.txt", "Open a file and read the file.");
        new Indexer().IndexDocument(folder + "/index", folder + "/docs");
        Assert.Equal(1, search.searchIndex("file", folder + "/index"));
    }

    [Fact]
    public void Extract_Coding_Elements_from_text_adds_a_column_of_coding_elements()
    {
        // Input lines are a number, a tab and a sentence. The line without a tab is expected to be
        // dropped from the output.
        File.WriteAllLines(folder + "/in.txt", new[] { "1\tCall os.path.join() to build paths with MAX_SIZE.", "2\tThis sentence has no code at all", "no tab line", "3\tParse the JSON reply" });

        new Extract_Coding_Elements().Extract_Coding_Elements_from_text(folder + "/in.txt", folder + "/out.txt");

        // A third column is added to each line: the elements found, each preceded by '#', or Z
        // when there are none. os.path.join() is listed both with and without its parentheses.
        Assert.Equal(new[] { "1\tCall os.path.join() to build paths with MAX_SIZE.\t#os.path.join()#os.path.join#MAX_SIZE", "2\tThis sentence has no code at all\tZ", "3\tParse the JSON reply\t#JSON" },
            File.ReadAllLines(folder + "/out.txt"));
    }
}
