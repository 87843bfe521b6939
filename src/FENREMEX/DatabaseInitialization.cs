/*
 * Seeds the material property catalog used by the rest of the program. ResetPropertyTable builds a
 * fixed list of twelve group names and an ordered list of properties, each tagged with the
 * position of its group in that list. It then flattens the properties into four parallel lists and
 * passes them, with the group names, to the database interface in a single ResetPropertyList call.
 * InitializeDatabase creates the tables first and only then runs this seeding step. A property's
 * position in the list becomes its stored index, so list order is part of the data.
 */
using System.Collections.Generic;
using System.Linq;

namespace FENREMEX
{
    /// <summary>
    /// Has only static methods and keeps no state between calls, so every call rebuilds the same
    /// lists from the literals below.
    /// </summary>
    public class DatabaseInitialization
    {
        /// <summary>
        /// Builds the whole catalog in memory and hands it to the database layer in one call;
        /// nothing is read back, and repeated calls always send identical data.
        /// </summary>
        public static void ResetPropertyTable(IDatabaseInterface dbAccess)
        {
            // Order matters: a property's group number is an index into this list, so the 12
            // entries map to group numbers 0 through 11, with "No Group" at 11. Inserting or
            // reordering a name here silently moves every property that uses a later number into a
            // different group.
            var _groupNames = new List<string>()
            {
                "Sieves, Soils and Aggregates",
                "Bituminous Mix",
                "SHRP (PG) ASPHALT",
                "Viscosity Graded AC (Tables 1 & 2) (AC-10, AC-20, etc.)",
                "Viscosity Graded AC (Table 3) (AR-2000, AR-4000, etc.)",
                "Penetration Graded Asphalt Cement (85-400, 120-150, etc.)",
                "PBA Graded Asphalt Cement (PBA 2, PBA 6, etc.)",
                "Modified Asphalt Cement (AC-20R)",
                "Cutback Asphalt (RC-70, RC-250, MC-70, MC-250, etc.)",
                "Cationic Emulsified Asphalt (CRS-2, CMS-2, CSS-1, etc.)",
                "Portland Cement Concrete",
                "No Group"
            };

            // List position becomes each property's stored index, so inserting or removing an
            // entry shifts every entry after it. Group 0 holds 47 entries, so "75mm" gets index 0,
            // "#200" gets 46 and "AC-m", the first Bituminous Mix entry, gets 47. Names are kept
            // exactly as written, including runs of padding spaces such as "1  p77" and "3   FP".
            // Descriptions repeat across groups ("flash point" appears in several), but the names
            // stay distinct through their group prefixes.
            var _props = new List<_prop>()
            {
                // GROUP 0, Sieves, Soils and Aggregates
                _prop.NewProp("75mm", "75 mm sieve", 0),
                _prop.NewProp("63mm", "63 mm sieve", 0),
                _prop.NewProp("50mm", "50 mm sieve", 0),
                _prop.NewProp("45mm", "45 mm sieve", 0),
                _prop.NewProp("37.5mm", "37.5 mm sieve", 0),
                _prop.NewProp("25mm", "25 mm sieve", 0),
                _prop.NewProp("19mm", "19 mm sieve", 0),
                _prop.NewProp("16mm", "16 mm sieve", 0),
                _prop.NewProp("12.5mm", "12.5 mm sieve", 0),
                _prop.NewProp("9.5mm", "9.5 mm sieve", 0),
                _prop.NewProp("6.3mm", "6.3 mm sieve", 0),
                _prop.NewProp("4.75mm", "4.75 mm sieve", 0),
                _prop.NewProp("2.36mm", "2.36 mm sieve", 0),
                _prop.NewProp("2.00mm", "2.00 mm sieve", 0),
                _prop.NewProp("1.18mm", "1.18 mm sieve", 0),
                _prop.NewProp("600µm", "600 µm sieve", 0),
                _prop.NewProp("425µm", "425 µm sieve", 0),
                _prop.NewProp("300µm", "300 µm sieve", 0),
                _prop.NewProp("180µm", "180 µm sieve", 0),
                _prop.NewProp("150µm", "150 µm sieve", 0),
                _prop.NewProp("75µm", "75 µm sieve", 0),
                _prop.NewProp("LL", "liquid limit", 0),
                _prop.NewProp("PI", "plastic index", 0),
                _prop.NewProp("SE", "sand equivalent", 0),
                _prop.NewProp("SE/P", "sand equivalent / p75 index", 0),
                _prop.NewProp("% FRAC", "percent fracture", 0),
                _prop.NewProp("% COMP", "% compaction of soils or aggregates", 0),
                _prop.NewProp("3\"", "3\" sieve", 0),
                _prop.NewProp("2 1/2\"", "2 1 / 2\" sieve", 0),
                _prop.NewProp("2\"", "2\" sieve", 0),
                _prop.NewProp("1 1/2\"", "1 1 / 2\" sieve", 0),
                _prop.NewProp("1\"", "1\" sieve", 0),
                _prop.NewProp("3/4\"", "3 / 4\" sieve", 0),
                _prop.NewProp("5/8\"", "5 / 8\" sieve", 0),
                _prop.NewProp("1/2\"", "1 / 2\" sieve", 0),
                _prop.NewProp("3/8\"", "3 / 8\" sieve", 0),
                _prop.NewProp("1/4\"", "1 / 4\" sieve", 0),
                _prop.NewProp("#4", "No. 4 sieve", 0),
                _prop.NewProp("#8", "No. 8 sieve", 0),
                _prop.NewProp("#10", "No. 10 sieve", 0),
                _prop.NewProp("#16", "No. 16 sieve", 0),
                _prop.NewProp("#30", "No. 30 sieve", 0),
                _prop.NewProp("#40", "No. 40 sieve", 0),
                _prop.NewProp("#50", "No. 50 sieve", 0),
                _prop.NewProp("#80", "No. 80 sieve", 0),
                _prop.NewProp("#100", "No. 100 sieve", 0),
                _prop.NewProp("#200", "No. 200 sieve", 0),
                // GROUP 1, Bituminous Mix
                _prop.NewProp("AC-m", "asphalt content by wt.of mix", 1),
                _prop.NewProp("AC-a", "asphalt content by wt.of aggregate", 1),
                _prop.NewProp("% DEN", "% AASHTO T 209 mix design density", 1),
                _prop.NewProp("SMOOTH", "pavement smoothness", 1),
                _prop.NewProp("Mr", "resilient modulus", 1),
                _prop.NewProp("CREEP", "creep", 1),
                _prop.NewProp("VOIDS", "% air voids in compacted mix", 1),
                _prop.NewProp("VMA", "Voids in Mineral Aggregate", 1),
                _prop.NewProp("VFA", "Voids Filled with Asphalt", 1),
                _prop.NewProp("Rice-SG", "Maximum Specific Gravity(Rice)", 1),
                // GROUP 2, SHRP (PG) ASPHALT, TP5
                _prop.NewProp("DSRorg", "DSR on original unaged material", 2),
                _prop.NewProp("Rvisc", "rotational viscosity @ 135 C", 2),
                _prop.NewProp("FP", "flash point", 2),
                _prop.NewProp("%MassChange", "% change in Mass", 2),
                _prop.NewProp("% LOH", "% loss on heating for RTFO", 2),
                _prop.NewProp("DSRres", "DSR on RTFO", 2),
                _prop.NewProp("BBR s", "s - value for bending beam on PAV", 2),
                _prop.NewProp("BBR m", "m - value for bending beam on PAV", 2),
                _prop.NewProp("DSRpav", "DSR on PAV", 2),
                _prop.NewProp("DTstrn", "strain for direct tension on PAV", 2),
                // GROUP 3, Viscosity Graded Asphalt, T202
                _prop.NewProp("1 v14", "viscosity @ 140 F", 3),
                _prop.NewProp("1 v27", "viscosity @ 275 F", 3),
                _prop.NewProp("1  p77", "penetration at 77 F", 3),
                _prop.NewProp("1 FP", "flash point", 3),
                _prop.NewProp("1% SOL", "% solubility in trichlorethylene", 3),
                _prop.NewProp("1% LOH", "% loss on heating", 3),
                _prop.NewProp("1 rv14", "residue viscosity @ 140 F", 3),
                _prop.NewProp("1 rd77", "residue ductility @ 77 F", 3),
                // GROUP 4, Viscosity Graded Asphalt, T402
                _prop.NewProp("3 rv14", "residue viscosity @ 140 F", 4),
                _prop.NewProp("3 rp77", "residue penetration @ 77 F", 4),
                _prop.NewProp("3rv275", "residue viscosity @ 275 F", 4),
                _prop.NewProp("3 %ORP", "% of original residue penetration", 4),
                _prop.NewProp("3 rd45", "residue ductility @ 45 F", 4),
                _prop.NewProp("3 rd77", "residue ductility @ 77 F", 4),
                _prop.NewProp("3   FP", "flash point", 4),
                _prop.NewProp("3 %SOL", "% solubility in trichlorethylene", 4),
                // GROUP 5, Penetration Graded Asphalt, T330
                _prop.NewProp("P  p77", "penetration @ 77 F", 5),
                _prop.NewProp("P   FP", "flash point", 5),
                _prop.NewProp("P  d77", "ductility @ 77F", 5),
                _prop.NewProp("P %SOL", "% solubility in trichlorethylene", 5),
                _prop.NewProp("P %LOH", "% loss on heating", 5),
                _prop.NewProp("P %ORP", "% of original residue penetration", 5),
                _prop.NewProp("P rd77", "residue ductility @ 77 F", 5),
                // GROUP 6, Polymer Modified Asphalt, T350
                _prop.NewProp("B rp39", "RTFO residue penetration @ 39.2 F", 6),
                _prop.NewProp("B rp77", "RTFO residue penetration @ 77 F", 6),
                _prop.NewProp("B rd45", "RTFO residue ductility @ 45 F", 6),
                _prop.NewProp("B rd39", "residue ductility @ 39.2 F", 6),
                _prop.NewProp("B v140", "original viscosity @ 140 F", 6),
                _prop.NewProp("Brv140", "RTFO residue viscosity @ 140 F", 6),
                _prop.NewProp("B v275", "original viscosity @ 275 F", 6),
                _prop.NewProp("Brv275", "RTFO residue viscosity @ 275 F", 6),
                _prop.NewProp("Brv / ov", "residue vis / original vis ratio @ 140", 6),
                _prop.NewProp("Btrp77", "tilt oven residue penetration @ 77 F", 6),
                _prop.NewProp("Btrd77", "tilt oven residue ductility @ 77 F", 6),
                _prop.NewProp("Btv140", "tilt oven residue viscosity @ 140", 6),
                _prop.NewProp("B   FP", "flash point", 6),
                _prop.NewProp("B %POL", "percent polymer", 6),
                _prop.NewProp("B   SP", "softening point", 6),
                _prop.NewProp("B  %ML", "percent mass loss after RTFO", 6),
                _prop.NewProp("B %SOL", "% solubility in trichloroethylene", 6),
                _prop.NewProp("B rd77", "RTFO residue ductility @ 77 F", 6),
                _prop.NewProp("B  TUF", "toughness", 6),
                _prop.NewProp("B  TEN", "tenacity", 6),
                _prop.NewProp("Bsepar", "separation test", 6),
                _prop.NewProp("B  AVR", "absolute viscosity ratio", 6),
                // GROUP 7, Modified Asphalt Cement (M)
                _prop.NewProp("M  TUF", "toughness", 7),
                _prop.NewProp("M  TEN", "tenacity", 7),
                _prop.NewProp("M v140", "viscosity @ 140 F", 7),
                _prop.NewProp("M v275", "viscosity @ 275 F", 7),
                _prop.NewProp("M   FP", "flash point", 7),
                _prop.NewProp("M  p77", "penetration @ 77 F", 7),
                _prop.NewProp("M %ORP", "% of original penetration", 7),
                _prop.NewProp("M  d39", "ductility @ 39.2 F", 7),
                _prop.NewProp("M  d77", "ductility @ 77 F", 7),
                _prop.NewProp("M rv39", "residue viscosity @ 39.2 F", 7),
                _prop.NewProp("M rv77", "residue viscosity @ 77 F", 7),
                _prop.NewProp("Mrv140", "residue viscosity @ 140 F", 7),
                _prop.NewProp("M rd77", "residue ductility @ 77 F", 7),
                _prop.NewProp("M rd39", "residue ductility @ 39.2 F", 7),
                _prop.NewProp("M %POL", "% polymer", 7),
                // GROUP 8, Cutback Asphalt, T78 - TP8
                _prop.NewProp("C  v14", "viscosity @ 140 F", 8),
                _prop.NewProp("C   FP", "flash point", 8),
                _prop.NewProp("C %H20", "% water", 8),
                _prop.NewProp("C%D374", "% distillate to 374 F", 8),
                _prop.NewProp("C%D437", "% distillate to 437 F", 8),
                _prop.NewProp("C%D500", "% distillate to 500 F", 8),
                _prop.NewProp("C%D600", "% distillate to 600 F", 8),
                _prop.NewProp("C%RD68", "% residue, distillation to 680 F", 8),
                _prop.NewProp("C rv77", "residue viscosity @ 77 F", 8),
                _prop.NewProp("Crv140", "residue viscosity @ 140 F", 8),
                _prop.NewProp("C rd77", "residue ductility @ 77 F", 8),
                _prop.NewProp("C %SOL", "% solubility in trichlorethylene", 8),
                // GROUP 9, Cationic Emulsified Asphalt (CRS, CMS, CSS), T59
                _prop.NewProp("E  v77", "viscosity @ 77 F", 9),
                _prop.NewProp("E v122", "viscosity @ 122 F", 9),
                _prop.NewProp("E  %SS", "% storage stability", 9),
                _prop.NewProp("E %DEM", "% demulsibility", 9),
                _prop.NewProp("E  %ST", "% sieve test", 9),
                _prop.NewProp("E  %CM", "% cement mixing", 9),
                _prop.NewProp("E  %OD", "% oil distillate", 9),
                _prop.NewProp("E %RES", "% residue", 9),
                _prop.NewProp("E rp77", "residue penetration @ 77 F", 9),
                _prop.NewProp("E rd39", "residue ductility @ 39.2 F", 9),
                _prop.NewProp("E rd77", "residue ductility @ 77 F", 9),
                _prop.NewProp("E rTUF", "residue toughness", 9),
                _prop.NewProp("E rTEN", "residue tenacity", 9),
                _prop.NewProp("E %SOL", "% solubility in trichlorethylene", 9),
                _prop.NewProp("E  SET", "settlement test", 9),
                _prop.NewProp("E %POL", "% polymer", 9),
                // GROUP 10, Portland Cement Concrete
                _prop.NewProp("% AIR", "air content of plastic concrete", 10),
                _prop.NewProp("SLUMP", "concrete slump", 10),
                _prop.NewProp("28 day", "28 day compressive strength", 10),
                // GROUP 11, No Group
                _prop.NewProp("THICKNESS", "thickness", 11),
            };

            // These four lists are parallel: entry i of each describes the same property, so they
            // must stay equal in length and in the same order for the database call.
            var _indexes = new List<long>();
            var _names = new List<string>();
            var _descs = new List<string>();
            var _grpinds = new List<long>();
            // Copies the properties field by field into the parallel lists. An empty property list
            // would skip the loop and pass four empty lists along with the group names.
            for (int i = 0; i < _props.Count(); i++)
            {
                // The loop counter i is the stored index, widened from int to long. The indexes
                // therefore run 0, 1, 2 and so on with no gaps, in the same order as the property
                // list above.
                _indexes.Add(i);
                _names.Add(_props[i].name);
                _descs.Add(_props[i].desc);
                // The group numbers are copied as given, with no check against the size of the
                // group-name list. The literals above use only 0 through 11, which matches the 12
                // names.
                _grpinds.Add(_props[i].grpind);
            }

            // Group names travel with the property lists so that each value in _grpinds can be
            // resolved by position in _groupNames.
            dbAccess.ResetPropertyList(_indexes, _names, _descs, _grpinds, _groupNames);
        }


        /// <summary>
        /// Sets up a database by creating its tables and then filling the property catalog; the two
        /// steps must run in this order.
        /// </summary>
        public static void InitializeDatabase(IDatabaseInterface dbAccess)
        {
            // Table creation comes first so that the seeding step below has tables to write into.
            dbAccess.CreateAllV7Tables();
            
            //Seed "Property" table with data
            ResetPropertyTable(dbAccess);
        }

        // Private class used to initialize the property table
        private class _prop
        {
            /// <summary>
            /// Public fields let the object initializer in NewProp set them directly; name is the
            /// short code and desc is the readable label.
            /// </summary>
            public string name, desc;
            /// <summary>
            /// Declared as long to match the list of long group indexes passed to
            /// ResetPropertyList, so no conversion is needed in the copy loop.
            /// </summary>
            public long grpind;
            /// <summary>
            /// Factory that keeps each catalog entry to one short line in the list above. It stores
            /// the arguments as given, without trimming or validating them, so the padding spaces
            /// inside names survive.
            /// </summary>
            public static _prop NewProp(string n, string d, long i)
            {
                // Maps n, d and i onto name, desc and grpind in that order; swapping the first two
                // arguments at a call site would not be caught, since both are strings.
                return new _prop()
                {
                    name = n,
                    desc = d,
                    grpind = i
                };
            }
        }
    }
}
