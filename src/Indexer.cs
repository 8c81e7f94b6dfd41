using System;
using System.IO;   
using System.Windows.Forms;

using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.QueryParsers;
using Lucene.Net.Search;
using Lucene.Net.Store;
using Lucene.Net.Util;
using Lucene.Net.Codecs;
using Lucene.Net.Codecs.Lucene41;
using Lucene.Net.Codecs.Lucene46;
namespace Taxonomy_Classificaion
{ 
    class Indexer
    {
        /// <summary>
        /// Under Mono, the terms-index FST that Lucene.Net 4.8 writes for many term blocks comes out
        /// unreadable (term lookups throw IndexOutOfRangeException). Term blocks this large keep a
        /// corpus' terms in one block, so the FST stays trivial; the index format is unchanged.
        /// </summary>
        class One_Block_Codec : Lucene46Codec
        {
            readonly PostingsFormat postings = new Lucene41PostingsFormat(100000, 200000);

            public override PostingsFormat GetPostingsFormatForField(string field)
            {
                return postings;
            }
        }
     
        public string Read_File_to_String(string SourceFile)
        {
            string temp = "";

            try
            {
                using (StreamReader streamReader = new StreamReader(SourceFile))
                {
                    string fileContents = streamReader.ReadToEnd();
                    temp = fileContents;
                }
            }
            catch (Exception exceptionWhileOpeningFile)
            {
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(exceptionWhileOpeningFile.Message);
            }
            return temp;
        }


        public void IndexDocument(string Index_Dir, string SourceDir)
        {
            // Builds a fresh Lucene index over every .txt file in SourceDir.
            Lucene.Net.Store.Directory directory = FSDirectory.  Open(new DirectoryInfo(Index_Dir));  
            Analyzer analyzer = new StandardAnalyzer(LuceneVersion.LUCENE_48);


            // OpenMode.CREATE wipes any existing index in Index_Dir, so each run rebuilds
            // from scratch.
            IndexWriter writer = new IndexWriter(directory, new IndexWriterConfig(LuceneVersion.LUCENE_48, analyzer) { OpenMode = OpenMode.CREATE, Codec = new One_Block_Codec() });
            try
            {
                DirectoryInfo dir = new DirectoryInfo(SourceDir);  
                FileInfo[] files = dir.GetFiles("*.txt");  
                foreach (FileInfo file in files)

                {
                       string strFileName = file.Name;    
                       // An unreadable file yields an empty string and is still indexed with its name.
                       string text = Read_File_to_String(SourceDir + "/" +strFileName);
                       Document doc = new Document();

                       // Text is stored as well as analyzed so hits can return the full document
                       // content.
                       doc.Add(new TextField("text", text, Field.Store.YES));
                       doc.Add(new TextField("FileName", strFileName, Field.Store.YES));
                       writer.AddDocument(doc);
                }
                // ForceMerge(1) merges segments before commit.
                writer.ForceMerge(1);
                writer.Commit();
            }
            catch
            {
                // Rollback drops what was added, leaving the index as it was, and releases the
                // write lock, so a later run can index again.
                writer.Rollback();
                throw;
            }
            // Dispose releases the directory write lock.
            writer.Dispose();
        }
    }
}
