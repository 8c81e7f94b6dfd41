/*
 * Finds which glossary terms, read from a file through Basic_Functions.Read_File_to_List, occur in
 * a given text. The text is first normalized, with punctuation, symbols and control characters
 * turned into spaces, and each trimmed term is kept if it appears anywhere in that text.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Taxonomy_Classificaion
{
    class Glossary_Term_Extractor
    {
        public List<String> Extract_Glossary_terms(String glossary_term_file, String given_text) {
            char[] given_text_array = given_text.ToCharArray();
            string given_text_to_process = "";

            foreach (char c in given_text_array)
            {
                if (Char.IsLetterOrDigit(c) || Char.IsWhiteSpace(c))
                {
                    given_text_to_process += c;
                }
                // Characters in neither test, such as combining marks, are dropped; a newline
                // passes both tests and adds two whitespace characters.
                if (Char.IsPunctuation(c) || Char.IsSymbol(c) || Char.IsControl(c))
                {
                    given_text_to_process += " ";
                }
            }
            // The terms come lowercased from Read_File_to_List, so both sides are compared in lower
            // case.
            given_text_to_process = given_text_to_process.ToLower();
            List<String> list_to_return_glossary_terms = new List<string>();

            Basic_Functions Utilities = new Basic_Functions();
            List<String> glossary_terms = new List<string>();

            glossary_terms = Utilities.Read_File_to_List(glossary_term_file);

            for (int i = 0; i < glossary_terms.Count; i++)
            {
                string temp_glossary_term = glossary_terms[i].Trim();
                // This is a plain substring match with no word boundaries, so "art" matches inside
                // "party", and a term listed twice is returned twice.
                if (given_text_to_process.Contains(temp_glossary_term))
                {
                    list_to_return_glossary_terms.Add(temp_glossary_term);
                }
            }
            return list_to_return_glossary_terms;

        }
    }
}
