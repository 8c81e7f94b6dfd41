/*
 * Scores how alike two texts are as the cosine of their word-count vectors. Words are the
 * non-empty trimmed pieces between single spaces, compared case-sensitively, and the nested values
 * class holds each word's counts in the first and second text.
 */
using System;
using System.Collections.Generic;
using java.util;
namespace Taxonomy_Classificaion
{
    public class Cosine_Similarity
    {
        public double Cosine_Similarity_Score(string Text1, string Text2)
        {
            double Return_Value = 0.0;

            string[] a = Text1.Split(' ');
            string[] b = Text2.Split(' ');

            Dictionary<string, values> map1 = new Dictionary<string, values>();
            List<string> List_Words = new List<string>();


            //TF1
            for (int i = 0; i < a.Length; i++)
            {
                string x = a[i].Trim();
                if (x.Length > 0)
                {
                    if (map1.ContainsKey(x))
                    {
                        values k = map1[x];
                        int v1 = k.val1 + 1;
                        int v2 = k.val2;
                        k.Update_VAl(v1, v2);
                        map1[x] = k;
                    }
                    else
                    {
                        values l = new values(1, 0);
                        map1.Add(x, l);
                        // List_Words keeps the first-seen order of distinct tokens across both
                        // texts, used for the dot product loop.
                        List_Words.Add(x);
                    }
                }
            }

            //TF2
            for (int i = 0; i < b.Length; i++)
            {
                string x = b[i].Trim();
                if (x.Length > 0)
                {
                    if (map1.ContainsKey(x))
                    {
                        values k = map1[x];
                        int v1 = k.val1;
                        int v2 = k.val2 + 1;
                        k.Update_VAl(v1, v2);
                        map1[x] = k;
                    }
                    else
                    {
                        values l = new values(0, 1);
                        map1.Add(x, l);
                        List_Words.Add(x);
                    }
                }
            }

            // Worked example: "a b a" against "a c" gives counts a (2,1), b (1,0) and c (0,1). The
            // dot product is 2, the squared norms are 5 and 2, and the score is 2/sqrt(10), about
            // 0.632.
            double Upper_ab = 0;
            double lower_a = 0;
            double lower_b = 0;
            for (int i = 0; i < List_Words.Count; i++)
            {
                values attribute = map1[List_Words[i]];

                double num1 = attribute.val1;
                double num2 = attribute.val2;

                Upper_ab = Upper_ab + (num1 * num2);

                lower_a = lower_a + (num1 * num1);

                lower_b = lower_b + (num2 * num2);

            }


            // When either text has no words its norm is 0, so the double division gives NaN
            // instead of throwing. Otherwise the result lies between 0 and 1, because counts are
            // never negative.
            Return_Value = Upper_ab / (Math.Sqrt(lower_a) * Math.Sqrt(lower_b));


            return Return_Value;

        }

        /// <summary>
        /// Mutable pair of counts: val1 for the first text and val2 for the second; Update_VAl
        /// overwrites both.
        /// </summary>
        public class values
        {
            public int val1;
            public int val2;


            public values(int v1, int v2)
            {
                val1 = v1;
                val2 = v2;
            }


            public void Update_VAl(int v1, int v2)
            {
                val1 = v1;
                val2 = v2;
            }

        }

    }
}
