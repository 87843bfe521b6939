/*
 * The user's settings: window places and sizes, the list's column widths, the database and the
 * default import and export folders, the organization name printed on reports and the counter
 * behind UtilityClasses.TimeStampString. Each is user-scoped, so Save writes it to the user's own
 * configuration file and the next start reads it back.
 */
using System.Configuration;

namespace FENREMEX.Properties
{
    /// <summary>
    /// Each property below reads and writes through the base indexer with its own name as the key.
    /// The base class looks settings up by property name, so a key string that names no declared
    /// property throws rather than creating a new setting.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so reads and writes through it are locked, and the
        /// static readonly field makes it the one object every caller shares.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Callers such as MainApplicationContext go through this property, so a value changed in
        /// one window is the same one written when OnMainFormClosed calls Save.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a setting that still holds its default as an empty value, which reads back
        /// as an empty text; giving every setting its own value first makes it write them all.
        /// </summary>
        public override void Save()
        {
            // Properties lists every setting declared with the attributes below, so a newly added
            // property joins this loop with no further code. Reading a setting never assigned
            // yields its DefaultSettingValue, and writing that back marks it as assigned.
            foreach (SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            // The loop has to finish first so that base.Save sees every setting as assigned;
            // reversing the two steps would save before any value was reassigned.
            base.Save();
        }

        /// <summary>
        /// The text default is turned into a Point by the type's converter on first read, so
        /// "100,100" gives X 100 and Y 100. Every location setting below starts at that same point.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formImportLocation
        {
            // The unboxing cast expects the stored object to be a Point; until something assigns a
            // value, it returns the converted default.
            get { return (System.Drawing.Point)this["formImportLocation"]; }
            // Assigning changes the value in memory only; nothing reaches the file until Save
            // runs, as OnMainFormClosed does on exit.
            set { this["formImportLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formLandingScreenLocation
        {
            get { return (System.Drawing.Point)this["formLandingScreenLocation"]; }
            set { this["formLandingScreenLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formLotSpecificationLocation
        {
            get { return (System.Drawing.Point)this["formLotSpecificationLocation"]; }
            set { this["formLotSpecificationLocation"] = value; }
        }

        /// <summary>
        /// Size text reads as width then height, so this window starts 850 wide and 700 tall.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("850,700")]
        public System.Drawing.Size formLotSpecificationsSize
        {
            get { return (System.Drawing.Size)this["formLotSpecificationsSize"]; }
            set { this["formLotSpecificationsSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formProgramAboutLocation
        {
            get { return (System.Drawing.Point)this["formProgramAboutLocation"]; }
            set { this["formProgramAboutLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formPropertyDeleteWarningLocation
        {
            get { return (System.Drawing.Point)this["formPropertyDeleteWarningLocation"]; }
            set { this["formPropertyDeleteWarningLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formPropertySelectLocation
        {
            get { return (System.Drawing.Point)this["formPropertySelectLocation"]; }
            set { this["formPropertySelectLocation"] = value; }
        }

        /// <summary>
        /// This default gives a window 377 wide and 594 tall, the only saved size here that is
        /// taller than it is wide.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("377,594")]
        public System.Drawing.Size formPropertySelectSize
        {
            get { return (System.Drawing.Size)this["formPropertySelectSize"]; }
            set { this["formPropertySelectSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formPropertySpecificationLocation
        {
            get { return (System.Drawing.Point)this["formPropertySpecificationLocation"]; }
            set { this["formPropertySpecificationLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formRandomSamplingLocation
        {
            get { return (System.Drawing.Point)this["formRandomSamplingLocation"]; }
            set { this["formRandomSamplingLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formReportSelectionLocation
        {
            get { return (System.Drawing.Point)this["formReportSelectionLocation"]; }
            set { this["formReportSelectionLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formSampleSetListLocation
        {
            get { return (System.Drawing.Point)this["formSampleSetListLocation"]; }
            set { this["formSampleSetListLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("800,551")]
        public System.Drawing.Size formSampleSetListSize
        {
            get { return (System.Drawing.Size)this["formSampleSetListSize"]; }
            set { this["formSampleSetListSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formSaveOnClosePromptLocation
        {
            get { return (System.Drawing.Point)this["formSaveOnClosePromptLocation"]; }
            set { this["formSaveOnClosePromptLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formSettingsLocation
        {
            get { return (System.Drawing.Point)this["formSettingsLocation"]; }
            set { this["formSettingsLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formTemplateSpecificationsLocation
        {
            get { return (System.Drawing.Point)this["formTemplateSpecificationsLocation"]; }
            set { this["formTemplateSpecificationsLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formTestResultsDeleteWarningLocation
        {
            get { return (System.Drawing.Point)this["formTestResultsDeleteWarningLocation"]; }
            set { this["formTestResultsDeleteWarningLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formTestResultsLocation
        {
            get { return (System.Drawing.Point)this["formTestResultsLocation"]; }
            set { this["formTestResultsLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("650,450")]
        public System.Drawing.Size formTestResultsSize
        {
            get { return (System.Drawing.Size)this["formTestResultsSize"]; }
            set { this["formTestResultsSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100,100")]
        public System.Drawing.Point formUserConfigurationLocation
        {
            get { return (System.Drawing.Point)this["formUserConfigurationLocation"]; }
            set { this["formUserConfigurationLocation"] = value; }
        }

        /// <summary>
        /// Starts at 0. Nothing in this class changes or bounds it, so any counting is done by
        /// callers through the setter.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int intCurrentDateCount
        {
            get { return (int)this["intCurrentDateCount"]; }
            set { this["intCurrentDateCount"] = value; }
        }

        /// <summary>
        /// DatabaseLocation treats this empty default as unset and falls back to the test or
        /// home-folder path. Once a path is stored here, it takes precedence over both.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string pathDatabase
        {
            get { return (string)this["pathDatabase"]; }
            set { this["pathDatabase"] = value; }
        }

        /// <summary>
        /// Empty until set, like the import folder below. Nothing in this class checks that a
        /// stored path exists.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string pathDefaultExport
        {
            get { return (string)this["pathDefaultExport"]; }
            set { this["pathDefaultExport"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string pathDefaultImport
        {
            get { return (string)this["pathDefaultImport"]; }
            set { this["pathDefaultImport"] = value; }
        }

        /// <summary>
        /// Column widths are plain ints with no minimum or maximum here. The defaults run from 50
        /// for the lot column to 200 for the contract number column.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("200")]
        public int setListContractNumberColWidth
        {
            get { return (int)this["setListContractNumberColWidth"]; }
            set { this["setListContractNumberColWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int setListItemColWidth
        {
            get { return (int)this["setListItemColWidth"]; }
            set { this["setListItemColWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("120")]
        public int setListLaboratoryColWidth
        {
            get { return (int)this["setListLaboratoryColWidth"]; }
            set { this["setListLaboratoryColWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("50")]
        public int setListLotColWidth
        {
            get { return (int)this["setListLotColWidth"]; }
            set { this["setListLotColWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("140")]
        public int setListProjectNameColWidth
        {
            get { return (int)this["setListProjectNameColWidth"]; }
            set { this["setListProjectNameColWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("140")]
        public int setListProjectNumberColWidth
        {
            get { return (int)this["setListProjectNumberColWidth"]; }
            set { this["setListProjectNumberColWidth"] = value; }
        }

        /// <summary>
        /// Stored as text, not as a date value, so whatever is saved comes back exactly as written,
        /// with no parsing.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string stringCurrentDate
        {
            get { return (string)this["stringCurrentDate"]; }
            set { this["stringCurrentDate"] = value; }
        }

        /// <summary>
        /// This placeholder is what the setting returns until something assigns a different name.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Example Organization")]
        public string stringOrganizationName
        {
            get { return (string)this["stringOrganizationName"]; }
            set { this["stringOrganizationName"] = value; }
        }

        /// <summary>
        /// The text "False" converts to false, so a fresh configuration reads as not initialized
        /// until something sets this to true and Save runs.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool userHasBeenInitialized
        {
            get { return (bool)this["userHasBeenInitialized"]; }
            set { this["userHasBeenInitialized"] = value; }
        }
    }
}
