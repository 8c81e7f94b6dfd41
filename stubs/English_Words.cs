// Word lists shared by the stand-ins for Stanford CoreNLP and LemmaSharp (no model is read):
// closed-class words with their Penn Treebank tags, common verbs and adjectives, irregular forms,
// and the suffix rules that give an English lemma.
using System.Collections.Generic;

namespace Stubs
{
    /// <summary>
    /// Fixed English word lists and suffix rules that read no model, so results depend only on
    /// these lists: Closed_Class gives each closed-class word one Penn Treebank tag, and Verbs and
    /// Adjectives list open-class words. Lemma returns the Irregular entry if there is one, and
    /// returns any other word unchanged if it has three letters or fewer, is a listed exception,
    /// verb or adjective, or holds a character outside a to z. Otherwise it strips the first
    /// matching plural, -ied, -ing or -ed ending, and Verb_Stem undoes a doubled final consonant or
    /// puts back a lost final e.
    /// </summary>
    internal static class English_Words
    {
        /// <summary>
        /// Each word gets one tag whatever its context, and if a word were listed under two tags
        /// the first would win; CoreNLP's tagger chooses a tag for each occurrence instead, so
        /// "that" may come out as DT, IN or WDT.
        /// </summary>
        internal static readonly Dictionary<string, string> Closed_Class = Table(
            "DT", "the a an this that these those each every some any no all both another either neither",
            "IN", "of in on at by for with from into onto about as than after before between through during without within under over via per like since until because if whether while although though upon against among across behind beyond toward towards except unless",
            "TO", "to",
            "CC", "and or but nor plus",
            "PRP", "i you he she it we they me him us them itself themselves yourself",
            "PRP$", "my your his its our their her",
            "MD", "can could may might must shall should will would",
            "WDT", "which whatever",
            "WP", "who what whom",
            "WRB", "when where how why",
            "EX", "there",
            "RB", "not also then only very just often always never usually too here now however instead already directly again still even rather simply so thus otherwise later soon once else together automatically",
            "CD", "zero one two three four five six seven eight nine ten hundred thousand",
            "VBZ", "is has does",
            "VBP", "are am have do",
            "VBD", "was were had did",
            "VB", "be",
            "VBN", "been done",
            "VBG", "being having doing",
            "JJR", "more less better faster larger smaller newer older higher lower easier greater",
            "JJS", "most least best fastest largest smallest newest latest highest lowest easiest greatest");

        internal static readonly HashSet<string> Verbs = Set(
            "open close read write create delete remove install import call return use run execute define print raise catch handle pass set get add append insert update change convert check test build compile load save store send receive start stop find search sort filter map apply make take give show display provide allow require need support contain include accept expect specify declare assign initialize implement extend override inherit iterate loop parse format split join copy move rename list count compute calculate generate produce match replace access modify configure download upload fetch push pull commit merge clone checkout deploy debug log trace avoid prefer ensure keep let see refer note describe explain document represent mean work try want help become consider depend belong register wrap yield await invoke schedule transform evaluate manage track report uninstall upgrade activate follow exit enter type enable disable validate encode decode serialize connect bind combine reuse refactor organize group structure separate create choose hold bring think say know go write begin leave lead understand hide throw");

        internal static readonly HashSet<string> Adjectives = Set(
            "new old same different other own default available local global main simple large small first last next previous optional specific current empty single multiple several many much few useful valid invalid important standard common special public private final full general additional possible true false external internal high low good easy fast slow safe binary virtual original proper correct abstract dynamic static mutable immutable readable efficient reliable secure portable consistent maintainable independent similar separate whole entire");

        // Irregular forms and their lemmas.
        internal static readonly Dictionary<string, string> Irregular = Pairs(
            "is be", "are be", "was be", "were be", "am be", "been be", "being be",
            "has have", "had have", "having have", "does do", "did do", "done do",
            "made make", "written write", "wrote write", "taken take", "took take", "given give", "gave give",
            "found find", "built build", "got get", "gotten get", "ran run", "seen see", "saw see",
            "known know", "knew know", "shown show", "kept keep", "left leave", "sent send", "brought bring",
            "thought think", "meant mean", "said say", "held hold", "chosen choose", "chose choose",
            "began begin", "begun begin", "went go", "gone go", "became become", "thrown throw", "threw throw",
            "hidden hide", "led lead", "understood understand", "children child", "indices index", "men man");

        // Words that end like an inflection but are not one.
        internal static readonly HashSet<string> Not_Inflected = Set(
            "this thus plus us as its yes always perhaps whereas series news analysis basis axis alias corpus canvas status bus gas various previous obvious numerous famous less unless across process access address class pass "
            + "string thing nothing something anything everything during bring spring ring king sing ceiling morning evening "
            + "need speed seed feed bed red shed hundred embed");

        private static readonly HashSet<string> Vowels = Set("a e i o u");

        /// <summary>English lemma of a lower-case word.</summary>
        internal static string Lemma(string word)
        {
            string lemma;
            if (Irregular.TryGetValue(word, out lemma))
            {
                return lemma;
            }
            if (word.Length <= 3 || Not_Inflected.Contains(word) || Verbs.Contains(word) || Adjectives.Contains(word) || !Is_Letters(word))
            {
                return word;
            }
            if (word.EndsWith("ies") && word.Length > 4)
            {
                return word.Substring(0, word.Length - 3) + "y";
            }
            if (word.EndsWith("sses") || word.EndsWith("shes") || word.EndsWith("ches") || word.EndsWith("xes") || word.EndsWith("zzes") || word.EndsWith("oes"))
            {
                return word.Substring(0, word.Length - 2);
            }
            if (word.EndsWith("s") && !word.EndsWith("ss") && !word.EndsWith("us") && !word.EndsWith("is"))
            {
                return word.Substring(0, word.Length - 1);
            }
            if (word.EndsWith("ied") && word.Length > 4)
            {
                return word.Substring(0, word.Length - 3) + "y";
            }
            if (word.EndsWith("ing") && word.Length > 5)
            {
                return Verb_Stem(word.Substring(0, word.Length - 3));
            }
            if (word.EndsWith("ed") && word.Length > 3)
            {
                return Verb_Stem(word.Substring(0, word.Length - 2));
            }
            return word;
        }

        /// <summary>Base form of a stem left after -ing or -ed: running -> run, used -> use, opened -> open.</summary>
        private static string Verb_Stem(string stem)
        {
            char last = stem[stem.Length - 1];
            if (stem.Length > 2 && last == stem[stem.Length - 2] && "lsz".IndexOf(last) < 0 && !Vowels.Contains(last.ToString()))
            {
                return stem.Substring(0, stem.Length - 1);
            }
            if (Verbs.Contains(stem + "e"))
            {
                return stem + "e";
            }
            if (Verbs.Contains(stem))
            {
                return stem;
            }
            // A short stem ending in a single vowel and a consonant lost its final e: us -> use.
            bool consonant_end = !Vowels.Contains(last.ToString()) && "wxy".IndexOf(last) < 0;
            bool vowel_before = Vowels.Contains(stem[stem.Length - 2].ToString());
            if (stem.Length <= 3 && consonant_end && vowel_before)
            {
                return stem + "e";
            }
            return stem;
        }

        private static bool Is_Letters(string word)
        {
            foreach (char c in word)
            {
                if (c < 'a' || c > 'z')
                {
                    return false;
                }
            }
            return true;
        }

        private static HashSet<string> Set(string words)
        {
            return new HashSet<string>(words.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        private static Dictionary<string, string> Table(params string[] tag_and_words)
        {
            Dictionary<string, string> table = new Dictionary<string, string>();
            for (int i = 0; i < tag_and_words.Length; i += 2)
            {
                foreach (string word in Set(tag_and_words[i + 1]))
                {
                    if (!table.ContainsKey(word))
                    {
                        table.Add(word, tag_and_words[i]);
                    }
                }
            }
            return table;
        }

        private static Dictionary<string, string> Pairs(params string[] pairs)
        {
            Dictionary<string, string> table = new Dictionary<string, string>();
            foreach (string pair in pairs)
            {
                string[] parts = pair.Split(' ');
                table[parts[0]] = parts[1];
            }
            return table;
        }
    }
}
