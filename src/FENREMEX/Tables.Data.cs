/*
 * Builds the lookup tables used for pay and statistical checks: percent within limits by sample
 * size and quality index, pay factor by sample size and percent, two-tailed critical t-values at
 * two levels, and critical F-values keyed by two degrees of freedom at two levels. The constructor
 * does all the work. It fills each table member in turn, so
 * the tables are complete once the object exists and no other call has to come first. The first
 * two tables share fifteen sample-size keys and an int percent, so a percent read from one can key
 * the other. Every table is read by exact key, and nothing here interpolates.
 */
using System.Collections.Generic;

namespace FENREMEX
{
    partial class Tables
    {
        /// <summary>
        /// Runs straight through with no branching, in this order: percent-within-limits table, pay
        /// factors, the two t tables, then the two F tables. Every new instance builds its own set of close to 2,500 dictionary
        /// entries. Each collection-initializer entry is an Add call, and Add throws
        /// ArgumentException on a repeated key. A key typed twice into any table therefore makes
        /// this constructor throw, and no instance is produced.
        /// </summary>
        public Tables()
        {
            // The outer key is the sample size. The inner key is the quality index as a decimal,
            // and the value is the percent within limits. Inner lookups match by numeric value, so
            // 1.1M finds the 1.10M key, but a computed index such as 1.104M finds nothing; an
            // index must already sit exactly on a listed two-decimal step. Only indexes from 0.00
            // up to each table's top key are present. A negative or larger index has no entry: the
            // indexer throws KeyNotFoundException and TryGetValue returns false.
            PercentWorkInLimits = new Dictionary<int, Dictionary<decimal, int>>();

            // Sample size 3 is the only table that does not step through every percent. Its top
            // key 1.16 gives 100 and the next, 1.15, gives 97, so 99, 98, 96 and 94 never come out
            // of it, and it has 47 entries instead of 51. Its index keys also skip values, for
            // example from 1.09 straight to 1.07. An index of 1.08 therefore has no exact key
            // here, even though it lies inside the table's range.
            PercentWorkInLimits.Add(3, new Dictionary<decimal, int>()
            {

                {1.16M,100},
                {1.15M,97},
                {1.14M,95},
                {1.13M,93},
                {1.12M,92},
                {1.11M,91},
                {1.10M,90},
                {1.09M,89},
                {1.07M,88},
                {1.06M,87},
                {1.04M,86},
                {1.03M,85},
                {1.01M,84},
                {0.99M,83},
                {0.97M,82},
                {0.95M,81},
                {0.93M,80},
                {0.91M,79},
                {0.88M,78},
                {0.86M,77},
                {0.83M,76},
                {0.81M,75},
                {0.78M,74},
                {0.75M,73},
                {0.73M,72},
                {0.70M,71},
                {0.67M,70},
                {0.64M,69},
                {0.61M,68},
                {0.58M,67},
                {0.55M,66},
                {0.51M,65},
                {0.48M,64},
                {0.45M,63},
                {0.41M,62},
                {0.38M,61},
                {0.34M,60},
                {0.31M,59},
                {0.30M,58},
                {0.25M,57},
                {0.20M,56},
                {0.18M,55},
                {0.15M,54},
                {0.10M,53},
                {0.08M,52},
                {0.05M,51},
                {0.00M,50}
            });

            // Sample size 4 covers every percent from 100 at 1.49 down to 50 at 0.00, one per key.
            // From 1.49 down to 0.35 its keys fall in even steps of 0.03, so indexes such as 1.48
            // or 1.47 have no exact entry. Below that the steps become irregular: 0.30, 0.28 and
            // 0.27 give 61, 60 and 59. From here on every table has one key per percent.
            PercentWorkInLimits.Add(4, new Dictionary<decimal, int>()
            {

                {1.49M,100},
                {1.46M,99},
                {1.43M,98},
                {1.40M,97},
                {1.37M,96},
                {1.34M,95},
                {1.31M,94},
                {1.28M,93},
                {1.25M,92},
                {1.22M,91},
                {1.19M,90},
                {1.16M,89},
                {1.13M,88},
                {1.10M,87},
                {1.07M,86},
                {1.04M,85},
                {1.01M,84},
                {0.98M,83},
                {0.95M,82},
                {0.92M,81},
                {0.89M,80},
                {0.86M,79},
                {0.83M,78},
                {0.80M,77},
                {0.77M,76},
                {0.74M,75},
                {0.71M,74},
                {0.68M,73},
                {0.65M,72},
                {0.62M,71},
                {0.59M,70},
                {0.56M,69},
                {0.53M,68},
                {0.50M,67},
                {0.47M,66},
                {0.44M,65},
                {0.41M,64},
                {0.38M,63},
                {0.35M,62},
                {0.30M,61},
                {0.28M,60},
                {0.27M,59},
                {0.25M,58},
                {0.20M,57},
                {0.18M,56},
                {0.15M,55},
                {0.13M,54},
                {0.10M,53},
                {0.05M,52},
                {0.03M,51},
                {0.00M,50}
            });

            // From sample size 5 on, each table is written ten entries to a line but keeps the
            // same shape: 51 keys, with the percent falling by one from 100 to 50. Here 1.72 gives
            // 100 and 1.00 gives 84. The low end runs 0.28, 0.25, 0.23 and 0.18 for 60 down to 57,
            // which differs from the tail shared by the larger sizes.
            PercentWorkInLimits.Add(5, new Dictionary<decimal, int>()
            {
                {1.72M,100},{1.64M,99},{1.58M,98},{1.52M,97},{1.47M,96},{1.42M,95},{1.38M,94},{1.33M,93},{1.29M,92},{1.25M,91},
                {1.21M,90},{1.18M,89},{1.14M,88},{1.10M,87},{1.07M,86},{1.03M,85},{1.00M,84},{0.97M,83},{0.93M,82},{0.90M,81},
                {0.87M,80},{0.84M,79},{0.81M,78},{0.77M,77},{0.74M,76},{0.71M,75},{0.68M,74},{0.65M,73},{0.62M,72},{0.59M,71},
                {0.56M,70},{0.53M,69},{0.50M,68},{0.47M,67},{0.45M,66},{0.42M,65},{0.39M,64},{0.36M,63},{0.33M,62},{0.30M,61},
                {0.28M,60},{0.25M,59},{0.23M,58},{0.18M,57},{0.16M,56},{0.13M,55},{0.10M,54},{0.08M,53},{0.05M,52},{0.03M,51},
                {0.00M,50}
            });

            // Sample size 6 reaches 100 at 1.88. From this table through size 67, the eleven
            // lowest keys are identical: 0.25, 0.23, 0.20, 0.18, 0.15, 0.13, 0.10, 0.08, 0.05,
            // 0.03 and 0.00 map to 60 down to 50. An index below 0.25 thus returns the same
            // percent whatever the sample size, for sizes 7 and up.
            PercentWorkInLimits.Add(6, new Dictionary<decimal, int>()
            {
                {1.88M,100},{1.75M,99},{1.66M,98},{1.59M,97},{1.52M,96},{1.47M,95},{1.41M,94},{1.36M,93},{1.31M,92},{1.27M,91},
                {1.23M,90},{1.18M,89},{1.14M,88},{1.10M,87},{1.07M,86},{1.03M,85},{0.99M,84},{0.96M,83},{0.92M,82},{0.89M,81},
                {0.86M,80},{0.82M,79},{0.79M,78},{0.76M,77},{0.73M,76},{0.70M,75},{0.67M,74},{0.64M,73},{0.61M,72},{0.58M,71},
                {0.55M,70},{0.52M,69},{0.49M,68},{0.46M,67},{0.43M,66},{0.40M,65},{0.38M,64},{0.35M,63},{0.32M,62},{0.30M,61},
                {0.25M,60},{0.23M,59},{0.20M,58},{0.18M,57},{0.15M,56},{0.13M,55},{0.10M,54},{0.08M,53},{0.05M,52},{0.03M,51},
                {0.00M,50}
            });

            // Sample size 7 tops out at 1.99. The key 1.10 maps to 87 in every table from size 4
            // through size 10, while size 3 maps it to 90. Sizes 12 and up have no 1.10 key at
            // all; they use 1.11 for 87, so a lookup of 1.10 throws for them.
            PercentWorkInLimits.Add(7, new Dictionary<decimal, int>()
            {
                {1.99M,100},{1.82M,99},{1.72M,98},{1.63M,97},{1.56M,96},{1.49M,95},{1.43M,94},{1.38M,93},{1.33M,92},{1.28M,91},
                {1.23M,90},{1.19M,89},{1.15M,88},{1.10M,87},{1.07M,86},{1.03M,85},{0.99M,84},{0.95M,83},{0.92M,82},{0.88M,81},
                {0.85M,80},{0.82M,79},{0.79M,78},{0.75M,77},{0.72M,76},{0.69M,75},{0.67M,74},{0.63M,73},{0.60M,72},{0.57M,71},
                {0.54M,70},{0.51M,69},{0.48M,68},{0.45M,67},{0.43M,66},{0.40M,65},{0.37M,64},{0.34M,63},{0.32M,62},{0.29M,61},
                {0.25M,60},{0.23M,59},{0.20M,58},{0.18M,57},{0.15M,56},{0.13M,55},{0.10M,54},{0.08M,53},{0.05M,52},{0.03M,51},
                {0.00M,50}
            });

            // Sample size 8 reaches 100 at 2.07. In a traced example of reading the two tables in
            // turn, index 1.03 here gives 85. The size-8 pay table, however, has keys 92 and 83
            // and nothing between them, so an exact second lookup with 85 finds no entry. A
            // percent from this table is not guaranteed to be a key of the pay table for the same
            // size.
            PercentWorkInLimits.Add(8, new Dictionary<decimal, int>()
            {
                {2.07M,100},{1.88M,99},{1.75M,98},{1.66M,97},{1.58M,96},{1.51M,95},{1.45M,94},{1.39M,93},{1.33M,92},{1.28M,91},
                {1.24M,90},{1.19M,89},{1.15M,88},{1.10M,87},{1.06M,86},{1.03M,85},{0.99M,84},{0.95M,83},{0.92M,82},{0.88M,81},
                {0.85M,80},{0.81M,79},{0.78M,78},{0.75M,77},{0.72M,76},{0.69M,75},{0.65M,74},{0.62M,73},{0.59M,72},{0.57M,71},
                {0.54M,70},{0.51M,69},{0.48M,68},{0.45M,67},{0.42M,66},{0.39M,65},{0.37M,64},{0.34M,63},{0.31M,62},{0.28M,61},
                {0.25M,60},{0.23M,59},{0.20M,58},{0.18M,57},{0.15M,56},{0.13M,55},{0.10M,54},{0.08M,53},{0.05M,52},{0.03M,51},
                {0.00M,50}
            });

            // Sample size 9 reaches 100 at 2.13. Like size 10, it maps 1.24 to 90 and 0.84 to 80,
            // while size 8 uses 0.85 for 80.
            PercentWorkInLimits.Add(9, new Dictionary<decimal, int>()
            {
                {2.13M,100},{1.91M,99},{1.78M,98},{1.68M,97},{1.60M,96},{1.52M,95},{1.46M,94},{1.40M,93},{1.34M,92},{1.29M,91},
                {1.24M,90},{1.19M,89},{1.15M,88},{1.10M,87},{1.06M,86},{1.02M,85},{0.99M,84},{0.95M,83},{0.91M,82},{0.88M,81},
                {0.84M,80},{0.81M,79},{0.78M,78},{0.74M,77},{0.71M,76},{0.68M,75},{0.65M,74},{0.62M,73},{0.59M,72},{0.56M,71},
                {0.53M,70},{0.50M,69},{0.48M,68},{0.45M,67},{0.42M,66},{0.39M,65},{0.36M,64},{0.34M,63},{0.31M,62},{0.28M,61},
                {0.25M,60},{0.23M,59},{0.20M,58},{0.18M,57},{0.15M,56},{0.13M,55},{0.10M,54},{0.08M,53},{0.05M,52},{0.03M,51},
                {0.00M,50}
            });

            // Sample size 10 reaches 100 at 2.20. Here the two tables chain exactly for one traced
            // case: index 1.02 gives 85, and the size-10 pay table has a key 85 that gives 1.00.
            // Most percents still miss, since that pay table lacks 86, 84, 82 and others.
            PercentWorkInLimits.Add(10, new Dictionary<decimal, int>()
            {
                {2.20M,100},{1.96M,99},{1.81M,98},{1.71M,97},{1.62M,96},{1.54M,95},{1.47M,94},{1.41M,93},{1.35M,92},{1.29M,91},
                {1.24M,90},{1.19M,89},{1.15M,88},{1.10M,87},{1.06M,86},{1.02M,85},{0.98M,84},{0.95M,83},{0.91M,82},{0.87M,81},
                {0.84M,80},{0.81M,79},{0.77M,78},{0.74M,77},{0.71M,76},{0.68M,75},{0.65M,74},{0.62M,73},{0.59M,72},{0.56M,71},
                {0.53M,70},{0.50M,69},{0.47M,68},{0.44M,67},{0.42M,66},{0.39M,65},{0.36M,64},{0.33M,63},{0.31M,62},{0.28M,61},
                {0.25M,60},{0.23M,59},{0.20M,58},{0.18M,57},{0.15M,56},{0.13M,55},{0.10M,54},{0.08M,53},{0.05M,52},{0.03M,51},
                {0.00M,50}
            });

            // Sample size 12 follows 10 directly. There is no key 11, so a lookup with 11 throws
            // KeyNotFoundException rather than falling back to 10 or 12. Nothing in this
            // constructor maps an actual test count onto one of the listed sizes.
            PercentWorkInLimits.Add(12, new Dictionary<decimal, int>()
            {
                {2.28M,100},{2.01M,99},{1.84M,98},{1.73M,97},{1.64M,96},{1.55M,95},{1.48M,94},{1.41M,93},{1.35M,92},{1.30M,91},
                {1.25M,90},{1.20M,89},{1.15M,88},{1.11M,87},{1.06M,86},{1.02M,85},{0.98M,84},{0.94M,83},{0.91M,82},{0.87M,81},
                {0.84M,80},{0.80M,79},{0.77M,78},{0.74M,77},{0.70M,76},{0.67M,75},{0.64M,74},{0.61M,73},{0.58M,72},{0.55M,71},
                {0.52M,70},{0.50M,69},{0.47M,68},{0.44M,67},{0.41M,66},{0.38M,65},{0.36M,64},{0.33M,63},{0.30M,62},{0.28M,61},
                {0.25M,60},{0.23M,59},{0.20M,58},{0.18M,57},{0.15M,56},{0.13M,55},{0.10M,54},{0.08M,53},{0.05M,52},{0.03M,51},
                {0.00M,50}
            });

            // Sample size 15, with no table for 13 or 14. Its top key 2.34 is higher than size
            // 12's 2.28, continuing the pattern that larger samples need a larger index to reach
            // 100.
            PercentWorkInLimits.Add(15, new Dictionary<decimal, int>()
            {
                {2.34M,100},{2.04M,99},{1.87M,98},{1.75M,97},{1.65M,96},{1.56M,95},{1.49M,94},{1.42M,93},{1.36M,92},{1.30M,91},
                {1.25M,90},{1.20M,89},{1.15M,88},{1.11M,87},{1.06M,86},{1.02M,85},{0.98M,84},{0.94M,83},{0.91M,82},{0.87M,81},
                {0.83M,80},{0.80M,79},{0.77M,78},{0.73M,77},{0.70M,76},{0.67M,75},{0.64M,74},{0.61M,73},{0.58M,72},{0.55M,71},
                {0.52M,70},{0.49M,69},{0.47M,68},{0.44M,67},{0.41M,66},{0.38M,65},{0.36M,64},{0.33M,63},{0.30M,62},{0.28M,61},
                {0.25M,60},{0.23M,59},{0.20M,58},{0.18M,57},{0.15M,56},{0.13M,55},{0.10M,54},{0.08M,53},{0.05M,52},{0.03M,51},
                {0.00M,50}
            });

            // Sample size 18 has 2.39 as its top key; sizes 16 and 17 have no table.
            PercentWorkInLimits.Add(18, new Dictionary<decimal, int>()
            {
                {2.39M,100},{2.07M,99},{1.89M,98},{1.76M,97},{1.66M,96},{1.57M,95},{1.50M,94},{1.43M,93},{1.36M,92},{1.30M,91},
                {1.25M,90},{1.20M,89},{1.15M,88},{1.11M,87},{1.06M,86},{1.02M,85},{0.98M,84},{0.94M,83},{0.90M,82},{0.87M,81},
                {0.83M,80},{0.80M,79},{0.76M,78},{0.73M,77},{0.70M,76},{0.67M,75},{0.64M,74},{0.61M,73},{0.58M,72},{0.55M,71},
                {0.52M,70},{0.49M,69},{0.46M,68},{0.44M,67},{0.41M,66},{0.38M,65},{0.35M,64},{0.33M,63},{0.30M,62},{0.28M,61},
                {0.25M,60},{0.23M,59},{0.20M,58},{0.18M,57},{0.15M,56},{0.13M,55},{0.10M,54},{0.08M,53},{0.05M,52},{0.03M,51},
                {0.00M,50}
            });

            // Sample size 23 has 2.44 as its top key; sizes 19 to 22 have no entry.
            PercentWorkInLimits.Add(23, new Dictionary<decimal, int>()
            {
                {2.44M,100},{2.09M,99},{1.91M,98},{1.78M,97},{1.67M,96},{1.58M,95},{1.50M,94},{1.43M,93},{1.37M,92},{1.31M,91},
                {1.25M,90},{1.20M,89},{1.15M,88},{1.11M,87},{1.06M,86},{1.02M,85},{0.98M,84},{0.94M,83},{0.90M,82},{0.87M,81},
                {0.83M,80},{0.80M,79},{0.76M,78},{0.73M,77},{0.70M,76},{0.67M,75},{0.64M,74},{0.61M,73},{0.58M,72},{0.55M,71},
                {0.52M,70},{0.49M,69},{0.46M,68},{0.43M,67},{0.41M,66},{0.38M,65},{0.35M,64},{0.33M,63},{0.30M,62},{0.28M,61},
                {0.25M,60},{0.23M,59},{0.20M,58},{0.18M,57},{0.15M,56},{0.13M,55},{0.10M,54},{0.08M,53},{0.05M,52},{0.03M,51},
                {0.00M,50}
            });

            // Sample size 30 has 2.48 as its top key. Every key from 1.25 down is identical to
            // size 23's, so only the keys for percents 91 to 100 differ between these two sizes.
            PercentWorkInLimits.Add(30, new Dictionary<decimal, int>()
            {
                {2.48M,100},{2.12M,99},{1.93M,98},{1.79M,97},{1.68M,96},{1.59M,95},{1.51M,94},{1.44M,93},{1.37M,92},{1.31M,91},
                {1.25M,90},{1.20M,89},{1.15M,88},{1.11M,87},{1.06M,86},{1.02M,85},{0.98M,84},{0.94M,83},{0.90M,82},{0.87M,81},
                {0.83M,80},{0.80M,79},{0.76M,78},{0.73M,77},{0.70M,76},{0.67M,75},{0.64M,74},{0.61M,73},{0.58M,72},{0.55M,71},
                {0.52M,70},{0.49M,69},{0.46M,68},{0.43M,67},{0.41M,66},{0.38M,65},{0.35M,64},{0.33M,63},{0.30M,62},{0.28M,61},
                {0.25M,60},{0.23M,59},{0.20M,58},{0.18M,57},{0.15M,56},{0.13M,55},{0.10M,54},{0.08M,53},{0.05M,52},{0.03M,51},
                {0.00M,50}
            });

            // Sample size 43 has 2.51 as its top key. It differs from size 30 only in the keys for
            // 100 through 96 and in using 1.26 rather than 1.25 for 90.
            PercentWorkInLimits.Add(43, new Dictionary<decimal, int>()
            {
                {2.51M,100},{2.14M,99},{1.94M,98},{1.80M,97},{1.69M,96},{1.59M,95},{1.51M,94},{1.44M,93},{1.37M,92},{1.31M,91},
                {1.26M,90},{1.20M,89},{1.15M,88},{1.11M,87},{1.06M,86},{1.02M,85},{0.98M,84},{0.94M,83},{0.90M,82},{0.87M,81},
                {0.83M,80},{0.80M,79},{0.76M,78},{0.73M,77},{0.70M,76},{0.67M,75},{0.64M,74},{0.61M,73},{0.58M,72},{0.55M,71},
                {0.52M,70},{0.49M,69},{0.46M,68},{0.43M,67},{0.41M,66},{0.38M,65},{0.35M,64},{0.33M,63},{0.30M,62},{0.28M,61},
                {0.25M,60},{0.23M,59},{0.20M,58},{0.18M,57},{0.15M,56},{0.13M,55},{0.10M,54},{0.08M,53},{0.05M,52},{0.03M,51},
                {0.00M,50}
            });

            // Sample size 67 is the largest outer key, so any larger size has no entry. Its top
            // key 2.56 is the highest index in the whole table. Across sizes the key for 100 rises
            // from 1.16 at size 3 to 2.56 here, while every size maps 0.00 to 50, so no percent
            // below 50 ever comes out of this table.
            PercentWorkInLimits.Add(67, new Dictionary<decimal, int>()
            {
                {2.56M,100},{2.16M,99},{1.95M,98},{1.81M,97},{1.70M,96},{1.60M,95},{1.52M,94},{1.44M,93},{1.38M,92},{1.31M,91},
                {1.26M,90},{1.20M,89},{1.15M,88},{1.11M,87},{1.06M,86},{1.02M,85},{0.98M,84},{0.94M,83},{0.90M,82},{0.87M,81},
                {0.83M,80},{0.79M,79},{0.76M,78},{0.73M,77},{0.70M,76},{0.66M,75},{0.63M,74},{0.60M,73},{0.57M,72},{0.54M,71},
                {0.52M,70},{0.49M,69},{0.46M,68},{0.43M,67},{0.40M,66},{0.38M,65},{0.35M,64},{0.32M,63},{0.30M,62},{0.28M,61},
                {0.25M,60},{0.23M,59},{0.20M,58},{0.18M,57},{0.15M,56},{0.13M,55},{0.10M,54},{0.08M,53},{0.05M,52},{0.03M,51},
                {0.00M,50}
            });

            // The finished table holds fifteen sample sizes in all.


            // The outer key is the sample size, using the same fifteen keys as the percent table.
            // The inner key is a percent within limits, and the value is the pay factor. Inner
            // keys are thresholds listed from 100 downward, and in every row the factor falls by
            // exactly 0.01 per entry down to a floor of 0.70. A percent between two listed keys
            // has no entry, so an exact lookup succeeds only on a listed threshold.
            PayFactors = new Dictionary<int, Dictionary<int, decimal>>();
            // Sample size 3 pays at most 1.01, and only for 100. The next key is 69 for 1.00, so
            // percents 70 through 99 have no entry here, even though the size-3 percent table
            // returns several of them; for example, 1.15 gives 97. The lowest key, 25 for 0.70,
            // lies below 50, the smallest percent that table yields, so keys under 50 here are
            // never produced by it.
            PayFactors.Add(3, new Dictionary<int, decimal>()
            {
                {100,1.01M},{69,1.00M},{66,0.99M},{64,0.98M},{63,0.97M},{61,0.96M},{59,0.95M},{58,0.94M},{57,0.93M},{55,0.92M},
                {54,0.91M},{53,0.90M},{51,0.89M},{50,0.88M},{49,0.87M},{48,0.86M},{46,0.85M},{45,0.84M},{44,0.83M},{43,0.82M},
                {41,0.81M},{40,0.80M},{39,0.79M},{38,0.78M},{36,0.77M},{35,0.76M},{33,0.75M},{32,0.74M},{30,0.73M},{28,0.72M},
                {27,0.71M},{25,0.70M}
            });

            // Sample size 4 runs from 100 at 1.01 and 75 at 1.00 down to 32 at 0.70. As with size
            // 3, only 100 earns the 1.01 factor.
            PayFactors.Add(4, new Dictionary<int, decimal>()
            {
                {100,1.01M},{75,1.00M},{72,0.99M},{70,0.98M},{68,0.97M},{67,0.96M},{65,0.95M},{63,0.94M},{62,0.93M},{60,0.92M},
                {59,0.91M},{57,0.90M},{56,0.89M},{55,0.88M},{53,0.87M},{52,0.86M},{51,0.85M},{49,0.84M},{48,0.83M},{47,0.82M},
                {46,0.81M},{44,0.80M},{43,0.79M},{42,0.78M},{41,0.77M},{39,0.76M},{38,0.75M},{37,0.74M},{36,0.73M},{34,0.72M},
                {33,0.71M},{32,0.70M}
            });

            // Sample size 5 uses 78 as its 1.00 key and 36 as its 0.70 floor. Across all fifteen
            // sizes the key that gives 1.00 rises steadily, from 69 at size 3 to 92 at size 67.
            PayFactors.Add(5, new Dictionary<int, decimal>()
            {
                {100,1.01M},{78,1.00M},{76,0.99M},{74,0.98M},{72,0.97M},{70,0.96M},{68,0.95M},{67,0.94M},{65,0.93M},{63,0.92M},
                {62,0.91M},{61,0.90M},{59,0.89M},{58,0.88M},{57,0.87M},{55,0.86M},{54,0.85M},{53,0.84M},{51,0.83M},{50,0.82M},
                {49,0.81M},{48,0.80M},{46,0.79M},{45,0.78M},{44,0.77M},{43,0.76M},{42,0.75M},{40,0.74M},{39,0.73M},{38,0.72M},
                {37,0.71M},{36,0.70M}
            });

            // Sample size 6 is the first whose top factor exceeds 1.01: 100 gives 1.03, 99 gives
            // 1.02 and 98 gives 1.01. The next key is 80 for 1.00, so an exact 90 finds nothing.
            // The top factor grows to 1.04 at size 7 and 1.05 from size 8 up.
            PayFactors.Add(6, new Dictionary<int, decimal>()
            {
                {100,1.03M},{99,1.02M},{98,1.01M},{80,1.00M},{78,0.99M},{76,0.98M},{74,0.97M},{72,0.96M},{71,0.95M},{69,0.94M},
                {67,0.93M},{66,0.92M},{64,0.91M},{63,0.90M},{62,0.89M},{60,0.88M},{59,0.87M},{58,0.86M},{56,0.85M},{55,0.84M},
                {54,0.83M},{53,0.82M},{51,0.81M},{50,0.80M},{49,0.79M},{48,0.78M},{46,0.77M},{45,0.76M},{44,0.75M},{43,0.74M},
                {42,0.73M},{41,0.72M},{39,0.71M},{38,0.70M}
            });

            // Sample size 7: 100, 98, 97 and 95 give 1.04 down to 1.01, 82 gives 1.00, and 40 is
            // the 0.70 floor, 35 entries in all.
            PayFactors.Add(7, new Dictionary<int, decimal>()
            {
                {100,1.04M},{98,1.03M},{97,1.02M},{95,1.01M},{82,1.00M},{80,0.99M},{78,0.98M},{76,0.97M},{74,0.96M},{72,0.95M},
                {71,0.94M},{69,0.93M},{68,0.92M},{66,0.91M},{65,0.90M},{63,0.89M},{62,0.88M},{61,0.87M},{59,0.86M},{58,0.85M},
                {57,0.84M},{56,0.83M},{54,0.82M},{53,0.81M},{52,0.80M},{51,0.79M},{50,0.78M},{48,0.77M},{47,0.76M},{46,0.75M},
                {45,0.74M},{44,0.73M},{43,0.72M},{42,0.71M},{40,0.70M}
            });

            // Sample size 8 is the first row topping out at 1.05, reached only at 100; 99 gives
            // 1.04 and 83 gives 1.00. Every larger size also starts at 1.05 and holds 36 entries,
            // one for each hundredth from 1.05 down to 0.70.
            PayFactors.Add(8, new Dictionary<int, decimal>()
            {
                {100,1.05M},{99,1.04M},{96,1.03M},{94,1.02M},{92,1.01M},{83,1.00M},{81,0.99M},{79,0.98M},{77,0.97M},{75,0.96M},
                {74,0.95M},{72,0.94M},{71,0.93M},{69,0.92M},{68,0.91M},{66,0.90M},{65,0.89M},{64,0.88M},{62,0.87M},{61,0.86M},
                {60,0.85M},{58,0.84M},{57,0.83M},{56,0.82M},{55,0.81M},{54,0.80M},{52,0.79M},{51,0.78M},{50,0.77M},{49,0.76M},
                {48,0.75M},{47,0.74M},{45,0.73M},{44,0.72M},{43,0.71M},{42,0.70M}
            });

            // Sample size 9: 97 gives 1.04, 84 gives 1.00, and 43 is the floor.
            PayFactors.Add(9, new Dictionary<int, decimal>()
            {
                {100,1.05M},{97,1.04M},{94,1.03M},{91,1.02M},{89,1.01M},{84,1.00M},{82,0.99M},{80,0.98M},{78,0.97M},{76,0.96M},
                {75,0.95M},{73,0.94M},{72,0.93M},{70,0.92M},{69,0.91M},{67,0.90M},{66,0.89M},{65,0.88M},{63,0.87M},{62,0.86M},
                {61,0.85M},{60,0.84M},{58,0.83M},{57,0.82M},{56,0.81M},{55,0.80M},{54,0.79M},{52,0.78M},{51,0.77M},{50,0.76M},
                {49,0.75M},{48,0.74M},{47,0.73M},{46,0.72M},{45,0.71M},{43,0.70M}
            });

            // Sample size 10: 85 gives 1.00, so the size-10 percent table's 85 at index 1.02
            // chains exactly to a factor of 1.00. The floor here is 45.
            PayFactors.Add(10, new Dictionary<int, decimal>()
            {
                {100,1.05M},{95,1.04M},{92,1.03M},{89,1.02M},{87,1.01M},{85,1.00M},{83,0.99M},{81,0.98M},{79,0.97M},{78,0.96M},
                {76,0.95M},{75,0.94M},{73,0.93M},{72,0.92M},{70,0.91M},{69,0.90M},{68,0.89M},{66,0.88M},{65,0.87M},{64,0.86M},
                {62,0.85M},{61,0.84M},{60,0.83M},{59,0.82M},{58,0.81M},{56,0.80M},{55,0.79M},{54,0.78M},{53,0.77M},{52,0.76M},
                {51,0.75M},{49,0.74M},{48,0.73M},{47,0.72M},{46,0.71M},{45,0.70M}
            });

            // Sample size 12: 86 gives 1.00 and 47 gives 0.70.
            PayFactors.Add(12, new Dictionary<int, decimal>()
            {
                {100,1.05M},{96,1.04M},{93,1.03M},{90,1.02M},{88,1.01M},{86,1.00M},{84,0.99M},{82,0.98M},{81,0.97M},{79,0.96M},
                {78,0.95M},{76,0.94M},{75,0.93M},{73,0.92M},{72,0.91M},{71,0.90M},{69,0.89M},{68,0.88M},{67,0.87M},{66,0.86M},
                {64,0.85M},{63,0.84M},{62,0.83M},{61,0.82M},{59,0.81M},{58,0.80M},{57,0.79M},{56,0.78M},{55,0.77M},{54,0.76M},
                {53,0.75M},{52,0.74M},{50,0.73M},{49,0.72M},{48,0.71M},{47,0.70M}
            });

            // Sample size 15: 87 gives 1.00 and 49 gives 0.70, making this the last row whose
            // floor key is below 50.
            PayFactors.Add(15, new Dictionary<int, decimal>()
            {
                {100,1.05M},{96,1.04M},{93,1.03M},{91,1.02M},{89,1.01M},{87,1.00M},{85,0.99M},{84,0.98M},{82,0.97M},{81,0.96M},
                {79,0.95M},{78,0.94M},{76,0.93M},{75,0.92M},{74,0.91M},{72,0.90M},{71,0.89M},{70,0.88M},{68,0.87M},{67,0.86M},
                {66,0.85M},{65,0.84M},{64,0.83M},{62,0.82M},{61,0.81M},{60,0.80M},{59,0.79M},{58,0.78M},{57,0.77M},{56,0.76M},
                {54,0.75M},{53,0.74M},{52,0.73M},{51,0.72M},{50,0.71M},{49,0.70M}
            });

            // From sample size 18 on, every key is at least 51. The percent table's lowest result,
            // 50, therefore has no pay entry for these sizes, and neither does anything between 50
            // and the row's floor key.
            PayFactors.Add(18, new Dictionary<int, decimal>()
            {
                {100,1.05M},{96,1.04M},{94,1.03M},{92,1.02M},{90,1.01M},{88,1.00M},{86,0.99M},{85,0.98M},{83,0.97M},{82,0.96M},
                {80,0.95M},{79,0.94M},{78,0.93M},{76,0.92M},{75,0.91M},{74,0.90M},{72,0.89M},{71,0.88M},{70,0.87M},{69,0.86M},
                {67,0.85M},{66,0.84M},{65,0.83M},{64,0.82M},{63,0.81M},{62,0.80M},{61,0.79M},{59,0.78M},{58,0.77M},{57,0.76M},
                {56,0.75M},{55,0.74M},{54,0.73M},{53,0.72M},{52,0.71M},{51,0.70M}
            });

            // Sample size 23: 89 gives 1.00 and 52 gives 0.70.
            PayFactors.Add(23, new Dictionary<int, decimal>()
            {
                {100,1.05M},{97,1.04M},{95,1.03M},{93,1.02M},{91,1.01M},{89,1.00M},{88,0.99M},{86,0.98M},{84,0.97M},{83,0.96M},
                {82,0.95M},{80,0.94M},{79,0.93M},{78,0.92M},{76,0.91M},{75,0.90M},{74,0.89M},{73,0.88M},{71,0.87M},{70,0.86M},
                {69,0.85M},{68,0.84M},{67,0.83M},{66,0.82M},{64,0.81M},{63,0.80M},{62,0.79M},{61,0.78M},{60,0.77M},{59,0.76M},
                {58,0.75M},{57,0.74M},{56,0.73M},{55,0.72M},{53,0.71M},{52,0.70M}
            });

            // Sample size 30: 90 gives 1.00 and 54 gives 0.70. The 1.05 factor needs exactly 100,
            // and 97 gives 1.04, as for sizes 23, 43 and 67.
            PayFactors.Add(30, new Dictionary<int, decimal>()
            {
                {100,1.05M},{97,1.04M},{95,1.03M},{93,1.02M},{92,1.01M},{90,1.00M},{89,0.99M},{87,0.98M},{86,0.97M},{84,0.96M},
                {83,0.95M},{82,0.94M},{80,0.93M},{79,0.92M},{78,0.91M},{77,0.90M},{75,0.89M},{74,0.88M},{73,0.87M},{72,0.86M},
                {71,0.85M},{70,0.84M},{69,0.83M},{67,0.82M},{66,0.81M},{65,0.80M},{64,0.79M},{63,0.78M},{62,0.77M},{61,0.76M},
                {60,0.75M},{59,0.74M},{57,0.73M},{56,0.72M},{55,0.71M},{54,0.70M}
            });

            // Sample size 43: 100, 97, 96, 94 and 92 give 1.05 down to 1.01, 91 gives 1.00, and 56
            // gives 0.70.
            PayFactors.Add(43, new Dictionary<int, decimal>()
            {
                {100,1.05M},{97,1.04M},{96,1.03M},{94,1.02M},{92,1.01M},{91,1.00M},{90,0.99M},{88,0.98M},{87,0.97M},{86,0.96M},
                {84,0.95M},{83,0.94M},{82,0.93M},{81,0.92M},{79,0.91M},{78,0.90M},{77,0.89M},{76,0.88M},{75,0.87M},{74,0.86M},
                {72,0.85M},{71,0.84M},{70,0.83M},{69,0.82M},{68,0.81M},{67,0.80M},{66,0.79M},{65,0.78M},{64,0.77M},{63,0.76M},
                {62,0.75M},{60,0.74M},{59,0.73M},{58,0.72M},{57,0.71M},{56,0.70M}
            });

            // Sample size 67 has the narrowest spread of keys, from 100 down to 59 for 0.70, with
            // 92 giving 1.00. Its keys are mostly one apart, with single gaps such as 99, 98, 95,
            // 89, 83 and 74.
            PayFactors.Add(67, new Dictionary<int, decimal>()
            {
                {100,1.05M},{97,1.04M},{96,1.03M},{94,1.02M},{93,1.01M},{92,1.00M},{91,0.99M},{90,0.98M},{88,0.97M},{87,0.96M},
                {86,0.95M},{85,0.94M},{84,0.93M},{82,0.92M},{81,0.91M},{80,0.90M},{79,0.89M},{78,0.88M},{77,0.87M},{76,0.86M},
                {75,0.85M},{73,0.84M},{72,0.83M},{71,0.82M},{70,0.81M},{69,0.80M},{68,0.79M},{67,0.78M},{66,0.77M},{65,0.76M},
                {64,0.75M},{63,0.74M},{62,0.73M},{61,0.72M},{60,0.71M},{59,0.70M}
            });

            // Pay factors are complete for all fifteen sizes and handed to their member. The
            // statistics tables that follow share no keys or data with the two pay tables.
            // Keyed by degrees of freedom, with each value a two-tailed critical t given as a
            // decimal to three places. Keys run one by one from 1 to 30, then jump to 35, 40, 50,
            // 60, 80, 100, 120, 200 and 500, so a lookup with 31 or 45 throws. Nothing here rounds
            // a degrees-of-freedom value to a neighbouring row. Values only fall as the key grows,
            // from 12.706 at 1 to 1.965 at 500.
            Crit_T_Values_Two_Tailed_005a = new Dictionary<int, decimal>();
            // The first few keys differ most, 12.706, 4.303 and 3.182, so a degrees-of-freedom
            // value off by one changes the result most at the low end.
            Crit_T_Values_Two_Tailed_005a.Add(1, 12.706M);
            Crit_T_Values_Two_Tailed_005a.Add(2, 4.303M);
            Crit_T_Values_Two_Tailed_005a.Add(3, 3.182M);
            Crit_T_Values_Two_Tailed_005a.Add(4, 2.776M);
            Crit_T_Values_Two_Tailed_005a.Add(5, 2.571M);
            Crit_T_Values_Two_Tailed_005a.Add(6, 2.447M);
            Crit_T_Values_Two_Tailed_005a.Add(7, 2.365M);
            Crit_T_Values_Two_Tailed_005a.Add(8, 2.306M);
            Crit_T_Values_Two_Tailed_005a.Add(9, 2.262M);
            Crit_T_Values_Two_Tailed_005a.Add(10, 2.228M);
            Crit_T_Values_Two_Tailed_005a.Add(11, 2.201M);
            Crit_T_Values_Two_Tailed_005a.Add(12, 2.179M);
            Crit_T_Values_Two_Tailed_005a.Add(13, 2.160M);
            Crit_T_Values_Two_Tailed_005a.Add(14, 2.145M);
            Crit_T_Values_Two_Tailed_005a.Add(15, 2.131M);
            Crit_T_Values_Two_Tailed_005a.Add(16, 2.120M);
            Crit_T_Values_Two_Tailed_005a.Add(17, 2.110M);
            Crit_T_Values_Two_Tailed_005a.Add(18, 2.101M);
            Crit_T_Values_Two_Tailed_005a.Add(19, 2.093M);
            Crit_T_Values_Two_Tailed_005a.Add(20, 2.086M);
            Crit_T_Values_Two_Tailed_005a.Add(21, 2.080M);
            Crit_T_Values_Two_Tailed_005a.Add(22, 2.074M);
            Crit_T_Values_Two_Tailed_005a.Add(23, 2.069M);
            Crit_T_Values_Two_Tailed_005a.Add(24, 2.064M);
            Crit_T_Values_Two_Tailed_005a.Add(25, 2.060M);
            Crit_T_Values_Two_Tailed_005a.Add(26, 2.056M);
            Crit_T_Values_Two_Tailed_005a.Add(27, 2.052M);
            Crit_T_Values_Two_Tailed_005a.Add(28, 2.048M);
            Crit_T_Values_Two_Tailed_005a.Add(29, 2.045M);
            Crit_T_Values_Two_Tailed_005a.Add(30, 2.042M);
            // Past 30 the rows thin out. The next key is 35, so 31 to 34 have no value of their
            // own.
            Crit_T_Values_Two_Tailed_005a.Add(35, 2.030M);
            Crit_T_Values_Two_Tailed_005a.Add(40, 2.021M);
            Crit_T_Values_Two_Tailed_005a.Add(50, 2.009M);
            Crit_T_Values_Two_Tailed_005a.Add(60, 2.000M);
            Crit_T_Values_Two_Tailed_005a.Add(80, 1.990M);
            Crit_T_Values_Two_Tailed_005a.Add(100, 1.984M);
            Crit_T_Values_Two_Tailed_005a.Add(120, 1.980M);
            Crit_T_Values_Two_Tailed_005a.Add(200, 1.972M);
            // 500 is the largest key; a degrees-of-freedom value above it has no entry.
            Crit_T_Values_Two_Tailed_005a.Add(500, 1.965M);
            // The table is complete with all 39 keys.
            // Holds the same 39 keys as the table above, in the same order, with a larger critical
            // value at every key. At 10 degrees of freedom it gives 3.169, where the other gives
            // 2.228. Because the two t tables share keys, a degrees-of-freedom value that finds a
            // row in one finds a row in the other.
            Crit_T_Values_Two_Tailed_001a = new Dictionary<int, decimal>();
            // The same steep start as the other t table: 63.657 at 1, then 9.925 at 2.
            Crit_T_Values_Two_Tailed_001a.Add(1, 63.657M);
            Crit_T_Values_Two_Tailed_001a.Add(2, 9.925M);
            Crit_T_Values_Two_Tailed_001a.Add(3, 5.841M);
            Crit_T_Values_Two_Tailed_001a.Add(4, 4.604M);
            Crit_T_Values_Two_Tailed_001a.Add(5, 4.032M);
            Crit_T_Values_Two_Tailed_001a.Add(6, 3.707M);
            Crit_T_Values_Two_Tailed_001a.Add(7, 3.499M);
            Crit_T_Values_Two_Tailed_001a.Add(8, 3.355M);
            Crit_T_Values_Two_Tailed_001a.Add(9, 3.250M);
            Crit_T_Values_Two_Tailed_001a.Add(10, 3.169M);
            Crit_T_Values_Two_Tailed_001a.Add(11, 3.106M);
            Crit_T_Values_Two_Tailed_001a.Add(12, 3.055M);
            Crit_T_Values_Two_Tailed_001a.Add(13, 3.012M);
            Crit_T_Values_Two_Tailed_001a.Add(14, 2.977M);
            Crit_T_Values_Two_Tailed_001a.Add(15, 2.947M);
            Crit_T_Values_Two_Tailed_001a.Add(16, 2.921M);
            Crit_T_Values_Two_Tailed_001a.Add(17, 2.898M);
            Crit_T_Values_Two_Tailed_001a.Add(18, 2.878M);
            Crit_T_Values_Two_Tailed_001a.Add(19, 2.861M);
            Crit_T_Values_Two_Tailed_001a.Add(20, 2.845M);
            Crit_T_Values_Two_Tailed_001a.Add(21, 2.831M);
            Crit_T_Values_Two_Tailed_001a.Add(22, 2.819M);
            Crit_T_Values_Two_Tailed_001a.Add(23, 2.807M);
            Crit_T_Values_Two_Tailed_001a.Add(24, 2.797M);
            Crit_T_Values_Two_Tailed_001a.Add(25, 2.787M);
            Crit_T_Values_Two_Tailed_001a.Add(26, 2.779M);
            Crit_T_Values_Two_Tailed_001a.Add(27, 2.771M);
            Crit_T_Values_Two_Tailed_001a.Add(28, 2.763M);
            Crit_T_Values_Two_Tailed_001a.Add(29, 2.756M);
            Crit_T_Values_Two_Tailed_001a.Add(30, 2.750M);
            // From 35 on, this table thins out to the same nine sparse keys as the other, ending
            // with 2.586 at 500.
            Crit_T_Values_Two_Tailed_001a.Add(35, 2.724M);
            Crit_T_Values_Two_Tailed_001a.Add(40, 2.704M);
            Crit_T_Values_Two_Tailed_001a.Add(50, 2.678M);
            Crit_T_Values_Two_Tailed_001a.Add(60, 2.660M);
            Crit_T_Values_Two_Tailed_001a.Add(80, 2.639M);
            Crit_T_Values_Two_Tailed_001a.Add(100, 2.626M);
            Crit_T_Values_Two_Tailed_001a.Add(120, 2.617M);
            Crit_T_Values_Two_Tailed_001a.Add(200, 2.601M);
            Crit_T_Values_Two_Tailed_001a.Add(500, 2.586M);
            // Both t tables are now complete. The F tables below use key sets unrelated to these.

            // Both keys are degrees of freedom, read as CritFValues001a[outer][inner]. Outer keys
            // are 1 to 30, then 40, 60, 120 and 121. Every row has the same 19 inner keys: 1 to
            // 10, 12, 15, 20, 24, 30, 40, 60, 120 and 121. Down the first column the value falls
            // as the outer key grows, from 4052.181 at 1 to 6.635 at 121. Swapping the two keys
            // returns a very different number.
            CritFValues001a = new Dictionary<int, Dictionary<int, decimal>>();
            // Row 1 holds by far the largest values, rising with the inner key from 4052.181 to
            // 6365.864. Here [1][2] is 4999.500 while [2][1] is 98.503, which shows that the order
            // of the two keys matters.
            CritFValues001a.Add(1, new Dictionary<int, decimal>()
            {
                {1,4052.181M},
                {2,4999.500M},
                {3,5403.352M},
                {4,5624.583M},
                {5,5763.650M},
                {6,5858.986M},
                {7,5928.356M},
                {8,5981.070M},
                {9,6022.473M},
                {10,6055.847M},
                {12,6106.321M},
                {15,6157.285M},
                {20,6208.730M},
                {24,6234.631M},
                {30,6260.649M},
                {40,6286.782M},
                {60,6313.030M},
                {120,6339.391M},
                {121,6365.864M}
            }
            );

            // Row 2 also rises with the inner key, from 98.503 to 99.499, staying just under 100.
            CritFValues001a.Add(2, new Dictionary<int, decimal>()
            {
                {1,98.503M},
                {2,99.000M},
                {3,99.166M},
                {4,99.249M},
                {5,99.299M},
                {6,99.333M},
                {7,99.356M},
                {8,99.374M},
                {9,99.388M},
                {10,99.399M},
                {12,99.416M},
                {15,99.433M},
                {20,99.449M},
                {24,99.458M},
                {30,99.466M},
                {40,99.474M},
                {60,99.482M},
                {120,99.491M},
                {121,99.499M}
            }
            );

            // From row 3 on, values fall as the inner key grows, here from 34.116 to 26.125, so in
            // every later row the largest value sits at inner key 1.
            CritFValues001a.Add(3, new Dictionary<int, decimal>()
            {
                {1,34.116M},
                {2,30.817M},
                {3,29.457M},
                {4,28.710M},
                {5,28.237M},
                {6,27.911M},
                {7,27.672M},
                {8,27.489M},
                {9,27.345M},
                {10,27.229M},
                {12,27.052M},
                {15,26.872M},
                {20,26.690M},
                {24,26.598M},
                {30,26.505M},
                {40,26.411M},
                {60,26.316M},
                {120,26.221M},
                {121,26.125M}
            }
            );

            // Row 4: [4][4] is 15.977, and the row falls to 13.463 at inner key 121.
            CritFValues001a.Add(4, new Dictionary<int, decimal>()
            {
                {1,21.198M},
                {2,18.000M},
                {3,16.694M},
                {4,15.977M},
                {5,15.522M},
                {6,15.207M},
                {7,14.976M},
                {8,14.799M},
                {9,14.659M},
                {10,14.546M},
                {12,14.374M},
                {15,14.198M},
                {20,14.020M},
                {24,13.929M},
                {30,13.838M},
                {40,13.745M},
                {60,13.652M},
                {120,13.558M},
                {121,13.463M}
            }
            );

            CritFValues001a.Add(5, new Dictionary<int, decimal>()
            {
                {1,16.258M},
                {2,13.274M},
                {3,12.060M},
                {4,11.392M},
                {5,10.967M},
                {6,10.672M},
                {7,10.456M},
                {8,10.289M},
                {9,10.158M},
                {10,10.051M},
                {12,9.888M},
                {15,9.722M},
                {20,9.553M},
                {24,9.466M},
                {30,9.379M},
                {40,9.291M},
                {60,9.202M},
                {120,9.112M},
                {121,9.020M}
            }
            );

            CritFValues001a.Add(6, new Dictionary<int, decimal>()
            {
                {1,13.745M},
                {2,10.925M},
                {3,9.780M},
                {4,9.148M},
                {5,8.746M},
                {6,8.466M},
                {7,8.260M},
                {8,8.102M},
                {9,7.976M},
                {10,7.874M},
                {12,7.718M},
                {15,7.559M},
                {20,7.396M},
                {24,7.313M},
                {30,7.229M},
                {40,7.143M},
                {60,7.057M},
                {120,6.969M},
                {121,6.880M}
            }
            );

            CritFValues001a.Add(7, new Dictionary<int, decimal>()
            {
                {1,12.246M},
                {2,9.547M},
                {3,8.451M},
                {4,7.847M},
                {5,7.460M},
                {6,7.191M},
                {7,6.993M},
                {8,6.840M},
                {9,6.719M},
                {10,6.620M},
                {12,6.469M},
                {15,6.314M},
                {20,6.155M},
                {24,6.074M},
                {30,5.992M},
                {40,5.908M},
                {60,5.824M},
                {120,5.737M},
                {121,5.650M}
            }
            );

            CritFValues001a.Add(8, new Dictionary<int, decimal>()
            {
                {1,11.259M},
                {2,8.649M},
                {3,7.591M},
                {4,7.006M},
                {5,6.632M},
                {6,6.371M},
                {7,6.178M},
                {8,6.029M},
                {9,5.911M},
                {10,5.814M},
                {12,5.667M},
                {15,5.515M},
                {20,5.359M},
                {24,5.279M},
                {30,5.198M},
                {40,5.116M},
                {60,5.032M},
                {120,4.946M},
                {121,4.859M}
            }
            );

            CritFValues001a.Add(9, new Dictionary<int, decimal>()
            {
                {1,10.561M},
                {2,8.022M},
                {3,6.992M},
                {4,6.422M},
                {5,6.057M},
                {6,5.802M},
                {7,5.613M},
                {8,5.467M},
                {9,5.351M},
                {10,5.257M},
                {12,5.111M},
                {15,4.962M},
                {20,4.808M},
                {24,4.729M},
                {30,4.649M},
                {40,4.567M},
                {60,4.483M},
                {120,4.398M},
                {121,4.311M}
            }
            );

            CritFValues001a.Add(10, new Dictionary<int, decimal>()
            {
                {1,10.044M},
                {2,7.559M},
                {3,6.552M},
                {4,5.994M},
                {5,5.636M},
                {6,5.386M},
                {7,5.200M},
                {8,5.057M},
                {9,4.942M},
                {10,4.849M},
                {12,4.706M},
                {15,4.558M},
                {20,4.405M},
                {24,4.327M},
                {30,4.247M},
                {40,4.165M},
                {60,4.082M},
                {120,3.996M},
                {121,3.909M}
            }
            );

            // Row 11. Outer keys in this table are contiguous up to 30, unlike CritFValues0005a,
            // which has no rows 13, 14, 16 to 19, 21 to 23 or 25 to 29.
            CritFValues001a.Add(11, new Dictionary<int, decimal>()
            {
                {1,9.646M},
                {2,7.206M},
                {3,6.217M},
                {4,5.668M},
                {5,5.316M},
                {6,5.069M},
                {7,4.886M},
                {8,4.744M},
                {9,4.632M},
                {10,4.539M},
                {12,4.397M},
                {15,4.251M},
                {20,4.099M},
                {24,4.021M},
                {30,3.941M},
                {40,3.860M},
                {60,3.776M},
                {120,3.690M},
                {121,3.602M}
            }
            );

            CritFValues001a.Add(12, new Dictionary<int, decimal>()
            {
                {1,9.330M},
                {2,6.927M},
                {3,5.953M},
                {4,5.412M},
                {5,5.064M},
                {6,4.821M},
                {7,4.640M},
                {8,4.499M},
                {9,4.388M},
                {10,4.296M},
                {12,4.155M},
                {15,4.010M},
                {20,3.858M},
                {24,3.780M},
                {30,3.701M},
                {40,3.619M},
                {60,3.535M},
                {120,3.449M},
                {121,3.361M}
            }
            );

            CritFValues001a.Add(13, new Dictionary<int, decimal>()
            {
                {1,9.074M},
                {2,6.701M},
                {3,5.739M},
                {4,5.205M},
                {5,4.862M},
                {6,4.620M},
                {7,4.441M},
                {8,4.302M},
                {9,4.191M},
                {10,4.100M},
                {12,3.960M},
                {15,3.815M},
                {20,3.665M},
                {24,3.587M},
                {30,3.507M},
                {40,3.425M},
                {60,3.341M},
                {120,3.255M},
                {121,3.165M}
            }
            );

            // Row 14 exists only in this F table: [14][10] is 3.939 here, but the same outer key
            // throws in CritFValues0005a.
            CritFValues001a.Add(14, new Dictionary<int, decimal>()
            {
                {1,8.862M},
                {2,6.515M},
                {3,5.564M},
                {4,5.035M},
                {5,4.695M},
                {6,4.456M},
                {7,4.278M},
                {8,4.140M},
                {9,4.030M},
                {10,3.939M},
                {12,3.800M},
                {15,3.656M},
                {20,3.505M},
                {24,3.427M},
                {30,3.348M},
                {40,3.266M},
                {60,3.181M},
                {120,3.094M},
                {121,3.004M}
            }
            );

            CritFValues001a.Add(15, new Dictionary<int, decimal>()
            {
                {1,8.683M},
                {2,6.359M},
                {3,5.417M},
                {4,4.893M},
                {5,4.556M},
                {6,4.318M},
                {7,4.142M},
                {8,4.004M},
                {9,3.895M},
                {10,3.805M},
                {12,3.666M},
                {15,3.522M},
                {20,3.372M},
                {24,3.294M},
                {30,3.214M},
                {40,3.132M},
                {60,3.047M},
                {120,2.959M},
                {121,2.868M}
            }
            );

            CritFValues001a.Add(16, new Dictionary<int, decimal>()
            {
                {1,8.531M},
                {2,6.226M},
                {3,5.292M},
                {4,4.773M},
                {5,4.437M},
                {6,4.202M},
                {7,4.026M},
                {8,3.890M},
                {9,3.780M},
                {10,3.691M},
                {12,3.553M},
                {15,3.409M},
                {20,3.259M},
                {24,3.181M},
                {30,3.101M},
                {40,3.018M},
                {60,2.933M},
                {120,2.845M},
                {121,2.753M}
            }
            );

            CritFValues001a.Add(17, new Dictionary<int, decimal>()
            {
                {1,8.400M},
                {2,6.112M},
                {3,5.185M},
                {4,4.669M},
                {5,4.336M},
                {6,4.102M},
                {7,3.927M},
                {8,3.791M},
                {9,3.682M},
                {10,3.593M},
                {12,3.455M},
                {15,3.312M},
                {20,3.162M},
                {24,3.084M},
                {30,3.003M},
                {40,2.920M},
                {60,2.835M},
                {120,2.746M},
                {121,2.653M}
            }
            );

            CritFValues001a.Add(18, new Dictionary<int, decimal>()
            {
                {1,8.285M},
                {2,6.013M},
                {3,5.092M},
                {4,4.579M},
                {5,4.248M},
                {6,4.015M},
                {7,3.841M},
                {8,3.705M},
                {9,3.597M},
                {10,3.508M},
                {12,3.371M},
                {15,3.227M},
                {20,3.077M},
                {24,2.999M},
                {30,2.919M},
                {40,2.835M},
                {60,2.749M},
                {120,2.660M},
                {121,2.566M}
            }
            );

            CritFValues001a.Add(19, new Dictionary<int, decimal>()
            {
                {1,8.185M},
                {2,5.926M},
                {3,5.010M},
                {4,4.500M},
                {5,4.171M},
                {6,3.939M},
                {7,3.765M},
                {8,3.631M},
                {9,3.523M},
                {10,3.434M},
                {12,3.297M},
                {15,3.153M},
                {20,3.003M},
                {24,2.925M},
                {30,2.844M},
                {40,2.761M},
                {60,2.674M},
                {120,2.584M},
                {121,2.489M}
            }
            );

            // Row 20: [20][20] is 2.938, and the value at inner key 121 is 2.421.
            CritFValues001a.Add(20, new Dictionary<int, decimal>()
            {
                {1,8.096M},
                {2,5.849M},
                {3,4.938M},
                {4,4.431M},
                {5,4.103M},
                {6,3.871M},
                {7,3.699M},
                {8,3.564M},
                {9,3.457M},
                {10,3.368M},
                {12,3.231M},
                {15,3.088M},
                {20,2.938M},
                {24,2.859M},
                {30,2.778M},
                {40,2.695M},
                {60,2.608M},
                {120,2.517M},
                {121,2.421M}
            }
            );

            CritFValues001a.Add(21, new Dictionary<int, decimal>()
            {
                {1,8.017M},
                {2,5.780M},
                {3,4.874M},
                {4,4.369M},
                {5,4.042M},
                {6,3.812M},
                {7,3.640M},
                {8,3.506M},
                {9,3.398M},
                {10,3.310M},
                {12,3.173M},
                {15,3.030M},
                {20,2.880M},
                {24,2.801M},
                {30,2.720M},
                {40,2.636M},
                {60,2.548M},
                {120,2.457M},
                {121,2.360M}
            }
            );

            CritFValues001a.Add(22, new Dictionary<int, decimal>()
            {
                {1,7.945M},
                {2,5.719M},
                {3,4.817M},
                {4,4.313M},
                {5,3.988M},
                {6,3.758M},
                {7,3.587M},
                {8,3.453M},
                {9,3.346M},
                {10,3.258M},
                {12,3.121M},
                {15,2.978M},
                {20,2.827M},
                {24,2.749M},
                {30,2.667M},
                {40,2.583M},
                {60,2.495M},
                {120,2.403M},
                {121,2.305M}
            }
            );

            CritFValues001a.Add(23, new Dictionary<int, decimal>()
            {
                {1,7.881M},
                {2,5.664M},
                {3,4.765M},
                {4,4.264M},
                {5,3.939M},
                {6,3.710M},
                {7,3.539M},
                {8,3.406M},
                {9,3.299M},
                {10,3.211M},
                {12,3.074M},
                {15,2.931M},
                {20,2.781M},
                {24,2.702M},
                {30,2.620M},
                {40,2.535M},
                {60,2.447M},
                {120,2.354M},
                {121,2.256M}
            }
            );

            CritFValues001a.Add(24, new Dictionary<int, decimal>()
            {
                {1,7.823M},
                {2,5.614M},
                {3,4.718M},
                {4,4.218M},
                {5,3.895M},
                {6,3.667M},
                {7,3.496M},
                {8,3.363M},
                {9,3.256M},
                {10,3.168M},
                {12,3.032M},
                {15,2.889M},
                {20,2.738M},
                {24,2.659M},
                {30,2.577M},
                {40,2.492M},
                {60,2.403M},
                {120,2.310M},
                {121,2.211M}
            }
            );

            CritFValues001a.Add(25, new Dictionary<int, decimal>()
            {
                {1,7.770M},
                {2,5.568M},
                {3,4.675M},
                {4,4.177M},
                {5,3.855M},
                {6,3.627M},
                {7,3.457M},
                {8,3.324M},
                {9,3.217M},
                {10,3.129M},
                {12,2.993M},
                {15,2.850M},
                {20,2.699M},
                {24,2.620M},
                {30,2.538M},
                {40,2.453M},
                {60,2.364M},
                {120,2.270M},
                {121,2.169M}
            }
            );

            CritFValues001a.Add(26, new Dictionary<int, decimal>()
            {
                {1,7.721M},
                {2,5.526M},
                {3,4.637M},
                {4,4.140M},
                {5,3.818M},
                {6,3.591M},
                {7,3.421M},
                {8,3.288M},
                {9,3.182M},
                {10,3.094M},
                {12,2.958M},
                {15,2.815M},
                {20,2.664M},
                {24,2.585M},
                {30,2.503M},
                {40,2.417M},
                {60,2.327M},
                {120,2.233M},
                {121,2.131M}
            }
            );

            CritFValues001a.Add(27, new Dictionary<int, decimal>()
            {
                {1,7.677M},
                {2,5.488M},
                {3,4.601M},
                {4,4.106M},
                {5,3.785M},
                {6,3.558M},
                {7,3.388M},
                {8,3.256M},
                {9,3.149M},
                {10,3.062M},
                {12,2.926M},
                {15,2.783M},
                {20,2.632M},
                {24,2.552M},
                {30,2.470M},
                {40,2.384M},
                {60,2.294M},
                {120,2.198M},
                {121,2.097M}
            }
            );

            CritFValues001a.Add(28, new Dictionary<int, decimal>()
            {
                {1,7.636M},
                {2,5.453M},
                {3,4.568M},
                {4,4.074M},
                {5,3.754M},
                {6,3.528M},
                {7,3.358M},
                {8,3.226M},
                {9,3.120M},
                {10,3.032M},
                {12,2.896M},
                {15,2.753M},
                {20,2.602M},
                {24,2.522M},
                {30,2.440M},
                {40,2.354M},
                {60,2.263M},
                {120,2.167M},
                {121,2.064M}
            }
            );

            CritFValues001a.Add(29, new Dictionary<int, decimal>()
            {
                {1,7.598M},
                {2,5.420M},
                {3,4.538M},
                {4,4.045M},
                {5,3.725M},
                {6,3.499M},
                {7,3.330M},
                {8,3.198M},
                {9,3.092M},
                {10,3.005M},
                {12,2.868M},
                {15,2.726M},
                {20,2.574M},
                {24,2.495M},
                {30,2.412M},
                {40,2.325M},
                {60,2.234M},
                {120,2.138M},
                {121,2.034M}
            }
            );

            // Row 30 is the last of the one-step rows. The next outer key is 40, so outer values
            // 31 to 39 have no row.
            CritFValues001a.Add(30, new Dictionary<int, decimal>()
            {
                {1,7.562M},
                {2,5.390M},
                {3,4.510M},
                {4,4.018M},
                {5,3.699M},
                {6,3.473M},
                {7,3.304M},
                {8,3.173M},
                {9,3.067M},
                {10,2.979M},
                {12,2.843M},
                {15,2.700M},
                {20,2.549M},
                {24,2.469M},
                {30,2.386M},
                {40,2.299M},
                {60,2.208M},
                {120,2.111M},
                {121,2.006M}
            }
            );

            // Rows now jump from 40 to 60, 120 and 121, so outer keys such as 35 or 50 have no
            // row. Here [40][1] is 7.314.
            CritFValues001a.Add(40, new Dictionary<int, decimal>()
            {
                {1,7.314M},
                {2,5.179M},
                {3,4.313M},
                {4,3.828M},
                {5,3.514M},
                {6,3.291M},
                {7,3.124M},
                {8,2.993M},
                {9,2.888M},
                {10,2.801M},
                {12,2.665M},
                {15,2.522M},
                {20,2.369M},
                {24,2.288M},
                {30,2.203M},
                {40,2.114M},
                {60,2.019M},
                {120,1.917M},
                {121,1.805M}
            }
            );

            CritFValues001a.Add(60, new Dictionary<int, decimal>()
            {
                {1,7.077M},
                {2,4.977M},
                {3,4.126M},
                {4,3.649M},
                {5,3.339M},
                {6,3.119M},
                {7,2.953M},
                {8,2.823M},
                {9,2.718M},
                {10,2.632M},
                {12,2.496M},
                {15,2.352M},
                {20,2.198M},
                {24,2.115M},
                {30,2.028M},
                {40,1.936M},
                {60,1.836M},
                {120,1.726M},
                {121,1.601M}
            }
            );

            // Row 120 sits next to row 121. An outer key between 60 and 120 has no row.
            CritFValues001a.Add(120, new Dictionary<int, decimal>()
            {
                {1,6.851M},
                {2,4.787M},
                {3,3.949M},
                {4,3.480M},
                {5,3.174M},
                {6,2.956M},
                {7,2.792M},
                {8,2.663M},
                {9,2.559M},
                {10,2.472M},
                {12,2.336M},
                {15,2.192M},
                {20,2.035M},
                {24,1.950M},
                {30,1.860M},
                {40,1.763M},
                {60,1.656M},
                {120,1.533M},
                {121,1.381M}
            }
            );

            // 121 is the largest outer and inner key in this table, and only an exact 121 reaches
            // it; any larger degrees-of-freedom value has no entry. The last cell, [121][121],
            // holds 1.000, the smallest value in the table. Every value in this row is below the
            // one above it in row 120.
            CritFValues001a.Add(121, new Dictionary<int, decimal>()
            {
                {1,6.635M},
                {2,4.605M},
                {3,3.782M},
                {4,3.319M},
                {5,3.017M},
                {6,2.802M},
                {7,2.639M},
                {8,2.511M},
                {9,2.407M},
                {10,2.321M},
                {12,2.185M},
                {15,2.039M},
                {20,1.878M},
                {24,1.791M},
                {30,1.696M},
                {40,1.592M},
                {60,1.473M},
                {120,1.325M},
                {121,1.000M}
            }
            );

            // CritFValues001a is complete, 34 rows of 19 values each.

            // Uses the same [outer][inner] layout as CritFValues001a but different keys. Outer
            // keys are 1 to 12, then 15, 20, 24, 30, 40, 60, 120 and 121. Each row has 24 inner
            // keys: 1 to 12, 15, 20, 24, 30, 40, 50, 60, 100, 120, 200, 500 and 5001. A key pair
            // that works in one F table may throw in the other: [10][50] is 4.90 here, but inner
            // key 50 is absent there.
            CritFValues0005a = new Dictionary<int, Dictionary<int, decimal>>();

            // Rows 1 and 2 are written as whole numbers. Those int literals convert implicitly to
            // decimal when passed to Add, so they store exactly. Values here carry fewer digits
            // than in CritFValues001a, so neighbouring keys can share a value: 60 and 100 both
            // give 25300, and 120, 200 and 500 all give 25400. Repeated values are harmless; only
            // a repeated key would throw.
            CritFValues0005a.Add(1, new Dictionary<int, decimal>()
            {
                {1,16200},
                {2,20000},
                {3,21600},
                {4,22500},
                {5,23100},
                {6,23400},
                {7,23700},
                {8,23900},
                {9,24100},
                {10,24200},
                {11,24300},
                {12,24400},
                {15,24600},
                {20,24800},
                {24,24900},
                {30,25000},
                {40,25100},
                {50,25200},
                {60,25300},
                {100,25300},
                {120,25400},
                {200,25400},
                {500,25400},
                {5001,25500}
            }
            );

            // Row 2 is 198 at inner key 1, 199 for every inner key from 2 through 500, and 200 at
            // 5001, so in this row the inner key barely changes the result.
            CritFValues0005a.Add(2, new Dictionary<int, decimal>()
            {
                {1,198},
                {2,199},
                {3,199},
                {4,199},
                {5,199},
                {6,199},
                {7,199},
                {8,199},
                {9,199},
                {10,199},
                {11,199},
                {12,199},
                {15,199},
                {20,199},
                {24,199},
                {30,199},
                {40,199},
                {50,199},
                {60,199},
                {100,199},
                {120,199},
                {200,199},
                {500,199},
                {5001,200}
            }
            );

            // From row 3 on, values carry two decimals and fall or hold steady as the inner key
            // grows, here from 55.60 to 41.80. Some neighbours tie, such as 42.00 at both 100 and
            // 120.
            CritFValues0005a.Add(3, new Dictionary<int, decimal>()
            {
                {1,55.60M},
                {2,49.80M},
                {3,47.50M},
                {4,46.20M},
                {5,45.40M},
                {6,44.80M},
                {7,44.40M},
                {8,44.10M},
                {9,43.90M},
                {10,43.70M},
                {11,43.50M},
                {12,43.40M},
                {15,43.10M},
                {20,42.80M},
                {24,42.60M},
                {30,42.50M},
                {40,42.30M},
                {50,42.20M},
                {60,42.10M},
                {100,42.00M},
                {120,42.00M},
                {200,41.90M},
                {500,41.90M},
                {5001,41.80M}
            }
            );

            CritFValues0005a.Add(4, new Dictionary<int, decimal>()
            {
                {1,31.30M},
                {2,26.30M},
                {3,24.30M},
                {4,23.20M},
                {5,22.50M},
                {6,22.00M},
                {7,21.60M},
                {8,21.40M},
                {9,21.10M},
                {10,21.00M},
                {11,20.80M},
                {12,20.70M},
                {15,20.40M},
                {20,20.20M},
                {24,20.00M},
                {30,19.90M},
                {40,19.80M},
                {50,19.70M},
                {60,19.60M},
                {100,19.50M},
                {120,19.50M},
                {200,19.40M},
                {500,19.40M},
                {5001,19.30M}
            }
            );

            // Row 5 runs from 22.80 at inner key 1 to 12.10 at 5001, with 40 and 50 tied at 12.50.
            CritFValues0005a.Add(5, new Dictionary<int, decimal>()
            {
                {1,22.80M},
                {2,18.30M},
                {3,16.50M},
                {4,15.60M},
                {5,14.90M},
                {6,14.50M},
                {7,14.20M},
                {8,14.00M},
                {9,13.80M},
                {10,13.60M},
                {11,13.50M},
                {12,13.40M},
                {15,13.10M},
                {20,12.90M},
                {24,12.80M},
                {30,12.70M},
                {40,12.50M},
                {50,12.50M},
                {60,12.40M},
                {100,12.30M},
                {120,12.30M},
                {200,12.20M},
                {500,12.20M},
                {5001,12.10M}
            }
            );

            // Row 6 is the first row with a value below 10, reached at inner key 15 with 9.81.
            // Later rows drop below 10 at smaller inner keys, such as 5 in row 7.
            CritFValues0005a.Add(6, new Dictionary<int, decimal>()
            {
                {1,18.60M},
                {2,14.50M},
                {3,12.90M},
                {4,12.00M},
                {5,11.50M},
                {6,11.10M},
                {7,10.80M},
                {8,10.60M},
                {9,10.40M},
                {10,10.20M},
                {11,10.10M},
                {12,10.00M},
                {15,9.81M},
                {20,9.59M},
                {24,9.47M},
                {30,9.36M},
                {40,9.24M},
                {50,9.17M},
                {60,9.12M},
                {100,9.03M},
                {120,9.00M},
                {200,8.95M},
                {500,8.91M},
                {5001,8.88M}
            }
            );

            CritFValues0005a.Add(7, new Dictionary<int, decimal>()
            {
                {1,16.20M},
                {2,12.40M},
                {3,10.90M},
                {4,10.00M},
                {5,9.52M},
                {6,9.16M},
                {7,8.89M},
                {8,8.68M},
                {9,8.51M},
                {10,8.38M},
                {11,8.27M},
                {12,8.18M},
                {15,7.97M},
                {20,7.75M},
                {24,7.65M},
                {30,7.53M},
                {40,7.42M},
                {50,7.35M},
                {60,7.31M},
                {100,7.22M},
                {120,7.19M},
                {200,7.15M},
                {500,7.10M},
                {5001,7.08M}
            }
            );

            CritFValues0005a.Add(8, new Dictionary<int, decimal>()
            {
                {1,14.70M},
                {2,11.00M},
                {3,9.60M},
                {4,8.81M},
                {5,8.30M},
                {6,7.95M},
                {7,7.69M},
                {8,7.50M},
                {9,7.34M},
                {10,7.21M},
                {11,7.10M},
                {12,7.01M},
                {15,6.81M},
                {20,6.61M},
                {24,6.50M},
                {30,6.40M},
                {40,6.29M},
                {50,6.22M},
                {60,6.18M},
                {100,6.09M},
                {120,6.06M},
                {200,6.02M},
                {500,5.98M},
                {5001,5.95M}
            }
            );

            CritFValues0005a.Add(9, new Dictionary<int, decimal>()
            {
                {1,13.60M},
                {2,10.10M},
                {3,8.72M},
                {4,7.96M},
                {5,7.47M},
                {6,7.13M},
                {7,6.88M},
                {8,6.69M},
                {9,6.54M},
                {10,6.42M},
                {11,6.31M},
                {12,6.23M},
                {15,6.03M},
                {20,5.83M},
                {24,5.73M},
                {30,5.62M},
                {40,5.52M},
                {50,5.45M},
                {60,5.41M},
                {100,5.32M},
                {120,5.30M},
                {200,5.26M},
                {500,5.21M},
                {5001,5.19M}
            }
            );

            // Row 10: [10][50] is 4.90. Inner key 50 is one this table has and CritFValues001a
            // lacks, along with 11, 100, 200, 500 and 5001.
            CritFValues0005a.Add(10, new Dictionary<int, decimal>()
            {
                {1,12.80M},
                {2,9.43M},
                {3,8.08M},
                {4,7.34M},
                {5,6.87M},
                {6,6.54M},
                {7,6.30M},
                {8,6.12M},
                {9,5.97M},
                {10,5.85M},
                {11,5.75M},
                {12,5.66M},
                {15,5.47M},
                {20,5.27M},
                {24,5.17M},
                {30,5.07M},
                {40,4.97M},
                {50,4.90M},
                {60,4.86M},
                {100,4.77M},
                {120,4.75M},
                {200,4.71M},
                {500,4.67M},
                {5001,4.64M}
            }
            );

            CritFValues0005a.Add(11, new Dictionary<int, decimal>()
            {
                {1,12.20M},
                {2,8.91M},
                {3,7.60M},
                {4,6.88M},
                {5,6.42M},
                {6,6.10M},
                {7,5.86M},
                {8,5.68M},
                {9,5.54M},
                {10,5.42M},
                {11,5.32M},
                {12,5.24M},
                {15,5.05M},
                {20,4.86M},
                {24,4.76M},
                {30,4.65M},
                {40,4.55M},
                {50,4.49M},
                {60,4.45M},
                {100,4.36M},
                {120,4.34M},
                {200,4.29M},
                {500,4.25M},
                {5001,4.23M}
            }
            );

            // Row 12 is the last one-step outer key. After it, rows jump to 15, 20, 24, 30, 40,
            // 60, 120 and 121.
            CritFValues0005a.Add(12, new Dictionary<int, decimal>()
            {
                {1,11.80M},
                {2,8.51M},
                {3,7.23M},
                {4,6.52M},
                {5,6.07M},
                {6,5.76M},
                {7,5.52M},
                {8,5.35M},
                {9,5.20M},
                {10,5.09M},
                {11,4.99M},
                {12,4.91M},
                {15,4.72M},
                {20,4.53M},
                {24,4.43M},
                {30,4.33M},
                {40,4.23M},
                {50,4.17M},
                {60,4.12M},
                {100,4.04M},
                {120,4.01M},
                {200,3.97M},
                {500,3.93M},
                {5001,3.90M}
            }
            );

            CritFValues0005a.Add(15, new Dictionary<int, decimal>()
            {
                {1,10.80M},
                {2,7.70M},
                {3,6.48M},
                {4,5.80M},
                {5,5.37M},
                {6,5.07M},
                {7,4.85M},
                {8,4.67M},
                {9,4.54M},
                {10,4.42M},
                {11,4.33M},
                {12,4.25M},
                {15,4.07M},
                {20,3.88M},
                {24,3.79M},
                {30,3.69M},
                {40,3.59M},
                {50,3.52M},
                {60,3.48M},
                {100,3.39M},
                {120,3.37M},
                {200,3.33M},
                {500,3.29M},
                {5001,3.26M}
            }
            );

            CritFValues0005a.Add(20, new Dictionary<int, decimal>()
            {
                {1,9.94M},
                {2,6.99M},
                {3,5.82M},
                {4,5.17M},
                {5,4.76M},
                {6,4.47M},
                {7,4.26M},
                {8,4.09M},
                {9,3.96M},
                {10,3.85M},
                {11,3.76M},
                {12,3.68M},
                {15,3.50M},
                {20,3.32M},
                {24,3.22M},
                {30,3.12M},
                {40,3.02M},
                {50,2.96M},
                {60,2.92M},
                {100,2.83M},
                {120,2.81M},
                {200,2.76M},
                {500,2.72M},
                {5001,2.69M}
            }
            );

            CritFValues0005a.Add(24, new Dictionary<int, decimal>()
            {
                {1,9.55M},
                {2,6.66M},
                {3,5.52M},
                {4,4.89M},
                {5,4.49M},
                {6,4.20M},
                {7,3.99M},
                {8,3.83M},
                {9,3.69M},
                {10,3.59M},
                {11,3.50M},
                {12,3.42M},
                {15,3.25M},
                {20,3.06M},
                {24,2.97M},
                {30,2.87M},
                {40,2.77M},
                {50,2.70M},
                {60,2.66M},
                {100,2.57M},
                {120,2.55M},
                {200,2.50M},
                {500,2.46M},
                {5001,2.43M}
            }
            );

            // Row 30: [30][30] is 2.63 here, against 2.386 at the same keys in CritFValues001a,
            // and the value at 5001 is 2.18.
            CritFValues0005a.Add(30, new Dictionary<int, decimal>()
            {
                {1,9.18M},
                {2,6.35M},
                {3,5.24M},
                {4,4.62M},
                {5,4.23M},
                {6,3.95M},
                {7,3.74M},
                {8,3.58M},
                {9,3.45M},
                {10,3.34M},
                {11,3.25M},
                {12,3.18M},
                {15,3.01M},
                {20,2.82M},
                {24,2.73M},
                {30,2.63M},
                {40,2.52M},
                {50,2.46M},
                {60,2.42M},
                {100,2.32M},
                {120,2.30M},
                {200,2.25M},
                {500,2.21M},
                {5001,2.18M}
            }
            );

            CritFValues0005a.Add(40, new Dictionary<int, decimal>()
            {
                {1,8.83M},
                {2,6.07M},
                {3,4.98M},
                {4,4.37M},
                {5,3.99M},
                {6,3.71M},
                {7,3.51M},
                {8,3.35M},
                {9,3.22M},
                {10,3.12M},
                {11,3.03M},
                {12,2.95M},
                {15,2.78M},
                {20,2.60M},
                {24,2.50M},
                {30,2.40M},
                {40,2.30M},
                {50,2.23M},
                {60,2.18M},
                {100,2.09M},
                {120,2.06M},
                {200,2.01M},
                {500,1.96M},
                {5001,1.93M}
            }
            );

            CritFValues0005a.Add(60, new Dictionary<int, decimal>()
            {
                {1,8.49M},
                {2,5.80M},
                {3,4.73M},
                {4,4.14M},
                {5,3.76M},
                {6,3.49M},
                {7,3.29M},
                {8,3.13M},
                {9,3.01M},
                {10,2.90M},
                {11,2.82M},
                {12,2.74M},
                {15,2.57M},
                {20,2.39M},
                {24,2.29M},
                {30,2.19M},
                {40,2.08M},
                {50,2.01M},
                {60,1.96M},
                {100,1.86M},
                {120,1.83M},
                {200,1.78M},
                {500,1.73M},
                {5001,1.69M}
            }
            );

            // Row 120 runs from 8.18 at inner key 1 down to 1.61 at 120 and 1.43 at 5001.
            CritFValues0005a.Add(120, new Dictionary<int, decimal>()
            {
                {1,8.18M},
                {2,5.54M},
                {3,4.50M},
                {4,3.92M},
                {5,3.55M},
                {6,3.28M},
                {7,3.09M},
                {8,2.93M},
                {9,2.81M},
                {10,2.71M},
                {11,2.62M},
                {12,2.54M},
                {15,2.37M},
                {20,2.19M},
                {24,2.09M},
                {30,1.98M},
                {40,1.87M},
                {50,1.80M},
                {60,1.75M},
                {100,1.64M},
                {120,1.61M},
                {200,1.54M},
                {500,1.48M},
                {5001,1.43M}
            }
            );

            // 121 is the largest outer key and 5001 the largest inner key, and [121][5001] holds
            // 1.00, the smallest value here. Only exact matches reach them, so an inner value of
            // 1000 finds nothing. The top inner key here is 5001, while in CritFValues001a it is
            // 121.
            CritFValues0005a.Add(121, new Dictionary<int, decimal>()
            {
                {1,7.88M},
                {2,5.30M},
                {3,4.28M},
                {4,3.72M},
                {5,3.35M},
                {6,3.09M},
                {7,2.90M},
                {8,2.74M},
                {9,2.62M},
                {10,2.52M},
                {11,2.43M},
                {12,2.36M},
                {15,2.19M},
                {20,2.00M},
                {24,1.90M},
                {30,1.79M},
                {40,1.67M},
                {50,1.59M},
                {60,1.53M},
                {100,1.40M},
                {120,1.36M},
                {200,1.28M},
                {500,1.17M},
                {5001,1.00M}
            }
            );

            // With this table, all six tables are set on the instance.
        }
    }
}
