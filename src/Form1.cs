/*
 * Runs a text-classification workflow from one form. Each menu handler builds fixed paths under
 * Project_Folder, passes them (and the text from textBox1) to helper classes, and shows any result
 * in richTextBox1. Apart from that setting and the two text boxes, the handlers share no state;
 * they pass work to one another only through files on disk. The one-vs-all handler names
 * Converted_Basic_Data files as outputs, and the iterative handler takes those same files as
 * inputs when it builds the SET_1 to SET_11 paths. Feature extraction targets
 * Experiment/ML_TEST_Text1.txt, and the SVM handler reads both that file and the SET files, so it
 * depends on every step before it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Configuration;



namespace Taxonomy_Classificaion
{
    public partial class Form1 : Form
    {
        // The project folder that every resource, index and output path below starts from
        // (appSettings "Project_Folder" in App.config, relative to the working directory).
        static readonly string Project_Folder = ConfigurationManager.AppSettings["Project_Folder"];

        /// <summary>
        /// Only builds the designer controls; no file is read or written until a menu item is
        /// clicked.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Passes textBox1's text untrimmed and with no length check, unlike the two
        /// feature-extraction handlers, so an empty box reaches Extract_All_Keyphrases as an empty
        /// string.
        /// </summary>
        private void eXTRACTKEYFEATURESToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // All resources, indexes and outputs live at fixed paths under the Project_Folder
            // setting. That folder layout must exist on the machine running the tool.
            string stop_list_1 = Project_Folder + "/Resources/STOPWORDS1.txt";
            // These six resource paths are repeated in the two feature-extraction handlers below;
            // renaming a resource means editing all three copies.
            string stop_list_2 = Project_Folder + "/Resources/STOPWORDS2.txt";
            string verb_list = Project_Folder + "/Resources/VERB.txt";
            string python_glossary = Project_Folder + "/Resources/Python_Glossary.txt";
            string version_control_kt = Project_Folder + "/Resources/VERSION_CONTROL_KT.txt";
            string python_directives = Project_Folder + "/Resources/Python_Directives.txt";


            // Names a folder and ends with a separator, unlike the file paths around it.
            string corpus_index = Project_Folder + "/Python_Final_Indexes/";
            // The same 30 and 513 are repeated in both feature-extraction handlers, so a change
            // here must be copied there to keep all three calls fed the same settings.
            int word_window_size = 30;
            int corpus_size = 513;
            string MYTEXT = textBox1.Text;

            // A fresh extractor is made per click, so nothing carries over between clicks.
            Extract_KeyPhrases Keyphrase = new Extract_KeyPhrases();

            //call keyphrase generator function
            string KeyPHRASES = Keyphrase.Extract_All_Keyphrases(MYTEXT, stop_list_1, stop_list_2, verb_list, python_glossary,
                version_control_kt, python_directives, word_window_size, corpus_size, corpus_index);

            // Replaces the output box instead of appending, so earlier results are cleared.
            richTextBox1.Text = KeyPHRASES;



        }

        //EXTRACT ALL FEATURES
        private void eXTRACTALLFEATURESToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //delete files

            if (File.Exists(Project_Folder + "/Experiment/Text1.txt"))
            {
                // The three deletions run before the length check, so a rejected input still
                // removes the previous run's files and leaves the SVM handler without its input
                // file.
                File.Delete(Project_Folder + "/Experiment/Text1.txt");
            }

            // Text1_Features.txt is the feature file written by Extract_all_Features below.
            if (File.Exists(Project_Folder + "/Experiment/Text1_Features.txt"))
            {
                File.Delete(Project_Folder + "/Experiment/Text1_Features.txt");
            }

            // ML_TEST_Text1.txt is the converted file read later by the SVM handler.
            if (File.Exists(Project_Folder + "/Experiment/ML_TEST_Text1.txt"))
            {
                File.Delete(Project_Folder + "/Experiment/ML_TEST_Text1.txt");
            }


            // Counts trimmed characters: "  abc  " trims to 3 and is rejected, while "hello!" has
            // 6 and passes.
            if (textBox1.Text.Trim().Length > 5)
            {
                //********INPUTS***************************
                string mtext = textBox1.Text.Trim();
                Basic_Functions BF = new Basic_Functions();
                // The text is written to disk first because Extract_all_Features takes the input
                // file by path, not the text itself.
                BF.Write_formaed_text_to_File(Project_Folder + "/Experiment/Text1.txt", mtext);

                string InputTextFile = Project_Folder + "/Experiment/Text1.txt";
                // Output path for the feature file, reused below as input to the conversion and to
                // the display.
                string MLfile = Project_Folder + "/Experiment/Text1_Features.txt";


                //*********** STATIC LOCATION ********************

                string stop_list_1 = Project_Folder + "/Resources/STOPWORDS1.txt";
                // Same resource paths as in the key-phrase handler; keep the copies in step.
                string stop_list_2 = Project_Folder + "/Resources/STOPWORDS2.txt";
                string verb_list = Project_Folder + "/Resources/VERB.txt";
                string python_glossary = Project_Folder + "/Resources/Python_Glossary.txt";
                string version_control_kt = Project_Folder + "/Resources/VERSION_CONTROL_KT.txt";
                string python_directives = Project_Folder + "/Resources/Python_Directives.txt";


                // Folder path with a trailing separator, as in the key-phrase handler.
                string corpus_index = Project_Folder + "/Python_Final_Indexes/";
                // Same window and corpus values as the other two handlers.
                int word_window_size = 30;
                int corpus_size = 513;

                //*************************************************
                Feature_Extraction FE = new Feature_Extraction();
                // Argument order matters: the input text file, then the feature output file, then
                // the six resources, the window size, the corpus size and the index folder.
                FE.Extract_all_Features(InputTextFile, MLfile, stop_list_1, stop_list_2, verb_list, python_glossary, version_control_kt, python_directives,
                    word_window_size, corpus_size, corpus_index);





                //*******************************************

                One_Vs_All_Classifier classifier = new One_Vs_All_Classifier();

                // The feature file just produced becomes the conversion input, so this step must
                // follow Extract_all_Features.
                string infile = MLfile;
                // Same path that the SVM handler reads as input_file, which links this handler to
                // classification.
                string outfile = Project_Folder + "/Experiment/ML_TEST_Text1.txt";
                //convert txt to ML datset
                classifier.Convert_data_for_classification(infile, outfile);





                // Displays the plain feature file (MLfile), not the converted one written just
                // above.
                richTextBox1.Text = BF.display_basic_features(MLfile);

            }
            else { MessageBox.Show("Input Source Text "); }


        }

        /// <summary>
        /// Converts each of the eleven class files from Basic_Data into a same-named file in
        /// Converted_Basic_Data; the iterative handler reads those converted files as its infile1
        /// to infile11.
        /// </summary>
        private void aPPLYONEVsALLCLASSIFIERToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //CONVERT CLASS{n}.TXT to ML FORMAT CLASS{n}.txt

            One_Vs_All_Classifier classifier = new One_Vs_All_Classifier();
            // Every pair follows one pattern: Basic_Data/class_n.txt goes to
            // Converted_Basic_Data/class_n.txt, with n from 1 to 11.
            string infile = Project_Folder + "/Training_Set/Basic_Data/class_1.txt";
            string outfile = Project_Folder + "/Training_Set/Converted_Basic_Data/class_1.txt";
            // One classifier instance serves all eleven conversions; the calls are independent and
            // run in class order.
            classifier.Convert_data_for_classification(infile, outfile);

            string infile2 = Project_Folder + "/Training_Set/Basic_Data/class_2.txt";
            string outfile2 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_2.txt";
            classifier.Convert_data_for_classification(infile2, outfile2);

            string infile3 = Project_Folder + "/Training_Set/Basic_Data/class_3.txt";
            string outfile3 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_3.txt";
            classifier.Convert_data_for_classification(infile3, outfile3);

            string infile4 = Project_Folder + "/Training_Set/Basic_Data/class_4.txt";
            string outfile4 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_4.txt";
            classifier.Convert_data_for_classification(infile4, outfile4);


            string infile5 = Project_Folder + "/Training_Set/Basic_Data/class_5.txt";
            string outfile5 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_5.txt";
            classifier.Convert_data_for_classification(infile5, outfile5);

            string infile6 = Project_Folder + "/Training_Set/Basic_Data/class_6.txt";
            string outfile6 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_6.txt";
            classifier.Convert_data_for_classification(infile6, outfile6);


            string infile7 = Project_Folder + "/Training_Set/Basic_Data/class_7.txt";
            string outfile7 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_7.txt";
            classifier.Convert_data_for_classification(infile7, outfile7);

            string infile8 = Project_Folder + "/Training_Set/Basic_Data/class_8.txt";
            string outfile8 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_8.txt";
            classifier.Convert_data_for_classification(infile8, outfile8);


            string infile9 = Project_Folder + "/Training_Set/Basic_Data/class_9.txt";
            string outfile9 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_9.txt";
            // Class 9 follows the same pattern as the rest.
            classifier.Convert_data_for_classification(infile9, outfile9);

            string infile10 = Project_Folder + "/Training_Set/Basic_Data/class_10.txt";
            string outfile10 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_10.txt";
            classifier.Convert_data_for_classification(infile10, outfile10);

            string infile11 = Project_Folder + "/Training_Set/Basic_Data/class_11.txt";
            string outfile11 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_11.txt";
            // Eleven is the class count used throughout: eleven converted files, eleven cleaned A
            // and B pairs and eleven SET files.
            classifier.Convert_data_for_classification(infile11, outfile11);

        }

        //SVM TRAINING
        private void sVMTRAININGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // These SET_1 to SET_11 paths are the same ones the iterative handler passes to
            // Prepare_training_set, so that handler has to run before this one.
            string training_set_one = Project_Folder + "/Training_Set/Training_dataset/SET_1.txt";
            string training_set_two = Project_Folder + "/Training_Set/Training_dataset/SET_2.txt";
            string training_set_three = Project_Folder + "/Training_Set/Training_dataset/SET_3.txt";
            string training_set_four = Project_Folder + "/Training_Set/Training_dataset/SET_4.txt";
            string training_set_five = Project_Folder + "/Training_Set/Training_dataset/SET_5.txt";
            string training_set_six = Project_Folder + "/Training_Set/Training_dataset/SET_6.txt";
            string training_set_seven = Project_Folder + "/Training_Set/Training_dataset/SET_7.txt";
            string training_set_eight = Project_Folder + "/Training_Set/Training_dataset/SET_8.txt";
            string training_set_nine = Project_Folder + "/Training_Set/Training_dataset/SET_9.txt";
            string training_set_ten = Project_Folder + "/Training_Set/Training_dataset/SET_10.txt";
            string training_set_eleven = Project_Folder + "/Training_Set/Training_dataset/SET_11.txt";



            // Produced by EXTRACT ALL FEATURES or EXTRACT FEATURES; after a rejected input in
            // EXTRACT ALL FEATURES the file has been deleted.
            string input_file = Project_Folder + "/Experiment/ML_TEST_Text1.txt";

            // A new classifier is made per click; it reads the sets from disk each time.
            One_Vs_All_Classifier classifier = new One_Vs_All_Classifier();
            // The test file comes first, then the eleven sets in class order, so the position of a
            // set matches its class number.
            string classes = classifier.One_VS_All_for_Single_Text(input_file, training_set_one,
                       training_set_two, training_set_three, training_set_four, training_set_five, training_set_six, training_set_seven,
                       training_set_eight, training_set_nine, training_set_ten, training_set_eleven);


            // Appends below whatever the box already shows (normally the features from EXTRACT ALL
            // FEATURES), so repeated clicks stack several score blocks.
            richTextBox1.Text = richTextBox1.Text + "\n CLASSIFICATION SCORE \n\r" + classes;
        }

  

        //SVM TEST
        private void sVMTESTToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void cLASSIFYINPUTTEXTToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        //EXTRACT FEATURES
        //function
        private void eXTRACTFEATURESToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Same five-character threshold as EXTRACT ALL FEATURES, but no old files are deleted
            // first, so a rejected input leaves the previous run's files in place.
            if (textBox1.Text.Trim().Length > 5)
            {
                //********INPUTS***************************
                string mtext = textBox1.Text.Trim();
                Basic_Functions BF = new Basic_Functions();
                // Overwrites the same Text1.txt used by EXTRACT ALL FEATURES; the two handlers
                // share all of their experiment files.
                BF.Write_formaed_text_to_File(Project_Folder + "/Experiment/Text1.txt", mtext);

                string InputTextFile = Project_Folder + "/Experiment/Text1.txt";
                // Same feature file path as in EXTRACT ALL FEATURES.
                string MLfile = Project_Folder + "/Experiment/Text1_Features.txt";


                //*********** STATIC LOCATION ********************

                string stop_list_1 = Project_Folder + "/Resources/STOPWORDS1.txt";
                // Resource paths repeated from the other feature handlers.
                string stop_list_2 = Project_Folder + "/Resources/STOPWORDS2.txt";
                string verb_list = Project_Folder + "/Resources/VERB.txt";
                string python_glossary = Project_Folder + "/Resources/Python_Glossary.txt";
                string version_control_kt = Project_Folder + "/Resources/VERSION_CONTROL_KT.txt";
                string python_directives = Project_Folder + "/Resources/Python_Directives.txt";


                // Index folder and the two numbers below repeat the other handlers' 30 and 513.
                string corpus_index = Project_Folder + "/Python_Final_Indexes/";
                int word_window_size = 30;
                int corpus_size = 513;

                //*************************************************
                Feature_Extraction FE = new Feature_Extraction();
                // Same call and argument order as in EXTRACT ALL FEATURES.
                FE.Extract_all_Features(InputTextFile, MLfile, stop_list_1, stop_list_2, verb_list, python_glossary, version_control_kt, python_directives,
                    word_window_size, corpus_size, corpus_index);





                //*******************************************

                One_Vs_All_Classifier classifier = new One_Vs_All_Classifier();

                // The features become the conversion input, so the order of these two calls is
                // required.
                string infile = MLfile;
                // Same path the SVM handler reads; unlike EXTRACT ALL FEATURES, this handler shows
                // nothing in the output box.
                string outfile = Project_Folder + "/Experiment/ML_TEST_Text1.txt";
                //convert txt to ML datset
                classifier.Convert_data_for_classification(infile, outfile);



            }
            else { MessageBox.Show("Input Text "); }
        }






        //ITERATIVE FEATURE EXTRACTION
        //FUNCTION
        private void iTERATIVEFEATUREEXTRACTIONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One classifier serves the cleaning call and all eleven preparation calls that
            // follow.
            One_Vs_All_Classifier classifier = new One_Vs_All_Classifier();

            //PREPROCESS DATA
            string infile1 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_1.txt";
            // These are the outputs named by the APPLY ONE Vs ALL CLASSIFIER handler, which
            // therefore has to run first.
            string infile2 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_2.txt";
            string infile3 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_3.txt";
            string infile4 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_4.txt";
            string infile5 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_5.txt";
            string infile6 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_6.txt";
            string infile7 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_7.txt";
            string infile8 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_8.txt";
            string infile9 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_9.txt";
            string infile10 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_10.txt";
            string infile11 = Project_Folder + "/Training_Set/Converted_Basic_Data/class_11.txt";

            // A folder path with no trailing separator, unlike corpus_index in the other handlers.
            string output_folder = Project_Folder + "/Training_Set/Converted_Data";

            //clean training set
            classifier.Clean_training_set(infile1, infile2, infile3, infile4, infile5, infile6, infile7, infile8, infile9, infile10, infile11, output_folder);



            // These files are expected in output_folder, the folder handed to Clean_training_set
            // above. Each class has an A file (rows labelled +1) and a B file (rows labelled -1).
            string training_class_1 = Project_Folder + "/Training_Set/Converted_Data/file_1A.txt";
            // B files are only ever passed as negatives to the other classes' preparation calls,
            // never to their own class.
            string training_class_1B = Project_Folder + "/Training_Set/Converted_Data/file_1B.txt";

            string training_class_2 = Project_Folder + "/Training_Set/Converted_Data/file_2A.txt";
            string training_class_2B = Project_Folder + "/Training_Set/Converted_Data/file_2B.txt";

            string training_class_3 = Project_Folder + "/Training_Set/Converted_Data/file_3A.txt";
            string training_class_3B = Project_Folder + "/Training_Set/Converted_Data/file_3B.txt";

            string training_class_4 = Project_Folder + "/Training_Set/Converted_Data/file_4A.txt";
            string training_class_4B = Project_Folder + "/Training_Set/Converted_Data/file_4B.txt";

            string training_class_5 = Project_Folder + "/Training_Set/Converted_Data/file_5A.txt";
            string training_class_5B = Project_Folder + "/Training_Set/Converted_Data/file_5B.txt";

            string training_class_6 = Project_Folder + "/Training_Set/Converted_Data/file_6A.txt";
            string training_class_6B = Project_Folder + "/Training_Set/Converted_Data/file_6B.txt";

            string training_class_7 = Project_Folder + "/Training_Set/Converted_Data/file_7A.txt";
            string training_class_7B = Project_Folder + "/Training_Set/Converted_Data/file_7B.txt";

            string training_class_8 = Project_Folder + "/Training_Set/Converted_Data/file_8A.txt";
            string training_class_8B = Project_Folder + "/Training_Set/Converted_Data/file_8B.txt";

            string training_class_9 = Project_Folder + "/Training_Set/Converted_Data/file_9A.txt";
            string training_class_9B = Project_Folder + "/Training_Set/Converted_Data/file_9B.txt";

            string training_class_10 = Project_Folder + "/Training_Set/Converted_Data/file_10A.txt";
            string training_class_10B = Project_Folder + "/Training_Set/Converted_Data/file_10B.txt";

            string training_class_11 = Project_Folder + "/Training_Set/Converted_Data/file_11A.txt";
            string training_class_11B = Project_Folder + "/Training_Set/Converted_Data/file_11B.txt";


            // Each SET_n path is the output argument of the matching Prepare_training_set call
            // below and an input to the SVM handler.
            string training_set_one = Project_Folder + "/Training_Set/Training_dataset/SET_1.txt";
            string training_set_two = Project_Folder + "/Training_Set/Training_dataset/SET_2.txt";
            string training_set_three = Project_Folder + "/Training_Set/Training_dataset/SET_3.txt";
            string training_set_four = Project_Folder + "/Training_Set/Training_dataset/SET_4.txt";
            string training_set_five = Project_Folder + "/Training_Set/Training_dataset/SET_5.txt";
            string training_set_six = Project_Folder + "/Training_Set/Training_dataset/SET_6.txt";
            string training_set_seven = Project_Folder + "/Training_Set/Training_dataset/SET_7.txt";
            string training_set_eight = Project_Folder + "/Training_Set/Training_dataset/SET_8.txt";
            string training_set_nine = Project_Folder + "/Training_Set/Training_dataset/SET_9.txt";
            string training_set_ten = Project_Folder + "/Training_Set/Training_dataset/SET_10.txt";
            string training_set_eleven = Project_Folder + "/Training_Set/Training_dataset/SET_11.txt";



            //prepare training set
            classifier.Prepare_training_set(training_set_one, training_class_1, training_class_2B, training_class_3B, training_class_4B, training_class_5B,
            training_class_6B, training_class_7B, training_class_8B, training_class_9B, training_class_10B, training_class_11B);


            // Each call passes SET_k, then file_kA, then the B files of the other ten classes in
            // ascending order, so every call has twelve arguments.
            classifier.Prepare_training_set(training_set_two, training_class_2, training_class_1B, training_class_3B, training_class_4B, training_class_5B,
           training_class_6B, training_class_7B, training_class_8B, training_class_9B, training_class_10B, training_class_11B);


            // Example for k=3: SET_3 and file_3A, followed by 1B, 2B and then 4B through 11B, with
            // 3B left out.
            classifier.Prepare_training_set(training_set_three, training_class_3, training_class_1B, training_class_2B, training_class_4B, training_class_5B,
           training_class_6B, training_class_7B, training_class_8B, training_class_9B, training_class_10B, training_class_11B);


            classifier.Prepare_training_set(training_set_four, training_class_4, training_class_1B, training_class_2B, training_class_3B, training_class_5B,
          training_class_6B, training_class_7B, training_class_8B, training_class_9B, training_class_10B, training_class_11B);


            // Class 5 skips 5B and otherwise lists the B files in order.
            classifier.Prepare_training_set(training_set_five, training_class_5, training_class_1B, training_class_2B, training_class_3B, training_class_4B,
         training_class_6B, training_class_7B, training_class_8B, training_class_9B, training_class_10B, training_class_11B);



            // Class 6 leaves out 6B.
            classifier.Prepare_training_set(training_set_six, training_class_6, training_class_1B, training_class_2B, training_class_3B, training_class_4B,
        training_class_5B, training_class_7B, training_class_8B, training_class_9B, training_class_10B, training_class_11B);


            classifier.Prepare_training_set(training_set_seven, training_class_7, training_class_1B, training_class_2B, training_class_3B, training_class_4B,
       training_class_5B, training_class_6B, training_class_8B, training_class_9B, training_class_10B, training_class_11B);


            classifier.Prepare_training_set(training_set_eight, training_class_8, training_class_1B, training_class_2B, training_class_3B, training_class_4B,
       training_class_5B, training_class_6B, training_class_7B, training_class_9B, training_class_10B, training_class_11B);



            // Class 9 leaves out 9B.
            classifier.Prepare_training_set(training_set_nine, training_class_9, training_class_1B, training_class_2B, training_class_3B, training_class_4B,
      training_class_5B, training_class_6B, training_class_7B, training_class_8B, training_class_10B, training_class_11B);


            classifier.Prepare_training_set(training_set_ten, training_class_10, training_class_1B, training_class_2B, training_class_3B, training_class_4B,
     training_class_5B, training_class_6B, training_class_7B, training_class_8B, training_class_9B, training_class_11B);



            // The last class leaves out 11B, so its list runs from 1B to 10B.
            classifier.Prepare_training_set(training_set_eleven, training_class_11, training_class_1B, training_class_2B, training_class_3B, training_class_4B,
     training_class_5B, training_class_6B, training_class_7B, training_class_8B, training_class_9B, training_class_10B);
        }

        /// <summary>
        /// Works on the text box content alone and uses no project files or settings.
        /// </summary>
        private void eXTRACTFUNCTIONSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Trimmed, but with no length check, so an empty box is passed on as an empty string.
            string Content = textBox1.Text.Trim();

            CE_Extraction CE = new CE_Extraction();

            // The returned string is shown unchanged.
            string function = CE.Extract_CE(Content);

            // Replaces the output box, as the key-phrase handler does.
            richTextBox1.Text = function;

        }

        /// <summary>
        /// Shows help text only and touches no files.
        /// </summary>
        private void cLICKHERETOKNOWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lists only the feature and SVM steps, so it assumes the training-set files from the
            // conversion and iterative handlers already exist.
            string HowToWork = "FIRST OF ALL TYPE/PASTE TEXT IN THEINPUT BOX \n NEXT, CLICK ON MENU - EXTRACT ALL FEATURES \n WHEN YOU SEE EXTRACTED FEATURES \n CLICK ON NEXT MENU FOR - SVM TRAINING AND CLASSIFICATION ";
            // The second argument is the dialog caption.
            MessageBox.Show(HowToWork, "HOW TO WORK");

        }

     

     

        
    }
}
