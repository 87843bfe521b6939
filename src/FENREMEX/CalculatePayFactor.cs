/*
 * Turns material test results into contractor pay factors, and runs statistical comparisons
 * between sets of samples. TotalBasicPayFactor picks each property's numeric results and passes
 * them to BasicPayFactor. BasicPayFactor gets the mean and sample standard deviation from
 * MeanAndStandardDeviation and gets limits from PropertyToMinMax. It turns the z-scores into
 * percent-in-spec and a pay factor through the shared static Tables instance. The per-property
 * factors are then combined by criticality level. The test methods return null when samples are
 * too small or variance is near zero, and they pass table critical values back through ref
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static FENREMEX.DataClasses;

namespace FENREMEX
{
    class CalculatePayFactor
    {
        #region Data Members

        /// <summary>
        /// Below this, a standard deviation is treated as zero, and skewness and kurtosis
        /// denominators are rejected.
        /// </summary>
        public static decimal minimalValue = 0.00001M;
        public static decimal minimumStandardDev = 0.0001M;
        /// <summary>
        /// Equals 0.00000001, so the variance cutoffs match the standard-deviation cutoff of
        /// 0.0001.
        /// </summary>
        public static decimal minimumVariance = minimumStandardDev * minimumStandardDev;
        /// <summary>
        /// Mean differences under this are reported as t = 0 by both two-sample t tests.
        /// </summary>
        public static decimal MIN_DIFF = 0.001M;
        /// <summary>
        /// Equals 9999.999, the t returned by the two-sample t tests when neither set has any spread
        /// and the means differ.
        /// </summary>
        public static decimal MAX_T = 9999.999M;

        /// <summary>
        /// Shared by every method for percent-in-limits, pay factor and critical-value lookups.
        /// </summary>
        public static Tables table = new Tables();

        #endregion

        /// <summary>
        /// Uses the one-pass formula with an n−1 divisor; for {2,4,6} the sum is 12 and the sum of
        /// squares 56, giving mean 4, variance (56−48)/2 = 4 and deviation 2. A single value has
        /// no spread, so its deviation is 0; an empty list gives mean 0 as well.
        /// </summary>
        public static void MeanAndStandardDeviation(List<decimal> entries,
                    ref decimal mean, ref decimal standardDev)
        {
            decimal sum = entries.Sum();
            decimal SumOfSquares = entries.Sum(x => x * x);
            mean = entries.Count > 0 ? sum / entries.Count : 0;
            decimal variance = entries.Count > 1 ? (SumOfSquares - sum * sum / entries.Count) / (entries.Count - 1) : 0;
            standardDev = (decimal)Math.Sqrt((double)variance);
        }

        /// <summary>
        /// Builds display text for a spec; missing limits print as "---", and for "mean" the target
        /// shown is the sample mean to three decimals, not the clamped value PropertyToMinMax uses.
        /// </summary>
        public static string PropertySpecToString(RequestedProperty property,
                                    decimal? sampleMean)
        {
            if (property.TargetType.Equals("min"))
            {
                return ("Minimum " + (property.LoVal.HasValue ? property.LoVal.ToString() : "---"));
            }
            else if (property.TargetType.Equals("max"))
            {
                return ("Maximum " + (property.HiVal.HasValue ? property.HiVal.ToString() : "---"));
            }
            else if (property.TargetType.Equals("mean"))
            {
                return ("Target " + (sampleMean.HasValue ? sampleMean.Value.ToString("0.000") : "---")
                    + " +/- " + (property.AllDev.HasValue ? property.AllDev.ToString() : "---"));
            }
            else if (property.TargetType.Equals("+/-dev"))
            {
                return ("Target " + (property.TargetValue.HasValue ? property.TargetValue.ToString() : "---")
                        + " +/- " + (property.AllDev.HasValue ? property.AllDev.ToString() : "---"));
            }
            else if (property.TargetType.Equals("info"))
            {
                return ("Informational");
            }
            else
                return (property.TargetType);
        }

        /// <summary>
        /// Reports whether the fields that PropertyToMinMax casts or adds are present for the
        /// target type; "info" and unknown types always give false.
        /// </summary>
        public static bool IsValidPayFactorProp(RequestedProperty property)
        {
            string targetType = property.TargetType;

            if (targetType.Equals("min"))
            {
                if (property.LoVal.HasValue)
                {
                    return (true);
                }
            }
            if (targetType.Equals("max"))
            {
                if (property.HiVal.HasValue)
                {
                    return (true);
                }
            }
            if (targetType.Equals("mean"))
            {
                if (property.LoVal.HasValue)
                {
                    if (property.HiVal.HasValue)
                    {
                        if (property.AllDev.HasValue)
                        {
                            return (true);
                        }
                    }
                }
            }
            if (targetType.Equals("+/-dev"))
            {
                if (property.TargetValue.HasValue)
                {
                    if (property.AllDev.HasValue)
                    {
                        return (true);
                    }
                }
            }
            return (false);

        }

        /// <summary>
        /// All three outputs are reset first, so a type with no limit on one side leaves that side
        /// null. For "min" and "max" the single limit doubles as the target.
        /// </summary>
        public static void PropertyToMinMax(RequestedProperty property, decimal sampleMean,
                    ref decimal? min, ref decimal? max, ref decimal? target)
        {
            min = null;
            max = null;
            target = null;

            if (property.TargetType.Equals("min"))
            {
                min = target = property.LoVal;
            }
            else if (property.TargetType.Equals("max"))
            {
                max = target = property.HiVal;
            }
            else if (property.TargetType.Equals("mean"))
            {
                // The sample mean is clamped into [LoVal, HiVal]; with LoVal 3, HiVal 5, mean 5.6
                // and AllDev 1, the target becomes 5 and the limits 4 and 6. The casts need
                // IsValidPayFactorProp to hold.
                target = sampleMean;
                target = Math.Max((decimal)property.LoVal, (decimal)target);
                target = Math.Min((decimal)property.HiVal, (decimal)target);
                max = target + property.AllDev;
                min = target - property.AllDev;
            }
            else if (property.TargetType.Equals("+/-dev"))
            {
                target = property.TargetValue;
                max = target + property.AllDev;
                min = target - property.AllDev;
            }
            else
                throw new Exception("Invalid parameter: targetType = " + property.TargetType);
        }

        //  targetType is expected to be one of:
        //     "min"      mostly dense mixes
        //     "max"      mostly gap graded mixes
        //     "mean"     total flow / avg void
        //     "+/-dev"   sunlab roughness requirement
        //  returns a PF for the indicated criticality level
        public static decimal BasicPayFactor(RequestedProperty property,
                                List<decimal> sampleEntries,
                                ref int percentInSpec, ref decimal mean, ref decimal standardDev)
        {
            // Computes this property's statistics from the raw results, then derives limits from
            // them, because a "mean" target depends on the sample mean.
            mean = 0;
            standardDev = 0;

            MeanAndStandardDeviation(sampleEntries, ref mean, ref standardDev);

            decimal? min = null;
            decimal? max = null;
            decimal? target = null;
            PropertyToMinMax(property, mean, ref min, ref max, ref target);

            // Each limit is handled one-sided; a missing limit counts as 100 percent in spec on
            // that side.
            int percInSpecMax = 100;
            if (max.HasValue)
            {
                decimal zMax;
                // With near-zero spread, the z-score is pinned at +5 or −5 depending on which side
                // of the limit the mean lies, avoiding a division by zero.
                if (standardDev > minimalValue)
                {
                    zMax = ((decimal)max - mean) / standardDev;
                }
                else
                {
                    zMax = ((decimal)max > mean ? 5.0M : -5.0M);
                }
                percInSpecMax = table.GetEstimatedPercentWorkInLimits(sampleEntries.Count, zMax);
            }

            int percInSpecMin = 100;
            if (min.HasValue)
            {
                decimal zMin;
                if (standardDev > minimalValue)
                {
                    zMin = (mean - (decimal)min) / standardDev;
                }
                else
                {
                    zMin = ((decimal)min < mean ? 5.0M : -5.0M);
                }
                percInSpecMin = table.GetEstimatedPercentWorkInLimits(sampleEntries.Count, zMin);
            }

            // Adds the out-of-spec shares of both sides, for example 95 above-side and 90
            // below-side give 85.
            percentInSpec = (percInSpecMax + percInSpecMin) - 100;

            // The criticality level, sample count and combined percent select the pay factor from
            // the table.
            return table.GetPayFactor((int)property.CriticalLevel, sampleEntries.Count, percentInSpec);
        }

        /// <summary>
        /// Only individualPayFactors is cleared; the other lists are appended to, so callers pass
        /// them empty to keep every index aligned with properties.
        /// </summary>
        public static decimal TotalBasicPayFactor(List<RequestedProperty> properties,
                                List<SamplePropertyEntry> sampleEntries,
                                ref List<decimal> individualPayFactors,
                                ref List<decimal> means, ref List<decimal> standardDevs,
                                ref List<int> percentsInSpec)
        {
            individualPayFactors.Clear();
            for (int propInd = 0; propInd < properties.Count; propInd++)
            {
                decimal dummyDecimal = 0;
                decimal mean = 0;
                decimal standardDev = 0;
                int percentInSpec = 0;
                // Keeps this property's entries whose text parses as a decimal, in their original
                // order; dummyDecimal only serves as the TryParse target.
                List<decimal> justTheResults = sampleEntries.Where(x => x.RequestedPropertyID == properties[propInd].RequestedPropertyID).Select(x => x.EntryValue).Where(x => decimal.TryParse(x, out dummyDecimal)).Select(x => Convert.ToDecimal(x)).ToList();
                decimal individualPayFactor = BasicPayFactor(properties[propInd], justTheResults,
                                                        ref percentInSpec, ref mean, ref standardDev);
                individualPayFactors.Add(individualPayFactor);
                percentsInSpec.Add(percentInSpec);
                means.Add(mean);
                standardDevs.Add(standardDev);
            }

            decimal pf;    // (combined) pay factor
            // Without both level 1 and level 2 properties, the lowest factor wins. Otherwise, if
            // every non-level-1 factor is at least 0.9995, only level 1 factors count. For
            // example, level 1 {0.95} with level 2 {1.000} gives 0.95, and level 1 {0.98} with
            // level 2 {0.96} gives 0.96.
            if (!properties.Exists(x => x.CriticalLevel == 2) || !properties.Exists(x => x.CriticalLevel == 1))
            {
                pf = individualPayFactors.Min();
            }
            else
            {
                List<decimal> criticalLevel1PayFactors = new List<decimal>();
                List<decimal> criticalLevel2PayFactors = new List<decimal>();
                for (int i = 0; i < properties.Count; i++)
                {
                    // Any level other than 1 falls into the level 2 list here.
                    if (properties[i].CriticalLevel == 1)
                        criticalLevel1PayFactors.Add(individualPayFactors[i]);
                    else
                        criticalLevel2PayFactors.Add(individualPayFactors[i]);
                }
                if (!criticalLevel2PayFactors.Exists(x => x < 0.9995M))
                {
                    pf = criticalLevel1PayFactors.Min();
                }
                else
                {
                    pf = individualPayFactors.Min();
                }
            }
            return (pf);

        }

        /// <summary>
        /// Looks up a factor per result by property name; one factor under 0.75 makes the whole
        /// result 0, otherwise factors are averaged, so {1.0, 0.9} gives 0.95 and {1.0, 0.7} gives
        /// 0.
        /// </summary>
        public static decimal AsphaltBinderPayFactor(RequestedProperty property, List<decimal> sampleEntries)
        {
            List<decimal> individualPayFactors = new List<decimal>();
            foreach (decimal result in sampleEntries)
            {
                individualPayFactors.Add(Tables.AsphaltBinderTable(property.PropertyName, result));
            }
            if (individualPayFactors.Exists(x => x < 0.75M))
            {
                return (0.00M);
            }
            return individualPayFactors.Average();
        }

        /// <summary>
        /// Returns n/((n−1)(n−2)) · Σ(x−mean)³ / s³ using the n−1 standard deviation; needs at
        /// least three values, and powers go through double.
        /// </summary>
        public static decimal? Skewness(List<decimal> entries)
        {
            if (entries.Count <= 2)
                return null;
            decimal N = entries.Count();
            decimal Total = entries.Sum();
            decimal mean = entries.Average();
            decimal SumOfSquares = entries.Sum(x => x * x);
            decimal variance = (SumOfSquares - Total * Total / entries.Count) / (entries.Count - 1);
            decimal stdDev = (decimal)Math.Sqrt((double)variance);
            decimal denom = (decimal)Math.Pow((double)stdDev, 3) * ((N - 1) * (N - 2));
            // Rejects near-constant data, whose s³ would make the ratio blow up.
            if (denom < minimalValue)
                return null;
            return N / ((N - 1) * (N - 2)) * (entries.Sum(x => (decimal)Math.Pow((double)(x - mean), 3)) / (decimal)Math.Pow((double)stdDev, 3));
        }

        /// <summary>
        /// Returns excess kurtosis n(n+1)/((n−1)(n−2)(n−3)) · Σ(x−mean)⁴ / s⁴ −
        /// 3(n−1)²/((n−2)(n−3)); needs at least four values.
        /// </summary>
        public static decimal? Kurtosis(List<decimal> entries)
        {
            if (entries.Count <= 3)
                return null;
            decimal N = entries.Count();
            decimal Total = entries.Sum();
            decimal mean = entries.Average();
            decimal SumOfSquares = entries.Sum(x => x * x);
            decimal variance = (SumOfSquares - Total * Total / entries.Count) / (entries.Count - 1);
            decimal stdDev = (decimal)Math.Sqrt((double)variance);
            decimal coef = N * (N + 1) / ((N - 1) * (N - 2) * (N - 3));
            decimal sum = entries.Sum(x => (decimal)Math.Pow((double)(x - mean), 4));
            // Holds s⁴ (variance squared), the divisor of the fourth-moment sum.
            decimal std = (decimal)Math.Pow((double)variance, 2);
            decimal mid = 3.0M * (decimal)Math.Pow((double)(N - 1), 2) / ((N - 2) * (N - 3));
            if (std < minimalValue)
                return null;
            return coef * (sum / std) - mid;
        }

        /// <summary>
        /// Splits values into ten equal bins. With no values it returns early and leaves every ref
        /// argument unchanged; a single value lands in the first bin.
        /// </summary>
        public static void HistogramBinning(List<decimal> values,
                        ref List<decimal> binStarts, ref List<int> binCounts,
                        ref decimal binSize, ref int numberDecimalsToPrint)
        {

            int numberOfBins = 10;

            if (values.Count < 1)
                return;

            decimal maximum = values.Max();
            decimal minimum = values.Min();
            decimal range = maximum - minimum;
            decimal baseBinSize = range / numberOfBins;
            // Candidate widths, ascending; the smallest one wider than range/10 whose ten bins,
            // starting at the floored minimum, reach past the maximum is chosen.
            List<decimal> binSizeTable =
                new List<decimal> { 0.0001M, 0.0002M, 0.0005M,
                                            0.001M, 0.002M,    0.005M,
                                            0.01M, 0.02M, 0.05M, 0.1M, 0.2M, 0.25M,
                                            0.5M, 1.0M, 1.5M, 2.0M, 2.5M, 5.0M,
                                            10.0M, 15.0M, 20.0M, 25.0M,
                                            50.0M, 100.0M, 150.0M, 200.0M, 250.0M,
                                            500.0M, 1000.0M, 1500.0M, 2000.0M, 2500.0M,
                                            5000.0M, 10000.0M, 15000.0M, 20000.0M, 25000.0M,
                                            50000.0M, 100000.0M, 150000.0M, 200000.0M, 250000.0M,
                                            500000.0M, 1000000.0M, 1500000.0M, 2000000.0M, 2500000.0M,
                                            5000000.0M, 10000000.0M, 15000000.0M, 20000000.0M, 25000000.0M,
                                            50000000.0M, 100000000.0M, 150000000.0M, 200000000.0M, 250000000.0M,
                                            500000000.0M
                                        };

            decimal selectedBinSize = baseBinSize;
            int numberDecimalsToReport = 0;
            // For values 1.23 to 2.87, the range is 1.64 and the base width 0.164. Width 0.2 gives
            // a start of floor(1.23/0.2)·0.2 = 1.2 and an end of 3.2 > 2.87, so 0.2 (index 10) is
            // selected. If no candidate fits, the raw base width is kept with zero decimals.
            if (binSizeTable.Exists(x => (baseBinSize < x) && (Math.Floor(minimum / x) * x + (x * numberOfBins)) > maximum))
            {
                selectedBinSize = binSizeTable.Where(x => (baseBinSize < x) && (Math.Floor(minimum / x) * x + (x * numberOfBins)) > maximum).Min();
                // Labels get as many decimals as the width has: 0.25 gives 2, 0.2 and 1.5 give 1,
                // 5 gives 0.
                while (Math.Round(selectedBinSize, numberDecimalsToReport) != selectedBinSize)
                    numberDecimalsToReport++;
            }
            // Bin edges start at the multiple of the width at or below the minimum, 1.2 in the
            // example above.
            decimal binMinimum = Math.Floor(minimum / selectedBinSize) * selectedBinSize;
            minimum = binMinimum;

            binSize = selectedBinSize;
            numberDecimalsToPrint = numberDecimalsToReport;

            binCounts = new List<int>();
            binStarts = new List<decimal>();

            for (int i = 0; i < numberOfBins; i++)
            {
                // Bins are half-open [start, start + width), so a value lying exactly on the top
                // edge of the last bin is not counted.
                binCounts.Add(values.Count(x => x >= minimum + i * selectedBinSize && x < minimum + (i + 1) * selectedBinSize));
                binStarts.Add(minimum + i * selectedBinSize);
            }
            // Throws when any value falls outside the ten bins.
            if (binCounts.Sum() != values.Count)
            {
                throw new Exception("Histogram binning failed");
            }
        }

        public static List<SamplePropertyEntry> FilterNonNumericEntries(List<SamplePropertyEntry> entries)
        {
            return (entries.Where(x => { decimal d; return (decimal.TryParse(x.EntryValue, out d)); }).ToList());
        }

        /// <summary>
        /// Keeps only entries whose SampleID matches a known sample not marked IsExclude; entries
        /// with unknown IDs are dropped.
        /// </summary>
        public static List<SamplePropertyEntry> FilterIgnoredEntries(List<SamplePropertyEntry> entries, List<Sample> samples)
        {
            return (entries.Where(x => (samples.Exists(y => y.SampleID == x.SampleID) &&
                                        ! samples.Find(y => y.SampleID == x.SampleID).IsExclude)).ToList());

        }

        public static List<SamplePropertyEntry> FilterByRequestedProp(List<SamplePropertyEntry> entries, RequestedProperty prop)
        {
            return (entries.Where(x => (x.RequestedPropertyID == prop.RequestedPropertyID)).ToList());
        }

        /// <summary>
        /// Same selection as the query in TotalBasicPayFactor: unparseable entries are skipped and
        /// order is kept.
        /// </summary>
        public static List<decimal> GetEntriesByRequestedProp(List<SamplePropertyEntry> entries, RequestedProperty prop)
        {
            List<SamplePropertyEntry> filteredEntries = FilterByRequestedProp(entries, prop);
            List<decimal> ret = new List<decimal>();
            decimal dummy = decimal.MinValue;
            foreach (var e in filteredEntries)
            {
                if (decimal.TryParse(e.EntryValue, out dummy))
                {
                    ret.Add(dummy);
                }
            }
            return (ret);
        }

        /// <summary>
        /// Applies the same criticality rule as TotalBasicPayFactor to precomputed factors. A null
        /// factor removes its property from consideration. Mismatched counts, or all factors null,
        /// give null.
        /// </summary>
        public static decimal? ResolveCriticalityLevels(List<RequestedProperty> properties, List<decimal?> payFactors)
        {
            // Removals below act on new lists, so the caller's properties and factors are left
            // untouched.
            List<RequestedProperty> props = properties.Select(x => x.Copy()).ToList();
            List<decimal?> entries = payFactors.ToList();
            if (props.Count != entries.Count)
            {
                return null;
            }
            // make entries either match props in count, or props is empty
            for (int i = entries.Count - 1; i >= 0; i--)
            {
                if (entries[i] == null)
                {
                    props.RemoveAt(i);
                    entries.RemoveAt(i);
                }
            }
            if (props.Count <= 0)
            {
                // return no entries
                return null;
            }
            if (entries.Exists(x => x == null))
            {
                throw new Exception("Filtering Failed in ResolveCriticalityLevels");
            }
            decimal? innerPayFactor = null;
            if (!props.Exists(x => x.CriticalLevel == 2) || !props.Exists(x => x.CriticalLevel == 1))
            {
                innerPayFactor = entries.Min();
            }
            else
            {
                List<decimal> criticalLevel1PayFactors = new List<decimal>();
                List<decimal> criticalLevel2PayFactors = new List<decimal>();
                for (int i = 0; i < props.Count; i++)
                {
                    if (props[i].CriticalLevel == 1)
                        criticalLevel1PayFactors.Add((decimal)entries[i]);
                    else
                        criticalLevel2PayFactors.Add((decimal)entries[i]);
                }
                if (!criticalLevel2PayFactors.Exists(x => x < 0.9995M))
                {
                    innerPayFactor = criticalLevel1PayFactors.Min();
                }
                else
                {
                    innerPayFactor = entries.Min();
                }
            }
            return (innerPayFactor);
        }

        /// <summary>
        /// Tests the mean of pairwise differences: t = |mean| / (s/√n) with n−1 degrees of freedom.
        /// For differences {1,2,3} that is 2/(1/√3) ≈ 3.464 with 2 degrees of freedom. Needs
        /// equal-length sets of at least two values.
        /// </summary>
        public static decimal? Calculate_Paired_T(List<decimal> firstSet, List<decimal> secondSet,
                    ref decimal? criticalValue)
        {
            if (firstSet.Count != secondSet.Count || firstSet.Count < 2)
                return (null);

            List<decimal> differences = new List<decimal>();
            for (int i = 0; i < firstSet.Count; i++)
            {
                differences.Add(firstSet[i] - secondSet[i]);
            }

            decimal mean = 0;
            decimal standardDev = 0;

            MeanAndStandardDeviation(differences, ref mean, ref standardDev);
            // Identical differences give zero spread, so both outputs become null instead of
            // dividing by zero.
            if (standardDev < minimalValue)
            {
                criticalValue = null;
                return null;
            }
            criticalValue = table.GetTwoTailed_T_ValueAtAlpha001(differences.Count - 1);
            return (Math.Abs(mean / (standardDev / (decimal)Math.Sqrt(differences.Count))));
        }

        /// <summary>
        /// Uses the pooled variance ((n1−1)s1² + (n2−1)s2²)/(n1+n2−2), and t = |x̄−ȳ| / √(sp²/n1 +
        /// sp²/n2). The critical value is set before the statistic is computed.
        /// </summary>
        public static decimal? CalcTwoSample_T_EqualVariance(List<decimal> firstSet, List<decimal> secondSet,
                                    ref decimal? criticalValue)
        {
            if (firstSet.Count < 2 || secondSet.Count < 2)
                return null;
            int degFreedom = (firstSet.Count + secondSet.Count - 2 > 0 ? firstSet.Count + secondSet.Count - 2 : 1); // can't have degrees of freedom < 1
            criticalValue = table.GetTwoTailed_T_ValueAtAlpha001(degFreedom);

            decimal xBar = 0;
            decimal yBar = 0;
            decimal sx = 0;
            decimal sy = 0;
            MeanAndStandardDeviation(firstSet, ref xBar, ref sx);
            MeanAndStandardDeviation(secondSet, ref yBar, ref sy);
            decimal sx2 = sx * sx;
            decimal sy2 = sy * sy;
            decimal sp2 = (sx2 * (firstSet.Count - 1) + sy2 * (secondSet.Count - 1)) / degFreedom;

            // With no spread in either set, any mean difference gives the largest reportable t, as
            // in CalcTwoSample_T_DiffVariance; mean differences under MIN_DIFF are reported as no
            // difference.
            decimal? tStat = sp2 > 0 ? Math.Abs(xBar - yBar) / ((decimal)Math.Sqrt((double)(sp2 / firstSet.Count + sp2 / secondSet.Count))) : MAX_T;
            if (Math.Abs(xBar - yBar) < MIN_DIFF)
                tStat = 0.0M;
            return (tStat);
        }

        /// <summary>
        /// Uses a t statistic with unpooled variances, |x̄−ȳ| / √(s1²/n1 + s2²/n2). Degrees of
        /// freedom are approximated further below.
        /// </summary>
        public static decimal? CalcTwoSample_T_DiffVariance(List<decimal> firstSet, List<decimal> secondSet,
                                        ref decimal? criticalValue)
        {
            if (firstSet.Count < 2 || secondSet.Count < 2)
                return null;

            decimal xBar = 0;
            decimal yBar = 0;
            decimal sx = 0;
            decimal sy = 0;
            MeanAndStandardDeviation(firstSet, ref xBar, ref sx);
            MeanAndStandardDeviation(secondSet, ref yBar, ref sy);
            decimal sx2 = sx * sx;
            decimal sy2 = sy * sy;
            decimal? tStat;
            double denom = (double)(sx2 / firstSet.Count + sy2 / secondSet.Count);
            if (denom > 0)
            {
                tStat = Math.Abs(xBar - yBar) / (decimal)Math.Sqrt(denom);
            }
            else
            {
                // Both variances zero means any mean difference of at least MIN_DIFF is treated as
                // the largest reportable t; equal means give 0.
                tStat = Math.Abs(xBar - yBar) < MIN_DIFF ? 0.0M : MAX_T;
            }
            // Degrees of freedom = (a+b)²/(a²/(n1+1) + b²/(n2+1)) − 2, where a = s1²/n1 and b =
            // s2²/n2, floored with a minimum of 1. For n1 = n2 = 5 and unit variances:
            // 0.16/0.01333 − 2 = 10. Near-zero variance terms are dropped from the divisor.
            decimal varianceSumSquared = (decimal)Math.Pow((double)sx2 / firstSet.Count + (double)sy2 / secondSet.Count, 2);
            decimal sx4OverNsqPlusN = (sx2 < minimumVariance ? 0.0M :
                                            (decimal)Math.Pow((double)(sx2 / firstSet.Count), 2) / (firstSet.Count + 1));
            decimal sy4OverNsqPlusN = (sy2 < minimumVariance ? 0.0M :
                                    (decimal)Math.Pow((double)(sy2 / secondSet.Count), 2) / (secondSet.Count + 1));
            decimal bottomSum = sx4OverNsqPlusN + sy4OverNsqPlusN;
            int degOfFreedomApprox = 0;
            if (bottomSum > 0.0M)
            {
                degOfFreedomApprox = (int)Math.Floor(varianceSumSquared / bottomSum - 2);
            }
            if (degOfFreedomApprox < 1)
                degOfFreedomApprox = 1;
            criticalValue = table.GetTwoTailed_T_ValueAtAlpha001(degOfFreedomApprox);
            return (tStat);
        }

        /// <summary>
        /// Divides the larger variance by the smaller, so the statistic is at least 1, with degrees
        /// of freedom count−1 taken in that order. Variances of 4 (n=6) and 1 (n=9) give F = 4 with
        /// (5, 8). Near-zero variances give null for both outputs.
        /// </summary>
        public static decimal? Calculate_F_Test(List<decimal> firstSet, List<decimal> secondSet,
                                        ref decimal? criticalValue)
        {
            if (firstSet.Count < 2 || secondSet.Count < 2)
                return null;

            decimal xBar = 0;
            decimal yBar = 0;
            decimal sx = 0;
            decimal sy = 0;
            MeanAndStandardDeviation(firstSet, ref xBar, ref sx);
            MeanAndStandardDeviation(secondSet, ref yBar, ref sy);
            decimal sx2 = (decimal)Math.Pow((double)sx, 2);
            decimal sy2 = (decimal)Math.Pow((double)sy, 2);
            if (sx2 <= minimumVariance || sy2 <= minimumVariance)
            {
                criticalValue = null;
                return null;
            }
            int DegFreedomNumerator;
            int DegFreedomDenominator;
            decimal maxSample;
            decimal minSample;
            if (sx2 > sy2)
            {
                DegFreedomNumerator = firstSet.Count;
                maxSample = sx2;
                DegFreedomDenominator = secondSet.Count;
                minSample = sy2;
            }
            else
            {
                DegFreedomNumerator = secondSet.Count;
                maxSample = sy2;
                DegFreedomDenominator = firstSet.Count;
                minSample = sx2;
            }

            criticalValue = table.GetTwoTailed_F_ValueAtAlpha001(DegFreedomNumerator - 1, DegFreedomDenominator - 1);
            return (maxSample / minSample);

        }

    }
}
