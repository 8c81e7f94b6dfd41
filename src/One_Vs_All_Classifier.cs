/*
 * Builds comma-separated feature rows from labelled text, assembles and filters per-category
 * training files, and scores one feature file against one-versus-all classifier models.
 * Convert_data_for_classification turns tab-separated records, whose third field holds 26
 * '$'-separated parts, into six word counts, twenty copied parts and a "+label" field.
 * Prepare_training_set concatenates files, and Clean_training_set keeps the rows that pass a
 * per-category column test and writes each kept row twice, once ending ",+1" and once ",-1".
 * One_VS_All_for_Single_Text reads eight of the first 26 fields of one feature file and picks a
 * category or a group of categories through a fixed chain of tests. The Train_* helpers get an
 * "id#probability" line from Accord_svm.Classification_Test for each chosen model, and the highest
 * probability wins.
 */
namespace Taxonomy_Classificaion
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Holds no fields; each method creates its own Basic_Functions or Accord_svm instance, so
    /// calls share state only through the files they read and write.
    /// </summary>
    class One_Vs_All_Classifier
    {

        /// <summary>
        /// Reads input_file into memory, turns every usable record into one comma-separated row and
        /// writes all rows to output_file at the end. Because the writer is opened only after every
        /// record is parsed, an exception while parsing leaves output_file untouched.
        /// </summary>
        public void Convert_data_for_classification(string input_file, string output_file)
        {

            List<string> file_data = new List<string>();
            Basic_Functions my_functions = new Basic_Functions();
            file_data = my_functions.Read_File_to_List(input_file);
            // These lists grow together, one entry per accepted record, so index i in each refers
            // to the same record; the write loop depends on this to pair processed_data with
            // all_classes.
            List<string> all_classes = new List<string>();
            List<string> all_urls = new List<string>();            
            List<string> all_sentences =  new List<string>();

            // Records are processed in file order, and the output keeps that order.
            for (int i = 0; i < file_data.Count; i++)
            {
               
                // Trimming the whole line before the split also removes leading and trailing tabs,
                // so a record with an empty label, such as "\tu\ts", becomes "u\ts", has only two
                // fields and is skipped.
                string data_line = file_data[i].Trim();
                // A line with fewer than three tab fields has no sentence and is skipped.
                string[] sing_line = data_line.Trim().Split('\t');
                if (sing_line.Length < 3)
                {
                    continue;
                }
                // Fields after the third are ignored, and an empty URL is accepted.
                string label = sing_line[0].Trim();                
                string url = sing_line[1].Trim();
                string sentence = sing_line[2].Trim();

                if ((label.Length > 0) && (sing_line.Length != 0)
                      && (sentence.Length > 0))
                {
                    // The '+' is part of the class text written out, so a label "4" becomes the
                    // final field "+4".
                    all_classes.Add("+" + label);                    
                    all_urls.Add(url);
                    all_sentences.Add(sentence);                   
                }
            }
                     
            // Each sentence must split into at least 26 '$' parts; fewer makes an index throw
            // IndexOutOfRangeException, which ends the conversion before output_file is opened.
            // Parts after the 26th are ignored.
            List<string> processed_data = new List<string>();
            for (int j = 0; j < all_sentences.Count; j++)
            {
               
                string data_line = all_sentences[j].Trim();
                // Split keeps empty parts, so "a$$b" gives three parts, and each empty one still
                // counts toward the 26.
                string[] sing_line = data_line.Trim().Split('$');

                // Part one becomes a word count: "Z" gives "0" (0.0 converted to text), any text
                // containing '#' or longer than two characters gives Word_Counter's count, and
                // anything else, such as "ab" or an empty part, keeps "0.0000000".
                string temp_taxo_sen = sing_line[0].Trim();
                string temp_feature = "0.0000000";
                if (temp_taxo_sen.Equals("Z"))
                {
                    temp_feature = "" + 0.0;
                }
                else
                {
                    if ((temp_taxo_sen.Contains("#") == false) && (temp_taxo_sen.Length > 2))
                    {
                        // For "open the file" Word_Counter counts "open", "the" and "file", each
                        // longer than two characters, giving "3".
                        temp_feature = "" + Word_Counter(temp_taxo_sen);
                    }
                }

                // Runs after the branch above whatever its outcome; "Z" has no '#', so only texts
                // with '#' get here, and they get the same count again.
                if (temp_taxo_sen.Contains("#"))
                {
                    temp_feature = "" + Word_Counter(temp_taxo_sen);
                }

                // Part two keeps the rules of part one in a single if/else chain: "Z" gives "0",
                // '#' or more than two characters give the count, and a short text without '#'
                // keeps "0.0000000".
                string temp_taxo_sen2 = sing_line[1].Trim();
                string temp_feature2 = "0.0000000";
                if (temp_taxo_sen2.Equals("Z"))
                {
                    temp_feature2 = "" + 0.0;
                }
                else if (temp_taxo_sen2.Contains("#") == false)
                {
                    if (temp_taxo_sen2.Length > 2)
                    {
                        temp_feature2 = "" + Word_Counter(temp_taxo_sen2);
                    }
                }
                else
                {
                    temp_feature2 = "" + Word_Counter(temp_taxo_sen2);
                }

                // For parts three to six both non-"Z" branches call Word_Counter, so every text
                // other than "Z" is counted; here "ab" gives "0" rather than "0.0000000", because
                // Word_Counter skips tokens of two characters or fewer.
                string temp_taxo_sen3 = sing_line[2].Trim();
                string temp_feature3 = "0.0000000";
                if (temp_taxo_sen3.Equals("Z"))
                {
                    temp_feature3 = "" + 0.0;
                }
                else if ((temp_taxo_sen3.Contains("#") == false) && (temp_taxo_sen3.Length > 2))
                {
                    temp_feature3 = "" + Word_Counter(temp_taxo_sen3);
                }
                else
                {
                    temp_feature3 = "" + Word_Counter(temp_taxo_sen3);
                }

                string temp_taxo_sen4 = sing_line[3].Trim();
                string temp_feature4 = "0.0000000";
                if (temp_taxo_sen4.Equals("Z"))
                {
                    temp_feature4 = "" + 0.0;
                }
                else if ((temp_taxo_sen4.Contains("#") == false) && (temp_taxo_sen4.Length > 2))
                {
                    temp_feature4 = "" + Word_Counter(temp_taxo_sen4);
                }
                else
                {
                    temp_feature4 = "" + Word_Counter(temp_taxo_sen4);                   
                }


                string temp_taxo_sen5 = sing_line[4].Trim();
                // The empty start value never reaches the output, since every branch below assigns
                // the field.
                string temp_feature5 = "";
                if (temp_taxo_sen5.Equals("Z"))
                {
                    temp_feature5 = "" + 0.0;
                }
                else if ((temp_taxo_sen5.Contains("#") == false) && (temp_taxo_sen5.Length > 2))
                {
                    temp_feature5 = "" + Word_Counter(temp_taxo_sen5);
                }
                else
                {
                    temp_feature5 = "" + Word_Counter(temp_taxo_sen5);                   
                }

                string temp_taxo_sen6 = sing_line[5].Trim();
                string temp_feature6 = "";
                if (temp_taxo_sen6.Equals("Z"))
                {
                    temp_feature6 = "" + 0.0;
                }
                else if ((temp_taxo_sen6.Contains("#") == false) && (temp_taxo_sen6.Length > 2))
                {
                    temp_feature6 = "" + Word_Counter(temp_taxo_sen6);
                }
                else
                {
                    temp_feature6 = "" + Word_Counter(temp_taxo_sen6);
                }

                // feature_part1 fills output fields 0 to 5, the positions
                // One_VS_All_for_Single_Text parses back as numbers.
                string feature_part1 = temp_feature + "," + temp_feature2 + "," + temp_feature3 + "," +
                                       temp_feature4 + "," + temp_feature5 + "," + temp_feature6;



                // Parts seven to twenty-six are trimmed and copied without parsing, becoming
                // output fields 6 to 25 exactly as written; a comma inside a part would add a
                // field and shift every later column.
                string temp_taxo_sen7 = sing_line[6].Trim();
                string temp_taxo_sen8 = sing_line[7].Trim();
                string temp_taxo_sen9 = sing_line[8].Trim();
                string temp_taxo_sen10 = sing_line[9].Trim();
                string temp_taxo_sen11 = sing_line[10].Trim();
                string temp_taxo_sen12 = sing_line[11].Trim();

                string feature_part2 = temp_taxo_sen7 + "," + temp_taxo_sen8 + "," +
                                       temp_taxo_sen9 + "," + temp_taxo_sen10 + "," +
                                       temp_taxo_sen11 + "," + temp_taxo_sen12;

                
                string temp_taxo_sen13 = sing_line[12].Trim();
                string temp_taxo_sen14 = sing_line[13].Trim();
                string temp_taxo_sen15 = sing_line[14].Trim();
                string temp_taxo_sen16 = sing_line[15].Trim();
                string temp_taxo_sen17 = sing_line[16].Trim();
                string temp_taxo_sen18 = sing_line[17].Trim();

                string feature_part3 = temp_taxo_sen13 + "," + temp_taxo_sen14 + "," + 
                                       temp_taxo_sen15 + "," + temp_taxo_sen16 + "," +
                                       temp_taxo_sen17 + "," + temp_taxo_sen18;


                string temp_taxo_sen19 = sing_line[18].Trim();
                string temp_taxo_sen20 = sing_line[19].Trim();
                string temp_taxo_sen21 = sing_line[20].Trim();
                string temp_taxo_sen22 = sing_line[21].Trim();
                string temp_taxo_sen23 = sing_line[22].Trim();
                string temp_taxo_sen24 = sing_line[23].Trim();

                string feature_part4 = temp_taxo_sen19 + "," + temp_taxo_sen20 + "," + 
                                       temp_taxo_sen21 + "," + temp_taxo_sen22 + "," + 
                                       temp_taxo_sen23 + "," + temp_taxo_sen24;                                      
 

                // These land at output fields 24 and 25, the columns One_VS_All_for_Single_Text
                // reads as ref_feature and control_flow and Clean_training_set tests for files 11
                // and 6.
                string temp_taxo_sen25 =  sing_line[24].Trim();
                string temp_taxo_sen26 =  sing_line[25].Trim();

                string features = feature_part1 + "," + feature_part2 + "," + feature_part3 +
                                  "," + feature_part4 + "," + temp_taxo_sen25 + "," + temp_taxo_sen26;
                processed_data.Add(features);

            }


            //Write the Processed Data and corresponding classes

            // A failure while writing reaches the caller; the file is closed either way.
            using (TextWriter taxo_output = new StreamWriter(output_file))
            {
                // Row h of processed_data pairs with all_classes[h], so each output line is the 26
                // features, a comma and the '+' label: 27 fields when no copied part holds a
                // comma.
                for (int h = 0; h < processed_data.Count; h++)
                {
                    taxo_output.WriteLine(processed_data[h].Trim() + "," + all_classes[h].Trim());

                }
                taxo_output.Flush();
                taxo_output.Close();

            }


        }



        /// <summary>
        /// Splits on single spaces only and counts tokens whose trimmed length is over two, so
        /// short words and the empty tokens left by repeated spaces are skipped, and tabs do not
        /// separate words. Example: "a big  red fox" splits into "a", "big", "", "red", "fox" and
        /// gives 3. An empty phrase gives 0; a null phrase throws NullReferenceException.
        /// </summary>
        public int Word_Counter (String phrase)
        {
            int count = 0;
            string[] temp_array = phrase.Split(' ');
            foreach (string s in temp_array)
            {
                if (s.Trim().Length > 2)
                {
                    count++;
                }
            }

            return count;
        }


        /// <summary>
        /// Builds training_set_name from main_file followed by file1 to file10 in that order: the
        /// first list goes through Write_List_to_File and each later one through
        /// Append_List_to_File. Each file is read fully before it is written, and an exception from
        /// any step stops the sequence with the earlier files already written.
        /// </summary>
        public void Prepare_training_set(String training_set_name, String main_file, String file1,
                                           String file2, String file3, String file4, 
                                           String file5, String file6, String file7, 
                                           String file8, String file9, String file10)
        {
            Basic_Functions my_function = new Basic_Functions();
            List<String> data = new List<string>();

            data = my_function.Read_File_to_List(main_file);
            my_function.Write_List_to_File(training_set_name, data);
            data.Clear();

            data = my_function.Read_File_to_List(file1);
            my_function.Append_List_to_File(training_set_name, data);
            data.Clear();

            data = my_function.Read_File_to_List(file2);
            my_function.Append_List_to_File(training_set_name, data);
            data.Clear();

            data = my_function.Read_File_to_List(file3);
            my_function.Append_List_to_File(training_set_name, data);
            data.Clear();

            data = my_function.Read_File_to_List(file4);
            my_function.Append_List_to_File(training_set_name, data);
            data.Clear();

            data = my_function.Read_File_to_List(file5);
            my_function.Append_List_to_File(training_set_name, data);
            data.Clear();

            data = my_function.Read_File_to_List(file6);
            my_function.Append_List_to_File(training_set_name, data);
            data.Clear();

            data = my_function.Read_File_to_List(file7);
            my_function.Append_List_to_File(training_set_name, data);
            data.Clear();

            data = my_function.Read_File_to_List(file8);
            my_function.Append_List_to_File(training_set_name, data);
            data.Clear();

            data = my_function.Read_File_to_List(file9);
            my_function.Append_List_to_File(training_set_name, data);
            data.Clear();

            data = my_function.Read_File_to_List(file10);
            my_function.Append_List_to_File(training_set_name, data);
            data.Clear();

           

        }


        /// <summary>
        /// Processes eleven feature files one after another; for each, rows that pass that file's
        /// column test are written to file_NA.txt and file_NB.txt under target_folder, where N is
        /// the file's position. Both outputs get the same rows in the same order and differ only in
        /// the last field, "+1" in A and "-1" in B. An exception in a later file leaves the earlier
        /// pairs written and the later ones absent.
        /// </summary>
        public void Clean_training_set (String file1, String file2, String file3,
                                        String file4, String file5, String file6,
                                        String file7, String file8, String file9,
                                        String file10, String file11, String target_folder)
        {
            Basic_Functions my_functions = new Basic_Functions();

           
            List<String> file_list = new List<string>();

            file_list = my_functions.Read_File_to_List(file1);

            // Paths are joined by plain concatenation with '/': "out" gives "out/file_1A.txt", and
            // "out/" gives "out//file_1A.txt".
            string temp_file1A = target_folder + "/file_1A.txt";
            string temp_file1B = target_folder + "/file_1B.txt";

            List<String> n1 = new List<string>();
            List<String> n2 = new List<string>();
            
            for (int i =0; i < file_list.Count; i++)
            {
                // Rows are split on commas with no quoting rules. An empty or non-numeric tested
                // field makes double.Parse throw FormatException, which ends the whole method, and
                // the parse uses the current culture, so the decimal separator in the file must
                // match it.
                string[] temps = file_list[i].Trim().Split(',');
                string f1 = temps[0].Trim();
                double v1 = double.Parse(f1);

                // File 1 keeps a row only when field 0, the first word count in converted rows, is
                // positive; zero or negative rows reach neither output.
                if (v1 > 0)
                {
                    string num_line = temps[0].Trim();
                    // The loop stops before the last field, so the row's own class is replaced,
                    // not kept: "2,0,5,+7" becomes "2,0,5", then "2,0,5,+1" and "2,0,5,-1". Only
                    // field 0 is trimmed; later fields are copied as they are, and a one-field row
                    // keeps just that field.
                    for (int k = 1; k < temps.Length - 1; k++)
                    {
                        num_line = num_line + "," + temps[k];

                    }
                    n1.Add(num_line + ",+1");
                    n2.Add(num_line + ",-1");

                }


            }

            // Both files are written even when no row passed, with empty lists.
            my_functions.Write_List_to_File(temp_file1A, n1);
            my_functions.Write_List_to_File(temp_file1B, n2);
            file_list.Clear();
            file_list = my_functions.Read_File_to_List(file2);

            string temp_file2A = target_folder + "/file_2A.txt";
            string temp_file2B = target_folder + "/file_2B.txt";

            List<String> n3 = new List<string>();
            List<String> n4 = new List<string>();

            for (int i = 0; i < file_list.Count; i++)
            {
                string[] temps = file_list[i].Trim().Split(',');
                // File 2 tests field 1 instead of field 0 and copies kept rows the same way.
                string f1 = temps[1].Trim();
                double v1 = double.Parse(f1);

                if (v1 > 0)
                {
                    string num_line = temps[0].Trim();
                    for (int k = 1; k < temps.Length - 1; k++)
                    {
                        num_line = num_line + "," + temps[k];

                    }
                    n3.Add(num_line + ",+1");
                    n4.Add(num_line + ",-1");

                }
                
            }

            my_functions.Write_List_to_File(temp_file2A, n3);
            my_functions.Write_List_to_File(temp_file2B, n4);

            file_list.Clear();
            file_list = my_functions.Read_File_to_List(file3);

            string temp_file3A = target_folder + "/file_3A.txt";
            string temp_file3B = target_folder + "/file_3B.txt";

            List<String> n5 = new List<string>();
            List<String> n6 = new List<string>();

            for (int i = 0; i < file_list.Count; i++)
            {
                string[] temps = file_list[i].Trim().Split(',');
                // File 3 keeps a row when field 3 or field 5 is positive, for example 0 and 2.
                // Both are parsed before the test, so a bad value in either throws even when the
                // other would pass.
                string f1 = temps[3].Trim();
                double v1 = double.Parse(f1);

                string f2 = temps[5].Trim();
                double v2 = double.Parse(f2);

                if (v1 > 0 || v2 > 0)
                {
                    string num_line = temps[0].Trim();
                    for (int k = 1; k < temps.Length - 1; k++)
                    {
                        num_line = num_line + "," + temps[k];

                    }
                    n5.Add(num_line + ",+1");
                    n6.Add(num_line + ",-1");

                }

            }

            my_functions.Write_List_to_File(temp_file3A, n5);
            my_functions.Write_List_to_File(temp_file3B, n6);

            file_list.Clear();
            file_list = my_functions.Read_File_to_List(file4);

            string temp_file4A = target_folder + "/file_4A.txt";
            string temp_file4B = target_folder + "/file_4B.txt";

            List<String> n7 = new List<string>();
            List<String> n8 = new List<string>();

            for (int i = 0; i < file_list.Count; i++)
            {
                string[] temps = file_list[i].Trim().Split(',');
                // Files 4, 5, 7 and 8 count how many of fields 0 to 4 are positive and keep rows
                // with at least two. Example: 3,0,1,0,0 counts 2 and is kept; 3,0,0,0,0 counts 1
                // and is dropped.
                int fcount_for_4 = 0;

                string f1 = temps[0].Trim();
                double v1 = double.Parse(f1);
                if (v1 > 0)
                {
                    fcount_for_4++;
                }

                string f2 = temps[1].Trim();
                double v2 = double.Parse(f2);
                if (v2 > 0)
                {
                    fcount_for_4++;
                }

                // Fields 2 to 4 are parsed without Trim; double.Parse accepts leading and trailing
                // white space by default, so they parse the same as the trimmed fields.
                string f3 = temps[2];
                double v3 = double.Parse(f3);
                if (v3 > 0)
                {
                    fcount_for_4++;
                }

                string f4 = temps[3];
                double v4 = double.Parse(f4);
                if (v4 > 0)
                {
                    fcount_for_4++;
                }

                string f5 = temps[4];
                double v5 = double.Parse(f5);
                if (v5 > 0)
                {
                    fcount_for_4++;
                }

                if (fcount_for_4 >= 2 )
                {
                    string num_line = temps[0].Trim();
                    for (int k = 1; k < temps.Length - 1; k++)
                    {
                        num_line = num_line + "," + temps[k];

                    }
                    n7.Add(num_line + ",+1");
                    n8.Add(num_line + ",-1");

                }

            }

            my_functions.Write_List_to_File(temp_file4A, n7);
            my_functions.Write_List_to_File(temp_file4B, n8);

            file_list.Clear();
            file_list = my_functions.Read_File_to_List(file5);

            string temp_file5A = target_folder + "/file_5A.txt";
            string temp_file5B = target_folder + "/file_5B.txt";

            List<String> n9 = new List<string>();
            List<String> n10 = new List<string>();

            for (int i = 0; i < file_list.Count; i++)
            {
                string[] temps = file_list[i].Trim().Split(',');
                // File 5 uses the same two-of-five rule as file 4.
                int fcount_for_5 = 0;


                string f1 = temps[0].Trim();
                double v1 = double.Parse(f1);
                if (v1 > 0)
                {
                    fcount_for_5++;
                }

                string f2 = temps[1].Trim();
                double v2 = double.Parse(f2);
                if (v2 > 0)
                {
                    fcount_for_5++;
                }

                string f3 = temps[2];
                double v3 = double.Parse(f3);
                if (v3 > 0)
                {
                    fcount_for_5++;
                }

                string f4 = temps[3];
                double v4 = double.Parse(f4);
                if (v4 > 0)
                {
                    fcount_for_5++;
                }

                string f5 = temps[4];
                double v5 = double.Parse(f5);
                if (v5 > 0)
                {
                    fcount_for_5++;
                }

                if (fcount_for_5 >= 2 )
                {
                    string num_line = temps[0].Trim();
                    for (int k = 1; k < temps.Length - 1; k++)
                    {
                        num_line = num_line + "," + temps[k];

                    }
                    n9.Add(num_line + ",+1");
                    n10.Add(num_line + ",-1");

                }

            }

            my_functions.Write_List_to_File(temp_file5A, n9);
            my_functions.Write_List_to_File(temp_file5B, n10);

            file_list.Clear();
            file_list = my_functions.Read_File_to_List(file6);

            string temp_file6A = target_folder + "/file_6A.txt";
            string temp_file6B = target_folder + "/file_6B.txt";

            List<String> n11 = new List<string>();
            List<String> n12 = new List<string>();


             

            for (int i = 0; i < file_list.Count; i++)
            {
                string[] temps = file_list[i].Trim().Split(',');
                int fcount_for_6 = 0;

                string f1 = temps[0].Trim();
                double v1 = double.Parse(f1);
                if (v1 > 0)
                {
                    fcount_for_6++;
                }

                string f2 = temps[1].Trim();
                double v2 = double.Parse(f2);
                if (v2 > 0)
                {
                    fcount_for_6++;
                }

                string f3 = temps[2];
                double v3 = double.Parse(f3);
                if (v3 > 0)
                {
                    fcount_for_6++;
                }

                string f4 = temps[3];
                double v4 = double.Parse(f4);
                if (v4 > 0)
                {
                    fcount_for_6++;
                }

                string f5 = temps[4];
                double v5 = double.Parse(f5);
                if (v5 > 0)
                {
                    fcount_for_6++;
                }

                // File 6 also needs field 25 to be positive on top of the two-of-five count; in
                // converted rows that is the column read as control_flow. A row with fewer than 26
                // fields throws IndexOutOfRangeException here.
                string f6 = temps[25];
                double v6 = double.Parse(f6);

                if (fcount_for_6 >= 2 && v6 > 0)
                {
                    string num_line = temps[0].Trim();
                    for (int k = 1; k < temps.Length - 1; k++)
                    {
                        num_line = num_line + "," + temps[k];

                    }
                    n11.Add(num_line + ",+1");
                    n12.Add(num_line + ",-1");

                }

            }

            my_functions.Write_List_to_File(temp_file6A, n11);
            my_functions.Write_List_to_File(temp_file6B, n12);

            file_list.Clear();
            file_list = my_functions.Read_File_to_List(file7);

            string temp_file7A = target_folder + "/file_7A.txt";
            string temp_file7B = target_folder + "/file_7B.txt";

            List<String> n13 = new List<string>();
            List<String> n14 = new List<string>();

            for (int i = 0; i < file_list.Count; i++)
            {
                string[] temps = file_list[i].Trim().Split(',');
                int fcount_for_7 = 0;

                string f1 = temps[0].Trim();
                double v1 = double.Parse(f1);
                if (v1 > 0)
                {
                    fcount_for_7++;
                }

                string f2 = temps[1].Trim();
                double v2 = double.Parse(f2);
                if (v2 > 0)
                {
                    fcount_for_7++;
                }

                string f3 = temps[2];
                double v3 = double.Parse(f3);
                if (v3 > 0)
                {
                    fcount_for_7++;
                }

                string f4 = temps[3];
                double v4 = double.Parse(f4);
                if (v4 > 0)
                {
                    fcount_for_7++;
                }

                string f5 = temps[4];
                double v5 = double.Parse(f5);
                if (v5 > 0)
                {
                    fcount_for_7++;
                }

                // File 7 uses the plain two-of-five rule.
                if (fcount_for_7 >= 2)
                {
                    string num_line = temps[0].Trim();
                    for (int k = 1; k < temps.Length - 1; k++)
                    {
                        num_line = num_line + "," + temps[k];

                    }
                    n13.Add(num_line + ",+1");
                    n14.Add(num_line + ",-1");

                }

            }

            my_functions.Write_List_to_File(temp_file7A, n13);
            my_functions.Write_List_to_File(temp_file7B, n14);

            file_list.Clear();
            file_list = my_functions.Read_File_to_List(file8);

            string temp_file8A = target_folder + "/file_8A.txt";
            string temp_file8B = target_folder + "/file_8B.txt";

            List<String> n15 = new List<string>();
            List<String> n16 = new List<string>();

            for (int i = 0; i < file_list.Count; i++)
            {
                string[] temps = file_list[i].Trim().Split(',');
                int fcount_for_8 = 0;

                string f1 = temps[0].Trim();
                double v1 = double.Parse(f1);
                if (v1 > 0)
                {
                    fcount_for_8++;
                }

                string f2 = temps[1].Trim();
                double v2 = double.Parse(f2);
                if (v2 > 0)
                {
                    fcount_for_8++;
                }

                string f3 = temps[2];
                double v3 = double.Parse(f3);
                if (v3 > 0)
                {
                    fcount_for_8++;
                }

                string f4 = temps[3];
                double v4 = double.Parse(f4);
                if (v4 > 0)
                {
                    fcount_for_8++;
                }

                string f5 = temps[4];
                double v5 = double.Parse(f5);
                if (v5 > 0)
                {
                    fcount_for_8++;
                }


                // File 8 uses the plain two-of-five rule as well.
                if (fcount_for_8 >= 2 )
                {
                    string num_line = temps[0].Trim();
                    for (int k = 1; k < temps.Length - 1; k++)
                    {
                        num_line = num_line + "," + temps[k];

                    }
                    n15.Add(num_line + ",+1");
                    n16.Add(num_line + ",-1");

                }

            }

            my_functions.Write_List_to_File(temp_file8A, n15);
            my_functions.Write_List_to_File(temp_file8B, n16);

            file_list.Clear();
            file_list = my_functions.Read_File_to_List(file9);

            string temp_file9A = target_folder + "/file_9A.txt";
            string temp_file9B = target_folder + "/file_9B.txt";

            List<String> n17 = new List<string>();
            List<String> n18 = new List<string>();

            for (int i = 0; i < file_list.Count; i++)
            {
                string[] temps = file_list[i].Trim().Split(',');

                

                // Files 9 and 10 use >= 0, so a row is kept whenever its tested field is zero or
                // positive, and only a negative value drops it. File 9 tests field 2, the column
                // One_VS_All_for_Single_Text reads as code_examples.
                string f1 = temps[2];
                double v1 = double.Parse(f1);
                if (v1 >= 0)
                {
                    string num_line = temps[0].Trim();
                    for (int k = 1; k < temps.Length - 1; k++)
                    {
                        num_line = num_line + "," + temps[k];

                    }
                    n17.Add(num_line + ",+1");
                    n18.Add(num_line + ",-1");

                }

            }

            my_functions.Write_List_to_File(temp_file9A, n17);
            my_functions.Write_List_to_File(temp_file9B, n18);

            file_list.Clear();
            file_list = my_functions.Read_File_to_List(file10);

            string temp_file10A = target_folder + "/file_10A.txt";
            string temp_file10B = target_folder + "/file_10B.txt";

            List<String> n19 = new List<string>();
            List<String> n20 = new List<string>();

            for (int i = 0; i < file_list.Count; i++)
            {
                string[] temps = file_list[i].Trim().Split(',');



                // File 10 tests field 4, the column read as environment, with the same >= 0 rule.
                string f1 = temps[4];
                double v1 = double.Parse(f1);
                if (v1 >= 0)
                {
                    string num_line = temps[0].Trim();
                    for (int k = 1; k < temps.Length - 1; k++)
                    {
                        num_line = num_line + "," + temps[k];

                    }
                    n19.Add(num_line + ",+1");
                    n20.Add(num_line + ",-1");

                }
            }

            my_functions.Write_List_to_File(temp_file10A, n19);
            my_functions.Write_List_to_File(temp_file10B, n20);

            file_list.Clear();
            file_list = my_functions.Read_File_to_List(file11);

            string temp_file11A = target_folder + "/file_11A.txt";
            string temp_file11B = target_folder + "/file_11B.txt";

            List<String> n21 = new List<string>();
            List<String> n22 = new List<string>();

            for (int i = 0; i < file_list.Count; i++)
            {
                string[] temps = file_list[i].Trim().Split(',');

                int fcount_for_11 = 0;

                string f1 = temps[0].Trim();
                double v1 = double.Parse(f1);
                if (v1 > 0)
                {
                    fcount_for_11++;
                }

                string f2 = temps[1].Trim();
                double v2 = double.Parse(f2);
                if (v2 > 0)
                {
                    fcount_for_11++;
                }

                string f3 = temps[2];
                double v3 = double.Parse(f3);
                if (v3 > 0)
                {
                    fcount_for_11++;
                }

                string f4 = temps[3];
                double v4 = double.Parse(f4);
                if (v4 > 0)
                {
                    fcount_for_11++;
                }

                string f5 = temps[4];
                double v5 = double.Parse(f5);
                if (v5 > 0)
                {
                    fcount_for_11++;
                }

                // File 11 pairs the two-of-five count with a positive field 24, the column read as
                // ref_feature; as with file 6, a row with too few fields throws.
                string f6 = temps[24];
                double v6 = double.Parse(f6);
                if (fcount_for_11 >= 2 && v6 > 0)
                {
                    string num_line = temps[0].Trim();
                    for (int k = 1; k < temps.Length - 1; k++)
                    {
                        num_line = num_line + "," + temps[k];

                    }
                    n21.Add(num_line + ",+1");
                    n22.Add(num_line + ",-1");

                }
            }

            my_functions.Write_List_to_File(temp_file11A, n21);
            my_functions.Write_List_to_File(temp_file11B, n22);

            file_list.Clear();

        }

               
        /// <summary>
        /// Scores textfile against train4, train5, train7 and train8 in that order and returns
        /// "Class-N#probability" for the highest probability, N being 4, 5, 7 or 8. A model counts
        /// only when the first line of its output has more than two characters and a '#'; the text
        /// after '#' is its probability. With no usable output the result stays "Class-12#0.5".
        /// </summary>
        public string Train_Four_Classes_4_5_7_8(string textfile, string train4, string train5,string train7, string train8)
        {
            Accord_svm my_svm = new Accord_svm();
            // Joining 0.5 to text uses the current culture, so the decimal separator follows it,
            // as it does for every probability written below.
            string max_probablity = "Class-12#" + 0.5;
            // max_prob and each Prob start at -1, so a model with no usable output never wins; the
            // strict > keeps the earlier model on a tie, for example Class-4 over Class-5 when
            // both give 0.8.
            double max_prob = -1;
            try
            {
                List<string> output = new List<string>();
                //CLASS / CATEGORY 4
                output = my_svm.Classification_Test(train4, textfile);
                double Prob4 = -1;
                int class_id4 = -1;
                // Example: output "1#0.82" splits into "1" and "0.82", giving Prob4 = 0.82 and
                // class_id4 = 1. An empty output list makes output[0] throw, and the catch then
                // returns the best result found so far.
                if (output[0].Trim().Length > 2 && output[0].Contains("#"))
                {
                    string[] ress = output[0].Trim().Split('#');
                    // The probability is parsed before the id, so a non-integer id throws after
                    // Prob4 is set, and the comparison below is skipped because control jumps to
                    // the catch.
                    Prob4 = double.Parse(ress[1].Trim());
                    class_id4 = int.Parse(ress[0].Trim());
                }
                if (Prob4 > max_prob)
                {
                    max_prob = Prob4;
                    max_probablity = "Class-4#" + Prob4;
                }


                //CLASS/CATEGORY 5
                List<string> output5 = new List<string>();
                // Models run in a fixed order; once any step throws, the later models never run.
                output5 = my_svm.Classification_Test(train5, textfile);
                double Prob5 = -1;
                int class_id5 = -1;
                if (output5[0].Trim().Length > 2 && output5[0].Contains("#"))
                {
                    string[] ress = output5[0].Trim().Split('#');
                    Prob5 = double.Parse(ress[1].Trim());
                    class_id5 = int.Parse(ress[0].Trim());
                }
                if (Prob5 > max_prob)
                {
                    max_prob = Prob5;
                    max_probablity = "Class-5#" + Prob5;
                }




                //CLASS/CATEGORY 7
                List<string> output7 = new List<string>();
                output7 = my_svm.Classification_Test(train7, textfile);
                double Prob7 = -1;
                int class_id7 = -1;
                if (output7[0].Trim().Length > 2 && output7[0].Contains("#"))
                {
                    string[] ress7 = output7[0].Trim().Split('#');
                    Prob7 = double.Parse(ress7[1].Trim());
                    class_id7 = int.Parse(ress7[0].Trim());
                }
                if (Prob7 > max_prob)
                {
                    max_prob = Prob7;
                    max_probablity = "Class-7#" + Prob7;
                }



                //CLASS/CATEGORY 8
                List<string> output8 = new List<string>();
                output8 = my_svm.Classification_Test(train8, textfile);
                double Prob8 = -1;
                int class_id8 = -1;
                if (output8[0].Trim().Length > 2 && output8[0].Contains("#"))
                {
                    string[] ress8 = output8[0].Trim().Split('#');
                    Prob8 = double.Parse(ress8[1].Trim());
                    class_id8 = int.Parse(ress8[0].Trim());
                }
                if (Prob8 > max_prob)
                {
                    max_prob = Prob8;
                    max_probablity = "Class-8#" + Prob8;
                }

            }
            catch (Exception e)
            {


            }


            return max_probablity;
        }



        /// <summary>
        /// Works like Train_Four_Classes_4_5_7_8 for three models, but the winner is labelled with
        /// the caller's name CNA, CNB or CNC; the "Class-12#0.5" default still applies when none
        /// gives usable output.
        /// </summary>
        public string Train_Three_Classes(string textfile, string trainA, string trainB,
                                          string trainC, string CNA, string CNB, string CNC)
        {
            Accord_svm my_svm = new Accord_svm();
            string max_probablity = "Class-12#" + 0.5;
            double max_prob = -1;
            try
            {
                List<string> outputA = new List<string>();
                outputA = my_svm.Classification_Test(trainA, textfile);
                double ProbA = -1;
                int class_idA = -1;
                // Same usability test as the four-model version: more than two characters and a
                // '#' in the first output line.
                if (outputA[0].Trim().Length > 2 && outputA[0].Contains("#"))
                {
                    string[] ress = outputA[0].Trim().Split('#');
                    ProbA = double.Parse(ress[1].Trim());
                    class_idA = int.Parse(ress[0].Trim());
                }
                if (ProbA > max_prob)
                {
                    max_prob = ProbA;
                    // The label is the caller's name joined to the probability text, for example
                    // "Class-2#0.71" when CNA is "Class-2".
                    max_probablity = CNA + "#" + ProbA;
                }

                List<string> outputB = new List<string>();
                outputB = my_svm.Classification_Test(trainB, textfile);
                double ProbB = -1;
                int class_idB = -1;
                if (outputB[0].Trim().Length > 2 && outputB[0].Contains("#"))
                {
                    string[] ress = outputB[0].Trim().Split('#');
                    ProbB = double.Parse(ress[1].Trim());
                    class_idB = int.Parse(ress[0].Trim());
                }
                if (ProbB > max_prob)
                {
                    max_prob = ProbB;
                    max_probablity = CNB + "#" + ProbB;
                }

                List<string> outputC = new List<string>();
                outputC = my_svm.Classification_Test(trainC, textfile);
                double ProbC = -1;
                int class_idC = -1;
                if (outputC[0].Trim().Length > 2 && outputC[0].Contains("#"))
                {
                    string[] ress = outputC[0].Trim().Split('#');
                    ProbC = double.Parse(ress[1].Trim());
                    class_idC = int.Parse(ress[0].Trim());
                }
                if (ProbC > max_prob)
                {
                    max_prob = ProbC;
                    max_probablity = CNC + "#" + ProbC;
                }

                 

            }
            catch (Exception e)
            {



            }

            return max_probablity;
        }
        

        /// <summary>
        /// Two-model version of the same selection; a tie goes to trainA, since trainB must be
        /// strictly higher.
        /// </summary>
        public string Train_Two_Classes (string textfile, string trainA, string trainB, 
                                         string CNA, string CNB)
        {
            Accord_svm my_svm = new Accord_svm();
            // Returned when neither model gives usable output or the first call throws.
            string max_probablity = "Class-12#" + 0.5;
            double max_prob = -1;
            try
            {
                List<string> outputA = new List<string>();
                outputA = my_svm.Classification_Test(trainA, textfile);
                double ProbA = -1;
                int class_idA = -1;
                if (outputA[0].Trim().Length > 2 && outputA[0].Contains("#"))
                {
                    string[] ress = outputA[0].Trim().Split('#');
                    ProbA = double.Parse(ress[1].Trim());
                    class_idA = int.Parse(ress[0].Trim());
                }
                if (ProbA > max_prob)
                {
                    max_prob = ProbA;
                    max_probablity = CNA + "#"+ ProbA; 
                }

                List<string> outputB = new List<string>();
                outputB = my_svm.Classification_Test(trainB, textfile);
                double ProbB = -1;
                int class_idB = -1;
                if (outputB[0].Trim().Length > 2 && outputB[0].Contains("#"))
                {
                    string[] ress = outputB[0].Trim().Split('#');
                    ProbB = double.Parse(ress[1].Trim());
                    class_idB = int.Parse(ress[0].Trim());
                }
                if (ProbB > max_prob)
                {
                    max_prob = ProbB;
                    max_probablity = CNB + "#"+ ProbB;
                }



            }
            catch (Exception e)
            {



            }

            return max_probablity;
        }


        /// <summary>
        /// Runs one model and returns CNA + "#" + probability, or an empty string when the output
        /// is too short, has no '#', or any step throws.
        /// </summary>
        public string Train_ONE_Class(string textfile, string trainA, string CNA)
        {
            Accord_svm my_svm = new Accord_svm();
            // Empty rather than a Class-12 default, so callers can tell that no score was
            // obtained.
            string max_probablity = "";
            try
            {
                List<string> outputA = new List<string>();
                outputA = my_svm.Classification_Test(trainA, textfile);
                double ProbA = -1;
                int class_idA = -1;
                if (outputA[0].Trim().Length > 2 && outputA[0].Contains("#"))
                {
                    string[] ress = outputA[0].Trim().Split('#');
                    ProbA = double.Parse(ress[1].Trim());
                    class_idA = int.Parse(ress[0].Trim());
                    // Assigned only after both parses succeed, so an output whose id or
                    // probability fails to parse also yields the empty string.
                    max_probablity = CNA + "#" + ProbA;
                }

            }
            catch (Exception e)
            {


            }

            return max_probablity;
        }

        /// <summary>
        /// Routes one feature file to a single classifier or a group of them. The checks run in a
        /// fixed order (references, then code examples, then control flow, then environment, then
        /// the combined branch), and only the first match is used. Reordering these checks changes
        /// which category wins when several features are non-zero.
        /// </summary>
        public string One_VS_All_for_Single_Text(string textfile, string train1, string train2,
                                          string train3, string train4, string train5, 
                                          string train6, string train7, string train8, 
                                          string train9, string train10, string train11)
        { 
            Accord_svm my_svm = new Accord_svm();
            string final_decision = "";

            Basic_Functions my_functions = new Basic_Functions();

            // The whole file is read as one string and split on commas, so line breaks do not
            // separate fields. It must hold at least 26 fields or the reads of fields 24 and 25
            // throw, and a non-numeric value in any of the eight fields read makes double.Parse
            // throw, with nothing here to catch it.
            string data_text = my_functions.Read_File_to_String(textfile);
            string[] my_array = data_text.Split(',');

            // Each field is named for the category it routes to. Fields 0 to 5 are the word counts
            // of the task, concept, coding element, glossary, version control and directive
            // keyphrases, as Convert_data_for_classification lays them out.
            double functionality = double.Parse(my_array[0].Trim());
            double concepts = double.Parse(my_array[1].Trim());            
            double code_examples = double.Parse(my_array[2].Trim());
            double purpose = double.Parse(my_array[3].Trim());
            // directives reads field 5 and environment field 4, so these two assignments are out
            // of index order.
            double directives = double.Parse(my_array[5].Trim());
            double environment = double.Parse(my_array[4].Trim());
                       
            // Fields 24 and 25 are the last two copied parts of a converted row; fields 6 to 23
            // are not read here.
            double ref_feature = double.Parse(my_array[24].Trim());
            double control_flow = double.Parse(my_array[25].Trim());

            // -1.5 marks a category that was not scored, either because its classifier did not run
            // or because Train_ONE_Class returned an empty string; the report prints it as it
            // stands.
            double class_1_probN = -1.5;
            double class_2_probN = -1.5;
            double class_3_probN = -1.5;
            double class_4_probN = -1.5;
            double class_5_probN = -1.5;
            double class_6_probN = -1.5;
            double class_7_probN = -1.5;
            double class_8_probN = -1.5;
            double class_9_probN = -1.5;
            double class_10_probN = -1.5;
            double class_11_probN = -1.5;
           

            // A ref_feature of even 1 sends the text to the Class-11 model alone, so counts such
            // as functionality 5 or control_flow 2 are never scored on this path.
            if (ref_feature > 0)
            {
                // The Class-11 score is stored in class_11_probN, so the report shows it on the
                // Class-11 line.
                final_decision = Train_ONE_Class(textfile, train11, "Class-11");
                string[] finalAA = final_decision.Split('#');
                // Train_ONE_Class returns an empty string when the classifier output has no '#'
                // or it fails; the category then keeps -1.5, as one that was never scored.
                double finalAAA = finalAA.Length > 1 ? double.Parse(finalAA[1].Trim()) : -1.5;
                class_11_probN = finalAAA;
            }
           
            else if (code_examples > ((functionality + 0.1) / 2) && code_examples > ((concepts + 0.1) / 2)
                    && control_flow == 0)
            {
                // Reached when code_examples exceeds half of functionality + 0.1 and half of
                // concepts + 0.1 while control_flow is zero. Example: functionality 3, concepts 1
                // and code_examples 2 give limits 1.55 and 0.55, so 2 passes; code_examples 0
                // never passes, since 0 is not above 0.05.
                final_decision = Train_ONE_Class(textfile, train9, "Class-9");
                string[] finalAA = final_decision.Split('#');
                double finalAAA = finalAA.Length > 1 ? double.Parse(finalAA[1].Trim()) : -1.5;
                class_9_probN = finalAAA;
            }
            

            else if (control_flow > 0)
            {                
                // Any positive control_flow lands here once references are zero, including texts
                // whose code count would have passed the test above, since that test needs
                // control_flow to be zero.
                final_decision = Train_ONE_Class(textfile, train6, "Class-6");
                string[] finalAA = final_decision.Split('#');
                double finalAAA = finalAA.Length > 1 ? double.Parse(finalAA[1].Trim()) : -1.5;
                // Only the Class-6 line of the report gets a score on this path; every other
                // category prints -1.5.
                class_6_probN = finalAAA;
            }

            else if (environment > 0)
            {
                // Environment decides only after references, code examples and control flow have
                // all failed, and then Class-10 is the only model run.
                final_decision = Train_ONE_Class(textfile, train10, "Class-10");
                string[] finalAA = final_decision.Split('#');
                double finalAAA = finalAA.Length > 1 ? double.Parse(finalAA[1].Trim()) : -1.5;
                class_10_probN = finalAAA;
            }

            else
            {

                // This is the combined branch. Each present feature scores its classifier, and the
                // highest score wins. max_valueAA starts at -1.5, so any scored category replaces
                // the empty max_class.
                double max_valueAA = -1.5;
                // These hold this branch's scores; each matching probN copy is set only for a
                // classifier that actually ran.
                double class_1_prob = -1.5;
                double class_2_prob = -1.5;
                double class_3_prob = -1.5;
                double class_4_prob = -1.5;
                double class_5_prob = -1.5;
                double class_7_prob = -1.5;
                double class_8_prob = -1.5;
                double class_9_prob = -1.5;
                // max_class takes the "Class-N#score" text of whichever category last raised
                // max_valueAA.
                string max_class = "";


                //1) Funcionality 

               
                if (functionality == 0)
                {
                    //Not contains the feature
                    class_1_prob = -1.5;
                }
                else
                {
                    //contains all features
                    string decisionA = Train_ONE_Class(textfile, train1, "Class-1");
                    string[] finalAA = decisionA.Split('#');
                    // An empty decision splits into one element, so the ternary gives -1.5, which
                    // cannot beat the starting max_valueAA of -1.5.
                    double finalAAA = finalAA.Length > 1 ? double.Parse(finalAA[1].Trim()) : -1.5;
                    // Raw scores are compared, as in the single-classifier branches, so the
                    // highest score wins.
                    class_1_prob = finalAAA;
                    // Strict > means a later category must beat, not match, the current best: with
                    // Class-1 at 0.6 and Class-2 at 0.6, Class-1 stays.
                    if (class_1_prob > max_valueAA)
                    {
                        max_valueAA = class_1_prob;
                        max_class = "Class-1#" + class_1_prob;
                    }
                    class_1_probN = class_1_prob;

                }



                //2) Concepts

                
                if (concepts == 0)
                {
                    //Not contains the feature
                    class_2_prob = -1.5;
                }
                else
                {
                    //contains all features
                    string decisionA = Train_ONE_Class(textfile, train2, "Class-2");
                    string[] finalAA = decisionA.Split('#');
                    double finalAAA = finalAA.Length > 1 ? double.Parse(finalAA[1].Trim()) : -1.5;
                    class_2_prob = finalAAA;
                    if (class_2_prob > max_valueAA)
                    {
                        max_valueAA = class_2_prob;
                        max_class = "Class-2#" + class_2_prob;
                    }
                    class_2_probN = class_2_prob;

                }

                //3) Code Examples

                
                if ((code_examples > 0) && (class_9_probN== -1.5))
                {

                    // Inside this branch class_9_probN is still -1.5, because only the Class-9
                    // branch of the chain assigns it earlier, so the test reduces to code_examples
                    // > 0. A code count that failed the half rule above is therefore still scored
                    // here against the other categories.
                    string decisionF = Train_ONE_Class(textfile, train9, "Class-9");
                    string[] finalFF = decisionF.Split('#');
                    double finalFFF = finalFF.Length > 1 ? double.Parse(finalFF[1].Trim()) : -1.5;
                    class_9_prob = finalFFF;

                    if (class_9_prob > max_valueAA)
                    {
                        max_valueAA = class_9_prob;
                        max_class = "Class-9#" + class_9_prob;
                    }
                    class_9_probN = class_9_prob;

                }
                
                //4) Directives

                
                if (directives == 0)
                {
                    //Not contains the feature
                    class_3_prob = -1.5;
                }
                else
                {
                    //contains all features
                    string decisionA = Train_ONE_Class(textfile, train3, "Class-3");
                    // Class-3 is scored from field 5 and competes with whatever Class-1, Class-2
                    // or Class-9 has already set as the maximum.
                    string[] finalAA = decisionA.Split('#');
                    double finalAAA = finalAA.Length > 1 ? double.Parse(finalAA[1].Trim()) : -1.5;
                    class_3_prob = finalAAA;
                    if (class_3_prob > max_valueAA)
                    {
                        max_valueAA = class_3_prob;
                        max_class = "Class-3#" + class_3_prob;
                    }
                    class_3_probN = class_3_prob;

                }

                // 5) Purpose & Rationale
               
                if (purpose == 0)
                {
                    //Not contains the feature
                    class_4_prob = -1.5;
                    // A zero purpose count skips the four models 4, 5, 7 and 8 together; a
                    // non-zero count runs all four one after another.
                    class_5_prob = -1.5;
                    class_7_prob = -1.5;
                    class_8_prob = -1.5;
                }
                else
                {
                    //contains all features
                    string decisionA4 = Train_ONE_Class(textfile, train4, "Class-4");
                    // The four results are compared with the running maximum in the order 4, 5, 7,
                    // 8, so a tie goes to the earliest of them or to any category scored before
                    // them.
                    string[] finalAA4 = decisionA4.Split('#');
                    double finalAAA4 = finalAA4.Length > 1 ? double.Parse(finalAA4[1].Trim()) : -1.5;
                    class_4_prob = finalAAA4;
                    if (class_4_prob > max_valueAA)
                    {
                        max_valueAA = class_4_prob;
                        max_class = "Class-4#" + class_4_prob;
                    }
                    // Assigned whatever the score, so the report shows -1.5 alike for a model that
                    // gave nothing usable and one that never ran.
                    class_4_probN = class_4_prob;

                    string decisionA5 = Train_ONE_Class(textfile, train5, "Class-5");
                    string[] finalAA5 = decisionA5.Split('#');
                    double finalAAA5 = finalAA5.Length > 1 ? double.Parse(finalAA5[1].Trim()) : -1.5;
                    class_5_prob = finalAAA5;
                    if (class_5_prob > max_valueAA)
                    {
                        max_valueAA = class_5_prob;
                        max_class = "Class-5#" + class_5_prob;
                    }
                    class_5_probN = class_5_prob;

                    string decisionA7 = Train_ONE_Class(textfile, train7, "Class-7");
                    string[] finalAA7 = decisionA7.Split('#');
                    double finalAAA7 = finalAA7.Length > 1 ? double.Parse(finalAA7[1].Trim()) : -1.5;
                    class_7_prob = finalAAA7;
                    if (class_7_prob > max_valueAA)
                    {
                        max_valueAA = class_7_prob;
                        max_class = "Class-7#" + class_7_prob;
                    }
                    class_7_probN = class_7_prob;

                    string decisionA8 = Train_ONE_Class(textfile, train8, "Class-8");
                    string[] finalAA8 = decisionA8.Split('#');
                    double finalAAA8 = finalAA8.Length > 1 ? double.Parse(finalAA8[1].Trim()) : -1.5;
                    class_8_prob = finalAAA8;
                    if (class_8_prob > max_valueAA)
                    {
                        max_valueAA = class_8_prob;
                        max_class = "Class-8#" + class_8_prob;
                    }
                    class_8_probN = class_8_prob;

                }


                // final_decision is still empty here, since only the other branches of the chain
                // assign it, so max_class is always taken; it stays empty when no category scored
                // above -1.5.
                if (final_decision.Trim().Length == 0)
                {
                    final_decision = max_class;
                }
            }
            // Runs after the chain and overrides its decision when all eight fields are zero; such
            // a text reaches the combined branch, runs no classifier and would otherwise return an
            // empty decision. The result uses " # " with spaces, unlike the "Class-N#p" form of
            // the other decisions.
            if ((functionality == 0) && (concepts == 0) && (code_examples == 0) && (directives == 0)
                        && (purpose == 0) && (environment == 0) && (ref_feature == 0) && (control_flow == 0))
            {
                final_decision = "Class-12 # 1.0";
            }
            // The per-category report lists the N values, the raw scores of the classifiers that
            // ran.
            string max_and_other_class_values = "\n Class-1 (Functionality & Behavior) = " + class_1_probN
                                                + "\n Class-2 (Concepts) = " + class_2_probN
                                                + "\n Class-3 (Directives) = " + class_3_probN
                                                + "\n Class-4 (Purpose & Rationale) = " + class_4_probN
                                                + "\n Class-5 (Quality Attributes & Internal Aspects) = " + class_5_probN
                                                + "\n Class-6 (Control-Flow) = " + class_6_probN
                                                + "\n Class-7 (Structure) = " + class_7_probN
                                                + "\n Class-8 (Pattern) = " + class_8_probN
                                                + "\n Class-9 (Code Examples) = " + class_9_probN
                                                + "\n Class-10 (Environment) = " + class_10_probN
                                                + "\n Class-11 (References) = " + class_11_probN
                                                + "\n Class-12 (Non-Information) = NA";

            // The text begins with a line break and the chosen decision, which may be "Class-N#p",
            // "Class-12 # 1.0" or empty when the chosen classifier gave nothing usable, followed
            // by a heading and one line per category; callers needing the number must parse it out
            // of this text.
            return "\n Finally Identified Class and Classification Probability => " + final_decision + "\n\n CLASS and EXTRACTED PROBABILITIES for ALL CLASSES \n" + max_and_other_class_values;

        }




    }


    
}
