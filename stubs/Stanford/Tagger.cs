// Stand-in for Stanford's MaxentTagger (edu.stanford.nlp.tagger.maxent), which no registry here
// serves. It reads no model (the path is accepted and not read): a plain rule tagger gives Penn
// Treebank tags from closed-class word lists, suffix rules and the tag of the word before.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Stubs;

namespace edu.stanford.nlp.ling
{
    public class TaggedWord
    {
        internal readonly string Word;
        internal readonly string Tag;

        internal TaggedWord(string word, string tag)
        {
            Word = word;
            Tag = tag;
        }

        public override string ToString()
        {
            return Word + "/" + Tag;
        }
    }
}

namespace edu.stanford.nlp.tagger.maxent
{
    using edu.stanford.nlp.ling;

    public class MaxentTagger
    {
        private static readonly Dictionary<string, string> Punctuation_Tags = new Dictionary<string, string>
        {
            { ".", "." }, { "!", "." }, { "?", "." }, { ",", "," }, { ":", ":" }, { ";", ":" }, { "-", ":" }, { "--", ":" },
            { "(", "-LRB-" }, { "[", "-LRB-" }, { "{", "-LRB-" }, { ")", "-RRB-" }, { "]", "-RRB-" }, { "}", "-RRB-" },
            { "\"", "``" }, { "“", "``" }, { "‘", "``" }, { "`", "``" }, { "”", "''" }, { "’", "''" }, { "'", "''" }, { "$", "$" }, { "#", "#" }
        };
        private static readonly HashSet<string> Participles = new HashSet<string> { "written", "taken", "given", "shown", "known", "seen", "chosen", "begun", "gone", "thrown", "hidden", "gotten", "done", "been" };
        private static readonly HashSet<string> Past_Forms = new HashSet<string> { "wrote", "took", "gave", "saw", "knew", "chose", "began", "went", "threw", "became", "ran" };
        private static readonly string[] Adjective_Endings = { "able", "ible", "ful", "ous", "ive", "less", "ical" };

        /// <summary>
        /// Stanford's constructor loads the model and fails when the file cannot be read. This one
        /// builds nothing, so a wrong or missing model path goes unnoticed and every instance tags
        /// the same way.
        /// </summary>
        public MaxentTagger(string model_path)
        {
        }

        /// <summary>Sentences of the text, each a java.util.ArrayList of words.</summary>
        public static java.util.List tokenizeText(java.io.Reader reader)
        {
            java.util.ArrayList sentences = new java.util.ArrayList();
            foreach (java.util.ArrayList sentence in new edu.stanford.nlp.process.TokenizerFactory().Split_Sentences(reader.Read_To_End()))
            {
                sentences.add(sentence);
            }
            return sentences;
        }

        /// <summary>The words of the sentence as tagged words, printed "word/TAG".</summary>
        public java.util.List tagSentence(java.util.List sentence)
        {
            string[] words = new string[sentence.size()];
            for (int i = 0; i < words.Length; i++)
            {
                words[i] = sentence.get(i).ToString();
            }
            string[] tags = Tag(words);
            java.util.ArrayList tagged = new java.util.ArrayList();
            for (int i = 0; i < words.Length; i++)
            {
                tagged.add(new TaggedWord(words[i], tags[i]));
            }
            return tagged;
        }

        internal static string[] Tag(string[] words)
        {
            string[] tags = new string[words.Length];
            for (int i = 0; i < words.Length; i++)
            {
                string previous = i > 0 ? tags[i - 1] : "";
                string before_previous = i > 1 ? tags[i - 2] : "";
                string next = i + 1 < words.Length ? words[i + 1].ToLower() : "";
                bool verb_before = System.Array.IndexOf(tags, "VBZ", 0, i) >= 0;
                tags[i] = Tag_Word(words[i], i, previous, before_previous, next, verb_before);
            }
            return tags;
        }

        /// <summary>
        /// Stanford weighs learned features over the whole sentence. This stub takes the first rule
        /// that fits, in the order written here, and sees only the two tags before the word, the
        /// next word, and whether a VBZ came earlier. Whatever is left becomes NN, or NNP when it
        /// is capitalised and not first.
        /// </summary>
        private static string Tag_Word(string word, int position, string previous, string before_previous, string next, bool verb_before)
        {
            string lower = word.ToLower();
            string tag;
            if (Punctuation_Tags.TryGetValue(word, out tag))
            {
                return tag;
            }
            if (!Regex.IsMatch(word, "[A-Za-z0-9]"))
            {
                return "SYM";
            }
            if (Regex.IsMatch(word, "^[0-9][0-9.,]*$"))
            {
                return "CD";
            }
            bool after_subject = Is(previous, "NN", "NNP", "PRP", "WDT", "WP") || (previous == "RB" && Is(before_previous, "NN", "NNP", "PRP", "WDT", "WP"));
            bool after_auxiliary = Is(previous, "VBZ", "VBP", "VBD") || (previous == "RB" && Is(before_previous, "VBZ", "VBP", "VBD"));
            bool after_modal = Is(previous, "MD", "TO") || (previous == "RB" && Is(before_previous, "MD", "TO"));

            if (English_Words.Closed_Class.TryGetValue(lower, out tag))
            {
                if (lower == "that")
                {
                    return previous.StartsWith("NN") ? "WDT" : (Is_Open_Word(next) ? "DT" : "IN");
                }
                if (lower == "there")
                {
                    return English_Words.Lemma(next) == "be" ? "EX" : "RB";
                }
                if ((lower == "have" || lower == "do") && after_modal)
                {
                    return "VB";
                }
                return tag;
            }
            string lemma = English_Words.Lemma(lower);
            if (English_Words.Irregular.ContainsKey(lower))
            {
                if (Participles.Contains(lower))
                {
                    return "VBN";
                }
                if (Past_Forms.Contains(lower))
                {
                    return "VBD";
                }
                if (!English_Words.Verbs.Contains(lemma))
                {
                    return "NNS";
                }
                return after_auxiliary ? "VBN" : (after_subject ? "VBD" : "VBN");
            }
            if (English_Words.Adjectives.Contains(lower))
            {
                return "JJ";
            }
            if (English_Words.Verbs.Contains(lower))
            {
                if (after_modal || position == 0 || previous == "," || previous == "CC" || previous == "RB" || previous == "WRB")
                {
                    return "VB";
                }
                if (Is(previous, "NNS", "PRP", "WDT", "WP"))
                {
                    return "VBP";
                }
                return Is(previous, "DT", "PRP$", "JJ", "JJR", "JJS", "IN", "CD", "NN", "NNP", "VBG") ? "NN" : "VB";
            }
            if (lemma != lower && lower.EndsWith("s"))
            {
                bool coordinated = previous == "CC" && verb_before;
                return English_Words.Verbs.Contains(lemma) && (after_subject || position == 0 || coordinated) ? "VBZ" : "NNS";
            }
            if (lemma != lower && lower.EndsWith("ing"))
            {
                return Is(previous, "DT", "PRP$") ? "NN" : "VBG";
            }
            if (lemma != lower && lower.EndsWith("ed"))
            {
                if (after_auxiliary)
                {
                    return "VBN";
                }
                return Is(previous, "DT", "PRP$") ? "JJ" : (after_subject ? "VBD" : "VBN");
            }
            if (lower.EndsWith("ly") && lower.Length > 4)
            {
                return "RB";
            }
            foreach (string ending in Adjective_Endings)
            {
                if (lower.EndsWith(ending) && lower.Length > ending.Length + 2)
                {
                    return "JJ";
                }
            }
            if (position > 0 && char.IsUpper(word[0]))
            {
                return "NNP";
            }
            return "NN";
        }

        private static bool Is_Open_Word(string word)
        {
            return Regex.IsMatch(word, "^[a-z]") && !English_Words.Closed_Class.ContainsKey(word) && !English_Words.Verbs.Contains(word);
        }

        private static bool Is(string tag, params string[] tags)
        {
            return System.Array.IndexOf(tags, tag) >= 0;
        }
    }
}
