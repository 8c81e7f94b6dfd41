// Stand-in for Stanford's LexicalizedParser and typed dependencies (edu.stanford.nlp.parser.lexparser,
// edu.stanford.nlp.trees), which no registry here serves. It reads no model (the path is accepted and
// not read): the words are tagged by the stand-in tagger, and the dependencies come from plain
// adjacency rules over those tags (noun phrases, auxiliaries, subject, object, prepositions,
// coordination), printed as Stanford prints them: "rel(gov-i, dep-j)".
using edu.stanford.nlp.tagger.maxent;

namespace edu.stanford.nlp.parser.lexparser
{
    using edu.stanford.nlp.trees;

    public class LexicalizedParser
    {
        /// <summary>
        /// Any path gives a parser here, even one that names no file, unlike Stanford's loadModel,
        /// which fails when the model cannot be read.
        /// </summary>
        public static LexicalizedParser loadModel(string model_path)
        {
            return new LexicalizedParser();
        }

        public Tree apply(java.util.List words)
        {
            string[] tokens = new string[words.size()];
            for (int i = 0; i < tokens.Length; i++)
            {
                tokens[i] = words.get(i).ToString();
            }
            return new Tree(tokens, MaxentTagger.Tag(tokens));
        }
    }
}

namespace edu.stanford.nlp.trees
{
    /// <summary>
    /// Holds only a flat list of words and their tags, with no constituents and no public members,
    /// unlike Stanford's Tree, which is a phrase-structure tree that can be walked and printed.
    /// </summary>
    public class Tree
    {
        internal readonly string[] Words;
        internal readonly string[] Tags;

        internal Tree(string[] words, string[] tags)
        {
            Words = words;
            Tags = tags;
        }
    }

    public class PennTreebankLanguagePack
    {
        public GrammaticalStructureFactory grammaticalStructureFactory()
        {
            return new GrammaticalStructureFactory();
        }
    }

    public class GrammaticalStructureFactory
    {
        public GrammaticalStructure newGrammaticalStructure(Tree tree)
        {
            return new GrammaticalStructure(tree);
        }
    }

    /// <summary>
    /// Only ToString is public in this stub, unlike Stanford's TypedDependency, which also gives
    /// its relation, governor and dependent through reln(), gov() and dep().
    /// </summary>
    public class TypedDependency
    {
        private readonly string relation;
        private readonly string governor;
        private readonly string dependent;

        internal TypedDependency(string relation, string governor, string dependent)
        {
            this.relation = relation;
            this.governor = governor;
            this.dependent = dependent;
        }

        public override string ToString()
        {
            return relation + "(" + governor + ", " + dependent + ")";
        }
    }

    public class GrammaticalStructure
    {
        private readonly Tree tree;
        private int[] head;
        private string[] relation;
        private int copula_predicate;

        internal GrammaticalStructure(Tree tree)
        {
            this.tree = tree;
        }

        /// <summary>The typed dependencies of the sentence, prepositions and conjunctions folded into
        /// the relation name (nmod:in, conj:and).</summary>
        public java.util.List typedDependenciesCCprocessed()
        {
            int n = tree.Words.Length;
            head = new int[n + 1];
            relation = new string[n + 1];
            int[] phrase_head = Noun_Phrases(n);
            int root = Verbs_And_Root(n, phrase_head);
            Arguments(n, phrase_head, root);

            java.util.ArrayList dependencies = new java.util.ArrayList();
            for (int i = 1; i <= n; i++)
            {
                if (relation[i] == null)
                {
                    Attach(i, i == root ? 0 : root, Is_Punctuation(i) ? "punct" : "dep");
                }
                dependencies.add(new TypedDependency(relation[i], Name(head[i]), Name(i)));
            }
            return dependencies;
        }

        private string Tag(int i)
        {
            return i >= 1 && i <= tree.Tags.Length ? tree.Tags[i - 1] : "";
        }

        private string Word(int i)
        {
            return tree.Words[i - 1].ToLower();
        }

        private string Name(int i)
        {
            return i == 0 ? "ROOT-0" : tree.Words[i - 1] + "-" + i;
        }

        private bool Is_Noun(int i)
        {
            return Tag(i).StartsWith("NN") || Tag(i) == "PRP" || Tag(i) == "CD";
        }

        private bool Is_Verb(int i)
        {
            return Tag(i).StartsWith("VB") || Tag(i) == "MD";
        }

        private bool Is_Punctuation(int i)
        {
            return !char.IsLetterOrDigit(tree.Words[i - 1][0]);
        }

        private void Attach(int dependent, int governor, string name)
        {
            if (relation[dependent] == null && dependent != governor)
            {
                head[dependent] = governor;
                relation[dependent] = name;
            }
        }

        /// <summary>Runs of determiners, adjectives and nouns ending in a noun: each word points at the
        /// run's last noun by det, amod, compound or nummod. Returns, for each word, its phrase head or 0.</summary>
        private int[] Noun_Phrases(int n)
        {
            int[] phrase_head = new int[n + 2];
            int i = 1;
            while (i <= n)
            {
                int end = i - 1;
                // A determiner opens a phrase, so one can only stand first.
                for (int j = i; j <= n && (Is_Noun(j) || ((Tag(j) == "DT" || Tag(j) == "PRP$") && j == i) || Tag(j).StartsWith("JJ")); j++)
                {
                    if (Is_Noun(j))
                    {
                        end = j;
                    }
                }
                if (end < i)
                {
                    i++;
                    continue;
                }
                for (int j = i; j <= end; j++)
                {
                    phrase_head[j] = end;
                    string name = Tag(j) == "DT" ? "det" : Tag(j) == "PRP$" ? "nmod:poss" : Tag(j).StartsWith("JJ") ? "amod" : Tag(j) == "CD" ? "nummod" : "compound";
                    Attach(j, end, name);
                }
                i = end + 1;
            }
            return phrase_head;
        }

        /// <summary>Auxiliaries, "to" and adverbs point at their verb; the first main verb (or the
        /// predicate after a copula, or the first noun) is the root.</summary>
        private int Verbs_And_Root(int n, int[] phrase_head)
        {
            int root = 0;
            for (int i = 1; i <= n; i++)
            {
                if (!Is_Verb(i))
                {
                    continue;
                }
                int next = i + 1;
                while (Tag(next) == "RB")
                {
                    next++;
                }
                if (Is_Verb(next) || (Tag(i) == "MD" && Tag(next) == "VB"))
                {
                    bool passive = Tag(next) == "VBN" && Word(i) != "have" && Word(i) != "has" && Word(i) != "had";
                    Attach(i, next, passive ? "auxpass" : "aux");
                    continue;
                }
                if ((Word(i) == "is" || Word(i) == "are" || Word(i) == "was" || Word(i) == "were" || Word(i) == "be") && next <= n && (Tag(next).StartsWith("JJ") || phrase_head[next] > 0))
                {
                    int predicate = Tag(next).StartsWith("JJ") && phrase_head[next] == 0 ? next : phrase_head[next];
                    Attach(i, predicate, "cop");
                    copula_predicate = predicate;
                    if (root == 0)
                    {
                        root = predicate;
                    }
                    continue;
                }
                if (Tag(i - 1) == "TO")
                {
                    Attach(i - 1, i, "mark");
                    int governor = Previous_Main_Verb(i - 2);
                    if (governor > 0)
                    {
                        Attach(i, governor, "xcomp");
                    }
                }
                if (root == 0)
                {
                    root = i;
                }
            }
            if (root == 0)
            {
                for (int i = 1; i <= n && root == 0; i++)
                {
                    root = Is_Noun(i) ? phrase_head[i] : 0;
                }
                root = root == 0 ? 1 : root;
            }
            for (int i = 1; i <= n; i++)
            {
                if (Tag(i) == "RB" || Tag(i) == "WRB")
                {
                    int verb = Nearest_Main_Verb(i);
                    Attach(i, verb > 0 ? verb : root, "advmod");
                }
            }
            Attach(root, 0, "root");
            return root;
        }

        private bool Is_Main_Verb(int i)
        {
            return Is_Verb(i) && (relation[i] == null || relation[i] == "xcomp" || relation[i] == "root");
        }

        private int Previous_Main_Verb(int from)
        {
            for (int i = from; i >= 1; i--)
            {
                if (Is_Main_Verb(i))
                {
                    return i;
                }
            }
            return 0;
        }

        private int Nearest_Main_Verb(int from)
        {
            int n = tree.Words.Length;
            for (int i = from + 1; i <= n && (Tag(i) == "RB" || Is_Verb(i)); i++)
            {
                if (Is_Main_Verb(i))
                {
                    return i;
                }
            }
            return Previous_Main_Verb(from - 1);
        }

        /// <summary>Subjects, objects, prepositional phrases and coordination.</summary>
        private void Arguments(int n, int[] phrase_head, int root)
        {
            for (int i = 1; i <= n; i++)
            {
                int predicate = Is_Main_Verb(i) ? i : (copula_predicate == i && i == root ? i : 0);
                if (predicate == 0)
                {
                    continue;
                }
                int start = i;
                while (start > 1 && relation[start - 1] != null && (relation[start - 1].StartsWith("aux") || relation[start - 1] == "advmod" || relation[start - 1] == "cop" || relation[start - 1] == "mark" || head[start - 1] == i))
                {
                    start--;
                }
                int subject = start - 1;
                bool passive = false;
                for (int j = start; j < i; j++)
                {
                    passive = passive || relation[j] == "auxpass";
                }
                if (subject >= 1 && (phrase_head[subject] == subject || Tag(subject) == "WDT" || Tag(subject) == "WP") && Tag(subject - Phrase_Length(subject, phrase_head)) != "IN")
                {
                    Attach(subject, predicate, passive ? "nsubjpass" : "nsubj");
                    int noun_before = subject - 1;
                    if ((Tag(subject) == "WDT" || Tag(subject) == "WP") && noun_before >= 1 && phrase_head[noun_before] == noun_before)
                    {
                        Attach(predicate, noun_before, "rcmod");
                    }
                }
                if (Is_Verb(predicate) && phrase_head[i + 1] > 0)
                {
                    Attach(phrase_head[i + 1], predicate, "dobj");
                }
            }
            for (int i = 1; i <= n; i++)
            {
                if ((Tag(i) == "IN" || Tag(i) == "TO") && phrase_head[i + 1] > 0)
                {
                    int object_head = phrase_head[i + 1];
                    int governor = i - 1;
                    while (governor >= 1 && !(phrase_head[governor] == governor || Is_Main_Verb(governor)))
                    {
                        governor--;
                    }
                    Attach(i, object_head, "case");
                    Attach(object_head, governor >= 1 ? governor : root, Word(i) == "by" && Is_Verb(governor) ? "nmod:agent" : "nmod:" + Word(i));
                }
                if (Tag(i) == "CC" && i > 1 && i < n)
                {
                    int left = phrase_head[i - 1] > 0 ? phrase_head[i - 1] : i - 1;
                    int right = phrase_head[i + 1] > 0 ? phrase_head[i + 1] : i + 1;
                    if (Tag(i + 1) == "RB" || Tag(i + 1) == "MD")
                    {
                        right = Nearest_Main_Verb(i);
                    }
                    if (Is_Verb(right) && !Is_Verb(left))
                    {
                        left = Previous_Main_Verb(i - 1);
                    }
                    if (left > 0 && right > 0)
                    {
                        Attach(i, left, "cc");
                        Attach(right, left, "conj:" + Word(i));
                    }
                }
            }
        }

        /// <summary>How far back the noun phrase ending at the head reaches, so the word before it can be read.</summary>
        private int Phrase_Length(int phrase_end, int[] phrase_head)
        {
            int length = 0;
            while (phrase_end - length >= 1 && phrase_head[phrase_end - length] == phrase_end)
            {
                length++;
            }
            return length;
        }
    }
}
