// Stand-in for Stanford CoreNLP's tokenizer and sentence splitter (edu.stanford.nlp.process, .ling,
// .util), which no registry here serves. It reads no model: tokens are the text's non-space runs
// with leading and trailing punctuation split off, each keeping the white space before it, and a
// sentence ends at a ".", "!" or "?" token.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace edu.stanford.nlp.ling
{
    public class CoreLabel
    {
        internal readonly string Word;
        internal readonly string Before;

        internal CoreLabel(string word, string before)
        {
            Word = word;
            Before = before;
        }

        public override string ToString()
        {
            return Word;
        }
    }

    public static class Sentence
    {
        public static java.util.List toCoreLabelList(string[] words)
        {
            java.util.ArrayList list = new java.util.ArrayList();
            foreach (string word in words)
            {
                list.add(new CoreLabel(word, " "));
            }
            return list;
        }
    }
}

namespace edu.stanford.nlp.process
{
    using edu.stanford.nlp.ling;

    public class CoreLabelTokenFactory
    {
    }

    public class TokenizerFactory
    {
        private const string Leading = "(\"'‘“[{`";
        private const string Trailing = ".,;:!?()\"'’”]}";
        private static readonly string[] Abbreviations = { "e.g.", "i.e.", "etc.", "vs." };

        /// <summary>Tokens of the text, each holding the white space that came before it.</summary>
        internal List<CoreLabel> Tokenize(string text)
        {
            List<CoreLabel> tokens = new List<CoreLabel>();
            int end_of_last = 0;
            foreach (Match chunk in Regex.Matches(text, "\\S+"))
            {
                string before = text.Substring(end_of_last, chunk.Index - end_of_last);
                end_of_last = chunk.Index + chunk.Length;
                string word = chunk.Value;

                List<CoreLabel> tail = new List<CoreLabel>();
                while (word.Length > 1 && Leading.IndexOf(word[0]) >= 0)
                {
                    tokens.Add(new CoreLabel(word.Substring(0, 1), before));
                    before = "";
                    word = word.Substring(1);
                }
                while (word.Length > 1 && Trailing.IndexOf(word[word.Length - 1]) >= 0 && System.Array.IndexOf(Abbreviations, word.ToLower()) < 0)
                {
                    tail.Insert(0, new CoreLabel(word.Substring(word.Length - 1), ""));
                    word = word.Substring(0, word.Length - 1);
                }
                tokens.Add(new CoreLabel(word, before));
                tokens.AddRange(tail);
            }
            return tokens;
        }

        /// <summary>The tokens cut into sentences after each ".", "!" or "?".</summary>
        internal List<java.util.ArrayList> Split_Sentences(string text)
        {
            List<java.util.ArrayList> sentences = new List<java.util.ArrayList>();
            java.util.ArrayList sentence = new java.util.ArrayList();
            foreach (CoreLabel token in Tokenize(text))
            {
                sentence.add(token);
                if (token.Word == "." || token.Word == "!" || token.Word == "?")
                {
                    sentences.Add(sentence);
                    sentence = new java.util.ArrayList();
                }
            }
            if (sentence.size() > 0)
            {
                sentences.Add(sentence);
            }
            return sentences;
        }
    }

    public static class PTBTokenizer
    {
        /// <summary>The options are accepted as given; the stand-in always keeps white space and brackets.</summary>
        public static TokenizerFactory factory(CoreLabelTokenFactory token_factory, string options)
        {
            return new TokenizerFactory();
        }
    }

    public class DocumentPreprocessor : System.Collections.IEnumerable
    {
        private readonly string text;
        private TokenizerFactory tokenizer_factory = new TokenizerFactory();

        public DocumentPreprocessor(java.io.Reader reader)
        {
            text = reader.Read_To_End();
        }

        public void setTokenizerFactory(TokenizerFactory factory)
        {
            tokenizer_factory = factory;
        }

        /// <summary>One java.util.List of tokens per sentence.</summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return tokenizer_factory.Split_Sentences(text).GetEnumerator();
        }
    }
}

namespace edu.stanford.nlp.util
{
    public static class StringUtils
    {
        /// <summary>The tokens joined with the white space that stood between them in the text.</summary>
        public static string joinWithOriginalWhiteSpace(java.util.List tokens)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            for (int i = 0; i < tokens.size(); i++)
            {
                edu.stanford.nlp.ling.CoreLabel token = (edu.stanford.nlp.ling.CoreLabel)tokens.get(i);
                text.Append(i > 0 ? token.Before : "").Append(token.Word);
            }
            return text.ToString();
        }
    }
}
