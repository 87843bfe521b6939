/*
 * Checks the lookup tables and the statistics of CalculatePayFactor against hand-worked values.
 * The Tables tests show how a lookup falls between keys: it takes the key at or below the one
 * asked for and clamps past either end. The later tests feed small lists through the pay factor,
 * t, F, binder and histogram methods, then read back both the returned values and the values
 * passed out by ref.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace FENREMEX.Tests
{
    public class CalculationTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own Tables.
        /// </summary>
        private readonly Tables tables = new Tables();

        [Fact]
        public void PercentWithinLimitsTakesTheCoveringColumnAndTheStepAtOrBelow()
        {
            Assert.Equal(88, tables.GetEstimatedPercentWorkInLimits(3, 1.08M));    // 1.08 is not a key of n=3: 1.07 is
            Assert.Equal(85, tables.GetEstimatedPercentWorkInLimits(10, 1.0239M)); // the step 1.02
            Assert.Equal(85, tables.GetEstimatedPercentWorkInLimits(11, 1.02M));   // n=11 reads the n=10 column
            Assert.Equal(86, tables.GetEstimatedPercentWorkInLimits(500, 1.06M));  // past the last column, n=67
            Assert.Equal(100, tables.GetEstimatedPercentWorkInLimits(10, 5.0M));   // above the top
            // A negative index reads as the complement of its positive: 100 - 85 = 15 at -1.02,
            // and -5 gives 0 where 5 gives 100.
            Assert.Equal(15, tables.GetEstimatedPercentWorkInLimits(10, -1.02M));
            Assert.Equal(0, tables.GetEstimatedPercentWorkInLimits(10, -5.0M));
        }

        [Fact]
        public void PayFactorAndCriticalValuesTakeTheKeyAtOrBelow()
        {
            Assert.Equal(1.00M, tables.GetPayFactor(1, 10, 86));   // between the thresholds 85 and 87
            Assert.Equal(1.05M, tables.GetPayFactor(2, 11, 100));
            Assert.Equal(0.70M, tables.GetPayFactor(1, 10, 20));   // under the lowest threshold, 45
            Assert.Equal(0.70M, tables.GetPayFactor(1, 3, 25));
            // Degrees of freedom 31 and 900 fall between keys of the t table, so each reads the
            // nearest smaller key.
            Assert.Equal(2.750M, tables.GetTwoTailed_T_ValueAtAlpha001(31));
            Assert.Equal(2.586M, tables.GetTwoTailed_T_ValueAtAlpha001(900));
            Assert.Equal(14.00M, tables.GetTwoTailed_F_ValueAtAlpha001(8, 5));  // outer key is the denominator
            // The equality shows that 13 and 14 fall back to the same entry as 12 and 12, each
            // argument rounding down on its own.
            Assert.Equal(tables.GetTwoTailed_F_ValueAtAlpha001(12, 12), tables.GetTwoTailed_F_ValueAtAlpha001(13, 14));
        }

        [Fact]
        public void BasicPayFactorCombinesBothSidesOfATwoSidedLimit()
        {
            // Values 1 to 10 give mean 5.5 and sample standard deviation sqrt(82.5 / 9) = 3.0277,
            // so the limits 5.5 ± 3.1 sit 3.1 / 3.0277 = 1.0239 deviations out on each side, the
            // index tested above.
            DataClasses.RequestedProperty property = new DataClasses.RequestedProperty { TargetType = "+/-dev", TargetValue = 5.5M, AllDev = 3.1M, CriticalLevel = 1 };
            int percentInSpec = 0;
            decimal mean = 0, standardDev = 0;
            decimal payFactor = CalculatePayFactor.BasicPayFactor(property, Enumerable.Range(1, 10).Select(x => (decimal)x).ToList(), ref percentInSpec, ref mean, ref standardDev);
            Assert.Equal(5.5M, mean);
            Assert.Equal(3.0277, (double)standardDev, 4);
            // The two tails combine as 85 + 85 - 100 = 70.
            Assert.Equal(70, percentInSpec);   // 85 within on each side
            Assert.Equal(0.91M, payFactor);

            // All results equal and beyond the limit: z is pinned at -5, nothing within limits.
            property = new DataClasses.RequestedProperty { TargetType = "min", LoVal = 5M, CriticalLevel = 1 };
            // Every value 4 lies under LoVal 5 with no spread, so there is no deviation to divide
            // by.
            payFactor = CalculatePayFactor.BasicPayFactor(property, new List<decimal> { 4, 4, 4, 4, 4 }, ref percentInSpec, ref mean, ref standardDev);
            Assert.Equal(0, percentInSpec);
            Assert.Equal(0.70M, payFactor);

            // No results at all: no mean to divide out, and no spread.
            CalculatePayFactor.MeanAndStandardDeviation(new List<decimal>(), ref mean, ref standardDev);
            Assert.Equal(0M, mean);
            Assert.Equal(0M, standardDev);
        }

        [Fact]
        public void FAndTTestsGiveTheStatisticAndItsCriticalValue()
        {
            decimal? critical = null;
            // Pairwise differences 1, 2, 3 have mean 2 and deviation 1, so t = 2 / (1 / sqrt 3) =
            // 3.4641; the critical value passed out by ref is 9.925.
            Assert.Equal(3.4641, (double)CalculatePayFactor.Calculate_Paired_T(new List<decimal> { 3, 5, 7 }, new List<decimal> { 2, 3, 4 }, ref critical), 4);
            Assert.Equal(9.925M, critical);

            // The sample variances are 3.5 for 1..6 and 7.5 for 1..9; the larger goes on top
            // whichever list comes first.
            decimal? f = CalculatePayFactor.Calculate_F_Test(new List<decimal> { 1, 2, 3, 4, 5, 6 }, new List<decimal> { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, ref critical);
            Assert.Equal(7.5 / 3.5, (double)f, 6);
            Assert.Equal(14.00M, critical);   // numerator df 8 (larger variance), denominator df 5

            // A constant first set has zero variance, and both the statistic and the critical
            // value come back null.
            Assert.Null(CalculatePayFactor.Calculate_F_Test(new List<decimal> { 2, 2, 2 }, new List<decimal> { 1, 2, 3 }, ref critical));
            Assert.Null(critical);

            // Equal means give t = 0, and the critical value is the table entry at 4 degrees of
            // freedom, which is 3 + 3 - 2.
            Assert.Equal(0M, CalculatePayFactor.CalcTwoSample_T_EqualVariance(new List<decimal> { 1, 2, 3 }, new List<decimal> { 3, 2, 1 }, ref critical));
            Assert.Equal(tables.GetTwoTailed_T_ValueAtAlpha001(4), critical);
            // Each two-value set is constant but the means differ, so the statistic is capped at
            // MAX_T.
            Assert.Equal(CalculatePayFactor.MAX_T, CalculatePayFactor.CalcTwoSample_T_DiffVariance(new List<decimal> { 1, 1 }, new List<decimal> { 2, 2 }, ref critical));
            // Constant sets leave no pooled variance to divide by.
            Assert.Equal(CalculatePayFactor.MAX_T, CalculatePayFactor.CalcTwoSample_T_EqualVariance(new List<decimal> { 2, 2, 2 }, new List<decimal> { 3, 3, 3 }, ref critical));
            // Identical constant sets have no mean difference, so the statistic is 0 rather than
            // MAX_T.
            Assert.Equal(0M, CalculatePayFactor.CalcTwoSample_T_EqualVariance(new List<decimal> { 2, 2, 2 }, new List<decimal> { 2, 2, 2 }, ref critical));
        }

        [Fact]
        public void BinderPayFactorRejectsTheLotWhenAResultMissesItsLimit()
        {
            DataClasses.RequestedProperty rvisc = new DataClasses.RequestedProperty { PropertyName = "Rvisc" };
            // Rvisc passes 3.0 but not 3.1, and a single failing result drops the factor for the
            // whole list from 1.00 to 0.00.
            Assert.Equal(1.00M, CalculatePayFactor.AsphaltBinderPayFactor(rvisc, new List<decimal> { 2.5M, 3.0M }));
            Assert.Equal(0.00M, CalculatePayFactor.AsphaltBinderPayFactor(rvisc, new List<decimal> { 2.5M, 3.1M }));
            DataClasses.RequestedProperty bbrM = new DataClasses.RequestedProperty { PropertyName = "BBR m" };
            // For BBR m, 0.3 passes and 0.29 fails, so the limit works as a minimum here, where
            // for Rvisc the larger value failed.
            Assert.Equal(1.00M, CalculatePayFactor.AsphaltBinderPayFactor(bbrM, new List<decimal> { 0.3M, 0.4M }));
            Assert.Equal(0.00M, CalculatePayFactor.AsphaltBinderPayFactor(bbrM, new List<decimal> { 0.29M }));
        }

        [Fact]
        public void HistogramLabelsCarryTheDecimalsOfTheBinWidth()
        {
            List<decimal> starts = null;
            List<int> counts = null;
            decimal width = 0;
            int decimals = -1;
            // The range 1.0 to 3.4 is split into ten bins of 0.25 from 1.00: 1.8 sits (1.8 - 1.0)
            // / 0.25 = 3.2 bins in, so it lands in bin 3, while 2.9 lands in bin 7 and 3.4 in bin
            // 9.
            CalculatePayFactor.HistogramBinning(new List<decimal> { 1.0M, 1.8M, 2.9M, 3.4M }, ref starts, ref counts, ref width, ref decimals);
            Assert.Equal(0.25M, width);
            Assert.Equal(2, decimals);
            Assert.Equal(1.00M, starts[0]);
            Assert.Equal(new[] { 1, 0, 0, 1, 0, 0, 0, 1, 0, 1 }, counts);

            // A range of 12 gives a width of 1.5 rather than 12 / 10 = 1.2, just as 2.4 gave 0.25
            // rather than 0.24, and the labels get one decimal.
            CalculatePayFactor.HistogramBinning(new List<decimal> { 10M, 22M }, ref starts, ref counts, ref width, ref decimals);
            Assert.Equal(1.5M, width);
            Assert.Equal(1, decimals);

            // A single value has no range, yet the method still returns ten bins holding its one
            // count.
            CalculatePayFactor.HistogramBinning(new List<decimal> { 7.5M }, ref starts, ref counts, ref width, ref decimals);
            Assert.Equal(10, counts.Count);
            Assert.Equal(1, counts.Sum());
        }
    }
}
