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
namespace Taxonomy_Classificaion
{ 
    class Indexer
    {
     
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
            Analyzer analyzer = new StandardAnalyzer(Lucene.Net.Util.Version.LUCENE_30);


            // Passing true for create wipes any existing index in Index_Dir, so each run rebuilds
            // from scratch.
            IndexWriter writer = new IndexWriter(directory, analyzer, true, IndexWriter.MaxFieldLength.UNLIMITED);  
            DirectoryInfo dir = new DirectoryInfo(SourceDir);  
            FileInfo[] files = dir.GetFiles("*.txt");  
            String filenames = "";
            foreach (FileInfo file in files)

            {
                   filenames += ", " + file.Name;
                   string strFileName = file.Name;    
                   // An unreadable file yields an empty string and is still indexed with its name.
                   string text = Read_File_to_String(SourceDir + "\\" +strFileName);
                   Document doc = new Document();

                   string tempStr = text;
                   // Text is stored as well as analyzed so hits can return the full document
                   // content.
                   doc.Add(new Field("text", tempStr, Field.Store.YES, Field.Index.ANALYZED));
                   doc.Add(new Field("FileName", strFileName, Field.Store.YES, Field.Index.ANALYZED));
                   writer.AddDocument(doc);
            }
            // Optimize merges segments before commit; Close releases the directory write lock.
            writer.Optimize();
            writer.Commit();
            writer.Close();
        }
    }
}
