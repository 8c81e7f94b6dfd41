/*
 * Extracts categorised keyphrases from a block of text and returns one report string with results
 * for each sentence and for the whole text. Extract_All_Keyphrases splits the text into sentences
 * and cuts each one into stopword- and punctuation-bounded segments with Extract_Phrase_Boundry.
 * From each segment it grows verb-led task phrases (Final_Task_Extractor) and noun- or
 * adjective-led concept phrases (Extracting_Final_Concepts) by chaining words whose NPMI score
 * from the Lucene index passes a threshold. Glossary, version-control, directive and
 * coding-element terms come from helper classes, one sentence at a time. The '#'-joined category
 * strings then feed entropy, cosine coverage against the larger sentence clusters
 * (Major_Topic_Coverage), and dependancy_count, which matches word pairs against dependency
 * relations gathered from all sentences. The stopword dictionary read from Stopword_File is edited
 * in place by Extract_Phrase_Boundry, so its contents change from the first sentence on.
 */
using edu.stanford.nlp.ling;
using edu.stanford.nlp.trees;
using edu.stanford.nlp.util;
using java.util;
using LemmaSharp;



using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Accord.Statistics;

namespace Taxonomy_Classificaion
{
    /// <summary>
    /// Declares no fields; every method creates its own helper objects, so an instance carries no
    /// state between calls.
    /// </summary>
    class Extract_KeyPhrases
    {
        /// <summary>
        /// Runs the whole pipeline on Given_Text. The verb and stopword files are read once, and
        /// the three term files are searched once per sentence. word_window_size, corpus_size and
        /// LUCENE_Final_Indexing_Folder are only passed on to the NPMI lookups and to sentence
        /// clustering. Results for each sentence go into parallel arrays indexed by sentence
        /// position, while cumulative '#'-joined strings collect each category across the whole
        /// text.
        /// </summary>
        public string Extract_All_Keyphrases(String Given_Text, string Stopword_File, string Stopword_File2, string VERB_File, string Glossary_Term_File, string Version_Control_stmt_File, string Directives_File, int word_window_size, int corpus_size, string LUCENE_Final_Indexing_Folder)
        {
            // Report text, built by concatenation: first the block for each sentence, then the
            // cluster list, then one summary line per category.
            string text = "";
           
            /*
             * Localized Classes
             */
            Basic_Functions Basic_Fn = new Basic_Functions();
            NLP_Operations NLP_Fn = new NLP_Operations();
            Extract_Coding_Elements CE_Fn = new Extract_Coding_Elements();
            Glossary_Term_Extractor GT_Fn = new Glossary_Term_Extractor();

            // read the controlled verb list
            Dictionary<string, int> Verb_Freq = new Dictionary<string, int>();
            // Controlled verb list. It can start a task phrase, it cuts verbs out of segments
            // before concept extraction, and it stops a concept from starting on a verb.
            Verb_Freq = Basic_Fn.Read_File(VERB_File);

            // read stopword file
            Dictionary<string, int> Dic_Stop = new Dictionary<string, int>();
            // Boundary stopwords, used by Extract_Phrase_Boundry to split sentences and by
            // Return_PH_len_without_SW to count content words. Extract_Phrase_Boundry removes
            // 'the', 'a' and 'to' from this same dictionary on its first call. From then on those
            // words count as content words and no longer split segments.
            Dic_Stop = Basic_Fn.Read_File(Stopword_File);

            // read stopword file with verbs
            Dictionary<string, int> Dic_Stop2 = new Dictionary<string, int>();
            // Second stopword list. Both phrase extractors filter it out of the lemmatized words,
            // and it is also passed to sentence clustering.
            Dic_Stop2 = Basic_Fn.Read_File(Stopword_File2);

            // ParseText output is split on newlines, so each line of it is treated as one
            // sentence.
            string[] Split_into_Sentences = NLP_Fn.ParseText(Given_Text).Split('\n');

            /**
             * A. Dependency Features
             */
            List<string> Sentences_List = new List<string>();
            // Lines of ten characters or fewer after trimming are dropped. Sentences_List.Count
            // therefore sizes every per-sentence array below and equals the number of report
            // blocks.
            foreach(string item in Split_into_Sentences)
            {
                string sent = item.Trim();
                // check the length
                if (sent.Length > 10)
                {
                    Sentences_List.Add(sent);
                }
            }

            string[][] Dependency_arrList_array_Given_Sentences = new string[Sentences_List.Count][];
           
            // Dependency strings from all sentences, in order and with repeats; they are
            // deduplicated and classified after the sentence loop.
            List<string> Joint_Dependency_List = new List<string>();
            List<string> Joint_POS_List = new List<string>();

            // Per-sentence results, indexed like Sentences_List. Every slot receives either a
            // tab-joined list of that sentence's items or the placeholder 'Z', so no slot is null
            // when the report is written.
            string[] Task_Extracted_Phrases = new string[Sentences_List.Count];
            string[] Concept_Extracted_Phrases = new string[Sentences_List.Count];
            string[] CodingElements_Final = new string[Sentences_List.Count];
            string[] Glossary_Extracted_Phrases = new string[Sentences_List.Count];
            string[] Version_Control_Extracted_Phrases = new string[Sentences_List.Count];
            string[] Directives_Extracted_Phrases = new string[Sentences_List.Count];

            // Whole-text strings, one per category, with each item prefixed by '#'. After the loop
            // the leading '#' is stripped, or the string becomes 'Z' if nothing was found. Items
            // are deduplicated only within one sentence, so an item found in two sentences appears
            // twice here.
            string CumulativeString = "";
            string ConceptCumulativeString = "";
            string CodingElementCumulativeString = "";
            string GlossaryCumulativeString = "";
            string VersionControlCumulativeString = "";
            string DirectiveCumulativeString = "";

            for (int i = 0; i < Sentences_List.Count; i++)
            {
                // get sentence
                string Sentence = Sentences_List[i];

                // Tab-joined items for the current sentence; these are reset for each sentence.
                string CumulativePhrase = "";
                string ConceptCumulativePhrase = "";
                string CodingElementPhrase = "";
                string GlossaryCumulativePhrase = "";
                string VersionControlCumulativePhrase = "";
                string DirectiveCumulativePhrase = "";

                List<string> CheckList = new List<string>();
                // Glossary, version-control and directive terms are matched against the
                // original-case sentence. They are merged inside the segment loop below, so they
                // are recorded only if at least one segment passes the two-content-word check.
                CheckList = GT_Fn.Extract_Glossary_terms(Glossary_Term_File, Sentence);

                List<string> Check_version_stmt = new List<string>();
                List<string> Check_directive = new List<string>();
                Check_version_stmt = GT_Fn.Extract_Glossary_terms(Version_Control_stmt_File, Sentence);
                Check_directive = GT_Fn.Extract_Glossary_terms(Directives_File, Sentence);

                /*
                 * Extract the sentence dependency parser terms
                 */
                ArrayList Sentence_Dependency_List = NLP_Fn.Dependency_Parser(Sentence);

                // get an array of dependencies only for topic modeling
                Dependency_arrList_array_Given_Sentences[i] = new string[Sentence_Dependency_List.size()];
                // The dependency list is read with size() and foreach yielding strings. Each entry
                // goes into this sentence's row, the joint list and CurrDependency.
                List<string> CurrDependency = new List<string>();

                int k = 0;
                foreach (string item in Sentence_Dependency_List)
                {
                    Dependency_arrList_array_Given_Sentences[i][k] = item;
                    k++;

                    // extend the dependency list here
                    Joint_Dependency_List.Add(item);
                    CurrDependency.Add(item);
                }

                // get an array of POS words only for topic modeling
                Joint_POS_List.Add(NLP_Fn.Extract_POS_with_Lemmantized_wds(Sentence));

                /** Phrase Extraction for Later use */
                string LocalSystemOutText = Sentence.ToLower();
                // POS tagging runs on the lowercased sentence. The noun, adjective and verb
                // dictionaries built from it cover this sentence only and decide where concept and
                // task phrases may start.
                ArrayList POS_ArrList = NLP_Fn.Extract_All_POS_Tags(LocalSystemOutText);
                Dictionary<string, int> Nouns_Freq = new Dictionary<string, int>();
                Nouns_Freq = NLP_Fn.Extract_All_Noun_Terms_from_Sentence(POS_ArrList);
                Dictionary<string, int> Adj_Freq = new Dictionary<string, int>();
                Adj_Freq = NLP_Fn.Extract_All_Adj_Terms_from_Sentence(POS_ArrList);
                Dictionary<string, int> VERB_Freq = new Dictionary<string, int>();
                VERB_Freq = NLP_Fn.Extract_All_Verb_Terms_from_Sentence(POS_ArrList);
                /**
                  * Heuristic for solving Issue - Begin and Ending text is missing
                  */
               string LocalSystemOutText_withZs = Extract_Phrase_Boundry(LocalSystemOutText, Dic_Stop);
               // Extract_Phrase_Boundry returns lemmatized words with 'Z' wherever a stopword, a
               // 'z' token or a listed punctuation mark stood. Because the sentence was
               // lowercased, splitting on 'Z' yields the runs between boundaries. For 'creates a
               // new project that can be modified by the remote branches', with 'that', 'can',
               // 'be' and 'by' as stopwords, the runs are the lemmatized words from 'creates' to
               // 'project', then 'modified', then 'the remote branches'.
               string[] arr = LocalSystemOutText_withZs.Split('Z');

               // The *_TEMP dictionaries stop the same extracted phrase from being listed twice
               // within a sentence; the lists keep first-seen order.
               List<string> PH_WithGrammarCheck_Local = new List<string>();
               Dictionary<string, int> Task_Freq_TEMP = new Dictionary<string, int>();
               List<string> Concept_WithGrammarCheck_Local = new List<string>();
               Dictionary<string, int> Concept_Freq_TEMP = new Dictionary<string, int>();

               // Deduplication sets used when copying the local lists into the joined strings. The
               // local lists are copied again after every segment, so these sets are what stop
               // repeats.
               Dictionary<string, int> FinalTask_Frequency = new Dictionary<string, int>();
               Dictionary<string, int> FinalConcept_Frequency = new Dictionary<string, int>();
               Dictionary<string, int> FinalGlossary_Frequency = new Dictionary<string, int>();
               Dictionary<string, int> FinalVersionControl_Frequency = new Dictionary<string, int>();
               Dictionary<string, int> FinalDirective_Frequency = new Dictionary<string, int>();

               foreach (string items_array in arr)
               {
                   string phrase = items_array.Trim();

                   int len_ph = Return_PH_len_without_SW(phrase, Dic_Stop);
                   // A segment with fewer than two non-stopword words is skipped entirely: it
                   // yields no task phrase, no concept phrase and no term-list merge. The count
                   // uses Dic_Stop, which by this point no longer holds 'the', 'a' or 'to'.
                   if (len_ph >= 2)
                   {
                       string OutPut = "";
                       // Note the argument order: the POS-derived VERB_Freq fills the Verb_Freq
                       // parameter and the controlled list fills Extra_Verb_Freq, and a word in
                       // either can start a task phrase. An empty result means there was no verb
                       // to start from or fewer than two chained words.
                       OutPut = Final_Task_Extractor(phrase, CurrDependency, VERB_Freq, Verb_Freq, Nouns_Freq, Adj_Freq, Dic_Stop2, word_window_size, corpus_size, LUCENE_Final_Indexing_Folder);
                       if (OutPut.Length > 0)
                       {
                           if (!Task_Freq_TEMP.ContainsKey(OutPut))
                           {
                               Task_Freq_TEMP.Add(OutPut, 1);
                               PH_WithGrammarCheck_Local.Add(OutPut);
                           }
                       }

                       // The whole local list is walked after each segment, so items from earlier
                       // segments come up again. FinalTask_Frequency skips them, leaving each
                       // phrase once in CumulativePhrase and once per sentence in
                       // CumulativeString.
                       if (PH_WithGrammarCheck_Local.Count > 0)
                       {
                           // add to one string. 
                           for (int a = 0; a < PH_WithGrammarCheck_Local.Count; a++)
                           {
                               string item = PH_WithGrammarCheck_Local[a];
                               if (!FinalTask_Frequency.ContainsKey(item))
                               {
                                   CumulativePhrase = CumulativePhrase + "\t" + item;
                                   FinalTask_Frequency.Add(item, 1);
                                   CumulativeString = CumulativeString + "#" + item;
                               }
                           }
                       }

                       /**
                       * NOW WORK ON Concpt Phrases to be extracted. 
                       */
                       // get those phrases which are not in the OutPut.
                       // We want the phrases to be exclusive. So some terms are taken away - 
                       /** Part 2 - remove all verbs from Output *//*
                        * Eg Sent = Creates a new project that can be modified by the remote branches.
                        * 
                        * Already Output = creates a new project
                        * 
                        * PART 2 = project that can be modified by the remote branches
                        */
                       string ExclusivePart = "";
                       // Concept search runs on the same segment with controlled-list verbs
                       // replaced by 'Z', so the verb-free runs are extracted on their own. The
                       // segment's words already come from the lemmatizer, so they are matched
                       // against the verb list in that form. For 'create new project' with
                       // 'create' in the list, this gives 'Z new project', which splits into an
                       // empty run and ' new project'.
                       string[] CheckPart = phrase.Split(' ');
                       string TempCheckPart = "";
                       for (int j = 0; j < CheckPart.Length; j++)
                       {
                           string item_CP = CheckPart[j].Trim();
                           if (Verb_Freq.ContainsKey(item_CP))
                           {
                               item_CP = "Z";
                           }
                           TempCheckPart = TempCheckPart + " " + item_CP;
                       }
                       TempCheckPart = TempCheckPart.Trim();
                       string[] Next_Seg = TempCheckPart.Split('Z');


                       foreach (string item_ns in Next_Seg)
                       {
                           int len_con = Return_PH_len_without_SW(item_ns, Dic_Stop);
                           // Uses the same threshold as task phrases: a run needs at least two
                           // non-stopword words. This also drops the empty runs left by leading or
                           // adjacent 'Z' markers.
                           if (len_con > 1)
                           {
                               // Here the controlled verb list fills the Extra_Verb_Freq
                               // parameter, which stops a concept from starting on a verb, and the
                               // POS-derived VERB_Freq fills Verb_Freq. The run is trimmed because
                               // splitting on 'Z' leaves spaces around it.
                               ExclusivePart = Extracting_Final_Concepts(item_ns.Trim(), CurrDependency, Verb_Freq, VERB_Freq, Nouns_Freq, Adj_Freq, Dic_Stop2, word_window_size, corpus_size, LUCENE_Final_Indexing_Folder);
                               if (ExclusivePart.Length > 0)
                               {
                                   if (!Concept_Freq_TEMP.ContainsKey(ExclusivePart))
                                   {
                                       Concept_Freq_TEMP.Add(ExclusivePart, 1);
                                       Concept_WithGrammarCheck_Local.Add(ExclusivePart);
                                   }
                               }
                           }
                       }
                       if (Concept_WithGrammarCheck_Local.Count > 0)
                       {
                           // add to one string. 
                           for (int a = 0; a < Concept_WithGrammarCheck_Local.Count; a++)
                           {
                               string item = Concept_WithGrammarCheck_Local[a];
                               if (!FinalConcept_Frequency.ContainsKey(item))
                               {
                                   FinalConcept_Frequency.Add(item, 1);
                                   ConceptCumulativePhrase = ConceptCumulativePhrase + "\t" + Concept_WithGrammarCheck_Local[a];
                                   ConceptCumulativeString = ConceptCumulativeString + "#" + item;
                               }
                           }
                       }
                       
                       /**
                       * Check if glossary terms are used
                       */
                       if (CheckList.Count > 0)
                       {
                           // add to one string. 
                           for (int a = 0; a < CheckList.Count; a++)
                           {
                               // These term lists are fixed for each sentence but are merged
                               // inside the segment loop. The Final*_Frequency sets keep each term
                               // once per sentence, however many segments pass.
                               string item = CheckList[a];
                               if (!FinalGlossary_Frequency.ContainsKey(item))
                               {
                                   FinalGlossary_Frequency.Add(item, 1);
                                   GlossaryCumulativePhrase = GlossaryCumulativePhrase + "\t" + item;
                                   GlossaryCumulativeString = GlossaryCumulativeString + "#" + item;
                               }
                           }
                       }

                       /**
                       * CHECK VERSION CONTROL STMTs
                       */
                       if (Check_version_stmt.Count > 0)
                       {
                           // add to one string. 
                           for (int a = 0; a < Check_version_stmt.Count; a++)
                           {
                               string item = Check_version_stmt[a];
                               if (!FinalVersionControl_Frequency.ContainsKey(item))
                               {
                                   FinalVersionControl_Frequency.Add(item, 1);
                                   VersionControlCumulativePhrase = VersionControlCumulativePhrase + "\t" + item;
                                   VersionControlCumulativeString = VersionControlCumulativeString + "#" + item;
                               }
                           }
                       }
                       /**
                       * CHECK DIRECTIVES
                       */
                       if (Check_directive.Count > 0)
                       {
                           // add to one string. 
                           for (int a = 0; a < Check_directive.Count; a++)
                           {
                               string item = Check_directive[a];
                               if (!FinalDirective_Frequency.ContainsKey(item))
                               {
                                   FinalDirective_Frequency.Add(item, 1);
                                   DirectiveCumulativePhrase = DirectiveCumulativePhrase + "\t" + item;
                                   DirectiveCumulativeString = DirectiveCumulativeString + "#" + item;
                               }
                           }
                       }
                   }
               }

               // A sentence with no concept phrase stores 'Z' so the report shows a placeholder.
               // Task and concept lists are trimmed here, while the glossary, version-control and
               // directive lists keep their leading tab until the report trims them.
               if (ConceptCumulativePhrase.Trim().Length > 0)
               {
                   Concept_Extracted_Phrases[i] = ConceptCumulativePhrase.Trim();
               }
               else
               {
                   Concept_Extracted_Phrases[i] = "Z";
               }

               if (CumulativePhrase.Trim().Length > 0)
               {
                   Task_Extracted_Phrases[i] = CumulativePhrase.Trim();
               }
               else
               {
                   Task_Extracted_Phrases[i] = "Z";
               }

               if (GlossaryCumulativePhrase.Trim().Length > 0)
               {
                   Glossary_Extracted_Phrases[i] = GlossaryCumulativePhrase;
               }
               else
               {
                   Glossary_Extracted_Phrases[i] = "Z";
               }

               if (VersionControlCumulativePhrase.Trim().Length > 0)
               {
                   Version_Control_Extracted_Phrases[i] = VersionControlCumulativePhrase;
               }
               else
               {
                   Version_Control_Extracted_Phrases[i] = "Z";
               }

               if (DirectiveCumulativePhrase.Trim().Length > 0)
               {
                   Directives_Extracted_Phrases[i] = DirectiveCumulativePhrase;
               }
               else
               {
                   Directives_Extracted_Phrases[i] = "Z";
               }

               /**
                * SECTION B : Coding Element Extraction - 
                */

               ArrayList CodingElements = new ArrayList();
               // Coding elements come from the original-case sentence, not the lowercased copy.
               // They are deduplicated within the sentence through Coding_Freq and then tab- and
               // '#'-joined like the other categories.
               CodingElements = CE_Fn.Return_Code_element(Sentence);
               Dictionary<string, int> Coding_Freq = new Dictionary<string, int>();
               if (CodingElements.size() > 0)
               {
                   for (int a = 0; a < CodingElements.size(); a++)
                   {
                       // The result is read through size() and get() and turned into strings.
                       string item = CodingElements.get(a).ToString();
                       if (!Coding_Freq.ContainsKey(item))
                       {
                           CodingElementPhrase = CodingElementPhrase + "\t" + item;
                           Coding_Freq.Add(item, 1);
                           CodingElementCumulativeString = CodingElementCumulativeString + "#" + item;
                       }
                   }
               }

               if (CodingElementPhrase.Trim().Length > 0)
               {
                   CodingElements_Final[i] = CodingElementPhrase.Trim();
               }
               else
               {
                   CodingElements_Final[i] = "Z";
               }
            }

            /**
             * Computing Dependency List General for all sentences. This will be used for dependency computing later
             */
            List<String> AllSentences_Dependency_List = new List<string>();
            // Relation labels that make a dependency pair 'major'. This dictionary and
            // Sec_Dependencies act as sets whose values are unused. No label appears in both, so
            // each pair lands in at most one of the two lists.
            Dictionary<string, int> Major_Dependencies = new Dictionary<string, int>();
            Major_Dependencies.Add("nsubj", 1);
            Major_Dependencies.Add("root", 1);
            Major_Dependencies.Add("dobj", 1);
            Major_Dependencies.Add("nsubjpass", 1);
            Major_Dependencies.Add("xcomp", 1);
            Major_Dependencies.Add("xsubj", 1);
            Major_Dependencies.Add("agent", 1);

            // Secondary relation labels, including typed 'nmod:' forms; pairs with these labels
            // feed the '_Sec' dependency counts.
            Dictionary<string, int> Sec_Dependencies = new Dictionary<string, int>();
            Sec_Dependencies.Add("dep", 1);
            Sec_Dependencies.Add("rcmod", 1);
            Sec_Dependencies.Add("amod", 1);
            Sec_Dependencies.Add("compound", 1);
            Sec_Dependencies.Add("nmod:agent", 1);
            Sec_Dependencies.Add("nmod:for", 1);
            Sec_Dependencies.Add("nmod:onto", 1);
            Sec_Dependencies.Add("nmod:with", 1);
            Sec_Dependencies.Add("nmod:to", 1);
            Sec_Dependencies.Add("nmod:of", 1);
            Sec_Dependencies.Add("nmod:in", 1);
            Sec_Dependencies.Add("nmod:within", 1);

            // The lists keep first-seen order; the *_frequencies dictionaries are the sets that
            // are actually passed to dependancy_count.
            List<string> Major_Dependency_List = new List<string>();
            Dictionary<string, int> Major_Dependency_List_frequencies = new Dictionary<string, int>();

            List<string> Other_Dependency_List = new List<string>();
            Dictionary<string, int> Other_Dependency_List_frequencies = new Dictionary<string, int>();

            // Identical dependency strings from different sentences are handled once. An entry is
            // used only if it has exactly five comma-separated fields and its first three fields
            // are each longer than one character. The first field is the relation label, and the
            // second and third fields form the key 'second#third'. For example, an entry whose
            // fields start 'dobj', 'create', 'project' stores 'create#project' in the major set.
            for (int i = 0; i < Joint_Dependency_List.Count; i++)
            {
                string LocalDepend = Joint_Dependency_List[i].Trim();
                if (!AllSentences_Dependency_List.Contains(LocalDepend))
                {
                    AllSentences_Dependency_List.Add(LocalDepend);
                    string[] localCheck = LocalDepend.Split(',');
                    if (localCheck.Length == 5)
                    {
                        string item1 = localCheck[0].Trim();
                        string item2 = localCheck[1].Trim();
                        string item3 = localCheck[2].Trim();
                        if ((item1.Length > 1) && (item2.Length > 1) && (item3.Length > 1))
                        {
                            string Joint_Pair2 = item2 + "#" + item3;

                            if (Major_Dependencies.ContainsKey(item1))
                            {
                                if (!Major_Dependency_List_frequencies.ContainsKey(Joint_Pair2))
                                {
                                    Major_Dependency_List_frequencies.Add(Joint_Pair2, 1);
                                    Major_Dependency_List.Add(Joint_Pair2);
                                }
                            }

                            if (Sec_Dependencies.ContainsKey(item1))
                            {
                                if (!Other_Dependency_List_frequencies.ContainsKey(Joint_Pair2))
                                {
                                    Other_Dependency_List_frequencies.Add(Joint_Pair2, 1);
                                    Other_Dependency_List.Add(Joint_Pair2);
                                }
                            }
                        }
                    }
                }
            }

            /**
             * Final extraction of the Jagged phrases
             */
            if (CumulativeString.Length > 0)
            {
                // Drops the leading '#' so items are '#'-separated. An empty category becomes 'Z',
                // which fails the length checks in dependancy_count (more than 3) and
                // Topic_wise_Keyphrase_Coverage (more than 4), so it scores zero there.
                CumulativeString = CumulativeString.Remove(0, 1);
            }
            else
            {
                CumulativeString = "Z";
            }
            if (ConceptCumulativeString.Length > 0)
            {
                ConceptCumulativeString = ConceptCumulativeString.Remove(0, 1);
            }
            else
            {
                ConceptCumulativeString = "Z";
            }
            if (CodingElementCumulativeString.Length > 0)
            {
                CodingElementCumulativeString = CodingElementCumulativeString.Remove(0, 1);
            }
            else
            {
                CodingElementCumulativeString = "Z";
            }
            if (GlossaryCumulativeString.Length > 0)
            {
                GlossaryCumulativeString = GlossaryCumulativeString.Remove(0, 1);
            }
            else
            {
                GlossaryCumulativeString = "Z";
            }
            if (VersionControlCumulativeString.Length > 0)
            {
                VersionControlCumulativeString = VersionControlCumulativeString.Remove(0, 1);
            }
            else
            {
                VersionControlCumulativeString = "Z";
            }
            if (DirectiveCumulativeString.Length > 0)
            {
                DirectiveCumulativeString = DirectiveCumulativeString.Remove(0, 1);
            }
            else
            {
                DirectiveCumulativeString = "Z";
            }

            List<string> Sent_Clusters = new List<string>();

            Sentence_Clustering obj_SC = new Sentence_Clustering();
            // Clusters are built from the full original text, not from the filtered sentences;
            // with empty text the list stays empty. Major_Topic_Coverage later splits each
            // returned cluster on tabs.
            if (Given_Text.Length > 0)
            {
                // perform clustering and return all sentence clusters
                Sent_Clusters = obj_SC.Apply_GAAC(Given_Text, .2, Stopword_File2, corpus_size, LUCENE_Final_Indexing_Folder);
            }
           
            #region OUTPUT WRITING
            // Writes one block per kept sentence, with one line per category and a separator line
            // after each block; all six arrays have the same length and no null slots.
            for (int i = 0; i < Task_Extracted_Phrases.Length; i++)
            {
                text = text + "\r\n TASK-PHRASES  =>" + Task_Extracted_Phrases[i].Trim()
                                    +"\r\n CONCEPT-PHRASES  =>" + Concept_Extracted_Phrases[i].Trim()
                                    +"\r\n CODING-ELEMENTS => " + CodingElements_Final[i]
                                    + "\r\n GLOSSARY TERMS => " + Glossary_Extracted_Phrases[i].Trim()
                                    + "\r\n VERSION CONTROL TERMS => " + Version_Control_Extracted_Phrases[i].Trim()
                                    + "\r\n DIRECTIVE TERMS => " + Directives_Extracted_Phrases[i].Trim();
                    text = text + "\r\n ==================================================================";
            }
            string Task_Extracted_Topics = "";
            foreach(string sent in Sent_Clusters)
            {
                Task_Extracted_Topics = Task_Extracted_Topics + "\r\n" + sent;
            }
            text = text + "\r\n Word clusters => " + Task_Extracted_Topics;
            text = text + "\r\n ==================================================================";
            /**
             * Section C - Entropy Computing
             */
            Dictionary<string, double> SortedPairMutualScore = new Dictionary<string, double>();
            // Scores every ordered pair of lemmatized words in the whole text through the Lucene
            // index, so the number of lookups grows with the square of the word count. The same
            // map serves all six entropy calls.
            SortedPairMutualScore = Return_All_Pair_NMPI_Score(Given_Text, word_window_size, corpus_size, LUCENE_Final_Indexing_Folder);

            Entropy obj_Entropy = new Entropy();
            // Every call gets the same text and pair scores, so the six results differ only
            // through the '#'-joined keyphrase string of each category.
            double TaskEntropy = obj_Entropy.Calculate_Entropy_Due_to_Keyphrases(Given_Text, CumulativeString, SortedPairMutualScore);
            double ConceptEntropy = obj_Entropy.Calculate_Entropy_Due_to_Keyphrases(Given_Text, ConceptCumulativeString, SortedPairMutualScore);
            double CodingEntropy = obj_Entropy.Calculate_Entropy_Due_to_Keyphrases(Given_Text, CodingElementCumulativeString, SortedPairMutualScore);
            double GlossaryEntropy = obj_Entropy.Calculate_Entropy_Due_to_Keyphrases(Given_Text, GlossaryCumulativeString, SortedPairMutualScore);
            double VersionControlEntropy = obj_Entropy.Calculate_Entropy_Due_to_Keyphrases(Given_Text, VersionControlCumulativeString, SortedPairMutualScore);
            double DirectiveEntropy = obj_Entropy.Calculate_Entropy_Due_to_Keyphrases(Given_Text, DirectiveCumulativeString, SortedPairMutualScore);


            /**
             * Section D - Coverage Computing
             */
            string Extracted_Text_for_Which_we_want_to_Compute_Coverage = Major_Topic_Coverage(Sent_Clusters);

            // Compares the words of the larger clusters with each category's keyphrases, rewritten
            // as a space-separated word list; 'Z', or any string of four characters or fewer,
            // gives 0.0.
            double Task_Coverage = Topic_wise_Keyphrase_Coverage(Extracted_Text_for_Which_we_want_to_Compute_Coverage, CumulativeString);
            double Concept_Coverage = Topic_wise_Keyphrase_Coverage(Extracted_Text_for_Which_we_want_to_Compute_Coverage, ConceptCumulativeString);
            double CodingElement_Coverage = Topic_wise_Keyphrase_Coverage(Extracted_Text_for_Which_we_want_to_Compute_Coverage, CodingElementCumulativeString);
            double Glossary_Coverage = Topic_wise_Keyphrase_Coverage(Extracted_Text_for_Which_we_want_to_Compute_Coverage, GlossaryCumulativeString);
            double VersionControl_Coverage = Topic_wise_Keyphrase_Coverage(Extracted_Text_for_Which_we_want_to_Compute_Coverage, VersionControlCumulativeString);
            double Directive_Coverage = Topic_wise_Keyphrase_Coverage(Extracted_Text_for_Which_we_want_to_Compute_Coverage, DirectiveCumulativeString);

            /**
             * Section E - dependency
             */
            int Task_Dependency = dependancy_count(CumulativeString, ConceptCumulativeString, CodingElementCumulativeString, GlossaryCumulativeString, VersionControlCumulativeString, DirectiveCumulativeString, Major_Dependency_List_frequencies);
            // Each dependancy_count call puts one category first and the other five after it. It
            // scores 0 to 5: one point for each other category linked to the first by at least one
            // stored pair. This block and the Task call before it use the major relation pairs;
            // the next block repeats the calls with the secondary pairs.
            int Concept_Dependency = dependancy_count(ConceptCumulativeString, CumulativeString, CodingElementCumulativeString, GlossaryCumulativeString, VersionControlCumulativeString, DirectiveCumulativeString, Major_Dependency_List_frequencies);
            int CodingElement_Dependency = dependancy_count(CodingElementCumulativeString, CumulativeString, ConceptCumulativeString, GlossaryCumulativeString, VersionControlCumulativeString, DirectiveCumulativeString, Major_Dependency_List_frequencies);
            int Glossary_Dependency = dependancy_count(GlossaryCumulativeString, CumulativeString, ConceptCumulativeString, CodingElementCumulativeString, VersionControlCumulativeString, DirectiveCumulativeString, Major_Dependency_List_frequencies);
            int VersionControl_Dependency = dependancy_count(VersionControlCumulativeString, CumulativeString, ConceptCumulativeString, CodingElementCumulativeString, GlossaryCumulativeString, DirectiveCumulativeString, Major_Dependency_List_frequencies);
            int Directive_Dependency = dependancy_count(DirectiveCumulativeString, CumulativeString, ConceptCumulativeString, CodingElementCumulativeString, GlossaryCumulativeString, VersionControlCumulativeString, Major_Dependency_List_frequencies);

            // The same six calls again, this time with Other_Dependency_List_frequencies, giving
            // the '_Sec' counts.
            int Task_Dependency_Sec = dependancy_count(CumulativeString, ConceptCumulativeString, CodingElementCumulativeString, GlossaryCumulativeString, VersionControlCumulativeString, DirectiveCumulativeString, Other_Dependency_List_frequencies);
            int Concept_Dependency_Sec = dependancy_count(ConceptCumulativeString, CumulativeString, CodingElementCumulativeString, GlossaryCumulativeString, VersionControlCumulativeString, DirectiveCumulativeString, Other_Dependency_List_frequencies);
            int CodingElement_Dependency_Sec = dependancy_count(CodingElementCumulativeString, CumulativeString, ConceptCumulativeString, GlossaryCumulativeString, VersionControlCumulativeString, DirectiveCumulativeString, Other_Dependency_List_frequencies);
            int Glossary_Dependency_Sec = dependancy_count(GlossaryCumulativeString, CumulativeString, ConceptCumulativeString, CodingElementCumulativeString, VersionControlCumulativeString, DirectiveCumulativeString, Other_Dependency_List_frequencies);
            int VersionControl_Dependency_Sec = dependancy_count(VersionControlCumulativeString, CumulativeString, ConceptCumulativeString, CodingElementCumulativeString, GlossaryCumulativeString, DirectiveCumulativeString, Other_Dependency_List_frequencies);
            int Directive_Dependency_Sec = dependancy_count(DirectiveCumulativeString, CumulativeString, ConceptCumulativeString, CodingElementCumulativeString, GlossaryCumulativeString, VersionControlCumulativeString, Other_Dependency_List_frequencies);

            // Summary after the clusters: the selected cluster words, then for each category its
            // '#'-joined string, entropy value, coverage and the two dependency counts.
            text = text + "\r\n Extracted major topics " + Extracted_Text_for_Which_we_want_to_Compute_Coverage + "\r\n TASK-PHRASES  =>" + CumulativeString
                                                                                                  + " Entropy Diff => " + TaskEntropy
                                                                                                  + " Task_coverage => " + Task_Coverage
                                                                                                  + " Major dependency => "+ Task_Dependency + " Sec dependency => " + Task_Dependency_Sec
                                                                                                  + "\r\n CONCEPT-PHRASES  =>" + ConceptCumulativeString
                                                                                                  + " Entropy Diff => " + ConceptEntropy
                                                                                                  + " Concept_coverage => " + Concept_Coverage
                                                                                                  + " Major dependency => " + Concept_Dependency + " Sec dependency => " + Concept_Dependency_Sec
                                                                                                  + "\r\n CODING_ELEMENT-PHRASES  =>" + CodingElementCumulativeString
                                                                                                  + " Entropy Diff => " + CodingEntropy
                                                                                                  + " Coding_Element_coverage => " + CodingElement_Coverage
                                                                                                  + " Major dependency => " + CodingElement_Dependency + " Sec dependency => " + CodingElement_Dependency_Sec
                                                                                                  + "\r\n GLOSSARY-PHRASES  =>" + GlossaryCumulativeString
                                                                                                  + " Entropy Diff => " + GlossaryEntropy
                                                                                                  + " Glossary_coverage => " + Glossary_Coverage
                                                                                                  + " Major dependency => " + Glossary_Dependency + " Sec dependency => " + Glossary_Dependency_Sec
                                                                                                  + "\r\n VERSION_CONTROL-PHRASES  =>" + VersionControlCumulativeString
                                                                                                  + " Entropy Diff => " + VersionControlEntropy
                                                                                                  + " Version_Control_coverage => " + VersionControl_Coverage
                                                                                                  + " Major dependency => " + VersionControl_Dependency + " Sec dependency => " + VersionControl_Dependency_Sec
                                                                                                  + "\r\n DIRECTIVE-PHRASES  =>" + DirectiveCumulativeString
                                                                                                  + " Entropy Diff => " + DirectiveEntropy
                                                                                                  + " Directive_Ph_coverage => " + Directive_Coverage
                                                                                                  + " Major dependency => " + Directive_Dependency + " Sec dependency => " + Directive_Dependency_Sec;

            #endregion
            return text;
        }
        /// <summary>
        /// Counts how many of the five other strings contain a word w2 that forms a stored pair
        /// 'w1#w2' with some word w1 of major_phrase. Strings of three characters or fewer, such as
        /// the 'Z' placeholder, are skipped, and a major_phrase that short scores 0. With
        /// 'create#project' stored, major_phrase 'create file' and other1 'new project#branch' give
        /// one point from other1.
        /// </summary>
        public int dependancy_count(string major_phrase, string other1, string other2, string other3, string other4, string other5, Dictionary<string, int> Dic_Dependancy)
        {
            int Score = 0;
            if (major_phrase.Length > 3)
            {
                List<string> Dist_Words_ofMP = new List<string>();
                Dist_Words_ofMP = return_distinct_words(major_phrase);
                if (Dist_Words_ofMP.Count > 0)
                {
                    if (other1.Length > 3)
                    {
                        List<string> Dist_Words_of_text1 = new List<string>();
                        Dist_Words_of_text1 = return_distinct_words(other1);
                        if (Dist_Words_of_text1.Count > 0)
                        {
                            bool Dependencyv1 = Dependency_Check(Dist_Words_ofMP, Dist_Words_of_text1, Dic_Dependancy);
                            if (Dependencyv1)
                            {
                                Score++;
                            }
                        }
                    }

                    if (other2.Length > 3)
                    {
                        List<string> Dist_Words_of_text2 = new List<string>();
                        Dist_Words_of_text2 = return_distinct_words(other2);
                        if (Dist_Words_of_text2.Count > 0)
                        {
                            bool Dependencyv2 = Dependency_Check(Dist_Words_ofMP, Dist_Words_of_text2, Dic_Dependancy);
                            if (Dependencyv2)
                            {
                                Score++;
                            }
                        }
                    }

                    if (other3.Length > 3)
                    {
                        List<string> Dist_Words_of_text3 = new List<string>();
                        Dist_Words_of_text3 = return_distinct_words(other3);
                        if (Dist_Words_of_text3.Count > 0)
                        {
                            bool Dependencyv3 = Dependency_Check(Dist_Words_ofMP, Dist_Words_of_text3, Dic_Dependancy);
                            if (Dependencyv3)
                            {
                                Score++;
                            }
                        }
                    }

                    if (other4.Length > 3)
                    {
                        List<string> Dist_Words_of_text4 = new List<string>();
                        Dist_Words_of_text4 = return_distinct_words(other4);
                        if (Dist_Words_of_text4.Count > 0)
                        {
                            bool Dependencyv4 = Dependency_Check(Dist_Words_ofMP, Dist_Words_of_text4, Dic_Dependancy);
                            if (Dependencyv4)
                            {
                                Score++;
                            }
                        }
                    }

                    if (other5.Length > 3)
                    {
                        List<string> Dist_Words_of_text5 = new List<string>();
                        Dist_Words_of_text5 = return_distinct_words(other5);
                        if (Dist_Words_of_text5.Count > 0)
                        {
                            bool Dependencyv5 = Dependency_Check(Dist_Words_ofMP, Dist_Words_of_text5, Dic_Dependancy);
                            if (Dependencyv5)
                            {
                                Score++;
                            }
                        }
                    }
                }
            }
            return Score;
        }
        /// <summary>
        /// Direction matters: only 'list1 word#list2 word' is looked up, so a pair stored as
        /// 'project#create' does not link 'create' in list1 to 'project' in list2. The key is
        /// lowercased before lookup, and both loops stop at the first hit; an empty list gives
        /// false.
        /// </summary>
        public Boolean Dependency_Check(List<string> list1, List<string> list2, Dictionary<string, int> dependencies)
        {
            bool status = false;
            for (int i = 0; i < list1.Count; i++)
            {
                string item1 = list1[i].Trim();
                for (int j = 0; j < list2.Count; j++)
                {
                    string item2 = list2[j].Trim();
                    string pair = item1 + "#" + item2;
                    pair = pair.ToLower();
                    if (dependencies.ContainsKey(pair))
                    {
                        status = true;
                        break;
                    }
                }
                if (status)
                {
                    break;
                }
            }
            return status;
        }
        /// <summary>
        /// Treats '#' as a space, so a '#'-joined keyphrase string becomes one flat word list.
        /// Empty tokens are dropped and repeats are kept once, in first-seen order; 'create
        /// project#project file' gives create, project, file.
        /// </summary>
        public List<string> return_distinct_words(string ph)
        {
            List<string> returning_words_list = new List<string>();
            Dictionary<string, int> word_freq = new Dictionary<string, int>();
            string temp = ph.Replace("#", " ");
            string[] arr = temp.Split(' ');
            foreach(string items in arr)
            {
                string s = items.Trim();
                if (s.Length > 0)
                {
                    if (!word_freq.ContainsKey(s))
                    {
                        word_freq.Add(s, 1);
                        returning_words_list.Add(s);
                    }
                }
            }
            return returning_words_list;
        }
        /// <summary>
        /// Keeps the clusters whose tab-separated item count is at least the median count and joins
        /// their items with spaces, including a leading space. For counts 3, 5, 8 and 10 the median
        /// is (5 + 8) / 2 = 6 in integer division, so the clusters with 8 and 10 items are kept.
        /// With no clusters the median stays 0 and the result is empty.
        /// </summary>
        public string Major_Topic_Coverage(List<string> Sent_Clusters)
        {
            string parsed_text = "";

            // get the freq
            int[] len_freq = new int[Sent_Clusters.Count];
            for(int i = 0; i < Sent_Clusters.Count; i++)
            {
                string local_text = Sent_Clusters[i].Trim();
                string[] words = local_text.Split('\t');
                len_freq[i] = words.Length;
            }

            // Only the counts array is sorted; the second loop still walks Sent_Clusters in its
            // original order and needs only the median.
            Array.Sort(len_freq);
            int median = 0;
            if (len_freq.Length > 0)
            {
                if ((len_freq.Length) % 2 == 0)
                {
                    int index_cal = len_freq.Length / 2;
                    median = (len_freq[index_cal - 1] + len_freq[index_cal]) / 2;
                }
                else
                {
                    int index_cal = len_freq.Length / 2;
                    median = len_freq[index_cal];
                }
            }
                
            for (int i = 0; i < Sent_Clusters.Count; i++)
            {
                string local_text = Sent_Clusters[i].Trim();
                string[] words = local_text.Split('\t');
                // A cluster with no tabs counts as one item, because Split always returns at least
                // one element.
                if (words.Length >= median)
                {
                    foreach(string word in words)
                    {
                        parsed_text = parsed_text + " " + word;
                    }
                }
            }
            return parsed_text;
        }
        /// <summary>
        /// Returns 0.0 unless keyphrases is longer than four characters. Otherwise each '#' becomes
        /// a space and the score comes from Cosine_Similarity_Score against the cluster words.
        /// </summary>
        public double Topic_wise_Keyphrase_Coverage(string extracted_major_topics, string keyphrases)
        {
            double Sim_Score = 0.0;
            /**
            * Section - Cosin Coverage
            */
            Cosine_Similarity obj_CS = new Cosine_Similarity();
            if (keyphrases.Length > 4)
            {
                string sent_without_char = keyphrases.Replace("#", " ");
                Sim_Score = obj_CS.Cosine_Similarity_Score(extracted_major_topics, sent_without_char);
            }
            return Sim_Score;
        }
        /// <summary>
        /// Scores every ordered pair of distinct positions in the lemmatized text under the key
        /// 'word_i#word_j'. So 'a#b' and 'b#a' are separate keys, and a word repeated at two
        /// positions gives 'w#w'. Only the first occurrence of a key is scored, as the NPMI with a
        /// window of 25 plus 0.7. All scores are then divided by the largest, so the top pair maps
        /// to 1.0; for example, 0.9 and 0.45 become 1.0 and 0.5.
        /// </summary>
        public Dictionary<string, double> Return_All_Pair_NMPI_Score(string GivenText, int word_window_size, int corpus_size, string LUCENE_Final_Indexing_Folder)
        {
            Dictionary<string, double> Pair_NMPI = new Dictionary<string, double>();
            List<string> PairList = new List<string>();
            // Starts at 0.0, so it rises only for positive scores. If no score is positive the
            // divisor stays 0.0, and the double division yields infinity or NaN instead of
            // throwing. With fewer than two words no pair is scored and the map is empty.
            double Max_NMPI = 0.0;
            NLP_Operations obj_NLP = new NLP_Operations();
            LUCENE_Indexing_Searching obj_LU = new LUCENE_Indexing_Searching();

            ArrayList all_Words = obj_NLP.Sentence_Lemmantizer(GivenText);

            for (int i = 0; i < all_Words.size(); i++)
            {
                string word_i = all_Words.get(i).ToString();
                for (int j = 0; j < all_Words.size(); j++)
                {
                    if (i != j)
                    {
                        string word_j = all_Words.get(j).ToString();
                        string pair = word_i.Trim() + "#" + word_j.Trim();
                        if (!Pair_NMPI.ContainsKey(pair))
                        {
                            double pair_pmi = obj_LU.Calculate_NPMI(word_i, word_j, 25, corpus_size, LUCENE_Final_Indexing_Folder) + .7;
                            if (pair_pmi > Max_NMPI)
                            {
                                Max_NMPI = pair_pmi;
                            }
                            Pair_NMPI.Add(pair, pair_pmi);
                            PairList.Add(pair);
                        }
                    }
                }
            }

            /**
             * Scaling by the maximum score
             */
            for (int i = 0; i < Pair_NMPI.Count; i++)
            {
                // PairList holds the keys in insertion order and has the same count as Pair_NMPI.
                // Indexing it lets values be replaced without enumerating the dictionary while it
                // changes.
                string local_pair = PairList[i];
                double local_nmpi = Pair_NMPI[local_pair]/(Max_NMPI);
                Pair_NMPI[local_pair] = local_nmpi;
            }
            return Pair_NMPI;
        }
        /// <summary>
        /// Turns a lowercased sentence into lemmatized content words separated by 'Z' markers.
        /// Characters other than letters, digits, '_' and space characters are dropped, and the
        /// listed punctuation becomes ' Z '. After lemmatizing, stopwords and 'z' tokens become
        /// 'Z', tokens with no a–z letter are dropped, and spacing is normalised. For example, 'add
        /// file (main)' becomes 'add file Z main Z' when neither word is a stopword and the
        /// lemmatizer keeps them as they are.
        /// </summary>
        public string Extract_Phrase_Boundry(string Sentence1, Dictionary<string, int> Stopwords_Freq)
        {
            string output_str = "";
            // Removes these words from the caller's dictionary itself, not from a copy. They
            // therefore stop acting as boundaries here and in every later use of that dictionary,
            // including Return_PH_len_without_SW.
            if (Stopwords_Freq.ContainsKey("the"))
            {
                Stopwords_Freq.Remove("the");
            }
            if (Stopwords_Freq.ContainsKey("a"))
            {
                Stopwords_Freq.Remove("a");
            }
            if (Stopwords_Freq.ContainsKey("to"))
            {
                Stopwords_Freq.Remove("to");
            }

            /**
             * Get some patterns
             */
            char[] Sent_Arr = Sentence1.ToCharArray();
            string str_rem_characters = "";
            for (int i = 0; i < Sent_Arr.Length; i++)
            {
                // The two checks cover disjoint sets of characters, so each character is kept,
                // replaced by ' Z ', or dropped.
                if ((Sent_Arr[i] == '_') || (java.lang.Character.isLetterOrDigit(Sent_Arr[i])) || (java.lang.Character.isSpaceChar(Sent_Arr[i])))
                {
                    str_rem_characters = str_rem_characters + Sent_Arr[i];
                }
                if ((Sent_Arr[i] == '-') || (Sent_Arr[i] == '.') || (Sent_Arr[i] == '`') || (Sent_Arr[i] == ':') || (Sent_Arr[i] == ',') || (Sent_Arr[i] == '\'') || (Sent_Arr[i] == '"') || (Sent_Arr[i] == ')') || (Sent_Arr[i] == '(') || (Sent_Arr[i] == ']') || (Sent_Arr[i] == '['))
                {
                    str_rem_characters = str_rem_characters + " Z ";
                }
            }
            /**
             * Do Lemmantization 
             */
            NLP_Operations obj_NLP = new NLP_Operations();
            ArrayList sequence_formation_after_lem = obj_NLP.Sentence_Lemmantizer(str_rem_characters);
            string Temp_string = "";
            for (int i = 0; i < sequence_formation_after_lem.size(); i++)
            {
                string local_word = sequence_formation_after_lem.get(i).ToString().Trim();
                if (local_word.Length > 0)
                {
                    Temp_string = Temp_string + " " + local_word;
                }
            }

            string[] words = Temp_string.Split(' ');

            // regular expression solution - merging similar words
            Regex Only_words = new Regex("[a-z]+");
            Regex word_digits = new Regex("[a-z]+[0-9]*");
            Regex digits_word = new Regex("[0-9]*[a-z]+");
            
            for (int i = 0; i < words.Length; i++)
            {
                string id_word = words[i].Trim();
                // The lemmatizer lowercases the " Z " punctuation marker to "z"; it is a boundary
                // like a stopword.
                if (!Stopwords_Freq.ContainsKey(id_word) && id_word != "z")
                {
                    // The three patterns are unanchored and each needs at least one a–z letter, so
                    // a token passes exactly when it contains a lowercase letter. Tokens without
                    // one, such as pure numbers or empty tokens, are dropped without adding a
                    // boundary.
                    if ((Only_words.IsMatch(id_word)) || (word_digits.IsMatch(id_word)) || (digits_word.IsMatch(id_word)))
                    {
                        output_str = output_str + " " + id_word;
                    }
                }
                else
                {
                    output_str = output_str + " Z";
                }
            }

            // Rejoins the non-empty tokens with single spaces and trims the leading space that the
            // appends leave.
            string[] arr_ok = output_str.Split(' ');
            output_str = "";
            for (int i = 0; i < arr_ok.Length; i++)
            {
                string temp_text = arr_ok[i].Trim();
                if (temp_text.Length > 0)
                {
                    output_str = output_str + " " + temp_text;
                }
            }
            return output_str.Trim();
        }
        /// <summary>
        /// Counts the non-empty, space-separated tokens that are not in the given stopword
        /// dictionary. For 'create the new project' with only 'new' a stopword, the count is 3.
        /// </summary>
        public int Return_PH_len_without_SW(string text, Dictionary<string, int> Stopwords)
        {
            int len = 0;
            string[] words = text.Split(' ');
            for (int i = 0; i < words.Length; i++)
            {
                string id_word = words[i].Trim();
                if (id_word.Length > 0)
                {
                    if (!Stopwords.ContainsKey(id_word))
                    {
                        len++;
                    }
                }
            }
            return len;
        }
        /// <summary>
        /// Builds a task phrase. It lemmatizes the segment and keeps tokens that contain an a–z
        /// letter and are not stopwords. It starts at the first token found in either verb
        /// dictionary and takes that token and every later one as candidates. A candidate is added
        /// if its NPMI with the previous candidate, plus 0.2, exceeds -0.3, or else if its NPMI
        /// with the first word, plus 0.2, exceeds -0.2. The first candidate that fails both ends
        /// the phrase, and a one-word result or a missing verb returns an empty string.
        /// </summary>
        public string Final_Task_Extractor(string Cleaned_Task, List<string> JaggedDependency_List, Dictionary<string, int> Verb_Freq, Dictionary<string, int> Extra_Verb_Freq, Dictionary<string, int> Noun_Freq, Dictionary<string, int> Adj_Freq, Dictionary<string, int> Stopwords_Freq_main, int word_window_size, int corpus_size, string LUCENE_Final_Indexing_Folder)
        {
            NLP_Operations obj_NLP = new NLP_Operations();
            String PH_WithGrammarCheckTest = "";

            LUCENE_Indexing_Searching obj_LU = new LUCENE_Indexing_Searching();
 
            /**
             * Sequencing - verb + noun + adj
             */
            ArrayList sequence_formation_after_lem = new ArrayList();
            sequence_formation_after_lem = obj_NLP.Sentence_Lemmantizer(Cleaned_Task);

            // regular expression solution - merging similar words
            Regex Only_words = new Regex("[a-z]+");
            Regex word_digits = new Regex("[a-z]+[0-9]*");
            Regex digits_word = new Regex("[0-9]*[a-z]+");

            ArrayList parsed_all = new ArrayList();
            // Token filter shared with Extracting_Final_Concepts: a token survives if it contains
            // an a–z letter and is not in Stopwords_Freq_main (Dic_Stop2 at the call site).
            for (int mk = 0; mk < sequence_formation_after_lem.size(); mk++)
            {
                string id_word = sequence_formation_after_lem.get(mk).ToString().Trim();

                {
                    if ((Only_words.IsMatch(id_word)) || (word_digits.IsMatch(id_word)) || (digits_word.IsMatch(id_word)))
                    {
                        if (!Stopwords_Freq_main.ContainsKey(id_word))
                        {
                            parsed_all.add(id_word);
                        }
                    }
                }
            }

            ArrayList Verb_Starters = new ArrayList();
            int Start = -1;
            // Only the first verb matters: words before it are discarded, so a leading noun never
            // starts a task phrase.
            for (int i = 0; i < parsed_all.size(); i++)
            {
                {
                    string val = parsed_all.get(i).ToString().Trim();
                    if ((Verb_Freq.ContainsKey(val)) || (Extra_Verb_Freq.ContainsKey(val)))
                    {
                            Start = i;
                            break;
                    }
                }
            }
            if (Start >= 0)
            {
                for (int i = Start; i < parsed_all.size(); i++)
                {
                    {
                        Verb_Starters.add(parsed_all.get(i));
                    }
                }
            }


            // find boundary of verb - Its length
            if (Verb_Starters.size() > 1)
            {
                PH_WithGrammarCheckTest = Verb_Starters.get(0).ToString().Trim();
                string PrevWord = Verb_Starters.get(0).ToString().Trim();
                string FirstWord = Verb_Starters.get(0).ToString().Trim();
                for (int i = 1; i < Verb_Starters.size(); i++)
                {
                    string word1 = PrevWord;
                    string word2 = Verb_Starters.get(i).ToString().Trim();
                    // Example for 'create new project'. If NPMI(create, new) is -0.1, the score
                    // 0.1 passes. If NPMI(new, project) is -0.8, the score -0.6 fails, so the
                    // first word is tried instead. NPMI(create, project) of -0.2 then gives 0.0 >
                    // -0.2, which keeps 'project'. PrevWord advances even when the first-word test
                    // decided.
                    double NPMI = obj_LU.Calculate_NPMI(word1, word2, word_window_size, corpus_size, LUCENE_Final_Indexing_Folder) + .2;
                    PrevWord = word2;
                    if (NPMI > -.3)
                    {
                        PH_WithGrammarCheckTest = PH_WithGrammarCheckTest + " " + word2;
                    }
                    else
                    {
                        double NPMI1 = obj_LU.Calculate_NPMI(FirstWord, word2, word_window_size, corpus_size, LUCENE_Final_Indexing_Folder) + .2;
                        if (NPMI1 > -.2)
                        {
                            PH_WithGrammarCheckTest = PH_WithGrammarCheckTest + " " + word2;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            PH_WithGrammarCheckTest = PH_WithGrammarCheckTest.Trim();
            string[] arr1 = PH_WithGrammarCheckTest.Split(' ');
            // A one-word phrase is discarded, so every non-empty result has at least two words.
            if (arr1.Length == 1)
            {
                PH_WithGrammarCheckTest = "";
            }

            return PH_WithGrammarCheckTest;
        }
        /// <summary>
        /// Builds a concept phrase with the same token filtering as task phrases. The start word
        /// must be in Noun_Freq or Adj_Freq and not in Extra_Verb_Freq. From there each adjacent
        /// pair is compared by plain NPMI with no offset. The next word is added while the score
        /// exceeds -0.5, and the chain stops at the first pair that fails; there is no fallback to
        /// the first word. A one-word result becomes an empty string.
        /// </summary>
        public string Extracting_Final_Concepts(string Cleaned_Task, List<string> Dependency_List, Dictionary<string, int> Extra_Verb_Freq, Dictionary<string, int> Verb_Freq, Dictionary<string, int> Noun_Freq, Dictionary<string, int> Adj_Freq, Dictionary<string, int> Stopwords_Freq_main, int word_window_size, int corpus_size, string LUCENE_Final_Indexing_Folder)
        {
            /**
             * Sequencing - verb + noun + adj
             */
            LUCENE_Indexing_Searching obj_LU = new LUCENE_Indexing_Searching();
            NLP_Operations obj_NLP = new NLP_Operations();
            string Sel_Concept = "";
            ArrayList sequence_formation_after_lem = new ArrayList();
            sequence_formation_after_lem = obj_NLP.Sentence_Lemmantizer(Cleaned_Task);

            // regular expression solution - merging similar words
            Regex Only_words = new Regex("[a-z]+");
            Regex word_digits = new Regex("[a-z]+[0-9]*");
            Regex digits_word = new Regex("[0-9]*[a-z]+");

            ArrayList parsed_all = new ArrayList();
            for (int mk = 0; mk < sequence_formation_after_lem.size(); mk++)
            {
                string id_word = sequence_formation_after_lem.get(mk).ToString().Trim();

                {
                    if ((Only_words.IsMatch(id_word)) || (word_digits.IsMatch(id_word)) || (digits_word.IsMatch(id_word)))
                    {
                        if (!Stopwords_Freq_main.ContainsKey(id_word))
                        {
                            parsed_all.add(id_word);
                        }
                    }
                }
            }

            ArrayList Noun_Starters = new ArrayList();
            int Start = -1;
            for (int i = 0; i < parsed_all.size(); i++)
            {
                {
                    string val = parsed_all.get(i).ToString().Trim();
                    if ((Noun_Freq.ContainsKey(val)) || (Adj_Freq.ContainsKey(val)))
                    {
                        // A word tagged as a noun or adjective but present in Extra_Verb_Freq (the
                        // controlled verb list at the call site) cannot start a concept, so the
                        // search moves on to the next word.
                        if (!Extra_Verb_Freq.ContainsKey(val))
                        {
                            Start = i;
                            break;
                        }
                    }
                }
            }

            if (Start >= 0)
            {
                for (int i = Start; i < parsed_all.size(); i++)
                {
                    {
                        Noun_Starters.add(parsed_all.get(i));
                    }
                }
            }


            if (Noun_Starters.size() > 1)
            {
                Sel_Concept = Noun_Starters.get(0).ToString().Trim();
                for (int i = 0; i < Noun_Starters.size() - 1; i++)
                {
                    string word1 = Noun_Starters.get(i).ToString().Trim();
                    string word2 = Noun_Starters.get(i + 1).ToString().Trim();
                    // Example for 'remote branch update': NPMI(remote, branch) of -0.2 keeps
                    // 'branch', then NPMI(branch, update) of -0.7 stops the chain, giving 'remote
                    // branch'.
                    double NPMI = obj_LU.Calculate_NPMI(word1, word2, word_window_size, corpus_size, LUCENE_Final_Indexing_Folder);
                    if (NPMI > -.5)
                    {
                        Sel_Concept = Sel_Concept + " " + word2;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            Sel_Concept = Sel_Concept.Trim();
            string[] arr1 = Sel_Concept.Split(' ');
            if (arr1.Length == 1)
            {
                Sel_Concept = "";
            }
            return Sel_Concept;
        }
    }
}
