using System;
using java.util;
using Accord.MachineLearning;
using Accord.MachineLearning.VectorMachines;
using Accord.MachineLearning.VectorMachines.Learning;
using Accord.Statistics.Kernels;
using System.IO;
using System.Collections.Generic;

namespace Taxonomy_Classificaion
{
    /// <summary>
    /// Trains a linear SVM from a comma-separated file and scores each line of a second file, one
    /// "class#score" string per test line.
    /// </summary>
    class Accord_svm
    {
        /// <summary>
        /// Return the format of "predicted_class#score"
        /// </summary>
        /// <param name="TrainingSet_FileName"></param>
        /// <param name="Test_File"></param>
        /// <returns></returns>
        public List<string> Classification_Test(string TrainingSet_FileName, string Test_File)
        {
            List<string> Prediction_List = new List<string>();
            ArrayList Original_Training_List = new ArrayList();
            int Number_of_Training_Examples = 0;
            string text;
            StreamReader sr = new StreamReader(TrainingSet_FileName);
            while ((text = sr.ReadLine()) != null)
            {
                string Given_Line = text.Trim();
                if (Given_Line.Length > 0)
                {
                    Original_Training_List.add(Given_Line);
                    Number_of_Training_Examples++;
                }
            }
            sr.Close();

            // Blank lines were skipped while reading, so array sizes match only the non-empty
            // lines.
            double[][] X = new double[Number_of_Training_Examples][];
            int[] Y = new int[Number_of_Training_Examples];

            // Identifying number of features
            string[] Attribute = Original_Training_List.get(0).ToString().Split(',');
            int Total_Features = 0;

            for (int i = 0; i < Number_of_Training_Examples; i++)
            {
                string[] Given_Data = Original_Training_List.get(i).ToString().Trim().Split(',');
                // The last field of each line is the label and all earlier fields are features, so
                // "0.5,1.2,-1" gives two features and label -1. Labels are +1 or -1, as
                // Prepare_training_set writes them.
                Total_Features = Given_Data.Length - 1;

                X[i] = new double[Total_Features];
                for (int j = 0; j < Total_Features; j++)
                {
                    X[i][j] = double.Parse(Given_Data[j].Trim());
                }

                // Labels must parse as integers; a decimal label throws here and reaches the
                // caller, as does any failure in training or testing below.
                Y[i] = int.Parse(Given_Data[Total_Features].Trim());
            }

            /***
             * Training SVM
             */

            // we use linear kernel
            var svm = new KernelSupportVectorMachine(new Linear(), X[0].Length);
            var smo = new SequentialMinimalOptimization(svm, X, Y);
            smo.Complexity = 1;
            double error = smo.Run();
            // Calibration runs after SMO on the same data so that the output passed through
            // Compute is a probability rather than a raw margin.
            var probCal = new ProbabilisticOutputCalibration(svm, X, Y);
            double error2 = probCal.Run();

            /***
            * Testing SVM on new data
            */

            string text2;
            ArrayList Testing_Original_List = new ArrayList();
            int Testing_Number_of_Examples = 0;
            StreamReader sr2 = new StreamReader(Test_File);
            while ((text2 = sr2.ReadLine()) != null)
            {
                string Given_Line = text2.Trim();
                if (Given_Line.Length > 0)
                {
                    Testing_Original_List.add(Given_Line);
                    Testing_Number_of_Examples++;
                }
            }
            sr2.Close();

            double[][] TEST_DATA = new double[Testing_Number_of_Examples][];


            // This count of non-empty fields in the first test line is never used; test rows
            // are read with the training feature count.
            string[] First_Test_Data = Testing_Original_List.get(0).ToString().Split(',');
            int number_of_features = 0;
            for (int m = 0; m < First_Test_Data.Length; m++)
            {

                if (First_Test_Data[m].Trim().Length > 0)
                {
                    number_of_features++;

                }
            }
            for (int i = 0; i < Testing_Number_of_Examples; i++)
            {
                string[] Given_Data = Testing_Original_List.get(i).ToString().Split(',');

                // Test lines must have at least as many fields as the training features; any
                // trailing field, such as a label column, is ignored.
                TEST_DATA[i] = new double[Total_Features];
                for (int j = 0; j < Total_Features; j++)
                {
                    TEST_DATA[i][j] = double.Parse(Given_Data[j].Trim());


                }


            }


            for (int i = 0; i < TEST_DATA.Length; i++)
            {
                double s;
                int d = svm.Compute(TEST_DATA[i], out s); // d is the predicted class , s is the Probability

                Prediction_List.Add(d + "#" + s); //d is the predicted class , s is the Probability
            }

            return Prediction_List;
        }
    }
}
