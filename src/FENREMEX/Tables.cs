/*
 * Holds readonly integer-keyed lookup tables, nested where two keys are needed; readonly fields
 * can only be assigned in a constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENREMEX
{
	partial class Tables
	{
		/// <summary>
		/// Inner map runs from decimal to int, the reverse of the other nested tables.
		/// </summary>
		readonly Dictionary<int,Dictionary<decimal , int>> PercentWorkInLimits;
		readonly Dictionary<int,Dictionary<int, decimal>> PayFactors;

		readonly Dictionary<int,decimal> Crit_T_Values_Two_Tailed_001a;
		readonly Dictionary<int,decimal> Crit_T_Values_Two_Tailed_005a;

		readonly Dictionary<int,Dictionary<int, decimal>> CritFValues001a;
		readonly Dictionary<int, Dictionary<int, decimal>> CritFValues0005a;

		/// <summary>
		/// The tables hold exact keys only, so a lookup takes the largest key at or below the value
		/// it is given: the sample-size column that covers n, the listed degrees of freedom at or
		/// below df, the percent threshold at or below a percent within limits.
		/// </summary>
		private static K KeyAtOrBelow<K>(IEnumerable<K> keys, K value) where K : IComparable<K>
		{
			return keys.Where(k => k.CompareTo(value) <= 0).Max();
		}

		/// <summary>
		/// Percent within limits for n results with quality index q, read at the two-decimal step
		/// at or below q; a q above the column's top key gives its 100. A negative q (the callers
		/// pin z at -5 when the mean lies beyond the limit) gives 100 minus the percent for -q.
		/// </summary>
		public int GetEstimatedPercentWorkInLimits(int n, decimal q)
		{
			if (q < 0)
				return 100 - GetEstimatedPercentWorkInLimits(n, -q);
			Dictionary<decimal, int> column = PercentWorkInLimits[KeyAtOrBelow(PercentWorkInLimits.Keys, n)];
			return column[KeyAtOrBelow(column.Keys, Math.Floor(q * 100) / 100)];
		}

		/// <summary>
		/// Pay factor for n results at pwl percent within limits. One table serves both critical
		/// levels. Below the column's lowest threshold the factor stays at that floor, 0.70.
		/// </summary>
		public decimal GetPayFactor(int criticalLevel, int n, int pwl)
		{
			Dictionary<int, decimal> column = PayFactors[KeyAtOrBelow(PayFactors.Keys, n)];
			return pwl < column.Keys.Min() ? column[column.Keys.Min()] : column[KeyAtOrBelow(column.Keys, pwl)];
		}

		public decimal GetTwoTailed_T_ValueAtAlpha001(int df)
		{
			return Crit_T_Values_Two_Tailed_001a[KeyAtOrBelow(Crit_T_Values_Two_Tailed_001a.Keys, df)];
		}

		/// <summary>
		/// Two-tailed at 0.01 is the upper 0.005 tail of F, whose table's outer key is the
		/// denominator's degrees of freedom.
		/// </summary>
		public decimal GetTwoTailed_F_ValueAtAlpha001(int dfNumerator, int dfDenominator)
		{
			Dictionary<int, decimal> row = CritFValues0005a[KeyAtOrBelow(CritFValues0005a.Keys, dfDenominator)];
			return row[KeyAtOrBelow(row.Keys, dfNumerator)];
		}

		/// <summary>
		/// The code holds no step table for binder results, so each result is judged against the
		/// binder limit of AsphaltBinderCases.ApplyDefaultABSpecs: 1.00 when it meets the limit and
		/// 0 when it does not, which AsphaltBinderPayFactor then rejects as under 0.75.
		/// </summary>
		public static decimal AsphaltBinderTable(string propertyName, decimal value)
		{
			DataClasses.RequestedProperty limits = new DataClasses.RequestedProperty { PropertyName = propertyName };
			AsphaltBinderCases.ApplyDefaultABSpecs(ref limits);
			bool meetsLimit = limits.TargetType == "max" ? value <= limits.HiVal
				: limits.TargetType != "min" || value >= limits.LoVal;
			return meetsLimit ? 1.00M : 0.00M;
		}
	}
}
