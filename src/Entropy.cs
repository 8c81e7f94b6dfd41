/*
 * Measures how much of a word graph's spread is tied to given keyphrases.
 * Calculate_Entropy_Due_to_Keyphrases builds a square matrix of pairwise semantic scores over the
 * distinct words that NLP_Operations returns for a text, and takes its entropy with
 * calculateShannonEntropy. It then zeroes the rows and columns of words that occur in the
 * keyphrases, takes the entropy again, and returns the absolute change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using java.util;
namespace Taxonomy_Classificaion
{
    class Entropy
    {

        public double calculateShannonEntropy(double [,] MAT,int MAT_SIZE)
        {
            List<double> row_totals = new List<double>();
            double total = 0;
            // Row sums form the distribution and their grand total normalises it; only the
            // top-left MAT_SIZE by MAT_SIZE block is read.
            for (int i = 0; i < MAT_SIZE; i++)
            {
                double row_total = 0;
                for (int j = 0; j < MAT_SIZE; j++)
                {
                    row_total += MAT[i, j];
                    total += MAT[i, j];
                }
                row_totals.Add(row_total);
            }

            double entropy = 0;
            for (int i = 0; i < row_totals.Count; i++)
            {
                double row_total = row_totals[i];

                // Zero rows are skipped because p log p tends to 0; when every entry is 0 nothing
                // is added and the entropy is 0. Worked example: row totals 3 and 1 give p of 0.75
                // and 0.25 and an entropy of about 0.811 bits.
                if (row_total > 0.0)
                {
                    double p = row_total / total;

                    // Dividing natural logarithms by ln 2 gives the base-2 logarithm, so the
                    // result is in bits.
                    entropy -= p * (Math.Log(p) / Math.Log(2.0));

                }
            }
            return entropy;
        }

        /// <summary>
        /// This method calculates the entropy difference
        /// </summary>
        /// <param name="Given_Text"></param>
        /// <param name="keyphrases"></param>
        /// <returns></returns>
        public double Calculate_Entropy_Due_to_Keyphrases(string Given_Text, string keyphrases, Dictionary<string,double> WordPair_semantic_Score)
        {
            double entropy_difference = 0.0;
            double original_entropy = 0.0;
            double After_entropy = 0.0;
            // Keyphrase strings of four characters or fewer skip all work and return 0.
            if (keyphrases.Length > 4)
            {
                NLP_Operations np = new NLP_Operations();
                Dictionary<string, int> Entropy_Words = new Dictionary<string, int>();
            
                List<string> list_words = new List<string>();

                // Each distinct word from the cleaned text gets the next index in list_words, in
                // first-seen order; Entropy_Words gives fast membership checks on the same words.
                ArrayList al = np.Sentence_Lemmantizer_additional_cleaning(Given_Text);
                for (int i = 0; i < al.size(); i++)
                {
                    string original_x = al.get(i).ToString();
                    if (!Entropy_Words.ContainsKey(original_x))
                    {
                        Entropy_Words.Add(original_x, 1);
                        list_words.Add(original_x);


                    }
                }



                // we need to generate the text graph matrix
                double[,] MAT = new double[list_words.Count, list_words.Count];
                for (int i = 0; i < list_words.Count; i++)
                {
                    for (int j = 0; j < list_words.Count; j++)
                    {
                        MAT[i, j] = 0.0;
                    }
                }


                //Build the labelled text graph
                for (int i = 0; i < list_words.Count; i++)
                {
                    string a = list_words[i];
                    for (int j = 0; j < list_words.Count; j++)
                    {
                        string b = list_words[j];
                        if (!(i == j))
                        {
                            // Scores are looked up by the ordered key "a#b", so a cell is set only
                            // when the dictionary holds that direction. Absent, zero or negative
                            // scores leave the cell at 0, and the diagonal always stays 0.
                            string key = a + "#" + b;
                            double semantic_score = 0.0;
                            if (WordPair_semantic_Score.ContainsKey(key))
                            {
                                semantic_score = WordPair_semantic_Score[key];
                            }
                            if (semantic_score > 0)
                            {
                                MAT[i, j] = semantic_score;
                            }

                        }
                    }

                }

                original_entropy=calculateShannonEntropy(MAT, list_words.Count);

                // we need to extract key phrases from the keyphrases string


                List<string> Keyphrase_List = new List<string>();
            Dictionary<string,int>KK_List=new Dictionary<string,int>();

                // '#' separators become spaces and the string is split into single words, so a
                // phrase such as "binary tree" contributes "binary" and "tree" separately; each
                // word is kept once.
                string Given_Keyphrase=keyphrases.Replace("#", " ");
                string[] K_list=Given_Keyphrase.Trim().Split(' ');
                foreach (string x in K_list)
                {
                    string word_piece=x.Trim();
                    if (word_piece.Length > 0)
                    {
                        if (!KK_List.ContainsKey(word_piece))
                        {
                            KK_List.Add(word_piece, 1);
                            Keyphrase_List.Add(word_piece);
                        }
                    }
                }




                List<int> list_index = new List<int>();  // this is the key-phrase index list

                //we need to get the list of indexes of key phrases
                for (int i = 0; i < Keyphrase_List.Count; i++)
                {
                    if (Entropy_Words.ContainsKey(Keyphrase_List[i]))
                    {
                        // Entropy_Words holds exactly the entries of list_words, so IndexOf
                        // never returns -1 here.
                        int val = list_words.IndexOf(Keyphrase_List[i]);
                        list_index.Add(val);
                    }
                }



                //Remove Key-Phrase Terms from the Text graph
                for (int p = 0; p < list_index.Count; p++)
                {
                    // Zeroing a keyphrase word's row and column removes all its edges, lowering
                    // row totals and the grand total; keyphrase words that are not in the text
                    // graph were never indexed and are ignored.
                    int val = list_index[p];
                    for (int i = 0; i < list_words.Count; i++)
                    {
                        for (int j = 0; j < list_words.Count; j++)
                        {
                            if (i == val || j == val)
                            {
                                MAT[i, j] = 0;
                            }
                        }

                    }
                }

                After_entropy=calculateShannonEntropy(MAT, list_words.Count);

                // The sign of the change is dropped, so keyphrases that raise or lower the entropy
                // by the same amount give the same result.
                entropy_difference = original_entropy - After_entropy;
                if (entropy_difference < 0)
                {
                    entropy_difference = entropy_difference * -1;
                }
            }
            return entropy_difference;
        }


    }
}
