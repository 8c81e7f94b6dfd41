/*
 * Merges already formed word clusters into larger groups by agglomerative clustering, where
 * closeness comes from dependency word pairs rather than from word overlap. Apply_Secondary_GAAC
 * turns each input line into a Cluster_Elements holding its tokens and its original position,
 * scores every ordered pair with Calculate_List_similarity, and then keeps joining the pair with
 * the highest group average until no average exceeds the threshold. The score matrix is filled
 * once and read through the original positions, so clusters can grow without recomputing it. Each
 * result string lists the original lines of one group, each preceded by "@".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;


namespace Taxonomy_Classificaion
{
    class Secondary_Clustering
    {


        public List<string> Apply_Secondary_GAAC( List<string> primary_clusters, List<string> Word_dependency_list, double similarity_threshold)
        {
            //this is used to store each cluster

            List<Cluster_Elements> cluster_list = new List<Cluster_Elements>();


            //this is used to store each cluster element which is now a cluster

            int each_cluster_element_index = 0;

            List<string> each_cluster = new List<string>();

            // An exception here ends the reading loop, and clustering goes on with the clusters
            // built before it.
            try
            {
                for (int i = 0; i < primary_clusters.Count; i++)
                {
                    string used_cluster = primary_clusters[i].Trim();
                    // Lines of two characters or fewer after trimming get no cluster and no index.
                    // A longer trimmed line starts with a non-blank word, so word_count is
                    // positive and each_cluster stays in step with each_cluster_element_index,
                    // which the output step relies on.
                    if (used_cluster.Length > 2)
                    {
                        string[] words = used_cluster.Split(' ');

                        List<string> each_cluster_elements = new List<string>();
                        int word_count = 0;
                        for (int k = 0; k < words.Length; k++)
                        {
                            string word = words[k].Trim();
                            if (word.Length > 0)
                            {
                                each_cluster_elements.Add(word);
                                word_count++;
                            }
                        }
                        if (word_count > 0)
                        {
                            each_cluster.Add(used_cluster);
                        }
                        List<int> element_indexes = new List<int>();
                        element_indexes.Add(each_cluster_element_index);

                        bool merge_status = false;
                        Cluster_Elements cle = new Cluster_Elements(each_cluster_elements, element_indexes, merge_status);
                        cluster_list.Add(cle);

                        each_cluster_element_index++;
                    }
                }
            }
            catch (Exception)
            {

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

                        // The raw score is a count of dependency pairs from cluster i to cluster k
                        // and is stored unhalved; halving it for the comparison gives the same
                        // value the group-average step below yields for two single clusters, where
                        // sim_total is MAT_similarity[a, b] and d_value is 2 * 1 = 2.
                        double sim_value = Calculate_List_similarity(cluster_1, cluster_2, Word_dependency_list);

                        MAT_similarity[i, k] = sim_value;

                        if ((sim_value / 2) > max_similarity)
                        {
                            max_similarity = (sim_value / 2);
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

            //merge the two clusters into one, when they score above the threshold
            if (max_similarity > similarity_threshold)
            {
                // Append_Elements runs before RemoveAt, so cluster1's entry is extended even if
                // removing cluster2 shifts cluster1 down by one position.
                cluster_list[cluster1].Append_Elements(cluster_list[cluster2].return_Cluster_Element(), cluster_list[cluster2].return_Element_Index());
                cluster_list.RemoveAt(cluster2);
            }

            //start clustering now
            while (max_similarity > similarity_threshold)
            {
                // Each round rescans all ordered pairs of current clusters; a round that merges
                // nothing sets max_similarity to a value at or below the threshold and ends the
                // loop, and with one cluster left no pair is scored so temp_max_similarity stays
                // 0.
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

                            // d_value is n(n-1) for the merged size n = list1.Count + list2.Count,
                            // while sim_total sums only the scores from list1's members to
                            // list2's. Example: clusters of sizes 2 and 1 whose two cross scores
                            // are 4 and 2 give 6 / (3 * 2) = 1.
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

                max_similarity = temp_max_similarity;

                if (temp_max_similarity > similarity_threshold)
                {
                    cluster_list[merge_cluster1].Append_Elements(cluster_list[merge_cluster2].return_Cluster_Element(), cluster_list[merge_cluster2].return_Element_Index());
                    cluster_list.RemoveAt(merge_cluster2);
                }
            }

            // write the clusters  and their sentence indexes.

            List<string> final_clusters_with_sentences = new List<string>();

            try
            {
                for (int i = 0; i < cluster_list.Count; i++)
                {
                    string single_cluster_concepts = "";


                    // Sentence_Index_Display yields text like "@ 0@ 3"; splitting on '@' leaves an
                    // empty first piece, skipped by the length check, and each number picks the
                    // original line from each_cluster, giving "@line0@line3".
                    string[] cluster_sentences = cluster_list[i].Sentence_Index_Display().Split('@');

                    for (int s = 0; s < cluster_sentences.Length; s++)
                    {
                        string selected_sentence = cluster_sentences[s].Trim();

                        if (selected_sentence.Length > 0)
                        {
                            int sentence_id = int.Parse(selected_sentence);

                            single_cluster_concepts = single_cluster_concepts + "@" + each_cluster[sentence_id];

                        }
                    }



                    // Groups whose joined text is five characters or fewer are left out; an
                    // exception in this loop returns the groups collected up to that point.
                    if (single_cluster_concepts.Length > 5)
                    {
                        final_clusters_with_sentences.Add(single_cluster_concepts);
                    }
                }
            }
            catch (Exception)
            {

            }

            return final_clusters_with_sentences;
        }


        //we calculate the similarity between two lists of words using the word dependency pairs
        public double Calculate_List_similarity(List<string> list1, List<string> list2, List<string> Word_Dependency)
        {
            // Counts entries of Word_Dependency whose first word is among list1's tokens and
            // second among list2's; duplicate entries each count, and swapping list1 and list2 can
            // change the result. Each entry must contain '#', since words[1] is read unchecked.
            double sim_value = 0;

            Dictionary<string, int> dictionary1 = new Dictionary<string, int>();

            Dictionary<string, int> dictionary2 = new Dictionary<string, int>();

            dictionary1 = Multi_sentence_list_to_word_dictionary(list1);  
            dictionary2 = Multi_sentence_list_to_word_dictionary(list2);

            foreach(string each_pair in Word_Dependency)
            {
                string[] words = each_pair.Trim().Split('#');

                string word1 = words[0].Trim();
                string word2 = words[1].Trim();
                if (dictionary1.ContainsKey(word1))
                {
                    if (dictionary2.ContainsKey(word2))
                    {
                        sim_value++;
                    }
                }
            }
            return sim_value;
        }

        public Dictionary<string,int> Multi_sentence_list_to_word_dictionary(List<string> list1)
        {
            Dictionary<string, int> word_dictionary = new Dictionary<string, int>();
            foreach(string sentence in list1)
            {
                // Each element is split on tabs, so an element that is a tab-joined word list
                // contributes every word; the dictionary only records presence, with value 1.
                string[] words = sentence.Trim().Split('\t');

                foreach(string word in words)
                {
                    if (word.Length > 0)
                    {
                        if (!word_dictionary.ContainsKey(word))
                        {
                            word_dictionary.Add(word, 1);
                        }
                    }
                }
            }
            return word_dictionary;
        }
        


        //This function is used to print the matrix
        public void PrintMatrix(string filename1, double[,] MAT1, int RC1)
        {
            // Writes RC1 rows of RC1 values, each preceded by a space, so RC1 must not exceed
            // either dimension of MAT1; any exception, including a bad path, is caught and
            // ignored, which can leave the file missing or partial.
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
        /// Holds one cluster's tokens and the original positions of the clusters merged into it;
        /// both lists only grow, through Append_Elements.
        /// </summary>
        public class Cluster_Elements
        {
            List<string> Cluster_elements = new List<string>();
            List<int> Element_Index = new List<int>();


            /// <summary>
            /// Copies the given lists, trimming each token, so later changes to list1 or list2 do
            /// not reach this cluster.
            /// </summary>
            public Cluster_Elements(List<string> list1, List<int> list2, bool merge_st1)
            {
                for (int i = 0; i < list1.Count; i++)
                {
                    Cluster_elements.Add(list1[i].Trim());
                }

                for(int j=0;j<list2.Count;j++)
                {
                    Element_Index.Add(list2[j]);
                }

            }

            /// <summary>
            /// Produces indexes then tokens, for example "@ 0@ 3## run# file" for indexes 0 and 3
            /// and tokens run and file.
            /// </summary>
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
            /// Returns a copy, so a merge that reads another cluster's tokens cannot alter that
            /// cluster before it is removed.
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
