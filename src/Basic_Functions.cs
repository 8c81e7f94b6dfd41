/*
 * Reads and writes text files for the rest of the program: whole-file and line-by-line readers
 * that return a string, a set-like dictionary or a filtered list; writers that overwrite or append
 * lists and single lines; and a formatter that turns the first line of a feature file into a
 * display string. The methods share no state, so they can be called in any order. Most catch every
 * exception and return what they had so far or stop writing, while READ_FILE_Sentence_Level,
 * append_String_Line_to_File and display_basic_features let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using java.util;
using System.IO;
namespace Taxonomy_Classificaion
{
    class Basic_Functions
    {
        /// <summary>
        /// Reads a File
        /// </summary>
        /// <param name="SourceFile"></param>
        /// <returns></returns>
        public String Read_File_to_String(string SourceFile)
        {
            // Stays empty unless ReadToEnd succeeds, so a missing or unreadable file yields an
            // empty string rather than an exception.
            string Text = "";

            try
            {
                using (StreamReader sr = new StreamReader(SourceFile))
                {

                    String line = sr.ReadToEnd();
                    Text = line;

                }
            }
            catch (Exception ex)
            {

            }
            return Text;
        }



        /// <summary>
        /// Appends a line to the existing file
        /// </summary>
        /// <param name="TargetFile"></param>
        /// <param name="TEXT"></param>
        public void append_String_Line_to_File(string TargetFile, string TEXT)
        {
            // File.AppendText creates the file when it does not exist, and TEXT is added as one
            // line at the end.
            using (StreamWriter outputFile = File.AppendText(TargetFile))
            {
                outputFile.WriteLine(TEXT);
                outputFile.Flush();
                outputFile.Close();

            }

        }




        /// <summary>
        /// Prints an ArrayList to a File
        /// </summary>
        /// <param name="list1"></param>
        /// <param name="TargetFileName"></param>
        public void Write_List_to_File(string TargetFileName, List<string> list1)
        {
            try
            {
                // Opened without the append flag, so an existing file is replaced; each entry is
                // trimmed and written on its own line.
                System.IO.TextWriter tw = new StreamWriter(TargetFileName);
                for (int i = 0; i < list1.Count; i++)
                {

                    tw.WriteLine((list1[i].Trim()));


                }

                tw.Flush();
                tw.Close();

            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Appends an ArrayList to a File
        /// </summary>
        /// <param name="list1"></param>
        /// <param name="TargetFileName"></param>
        public void Append_List_to_File(string TargetFileName, List<string> list1)
        {
            try
            {
                // The true argument appends to an existing file or creates a new one; entries are
                // trimmed as in Write_List_to_File.
                System.IO.TextWriter tw = new StreamWriter(TargetFileName, true);
                for (int i = 0; i < list1.Count; i++)
                {

                    tw.WriteLine((list1[i].Trim()));


                }

                tw.Flush();
                tw.Close();

            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Prints an ArrayList to a File
        /// </summary>
        /// <param name="list1"></param>
        /// <param name="TargetFileName"></param>
        public void Write_ArrayList_to_File(ArrayList list1, string TargetFileName)
        {
            try
            {
                System.IO.TextWriter tw = new StreamWriter(TargetFileName);
                for (int i = 0; i < list1.size(); i++)
                {


                    // WriteLine(object) writes each element's string form without trimming, unlike
                    // the two List writers.
                    tw.WriteLine(list1.get(i));

                }

                tw.Flush();
                tw.Close();

            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Read a File and returns the sentences
        /// </summary>
        /// <param name="Filename1"></param>
        /// <returns></returns>
        public string READ_FILE_Sentence_Level(string Filename1)
        {
            string Return_Text = "";
            string line = "";
            StreamReader sr99 = new StreamReader(Filename1);
            while ((line = sr99.ReadLine()) != null)
            {
                string Line1 = line.Trim();
                // Each trimmed line is prefixed with a newline, so the result starts with one:
                // lines "a" and "b" give "\na\nb". Blank lines are kept as empty segments.
                Return_Text = Return_Text + "\n" + Line1;

            }
            sr99.Close();
            return Return_Text;
        }

        /// <summary>
        /// Reads a File and returns a Dictionary of Lines
        /// </summary>
        /// <param name="Filename1"></param>
        /// <returns></returns>
        public Dictionary<string, int> Read_File(string Filename1)
        {
            Dictionary<string, int> Return_Dictionary = new Dictionary<string, int>();
            try
            {
                string line = "";
                StreamReader sr99 = new StreamReader(Filename1);


                while ((line = sr99.ReadLine()) != null)
                {
                    string Line1 = line.Trim();
                    // Only the first occurrence of each trimmed line is stored, always with value
                    // 1, so the dictionary works as a set; a blank line becomes the empty-string
                    // key.
                    if (!Return_Dictionary.ContainsKey(Line1))
                    {
                        Return_Dictionary.Add(Line1, 1);
                    }



                }
                sr99.Close();
            }
            catch (Exception ex)
            {

            }

            return Return_Dictionary;
        }




        /// <summary>
        /// Reads a File and returns a List of Lines
        /// </summary>
        /// <param name="Filename1"></param>
        /// <returns></returns>
        public List<string> Read_File_to_List(string Filename1)
        {
            List<string> Return_List = new List<string>();
            try
            {
                string line = "";
                StreamReader sr99 = new StreamReader(Filename1);


                while ((line = sr99.ReadLine()) != null)
                {
                    string Line1 = line.Trim();
                    string Line_After=Line1.ToLower();
                    // Keeps lowercased trimmed lines of at least three characters, so "ab" is
                    // dropped while "abc" stays; duplicates are kept in file order.
                    if (Line_After.Length > 2)
                    {
                        Return_List.Add(Line_After);
                    }



                }
                sr99.Close();
            }
            catch (Exception ex)
            {

            }

            return Return_List;
        }



        /// <summary>
        /// Writes a formated file for Stanford Parser
        /// </summary>
        /// <param name="TargetFileName"></param>
        /// <param name="text1"></param>
        public void Write_formaed_text_to_File(string TargetFileName,  string text1)
        {
            try
            {
                System.IO.TextWriter tw = new StreamWriter(TargetFileName);
               
                    // The file is overwritten with a single line: the digit 1, a tab, then the
                    // text.
                    tw.WriteLine("1" + "\t" + text1);
                

                tw.Flush();
                tw.Close();

            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Displays Basic Features
        /// </summary>
        /// <param name="sourcefile1"></param>
        /// <returns></returns>
        public string display_basic_features(string sourcefile1)
        {
            // Only the first line is read; an empty file leaves text1 null, and the Split below
            // then throws.
            StreamReader sr1 = new StreamReader(sourcefile1);
            string text1=sr1.ReadLine();
            sr1.Close();

            string[] Features = text1.Split('\t');



            // The third tab-separated field must hold at least six '$'-separated parts, or
            // indexing data throws. For "id\tx\tA$B$C$D$E$F" the six keyphrase labels show A
            // through F in order.
            string[] data = Features[2].Split('$');


            string Return_DISPLAY = "BASIC KEYPHRASES EXTRACTED BY THE SYSTEM (Z means no keyphrases of specific type found) \n\n" + " TASK-KEYPHRASES  = " + data[0] + "\n" + " CONCEPT KEYPHRASES = " + data[1] + "\n" + " CODING ELEMENT KEYPHRASES = " + data[2] + "\n" + " GLOSSARY TERMS KEYPHRASES = " + data[3] + "\n" + " VERSION CONTROL KEYPHRASES = " + data[4] + "\n" + " DIRECTIVES KEYPHRASES = " + data[5];

            return Return_DISPLAY;
        }

    }
}
