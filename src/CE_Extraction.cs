/*
 * Pulls call-like names such as foo() out of free text, then collects dotted package or class
 * names from what is left. Extract_CE calls single_function_extraction repeatedly. Each call gets
 * the text with the previous name and its opening bracket cut out, and the loop runs until a call
 * finds no name or the leftover text is too short. Each call returns three tab-separated fields:
 * the name with "()", the leftover text, and the tag "ZZZ" when a name was found. That tag is what
 * keeps the loop going. Identify_Other_Classes_Packages then runs on the original text with the
 * found names removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Taxonomy_Classificaion
{
    class CE_Extraction
    {
        /// <summary>
        /// This methods extracts all CEs(functions and methods) from the given text
        /// </summary>
        /// <param name="text"></param>
        /// <returns>Should return "#" seperated CE Name with parenthesis (<function or method name>(), <function or method name>(), ...)</returns>
        /// 

        public string Extract_CE(string text)
        {
            string return_val = "";
            string result = single_function_extraction(text);
            // For text without a usable "name(" pattern the result is "()\t\t", so A still has
            // three fields and the empty tag skips the loop, giving an empty string.
            string[] A = result.Split('\t');
            string functions = A[0].Trim();
            string remaining_text = A[1].Trim(); //text without functions
            string additional_tag = A[2].Trim(); //an additional tag

            // Worked trace for "use foo() and bar(x)": the first call yields foo() and leftover
            // "use ) and bar(x)". The second yields bar() and "use ) and x)". The third finds no
            // '(' and returns an empty tag, so return_val ends as "foo()#bar()".
            while (additional_tag.Length > 0)
            {
                // A bare "()" from a failed extraction is skipped. One-character names such as
                // "f()" are skipped too, since only lengths above 3 pass.
                if (functions.Length > 3)
                {
                    return_val = return_val + "#" + functions;
                }
                // Leftover text of five characters or fewer ends the loop; the name just appended
                // is kept.
                if (remaining_text.Length > 5)
                {
                    string result2 = single_function_extraction(remaining_text);
                    string[] AA = result2.Split('\t');

                    functions = AA[0];
                    remaining_text = AA[1].Trim();
                    additional_tag = AA[2].Trim();

                }
                else
                {
                    break;
                }

            }

            if (return_val.StartsWith("#"))
            {
                return_val = return_val.Remove(0, 1);
            }


            if (return_val.Length > 0)
            {
                // Runs only when at least one name was found, and the package list is added only
                // when it is longer than four characters.
                string other_classes = Identify_Other_Classes_Packages(text, return_val);
                if (other_classes.Trim().Length > 4)
                {
                    return_val = return_val + "#" + other_classes;
                }
            }

            return return_val;
        }

        /// <summary>
        /// Extracts one function/class name from the given CE.
        /// When it extracts a function, it removes it from the CE and returns back the rest text
        /// to the calling method (Extract_CE())
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        /// 

        public string single_function_extraction(string text)
        {
            string Extracted_Function = "";
            int space_index = -1;
            int first_bracket = -1;
            int second_bracket = -1;

            // first_bracket stays -1 when the text has no '('. The ')' search below then starts at
            // index 0, but the later checks still reject the text because first_bracket is not
            // positive.
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '(')
                {
                    first_bracket = i;
                    break;
                }
            }


            if (first_bracket < text.Length - 1)
            {
                for (int i = first_bracket + 1; i < text.Length; i++)
                {
                    if (text[i] == ')')
                    {
                        second_bracket = i;
                        break;
                    }

                }
            }



            if (first_bracket > 0 && second_bracket > 0)
            {
                // Scanning back from the bracket finds the nearest whitespace, which marks where
                // the name begins.
                for (int i = first_bracket; i >= 0; i--)
                {
                    if (char.IsWhiteSpace(text[i]))
                    {
                        space_index = i;
                        break;
                    }
                }

                // With no whitespace before the bracket, the name starts at the text start, index
                // 0 included.
                if (space_index < 0)
                {
                    if (first_bracket >= 1 && second_bracket > 1)
                    {
                        space_index = 0;
                    }
                }

            }

            string remaining = "";
            string Additional_Tag = "";

            if (first_bracket >= 1 && second_bracket > 1 && space_index >= 0)
            {
                // space_index is 0 either for leading whitespace or for a name at the very start
                // of the text; the character is skipped only when it is whitespace.
                int name_start = char.IsWhiteSpace(text[space_index]) ? space_index + 1 : space_index;
                for (int i = name_start; i < first_bracket; i++)
                {
                    Extracted_Function = Extracted_Function + text[i];
                }
                Console.WriteLine("CE => " + "first_bracket" + first_bracket + "second_bracket" + second_bracket + "space_index" + space_index + " <>" + Extracted_Function);


                // The leftover keeps the text before the name and everything after '(', including
                // the arguments and ')', so those characters are searched again in later calls.
                for (int i = 0; i < name_start; i++)
                {
                    remaining = remaining + text[i];
                }
                for (int i = first_bracket + 1; i < text.Length; i++)
                {
                    remaining = remaining + text[i];
                }



                Additional_Tag = "ZZZ";
            }


            Extracted_Function = Extracted_Function.Trim() + "()";
            Console.WriteLine("CE => " + Extracted_Function + "\t" + remaining + "\t" + Additional_Tag);

            return Extracted_Function + "\t" + remaining + "\t" + Additional_Tag;


        }

        public string Identify_Other_Classes_Packages(string text, string extracted_functions)
        {

            // Each name has its "()" removed, and every occurrence of it in the text, including
            // inside longer words, is replaced with a space.
            string[] functions = extracted_functions.Split('#');
            string remaining_text = text;
            foreach (string function in functions)
            {
                string a = function.Replace("()", "");
                remaining_text = remaining_text.Replace(a, " ");


            }

            remaining_text = remaining_text.Trim(); // remaining text is the text about the other classes

            string identified_classes = "";
            // Splitting on single spaces, a token is kept only if it has a dot and every
            // dot-separated part is at least three characters: "java.util.List" is kept, while
            // "System.IO" and "end." are not.
            string[] Y = remaining_text.Split(' ');
            foreach (string y in Y)
            {
                string a = y.Trim();
                if (a.Contains("."))
                {
                    bool registered = true;
                    string[] tmp = a.Split('.');
                    foreach (string part in tmp)
                    {
                        string trimmed_part = part.Trim();
                        if (trimmed_part.Length < 3)
                        {
                            registered = false;
                            break;
                        }
                    }
                    if (tmp.Length < 2)
                    {
                        registered = false;
                    }
                    if (registered)
                    {
                        identified_classes = identified_classes + "#" + a;
                    }

                }
            }
            if (identified_classes.StartsWith("#"))
            {
                identified_classes = identified_classes.Remove(0, 1);
            }

            return identified_classes; //will retun "#" seperated extracted class names


        }

    }
}
