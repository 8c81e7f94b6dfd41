/*
 * Calls each NLP_Operations method on a short sentence and pins its exact output. The expected
 * tags, lemmas and dependencies are those that the tokenizer, tagger, parser and lemmatizer it
 * calls give for these sentences. Java lists are compared through their items' ToString.
 */
using System.Collections.Generic;
using System.Linq;
using Taxonomy_Classificaion;
using Xunit;

/// <summary>NLP_Operations over the tokenizer, tagger, parser and lemmatizer it calls.</summary>
public class NLP_Operations_Tests
{
    readonly NLP_Operations nlp = new NLP_Operations();

    /// <summary>
    /// TaggedWord items print as word/TAG, so a tagged list turns into strings like "file/NN".
    /// </summary>
    static string[] Items(java.util.List list)
    {
        return list.toArray().Select(item => item.ToString()).ToArray();
    }

    [Fact]
    public void ParseText_gives_one_sentence_per_line_with_its_spacing()
    {
        // Every sentence, the first included, starts with a newline. "e.g." and the dots inside
        // os.path.join() do not end a sentence.
        Assert.Equal("\nOpen the file first.\nThen read each line.", nlp.ParseText("Open the file first. Then read each line."));
        Assert.Equal("\nCall os.path.join() to build it, e.g. on Linux.\nDone!", nlp.ParseText("Call os.path.join() to build it, e.g. on Linux. Done!"));
    }

    [Fact]
    public void Extract_All_POS_Tags_tags_every_token_of_every_sentence()
    {
        // The tags of both sentences come back in one flat list, each period tagged as ".".
        Assert.Equal(new[] { "Open/VB", "the/DT", "file/NN", "first/JJ", "./.", "The/DT", "module/NN", "returns/VBZ", "two/CD", "lists/NNS", "./." },
            Items(nlp.Extract_All_POS_Tags("Open the file first. The module returns two lists.")));
    }

    [Fact]
    public void Extract_POS_with_Lemmantized_wds_lemmatizes_and_keeps_the_tags()
    {
        // Each word is replaced by its lemma but keeps the tag of the original form. For example
        // "modules" becomes module/NNS and "running" becomes run/VBG.
        Assert.Equal("the/DT module/NNS define/VBP class/NNS and/CC be/VBP use/VBN by/IN run/VBG program/NNS ./.",
            nlp.Extract_POS_with_Lemmantized_wds("The modules define classes and are used by running programs."));
    }

    [Fact]
    public void Noun_verb_and_adjective_terms_are_picked_by_their_tags()
    {
        java.util.ArrayList tags = nlp.Extract_All_POS_Tags("the new parser reads large files and the parser writes a readable report");

        // Keys keep first-seen order, and the repeated "parser" appears only once.
        Assert.Equal(new[] { "parser", "files", "report" }, nlp.Extract_All_Noun_Terms_from_Sentence(tags).Keys.ToArray());
        Assert.Equal(new[] { "reads", "writes" }, nlp.Extract_All_Verb_Terms_from_Sentence(tags).Keys.ToArray());
        Assert.Equal(new[] { "new", "large", "readable" }, nlp.Extract_All_Adj_Terms_from_Sentence(tags).Keys.ToArray());
    }

    [Fact]
    public void Dependency_Parser_gives_lemmatized_typed_dependencies()
    {
        string[] dependencies = Items(nlp.Dependency_Parser("The parser reads the files in a directory."));

        // Each entry reads relation, governor lemma, dependent lemma, governor index, dependent
        // index. Indices count words from 1, with 0 for the root. The preposition is folded into
        // nmod:in, while "in" itself appears under case.
        Assert.Equal(new[] { "det,parser,the,2,1", "nsubj,read,parser,3,2", "root,root,read,0,3", "det,file,the,5,4", "dobj,read,file,3,5",
            "case,directory,in,8,6", "det,directory,a,8,7", "nmod:in,file,directory,5,8" }, dependencies);
    }

    [Fact]
    public void Lemmatizers_give_the_lemma_of_each_word()
    {
        // All three lemmatizers must agree: "is" and "were" both give "be", and "this" stays as it
        // is.
        string[] expected = { "file", "class", "run", "use", "be", "be", "have", "open", "library", "create", "this" };
        string text = "Files classes running used is were has opened libraries created this";

        Assert.Equal(expected, Items(nlp.Sentence_Lemmantizer(text)));
        Assert.Equal(expected, Items(nlp.Sentence_Lemmantizer_additional_cleaning(text)));
        Assert.Equal(string.Join(" ", expected), nlp.Sentence_Lemmantizer_str_output(text));
    }

    [Fact]
    public void POS_Tagger_tags_its_built_in_sample()
    {
        string tagged = nlp.POS_Tagger();

        // POS_Tagger takes no input and tags a fixed sample, printing each token on its own "Word
        // = ... Tag ..." line.
        Assert.StartsWith("\nWord = A Tag DT\nWord = Part-Of-Speech Tag NNP", tagged);
        Assert.Contains("\nWord = software Tag NN", tagged);
        Assert.Contains("\nWord = assigns Tag VBZ", tagged);
    }
}
