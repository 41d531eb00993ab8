/*
 * Holds polynomial coefficients, index i being the coefficient of x^i, saved and loaded through
 * ConfigBase under the keys Value0, Value1 and so on. New instances start as the identity y = x,
 * and Calc evaluates the polynomial. CalcLeastSquare fits one to sample points by building the
 * normal equations and solving them with the Gaussian elimination in Gauss.
 */
using System;
using System.Collections.Generic;
using System.Data;





namespace Ralvero.Common.Data
{
    public class NthOrderCoe : ConfigBase
    {
        /// <summary>
        /// Creates orderMax + 1 coefficients set to the identity polynomial, e.g. orderMax 2 gives
        /// 0, 1, 0; with orderMax 0 the single coefficient is 0.
        /// </summary>
        public NthOrderCoe(int orderMax)
        {
            for (var i = 0; i <= orderMax; i++)
            {
                _Values.Add(i == 1 ? 1 : 0);
            }
            Validate();
        }

        /// <summary>
        /// The order follows the list length, then each value overwrites the default; these values
        /// are not passed through Validate afterwards.
        /// </summary>
        public NthOrderCoe(IList<decimal> values) : this(values.Count - 1)
        {
            foreach (var i in values.Indexes())
            {
                this[i] = values[i];
            }
        }

        public NthOrderCoe(IList<double> values) : this(values.Count - 1)
        {
            foreach (var i in values.Indexes())
            {
                this[i] = DoubleMixIn.ToDecimal(values[i]);
            }
        }

        public int OrderCount
        {
            get
            {
                return _Values.Count;
            }
        }

        public int OrderMax
        {
            get
            {
                return _Values.Count - 1;
            }
        }

        public decimal this[int order]
        {
            get
            {
                return _Values[order];
            }
            set
            {
                _Values[order] = value;
            }
        }

        private readonly List<decimal> _Values = new List<decimal>();

        /// <summary>
        /// A new Range on every read; Validate passes each coefficient through its ValidateValue,
        /// with limits -10000 and 10000.
        /// </summary>
        public Range<decimal> ValueRange
        {
            get
            {
                return new Range<decimal>(-10000, 10000, 0.000000000000001m);
            }
        }

        protected override string DefaultFilePath
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// The coefficient count is fixed by the constructor; only that many keys are read, each
        /// falling back to the identity value when missing.
        /// </summary>
        protected override bool ReadInner(IniBase ini)
        {
            for (var i = 0; i < _Values.Count; i++)
            {
                _Values[i] = ini.GetValue<decimal>("Value" + i.ToString(), i == 1 ? 1 : 0);
            }
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            for (var i = 0; i < _Values.Count; i++)
            {
                ini.SetValue<decimal>("Value" + i.ToString(), _Values[i]);
            }
            return true;
        }

        public override void Validate()
        {
            for (var i = 0; i < _Values.Count; i++)
            {
                _Values[i] = ValueRange.ValidateValue(_Values[i]);
            }
        }

        /// <summary>
        /// Round-trips each value through a format with at most 15 decimal places, which drops
        /// trailing zeros from the decimal's scale and rounds anything finer, e.g. 1.2500 becomes
        /// 1.25.
        /// </summary>
        public void CutZeroOfDecimalPlaces()
        {
            for (var i = 0; i < _Values.Count; i++)
            {
                _Values[i] = decimal.Parse(_Values[i].ToString("0.###############"));
            }
        }

        /// <summary>
        /// Sums each coefficient times value to the power of its index; coefficients 1, 2, 3 at
        /// value 2 give 1 + 4 + 12 = 17. Each power is computed in double, then converted to
        /// decimal.
        /// </summary>
        public virtual double Calc(double value)
        {
            decimal result = 0;
            for (var i = 0; i < _Values.Count; i++)
            {
                result += _Values[i] * Math.Pow(value, i).ToDecimal();
            }
            return (double)result;
        }

        /// <summary>
        /// dimension is the degree, giving degree + 1 unknowns; xs and ys are paired by index. Cell
        /// (i, j) holds the sum of x^(i+j) and the last column the sum of x^i * y. Example for
        /// degree 1 and points (0,1), (1,3): rows [2, 1 | 4] and [1, 1 | 3] solve to 1 and 2, so y
        /// = 1 + 2x.
        /// </summary>
        public static NthOrderCoe CalcLeastSquare(IList<double> xs, IList<double> ys, int dimension)
        {
            dimension += 1;
            var tdAns = new double[dimension, dimension + 1];

            for (var i = 0; i < dimension; ++i)
            {
                for (var j = 0; j < dimension + 1; ++j)
                {
                    tdAns[i, j] = 0.0;
                }
            }

            for (var i = 0; i < dimension; ++i)
            {
                for (var j = 0; j < dimension; ++j)
                {
                    for (var k = 0; k < xs.Count; ++k)
                    {
                        tdAns[i, j] += Math.Pow(xs[k], i + j);
                    }
                }
            }

            for (var i = 0; i < dimension; ++i)
            {
                for (var k = 0; k < xs.Count; ++k)
                {
                    tdAns[i, dimension] += Math.Pow(xs[k], i) * ys[k];
                }
            }

            return new NthOrderCoe(Gauss(tdAns, dimension));
        }

        /// <summary>
        /// Works on the augmented matrix in place: a first pass swaps rows so that, column by
        /// column, the largest absolute entry from the diagonal down moves to the diagonal row.
        /// Elimination then divides each pivot row by its pivot and subtracts it from the rows
        /// below, and back substitution fills the answers from the last unknown up.
        /// </summary>
        private static double[] Gauss(double[,] p_A, int p_Dimension)
        {
            for (var i = 0; i < p_Dimension; i++)
            {
                var max = 0.0;
                var max_index = i;
                for (var j = i; j < p_Dimension; j++)
                {
                    if (max < Math.Abs(p_A[j, i]))
                    {
                        max = Math.Abs(p_A[j, i]);
                        max_index = j;
                    }
                }

                if (max_index != i)
                {
                    var tmp = 0.0;
                    for (var j = 0; j < p_Dimension + 1; j++)
                    {
                        tmp = p_A[i, j];
                        p_A[i, j] = p_A[max_index, j];
                        p_A[max_index, j] = tmp;
                    }
                }
            }

            for (var i = 0; i < p_Dimension; i++)
            {
                // Setting the diagonal to 1 directly stands in for dividing it by itself; the
                // entries to its left in this row are already zero.
                var hold = p_A[i, i];
                p_A[i, i] = 1.0;
                for (var j = i + 1; j < p_Dimension + 1; j++)
                {
                    p_A[i, j] /= hold;
                }

                for (var j = i + 1; j < p_Dimension; j++)
                {
                    var temp = p_A[j, i];
                    for (var k = i + 1; k < p_Dimension + 1; k++)
                    {
                        p_A[j, k] -= temp * p_A[i, k];
                    }

                    p_A[j, i] = 0.0;
                }
            }

            var ans_A = new double[p_Dimension];
            for (var i = 0; i < p_Dimension; i++)
            {
                ans_A[i] = 0.0;
            }

            // With a unit diagonal, each unknown is its right-hand side minus the already solved
            // unknowns to its right times their coefficients.
            for (var i = p_Dimension - 1; 0 <= i; i--)
            {
                ans_A[i] = p_A[i, p_Dimension];
                for (var j = p_Dimension - 1; i < j; j--)
                {
                    ans_A[i] = ans_A[i] - p_A[i, j] * ans_A[j];
                }
            }

            return ans_A;
        }
    }
}
