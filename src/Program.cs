using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace Taxonomy_Classificaion
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, which is why it sits ahead of
            // Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            // The feature jobs read the corpus index; it is built once from the shipped corpus.
            string Project_Folder = ConfigurationManager.AppSettings["Project_Folder"];
            if (!Directory.Exists(Project_Folder + "/Python_Final_Indexes"))
            {
                new Indexer().IndexDocument(Project_Folder + "/Python_Final_Indexes", Project_Folder + "/Python_Corpus");
            }
            Application.Run(new Form1());
        }
    }
}
