/*
 * Turns an HTML-like post file into a list of word pairs joined by '#', then scores how often
 * those pairs link the words of one cluster line to another. Extract_All_Dependencies strips text
 * marked as code, hands the prose to NLP_Operations for sentence splitting and dependency parsing,
 * and writes the distinct pairs of selected relations to a file. Inter_Cluster_Relation_Extraction
 * reads that pair file with a cluster file and fills an asymmetric cluster-by-cluster count matrix
 * through match_count and convert_string_to_list, printed with Sentence_Clustering.PrintMatrix.
 * The pair file from the first method is the dependency file the second expects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;



namespace Taxonomy_Classificaion
{
    class Relation_Extraction
    {
        public void Extract_All_Dependencies(string Source_FileName, string target_file_path)
        {


            Basic_Functions bf = new Basic_Functions();

            NLP_Operations nlp = new NLP_Operations();

            string FileContent = bf.Read_File_to_String(Source_FileName);


            string all_cleaned_text_without_code = "";
            string code_snippets = "";


            // Splitting on "<p>" gives paragraph pieces; those holding "<pre><code>" are split
            // again, and within a piece that reaches "</code></pre>" the parts up to each "</p>"
            // that still contain the closing code tag go to code_snippets while the rest joins the
            // prose.
            string[] content_array = Regex.Split(FileContent, "<p>");
            foreach (string a_paragraph in content_array)
            {
                string used_paragraph = a_paragraph.Trim();
                //this content could have the code snippets
                if (used_paragraph.Contains("<pre><code>"))
                {
                    string[] new_content_array = Regex.Split(used_paragraph, "<pre><code>");
                    foreach (string b_code_and_text in new_content_array)
                    {
                        string used_text = b_code_and_text.Trim();

                        //now this is the code block
                        if (used_text.Contains("</code></pre>"))
                        {
                            string[] texts_array = Regex.Split(used_text, "</p>");

                            foreach (string a_sentence in texts_array)
                            {
                                string used_sentence = a_sentence.Trim();

                                if (used_sentence.Contains("</code></pre>"))
                                {
                                    code_snippets = code_snippets + " " + used_sentence;
                                }
                                else
                                {
                                    all_cleaned_text_without_code = all_cleaned_text_without_code + " " + used_sentence;
                                }
                            }

                        }
                        else
                        {
                            all_cleaned_text_without_code = all_cleaned_text_without_code + " " + used_text;
                        }
                    }

                }
                else
                {
                    all_cleaned_text_without_code = all_cleaned_text_without_code + " " + used_paragraph;
                }
            }

            // Leftover "</p>" tags are dropped before parsing; each line of the ParseText result
            // is then handled as one sentence.
            all_cleaned_text_without_code = all_cleaned_text_without_code.Replace("</p>", "");
            string[] sentence_array = nlp.ParseText(all_cleaned_text_without_code).Split('\n');

            Dictionary<string, int> dependency_inclusion_list = new Dictionary<string, int>();

            // Only these relation labels yield pairs; the dictionary serves as a set and its value
            // 1 is not read.
            dependency_inclusion_list.Add("nsubj", 1);
            dependency_inclusion_list.Add("root", 1);
            dependency_inclusion_list.Add("dobj", 1);
            dependency_inclusion_list.Add("nsubjpass", 1);
            dependency_inclusion_list.Add("xcomp", 1);
            dependency_inclusion_list.Add("xsubj", 1);
            dependency_inclusion_list.Add("agent", 1);
            dependency_inclusion_list.Add("rcmod", 1);


            List<string> final_dependencies = new List<string>();

            // verification deduplicates pairs across the whole file, so final_dependencies keeps
            // each word1#word2 once, in first-seen order; the reversed pair word2#word1 counts as
            // a different pair.
            Dictionary<string, int> verification = new Dictionary<string, int>();
            foreach (string used_sentence in sentence_array)
            {
                string cleaned_sentence = used_sentence.Trim();

                // Trimmed lines of five characters or fewer are not parsed.
                if (cleaned_sentence.Length > 5)
                {
                    //dependency extraction
                    java.util.ArrayList final_dependency_result = new java.util.ArrayList();

                    final_dependency_result = nlp.Dependency_Parser(cleaned_sentence);

                    for (int k = 0; k < final_dependency_result.size(); k++)
                    {


                        string Dependency_tree = final_dependency_result.get(k).ToString();

                        // Each result is read as comma-separated fields: relation first, then the
                        // two words and their positions.
                        string[] Dependency_details = Dependency_tree.Split(',');

                        //sometimes if the sentences have negations, the verb_object pair will have 6 entities.
                        //we can ignore them as they have negation

                       
                        if (Dependency_details.Length == 5)
                        {
                            // For a result such as "dobj,install,package,2,3" all five fields are
                            // non-empty, the relation dobj is in the list, and "install#package"
                            // is recorded; any empty field skips the result.
                            if (Dependency_details[0].Length > 0 && Dependency_details[1].Length > 0 && Dependency_details[2].Length > 0 && Dependency_details[3].Length > 0 && Dependency_details[4].Length > 0)
                            {
                                string relation = Dependency_details[0];
                                string word1 = Dependency_details[1];
                                string word2 = Dependency_details[2];


                                if (dependency_inclusion_list.ContainsKey(relation))
                                {
                                    string final_word_pair = word1 + "#" + word2;

                                    if (!verification.ContainsKey(final_word_pair))
                                    {
                                        verification.Add(final_word_pair, 1);

                                        final_dependencies.Add(final_word_pair);
                                    }      
                                }
                            }
                        }
                    }
                }
            }
            bf.Write_List_to_File(target_file_path, final_dependencies);
        }


        //we compare the two cluster results

        public void Inter_Cluster_Relation_Extraction(string cluster_file, string dependency_file, string target_file)
        {
            Basic_Functions bf = new Basic_Functions();

            List<string> clusters = new List<string>();
            List<string> dependency_list = new List<string>();

            // Each line of cluster_file is taken as one cluster and each line of dependency_file
            // as a word1#word2 pair, the form Extract_All_Dependencies builds.
            clusters = bf.Read_File_to_List(cluster_file);
            dependency_list = bf.Read_File_to_List(dependency_file);

            double[,] MAT_result = new double[clusters.Count, clusters.Count];
            //initiate the matrix
            for (int i = 0; i < clusters.Count; i++)
            {
                for (int k = 0; k < clusters.Count; k++)
                {
                    MAT_result[i, k] = 0;
                }
            }

            double max_value = 0;
            for (int i = 0; i < clusters.Count; i++)
            {
                string cluster_1 = clusters[i].Trim();
                for (int k = 0; k < clusters.Count; k++)
                {
                    // The diagonal keeps its 0; MAT_result[i, k] counts pairs whose first word is
                    // in cluster i and second in cluster k, so it can differ from MAT_result[k,
                    // i].
                    if (i != k)
                    {
                        string cluster_2 = clusters[k].Trim();

                        double value = match_count(cluster_1, cluster_2, dependency_list);

                        MAT_result[i, k] = value;

                        if(value > max_value)
                        {
                            max_value = value;
                        }
                    }
                }
            }
            // Rows are written one per cluster with values separated by spaces;
            // Sentence_Clustering.PrintMatrix drops any write error without reporting it.
            new Sentence_Clustering().PrintMatrix(target_file, MAT_result, clusters.Count);
        }

        //we calculate the match count in the dependency list for text1 and text2
        public int match_count(string text1 ,string text2, List<string>list1)
        {
            // Counts dependency entries whose first word appears among text1's words and second
            // among text2's; repeated entries in list1 count each time. Example: text1 "install
            // run", text2 "package file", list1 {"install#package", "run#file", "run#code"} gives
            // 2. Every entry must contain '#', since arr1[1] is read without a check.
            int count = 0;
            List<string> list1_converted = new List<string>();
            List<string> list2_converted = new List<string>();

            list1_converted = convert_string_to_list(text1);
            list2_converted = convert_string_to_list(text2);


            for (int i = 0;i<list1.Count;i++)
            {
                string[] arr1 = list1[i].Trim().Split('#');

                string word1 = arr1[0].Trim();
                string word2 = arr1[1].Trim();

                //first cluster has the central verb and the second cluster has its object. 
                if(list1_converted.Contains(word1) && list2_converted.Contains(word2))
                {
                    count++;
                }
            }

            return count;
        }

        //convert each cluster text into a list of words
        public List<string> convert_string_to_list(string text1)
        {
            List<string> list1 = new List<string>();
            string[] words = text1.Split(' ');
            foreach(string word in words)
            {
                string cleaned_word = word.Trim();
                // Tokens are split on single spaces only and those of one or two characters are
                // dropped, so "is" or "of" can never match a dependency word; a token with a tab
                // inside stays whole.
                if (cleaned_word.Length > 2)
                {
                    list1.Add(cleaned_word);
                }
            }
            return list1;
        }
    }
}
