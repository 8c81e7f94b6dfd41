/*
 * Reads a tab-separated file of class label and sentence pairs, finds code-like fragments in each
 * sentence with a fixed series of regular expressions, and writes every kept line back out with
 * those fragments as a third tab-separated column. Extract_Coding_Elements_from_text does all the
 * file work and calls Return_Code_element once per sentence. Return_Code_element takes the first
 * match of each pattern in a fixed order and drops exact repeats. The two methods share nothing
 * but the returned list, so Return_Code_element can also be called alone on a single sentence.
 * Lists and regexes are Java's java.util and java.util.regex classes called from C#, hence add,
 * size, get, Pattern and Matcher.
 */
using System;
using System.IO;
using java.util;
using java.util.regex;
using System.Collections.Generic;

namespace Taxonomy_Classificaion
{
    /// <summary>
    /// Has no fields; each call works only on its arguments and locals, so one instance can serve
    /// any number of files.
    /// </summary>
    class Extract_Coding_Elements
    {
        /// <summary>
        /// Works in three passes: load every line into memory, build one coding-element string per
        /// sentence, then write class, sentence and that string per line. Read and write failures
        /// are each caught and printed to the console rather than thrown, so the caller gets no
        /// sign that a file was missing or could not be written.
        /// </summary>
        public void Extract_Coding_Elements_from_text(string Source_text_File, string Class_Text_Coding_Element_File)
        {
            // Class1 and inputSentences1 are filled together from the same line, and
            // coding_element_input gets exactly one entry per sentence, so one index names the
            // same input line in all three lists when writing.
            ArrayList inputSentences1 = new ArrayList();

            ArrayList Class1 = new ArrayList();

            ArrayList coding_element_input = new ArrayList();


            //Read the data as structure form the file
            try
            {
                string txt;
                // If the source cannot be opened, the catch prints the message and the lists stay
                // empty, yet the writing step still runs and creates an empty output file. If
                // reading fails part way, the lines already read are still processed and written.
                StreamReader sr = new StreamReader(Source_text_File);
                while ((txt = sr.ReadLine()) != null)
                {
                    string tse = txt.Trim();

                    // The line is trimmed before splitting, so a leading or trailing tab is lost:
                    // a line of a tab then text, or a label then a tab, ends up as one field and
                    // is skipped below. Only the first two fields are used; any later field is
                    // ignored.
                    string[] tempArray11 = tse.Trim().Split(new[] { '\t' });

                    // A blank line or a line with no tab has no sentence, so it is skipped and
                    // reading goes on with the next line.
                    if (tempArray11.Length < 2)
                    {
                        continue;
                    }
                    inputSentences1.add(tempArray11[1].Trim());
                    Class1.add(tempArray11[0].Trim());
                }

                sr.Close();
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }

            //extract the coding elements from the file
            for (int s = 0; s < inputSentences1.size(); s++)
            {
                ArrayList coding_element1 = new ArrayList();

                // The list is fetched fresh for each sentence, so elements never carry over from
                // one line to the next.
                coding_element1 = Return_Code_element(inputSentences1.get(s).ToString());

                string coding_element2 = "";

                if (coding_element1.size() > 0)
                {

                    for (int k = 0; k < coding_element1.size(); k++)
                    {
                        // Each element gets a leading "#" and is trimmed, which removes the spaces
                        // many patterns capture around a match but keeps trailing punctuation: ["
                        // getValue ", " StringBuilder."] becomes "#getValue#StringBuilder.". The
                        // Trim when adding leaves the leading "#".
                        coding_element2 = coding_element2 + "#" + coding_element1.get(k).ToString().Trim();

                    }
                    coding_element_input.add(coding_element2.Trim());
                }
                else
                {
                    // "Z" marks a sentence with no match, so the third column is never empty and
                    // every output line has three fields.
                    coding_element_input.add("Z");
                }
             }



            //// //Write the input sentences, Class and Coding Elements
            try
            {


                // StreamWriter replaces any existing file at this path; lines come out in input
                // order, one per kept input line.
                TextWriter tw1 = new StreamWriter(Class_Text_Coding_Element_File);

                for (int hh = 0; hh < Class1.size(); hh++)
                {

                    tw1.WriteLine(Class1.get(hh).ToString().Trim() + "\t" + inputSentences1.get(hh).ToString().Trim() + "\t" + coding_element_input.get(hh).ToString().Trim());

                }

                tw1.Flush();

                tw1.Close();
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
            }



        }

        /// <summary>
        /// Tries each pattern once against the whole original sentence, appends its first match if
        /// any, and drops a match already seen as an identical string. The result is ordered by
        /// pattern, not by position in the sentence, and is empty when nothing matches. All
        /// patterns are compiled again on every call.
        /// </summary>
        public ArrayList Return_Code_element(string Sentence1)
        {


            //Code element

            // Regex 1 for $CRT<DPS_CriticalFlightDisplayManager>, $FMS_MODES<FMS_ModesDictionary>

            Pattern Regex1 = Pattern.compile("[A-Z][a-zA-Z]+ ?<[A-Z][a-zA-Z]*>");


            // Regex 2 for methodname(param)

            Pattern Regexz1 = Pattern.compile("[a-zA-Z0-9\\.]+[(][a-zA-Z_,\\.]*[)]");


            //Regex 3 For link-http

            Pattern Regexz2 = Pattern.compile("(https?://)?[a-zA-Z_\\-/]{2,}(\\.[a-zA-Z_0-9\\-]{2,})+[^\\s\\<\\>{\\(\\),'\\”}:]*");


            // Regex 4: 

            Pattern Regexz3 = Pattern.compile("([\\.]?[/]?\\w+\\.\\w+\\.?\\w+(?:\\.\\w+)*)");

                // Regex 5: file-name

                Pattern Regexz4 = Pattern.compile("[A-Za-z]+\\.[A-Z]+");

                // Regex 6: Name space

                Pattern Regexz5 = Pattern.compile("[@][a-zA-Z]+");


                // Regex 7:  RegexJavaProject.Comment

                Pattern Regexz6 = Pattern.compile("(?:\\s|^)([a-zA-Z]{3,}\\.[A-Za-z]+_[a-zA-Z_]+)");

                // Regex 8: 

                Pattern Regexz7 = Pattern.compile("\\b([A-Z]{2,})\\b");

                // Regex 9:

                Pattern Regexz8 = Pattern.compile("(?:\\s|^)([A-Z]+_[A-Z0-9_]+)");

                // Regex 10 

                Pattern Regexz9 = Pattern.compile("(?:\\s|^)([a-z]+_[a-z0-9_]+)");




                // Regex 11:

  

                Pattern Regexz10 = Pattern.compile("\\w{3,}:\\w+[a-zA-Z0-9:]*");


            //// Regex 13:

            Pattern Regexz12 = Pattern.compile("(?:\\s|^)([A-Z]+[a-z0-9]+[A-Z][a-z0-9]+\\w*)(\\s|\\.\\s|}\\.$|$|,\\s)");

            //// Regex 14:

            Pattern Regexz13 = Pattern.compile("(?:\\s|^)([A-Z]{3,}[a-z0-9]{2,}\\w*)(\\s|\\.\\s|\\.$|$|,\\s)");


            // Regex 15:

            Pattern Regexz14 = Pattern.compile("(?:\\s|^)([a-z0-9]+[A-Z]+\\w*)(\\s|\\.\\s|\\.$|$|,\\s)");


            // Regex 16:

            Pattern Regexz15 = Pattern.compile("(?:\\s|^)(\\w+\\([^)]*\\))(\\s|\\.\\s|\\.$|$|,\\s)");


            // Regex 17:

            Pattern Regexz16 = Pattern.compile("([A-Z][a-z]+[A-Z][a-zA-Z]+)(\\s|,|\\.|\\))");


            // Regex 18:

            Pattern Regexz17 = Pattern.compile("(?:\\s|^)([a-z]+[A-Z][a-zA-Z]+)(\\s|,|\\.|\\))");



            // Regexz18 differs from Regexz12 only in allowing a plain final ".": for "use
            // StringBuilder." Regexz12 finds nothing, since the word is followed by "." at the end
            // rather than "}.", while Regexz18 returns " StringBuilder.".
            Pattern Regexz18 = Pattern.compile("(?:\\s|^)([A-Z]+[a-z0-9]+[A-Z][a-z0-9]+\\w*)(\\s|\\.\\s|\\.$|$|,\\s)");
            // Regexz19 to Regexz22 are character for character the same as Regexz13 to Regexz16,
            // so each pair finds the same first match and the ht1 check keeps the earlier copy.
            Pattern Regexz19 = Pattern.compile("(?:\\s|^)([A-Z]{3,}[a-z0-9]{2,}\\w*)(\\s|\\.\\s|\\.$|$|,\\s)");
            Pattern Regexz20 = Pattern.compile("(?:\\s|^)([a-z0-9]+[A-Z]+\\w*)(\\s|\\.\\s|\\.$|$|,\\s)");
            Pattern Regexz21 = Pattern.compile("(?:\\s|^)(\\w+\\([^)]*\\))(\\s|\\.\\s|\\.$|$|,\\s)");
            Pattern Regexz22 = Pattern.compile("([A-Z][a-z]+[A-Z][a-zA-Z]+)(\\s|,|\\.|\\))");
            // Regexz23 is Regexz17 without the whitespace-or-start anchor, so in "(getValue)" only
            // Regexz23 matches, giving "getValue)".
            Pattern Regexz23 = Pattern.compile("([a-z]+[A-Z][a-zA-Z]+)(\\s|,|\\.|\\))");
            // Regex 24
            Pattern Regexz24 = Pattern.compile("([a-z] )([A-Z][a-z]{3,11})( )");

            // Regex 25
            Pattern Regexz25 = Pattern.compile("</?[a-zA-Z0-9 ]+>");
            // Regex 26
            Pattern Regexz26 = Pattern.compile("\\{\\{[^\\}]*\\}\\}");
            // Regex 27
            Pattern Regexz27 = Pattern.compile("\\{\\%[^\\%]*\\%\\}");
            // Regex 28
            Pattern Regexz28 = Pattern.compile("/[^/]*/");
            // Regex 29
            Pattern Regexz29 = Pattern.compile("‘[^’]*’");
            // Regex 30
            Pattern Regexz30 = Pattern.compile("__[^_]*__");
            // Regex 31
            Pattern Regexz31 = Pattern.compile("\\$[A-Za-z\\_]+");



            // Acts as a set of strings already added; the value is always 1. Comparison is exact,
            // whitespace and punctuation included, so " getValue " and "getValue)" are both kept,
            // while Regexz2 and Regexz3, which both give "System.out.println" for the sentence in
            // the next comment, add it once.
            Dictionary<string, int> ht1 = new Dictionary<string, int>();
            ArrayList coding_element = new ArrayList();
            // Every pattern searches this same unaltered sentence and nothing is removed after a
            // match, so one identifier can appear in several forms: in "call
            // System.out.println(x)" Regexz1 gives "System.out.println(x)" and Regexz2 gives
            // "System.out.println".
            String sentence1 = Sentence1;

         



            // Regex1 needs a capitalised word, an optional space and a capitalised name in angle
            // brackets: "List<String>" matches, "List<string>" does not.
            Matcher RMatcher1 = Regex1.matcher(sentence1);

            // find() is called once, so only the first match of each pattern is taken: in "call
            // foo() and bar()" Regexz1 yields "foo()" alone. The same holds for every block below.
            if (RMatcher1.find())
            {
                // This is the only block whose match is trimmed here; the others keep any leading
                // space or trailing delimiter their pattern captures until the caller trims each
                // element while joining.
                string code1 = RMatcher1.group().Trim();

                if (code1.Length > 0)
                {

                    if (!ht1.ContainsKey(code1))
                    {
                        ht1.Add(code1, 1);
                        coding_element.add(code1);
                    }
                }
            }

            //For regex 2

            Matcher RMatcherz1 = Regexz1.matcher(sentence1);

            // Needs a dotted name directly followed by parentheses holding only letters,
            // underscores, commas and dots: "list.add(item)" matches, while "add(a, b)" and
            // "add(1)" fail on the space and the digit.
            if (RMatcherz1.find())
            {
                string codez1 = RMatcherz1.group();

                if (codez1.Length > 0)
                {
                    if (!ht1.ContainsKey(codez1))
                    {
                        ht1.Add(codez1, 1);
                        coding_element.add(codez1);
                    }
                }
            }


            // For Regex 3 link http

            Matcher RMatcherz2 = Regexz2.matcher(sentence1);

            // Takes an optional http or https scheme, a run of letters, underscores, hyphens or
            // slashes, one or more dot parts of at least two characters, then anything up to
            // whitespace, brackets, comma, colon or quote: "open config.xml now" gives
            // "config.xml".
            if (RMatcherz2.find())
            {
                string codez2 = RMatcherz2.group();

                if (codez2.Length > 0)
                {
                    if (!ht1.ContainsKey(codez2))
                    {
                        ht1.Add(codez2, 1);
                        coding_element.add(codez2);
                    }
                }
            }



            //For Regex 4

            Matcher RMatcherz3 = Regexz3.matcher(sentence1);

            // Wants word characters, a dot and at least two more word characters, with optional
            // further dot parts and an optional leading "." or "/": "3.14" and "file.txt" match,
            // "x.y" does not.
            if (RMatcherz3.find())
            {
                string codez3 = RMatcherz3.group();

                if (codez3.Length > 0)
                {
                    if (!ht1.ContainsKey(codez3))
                    {
                        ht1.Add(codez3, 1);
                        coding_element.add(codez3);
                    }
                }
            }

            //For Regex 5

            Matcher RMatcherz4 = Regexz4.matcher(sentence1);

            // Letters, a dot and a run of capitals: "data.CSV" gives "data.CSV", while "Main.Java"
            // gives "Main.J" because the match ends at the first lowercase letter.
            if (RMatcherz4.find())
            {
                string codez4 = RMatcherz4.group();

                if (codez4.Length > 0)
                {
                    if (!ht1.ContainsKey(codez4))
                    {
                        ht1.Add(codez4, 1);
                        coding_element.add(codez4);
                    }
                }
            }

            //For Regex 6

            Matcher RMatcherz5 = Regexz5.matcher(sentence1);

            // "@" followed by letters, as in "@Override"; a digit ends the match.
            if (RMatcherz5.find())
            {
                string codez5 = RMatcherz5.group();

                if (codez5.Length > 0)
                {
                    if (!ht1.ContainsKey(codez5))
                    {
                        ht1.Add(codez5, 1);
                        coding_element.add(codez5);
                    }
                }
            }

            //For Regex 7

            Matcher RMatcherz6 = Regexz6.matcher(sentence1);

            // After whitespace or at the start, three or more letters, a dot, then letters
            // containing an underscore: "set Config.max_size" gives " Config.max_size" with its
            // leading space.
            if (RMatcherz6.find())
            {
                string codez6 = RMatcherz6.group();

                if (codez6.Length > 0)
                {
                    if (!ht1.ContainsKey(codez6))
                    {
                        ht1.Add(codez6, 1);
                        coding_element.add(codez6);
                    }
                }
            }

            //For Regex 8

            Matcher RMatcherz7 = Regexz7.matcher(sentence1);

            // A whole word of two or more capitals only, as "HTTP" in "send an HTTP request";
            // "HTTPS2" fails because the digit leaves no word boundary after the capitals.
            if (RMatcherz7.find())
            {
                string codez7 = RMatcherz7.group();

                if (codez7.Length > 0)
                {
                    if (!ht1.ContainsKey(codez7))
                    {
                        ht1.Add(codez7, 1);
                        coding_element.add(codez7);
                    }
                }
            }

            //For Regex 9

            Matcher RMatcherz8 = Regexz8.matcher(sentence1);

            // After whitespace or at the start, capitals joined by an underscore to capitals,
            // digits or underscores: "use MAX_SIZE" gives " MAX_SIZE".
            if (RMatcherz8.find())
            {
                string codez8 = RMatcherz8.group();

                if (codez8.Length > 0)
                {
                    if (!ht1.ContainsKey(codez8))
                    {
                        ht1.Add(codez8, 1);
                        coding_element.add(codez8);
                    }
                }
            }

            //For Regex 10

            Matcher RMatcherz9 = Regexz9.matcher(sentence1);

            // The same shape in lowercase: "a user_id" gives " user_id".
            if (RMatcherz9.find())
            {
                string codez9 = RMatcherz9.group();

                if (codez9.Length > 0)
                {
                    if (!ht1.ContainsKey(codez9))
                    {
                        ht1.Add(codez9, 1);
                        coding_element.add(codez9);
                    }
                }
            }



                #region For Regex 11

                // Three or more word characters, a colon and more characters: "key:value" matches,
                // "ab:c" does not because "ab" is too short.
                Matcher RMatcherz10 = Regexz10.matcher(sentence1);

                if (RMatcherz10.find())
                {
                    string codez10 = RMatcherz10.group();

                    if (codez10.Length > 0)
                    {
                        if (!ht1.ContainsKey(codez10))
                        {
                            ht1.Add(codez10, 1);
                            coding_element.add(codez10);
                        }
                    }
                }
                #endregion


            //For Regex 12

            Matcher RMatcherz12 = Regexz12.matcher(sentence1);

            // A word of capitals then lowercase or digits with a later capital, preceded by
            // whitespace or the start and followed by a space, ". ", ", ", a final "}." or the
            // end; the delimiter is part of the match, so "a StringBuilder here" gives "
            // StringBuilder ".
            if (RMatcherz12.find())
            {
                string codez12 = RMatcherz12.group();

                if (codez12.Length > 0)
                {
                    if (!ht1.ContainsKey(codez12))
                    {
                        ht1.Add(codez12, 1);
                        coding_element.add(codez12);
                    }
                }
            }

            //For Regex 13

            Matcher RMatcherz13 = Regexz13.matcher(sentence1);

            // Three or more capitals then at least two lowercase letters or digits, with the same
            // delimiters: "use SQLite now" gives " SQLite "; "SQL" alone fails for lack of
            // lowercase.
            if (RMatcherz13.find())
            {
                string codez13 = RMatcherz13.group();

                if (codez13.Length > 0)
                {
                    if (!ht1.ContainsKey(codez13))
                    {
                        ht1.Add(codez13, 1);
                        coding_element.add(codez13);
                    }
                }
            }

            //For Regex 14

            Matcher RMatcherz14 = Regexz14.matcher(sentence1);

            // Lowercase letters or digits followed by a capital, delimited the same way: "call
            // getValue now" gives " getValue ".
            if (RMatcherz14.find())
            {
                string codez14 = RMatcherz14.group();

                if (codez14.Length > 0)
                {
                    if (!ht1.ContainsKey(codez14))
                    {
                        ht1.Add(codez14, 1);
                        coding_element.add(codez14);
                    }
                }
            }

            //For Regex 15

            Matcher RMatcherz15 = Regexz15.matcher(sentence1);

            // A word and parentheses holding anything but ")", spaces included, then a delimiter:
            // "use add(a, b) here" gives " add(a, b) ", which Regexz1 misses.
            if (RMatcherz15.find())
            {
                string codez15 = RMatcherz15.group();

                if (codez15.Length > 0)
                {
                    if (!ht1.ContainsKey(codez15))
                    {
                        ht1.Add(codez15, 1);
                        coding_element.add(codez15);
                    }
                }
            }

            //For Regex 16

            Matcher RMatcherz16 = Regexz16.matcher(sentence1);

            // A capitalised word with a second capital, followed by a space, comma, dot or ")",
            // with nothing needed before it: "myStringBuilder." gives "StringBuilder.".
            if (RMatcherz16.find())
            {
                string codez16 = RMatcherz16.group();

                if (codez16.Length > 0)
                {
                    if (!ht1.ContainsKey(codez16))
                    {
                        ht1.Add(codez16, 1);
                        coding_element.add(codez16);
                    }
                }
            }

            //For Regex 17

            Matcher RMatcherz17 = Regexz17.matcher(sentence1);

            // A lowercase run, a capital and more letters, after whitespace or the start and
            // before a space, comma, dot or ")": "call getValue, then" gives " getValue,".
            if (RMatcherz17.find())
            {
                string codez17 = RMatcherz17.group();

                if (codez17.Length > 0)
                {
                    if (!ht1.ContainsKey(codez17))
                    {
                        ht1.Add(codez17, 1);
                        coding_element.add(codez17);
                    }
                }
            }

           
            //For Regex 18

            Matcher RMatcherz18 = Regexz18.matcher(sentence1);

            if (RMatcherz18.find())
            {
                string codez18 = RMatcherz18.group();

                if (codez18.Length > 0)
                {
                    if (!ht1.ContainsKey(codez18))
                    {
                        ht1.Add(codez18, 1);
                        coding_element.add(codez18);
                    }
                }
            }

            //For Regex 19

            Matcher RMatcherz19 = Regexz19.matcher(sentence1);

            if (RMatcherz19.find())
            {
                string codez19 = RMatcherz19.group();

                if (codez19.Length > 0)
                {
                    if (!ht1.ContainsKey(codez19))
                    {
                        ht1.Add(codez19, 1);
                        coding_element.add(codez19);
                    }
                }
            }

            //For Regex 20

            Matcher RMatcherz20 = Regexz20.matcher(sentence1);

            if (RMatcherz20.find())
            {
                string codez20 = RMatcherz20.group();

                if (codez20.Length > 0)
                {
                    if (!ht1.ContainsKey(codez20))
                    {
                        ht1.Add(codez20, 1);
                        coding_element.add(codez20);
                    }
                }
            }

            //For Regex 21

            Matcher RMatcherz21 = Regexz21.matcher(sentence1);

            if (RMatcherz21.find())
            {
                string codez21 = RMatcherz21.group();

                if (codez21.Length > 0)
                {
                    if (!ht1.ContainsKey(codez21))
                    {
                        ht1.Add(codez21, 1);
                        coding_element.add(codez21);
                    }
                }
            }

            //For Regex 22

            Matcher RMatcherz22 = Regexz22.matcher(sentence1);

            if (RMatcherz22.find())
            {
                string codez22 = RMatcherz22.group();

                if (codez22.Length > 0)
                {
                    if (!ht1.ContainsKey(codez22))
                    {
                        ht1.Add(codez22, 1);
                        coding_element.add(codez22);
                    }
                }
            }

            //For Regex 23

            Matcher RMatcherz23 = Regexz23.matcher(sentence1);

            if (RMatcherz23.find())
            {
                string codez23 = RMatcherz23.group();

                if (codez23.Length > 0)
                {
                    if (!ht1.ContainsKey(codez23))
                    {
                        ht1.Add(codez23, 1);
                        coding_element.add(codez23);
                    }
                }
            }

                #region For Regex 24

                // A lowercase letter and a space, a capitalised word of 4 to 12 letters, then a
                // space; the match keeps that letter, so "use the Parser class" gives "e Parser ",
                // written after trimming as "e Parser".
                Matcher RMatcherz24 = Regexz24.matcher(sentence1);

                if (RMatcherz24.find())
                {
                    string codez24 = RMatcherz24.group();

                    if (codez24.Length > 0)
                    {
                        if (!ht1.ContainsKey(codez24))
                        {
                            ht1.Add(codez24, 1);
                            coding_element.add(codez24);
                        }
                    }
                }
	
		            #endregion

                #region For Regex 25
                // Angle-bracket tags of letters, digits and spaces with an optional "/": "<div>",
                // "</div>", or "<String>" inside "List<String>", kept apart from Regex1's
                // "List<String>".
                Matcher RMatcherz25 = Regexz25.matcher(sentence1);
            	if (RMatcherz25.find())
                {
                    string codez25 = RMatcherz25.group();
                    if (codez25.Length > 0)
                    {
                        if (!ht1.ContainsKey(codez25))
                        {
                            ht1.Add(codez25, 1);
                            coding_element.add(codez25);
                        }
                    }
                }
                #endregion

                #region For Regex 26
                // Text from "{{" up to the first "}", which must begin "}}": "{{ name }}".
                Matcher RMatcherz26 = Regexz26.matcher(sentence1);
                if (RMatcherz26.find())
                {
                    string codez26 = RMatcherz26.group();
                    if (codez26.Length > 0)
                    {
                        if (!ht1.ContainsKey(codez26))
                        {
                            ht1.Add(codez26, 1);
                            coding_element.add(codez26);
                        }
                    }
                }
                #endregion

                #region For Regex 27
                // Text from "{%" up to the first "%", which must be followed by "}": "{% if x %}".
                Matcher RMatcherz27 = Regexz27.matcher(sentence1);
                if (RMatcherz27.find())
                {
                    string codez27 = RMatcherz27.group();
                    if (codez27.Length > 0)
                    {
                        if (!ht1.ContainsKey(codez27))
                        {
                            ht1.Add(codez27, 1);
                            coding_element.add(codez27);
                        }
                    }
                }
                #endregion

                #region For Regex 28
                // Text between the first two slashes: "/usr/local/bin" gives "/usr/".
                Matcher RMatcherz28 = Regexz28.matcher(sentence1);
                if (RMatcherz28.find())
                {
                    string codez28 = RMatcherz28.group();
                    if (codez28.Length > 0)
                    {
                        if (!ht1.ContainsKey(codez28))
                        {
                            ht1.Add(codez28, 1);
                            coding_element.add(codez28);
                        }
                    }
                }
                #endregion

                #region For Regex 29
                // Text inside curly single quotes; straight quotes do not match.
                Matcher RMatcherz29 = Regexz29.matcher(sentence1);
                if (RMatcherz29.find())
                {
                    string codez29 = RMatcherz29.group();
                    if (codez29.Length > 0)
                    {
                        if (!ht1.ContainsKey(codez29))
                        {
                            ht1.Add(codez29, 1);
                            coding_element.add(codez29);
                        }
                    }
                }
                #endregion

                #region For Regex 30
                // Text between double underscores with no underscore inside: "__init__".
                Matcher RMatcherz30 = Regexz30.matcher(sentence1);
                if (RMatcherz30.find())
                {
                    string codez30 = RMatcherz30.group();
                    if (codez30.Length > 0)
                    {
                        if (!ht1.ContainsKey(codez30))
                        {
                            ht1.Add(codez30, 1);
                            coding_element.add(codez30);
                        }
                    }
                }
                #endregion

                #region For Regex 31

                // "$" followed by letters or underscores: "$HOME" matches, "$1" does not.
                Matcher RMatcherz31 = Regexz31.matcher(sentence1);
            	if (RMatcherz31.find())
                {
                    string codez31 = RMatcherz31.group();
                    if (codez31.Length > 0)
                    {
                        if (!ht1.ContainsKey(codez31))
                        {
                            ht1.Add(codez31, 1);
                            coding_element.add(codez31);
                        }
                    }
                }
                #endregion


            // Empty when no pattern matched; the caller writes "Z" in that case.
            return coding_element;
        }

    }
}
