/*
 * Recognises asphalt binder properties by exact name among requested properties and gives each its
 * standard limit: a ceiling for "max" targets or a floor for "min" targets.
 */
using System;
using System.Collections.Generic;

namespace FENREMEX
{
    class AsphaltBinderCases
    {
        //list of strings where elements are ab properties
        private static readonly List<string> asphaltBinderPropNames = new List<string>() { "Rvisc", "DSRorg", "% LOH", "DSRres", "DSRpav", "BBR s", "BBR m", "DTstrn" };

		/// <summary>
		/// True when at least one requested name exactly matches an entry in the binder list; an
		/// empty list gives false.
		/// </summary>
		public static Boolean ContainsABProperty(List<DataClasses.RequestedProperty> properties) {
			return properties.Exists(x => asphaltBinderPropNames.Exists(y => y == x.PropertyName));
		}

		/// <summary>
		/// The name comparison is exact and case-sensitive, so "bbr s" does not count as a binder
		/// property.
		/// </summary>
		public static bool IsABProperty(DataClasses.RequestedProperty prop) {
			return (asphaltBinderPropNames.Exists(x => x == prop.PropertyName));
		}

		//assigns default lo/hi values to selected properties
		public static void ApplyDefaultABSpecs(ref DataClasses.RequestedProperty prop)
        {
			// Each branch sets only one bound, either HiVal or LoVal, and leaves the other bound
			// as it was.
			if (prop.PropertyName.Equals("Rvisc"))
			{
				prop.TargetType = "max";
				prop.HiVal = 3.0m;
			}
			else if (prop.PropertyName.Equals("DSRorg"))
			{
				prop.TargetType = "min";
				prop.LoVal = 1.0m;
			}
			else if (prop.PropertyName.Equals("% LOH"))
			{
				prop.TargetType = "max";
				prop.HiVal = 1.0m;
			}
			else if (prop.PropertyName.Equals("DSRres"))
			{
				prop.TargetType = "min";
				prop.LoVal = 2.20m;
			}
			else if (prop.PropertyName.Equals("DSRpav"))
			{
				prop.TargetType = "max";
				prop.HiVal = 5000m;
			}
			else if (prop.PropertyName.Equals("BBR s"))
			{
				prop.TargetType = "max";
				prop.HiVal = 300m;
			}
			else if (prop.PropertyName.Equals("BBR m"))
			{
				prop.TargetType = "min";
				prop.LoVal = 0.3m;
			}
			else if (prop.PropertyName.Equals("DTstrn"))
			{
				prop.TargetType = "min";
				prop.LoVal = 1.00m;
			}
			else {
				// Names outside the binder list get no limit at all.
				prop.TargetType = "info";
			}
       }
    }
}
