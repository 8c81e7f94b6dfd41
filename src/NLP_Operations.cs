/*
 * Wraps Stanford NLP, called through Java interop, and the LemmaSharp lemmatizer to split text
 * into sentences, tag parts of speech, pull out dependency triples and lemmatize words. Sentence
 * splitting runs ParseText or ParseFile, then SplitSentences and ProcessSentence, using the shared
 * static tokenizer factory. Tagging produces "word/TAG" items, which are split at the last slash
 * and filtered against fixed Penn tag sets. The tagger, parser and lemmatizer models are built
 * fresh on every call, and the tagger and parser come from fixed absolute file paths. Several
 * methods first strip each character that is not a letter, digit or whitespace and split the
 * result on spaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LemmaSharp;
using System.IO;
using System.Text.RegularExpressions;
using edu.stanford.nlp.process;
using edu.stanford.nlp.tagger.maxent;

namespace Taxonomy_Classificaion
{
    class NLP_Operations
    {
        /// <summary>
        /// Builds a Penn Treebank tokenizer that leaves brackets as they are instead of rewriting
        /// them as tokens such as -LRB-. The invertible setting keeps each token's original
        /// surrounding whitespace, which joinWithOriginalWhiteSpace in ProcessSentence needs to
        /// rebuild the sentence text.
        /// </summary>
        public static readonly TokenizerFactory TokenizerFactory = PTBTokenizer.factory(
       new CoreLabelTokenFactory(), "normalizeParentheses=false,normalizeOtherBrackets=false,invertible=true");

        public string ParseText(string GivenText)
        {
            string ParsedOutput = "";
            // Encodes the text as UTF-8 because SplitSentences decodes the stream with a UTF-8
            // reader.
            byte[] byteArray1 = System.Text.Encoding.UTF8.GetBytes(GivenText);
            Stream stream1 = new MemoryStream(byteArray1);
            ParsedOutput = SplitSentences(stream1);
            return ParsedOutput;
        }

        public string ParseFile(string fileName)
        {
            string ParsedOutput = "";
            Basic_Functions Basic_Fn = new Basic_Functions();
            string str1 = Basic_Fn.Read_File_to_String(fileName);
            byte[] byteArray1 = System.Text.Encoding.UTF8.GetBytes(str1);
            Stream stream1 = new MemoryStream(byteArray1);
            ParsedOutput = SplitSentences(stream1);
            return ParsedOutput;
        }


        /// <summary>
        /// Returns every sentence with a newline in front of it, so non-empty output starts with
        /// "\n" and empty input gives "".
        /// </summary>
        public string SplitSentences(Stream stream)
        {
            // Wraps the .NET stream as a Java input stream and decodes it as UTF-8 for the
            // Stanford preprocessor, which yields one token list per sentence.
            DocumentPreprocessor dp = new DocumentPreprocessor(new com.sun.org.apache.xerces.@internal.impl.io.UTF8Reader(new ikvm.io.InputStreamWrapper(stream)));

            string ParsedSentences = "";
            dp.setTokenizerFactory(TokenizerFactory);

            // If an exception is thrown, iteration stops and the method returns the sentences
            // joined so far.
            try
            {
                foreach (java.util.List X in dp)
                {
                    ParsedSentences = ParsedSentences + "\n" + ProcessSentence(X);
                }
            }
            catch (Exception)
            {
            }
            return ParsedSentences;
        }

        public string ProcessSentence(java.util.List sentence)
        {
            string join = "";
            // Rebuilds the sentence from its tokens with the spacing they had in the source text.
            join = edu.stanford.nlp.util.StringUtils.joinWithOriginalWhiteSpace(sentence);
            return join;
        }


        /// <summary>
        /// Tags a fixed sample paragraph and returns one "Word = w Tag t" line per token. The text
        /// never changes, so the output is the same on every call apart from model behaviour.
        /// </summary>
        public string POS_Tagger()
        {
            string st = "";

            // segment
            MaxentTagger tagger = new MaxentTagger("C:\\TAXONOMY_CLASSIFIER_PROJECT\\Resources\\english-left3words-distsim.tagger");

            string sample = "A Part-Of-Speech Tagger (POS Tagger) is a piece of software that "
                + "reads text " + "in some language and assigns parts of speech to each word (and other token), such as noun, verb, adjective, etc., although generally "
                + "computational applications use more fine-grained POS tags like 'noun-plural'.";

            // Splits the text into sentences, each one a list of words, before tagging.
            Object[] sentences = edu.stanford.nlp.tagger.maxent.MaxentTagger.tokenizeText(new java.io.StringReader(sample)).toArray();

            foreach (java.util.ArrayList sentences1 in sentences)
            {
                java.util.List taggedSentence = tagger.tagSentence(sentences1);
                java.util.ArrayList NN = new java.util.ArrayList(taggedSentence);

                for (int i = 0; i < NN.size(); ++i)
                {
                    // Only the last '/' separates word and TAG, so a word such as "and/or" stays
                    // whole.
                    string[] Split_text = Regex.Split(NN.get(i).ToString().Trim(), "/(?=[^/]*$)");

                    st = st + "\nWord = " + Split_text[0] + " Tag " + Split_text[1];
                }
            }
            return st;
        }

        /// <summary>
        /// Tags the text and returns every tagged word from all sentences in one flat list, so
        /// sentence boundaries are lost. Each item's string form is "word/TAG", which is the form
        /// that the three Extract_All_*_Terms methods split.
        /// </summary>
        public java.util.ArrayList Extract_All_POS_Tags(string Text)
        {
            java.util.ArrayList arrayL = new java.util.ArrayList();
            //segment
            string path = "C:\\TAXONOMY_CLASSIFIER_PROJECT\\Resources\\english-left3words-distsim.tagger";
            MaxentTagger tagger = new MaxentTagger(path);

            Object[] sentences = edu.stanford.nlp.tagger.maxent.MaxentTagger.tokenizeText(new java.io.StringReader(Text)).toArray();

            foreach (java.util.ArrayList sentences1 in sentences)
            {
                java.util.List taggedSentence = tagger.tagSentence(sentences1);
                java.util.ArrayList NN = new java.util.ArrayList(taggedSentence);
                for (int i = 0; i < NN.size(); ++i)
                {
                    arrayL.add(NN.get(i));
                }
            }
            return arrayL;
        }

        /// <summary>
        /// Returns the tagged words as a space-separated string of "lemma/TAG" items. For "Cats
        /// ran", the tags come from the original words, giving something like "cat/NNS run/VBD",
        /// and each word is lowercased before it is lemmatized.
        /// </summary>
        public string Extract_POS_with_Lemmantized_wds(string text1)
        {
            string text1_Matched_List = "";
            string lemmatized_value = "";

            //Lemmantization start

            LemmaSharp.LemmatizerPrebuiltCompact lmtize = new LemmatizerPrebuiltCompact(LanguagePrebuilt.English);


            java.util.ArrayList arrayL1 = Extract_All_POS_Tags(text1);



            for (int i = 0; i < arrayL1.size(); ++i)
            {
                // Splits at the last '/' only, as in POS_Tagger.
                string[] Split_text = Regex.Split(arrayL1.get(i).ToString().Trim(), "/(?=[^/]*$)");

                lemmatized_value = LemmatizeOne(lmtize, Split_text[0].Trim());

                string lemmatized_str = lemmatized_value + "/" + Split_text[1].Trim();

                text1_Matched_List = text1_Matched_List + " " + lemmatized_str.Trim();

            }
            return text1_Matched_List.Trim();
        }

        /// <summary>
        /// Collects the distinct words tagged NN, NNS, NNP or NNPS. Every value is 1, so the
        /// dictionary works as a set. Words are kept exactly as tagged, neither lowercased nor
        /// lemmatized, so "Apple" and "apple" become two separate keys. Later duplicates are
        /// skipped and do not raise an error.
        /// </summary>
        public Dictionary<string, int> Extract_All_Noun_Terms_from_Sentence(java.util.ArrayList wd_pos_list)
        {
            Dictionary<string, int> ONTO_Term_Bag = new Dictionary<string, int>();

            Dictionary<string, int> pos_tags = new Dictionary<string, int>();
            pos_tags.Add("NN", 1);
            pos_tags.Add("NNS", 1);
            pos_tags.Add("NNP", 1);
            pos_tags.Add("NNPS", 1);

            for (int i = 0; i < wd_pos_list.size(); ++i)
            {
                string[] Split_text = Regex.Split(wd_pos_list.get(i).ToString().Trim(), "/(?=[^/]*$)");
                if (pos_tags.ContainsKey(Split_text[1].Trim()))
                {
                    if (!ONTO_Term_Bag.ContainsKey(Split_text[0].Trim()))
                    {
                        ONTO_Term_Bag.Add(Split_text[0].Trim(), 1);
                    }
                }
            }
            return ONTO_Term_Bag;
        }

        /// <summary>
        /// Works like the noun extractor, but keeps words carrying the six Penn verb tags VB, VBD,
        /// VBG, VBN, VBP and VBZ.
        /// </summary>
        public Dictionary<string, int> Extract_All_Verb_Terms_from_Sentence(java.util.ArrayList wd_pos_list)
        {
            Dictionary<string, int> ONTO_Term_Bag = new Dictionary<string, int>();

            Dictionary<string, int> pos_tags = new Dictionary<string, int>();

            pos_tags.Add("VB", 1);
            pos_tags.Add("VBD", 1);
            pos_tags.Add("VBG", 1);
            pos_tags.Add("VBN", 1);
            pos_tags.Add("VBP", 1);
            pos_tags.Add("VBZ", 1);

            for (int i = 0; i < wd_pos_list.size(); ++i)
            {
                string[] Split_text = Regex.Split(wd_pos_list.get(i).ToString().Trim(), "/(?=[^/]*$)");
                if (pos_tags.ContainsKey(Split_text[1].Trim()))
                {
                    if (!ONTO_Term_Bag.ContainsKey(Split_text[0].Trim()))
                    {
                        ONTO_Term_Bag.Add(Split_text[0].Trim(), 1);
                    }
                }
            }
            return ONTO_Term_Bag;
        }

        /// <summary>
        /// Works like the noun extractor, but keeps adjectives in plain, comparative and
        /// superlative form (JJ, JJR, JJS).
        /// </summary>
        public Dictionary<string, int> Extract_All_Adj_Terms_from_Sentence(java.util.ArrayList wd_pos_list)
        {
            Dictionary<string, int> ONTO_Term_Bag = new Dictionary<string, int>();

            Dictionary<string, int> pos_tags = new Dictionary<string, int>();

            pos_tags.Add("JJ", 1);
            pos_tags.Add("JJR", 1);
            pos_tags.Add("JJS", 1);

            for (int i = 0; i < wd_pos_list.size(); ++i)
            {
                string[] Split_text = Regex.Split(wd_pos_list.get(i).ToString().Trim(), "/(?=[^/]*$)");
                if (pos_tags.ContainsKey(Split_text[1].Trim()))
                {
                    if (!ONTO_Term_Bag.ContainsKey(Split_text[0].Trim()))
                    {
                        ONTO_Term_Bag.Add(Split_text[0].Trim(), 1);
                    }
                }
            }
            return ONTO_Term_Bag;
        }


        /// <summary>
        /// Parses the cleaned text into typed dependencies and returns one
        /// "relation,governor,dependent,govIndex,depIndex" string per relation that passes the
        /// regex filter. The governor and dependent come out lemmatized and lowercased. The parser
        /// model is loaded from disk on every call.
        /// </summary>
        public java.util.ArrayList Dependency_Parser(string Text_to_Parse)
        {
            // Forces a full garbage collection before the large parser model is loaded. The memory
            // figure it returns is discarded.
            GC.GetTotalMemory(true);

            java.util.ArrayList Dependency = new java.util.ArrayList();
            LemmaSharp.LemmatizerPrebuiltCompact lmtize = new LemmatizerPrebuiltCompact(LanguagePrebuilt.English);

            string path = @"C:\TAXONOMY_CLASSIFIER_PROJECT\Resources\englishPCFG.ser.gz";
            edu.stanford.nlp.parser.lexparser.LexicalizedParser lp = edu.stanford.nlp.parser.lexparser.LexicalizedParser.loadModel(path);

            string cleaned_text = "";

            // Replaces each punctuation or symbol character with a space, so "state-of-the-art"
            // becomes "state of the art". As a result the words that reach the parser carry no
            // hyphens.
            char[] A = Text_to_Parse.ToCharArray();
            for (int i = 0; i < A.Length; i++)
            {
                if (char.IsLetterOrDigit(A[i]) || char.IsWhiteSpace(A[i]))
                {
                    cleaned_text = cleaned_text + A[i].ToString();
                }
                else
                {
                    cleaned_text = cleaned_text + " ";
                }
            }

            // Splits only on the space character and drops the empty pieces left by runs of
            // spaces. A tab or newline between words is not a split point, so "a\nb" stays a
            // single token.
            string[] Tokens = cleaned_text.Trim().Split(' ');
            System.Collections.Generic.List<string> Tokens_list = new System.Collections.Generic.List<string>();
            foreach (var item in Tokens)
            {
                string item1 = item.Trim();
                if (item1.Length > 0)
                {
                    Tokens_list.Add(item1);
                }
            }

            string[] sent = Tokens_list.ToArray();
            // Hands the parser words that are already tokenized, so it does not run its own
            // tokenizer.
            java.util.List rawWords = edu.stanford.nlp.ling.Sentence.toCoreLabelList(sent);
            edu.stanford.nlp.trees.Tree parse = lp.apply(rawWords);
            edu.stanford.nlp.trees.PennTreebankLanguagePack tlp = new edu.stanford.nlp.trees.PennTreebankLanguagePack();
            edu.stanford.nlp.trees.GrammaticalStructureFactory gsf = tlp.grammaticalStructureFactory();
            edu.stanford.nlp.trees.GrammaticalStructure gs = gsf.newGrammaticalStructure(parse);
            // Gets dependencies collapsed with conjunct propagation, for example relations such as
            // conj:and or prep:of.
            java.util.List tdl = gs.typedDependenciesCCprocessed();

            object[] TDL = tdl.toArray();

            foreach (var item in TDL)
            {
                // Each dependency prints as "rel(gov-i, dep-j)". For example, "nsubj(ran-2,
                // Cats-1)" splits into the relation "nsubj", the word-index pairs "ran"/"2" and
                // "Cats"/"1", and comes out roughly as "nsubj,run,cat,2,1".
                string STR = System.Convert.ToString(item);
                string STR1 = STR.Trim().Replace("(", "#");
                string[] STR2 = STR1.Split('#');
                string STR3 = STR2[1].Replace(")", "");
                string[] Arr1 = STR3.Split(',');
                string[] Arr2 = Arr1[0].Split('-');
                string[] Arr3 = Arr1[1].Split('-');

                if (STR2.Length >= 2 && Arr1.Length >= 2 && Arr2.Length >= 2 && Arr3.Length >= 2)
                {
                    string relation = STR2[0].Trim();

                    string var1 = LemmatizeOne(lmtize, Arr2[0].Trim());

                    string var_num1 = Arr2[1].Trim();

                    string var2 = LemmatizeOne(lmtize, Arr3[0].Trim());

                    string var_num2 = Arr3[1].Trim();


                    Regex rgx1 = new Regex("[a-z]+");
                    Regex rgx2 = new Regex("[a-z]+:[a-z]+");
                    Regex rgx3 = new Regex("[0-9]+");

                    //Logic for clean structures, not perfect.
                    if ((rgx1.IsMatch(relation) || rgx2.IsMatch(relation)) && (rgx1.IsMatch(var1) || rgx3.IsMatch(var1)) && (rgx1.IsMatch(var2) || rgx3.IsMatch(var2)) && rgx3.IsMatch(var_num1) && rgx3.IsMatch(var_num2))
                    {
                        Dependency.add(relation + "," + var1 + "," + var2 + "," + var_num1 + "," + var_num2);
                    }


                }
            }
            return Dependency;
        }

        /// <summary>
        /// Lowercases the word before lemmatizing it, so every caller receives lowercase input to
        /// the lemmatizer. The caller passes in one lemmatizer and reuses it across all its words.
        /// </summary>
        public string LemmatizeOne(LemmaSharp.ILemmatizer lmtz, String word)
        {
            string StrLemmatized = "";
            string LowerWord = word.ToLower(); // I am passing an already individually split term here. And its in lower case.
            string lemma = lmtz.Lemmatize(LowerWord);
            StrLemmatized = lemma;
            return StrLemmatized;
        }


        /// <summary>
        /// Cleans and tokenizes the text the same way Dependency_Parser does, then returns one
        /// lemma per token. If lemmatization throws partway through, the lemmas produced so far are
        /// returned.
        /// </summary>
        public java.util.ArrayList Sentence_Lemmantizer(string SourceText)
        {

            java.util.ArrayList Sentence_List = new java.util.ArrayList();

            //Additional cleaning to ensure words with hyphens can be lemmantized.
            string cleaned_text = "";
            char[] A = SourceText.ToCharArray();
            for (int i = 0; i < A.Length; i++)
            {
                if (char.IsLetterOrDigit(A[i]) || char.IsWhiteSpace(A[i]))
                {
                    cleaned_text = cleaned_text + A[i].ToString();
                }
                else
                {
                    cleaned_text = cleaned_text + " ";
                }
            }

            string[] Tokens = cleaned_text.Trim().Split(' ');
            System.Collections.Generic.List<string> Tokens_list = new System.Collections.Generic.List<string>();
            foreach (var item in Tokens)
            {
                string item1 = item.Trim();
                if (item1.Length > 0)
                {
                    Tokens_list.Add(item1);
                }
            }

            string[] sent = Tokens_list.ToArray();



            try
            {

                ILemmatizer lmtize = new LemmatizerPrebuiltCompact(LanguagePrebuilt.English);
                foreach (string terms in sent)
                {
                    string lemmatized_value = LemmatizeOne(lmtize, terms);

                    Sentence_List.add(lemmatized_value);
                }
            }
            catch (Exception exp)
            {

            }

            return Sentence_List;

        }


        /// <summary>
        /// Does the same as Sentence_Lemmantizer: the same cleaning, tokenizing and partial list on
        /// an exception.
        /// </summary>
        public java.util.ArrayList Sentence_Lemmantizer_additional_cleaning(string SourceText)
        {

            java.util.ArrayList Sentence_List = new java.util.ArrayList();

            //Additional cleaning to ensure words with hyphens can be lemmantized.
            string cleaned_text = "";
            char[] A = SourceText.ToCharArray();
            for (int i = 0; i < A.Length; i++)
            {
                if (char.IsLetterOrDigit(A[i]) || char.IsWhiteSpace(A[i]))
                {
                    cleaned_text = cleaned_text + A[i].ToString();
                }
                else
                {
                    cleaned_text = cleaned_text + " ";
                }
            }

            string[] Tokens = cleaned_text.Trim().Split(' ');
            System.Collections.Generic.List<string> Tokens_list = new System.Collections.Generic.List<string>();
            foreach (var item in Tokens)
            {
                string item1 = item.Trim();
                if (item1.Length > 0)
                {
                    Tokens_list.Add(item1);
                }
            }

            string[] sent = Tokens_list.ToArray();



            try
            {

                ILemmatizer lmtize = new LemmatizerPrebuiltCompact(LanguagePrebuilt.English);
                foreach (string terms in sent)
                {
                    string lemmatized_value = LemmatizeOne(lmtize, terms);

                    Sentence_List.add(lemmatized_value);
                }
            }
            catch (Exception exp)
            {

            }

            return Sentence_List;

        }

        /// <summary>
        /// Cleans, tokenizes and lemmatizes like Sentence_Lemmantizer, but returns the lemmas
        /// joined by single spaces. For example, "Dogs' barking" becomes the tokens Dogs and
        /// barking. There is no catch here, so a lemmatizer exception reaches the caller.
        /// </summary>
        public string Sentence_Lemmantizer_str_output(string SourceText)
        {
            string Matched_List = "";

            //Additional cleaning to ensure words with hyphens can be lemmantized.
            string cleaned_text = "";
            char[] A = SourceText.ToCharArray();
            for (int i = 0; i < A.Length; i++)
            {
                if (char.IsLetterOrDigit(A[i]) || char.IsWhiteSpace(A[i]))
                {
                    cleaned_text = cleaned_text + A[i].ToString();
                }
                else
                {
                    cleaned_text = cleaned_text + " ";
                }
            }

            string[] Tokens = cleaned_text.Trim().Split(' ');
            System.Collections.Generic.List<string> Tokens_list = new System.Collections.Generic.List<string>();
            foreach (var item in Tokens)
            {
                string item1 = item.Trim();
                if (item1.Length > 0)
                {
                    Tokens_list.Add(item1);
                }
            }

            string[] sent = Tokens_list.ToArray();



            ILemmatizer lmtize = new LemmatizerPrebuiltCompact(LanguagePrebuilt.English);
            foreach (string terms in sent)
            {
                string lemmatized_value = LemmatizeOne(lmtize, terms);

                Matched_List = Matched_List + " " + lemmatized_value;
            }

            return Matched_List.Trim();
        }
    }
}
