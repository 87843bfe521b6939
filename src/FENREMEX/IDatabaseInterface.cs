/*
 * Declares the operations the program uses on a quality-inspection database file: opening and
 * closing a connection, checking which table layout the file holds, creating the V7 tables, and
 * reading or rewriting lots, labs, sample sets, samples, measured values, requested properties and
 * templates. Read methods fill a caller-supplied list or object passed by ref. Write methods take
 * lists, and for new rows they hand the generated ID back through a ref argument. Every method
 * except DatabasePath needs a connection opened by OpenAndLink first.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace FENREMEX
{
    interface IDatabaseInterface
    {
        String DatabasePath();
        void Close();
        /// <summary>
        /// Doubles every apostrophe in place so the text can sit between single quotes in a SQL
        /// statement; null is left unchanged.
        /// </summary>
        void PrepareString(ref String str);

        void TestDB();
        long OpenAndLink(string databaseFileName);
        bool DoesContainTables(List<string> tableList);
        bool IsTemplateDatabaseV6();

        bool IsProjectDatabaseV6();

        bool IsDatabaseV7();

        void DropAllTables();
        void DropAllV7Tables();
        long CreateAllV7Tables();

        

        bool IsLinked();

        long GetLotInfoOnID(long lotID, ref DataClasses.Lot lotInfo);
        long GetLotInfoOnValues(String projectID, String itemName, String lotName, ref DataClasses.Lot lotInfo);
        long GetSampleSetList(ref List<DataClasses.SampleSet> sampleSets);
        long GetPropertyList(ref List<DataClasses.Property> properties);
        long GetRequestedPropInfoOnLotID(long lotID, ref List<DataClasses.RequestedProperty> requestedProperties);
        long GetLabList(ref List<DataClasses.Lab> labs);

        long GetLotList(ref List<DataClasses.Lot> lots);
        long GetSampleInfoOnSampleGroupID(long sampleGroupID, ref List<DataClasses.Sample> sampleInfo);
        long GetSampleEntriesOnSampleGroupID(long sampleGroupID, ref List<DataClasses.SamplePropertyEntry> sampleEntries);
        long GetTemplateList(ref List<DataClasses.Template> templates);
        long GetTemplateOnTemplateID(long templateID, ref List<DataClasses.RequestedProperty> requestedProperties);

        long DeleteTemplate(DataClasses.Template template);
        long SaveTemplate(ref DataClasses.Template template, List<DataClasses.RequestedProperty> requestedProperties);
        long SaveSamples(long sampleGroupID, List<DataClasses.Sample> samples);
        long SaveSamplePropertyEntries(long sampleGroupID, List<DataClasses.SamplePropertyEntry> samplePropertyEntries);

        long InsertNewSampleSet(long lotID, long labID, ref long sampleSetID);
        long InsertNewLab(String labName, long statusFlag, ref long labID);
        long InsertNewLot(ref DataClasses.Lot newLot);
        long UpdateLot(ref DataClasses.Lot lot);
        long UpdateLotSpecifications(DataClasses.Lot lot, List<DataClasses.RequestedProperty> propertySpecifications);
        long DeleteSampleDataOnRequestedProperties(List<DataClasses.RequestedProperty> deletedRequestedProperties);
        /// <summary>
        /// Parallel lists: propertyName, propertyDescription and propertyGroupIndex are read at the
        /// same position as propertyID. A group's position in propertyGroupName becomes its ID.
        /// </summary>
        long ResetPropertyList(List<long> propertyID, List<String> propertyName, List<String> propertyDescription, List<long> propertyGroupIndex, List<String> propertyGroupName);

        long DeleteSampleGroup(List<long> sampleGroupIDs);

    }
}
