/*
 * Groups the distinct content words of a text into clusters by agglomerative clustering, scoring
 * word pairs through Calculate_NPMI on a Lucene index. Apply_GAAC lemmatizes the text through
 * NLP_Operations, filters it, makes each kept word a cluster of its own, fills a pairwise score
 * matrix with Calculate_List_similarity and scales it by its largest value before repeatedly
 * joining the pair with the highest group average. Each returned string is one cluster's words
 * joined by tabs. PrintMatrix here is also used by Relation_Extraction to write its count matrix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;

namespace Taxonomy_Classificaion
{
    public class Sentence_Clustering
    {
        public List<string> Apply_GAAC(string Given_Text, double similarity_threshold, string Stopword_File, int corpus_size, string Index_Dir_Path)
        {
            //this is used to store each cluster
            List<Cluster_Elements> cluster_list = new List<Cluster_Elements>();

            //this is used to store each cluster element which is now a cluster
            List<string> each_cluster = new List<string>();
            List<string> final_cluster_result = new List<string>();

            int each_cluster_element_index = 0;

            NLP_Operations nlp = new NLP_Operations();

            Basic_Functions bf = new Basic_Functions();

            Dictionary<string, int> stopword_list = new Dictionary<string, int>();
            // Words found in the stopword file are excluded; only the keys of the returned
            // dictionary are read.
            stopword_list = bf.Read_File(Stopword_File);

            java.util.AbstractList lemmantized_words = nlp.Sentence_Lemmantizer_additional_cleaning(Given_Text);

            // The pattern is not anchored, so a word passes if it contains two lowercase ASCII
            // letters in a row anywhere: "ab1" passes, while "x1" and "AB" fail.
            Regex regex_check = new Regex("[a-z][a-z]+");


            Dictionary<string, int> duplicate_verification = new Dictionary<string, int>();
            List<string> cleaned_list = new List<string>();
            for (int i = 0; i < lemmantized_words.size(); i++)
            {
                string selected_word = lemmantized_words.get(i).ToString().Trim();


                // Only accepted words enter duplicate_verification, so a rejected word is checked
                // again each time it recurs; an accepted word is kept once, at its first position.
                if (!duplicate_verification.ContainsKey(selected_word))
                {
                    //we dont use any word that is in our stopword list
                    if (!stopword_list.ContainsKey(selected_word))
                    {
                        System.Text.RegularExpressions.Match match = regex_check.Match(selected_word);

                        if (match.Success)
                        {
                            duplicate_verification.Add(selected_word, 1);
                            cleaned_list.Add(selected_word);
                        }
                    }
                }
            }



            // Three or more kept words are needed; with fewer, an empty list is returned.
            if (cleaned_list.Count > 2)
            {
               
                for (int i = 0; i < cleaned_list.Count; i++)
                {
                    List<string> each_cluster_elements = new List<string>();
                    // each_cluster holds the words by original index, and each starting cluster's
                    // single index equals its position here, which the output step uses to map
                    // indexes back to words.
                    each_cluster.Add(cleaned_list[i]);
                    each_cluster_elements.Add(cleaned_list[i]);

                    List<int> element_indexes = new List<int>();
                    element_indexes.Add(each_cluster_element_index);

                    bool merge_status = false;
                    Cluster_Elements cle = new Cluster_Elements(each_cluster_elements, element_indexes, merge_status);
                    cluster_list.Add(cle);

                    each_cluster_element_index++;

                }

                //make the similarity matrix
                double[,] MAT_similarity = new double[cluster_list.Count, cluster_list.Count];

                double max_similarity = 0;
                int cluster1 = 0;
                int cluster2 = 0;

                for (int i = 0; i < cluster_list.Count; i++)
                {
                    for (int k = 0; k < cluster_list.Count; k++)
                    {
                        if (i != k)
                        {
                            List<string> cluster_1 = cluster_list[i].return_Cluster_Element();
                            List<string> cluster_2 = cluster_list[k].return_Cluster_Element();


                            // For two single-word clusters the score is Calculate_NPMI plus 0.7
                            // divided by 1; a returned 0.2 gives 0.9. Diagonal cells stay 0.
                            double sim_value = Calculate_List_similarity(cluster_1, cluster_2, corpus_size, Index_Dir_Path);                             
                            MAT_similarity[i, k] = sim_value;

                            if (sim_value > max_similarity)
                            {
                                max_similarity = sim_value;
                                cluster1 = i;
                                cluster2 = k;
                            }
                        }
                        if (i == k)
                        {
                            MAT_similarity[i, k] = 0;
                        }
                    }
                }

                // Scaling and the first merge need a best pair above the threshold; with none,
                // every word stays a cluster of its own.
                if (max_similarity > similarity_threshold)
                {
                    for (int i = 0; i < cluster_list.Count; i++)
                    {
                        for (int k = 0; k < cluster_list.Count; k++)
                        {
                            if (MAT_similarity[i, k] != 0)
                            {
                                // Dividing every nonzero cell by the largest makes the best pair
                                // score 1; max_similarity itself keeps the unscaled value, so the
                                // loop below is entered once this branch runs. Example: a best raw
                                // score of 1.4 turns a cell of 0.7 into 0.5.
                                MAT_similarity[i, k] = MAT_similarity[i, k] / max_similarity;
                            }
                        }
                    }

                    //merge the two clusters into one
                    cluster_list[cluster1].Append_Elements(cluster_list[cluster2].return_Cluster_Element(), cluster_list[cluster2].return_Element_Index());
                    cluster_list.RemoveAt(cluster2);
                }

                //start clustering now

                while (max_similarity > similarity_threshold)
                {
                    double temp_max_similarity = 0;
                    int merge_cluster1 = 0;
                    int merge_cluster2 = 0;

                    for (int i = 0; i < cluster_list.Count; i++)
                    {
                        for (int k = 0; k < cluster_list.Count; k++)
                        {
                            if (i != k)
                            {
                                List<int> list1 = cluster_list[i].return_Element_Index();
                                List<int> list2 = cluster_list[k].return_Element_Index();

                                // d_value is n(n-1) for the merged size n, while sim_total sums
                                // only the scaled scores from list1's words to list2's. Two single
                                // words whose scaled cell is 1 thus average 1 / 2 = 0.5, which
                                // must exceed similarity_threshold to merge.
                                double d_value = (list1.Count + list2.Count) * (list1.Count + list2.Count - 1);

                                double sim_total = 0;
                                for (int j = 0; j < list1.Count; j++)
                                {
                                    for (int l = 0; l < list2.Count; l++)
                                    {
                                        int index1 = list1[j];
                                        int index2 = list2[l];

                                        sim_total = sim_total + MAT_similarity[index1, index2];
                                    }
                                }

                                if ((sim_total / d_value) > temp_max_similarity)
                                {
                                    temp_max_similarity = (sim_total / d_value);
                                    merge_cluster1 = i;
                                    merge_cluster2 = k;
                                }

                            }
                        }
                    }
                    // A round that merges nothing leaves max_similarity at or below the threshold
                    // and the loop ends; with one cluster left no pair is scored and the value
                    // stays 0.
                    max_similarity = temp_max_similarity;

                    if (temp_max_similarity > similarity_threshold)
                    {
                        // The entry at merge_cluster1 is extended before merge_cluster2 is
                        // removed, so a shift caused by the removal does not lose the appended
                        // words.
                        cluster_list[merge_cluster1].Append_Elements(cluster_list[merge_cluster2].return_Cluster_Element(), cluster_list[merge_cluster2].return_Element_Index());
                        cluster_list.RemoveAt(merge_cluster2);
                    }
                }

                for (int i = 0; i < cluster_list.Count; i++)
                {
                    // Indexes come back as "@ 2@ 5"; the empty piece before the first '@' is
                    // skipped and each number is mapped to its word, so the two words end up
                    // joined by a tab once the leading tab is trimmed.
                    string[] indexes = cluster_list[i].Sentence_Index_Display().Split('@');

                    string single_cluster = "";
                    for (int j = 0; j < indexes.Length; j++)
                    {
                        string selected_index = indexes[j].Trim();
                        if (selected_index.Length > 0)
                        {
                            int id = int.Parse(selected_index);

                            single_cluster = single_cluster + "\t" + each_cluster[id];
                        }
                    }
                    single_cluster = single_cluster.Trim();
                    if (single_cluster.Length > 0)
                    {
                        final_cluster_result.Add(single_cluster);
                    }
                }
            }



            return final_cluster_result;

        }


        //we calculate the similarity between two lists of words using their NPMI in the index
        public double Calculate_List_similarity(List<string> list1, List<string> list2, int corpus_size, string Index_Dir_Path)
        {
            // Adds NPMI plus 0.7 for every word pair across the lists and divides by list1.Count
            // only, not by the number of pairs. Example: 2 words against 3, each pair at 0.1,
            // gives 6 * 0.8 = 4.8, then 4.8 / 2 = 2.4. An empty list1 gives 0 / 0, which is NaN
            // for a double.
            double final_sim_value = 0;

            // A new LUCENE_Indexing_Searching is created on each call, and Index_Dir_Path and
            // corpus_size are passed on to every Calculate_NPMI lookup.
            LUCENE_Indexing_Searching li = new LUCENE_Indexing_Searching();

            double sum = 0;
            for (int a = 0; a < list1.Count; a++)
            {
                string word1 = list1[a].Trim();
                for (int b = 0; b < list2.Count; b++)
                {
                    string word2 = list2[b].Trim();

                    sum = sum + li.Calculate_NPMI(word1, word2, 25, corpus_size, Index_Dir_Path) + 0.7;
                }
            }



            final_sim_value = sum / list1.Count;

            return final_sim_value;
        }

        /// <summary>
        /// Same output as the copy in Secondary_Clustering: RC1 lines of space-prefixed values,
        /// with any write error caught and dropped, so a failed write gives the caller no sign.
        /// </summary>
        public void PrintMatrix(string filename1, double[,] MAT1, int RC1)
        {
            try
            {
                using (TextWriter tw1 = new StreamWriter(filename1))
                {
                    for (int i = 0; i < RC1; i++)
                    {
                        string line = "";
                        for (int j = 0; j < RC1; j++)
                        {
                            line = line + " " + MAT1[i, j];
                        }
                        tw1.WriteLine(line);
                    }
                    tw1.Flush();
                    tw1.Close();
                }
            }
            catch (Exception)
            {
                //errors
            }
        }




        /// <summary>
        /// A separate copy of the cluster holder: a token list plus the original word indexes, both
        /// growing only through Append_Elements.
        /// </summary>
        public class Cluster_Elements
        {
            List<string> Cluster_elements = new List<string>();
            List<int> Element_Index = new List<int>();


            public Cluster_Elements(List<string> list1, List<int> list2, bool merge_st1)
            {
                for (int i = 0; i < list1.Count; i++)
                {
                    Cluster_elements.Add(list1[i].Trim());
                }

                for (int j = 0; j < list2.Count; j++)
                {
                    Element_Index.Add(list2[j]);
                }

            }

            public string Display()
            {

                string cluster_indexes = "";
                for (int i = 0; i < Element_Index.Count; i++)
                {
                    cluster_indexes = cluster_indexes + "@ " + Element_Index[i].ToString();
                }
                cluster_indexes = cluster_indexes + "#";

                string cluster_elements = "";
                for (int i = 0; i < Cluster_elements.Count; i++)
                {
                    cluster_elements = cluster_elements + "# " + Cluster_elements[i];
                }

                return cluster_indexes + cluster_elements;
            }

            public string Sentence_Index_Display()
            {

                string cluster_indexes = "";
                for (int i = 0; i < Element_Index.Count; i++)
                {
                    cluster_indexes = cluster_indexes + "@ " + Element_Index[i].ToString();
                }

                return cluster_indexes;
            }

            /// <summary>
            /// Indexes and tokens are appended in the same order, so with single-word starting
            /// clusters the nth index still matches the nth token after merges.
            /// </summary>
            public void Append_Elements(List<string> list1, List<int> list2)
            {
                for (int i = 0; i < list2.Count; i++)
                {
                    Element_Index.Add(list2[i]);
                }

                for (int i = 0; i < list1.Count; i++)
                {
                    Cluster_elements.Add(list1[i]);
                }

            }
            /// <summary>
            /// Both getters return copies, so a caller holding a returned list does not see later
            /// merges.
            /// </summary>
            public List<string> return_Cluster_Element()
            {
                List<string> temp_cluster_elements = new List<string>();
                for (int i = 0; i < Cluster_elements.Count; i++)
                {
                    temp_cluster_elements.Add(Cluster_elements[i]);
                }
                return temp_cluster_elements;
            }

            public List<int> return_Element_Index()
            {
                List<int> temp_cluster_index = new List<int>();
                for (int i = 0; i < Element_Index.Count; i++)
                {
                    temp_cluster_index.Add(Element_Index[i]);
                }
                return temp_cluster_index;
            }
        }
    }
}
