/*
 * Declares the contract a database back end fulfils: opening and linking a file, telling which
 * format the open file uses, dropping and creating tables, and reading and writing lots, labs,
 * sample sets, samples, properties and templates. Read methods hand results back through ref
 * parameters, so callers pass a list or object in and read it after the call. Every data method
 * returns a long. The format checks and table operations act on the currently opened database, so
 * a file must be linked first; IsLinked reports whether it is.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using MigraDoc.DocumentObjectModel.Tables;
using static FENREMEX.DataClasses;
using MigraDoc.DocumentObjectModel.Shapes;
using PdfSharp.Pdf;

namespace FENREMEX {
    /// <summary>
    /// Implementations hold the single open database link that every member works against.
    /// </summary>
    public partial interface IDatabaseInterface {

        /// <param name="databaseFileName">Name of the file on disk</param>
        /// <returns>success</returns>
        long OpenAndLink(string databaseFileName);

        /// <param name="tableList">list of tables that must exist in order to return true</param>
        /// <returns>return True if contains all the tableList</returns>
        bool DoesContainTables(List<string> tableList);
        
        /// <returns>return if the current opened database is the v6 template file database</returns>
        bool IsTemplateDatabaseV6();
        
        /// <returns>return if the current opened database is the v6 project file database</returns>
        bool IsProjectDatabaseV6();

        /// <returns>return if the current opened database is the most recent database format: v7.x</returns>
        bool IsDatabaseV7();

        /// <summary>
        /// removes all current tables
        /// </summary>
        void DropAllTables();

        /// <summary>
        /// removes all current tables in V7 database
        /// </summary>
        void DropAllV7Tables();

        /// <summary>
        /// creates all tables in the V7 database
        /// </summary>
        long CreateAllV7Tables();

        /// <summary>
        /// Check if a database link is available
        /// </summary>
        /// <returns>true if database linked</returns>
        bool IsLinked();
        
        /// <returns>Returns the database file name and path</returns>
        string DatabasePath();

        /// <summary>
        /// Fills lotInfo with the lot whose ID matches lotID.
        /// </summary>
        long GetLotInfoOnID(long lotID, ref Lot lotInfo);

        /// <summary>
        /// Finds a lot by its project, item and lot names instead of by ID.
        /// </summary>
        long GetLotInfoOnValues(string projectID, string itemName, string lotName, ref Lot lotInfo);

        /// <param name="sampleSets">list of sample sets</param>
        long GetSampleSetList(ref List<SampleSet> sampleSets);

        /// <param name="properties">list of properties</param>
        long GetPropertyList(ref List<Property> properties);

        /// <summary>
        /// Fills the list with the properties requested for the given lot.
        /// </summary>
        long GetRequestedPropInfoOnLotID(long lotID, ref List<RequestedProperty> requestedProperties);

        /// <param name="labs">list of labs</param>
        long GetLabList(ref List<Lab> labs);

        /// <param name="lots">list of lots</param>
        long GetLotList(ref List<Lot> lots);

        /// <summary>
        /// Fills sampleInfo with the samples stored under one sample group ID.
        /// </summary>
        long GetSampleInfoOnSampleGroupID(long sampleGroupID, ref List<Sample> sampleInfo);

        /// <param name="sampleGroupID">unique ID for sample set/lot/lab to link with sample data</param>
        /// <param name="sampleEntries">list of data entry objects</param>
        long GetSampleEntriesOnSampleGroupID(long sampleGroupID, ref List<SamplePropertyEntry> sampleEntries);

        /// <summary>
        /// Templates are listed here; their requested properties are fetched separately by template
        /// ID.
        /// </summary>
        long GetTemplateList(ref List<Template> templates);
        long GetTemplateOnTemplateID(long templateID, ref List<RequestedProperty> requestedProperties);
        long DeleteTemplate(Template template);
        /// <summary>
        /// The template is passed by ref, so the implementation may change the caller's Template
        /// variable.
        /// </summary>
        long SaveTemplate(ref Template template, List<RequestedProperty> requestedProperties);

        /// <summary>
        /// Samples and their property entries are saved separately, each keyed by the same sample
        /// group ID.
        /// </summary>
        long SaveSamples(long sampleGroupID, List<Sample> samples);
        long SaveSamplePropertyEntries(long sampleGroupID, List<SamplePropertyEntry> samplePropertyEntries);

        /// <summary>
        /// Each insert returns the new record through its ref parameter.
        /// </summary>
        long InsertNewSampleSet(long lotID, long labID, ref long sampleSetID);
        long InsertNewLab(string labName, long statusFlag, ref long labID);
        long InsertNewLot(ref Lot newLot);
        long UpdateLot(ref Lot lot);
        long UpdateLotSpecifications(Lot lot, List<RequestedProperty> propertySpecifications);
        long DeleteSampleDataOnRequestedProperties(List<RequestedProperty> deletedRequestedProperties);

        /// <summary>
        /// Takes property data as five separate lists, one for each property field.
        /// </summary>
        long ResetPropertyList(List<long> propertyID, List<string> propertyName, List<string> propertyDescription, List<long> propertyGroupIndex, List<string> propertyGroupName);

        /// <param name="sampleGroupIDs">To delete the supplied sample groups using ids.</param>
        long DeleteSampleGroup(List<long> sampleGroupIDs);
    }

    /// <summary>
    /// Parameterless callback with no return value.
    /// </summary>
    public delegate void LandingAcceptDelegate();
}
