/*
 * Wraps a Lucene index on disk whose searchable body lives in the field "text" and whose display
 * name lives in "FileName". The lookups return a term's document frequency, a count of documents
 * where two terms fall within a slop window, and formatted lists of the top 10 query hits.
 * Calculate_NPMI turns the first two counts, scaled by a caller-supplied corpus size, into a
 * normalized pointwise mutual information score. Each method opens and closes its own directory
 * and reader.
 */
using System;
using System.Linq;
using Lucene.Net.Store;
using Lucene.Net.Search;
using Lucene;
using Lucene.Net.Analysis;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Documents;
using Lucene.Net.Util;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Index;
using Lucene.Net.Search.Payloads;
using Lucene.Net.Search.Spans;







namespace Taxonomy_Classificaion
{
    /// <summary>
    /// Wraps Lucene.Net 4.8 access to an index whose searchable body is stored in the field "text" and
    /// whose display name is stored in "FileName". Each method opens its own directory and reader,
    /// so calls never share state.
    /// </summary>
    class LUCENE_Indexing_Searching
    {
        /// <summary>
        /// Parses Search_string in classic query syntax against "text", then fetches up to 10 hits
        /// and loads each stored document. No result leaves the method.
        /// </summary>
        public void SearchSomething(String IndexDirectory, String Search_string)
        {

            Directory directory = FSDirectory.Open(new System.IO.DirectoryInfo(IndexDirectory));
            Analyzer analyzer = new StandardAnalyzer(LuceneVersion.LUCENE_48);
            QueryParser queryParser = new QueryParser(LuceneVersion.LUCENE_48, "text", analyzer);
            // A malformed expression throws the parser's exception here, and this method does not
            // catch it, so the exception goes to the caller.
            Query query = queryParser.Parse(Search_string);
            IndexReader reader = DirectoryReader.Open(directory);
            IndexSearcher searcher = new IndexSearcher(reader);
            TopDocs topDocs = searcher.Search(query, 10);

            // get the matching documents
            ScoreDoc[] docs = topDocs.ScoreDocs;
            foreach (var scoreDoc in docs)
            {
                float score = scoreDoc.Score;
                int docId = scoreDoc.Doc;
                Document doc = searcher.Doc(docId);
            }
            reader.Dispose();
            directory.Dispose();
        }

        /// <summary>
        /// Counts the documents whose "text" field holds exactly the indexed term instring. The
        /// term is not run through an analyzer, so it must already be in the form the index stores.
        /// A missing term gives 0, and so does a corrupt index or an I/O error, because both
        /// catches leave documentFreq at its initial value.
        /// </summary>
        public int searchIndex(string instring, string Index_Dir_Path)
        {
            int documentFreq = 0;
            try
            {
                using (Lucene.Net.Store.Directory directory = FSDirectory.Open(new System.IO.DirectoryInfo(Index_Dir_Path)))
                using (IndexReader ir = Lucene.Net.Index.DirectoryReader.Open(directory))
                {
                    Term term = new Term("text", instring);

                    documentFreq = ir.DocFreq(term);
                }
            }
            catch (Lucene.Net.Index.CorruptIndexException e)
            {
            }
            catch (System.IO.IOException e)
            {
            }
            return documentFreq;
        }

        /// <summary>
        /// Counts the documents where term1 and term2 occur within proximity_distance position
        /// moves of each other in "text". The terms are used raw, without analysis. Any exception
        /// returns 0, because the count is only assigned after the search succeeds.
        /// </summary>
        public int Proximity_Search(string term1, string term2, int proximity_distance, string Index_Dir_Path)
        {
            int noOfMatchingdocs = 0;
            try
            {
                using (Lucene.Net.Store.Directory directory = FSDirectory.Open(new System.IO.DirectoryInfo(Index_Dir_Path)))
                {
                    Analyzer analyzer = new StandardAnalyzer(LuceneVersion.LUCENE_48);
                    QueryParser queryParser = new QueryParser(LuceneVersion.LUCENE_48, "text", analyzer);
                    using (IndexReader reader = DirectoryReader.Open(directory))
                    {
                        // The collector keeps at most 100000 hits, so the returned count never
                        // goes above 100000.
                        TopScoreDocCollector collector = TopScoreDocCollector.Create(100000, true);
                        IndexSearcher searcher = new IndexSearcher(reader);

                        // Places term1 at position 0 and term2 at position 1, so a slop of 0
                        // requires the two words to be adjacent and in that order. For example,
                        // with slop 3, "data and text mining" matches the pair data/mining: mining
                        // sits 3 positions after data instead of 1, which costs 2 moves. The
                        // reversed order always costs at least 2 moves.
                        PhraseQuery q = new PhraseQuery();
                        q.Add(new Term("text", term1), 0);
                        q.Add(new Term("text", term2), 1);
                        q.Slop = proximity_distance; // Modifier (number) after '~' suggests 'slop' 

                        searcher.Search(q, collector);

                        // get the matching documents
                        ScoreDoc[] docs = collector.GetTopDocs().ScoreDocs;
                        noOfMatchingdocs = docs.Length;
                    }
                }
            }
            catch (Exception e) //catches all the exception - an anti pattern to be avoided.
            {
            }
            return noOfMatchingdocs;
        }

        /// <summary>
        /// Gets P(x) and P(y) from searchIndex and P(x,y) from Proximity_Search, each as a count
        /// divided by corpus_size. The result is in [-1, 1] when the counts are consistent. Each
        /// call reopens the index three times.
        /// </summary>
        public double Calculate_NPMI(string term1, string term2, int proximity_distance, int corpus_size, string Index_Dir_Path)
        {
            double Normalized_pointwise_mutual_information = 0;

            double term1_freq_in_corpus = searchIndex(term1, Index_Dir_Path);
            double term2_freq_in_corpus = searchIndex(term2, Index_Dir_Path);
            double matching_doc_count = Proximity_Search(term1, term2, proximity_distance, Index_Dir_Path);

            double Total_no_of_sentences_in_corpus = corpus_size;

            // Formula for Normalized_pointwise_mutual_information score calculation (Referenced from Wiki).
            if (matching_doc_count == 0)
            {
                // A pair that never co-occurs takes the lower bound of -1, which also avoids
                // taking the log of zero.
                Normalized_pointwise_mutual_information = -1; // If (Px,y) == 0, then phi(NPMI) = -1
            }
            else
            {
                // Computes (ln px + ln py) / ln pxy - 1, the same value as ln(pxy/(px·py)) / -ln
                // pxy. Example with corpus 100 and counts 10, 20 and 5: (ln 0.1 + ln 0.2) / ln
                // 0.05 - 1 = (-2.303 - 1.609) / -2.996 - 1 ≈ 0.306.
                Normalized_pointwise_mutual_information = (Math.Log(term1_freq_in_corpus / Total_no_of_sentences_in_corpus) + Math.Log(term2_freq_in_corpus / Total_no_of_sentences_in_corpus)) / Math.Log(matching_doc_count / Total_no_of_sentences_in_corpus) - 1;
            }
            return Normalized_pointwise_mutual_information;
        }




        /// <summary>
        /// Returns a text report with a "Query:" header and then, for each of the top 10 hits, its
        /// FileName and score, each block ending in a dashed line. On any failure, the exception
        /// message is appended to whatever text was built so far.
        /// </summary>
        public string Search_Ranked_List_of_Documents(string queryExpression, string Index_Dir_Path, int doc_count)
        {
            String match_list = "";

            try
            {
                using (Lucene.Net.Store.Directory directory = FSDirectory.Open(new System.IO.DirectoryInfo(Index_Dir_Path)))
                {
                    Analyzer analyzer = new StandardAnalyzer(LuceneVersion.LUCENE_48);
                    QueryParser queryParser = new QueryParser(LuceneVersion.LUCENE_48, "text", analyzer);

                    using (IndexReader reader = DirectoryReader.Open(directory))
                    {
                        // When parsing fails, the header has not been added yet, so the report
                        // holds only a newline and the error message.
                        Query query = queryParser.Parse(queryExpression); // Start

                        match_list = match_list + "\nQuery: " + queryExpression + "\r\n";

                        IndexSearcher searcher = new IndexSearcher(reader);
                        // The hit count is fixed at 10.
                        TopDocs topDocs = searcher.Search(query, 10);

                        foreach (ScoreDoc match in topDocs.ScoreDocs)
                        {
                            Document doc = searcher.Doc(match.Doc);
                            // If a hit has no stored FileName, Get returns null and the
                            // concatenation adds nothing after "FILENAME = ".
                            match_list = match_list + "\r\nFILENAME = " + doc.Get("FileName");
                            match_list = match_list + "\r\nMATCH SCORE = " + match.Score;
                            match_list = match_list + "\r\n------------------------";

                        }
                    }
                }

            }
            catch (Exception exp)
            {
                match_list = match_list + "\n" + exp.Message;
            }
            return match_list;
        }

        /// <summary>
        /// Builds the same report as Search_Ranked_List_of_Documents and also adds each hit's
        /// "text" field. That field only appears if it was stored in the index; otherwise it comes
        /// out empty.
        /// </summary>
        public string Search_Display_Ranked_List_of_Documents(string queryExpression, string Index_Dir_Path, int doc_count)
        {
            String match_list = "";

            try
            {
                using (Lucene.Net.Store.Directory directory = FSDirectory.Open(new System.IO.DirectoryInfo(Index_Dir_Path)))
                {
                    Analyzer analyzer = new StandardAnalyzer(LuceneVersion.LUCENE_48);
                    QueryParser queryParser = new QueryParser(LuceneVersion.LUCENE_48, "text", analyzer);

                    using (IndexReader reader = DirectoryReader.Open(directory))
                    {
                        Query query = queryParser.Parse(queryExpression); // Start

                        match_list = match_list + "\r\nQuery: " + queryExpression + "\r\n";

                        IndexSearcher searcher = new IndexSearcher(reader);
                        TopDocs topDocs = searcher.Search(query, 10);

                        foreach (ScoreDoc match in topDocs.ScoreDocs)
                        {
                            Document doc = searcher.Doc(match.Doc);
                            match_list = match_list + "\r\nFILENAME = " + doc.Get("FileName");
                            match_list = match_list + "\r\nMATCH SCORE = " + match.Score;
                            match_list = match_list + "\r\nTEXT CONTENT = " + doc.Get("text");
                            match_list = match_list + "\r\n------------------------";
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                match_list = match_list + "\n" + exp.Message;
            }

            return match_list;
        }
    }
}
