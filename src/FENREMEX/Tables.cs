/*
 * Holds readonly integer-keyed lookup tables, nested where two keys are needed; readonly fields
 * can only be assigned in a constructor.
 */
using System.Collections.Generic;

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
	}
}
