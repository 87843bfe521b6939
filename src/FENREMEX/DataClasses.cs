/*
 * Plain data records for lots, labs, properties, the properties requested per lot, templates,
 * sample sets, samples and per-sample entry values, nested inside DataClasses. Records refer to
 * each other by long IDs rather than by references: a SampleSet ties a sample group to one lab and
 * one lot, a Sample belongs to a set, and a SamplePropertyEntry holds one value for one sample and
 * one RequestedProperty. Every type has a Copy method that builds a new instance and assigns each
 * property one by one. Strings and nullable numbers are immutable, so changing a copy never
 * changes the source.
 */
namespace FENREMEX
{
    public class DataClasses
    {
        /// <summary>
        /// Ties one sample group to one lab and one lot. It also carries the display names, so a
        /// list of sets can be shown or exported without further lookups.
        /// </summary>
        public class SampleSet
        {
            /// <summary>
            /// Used as the key to load the set's samples and their entry values.
            /// </summary>
            public long SampleGroupID { get; set; }
            public long LabID { get; set; }
            /// <summary>
            /// Sets are grouped by this ID on export, so sets with the same LotID end up under one
            /// lot element.
            /// </summary>
            public long LotID { get; set; }
            public string ProjectID { get; set; }
            public string ItemName { get; set; }
            public string LotName { get; set; }
            /// <summary>
            /// Written as the name of the lab element on export, one lab element per set.
            /// </summary>
            public string LabName { get; set; }
            public string ProjectName { get; set; }
            public string ProjectNumber { get; set; }

            public SampleSet Copy()
            {
                return new SampleSet()
                {
                    SampleGroupID = this.SampleGroupID,
                    LabID = this.LabID,
                    LotID = this.LotID,
                    ProjectID = this.ProjectID,
                    ItemName = this.ItemName,
                    LotName = this.LotName,
                    LabName = this.LabName,
                    ProjectName = this.ProjectName,
                    ProjectNumber = this.ProjectNumber,
                };
            }
        }

        /// <summary>
        /// ProjectID, ItemName and LotName are always exported as attributes. ProjectName and
        /// ProjectNr are exported only when they are not blank.
        /// </summary>
        public class Lot
        {
            public long LotID { get; set; }
            public string ProjectID { get; set; }
            public string ItemName { get; set; }
            public string ProjectName { get; set; }
            public string ProjectNr { get; set; }
            /// <summary>
            /// Always exported, as "True" or "False", because a bool never turns into a blank
            /// string.
            /// </summary>
            public bool IsAB0811 { get; set; }
            public string LotName { get; set; }
            public Lot Copy()
            {
                return new Lot()
                {
                    LotID = this.LotID,
                    ProjectID = this.ProjectID,
                    ItemName = this.ItemName,
                    ProjectName = this.ProjectName,
                    ProjectNr = this.ProjectNr,
                    IsAB0811 = this.IsAB0811,
                    LotName = this.LotName
                };
            }
        }

        public class Lab
        {
            public long LabID { get; set; }
            public string LabName { get; set; }
            public long StatusFlag { get; set; }
            public Lab Copy()
            {
                return new Lab()
                {
                    LabID = this.LabID,
                    LabName = this.LabName,
                    StatusFlag = this.StatusFlag
                };
            }
        }

        public class Property
        {
            public long PropertyID { get; set; }
            public string PropertyName { get; set; }
            public string PropertyDescription { get; set; }
            public string PropertyGroupName { get; set; }
            public long PropertyGroupID { get; set; }
            public Property Copy()
            {
                return new Property()
                {
                    PropertyID = this.PropertyID,
                    PropertyName = this.PropertyName,
                    PropertyDescription = this.PropertyDescription,
                    PropertyGroupName = this.PropertyGroupName,
                    PropertyGroupID = this.PropertyGroupID
                };
            }
        }

        /// <summary>
        /// One property requested for a lot, together with its target settings. The nullable values
        /// are left out of the export when null, because a null Nullable turns into an empty
        /// string.
        /// </summary>
        public class RequestedProperty
        {
            /// <summary>
            /// Sample entries point at this ID, not at PropertyID. The export uses it to find the
            /// property name for each entry.
            /// </summary>
            public long RequestedPropertyID { get; set; }
            public long PropertyID { get; set; }
            public string PropertyName { get; set; }
            public long DisplayOrder { get; set; }
            /// <summary>
            /// On export the value "+/-dev" is written as "alldev"; every other value is written
            /// unchanged.
            /// </summary>
            public string TargetType { get; set; }
            /// <summary>
            /// A plain long, so it is always exported, and 0 is written as "0".
            /// </summary>
            public long CriticalLevel { get; set; }
            public long? EstimatedNr { get; set; }
            public decimal? TargetValue { get; set; }
            public decimal? AllDev { get; set; }
            public decimal? LoVal { get; set; }
            public decimal? HiVal { get; set; }
            public RequestedProperty Copy()
            {
                return new RequestedProperty()
                {
                    RequestedPropertyID = this.RequestedPropertyID,
                    PropertyID = this.PropertyID,
                    PropertyName = this.PropertyName,
                    DisplayOrder = this.DisplayOrder,
                    TargetType = this.TargetType,
                    CriticalLevel = this.CriticalLevel,
                    EstimatedNr = this.EstimatedNr,
                    TargetValue = this.TargetValue,
                    AllDev = this.AllDev,
                    LoVal = this.LoVal,
                    HiVal = this.HiVal
                };
            }
        }

        public class Template
        {
            public long TemplateID { get; set; }
            public string TemplateName { get; set; }
            public Template Copy()
            {
                return new Template()
                {
                    TemplateID = this.TemplateID,
                    TemplateName = this.TemplateName
                };
            }
        };

        public class Sample
        {
            public long SampleID { get; set; }
            public long SampleSetID { get; set; }
            public long Number { get; set; }
            /// <summary>
            /// Exported as an attribute only when true, so a missing attribute means the sample is
            /// not excluded.
            /// </summary>
            public bool IsExclude { get; set; }
            /// <summary>
            /// Exported only when it is not null, empty or whitespace.
            /// </summary>
            public string Remark { get; set; }
            public Sample Copy()
            {
                return new Sample()
                {
                    SampleID = this.SampleID,
                    SampleSetID = this.SampleSetID,
                    Number = this.Number,
                    IsExclude = this.IsExclude,
                    Remark = this.Remark
                };
            }
        }

        /// <summary>
        /// One measured value of one sample for one requested property.
        /// </summary>
        public class SamplePropertyEntry
        {
            public long SamplePropertyEntryID { get; set; }
            public long SampleID { get; set; }
            public long RequestedPropertyID { get; set; }
            /// <summary>
            /// Kept as text and written unchanged as the element content, so values that are not
            /// numbers survive the export.
            /// </summary>
            public string EntryValue { get; set; }
            public SamplePropertyEntry Copy()
            {
                return new SamplePropertyEntry()
                {
                    SamplePropertyEntryID = this.SamplePropertyEntryID,
                    SampleID = this.SampleID,
                    RequestedPropertyID = this.RequestedPropertyID,
                    EntryValue = this.EntryValue
                };
            }
        }
    }
}
