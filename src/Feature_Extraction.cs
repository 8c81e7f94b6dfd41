/*
 * Turns labelled text records into one '$'-separated feature string per record.
 * Extract_all_Features reads tab-separated facet and sentence lines and passes each long enough
 * sentence to Extract_All_Keyphrases. That method splits the text into sentences and builds task
 * phrases (starting at a verb) and concept phrases (starting at a noun or adjective) by chaining
 * words whose Lucene co-occurrence score clears a threshold; it also collects coding-element,
 * glossary, version-control and directive terms. Revised_keyphrases then drops phrases not found
 * in the lemmatized text. The surviving lists feed entropy, topic-coverage, dependency-link and
 * keyword-count features, which are appended to the output file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Accord.MachineLearning;
using Lucene.Net;
using LemmaSharp;
namespace Taxonomy_Classificaion
{
    /// <summary>
    /// Holds no fields; each method creates its own helper objects, so calls share state only
    /// through their arguments, including dictionaries that Extract_Phrase_Boundry edits in place.
    /// </summary>
    class Feature_Extraction
    {
        /// <summary>
        /// Processes source_file line by line and appends one line per accepted record to
        /// target_file: the facet, a tab, the sentence, a tab, then the feature string from
        /// Extract_All_Keyphrases. The output is opened in append mode, and File.AppendText creates
        /// the file if it is absent, so a second run adds a second set of rows instead of replacing
        /// the first. The remaining parameters are passed unchanged to Extract_All_Keyphrases.
        /// </summary>
        public void Extract_all_Features(string source_file, string target_file, string Stopword_File, string Stopword_File2, string VERB_File, string Glossary_Term_File, string Version_Control_stmt_File, string Directives_File, int word_window_size, int corpus_size, string LUCENE_Final_Indexing_Folder)
        {
            Basic_Functions objbasicfunction = new Basic_Functions();

            List<string> Final_List = new List<string>();

            // Each line read here is expected to hold the facet name and the sentence separated by
            // a tab.
            Final_List = objbasicfunction.Read_File_to_List(source_file);

            

            // The check at the bottom of the loop returns after the record at index 250 has been
            // handled, so at most 251 input lines are examined. Lines skipped by the checks below
            // still count toward that limit.
            for (int act_count = 0; act_count < Final_List.Count; act_count++)
            {
                // GetTotalMemory(true) forces a full garbage collection before it returns. The
                // returned size is discarded, so the call only triggers a collection between
                // records.
                GC.GetTotalMemory(true);
                string[] Tokens = Final_List[act_count].Trim().Split('\t');
                // Lines with fewer than two tab-separated fields are skipped, and any fields after
                // the second are ignored.
                if (Tokens.Length >= 2)
                {
                    string facetname = Tokens[0].Trim();
                    string sentence = Tokens[1].Trim();


                    string[] CheckSentToken = Tokens[1].Trim().Split(' ');
                    // Only text with at least ten space-separated tokens is featurized; shorter
                    // records produce no output line. Consecutive spaces create empty tokens, and
                    // those still count toward the ten.
                    if (CheckSentToken.Length >= 10)
                    {
                        string Arr = Extract_All_Keyphrases(sentence, Stopword_File, Stopword_File2, VERB_File, Glossary_Term_File, Version_Control_stmt_File, Directives_File, word_window_size, corpus_size, LUCENE_Final_Indexing_Folder);

                        // The file is opened once per record, so every line already written stays
                        // on disk even if a later record throws.
                        using (System.IO.StreamWriter outfile = System.IO.File.AppendText(target_file))
                        {
                            outfile.WriteLine(facetname + "\t" + sentence + "\t" + Arr);
                            outfile.Flush();
                            outfile.Close();
                        }
                    }
                }

                if(act_count >= 250)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Works in three stages. First, per sentence, it collects dependencies and the task,
        /// concept, glossary, version and directive phrases. Second, it keeps selected dependency
        /// word pairs and closes the accumulators. Third, it revises the phrases against the text
        /// and derives entropy, topic coverage, dependency links and keyword counts from them.
        /// Coding elements, clustering and pair scores are computed once for the whole Given_Text,
        /// not per sentence.
        /// </summary>
        public string Extract_All_Keyphrases(string Given_Text, string Stopword_File, string Stopword_File2, string VERB_File, string Glossary_Term_File, string Version_Control_stmt_File, string Directives_File, int word_window_size, int corpus_size, string LUCENE_Final_Indexing_Folder)
        {
            Basic_Functions objfunction = new Basic_Functions();
            NLP_Operations objNLP = new NLP_Operations();
            Extract_Coding_Elements objCEE = new Extract_Coding_Elements();
            Glossary_Term_Extractor objglossaryterms = new Glossary_Term_Extractor();


            // The three word files are read from disk on every call, so each record re-reads them.
            // AllVerb_Freq is the file-based verb list, used alongside the per-sentence verbs
            // found by POS tagging. Stopwords defines phrase boundaries, and Stopwords2 is the
            // list filtered out inside phrases.
            Dictionary<string, int> AllVerb_Freq = new Dictionary<string, int>();
            AllVerb_Freq = objfunction.Read_File(VERB_File);
            Dictionary<string, int> Stopwords = new Dictionary<string, int>();
            Stopwords = objfunction.Read_File(Stopword_File);
            Dictionary<string, int> Stopwords2 = new Dictionary<string, int>();
            Stopwords2 = objfunction.Read_File(Stopword_File2);




            // ParseText output is split on newlines into sentences. Pieces of ten characters or
            // fewer after trimming are dropped, so every per-sentence array below is sized by the
            // number of kept sentences.
            string[] AllSentences = objNLP.ParseText(Given_Text).Split('\n');
            List<string> Sentences = new List<string>();
            foreach (string Sent in AllSentences)
            {
                string SampleSent = Sent.Trim();
                if (SampleSent.Length > 10)
                {
                    Sentences.Add(SampleSent);
                }
            }


            string[][] Dependencies = new string[Sentences.Count][];
            List<string> Dependency_List = new List<string>();
            List<string> Lemmatized_POS_List = new List<string>();

            string[] Task_Outfile_Res = new string[Sentences.Count];
            string[] PH_Outfile_Res = new string[Sentences.Count];
            string[] Glossary_PH_Outfile_Res = new string[Sentences.Count];
            string[] Version_OutFile_Res = new string[Sentences.Count];
            string[] Directive_OutFile_Res = new string[Sentences.Count];

            //******************defining all the coding concepts

            string ALL_task_Basedkeyphrases = "";
            string ALL_concepts_based_keyphrases = "";
            string ALL_CE_based_keyphrases = "";
            string ALL_Glossary_Terms_based_keyphrases = "";
            string ALL_Version_Terms_based_keyphrases = "";
            string ALL_Directive_Terms_based_keyphrases = "";
            CE_Extraction objCodingElementExtraction = new CE_Extraction();
            // Coding elements are taken once from the whole text, not per sentence. A result of
            // four characters or fewer is discarded, and the field later becomes 'Z'. A longer
            // result is kept exactly as returned; unlike the other accumulators it is not built
            // with a leading '#', so nothing is stripped from it later.
            string detected_coding_elements = objCodingElementExtraction.Extract_CE(Given_Text);
            if (detected_coding_elements.Length > 4)
            {
                ALL_CE_based_keyphrases = detected_coding_elements;
            }
            //**********************************

            for (int count = 0; count < Sentences.Count; count++)
            {
                // The curr_sent_* strings and the Updated_* dictionaries are reset for each
                // sentence. A phrase is therefore recorded once per sentence, but it can appear
                // again in the ALL_* accumulators when another sentence also yields it.
                string Sentence = Sentences[count];


                string curr_sent_based_task = "";
                string curr_sent_based_core_phrases = "";
                string curr_sent_based_Glossary_term_phrases = "";
                string curr_sent_based_version_term_phrases = "";
                string Curr_sent_based_directive_term_phrases = "";

                List<string> Glossary_terms = new List<string>();
                // The same extractor runs against three different term files, and each call
                // returns the terms of that file found in this sentence.
                Glossary_terms = objglossaryterms.Extract_Glossary_terms(Glossary_Term_File, Sentence);

                List<string> Version_terms = new List<string>();
                Version_terms = objglossaryterms.Extract_Glossary_terms(Version_Control_stmt_File, Sentence);         


                List<string> Directive_terms = new List<string>();
                Directive_terms = objglossaryterms.Extract_Glossary_terms(Directives_File, Sentence);




                // Dependencies are parsed from the sentence in its original case. Each string goes
                // into the text-wide Dependency_List, which feeds the dependency-link features,
                // and into CurrDependency for this sentence.
                java.util.ArrayList deps = objNLP.Dependency_Parser(Sentence);

                Dependencies[count] = new string[deps.size()];

                List<string> CurrDependency = new List<string>();
                int indexing = 0;
                foreach (string tdl in deps)
                {

                    Dependencies[count][indexing] = tdl;
                    indexing++;
                    Dependency_List.Add(tdl);
                    CurrDependency.Add(tdl);
                }
                Lemmatized_POS_List.Add(objNLP.Extract_POS_with_Lemmantized_wds(Sentence));
                // From here on the sentence is lowercase. POS tagging, the noun, adjective and
                // verb dictionaries, the regex filters and the stopword lookups all see lowercase
                // tokens. As a result, an uppercase 'Z' in the segments below can only be a break
                // marker inserted by Extract_Phrase_Boundry.
                Sentence = Sentence.ToLower();
                // The noun, adjective and verb dictionaries built from these tags are this
                // sentence's vocabularies, and they decide where task and concept phrases may
                // start.
                java.util.ArrayList POS_List = objNLP.Extract_All_POS_Tags(Sentence);

                Dictionary<string, int> Noun_Frequency = new Dictionary<string, int>();
                Noun_Frequency = objNLP.Extract_All_Noun_Terms_from_Sentence(POS_List);

                Dictionary<string, int> Adj_Freq = new Dictionary<string, int>();
                Adj_Freq = objNLP.Extract_All_Adj_Terms_from_Sentence(POS_List);

                Dictionary<string, int> Verb_Freq = new Dictionary<string, int>();
                Verb_Freq = objNLP.Extract_All_Verb_Terms_from_Sentence(POS_List);

                


                // Extract_Phrase_Boundry puts 'Z' at punctuation and stopwords, so splitting on
                // 'Z' yields candidate segments; for example, 'open the file Z Z save' splits into
                // 'open the file ', ' ' and ' save'. The call also removes 'the', 'a' and 'to'
                // from the Stopwords dictionary itself, so the Return_PH_len_without_SW counts
                // below no longer treat those words as stopwords.
                string modified_Sentence = Extract_Phrase_Boundry(Sentence, Stopwords);
                string[] modified_Sentence_Tokens = modified_Sentence.Split('Z');

                List<string> PH_list = new List<string>();
                Dictionary<string, int> PH_dic = new Dictionary<string, int>();

                List<string> Concepts_list = new List<string>();
                Dictionary<string, int> Concepts_dic = new Dictionary<string, int>();

                Dictionary<string, int> Updated_PH_dic = new Dictionary<string, int>();
                Dictionary<string, int> Updated_Concepts_dic = new Dictionary<string, int>();

                Dictionary<string, int> Updated_Glossary_terms_dic = new Dictionary<string, int>();

                Dictionary<string, int> Updated_Version_dic = new Dictionary<string, int>();

                Dictionary<string, int> Updated_Directives_dic = new Dictionary<string, int>();



                foreach (string modified_sent in modified_Sentence_Tokens)
                {
                    string Final_Modified_sent = modified_sent.Trim();
                    // Segments with fewer than two non-stopword tokens are skipped before any
                    // extraction. Because of this continue, the glossary, version and directive
                    // terms of a sentence are only recorded inside a segment that passes the
                    // check; a sentence with no such segment contributes none of them.
                    int lenphrase = Return_PH_len_without_SW(Final_Modified_sent, Stopwords);
                    if (lenphrase < 2)
                    {
                        continue;
                    }

                    string newPH = "";
                    // The task phrase is empty when no verb is found or fewer than two words
                    // survive. A non-empty phrase is added to PH_list once per sentence, with
                    // PH_dic guarding against repeats.
                    newPH = Final_Task_Extractor(Final_Modified_sent, CurrDependency, Verb_Freq, AllVerb_Freq, Noun_Frequency, Adj_Freq, Stopwords2, word_window_size, corpus_size, LUCENE_Final_Indexing_Folder);

                    if (newPH.Length > 0)
                    {
                        if (!PH_dic.ContainsKey(newPH))
                        {
                            PH_dic.Add(newPH, 1);
                            PH_list.Add(newPH);
                        }
                    }

                    // The whole PH_list is re-scanned after every segment, but Updated_PH_dic lets
                    // each phrase into curr_sent_based_task and ALL_task_Basedkeyphrases only once
                    // per sentence. Each addition is prefixed with '#', which leaves a leading '#'
                    // that is removed after all sentences are done.
                    if (PH_list.Count > 0)
                    {
                        for (int count2 = 0; count2 < PH_list.Count; count2++)
                        {
                            string sample = PH_list[count2];
                            if (!Updated_PH_dic.ContainsKey(sample))
                            {
                                curr_sent_based_task = curr_sent_based_task + "\t" + sample;
                                Updated_PH_dic.Add(sample, 1);
                                ALL_task_Basedkeyphrases = ALL_task_Basedkeyphrases + "#" + sample;
                            }
                        }
                    }


                    // Concept candidates come from a second split of the same segment: every word
                    // on the file-based verb list becomes 'Z', and the line is split there. For
                    // example, with only 'save' on the list, 'open file save config path' becomes
                    // the pieces 'open file ' and ' config path'.
                    string New_CNC_replaced_sent_based_concept_phrase = "";
                    string[] orig_words2 = Final_Modified_sent.Split(' ');
                    string new_line2 = "";
                    for (int count7 = 0; count7 < orig_words2.Length; count7++)
                    {
                        string inner_samplestr = orig_words2[count7].Trim();
                        if (AllVerb_Freq.ContainsKey(inner_samplestr))
                        {
                            inner_samplestr = "Z";
                        }
                        new_line2 = new_line2 + " " + inner_samplestr;
                    }
                    new_line2 = new_line2.Trim();
                    string[] updated_tokens2 = new_line2.Split('Z');
                    foreach (string sin_Token in updated_tokens2)
                    {
                        int lenphrase_single = Return_PH_len_without_SW(sin_Token, Stopwords);
                        // Only pieces with at least two non-stopword tokens reach
                        // Extracting_Final_Concepts. The argument order passes AllVerb_Freq into
                        // that method's Extra_Verb_Freq parameter.
                        if (lenphrase_single > 1)
                        {
                            New_CNC_replaced_sent_based_concept_phrase = Extracting_Final_Concepts(sin_Token.Trim(), CurrDependency, AllVerb_Freq, Verb_Freq, Noun_Frequency, Adj_Freq, Stopwords2, word_window_size, corpus_size, LUCENE_Final_Indexing_Folder);

                            if (New_CNC_replaced_sent_based_concept_phrase.Length > 0)
                            {
                                if (!Concepts_dic.ContainsKey(New_CNC_replaced_sent_based_concept_phrase))
                                {
                                    Concepts_dic.Add(New_CNC_replaced_sent_based_concept_phrase, 1);
                                    Concepts_list.Add(New_CNC_replaced_sent_based_concept_phrase);
                                }
                            }
                        }
                    }

                    // This is the same once-per-sentence merge as for tasks, feeding
                    // curr_sent_based_core_phrases and ALL_concepts_based_keyphrases.
                    if (Concepts_list.Count > 0)
                    {
                        for (int count3 = 0; count3 < Concepts_list.Count; count3++)
                        {
                            string sample = Concepts_list[count3];
                            if (!Updated_Concepts_dic.ContainsKey(sample))
                            {
                                curr_sent_based_core_phrases = curr_sent_based_core_phrases + "\t" + Concepts_list[count3];
                                Updated_Concepts_dic.Add(sample, 1);
                                ALL_concepts_based_keyphrases = ALL_concepts_based_keyphrases + "#" + sample;
                            }
                        }
                    }


                    // Glossary, version and directive terms come from the term files for the whole
                    // sentence, not from the segment. These three merges therefore add the same
                    // sentence-level lists each time, and the dictionaries keep each term once per
                    // sentence however many segments pass.
                    if (Glossary_terms.Count > 0)
                    {
                        for (int count4 = 0; count4 < Glossary_terms.Count; count4++)
                        {
                            string sample = Glossary_terms[count4];
                            if (!Updated_Glossary_terms_dic.ContainsKey(sample))
                            {
                                curr_sent_based_Glossary_term_phrases = curr_sent_based_Glossary_term_phrases + "\t" + sample;
                                Updated_Glossary_terms_dic.Add(sample, 1);
                                ALL_Glossary_Terms_based_keyphrases = ALL_Glossary_Terms_based_keyphrases + "#" + sample;
                            }
                        }
                    }

                    if (Version_terms.Count > 0)
                    {
                        for (int count5 = 0; count5 < Version_terms.Count; count5++)
                        {
                            string sample = Version_terms[count5];
                            if (!Updated_Version_dic.ContainsKey(sample))
                            {
                                curr_sent_based_version_term_phrases = curr_sent_based_version_term_phrases + "\t" + sample;
                                Updated_Version_dic.Add(sample, 1);
                                ALL_Version_Terms_based_keyphrases = ALL_Version_Terms_based_keyphrases + "#" + sample;
                            }
                        }
                    }

                    if (Directive_terms.Count > 0)
                    {
                        for (int count6 = 0; count6 < Directive_terms.Count; count6++)
                        {
                            string sample = Directive_terms[count6];
                            if (!Updated_Directives_dic.ContainsKey(sample))
                            {
                                Curr_sent_based_directive_term_phrases = Curr_sent_based_directive_term_phrases + "\t" + sample;
                                Updated_Directives_dic.Add(sample, 1);
                                ALL_Directive_Terms_based_keyphrases = ALL_Directive_Terms_based_keyphrases + "#" + sample;
                            }
                        }
                    }
                }

                if (curr_sent_based_task.Trim().Length > 0)
                {
                    Task_Outfile_Res[count] = curr_sent_based_task.Trim();
                }
                else
                {
                    Task_Outfile_Res[count] = "Z";
                }
                if (curr_sent_based_core_phrases.Trim().Length > 0)
                {
                    PH_Outfile_Res[count] = curr_sent_based_core_phrases.Trim();
                }
                else
                {
                    PH_Outfile_Res[count] = "Z";
                }

                // These per-sentence arrays are not read again inside this method.
                if (curr_sent_based_Glossary_term_phrases.Trim().Length > 0)
                {
                    Glossary_PH_Outfile_Res[count] = curr_sent_based_Glossary_term_phrases;
                }
                else
                { 
                    Glossary_PH_Outfile_Res[count] = "Z"; 
                }

                if (curr_sent_based_version_term_phrases.Trim().Length > 0)
                {
                    Version_OutFile_Res[count] = curr_sent_based_version_term_phrases;
                }
                else
                {
                    Version_OutFile_Res[count] = "Z";
                }

                if (Curr_sent_based_directive_term_phrases.Trim().Length > 0)
                {
                    Directive_OutFile_Res[count] = Curr_sent_based_directive_term_phrases;
                }
                else
                {
                    Directive_OutFile_Res[count] = "Z";                   
                }

            }


            //***************now extracting all dependencies
            Dictionary<string, int> tempdic = new Dictionary<string, int>();
            // Only dependencies whose relation name is in this set produce word pairs; all other
            // relations are ignored. Names are compared exactly, so a relation spelled with a
            // different case or suffix does not match.
            Dictionary<string, int> allowed_deps = new Dictionary<string, int>();
            allowed_deps.Add("nsubj", 1);
            allowed_deps.Add("root", 1);
            allowed_deps.Add("dobj", 1);
            allowed_deps.Add("nsubjpass", 1);
            allowed_deps.Add("xcomp", 1);
            allowed_deps.Add("xsubj", 1);
            allowed_deps.Add("agent", 1);
            allowed_deps.Add("dep", 1);
            allowed_deps.Add("rcmod", 1);
            allowed_deps.Add("amod", 1);
            allowed_deps.Add("compound", 1);
            allowed_deps.Add("nmod:agent", 1);
            allowed_deps.Add("nmod:for", 1);
            allowed_deps.Add("nmod:onto", 1);
            allowed_deps.Add("nmod:with", 1);
            allowed_deps.Add("nmod:to", 1);
            allowed_deps.Add("nmod:of", 1);
            allowed_deps.Add("nmod:in", 1);
            allowed_deps.Add("nmod:within", 1);

            List<string> Overall_deps = new List<string>();
            Dictionary<string, int> Overall_deps_dic = new Dictionary<string, int>();

            // Duplicate dependency strings across sentences are skipped through tempdic. Each
            // remaining string must split on commas into exactly five fields: field 0 is the
            // relation, and fields 1 and 2 are the two words. A word containing a comma changes
            // the field count and the entry is dropped, and one-character parts fail the length
            // check. Pairs are stored as 'first#second' in that direction only, which is the key
            // form Dependency_Check looks up.
            for (int count = 0; count < Dependency_List.Count; count++)
            {
                string dp = Dependency_List[count].Trim();
                if (!tempdic.ContainsKey(dp))
                {
                    tempdic.Add(dp, 1);

                    string[] units = dp.Split(',');
                    if (units.Length == 5)
                    {
                        string begin_dep = units[0].Trim();
                        string first_word = units[1].Trim();
                        string second_word = units[2].Trim();

                        if (begin_dep.Length > 1 && first_word.Length > 1 && second_word.Length > 1)
                        {
                            string overall_dep_str = first_word + "#" + second_word;
                            if (allowed_deps.ContainsKey(begin_dep))
                            {
                                if (!Overall_deps_dic.ContainsKey(overall_dep_str))
                                {
                                    Overall_deps_dic.Add(overall_dep_str, 1);
                                    Overall_deps.Add(overall_dep_str);
                                }
                            }
                        }
                    }


                }
            }

            // Remove(0, 1) strips the leading '#' left by the '#'+phrase concatenation. An empty
            // accumulator becomes 'Z', the empty marker that later steps skip through their length
            // checks of more than three or four characters.
            if(ALL_task_Basedkeyphrases.Length > 0)
            {
                ALL_task_Basedkeyphrases = ALL_task_Basedkeyphrases.Remove(0, 1);
            }
            else
            {
                ALL_task_Basedkeyphrases = "Z";
            }

            if (ALL_concepts_based_keyphrases.Length > 0)
            {
                ALL_concepts_based_keyphrases = ALL_concepts_based_keyphrases.Remove(0, 1);
            }
            else
            {
                ALL_concepts_based_keyphrases = "Z";
            }

            // The coding-element string has no leading '#' to strip, so it only needs the empty
            // marker.
            if (ALL_CE_based_keyphrases.Length == 0)
            {
                ALL_CE_based_keyphrases = "Z";
            }

            if (ALL_Glossary_Terms_based_keyphrases.Length > 0)
            {
                ALL_Glossary_Terms_based_keyphrases = ALL_Glossary_Terms_based_keyphrases.Remove(0, 1);
            }
            else
            {
                ALL_Glossary_Terms_based_keyphrases = "Z";
            }

            if (ALL_Version_Terms_based_keyphrases.Length > 0)
            {
                ALL_Version_Terms_based_keyphrases = ALL_Version_Terms_based_keyphrases.Remove(0, 1);
            }
            else
            {
                ALL_Version_Terms_based_keyphrases = "Z";
            }

            if (ALL_Directive_Terms_based_keyphrases.Length > 0)
            {
                ALL_Directive_Terms_based_keyphrases = ALL_Directive_Terms_based_keyphrases.Remove(0, 1);
            }
            else
            {
                ALL_Directive_Terms_based_keyphrases = "Z";
            }



            //*****************running gaac
            
            List<string> Major_Sent_Topics = new List<string>();            
            Sentence_Clustering objclustering = new Sentence_Clustering();

            // Apply_GAAC returns a list of strings, and Major_Topic_Coverage reads each one as
            // tab-separated sentences. When the text is empty the list stays empty, and every
            // topic-coverage feature stays 0.
            if (Given_Text.Length > 0)
            {
                Major_Sent_Topics = objclustering.Apply_GAAC(Given_Text, 0.2, Stopword_File2, corpus_size, LUCENE_Final_Indexing_Folder);
            }
            //*****************************


            //******************revising all keyphrases
            string Revised_Keyphrases = Revised_keyphrases(ALL_task_Basedkeyphrases, ALL_concepts_based_keyphrases, ALL_CE_based_keyphrases, ALL_Glossary_Terms_based_keyphrases, ALL_Version_Terms_based_keyphrases, ALL_Directive_Terms_based_keyphrases, Given_Text, Stopword_File2);
            // Revised_keyphrases returns the six categories in their input order, separated by
            // '$'. Index 2 is not read back because the method returns the coding-element string
            // exactly as passed, so ALL_CE_based_keyphrases already holds that value.
            string[] Extracted_Individual_Keyphrases = Revised_Keyphrases.Split('$');
            ALL_task_Basedkeyphrases = Extracted_Individual_Keyphrases[0].Trim();
            ALL_concepts_based_keyphrases = Extracted_Individual_Keyphrases[1].Trim();
            ALL_Glossary_Terms_based_keyphrases = Extracted_Individual_Keyphrases[3].Trim();
            ALL_Version_Terms_based_keyphrases = Extracted_Individual_Keyphrases[4].Trim();
            ALL_Directive_Terms_based_keyphrases = Extracted_Individual_Keyphrases[5].Trim();
            //***********************************




            //******************Entropy due to keyphrases
            Dictionary<string, double> npmi_score_dic = new Dictionary<string, double>();
            // Pair scores are computed once per text and shared by all six entropy calls, so the
            // quadratic number of Lucene lookups runs only once. Each category is passed with its
            // '#' separators, or as 'Z' when empty.
            npmi_score_dic = Return_All_Pair_NMPI_Score(Given_Text, word_window_size, corpus_size, LUCENE_Final_Indexing_Folder);

            Entropy objentropyofKeyphrases = new Entropy();
            
            double entropy_task = objentropyofKeyphrases.Calculate_Entropy_Due_to_Keyphrases(Given_Text, ALL_task_Basedkeyphrases, npmi_score_dic);
            double entropy_concept = objentropyofKeyphrases.Calculate_Entropy_Due_to_Keyphrases(Given_Text, ALL_concepts_based_keyphrases, npmi_score_dic);
            double entropy_ce = objentropyofKeyphrases.Calculate_Entropy_Due_to_Keyphrases(Given_Text, ALL_CE_based_keyphrases, npmi_score_dic);
            double entropy_glossary_term = objentropyofKeyphrases.Calculate_Entropy_Due_to_Keyphrases(Given_Text, ALL_Glossary_Terms_based_keyphrases, npmi_score_dic);
            double entropy_version = objentropyofKeyphrases.Calculate_Entropy_Due_to_Keyphrases(Given_Text, ALL_Version_Terms_based_keyphrases, npmi_score_dic);
            double entropy_directive = objentropyofKeyphrases.Calculate_Entropy_Due_to_Keyphrases(Given_Text, ALL_Directive_Terms_based_keyphrases, npmi_score_dic);
            //***********************************



            //*************extracting major_main_topics


            string extracted_major_main_topics = Major_Topic_Coverage(Major_Sent_Topics);
            // extracted_major_main_topics is the text of every cluster at least as large as the
            // median cluster. Each category's phrases are scored against it; with no clusters, all
            // six scores stay 0.
            int number_of_clusters = Major_Sent_Topics.Count;
            double topic_wise_task_coverage = 0;
            double topic_wise_concept_coverage = 0;
            double topic_wise_ce_coverage = 0;
            double topic_wise_glossary_term_coverage = 0;
            double topic_wise_version_coverage = 0;
            double topic_wise_directive_coverage = 0;

            if (number_of_clusters > 0)
            {
                topic_wise_task_coverage = Topic_wise_Keyphrase_Coverage(extracted_major_main_topics, ALL_task_Basedkeyphrases);
                topic_wise_concept_coverage = Topic_wise_Keyphrase_Coverage(extracted_major_main_topics, ALL_concepts_based_keyphrases);
                topic_wise_ce_coverage = Topic_wise_Keyphrase_Coverage(extracted_major_main_topics, ALL_CE_based_keyphrases);
                topic_wise_glossary_term_coverage = Topic_wise_Keyphrase_Coverage(extracted_major_main_topics, ALL_Glossary_Terms_based_keyphrases);
                topic_wise_version_coverage = Topic_wise_Keyphrase_Coverage(extracted_major_main_topics, ALL_Version_Terms_based_keyphrases);
                topic_wise_directive_coverage = Topic_wise_Keyphrase_Coverage(extracted_major_main_topics, ALL_Directive_Terms_based_keyphrases);
            }



            //***********************
            int dependancy_present_Task = dependancy_count(ALL_task_Basedkeyphrases, ALL_concepts_based_keyphrases, ALL_CE_based_keyphrases, ALL_Glossary_Terms_based_keyphrases, ALL_Version_Terms_based_keyphrases, ALL_Directive_Terms_based_keyphrases, Overall_deps_dic);
            // Each call puts one category first and the other five after it. The result, from 0 to
            // 5, is how many other categories share at least one dependency pair with that
            // category, with the first category's word always on the left of the pair.
            int dependancy_present_concept = dependancy_count(ALL_concepts_based_keyphrases, ALL_task_Basedkeyphrases,  ALL_CE_based_keyphrases, ALL_Glossary_Terms_based_keyphrases, ALL_Version_Terms_based_keyphrases, ALL_Directive_Terms_based_keyphrases, Overall_deps_dic);
            int dependancy_present_CE = dependancy_count(ALL_CE_based_keyphrases, ALL_task_Basedkeyphrases, ALL_concepts_based_keyphrases, ALL_Glossary_Terms_based_keyphrases, ALL_Version_Terms_based_keyphrases, ALL_Directive_Terms_based_keyphrases, Overall_deps_dic);
            int dependancy_present_glossary_term = dependancy_count(ALL_Glossary_Terms_based_keyphrases, ALL_task_Basedkeyphrases, ALL_concepts_based_keyphrases, ALL_CE_based_keyphrases, ALL_Version_Terms_based_keyphrases, ALL_Directive_Terms_based_keyphrases, Overall_deps_dic);
            int dependancy_present_version = dependancy_count(ALL_Version_Terms_based_keyphrases, ALL_task_Basedkeyphrases, ALL_concepts_based_keyphrases, ALL_CE_based_keyphrases, ALL_Glossary_Terms_based_keyphrases, ALL_Directive_Terms_based_keyphrases, Overall_deps_dic);
            int dependancy_present_directive = dependancy_count(ALL_Directive_Terms_based_keyphrases, ALL_task_Basedkeyphrases, ALL_concepts_based_keyphrases, ALL_CE_based_keyphrases, ALL_Glossary_Terms_based_keyphrases, ALL_Version_Terms_based_keyphrases, Overall_deps_dic);

            //********************
            int ref_keywords_present = Ref_Keywords_count(Given_Text);
            // Both keyword counts are taken from the raw text, not from the lemmatized or revised
            // phrases.
            int flow_keywords_present = Flow_Keywords_count(Given_Text);






            // The order of fields here fixes the column order of the output line. Doubles are
            // turned into strings by the default conversion, so their decimal separator follows
            // the current culture.
            string final_string_ret = ALL_task_Basedkeyphrases + "$" + ALL_concepts_based_keyphrases + "$" + ALL_CE_based_keyphrases + "$" + ALL_Glossary_Terms_based_keyphrases + "$" + ALL_Version_Terms_based_keyphrases + "$" + ALL_Directive_Terms_based_keyphrases;

            string entropy_temp_ret = entropy_task + "$" + entropy_concept + "$" + entropy_ce + "$" + entropy_glossary_term + "$"+ entropy_version + "$" + entropy_directive;

            string extracted_topic_coverage = topic_wise_task_coverage + "$" + topic_wise_concept_coverage + "$" + topic_wise_ce_coverage + "$" + topic_wise_glossary_term_coverage + "$" + topic_wise_version_coverage + "$" + topic_wise_directive_coverage;

            string extracted_dependency_based_keyphrases = dependancy_present_Task + "$" + dependancy_present_concept + "$" + dependancy_present_CE + "$" + dependancy_present_glossary_term + "$" + dependancy_present_version + "$" + dependancy_present_directive;

            // The final layout is 6 keyphrase fields, 6 entropies, 6 coverage scores, 6 dependency
            // counts, the reference count and the flow count: 26 '$'-separated fields in all.
            string final_ret_string = final_string_ret + "$" + entropy_temp_ret + "$" + extracted_topic_coverage + "$" + extracted_dependency_based_keyphrases + "$" + ref_keywords_present.ToString() + "$" + flow_keywords_present.ToString();

            return final_ret_string;
        }




        /// <summary>
        /// Returns how many of the five other strings are linked to major_phrase. Each string is
        /// split into distinct words and counts once if any (major word, other word) pair is a key
        /// in Dic_Dependancy. Strings of three characters or fewer, including the 'Z' marker, are
        /// skipped on either side. Example: major 'open file' and other1 'config path#file' with
        /// key 'file#path' present gives 1 for other1.
        /// </summary>
        public int dependancy_count(string major_phrase, string other1, string other2, string other3, string other4, string other5, Dictionary<string, int> Dic_Dependancy)
        {
            int ret_count = 0;
            if (major_phrase.Length > 3)
            {
                List<string> list1 = new List<string>();
                list1 = return_distinct_words(major_phrase);
                if (list1.Count > 0)
                {
                    if (other1.Length > 3)
                    {
                        List<string> list2 = new List<string>();
                        list2 = return_distinct_words(other1);
                        if (list2.Count > 0)
                        {
                            bool dep_check = Dependency_Check(list1, list2, Dic_Dependancy);
                            if (dep_check)
                            {
                                ret_count++;
                            }
                        }
                    }

                    if (other2.Length > 3)
                    {
                        List<string> list2 = new List<string>();
                        list2 = return_distinct_words(other2);
                        if (list2.Count > 0)
                        {
                            bool dep_check = Dependency_Check(list1, list2, Dic_Dependancy);
                            if (dep_check)
                            {
                                ret_count++;
                            }
                        }
                    }
                    if (other3.Length > 3)
                    {
                        List<string> list2 = new List<string>();
                        list2 = return_distinct_words(other3);
                        if (list2.Count > 0)
                        {
                            bool dep_check = Dependency_Check(list1, list2, Dic_Dependancy);
                            if (dep_check)
                            {
                                ret_count++;
                            }
                        }
                    }

                    if (other4.Length > 3)
                    {
                        List<string> list2 = new List<string>();
                        list2 = return_distinct_words(other4);
                        if (list2.Count > 0)
                        {
                            bool dep_check = Dependency_Check(list1, list2, Dic_Dependancy);
                            if (dep_check)
                            {
                                ret_count++;
                            }
                        }
                    }
                    if (other5.Length > 3)
                    {
                        List<string> list2 = new List<string>();
                        list2 = return_distinct_words(other5);
                        if (list2.Count > 0)
                        {
                            bool dep_check = Dependency_Check(list1, list2, Dic_Dependancy);
                            if (dep_check)
                            {
                                ret_count++;
                            }
                        }
                    }
                }
            }
            return ret_count;
        }

        /// <summary>
        /// Lookups use "word1#word2" lower-cased, with the word from list1 always first. Returns
        /// on the first hit.
        /// </summary>
        public bool Dependency_Check(List<string> list1, List<string> list2, Dictionary<string, int> dependencies)
        {
            bool dep_bool = false;
            // An empty list on either side means no key is tried and the result is false.
            // Otherwise at most list1.Count times list2.Count keys are built and looked up.
            for (int count = 0; count < list1.Count; count++)
            {
                string str1 = list1[count].Trim();
                for (int count2 = 0; count2 < list2.Count; count2++)
                {
                    string str2 = list2[count2].Trim();
                    string str_dep = str1 + "#" + str2;
                    str_dep = str_dep.ToLower();
                    if (dependencies.ContainsKey(str_dep))
                    {
                        dep_bool = true;
                        break;
                    }
                }
                if (dep_bool)
                {
                    break;
                }
            }
            return dep_bool;
        }
        /// <summary>
        /// Treats '#' and spaces alike as separators and keeps each word once, in first-seen order;
        /// the comparison is case-sensitive. Example: 'open file#file path' gives open, file, path.
        /// </summary>
        public List<string> return_distinct_words(string ph)
        {
            List<string> Final_List = new List<string>();
            Dictionary<string, int> sample_dic_words = new Dictionary<string, int>();
            string actstr_samp = ph.Replace("#", " ");
            string[] str_arr_samp = actstr_samp.Split(' ');
            foreach (string str_samp in str_arr_samp)
            {
                string Actual_str_samp = str_samp.Trim();
                if (Actual_str_samp.Length > 0)
                {

                    if (!sample_dic_words.ContainsKey(Actual_str_samp))
                    {
                        sample_dic_words.Add(Actual_str_samp, 1);

                        Final_List.Add(Actual_str_samp);
                    }
                }
            }
            return Final_List;
        }
        /// <summary>
        /// Joins the sentences of every cluster whose size is at least the median, each preceded by
        /// a space; an empty list returns an empty string. A size is the number of tab-separated
        /// parts, so an entry with no tab has size 1. For an even count the median averages the two
        /// middle sizes with integer division. Example: sizes 1, 2, 5, 6 give (2+5)/2 = 3, keeping
        /// the clusters of 5 and 6. Sizes 1, 3, 4 give 3, keeping those of 3 and 4.
        /// </summary>
        public string Major_Topic_Coverage (List<string> Sent_Clusters)
        {
            string ret = "";
            if(Sent_Clusters.Count > 0)
            {
                int[] count_arr = new int[Sent_Clusters.Count];
                for(int count = 0; count< Sent_Clusters.Count; count++)
                {
                    string Act_str = Sent_Clusters[count].Trim();
                    string[] ind_Sents = Act_str.Split('\t');
                    count_arr[count] = ind_Sents.Length;
                }
                // Sorting count_arr loses the link between sizes and cluster positions, so the
                // second loop recomputes each cluster's size instead of reading the array.
                Array.Sort(count_arr);
                int median = 0;
                if(count_arr.Length % 2 == 0)
                {
                    int Remaining = (count_arr.Length / 2);
                    median = (count_arr[Remaining - 1] + count_arr[Remaining]) / 2;
                }
                else
                {
                    int Remaining = (count_arr.Length / 2);
                    median = count_arr[Remaining];
                }

                for(int count = 0; count < Sent_Clusters.Count; count++)
                {
                    string Act_str = Sent_Clusters[count].Trim();
                    string[] ind_Sents = Act_str.Split('\t');

                    if(ind_Sents.Length < median)
                    {
                        continue;
                    }

                    foreach(string ind_sent in ind_Sents)
                    {
                        ret = ret + " " + ind_sent;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Scores the topic text against the category's phrases, with '#' turned into spaces.
        /// Strings of four characters or fewer, including 'Z', score 0 without the similarity code
        /// being called.
        /// </summary>
        public double Topic_wise_Keyphrase_Coverage(string extracted_major_topics, string keyphrases)
        {
            double ret_val = 0;

            Cosine_Similarity objcosine = new Cosine_Similarity();
           
            if(keyphrases.Length > 4)
            {
                string actual_key_phrases = keyphrases.Replace("#", " ");
                ret_val = objcosine.Cosine_Similarity_Score(extracted_major_topics, actual_key_phrases);
                
            }
            return ret_val;
        }

        /// <summary>
        /// Builds a score for every ordered pair of distinct positions in the lemmatized text,
        /// keyed 'a#b'. Both 'a#b' and 'b#a' get entries, and a word repeated at two positions also
        /// yields 'a#a'. Each score is Calculate_NPMI with a window of 25 plus 0.7, divided by the
        /// largest such value so the top pair becomes 1. Example: raw 0.2, 0.5 and -0.4 become 0.9,
        /// 1.2 and 0.3, then 0.75, 1.0 and 0.25.
        /// </summary>
        public Dictionary<string, double> Return_All_Pair_NMPI_Score(string GivenText, int word_window_size, int corpus_size, string LUCENE_Final_Indexing_Folder)
        {
            Dictionary<string, double> ret_dic = new Dictionary<string, double>();
            List<string> index_list = new List<string>();
            double max_val = 0;
            NLP_Operations objnlpoperations = new NLP_Operations();
            LUCENE_Indexing_Searching objluceneindexing = new LUCENE_Indexing_Searching();
            java.util.ArrayList All_Terms = objnlpoperations.Sentence_Lemmantizer(GivenText);
            for (int count = 0; count < All_Terms.size(); count++)
            {
                string str_outer = All_Terms.get(count).ToString();
                for (int count2 = 0; count2 < All_Terms.size(); count2++)
                {
                    if (count != count2)
                    {
                        string str_inner = All_Terms.get(count2).ToString();
                        string combined_str = str_outer.Trim() + "#" + str_inner.Trim();
                        // A repeated pair reuses the first score computed for it, so each distinct
                        // key costs one Lucene lookup; a text of n lemmas still needs up to n(n-1)
                        // key checks.
                        if (!ret_dic.ContainsKey(combined_str))
                        {
                            double val = objluceneindexing.Calculate_NPMI(str_outer, str_inner, 25, corpus_size, LUCENE_Final_Indexing_Folder) + 0.7;
                            if (val > max_val)
                            {
                                max_val = val;
                            }

                            ret_dic.Add(combined_str, val);

                            index_list.Add(combined_str);
                        }
                    }
                }
            }
            // index_list holds the keys in insertion order, one per dictionary entry. Walking it
            // by index rescales every value without enumerating the dictionary while it is being
            // changed.
            for (int count = 0; count < ret_dic.Count; count++)
            {

                string key_value = index_list[count];


                double val = ret_dic[key_value] / max_val;

                ret_dic[key_value] = val;
            }
            return ret_dic;
        }

        /// <summary>
        /// Rewrites a lowercase sentence as its kept lemmas, with 'Z' at every phrase break. Breaks
        /// come from the listed punctuation marks and from stopwords. Underscores, letters, digits
        /// and separators pass through, and any other character is dropped without a break. Tokens
        /// with no letter from a to z are dropped too: the three patterns are unanchored and each
        /// needs such a letter, so together they accept exactly the tokens that contain one. The
        /// output is single-spaced and trimmed.
        /// </summary>
        public string Extract_Phrase_Boundry(string Sentence1, Dictionary<string, int> Stopwords_Freq)
        {
            string return_string = "";

            // These removals edit the caller's dictionary, not a copy. From now on 'the', 'a' and
            // 'to' no longer break phrases here, and any later use of the same dictionary object
            // no longer treats them as stopwords.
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

            char[] chars = Sentence1.ToCharArray();
            string line_without_punctuations = "";

            for (int count = 0; count < chars.Length; count++)
            {
                if (chars[count] == '_' || char.IsLetterOrDigit(chars[count]) || char.IsSeparator(chars[count]))
                {
                    line_without_punctuations = line_without_punctuations + chars[count].ToString();
                }

                // Each break character becomes ' Z ', with spaces on both sides so the marker is a
                // separate token for the lemmatizer. Example: 'file.txt' becomes 'file Z txt'.
                if (chars[count] == '-' || chars[count] == '.' || chars[count] == '`' || chars[count] == ':' || chars[count] == ',' || chars[count] == '\'' || chars[count] == '"' || chars[count] == ')' || chars[count] == '(' || chars[count] == ']'
                    || chars[count] == '[')
                {
                    line_without_punctuations = line_without_punctuations + " Z ";
                }
            }


            NLP_Operations objNLP = new NLP_Operations();
            // The words are rebuilt from the lemmatizer output, skipping empty tokens.
            // others_string starts with a space, so the split below yields an empty first token,
            // which the regex test then discards.
            java.util.ArrayList all_words = objNLP.Sentence_Lemmantizer(line_without_punctuations);
            string others_string = "";
            for (int count = 0; count < all_words.size(); count++)
            {
                string curr_word = all_words.get(count).ToString().Trim();
                if (curr_word.Length > 0)
                {
                    others_string = others_string + " " + curr_word;
                }
            }
            string[] actual_tokens = others_string.Split(' ');
            System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex("[a-z]+");
            System.Text.RegularExpressions.Regex reg2 = new System.Text.RegularExpressions.Regex("[a-z]+[0-9]*");
            System.Text.RegularExpressions.Regex reg3 = new System.Text.RegularExpressions.Regex("[0-9]*[a-z]+");

            // Example: given the tokens 'open the file z then save', with 'then' a stopword, the
            // result is 'open the file Z Z save'. 'the' survives because it was taken out of the
            // stopwords above.
            for (int count = 0; count < actual_tokens.Length; count++)
            {
                string curr_word = actual_tokens[count].Trim();
                // The lemmatizer lowercases the " Z " punctuation marker to "z"; it is a break like
                // a stopword.
                if (!Stopwords_Freq.ContainsKey(curr_word) && curr_word != "z")
                {
                    if ((reg1.IsMatch(curr_word) || reg2.IsMatch(curr_word) || reg3.IsMatch(curr_word)))
                    {
                        return_string = return_string + " " + curr_word;
                    }
                }
                else
                {
                    return_string = return_string + " Z";
                }
            }

            // This pass collapses the runs of spaces left by the concatenations, and the markers
            // stay as separate 'Z' tokens.
            string[] tokens_of_str = return_string.Split(' ');
            return_string = "";
            for (int count = 0; count < tokens_of_str.Length; count++)
            {
                string nstr = tokens_of_str[count].Trim();
                if (nstr.Length > 0)
                {
                    return_string = return_string + " " + nstr;
                }
            }

            return return_string.Trim();
        }

        /// <summary>
        /// Counts the non-empty space-separated tokens that are not in Stopwords; the lookup is
        /// exact and case-sensitive. Example: 'open the file' gives 2 while 'the' is a stopword,
        /// and 3 once Extract_Phrase_Boundry has removed 'the' from that dictionary.
        /// </summary>
        public int Return_PH_len_without_SW(string text, Dictionary<string, int> Stopwords)
        {
            int ret_val = 0;
            string[] tokens = text.Split(' ');
            for (int count = 0; count < tokens.Length; count++)
            {
                string curr_unit = tokens[count].Trim();
                if (curr_unit.Length > 0)
                {
                    if (!Stopwords.ContainsKey(curr_unit))
                    {
                        ret_val++;
                    }
                }
            }
            return ret_val;
        }

        /// <summary>
        /// Builds a task phrase that starts at the first verb and grows word by word while the
        /// words co-occur strongly enough. The segment is lemmatized, then tokens without a letter
        /// from a to z, or present in Stopwords_Freq_main, are dropped. If no verb is found, or
        /// fewer than two words remain from it onward, the result is empty, and a one-word result
        /// is also returned as empty.
        /// </summary>
        public string Final_Task_Extractor(string Cleaned_Task, List<string> JaggedDependency_List, Dictionary<string, int> Verb_Freq, Dictionary<string, int> Extra_Verb_Freq, Dictionary<string, int> Noun_Freq, Dictionary<string, int> Adj_Freq, Dictionary<string, int> Stopwords_Freq_main, int word_window_size, int corpus_size, string LUCENE_Final_Indexing_Folder)
        {
            NLP_Operations objnlpoperations = new NLP_Operations();

            string FinalSentence = "";

            LUCENE_Indexing_Searching objlucene = new LUCENE_Indexing_Searching();
            java.util.ArrayList All_Units = new java.util.ArrayList();
            All_Units = objnlpoperations.Sentence_Lemmantizer(Cleaned_Task);


            System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex("[a-z]+");
            System.Text.RegularExpressions.Regex reg2 = new System.Text.RegularExpressions.Regex("[a-z]+[0-9]*");
            System.Text.RegularExpressions.Regex reg3 = new System.Text.RegularExpressions.Regex("[0-9]*[a-z]+");


            java.util.ArrayList Temp_all_units = new java.util.ArrayList();



            for (int count = 0; count < All_Units.size(); count++)
            {
                string Curr_phrase = All_Units.get(count).ToString().Trim();

                // Case is not changed here; the segments passed in from Extract_All_Keyphrases are
                // already lowercase, which the stopword and verb lookups rely on.
                if(reg1.IsMatch(Curr_phrase) || reg2.IsMatch(Curr_phrase) || reg3.IsMatch(Curr_phrase))
                {
                    if (!Stopwords_Freq_main.ContainsKey(Curr_phrase))
                    {
                        Temp_all_units.add(Curr_phrase);
                    }
                }
            }

            java.util.ArrayList All_Units_With_Minimum_POS = new java.util.ArrayList();

            int start = -1;
            
            for (int count = 0; count < Temp_all_units.size(); count++)
            {
                string Curr_phrase = Temp_all_units.get(count).ToString().Trim();
                // At the call in Extract_All_Keyphrases, Verb_Freq holds the verbs tagged in this
                // sentence and Extra_Verb_Freq the file-based verb list. Any words before the
                // first verb are discarded.
                if (Verb_Freq.ContainsKey(Curr_phrase) || Extra_Verb_Freq.ContainsKey(Curr_phrase))
                {
                    start = count;
                    break;
                }
            }

            if (start >= 0)
            {
                for (int count = start; count < Temp_all_units.size(); count++)
                {
                    All_Units_With_Minimum_POS.add(Temp_all_units.get(count));
                }

            }

            if (All_Units_With_Minimum_POS.size() > 1)
            {
                FinalSentence = All_Units_With_Minimum_POS.get(0).ToString().Trim();

             

                string Old_Term = All_Units_With_Minimum_POS.get(0).ToString().Trim();
                string starting_term = All_Units_With_Minimum_POS.get(0).ToString().Trim();
                // Each next word is first scored against the previous word. With the +0.2 offset
                // and the -0.3 threshold, a raw score above -0.5 accepts it. Otherwise the word is
                // scored against the starting verb and accepted when that raw score is above -0.4;
                // the loop stops at the first word that fails both tests. Example: for 'open
                // config file path' with raw scores open/config 0.1, config/file -0.7, open/file
                // -0.1, file/path -0.9 and open/path -0.6, the result is 'open config file'.
                for (int count = 1; count < (All_Units_With_Minimum_POS.size() ); count++)
                {
                    string Other_Term = Old_Term;
                    string New_Term = All_Units_With_Minimum_POS.get(count).ToString().Trim();
                    double val = objlucene.Calculate_NPMI(Other_Term, New_Term, word_window_size, corpus_size, LUCENE_Final_Indexing_Folder) + 0.2;
                    // Old_Term moves to the new word before the accept decision, so after a word
                    // is accepted through the starting-verb test, the next comparison is made
                    // against that word.
                    Old_Term = New_Term;
                    if (val > -0.3)
                    {
                        FinalSentence = FinalSentence + " " + New_Term;
                    }
                    else
                    {
                        double val2 = objlucene.Calculate_NPMI(starting_term, New_Term, word_window_size, corpus_size, LUCENE_Final_Indexing_Folder) + 0.2;

                        if (val2 > -0.2)
                        {
                            FinalSentence = FinalSentence + " " + New_Term;
                        }
                        else
                        {
                            break;
                        }
                    }


                }
            }

            FinalSentence = FinalSentence.Trim();
            string[] Tokens = FinalSentence.Split(' ');
            // Splitting a trimmed empty string also yields one token, so an empty phrase stays
            // empty here.
            if(Tokens.Length == 1)
            {
                FinalSentence = "";
            }
            return FinalSentence;
        }

        /// <summary>
        /// Builds a concept phrase in the same way as Final_Task_Extractor, but starts at the first
        /// token found in Noun_Freq or Adj_Freq that is not in Extra_Verb_Freq. It also extends
        /// only by adjacent pairs: each word is kept while its raw score with the word before is
        /// above -0.5, with no offset and no fallback to the start word. Example: 'config file
        /// path' with config/file 0.2 and file/path -0.6 gives 'config file'. Empty and one-word
        /// results both return an empty string.
        /// </summary>
        public string Extracting_Final_Concepts(string Cleaned_Task, List<string> Dependency_List, Dictionary<string, int> Extra_Verb_Freq, Dictionary<string, int> Verb_Freq, Dictionary<string, int> Noun_Freq, Dictionary<string, int> Adj_Freq, Dictionary<string, int> Stopwords_Freq_main, int word_window_size, int corpus_size, string LUCENE_Final_Indexing_Folder)
        {

            LUCENE_Indexing_Searching objlucene = new LUCENE_Indexing_Searching();
            NLP_Operations objnlpoperations = new NLP_Operations();
            string FinalSentence = "";

            java.util.ArrayList All_Units = new java.util.ArrayList();
            All_Units = objnlpoperations.Sentence_Lemmantizer(Cleaned_Task);

            System.Text.RegularExpressions.Regex reg1 = new System.Text.RegularExpressions.Regex("[a-z]+");
            System.Text.RegularExpressions.Regex reg2 = new System.Text.RegularExpressions.Regex("[a-z]+[0-9]*");
            System.Text.RegularExpressions.Regex reg3 = new System.Text.RegularExpressions.Regex("[0-9]*[a-z]+");

            java.util.ArrayList Temp_all_units = new java.util.ArrayList();

            for (int count = 0; count < All_Units.size(); count++)
            {
                string Curr_phrase = All_Units.get(count).ToString().Trim();

                if (reg1.IsMatch(Curr_phrase) || reg2.IsMatch(Curr_phrase) || reg3.IsMatch(Curr_phrase))
                {
                    if (!Stopwords_Freq_main.ContainsKey(Curr_phrase))
                    {
                        Temp_all_units.add(Curr_phrase);
                    }
                }
            }



            java.util.ArrayList All_Units_With_Minimum_POS = new java.util.ArrayList();

            int start = -1;

            for (int count = 0; count < Temp_all_units.size(); count++)
            {
                string Curr_phrase = Temp_all_units.get(count).ToString().Trim();
                // A token tagged as a noun or adjective in this sentence but present in
                // Extra_Verb_Freq is passed over as a start point, though it can still appear
                // later in the phrase.
                if (Noun_Freq.ContainsKey(Curr_phrase) || Adj_Freq.ContainsKey(Curr_phrase))
                {
                    if (!Extra_Verb_Freq.ContainsKey(Curr_phrase))
                    {
                        start = count;
                        break;
                    }
                }
            }

            if (start >= 0)
            {
                for (int count = start; count < Temp_all_units.size(); count++)
                {
                    All_Units_With_Minimum_POS.add(Temp_all_units.get(count));
                }

            }

            if (All_Units_With_Minimum_POS.size() > 1)
            {
                FinalSentence = All_Units_With_Minimum_POS.get(0).ToString().Trim();

                for (int count = 0; count < (All_Units_With_Minimum_POS.size() - 1); count++)
                {
                    string Other_Term = All_Units_With_Minimum_POS.get(count).ToString().Trim();
                    string New_Term = All_Units_With_Minimum_POS.get(count + 1).ToString().Trim();
                    double val = objlucene.Calculate_NPMI(Other_Term, New_Term, word_window_size, corpus_size, LUCENE_Final_Indexing_Folder);
                    if (val >-0.5)
                    {
                        FinalSentence = FinalSentence + " " + New_Term;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            FinalSentence = FinalSentence.Trim();
            string[] Tokens = FinalSentence.Split(' ');
            if (Tokens.Length == 1)
            {
                FinalSentence = "";
            }
            return FinalSentence;
        }

        /// <summary>
        /// Counts how many distinct listed phrases occur in the lowercased text with a space on
        /// each side; each phrase counts at most once however often it appears. A phrase at the
        /// very start or end of the text, or touching punctuation, is not found. Example: in 'For
        /// more information see also the guide.' only 'see also' matches, giving 1. 'issue' is also
        /// on the flow list, so one occurrence raises both counts.
        /// </summary>
        public int Ref_Keywords_count(string text)
        {
            int ret_count = 0;

            List<string> Ref_keywords = new List<string>();

            Ref_keywords.Add("defined by");
            Ref_keywords.Add("defined in");
            Ref_keywords.Add("described in");
            Ref_keywords.Add("documented on");
            Ref_keywords.Add("documentation for");
            Ref_keywords.Add("explanation of");
            Ref_keywords.Add("found in");
            Ref_keywords.Add("for further information");
            Ref_keywords.Add("for more information");
            Ref_keywords.Add("found at");
            Ref_keywords.Add("for details");
            Ref_keywords.Add("for more details");
            Ref_keywords.Add("go to");
            Ref_keywords.Add("goto");
            Ref_keywords.Add("issue");
            Ref_keywords.Add("introduction to");
            Ref_keywords.Add("linkes to");
            Ref_keywords.Add("linked to");
            Ref_keywords.Add("outlined in");
            Ref_keywords.Add("prescribed in");
            Ref_keywords.Add("procedure for");
            Ref_keywords.Add("references to");
            Ref_keywords.Add("refer to");
            Ref_keywords.Add("referring to");
            Ref_keywords.Add("says that");
            Ref_keywords.Add("same meaning");
            Ref_keywords.Add("see also");
            Ref_keywords.Add("see the main page");
            Ref_keywords.Add("see the following");
            Ref_keywords.Add("specifies that");
            Ref_keywords.Add("specification of");
            Ref_keywords.Add("specified in");

            

            string Refined_lcase_text = text.Trim().ToLower();

            for (int count = 0; count < Ref_keywords.Count; count++)
            {
                if(Refined_lcase_text.Contains(" " + Ref_keywords[count].Trim() + " "))
                {
                    ret_count++;
                }
            }
            return ret_count;
        }
        /// <summary>
        /// Uses the same space-bounded, once-per-entry test as Ref_Keywords_count. Each inflected
        /// form is a separate entry, so 'call' and 'called' are counted independently. Example:
        /// 'the method calls fetch and is called later' matches 'calls', 'fetch' and 'called',
        /// giving 3.
        /// </summary>
        public int Flow_Keywords_count(string text)
        {
            int ret_count = 0;

            List<string> Flow_Keywords = new List<string>();

            Flow_Keywords.Add("call");
            Flow_Keywords.Add("calls");
            Flow_Keywords.Add("called");
            Flow_Keywords.Add("calling");
            Flow_Keywords.Add("issue");
            Flow_Keywords.Add("issued");
            Flow_Keywords.Add("pass");
            Flow_Keywords.Add("passed");
            Flow_Keywords.Add("passes");
            Flow_Keywords.Add("schedule");
            Flow_Keywords.Add("scheduled");
            Flow_Keywords.Add("scheduling");
            Flow_Keywords.Add("override");
            Flow_Keywords.Add("overrides");
            Flow_Keywords.Add("append");
            Flow_Keywords.Add("appended");
            Flow_Keywords.Add("transform");
            Flow_Keywords.Add("transformed");
            Flow_Keywords.Add("fetch");
            Flow_Keywords.Add("fetched");
            Flow_Keywords.Add("fetching");
            Flow_Keywords.Add("invoke");
            Flow_Keywords.Add("invoked");


            string Refined_lcase_text = text.Trim().ToLower();

            for (int count = 0; count < Flow_Keywords.Count; count++)
            {
                if (Refined_lcase_text.Contains(" " + Flow_Keywords[count].Trim() + " "))
                {
                    ret_count++;
                }
            }
            return ret_count;
        }

        /// <summary>
        /// Keeps only the phrases that can be found in the lemmatized, stopword-free text, and
        /// returns the six categories in input order, '#'-joined and '$'-separated. Phrases are
        /// matched longest first, and each match is replaced by 'X', so a longer phrase consumes
        /// its words before shorter phrases are tried. A phrase that is not found is removed from
        /// the category lists that hold it. The coding-element field is returned exactly as passed.
        /// </summary>
        public string Revised_keyphrases(string task_keyphrases, string concept_keyphrases, string CE_keyphrases, string Glossary_terms_keyphrases, string Version_Control_keyphrases, string directive_keyphrases, string given_text, string stopwords_file)
        {
            string ret_value = "";
            NLP_Operations objnlpoperations = new NLP_Operations();

            java.util.ArrayList all_words = new java.util.ArrayList();

            all_words = objnlpoperations.Sentence_Lemmantizer(given_text);

            Basic_Functions objfunction = new Basic_Functions();
            Dictionary<string, int> Stopwords_dic = new Dictionary<string, int>();
            Stopwords_dic = objfunction.Read_File(stopwords_file);
            string Temp_lemma_str = "";
            // Temp_lemma_str holds the text's lemmas, lowercased and without the stopwords from
            // stopwords_file, each preceded by a space. All phrase matching below runs against
            // this string.
            for (int count = 0; count < all_words.size(); count++)
            {
                string curr_word = all_words.get(count).ToString().Trim().ToLower();
                if (!Stopwords_dic.ContainsKey(curr_word))
                {
                    Temp_lemma_str = Temp_lemma_str + " " + curr_word;
                }
            }



            List<string> task_based_keyphrases = new List<string>();
            List<string> concept_based_keyphrases = new List<string>();
            List<string> CE_based_keyphrases = new List<string>();
            List<string> Glossary_terms_based_keyphrases = new List<string>();
            List<string> Version_based_keyphrases = new List<string>();
            List<string> directive_based_keyphrases = new List<string>();


            List<string> main_greater_than_4 = new List<string>();
            List<string> main_3 = new List<string>();
            List<string> main_2 = new List<string>();
            List<string> main_1 = new List<string>();



            // A category other than 'Z' is split on '#', and each phrase is filed by its
            // space-separated token count into the 4-or-more, 3, 2 or 1 bucket. A 'Z' category
            // keeps just the marker in its list and is not put into any bucket.
            if (!task_keyphrases.Equals("Z"))
            {
                if (task_keyphrases.Contains('#'))
                {
                    string[] tokens = task_keyphrases.Split('#');
                    foreach (string str in tokens)
                    {
                        task_based_keyphrases.Add(str.Trim());

                        string[] tokens3 = str.Split(' ');
                        if (tokens3.Length >= 4)
                        {
                            main_greater_than_4.Add(str.Trim());

                        }
                        else if (tokens3.Length == 3)
                        {
                            main_3.Add(str.Trim());
                        }
                        else if (tokens3.Length == 2)
                        {
                            main_2.Add(str.Trim());
                        }
                        else
                        {
                            main_1.Add(str.Trim());
                        }
                    }
                }
                else
                {
                    task_based_keyphrases.Add(task_keyphrases.Trim());

                    string[] tokens = task_keyphrases.Split(' ');
                    if (tokens.Length >= 4)
                    {
                        main_greater_than_4.Add(task_keyphrases.Trim());

                    }
                    else if (tokens.Length == 3)
                    {
                        main_3.Add(task_keyphrases.Trim());
                    }
                    else if (tokens.Length == 2)
                    {
                        main_2.Add(task_keyphrases.Trim());
                    }
                    else
                    {
                        main_1.Add(task_keyphrases.Trim());
                    }

                }

            }
            else
            {
                task_based_keyphrases.Add(task_keyphrases.Trim());
            }

            if (!concept_keyphrases.Equals("Z"))
            {
                if (concept_keyphrases.Contains('#'))
                {
                    string[] tokens = concept_keyphrases.Split('#');
                    foreach (string str in tokens)
                    {
                        concept_based_keyphrases.Add(str.Trim());
                        string[] tokens3 = str.Split(' ');

                        if (tokens3.Length >= 4)
                        {
                            main_greater_than_4.Add(str.Trim());

                        }
                        else if (tokens3.Length == 3)
                        {
                            main_3.Add(str.Trim());
                        }
                        else if (tokens3.Length == 2)
                        {
                            main_2.Add(str.Trim());
                        }
                        else
                        {
                            main_1.Add(str.Trim());
                        }
                    }
                }
                else
                {
                    concept_based_keyphrases.Add(concept_keyphrases.Trim());

                    string[] tokens = concept_keyphrases.Split(' ');
                    if (tokens.Length >= 4)
                    {
                        main_greater_than_4.Add(concept_keyphrases.Trim());

                    }
                    else if (tokens.Length == 3)
                    {
                        main_3.Add(concept_keyphrases.Trim());
                    }
                    else if (tokens.Length == 2)
                    {
                        main_2.Add(concept_keyphrases.Trim());
                    }
                    else
                    {
                        main_1.Add(concept_keyphrases.Trim());
                    }
                }
            }
            else
            {
                concept_based_keyphrases.Add(concept_keyphrases.Trim());
            }

            // Coding-element and directive strings are not tested for 'Z', and every piece goes
            // into the one-word bucket whatever its length. They are therefore matched only in the
            // last pass, and a 'Z' marker from them can enter that bucket.
            if (CE_keyphrases.Contains('#'))
            {
                string[] tokens = CE_keyphrases.Split('#');
                foreach (string str in tokens)
                {
                    main_1.Add(str.Trim());
                    CE_based_keyphrases.Add(str.Trim());
                }
            }
            else
            {
                main_1.Add(CE_keyphrases);
                CE_based_keyphrases.Add(CE_keyphrases.Trim());
            }

            if (!Glossary_terms_keyphrases.Equals("Z"))
            {
                if (Glossary_terms_keyphrases.Contains('#'))
                {
                    string[] tokens = Glossary_terms_keyphrases.Split('#');
                    foreach (string str in tokens)
                    {
                        Glossary_terms_based_keyphrases.Add(str.Trim());
                        string[] tokens3 = str.Split(' ');
                        if (tokens3.Length >= 4)
                        {
                            main_greater_than_4.Add(str.Trim());

                        }
                        else if (tokens3.Length == 3)
                        {
                            main_3.Add(str.Trim());
                        }
                        else if (tokens3.Length == 2)
                        {
                            main_2.Add(str.Trim());
                        }
                        else
                        {
                            main_1.Add(str.Trim());
                        }
                    }
                }
                else
                {
                    Glossary_terms_based_keyphrases.Add(Glossary_terms_keyphrases.Trim());

                    string[] tokens = Glossary_terms_keyphrases.Split(' ');
                    if (tokens.Length >= 4)
                    {
                        main_greater_than_4.Add(Glossary_terms_keyphrases.Trim());

                    }
                    else if (tokens.Length == 3)
                    {
                        main_3.Add(Glossary_terms_keyphrases.Trim());
                    }
                    else if (tokens.Length == 2)
                    {
                        main_2.Add(Glossary_terms_keyphrases.Trim());
                    }
                    else
                    {
                        main_1.Add(Glossary_terms_keyphrases.Trim());
                    }

                }
            }
            else
            {
                Glossary_terms_based_keyphrases.Add(Glossary_terms_keyphrases.Trim());
            }


            if (!Version_Control_keyphrases.Equals("Z"))
            {
                if (Version_Control_keyphrases.Contains('#'))
                {
                    string[] tokens = Version_Control_keyphrases.Split('#');
                    foreach (string str in tokens)
                    {
                        Version_based_keyphrases.Add(str.Trim());
                        string[] tokens3 = str.Split(' ');
                        if (tokens3.Length >= 4)
                        {
                            main_greater_than_4.Add(str.Trim());

                        }
                        else if (tokens3.Length == 3)
                        {
                            main_3.Add(str.Trim());
                        }
                        else if (tokens3.Length == 2)
                        {
                            main_2.Add(str.Trim());
                        }
                        else
                        {
                            main_1.Add(str.Trim());
                        }
                    }
                }
                else
                {
                    Version_based_keyphrases.Add(Version_Control_keyphrases.Trim());

                    string[] tokens = Version_Control_keyphrases.Split(' ');
                    if (tokens.Length >= 4)
                    {
                        main_greater_than_4.Add(Version_Control_keyphrases.Trim());

                    }
                    else if (tokens.Length == 3)
                    {
                        main_3.Add(Version_Control_keyphrases.Trim());
                    }
                    else if (tokens.Length == 2)
                    {
                        main_2.Add(Version_Control_keyphrases.Trim());
                    }
                    else
                    {
                        main_1.Add(Version_Control_keyphrases.Trim());
                    }
                }
            }
            else
            {
                Version_based_keyphrases.Add(Version_Control_keyphrases.Trim());
            }




            if (directive_keyphrases.Contains('#'))
            {
                string[] tokens = directive_keyphrases.Split('#');
                foreach (string str in tokens)
                {
                    main_1.Add(str.Trim());
                    directive_based_keyphrases.Add(str.Trim());
                }
            }
            else
            {
                main_1.Add(directive_keyphrases.Trim());
                directive_based_keyphrases.Add(directive_keyphrases.Trim());
            }



            //**************
            for (int count = 0; count < main_greater_than_4.Count; count++)
            {
                // Contains is a substring test, so a phrase also matches inside longer words, and
                // Replace swaps every occurrence for 'X'. Example: with text ' open config file
                // path' and the phrases 'open config file path' and 'file path', the longer one
                // becomes 'X'. 'file path' is then not found, so it is removed from the category
                // lists. List.Remove drops only the first matching entry of each list.
                string curr_phrase = main_greater_than_4[count].Trim();
                if (Temp_lemma_str.Contains(curr_phrase))
                {
                    Temp_lemma_str = Temp_lemma_str.Replace(curr_phrase, "X");
                }
                else
                {
                    if (task_based_keyphrases.Contains(curr_phrase))
                    {
                        task_based_keyphrases.Remove(curr_phrase);
                    }
                    if (concept_based_keyphrases.Contains(curr_phrase))
                    {
                        concept_based_keyphrases.Remove(curr_phrase);
                    }
                    if (Glossary_terms_based_keyphrases.Contains(curr_phrase))
                    {
                        Glossary_terms_based_keyphrases.Remove(curr_phrase);
                    }
                    if (Version_based_keyphrases.Contains(curr_phrase))
                    {
                        Version_based_keyphrases.Remove(curr_phrase);
                    }
                }
            }
            for (int count = 0; count < main_3.Count; count++)
            {
                string curr_phrase = main_3[count].Trim();
                if (Temp_lemma_str.Contains(curr_phrase))
                {
                    Temp_lemma_str = Temp_lemma_str.Replace(curr_phrase, "X");
                }
                else
                {
                    if (task_based_keyphrases.Contains(curr_phrase))
                    {
                        task_based_keyphrases.Remove(curr_phrase);
                    }
                    if (concept_based_keyphrases.Contains(curr_phrase))
                    {
                        concept_based_keyphrases.Remove(curr_phrase);
                    }
                    if (Glossary_terms_based_keyphrases.Contains(curr_phrase))
                    {
                        Glossary_terms_based_keyphrases.Remove(curr_phrase);
                    }
                    if (Version_based_keyphrases.Contains(curr_phrase))
                    {
                        Version_based_keyphrases.Remove(curr_phrase);
                    }
                }
            }

            for (int count = 0; count < main_2.Count; count++)
            {
                string curr_phrase = main_2[count].Trim();
                if (Temp_lemma_str.Contains(curr_phrase))
                {
                    Temp_lemma_str = Temp_lemma_str.Replace(curr_phrase, "X");
                }
                else
                {
                    if (task_based_keyphrases.Contains(curr_phrase))
                    {
                        task_based_keyphrases.Remove(curr_phrase);
                    }
                    if (concept_based_keyphrases.Contains(curr_phrase))
                    {
                        concept_based_keyphrases.Remove(curr_phrase);
                    }
                    if (Glossary_terms_based_keyphrases.Contains(curr_phrase))
                    {
                        Glossary_terms_based_keyphrases.Remove(curr_phrase);
                    }
                    if (Version_based_keyphrases.Contains(curr_phrase))
                    {
                        Version_based_keyphrases.Remove(curr_phrase);
                    }
                }
            }

            for (int count = 0; count < main_1.Count; count++)
            {
                // Only this one-word pass also prunes the directive list, because every directive
                // phrase was placed in this bucket. A phrase that is not found loses its first
                // copy from every category list that has it, not only from the list it came from.
                string curr_phrase = main_1[count].Trim();
                if (Temp_lemma_str.Contains(curr_phrase))
                {
                    Temp_lemma_str = Temp_lemma_str.Replace(curr_phrase, "X");
                }
                else
                {
                    if (task_based_keyphrases.Contains(curr_phrase))
                    {
                        task_based_keyphrases.Remove(curr_phrase);
                    }
                    if (concept_based_keyphrases.Contains(curr_phrase))
                    {
                        concept_based_keyphrases.Remove(curr_phrase);
                    }
                    if (Glossary_terms_based_keyphrases.Contains(curr_phrase))
                    {
                        Glossary_terms_based_keyphrases.Remove(curr_phrase);
                    }
                    if (Version_based_keyphrases.Contains(curr_phrase))
                    {
                        Version_based_keyphrases.Remove(curr_phrase);
                    }
                    if (directive_based_keyphrases.Contains(curr_phrase))
                    {
                        directive_based_keyphrases.Remove(curr_phrase);
                    }
                }
            }



            //***********************

            string task_based_keyphrases_ret = "";
            // The lists are joined back with '#'. An emptied list becomes 'Z' again, including one
            // whose 'Z' entry was removed when the marker went unmatched in the one-word pass, so
            // later steps see the usual empty marker.
            if (task_based_keyphrases.Count == 0)
            {
                task_based_keyphrases_ret = "Z";
            }
            else if (task_based_keyphrases.Count == 1)
            {
                task_based_keyphrases_ret = task_based_keyphrases[0];
            }
            else
            {
                task_based_keyphrases_ret = task_based_keyphrases[0].Trim();
                for (int count = 1; count < task_based_keyphrases.Count; count++)
                {
                    task_based_keyphrases_ret = task_based_keyphrases_ret + "#" + task_based_keyphrases[count];
                }
            }

            string concept_based_keyphrases_ret = "";
            if (concept_based_keyphrases.Count == 0)
            {
                concept_based_keyphrases_ret = "Z";
            }
            else if (concept_based_keyphrases.Count == 1)
            {
                concept_based_keyphrases_ret = concept_based_keyphrases[0];
            }
            else
            {
                concept_based_keyphrases_ret = concept_based_keyphrases[0];
                for (int count = 1; count < concept_based_keyphrases.Count; count++)
                {
                    concept_based_keyphrases_ret = concept_based_keyphrases_ret + "#" + concept_based_keyphrases[count];
                }
            }





            string Glossary_terms_based_keyphrases_ret = "";
            if (Glossary_terms_based_keyphrases.Count == 0)
            {
                Glossary_terms_based_keyphrases_ret = "Z";
            }
            else if (Glossary_terms_based_keyphrases.Count == 1)
            {
                Glossary_terms_based_keyphrases_ret = Glossary_terms_based_keyphrases[0];
            }
            else
            {
                Glossary_terms_based_keyphrases_ret = Glossary_terms_based_keyphrases[0];
                for (int count = 1; count < Glossary_terms_based_keyphrases.Count; count++)
                {
                    Glossary_terms_based_keyphrases_ret = Glossary_terms_based_keyphrases_ret + "#" + Glossary_terms_based_keyphrases[count];
                }
            }






            string Version_based_keyphrases_ret = "";
            if (Version_based_keyphrases.Count == 0)
            {
                Version_based_keyphrases_ret = "Z";
            }
            else if (Version_based_keyphrases.Count == 1)
            {
                Version_based_keyphrases_ret = Version_based_keyphrases[0];
            }
            else
            {
                Version_based_keyphrases_ret = Version_based_keyphrases[0];
                for (int count = 1; count < Version_based_keyphrases.Count; count++)
                {
                    Version_based_keyphrases_ret = Version_based_keyphrases_ret + "#" + Version_based_keyphrases[count];
                }
            }



            string directive_based_keyphrases_ret = "";
            if (directive_based_keyphrases.Count == 0)
            {
                directive_based_keyphrases_ret = "Z";
            }
            else if (directive_based_keyphrases.Count == 1)
            {
                directive_based_keyphrases_ret = directive_based_keyphrases[0];
            }
            else
            {
                directive_based_keyphrases_ret = directive_based_keyphrases[0];
                for (int count = 1; count < directive_based_keyphrases.Count; count++)
                {
                    directive_based_keyphrases_ret = directive_based_keyphrases_ret + "#" + directive_based_keyphrases[count];
                }
            }




            // The fields keep the input order, and field 2 is the coding-element string as it was
            // passed in.
            ret_value = task_based_keyphrases_ret + "$" + concept_based_keyphrases_ret + "$" + CE_keyphrases + "$" + Glossary_terms_based_keyphrases_ret + "$" + Version_based_keyphrases_ret + "$" + directive_based_keyphrases_ret;

            return ret_value;

        }
    }
}
