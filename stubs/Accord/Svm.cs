// Stand-in for the Accord.NET SVM parts that Accord_svm calls (Accord.Statistics.Kernels,
// Accord.MachineLearning.VectorMachines and .Learning), which no registry here serves: a linear
// soft-margin SVM for labels -1/+1, trained by sequential minimal optimisation, with Platt's
// sigmoid fitted on its outputs for the probability of +1.
using System;
using System.Collections.Generic;

namespace Accord.Statistics.Kernels
{
    public interface IKernel
    {
        double Function(double[] x, double[] y);
    }

    public class Linear : IKernel
    {
        public double Function(double[] x, double[] y)
        {
            double sum = 0;
            for (int i = 0; i < x.Length; i++)
            {
                sum += x[i] * y[i];
            }
            return sum;
        }
    }
}

namespace Accord.MachineLearning.VectorMachines
{
    using Accord.Statistics.Kernels;

    public class KernelSupportVectorMachine
    {
        internal readonly IKernel Kernel;
        internal double[][] Support_Vectors = new double[0][];
        internal double[] Weights = new double[0];
        internal double Threshold;
        // Platt's sigmoid: P(+1 | output f) = 1 / (1 + exp(A f + B)); until calibrated A = -1, B = 0.
        internal double Sigmoid_A = -1;
        internal double Sigmoid_B;

        /// <summary>
        /// The inputs argument is not used in this stub, unlike Accord, which records it as the
        /// machine's input count.
        /// </summary>
        public KernelSupportVectorMachine(IKernel kernel, int inputs)
        {
            Kernel = kernel;
        }

        internal double Output(double[] x)
        {
            double sum = Threshold;
            for (int i = 0; i < Support_Vectors.Length; i++)
            {
                sum += Weights[i] * Kernel.Function(Support_Vectors[i], x);
            }
            return sum;
        }

        internal double Probability(double output)
        {
            return Sigmoid(output * Sigmoid_A + Sigmoid_B);
        }

        /// <summary>1 / (1 + exp(fApB)), computed without overflow.</summary>
        internal static double Sigmoid(double fApB)
        {
            return fApB >= 0 ? Math.Exp(-fApB) / (1 + Math.Exp(-fApB)) : 1 / (1 + Math.Exp(fApB));
        }

        /// <summary>The predicted class (+1 or -1); probability is the calibrated probability of +1.</summary>
        public int Compute(double[] inputs, out double probability)
        {
            double output = Output(inputs);
            probability = Probability(output);
            return output >= 0 ? 1 : -1;
        }
    }
}

namespace Accord.MachineLearning.VectorMachines.Learning
{
    public class SequentialMinimalOptimization
    {
        private const double Tolerance = 1e-3;
        private const double Epsilon = 1e-3;
        private const int Maximum_Passes = 1000;

        private readonly KernelSupportVectorMachine machine;
        private readonly double[][] inputs;
        private readonly int[] outputs;
        private double[] alpha;
        private double bias;
        private double[,] kernel_matrix;

        public double Complexity { get; set; } = 1;

        public SequentialMinimalOptimization(KernelSupportVectorMachine machine, double[][] inputs, int[] outputs)
        {
            this.machine = machine;
            this.inputs = inputs;
            this.outputs = outputs;
        }

        /// <summary>Trains the machine and returns its error rate on the training data.</summary>
        public double Run()
        {
            int n = inputs.Length;
            alpha = new double[n];
            bias = 0;
            kernel_matrix = new double[n, n];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    kernel_matrix[i, j] = machine.Kernel.Function(inputs[i], inputs[j]);
                }
            }

            bool examine_all = true;
            int changed = 0;
            for (int pass = 0; pass < Maximum_Passes && (changed > 0 || examine_all); pass++)
            {
                changed = 0;
                for (int i = 0; i < n; i++)
                {
                    if (examine_all || (alpha[i] > 0 && alpha[i] < Complexity))
                    {
                        changed += Examine(i);
                    }
                }
                if (examine_all)
                {
                    examine_all = false;
                }
                else if (changed == 0)
                {
                    examine_all = true;
                }
            }

            List<double[]> vectors = new List<double[]>();
            List<double> weights = new List<double>();
            for (int i = 0; i < n; i++)
            {
                if (alpha[i] > 0)
                {
                    vectors.Add(inputs[i]);
                    weights.Add(alpha[i] * outputs[i]);
                }
            }
            machine.Support_Vectors = vectors.ToArray();
            machine.Weights = weights.ToArray();
            machine.Threshold = bias;

            int errors = 0;
            for (int i = 0; i < n; i++)
            {
                double ignored;
                if (machine.Compute(inputs[i], out ignored) != outputs[i])
                {
                    errors++;
                }
            }
            return n == 0 ? 0 : (double)errors / n;
        }

        private double Error(int i)
        {
            double sum = bias;
            for (int j = 0; j < inputs.Length; j++)
            {
                sum += alpha[j] * outputs[j] * kernel_matrix[j, i];
            }
            return sum - outputs[i];
        }

        private int Examine(int i2)
        {
            double error2 = Error(i2);
            double r2 = error2 * outputs[i2];
            if (!((r2 < -Tolerance && alpha[i2] < Complexity) || (r2 > Tolerance && alpha[i2] > 0)))
            {
                return 0;
            }
            // Second choice: the example whose error differs most from this one's.
            int best = -1;
            double largest = -1;
            for (int i1 = 0; i1 < inputs.Length; i1++)
            {
                double gap = Math.Abs(Error(i1) - error2);
                if (i1 != i2 && gap > largest)
                {
                    largest = gap;
                    best = i1;
                }
            }
            if (best >= 0 && Take_Step(best, i2))
            {
                return 1;
            }
            for (int i1 = 0; i1 < inputs.Length; i1++)
            {
                if (Take_Step(i1, i2))
                {
                    return 1;
                }
            }
            return 0;
        }

        private bool Take_Step(int i1, int i2)
        {
            if (i1 == i2)
            {
                return false;
            }
            double alpha1 = alpha[i1], alpha2 = alpha[i2];
            int y1 = outputs[i1], y2 = outputs[i2];
            double error1 = Error(i1), error2 = Error(i2);
            double low, high;
            if (y1 != y2)
            {
                low = Math.Max(0, alpha2 - alpha1);
                high = Math.Min(Complexity, Complexity + alpha2 - alpha1);
            }
            else
            {
                low = Math.Max(0, alpha1 + alpha2 - Complexity);
                high = Math.Min(Complexity, alpha1 + alpha2);
            }
            double eta = kernel_matrix[i1, i1] + kernel_matrix[i2, i2] - 2 * kernel_matrix[i1, i2];
            if (low >= high || eta <= 0)
            {
                return false;
            }
            double new_alpha2 = Math.Min(high, Math.Max(low, alpha2 + y2 * (error1 - error2) / eta));
            if (Math.Abs(new_alpha2 - alpha2) < Epsilon * (new_alpha2 + alpha2 + Epsilon))
            {
                return false;
            }
            double new_alpha1 = alpha1 + y1 * y2 * (alpha2 - new_alpha2);
            double bias1 = bias - error1 - y1 * (new_alpha1 - alpha1) * kernel_matrix[i1, i1] - y2 * (new_alpha2 - alpha2) * kernel_matrix[i1, i2];
            double bias2 = bias - error2 - y1 * (new_alpha1 - alpha1) * kernel_matrix[i1, i2] - y2 * (new_alpha2 - alpha2) * kernel_matrix[i2, i2];
            if (new_alpha1 > 0 && new_alpha1 < Complexity)
            {
                bias = bias1;
            }
            else if (new_alpha2 > 0 && new_alpha2 < Complexity)
            {
                bias = bias2;
            }
            else
            {
                bias = (bias1 + bias2) / 2;
            }
            alpha[i1] = new_alpha1;
            alpha[i2] = new_alpha2;
            return true;
        }
    }

    /// <summary>Fits Platt's sigmoid on the machine's outputs over the training data (Newton's method
    /// with backtracking, as Lin, Lin and Weng give it).</summary>
    public class ProbabilisticOutputCalibration
    {
        private readonly KernelSupportVectorMachine machine;
        private readonly double[][] inputs;
        private readonly int[] outputs;

        public ProbabilisticOutputCalibration(KernelSupportVectorMachine machine, double[][] inputs, int[] outputs)
        {
            this.machine = machine;
            this.inputs = inputs;
            this.outputs = outputs;
        }

        /// <summary>Fits the sigmoid and returns its negative log-likelihood on the training data.</summary>
        public double Run()
        {
            int n = inputs.Length;
            double[] f = new double[n];
            double[] target = new double[n];
            int positives = 0;
            for (int i = 0; i < n; i++)
            {
                positives += outputs[i] > 0 ? 1 : 0;
            }
            int negatives = n - positives;
            for (int i = 0; i < n; i++)
            {
                f[i] = machine.Output(inputs[i]);
                target[i] = outputs[i] > 0 ? (positives + 1.0) / (positives + 2.0) : 1.0 / (negatives + 2.0);
            }

            double a = 0, b = Math.Log((negatives + 1.0) / (positives + 1.0));
            double value = Likelihood(f, target, a, b);
            for (int iteration = 0; iteration < 100; iteration++)
            {
                double h11 = 1e-12, h22 = 1e-12, h21 = 0, g1 = 0, g2 = 0;
                for (int i = 0; i < n; i++)
                {
                    double p = KernelSupportVectorMachine.Sigmoid(f[i] * a + b);
                    double q = 1 - p;
                    double d2 = p * q;
                    h11 += f[i] * f[i] * d2;
                    h22 += d2;
                    h21 += f[i] * d2;
                    double d1 = target[i] - p;
                    g1 += f[i] * d1;
                    g2 += d1;
                }
                if (Math.Abs(g1) < 1e-5 && Math.Abs(g2) < 1e-5)
                {
                    break;
                }
                double det = h11 * h22 - h21 * h21;
                double da = -(h22 * g1 - h21 * g2) / det;
                double db = -(-h21 * g1 + h11 * g2) / det;
                double gd = g1 * da + g2 * db;
                double step = 1;
                while (step >= 1e-10)
                {
                    double new_value = Likelihood(f, target, a + step * da, b + step * db);
                    if (new_value < value + 1e-4 * step * gd)
                    {
                        a += step * da;
                        b += step * db;
                        value = new_value;
                        break;
                    }
                    step /= 2;
                }
                if (step < 1e-10)
                {
                    break;
                }
            }
            machine.Sigmoid_A = a;
            machine.Sigmoid_B = b;
            return value;
        }

        private static double Likelihood(double[] f, double[] target, double a, double b)
        {
            double value = 0;
            for (int i = 0; i < f.Length; i++)
            {
                double fApB = f[i] * a + b;
                value += fApB >= 0 ? target[i] * fApB + Math.Log(1 + Math.Exp(-fApB)) : (target[i] - 1) * fApB + Math.Log(1 + Math.Exp(fApB));
            }
            return value;
        }
    }
}
