/*
 * Implements the database operations over one SQLite connection, which OpenAndLink opens and every
 * other method reuses from a field. Each call builds its SQL as text, escaping text values with
 * PrepareString and writing numbers directly, decimals in the invariant culture so that a comma
 * separator cannot split a value. It then runs the statement and maps the rows onto
 * DataClasses objects. Most saves delete the old rows of a record kind and insert the new set in
 * one multi-row INSERT, so the list passed in is the complete new state. New rows get their IDs
 * from AUTOINCREMENT and are found again through the UNIQUE keys declared in CreateAllV7Tables. No
 * foreign keys are declared, so dependent rows are deleted by hand, children before parents.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Data.SQLite;
using System.Windows.Forms;

namespace FENREMEX
{
    using static DataClasses;

    /// <summary>
    /// Holds a single connection for as long as the link lasts. None of its methods opens a
    /// transaction, so each SQL statement commits on its own.
    /// </summary>
    class DatabaseV7Access : IDatabaseInterface
    {
        /// <summary>
        /// Set by OpenAndLink; the query methods use it directly, so OpenAndLink must have
        /// succeeded before they are called.
        /// </summary>
        private SQLiteConnection dbConnection;
        /// <summary>
        /// File name from the last successful OpenAndLink. It is assigned only after Open returns,
        /// so a failed open leaves the previous value in place.
        /// </summary>
        private string path;

        public String DatabasePath()
        {
            return path;
        }
        #region link access

        public void Close()
        {
            // After this the connection is closed, and OpenAndLink must be called again before any
            // further query.
            dbConnection.Close();
            GC.Collect();
        }
        

        public void PrepareString(ref String str) //replace single apostrophe characters with double apostrophe characters when inserting into table fields
        {
            if (str == null) return;
            // Example: the text 5' x 2' becomes 5'' x 2'', which SQLite reads back as the original
            // when it appears inside quotes.
            str = str.Replace("'", "''");
        }


        #endregion
        public void TestDB()
        {
            if (dbConnection == null) return;
            String commandStr = "SELECT * FROM sqlite_master;";
            SQLiteCommand command = new SQLiteCommand(commandStr, dbConnection);
            SQLiteDataReader reader = command.ExecuteReader();
            String type, name, tblname, sql;
            while(reader.Read()){
                type = Convert.ToString(reader["type"]);
                name = Convert.ToString(reader["name"]);
                tblname = Convert.ToString(reader["tbl_name"]);
                sql = Convert.ToString(reader["sql"]);
            }

            commandStr = "SELECT * FROM Lot;";
            command = new SQLiteCommand(commandStr, dbConnection);
            reader = command.ExecuteReader();
            String lotID;
            String strValue;
            while (reader.Read())
            {
                lotID = Convert.ToString(reader["LotID"]);
                strValue = Convert.ToString(reader["ProjectID"]);
            } 
        }

        public long OpenAndLink(string databaseFileName)
        {
            try
            {
                // Example: the file name q.db gives the connection string Data Source=q.db;
                // Version=3;
                String connectionStr = "Data Source=" + databaseFileName + "; Version=3;";
                // The field is replaced before Open runs. If Open throws, dbConnection holds the
                // new unopened connection while path keeps the old file name.
                dbConnection = new SQLiteConnection(connectionStr);
                dbConnection.Open();
                path = databaseFileName;
                return 0;
            }
            catch
            {
                // Any exception from building or opening the connection is caught and reported
                // only as this status; success returns 0.
                return -144;
            }
        }

        public bool DoesContainTables(List<string> tableList)
        {
            return true;
        }

        public bool IsTemplateDatabaseV6()
        {
            return true;
        }

        public bool IsProjectDatabaseV6()
        {
            return true;
        }

        public bool IsDatabaseV7()
        {
            // These are the eleven tables CreateAllV7Tables makes, and the file counts as V7 only
            // when every one of them exists.
            List<String> v7TableNames = new List<String>{"DatabaseInfo", "Property", "PropertyGroup", 
                                                       "Sample", "SamplePropEntry", "RequestedProperty", 
                                                       "SampleGroup", "Lab", "Lot", "Template", "TemplateProperty"};
            // Filtering on type keeps index, view and trigger entries of sqlite_master out of the
            // list.
            String commandStr = "SELECT name FROM sqlite_master WHERE type='table';";
            SQLiteCommand command = new SQLiteCommand(commandStr, dbConnection);
            SQLiteDataReader reader = command.ExecuteReader();
            List<string> existingTables = new List<String>();
            while (reader.Read())
            {
                String name =  Convert.ToString(reader["name"]);
                existingTables.Add(name);
            }

            // True when no required name is missing; extra tables are ignored. Example: a file
            // with every table except TemplateProperty gives false. List.Contains compares
            // case-sensitively, so a table stored under the name lot would not count as Lot.
            return !v7TableNames.Exists(x => !existingTables.Contains(x));

        }

        public void DropAllTables()
        {

        }

        public void DropAllV7Tables()
        {

        }

        public long CreateAllV7Tables()
        {
            // Every statement uses IF NOT EXISTS, so running this on a file that already has the
            // tables changes nothing and keeps their rows.
            String commandStr = @"CREATE TABLE IF NOT EXISTS DatabaseInfo ( 
		        CommentID INTEGER PRIMARY KEY AUTOINCREMENT, 
		        Date TEXT, 
		        CommentType TEXT, 
		        CommentBody TEXT);";
            SQLiteCommand command = new SQLiteCommand(commandStr, dbConnection);
            command.ExecuteNonQuery();

            // UNIQUE(PropertyName) rejects a second property with the same name. ResetPropertyList
            // therefore empties the table before it inserts.
            commandStr = @"CREATE TABLE IF NOT EXISTS Property ( 
		        PropertyID INTEGER PRIMARY KEY AUTOINCREMENT, 
		        PropertyGroupID INTEGER, 
		        PropertyName TEXT, 
		        PropertyDescription TEXT, 
		        UNIQUE(PropertyName));";
            command = new SQLiteCommand(commandStr, dbConnection);
            command.ExecuteNonQuery();

            commandStr = @"CREATE TABLE IF NOT EXISTS PropertyGroup ( 
		        PropertyGroupID INTEGER PRIMARY KEY AUTOINCREMENT, 
		        PropertyGroupName TEXT,
		        UNIQUE(PropertyGroupName));";
            command = new SQLiteCommand(commandStr, dbConnection);
            command.ExecuteNonQuery();

            // UNIQUE(SampleGroupID, Number) allows each sample number only once per sample group.
            commandStr = @"CREATE TABLE IF NOT EXISTS Sample ( 
		        SampleID INTEGER PRIMARY KEY AUTOINCREMENT, 
		        SampleGroupID INTEGER, 
		        Number INTEGER, 
		        IsExclude BOOLEAN, 
		        Remark TEXT, 
		        UNIQUE(SampleGroupID, Number));";
            command = new SQLiteCommand(commandStr, dbConnection);
            command.ExecuteNonQuery();

            // Allows at most one value per sample and requested property.
            // SaveSamplePropertyEntries fails on a pair that is already stored.
            commandStr = @"CREATE TABLE IF NOT EXISTS SamplePropEntry ( 
		        SamplePropEntryID INTEGER PRIMARY KEY AUTOINCREMENT, 
		        SampleID INTEGER, 
		        RequestedPropertyID INTEGER, 
		        EntryValue TEXT, 
		        UNIQUE(SampleID, RequestedPropertyID));";
            command = new SQLiteCommand(commandStr, dbConnection);
            command.ExecuteNonQuery();

            // SamplePropEntry rows refer to RequestedPropertyID, so UpdateLotSpecifications
            // reinserts kept rows under their old IDs to keep those links. EstimatedNr and the
            // REAL columns may be NULL and are read back as null properties.
            commandStr = @"CREATE TABLE IF NOT EXISTS RequestedProperty ( 
		        RequestedPropertyID INTEGER PRIMARY KEY AUTOINCREMENT, 
		        LotID INTEGER, 
		        PropertyID INTEGER, 
		        DisplayOrder INTEGER, 
		        TargetType TEXT, 
		        CriticalLevel INTEGER, 
		        EstimatedNr INTEGER, 
		        TargetValue REAL, 
		        AllDev REAL, 
		        LoVal REAL, 
		        HiVal REAL);";
            command = new SQLiteCommand(commandStr, dbConnection);
            command.ExecuteNonQuery();

            // Allows one sample set per lot and lab pair; InsertNewSampleSet finds its new row
            // again through this key.
            commandStr = @"CREATE TABLE IF NOT EXISTS SampleGroup ( 
		        SampleGroupID INTEGER PRIMARY KEY AUTOINCREMENT, 
		        LotID INTEGER, 
		        LabID INTEGER, 
		        UNIQUE(LotID, LabID));";
            command = new SQLiteCommand(commandStr, dbConnection);
            command.ExecuteNonQuery();

            // LabName is unique, which lets InsertNewLab fetch the new LabID by name.
            commandStr = @"CREATE TABLE IF NOT EXISTS Lab ( 
		        LabID INTEGER PRIMARY KEY AUTOINCREMENT, 
		        LabName TEXT, 
		        StatusFlag INTEGER, 
		        UNIQUE(LabName));";
            command = new SQLiteCommand(commandStr, dbConnection);
            command.ExecuteNonQuery();

            // The three-column key lets GetLotInfoOnValues and InsertNewLot identify a lot without
            // its ID. InsertNewLot and UpdateLot write IsAB0811 as the text True or False.
            commandStr = @"CREATE TABLE IF NOT EXISTS Lot ( 
		        LotID INTEGER PRIMARY KEY AUTOINCREMENT, 
		        ProjectID TEXT, 
		        ItemName TEXT, 
		        ProjectName TEXT, 
		        ProjectNr TEXT, 
		        IsAB0811 BOOLEAN, 
		        LotName TEXT, 
		        UNIQUE(ProjectID, ItemName, LotName));";
            command = new SQLiteCommand(commandStr, dbConnection);
            command.ExecuteNonQuery();

            // TemplateName is unique; SaveTemplate fetches a new template's ID by its name.
            commandStr = @"CREATE TABLE IF NOT EXISTS Template ( 
		        TemplateID INTEGER PRIMARY KEY AUTOINCREMENT, 
		        TemplateName TEXT, 
		        UNIQUE(TemplateName));";
            command = new SQLiteCommand(commandStr, dbConnection);
            command.ExecuteNonQuery();

            // Has the same columns as RequestedProperty, with TemplateID in place of LotID, so
            // rows of both tables map onto RequestedProperty objects when read.
            commandStr = @"CREATE TABLE IF NOT EXISTS TemplateProperty ( 
		        TemplatePropertyID INTEGER PRIMARY KEY AUTOINCREMENT, 
		        TemplateID INTEGER, 
		        PropertyID INTEGER, 
		        DisplayOrder INTEGER, 
		        TargetType TEXT, 
		        CriticalLevel INTEGER, 
		        EstimatedNr INTEGER, 
		        TargetValue REAL, 
		        AllDev REAL, 
		        LoVal REAL, 
		        HiVal REAL);";
            command = new SQLiteCommand(commandStr, dbConnection);
            command.ExecuteNonQuery();
            // Reached only when every statement ran; a failing CREATE throws an exception instead
            // of returning a status.
            return 0;
        }

        public bool IsLinked()
        {
            return true;
        }

        /// <summary>
        /// Reads only the first row and expects the lot to exist. The ID is compared as quoted
        /// text, and SQLite converts '5' to a number when comparing it with the INTEGER column
        /// LotID, so the match still works.
        /// </summary>
        public long GetLotInfoOnID(long lotID, ref Lot lotInfo)
        {
            String commandStr = "SELECT * FROM Lot WHERE LotID = '" + lotID.ToString() + "';";
            SQLiteDataReader reader = (new SQLiteCommand(commandStr, dbConnection)).ExecuteReader();
            reader.Read();
            // Convert.ToBoolean accepts both a bool and the text True or False, which is the form
            // the save methods write.
            lotInfo = new Lot
            {
                LotID = Convert.ToInt64(reader["LotID"]),
                LotName = Convert.ToString(reader["LotName"]),
                IsAB0811 = Convert.ToBoolean(reader["IsAB0811"]),
                ItemName = Convert.ToString(reader["ItemName"]),
                ProjectID = Convert.ToString(reader["ProjectID"]),
                ProjectName = Convert.ToString(reader["ProjectName"]),
                ProjectNr = Convert.ToString(reader["ProjectNr"])
            };
            return 0;
        }

        /// <summary>
        /// Looks up a lot by its unique (ProjectID, ItemName, LotName) key, so at most one row can
        /// match; a match is expected and only the first row is read. The key values are escaped
        /// first so names containing apostrophes still match the stored text.
        /// </summary>
        public long GetLotInfoOnValues(String projectID, String itemName, String lotName, ref Lot lotInfo)
        {
            PrepareString(ref projectID);
            PrepareString(ref itemName);
            PrepareString(ref lotName);
            String commandStr = @"SELECT * FROM Lot 
                WHERE ProjectID = '" + projectID + "' AND ItemName = '" + itemName + "' AND LotName = '" + lotName + "';";
            SQLiteCommand command = new SQLiteCommand(commandStr, dbConnection);
            SQLiteDataReader reader = command.ExecuteReader();
                reader.Read();
                lotInfo = new Lot
                {
                    LotID = Convert.ToInt64(reader["LotID"]),
                    LotName = Convert.ToString(reader["LotName"]),
                    IsAB0811 = Convert.ToBoolean(reader["IsAB0811"]),
                    ItemName = Convert.ToString(reader["ItemName"]),
                    ProjectID = Convert.ToString(reader["ProjectID"]),
                    ProjectName = Convert.ToString(reader["ProjectName"]),
                    ProjectNr = Convert.ToString(reader["ProjectNr"])
                };
            return 0;
        }

        /// <summary>
        /// The list is cleared first, so the caller's previous entries are dropped even when no
        /// sample set exists.
        /// </summary>
        public long GetSampleSetList(ref List < SampleSet > sampleSets)
        {
            sampleSets.Clear();
            // The inner joins drop any SampleGroup whose LotID or LabID has no matching Lot or Lab
            // row.
            String commandStr = @"SELECT 
                SampleGroup.SampleGroupID, 
                Lot.LotID,
                Lab.LabID,
                Lot.ProjectID, 
                Lot.ItemName, 
		        Lot.LotName, 
		        Lab.LabName, 
		        Lot.ProjectName, 
		        Lot.ProjectNr 
		        FROM SampleGroup 
		       INNER JOIN Lot ON SampleGroup.LotID=Lot.LotID 
		       INNER JOIN Lab ON SampleGroup.LabID=Lab.LabID;";
            SQLiteCommand command = new SQLiteCommand(commandStr, dbConnection);
            SQLiteDataReader reader = command.ExecuteReader();
            while(reader.Read()){
                // The ProjectNr column fills the ProjectNumber property here, while Lot objects
                // keep the name ProjectNr.
                sampleSets.Add(new SampleSet {
                    SampleGroupID = Convert.ToInt64(reader["SampleGroupID"]),
                    LabID = Convert.ToInt64(reader["LabID"]),
                    LotID = Convert.ToInt64(reader["LotID"]),
                    ProjectID = Convert.ToString(reader["ProjectID"]),
                    ItemName = Convert.ToString(reader["ItemName"]),
                    LotName = Convert.ToString(reader["LotName"]),
                    LabName = Convert.ToString(reader["LabName"]),
                    ProjectName = Convert.ToString(reader["ProjectName"]),
                    ProjectNumber = Convert.ToString(reader["ProjectNr"])
                });
            }
            return 0;
        }

        public long GetPropertyList(ref List < Property > properties)
    {
        properties.Clear();
        // This is an inner join, so a property whose PropertyGroupID has no PropertyGroup row is
        // left out. ResetPropertyList numbers groups from 0 by list position, and each property's
        // group index has to use those same numbers.
        String commandStr = @"SELECT 
		        Property.PropertyID, 
		        Property.PropertyName, 
		        Property.PropertyDescription, 
		        PropertyGroup.PropertyGroupName, 
		        PropertyGroup.PropertyGroupID 
		        FROM Property 
		        JOIN PropertyGroup ON Property.PropertyGroupID = PropertyGroup.PropertyGroupID;";
        SQLiteDataReader reader = (new SQLiteCommand(commandStr, dbConnection)).ExecuteReader();
            while(reader.Read()){
            properties.Add(new Property {
                PropertyID = Convert.ToInt64(reader["PropertyID"]),
                PropertyGroupID = Convert.ToInt64(reader["PropertyGroupID"]),
                PropertyName = Convert.ToString(reader["PropertyName"]),
                PropertyDescription = Convert.ToString(reader["PropertyDescription"]),
                PropertyGroupName = Convert.ToString(reader["PropertyGroupName"])
                    });
            }
            return 0;
        }
        
        /// <summary>
        /// Fills the list with a lot's specifications, each joined to its property name. The query
        /// has no ORDER BY, so DisplayOrder is the only ordering information the rows carry.
        /// </summary>
        public long GetRequestedPropInfoOnLotID(long lotID, ref List < RequestedProperty > requestedProperties)
    {
        requestedProperties.Clear();
        String commandStr = @"SELECT 
		        RequestedProperty.RequestedPropertyID, 
		        RequestedProperty.PropertyID, 
		        Property.PropertyName, 
		        RequestedProperty.DisplayOrder, 
		        RequestedProperty.TargetType, 
		        RequestedProperty.CriticalLevel, 
		        RequestedProperty.EstimatedNr, 
		        RequestedProperty.TargetValue, 
		        RequestedProperty.AllDev, 
		        RequestedProperty.LoVal, 
		        RequestedProperty.HiVal 
		         FROM RequestedProperty JOIN Property ON RequestedProperty.PropertyID = Property.PropertyID 
		        WHERE RequestedProperty.LotID = " + lotID.ToString() + ";";
            SQLiteDataReader reader = (new SQLiteCommand(commandStr, dbConnection)).ExecuteReader();
            while(reader.Read()){
            // EstimatedNr, TargetValue, AllDev, LoVal and HiVal are checked for DBNull and become
            // null. DisplayOrder and CriticalLevel are converted directly, so a NULL there makes
            // Convert.ToInt64 throw InvalidCastException. REAL values are turned into decimal.
            requestedProperties.Add(new RequestedProperty {
                RequestedPropertyID = Convert.ToInt64(reader["RequestedPropertyID"]),
                PropertyID = Convert.ToInt64(reader["PropertyID"]),
                DisplayOrder = Convert.ToInt64(reader["DisplayOrder"]),
                CriticalLevel = Convert.ToInt64(reader["CriticalLevel"]),
                EstimatedNr = reader["EstimatedNr"].GetType() != typeof(DBNull) ? Convert.ToInt64(reader["EstimatedNr"]) : (long?)null,
                PropertyName = Convert.ToString(reader["PropertyName"]),
                TargetType = Convert.ToString(reader["TargetType"]),
                TargetValue = reader["TargetValue"].GetType() != typeof(DBNull) ? Convert.ToDecimal(reader["TargetValue"]) : (decimal?)null, 
                AllDev = reader["AllDev"].GetType() != typeof(DBNull) ? Convert.ToDecimal(reader["AllDev"]) : (decimal?)null, 
                LoVal = reader["LoVal"].GetType() != typeof(DBNull) ? Convert.ToDecimal(reader["LoVal"]) : (decimal?)null, 
                HiVal = reader["HiVal"].GetType() != typeof(DBNull) ? Convert.ToDecimal(reader["HiVal"]) : (decimal?)null 
              });
            }
            return 0;
        }

        public long GetLabList(ref List < Lab > labs)
    {
        labs.Clear();
        // Reads every lab with its StatusFlag; the list is cleared before filling.
        String commandStr = "SELECT * FROM Lab;";
        SQLiteDataReader reader = (new SQLiteCommand(commandStr, dbConnection)).ExecuteReader();
            while(reader.Read()){
            labs.Add(new Lab {
                LabID = Convert.ToInt64(reader["LabID"]),
                StatusFlag = Convert.ToInt64(reader["StatusFlag"]),
                LabName = Convert.ToString(reader["LabName"])
                    });

            }
            return 0;
        }

        public long GetLotList(ref List < Lot > lots)
        {
            lots.Clear();

            // Lists every lot, whether or not any sample set refers to it; the list is cleared
            // first.
            String commandStr = @"SELECT 
                Lot.LotID,
                Lot.ProjectID,
                Lot.ItemName,
                Lot.ProjectName,
                Lot.ProjectNr,
                Lot.IsAB0811,
                Lot.LotName
		        FROM Lot;";
            SQLiteDataReader reader = (new SQLiteCommand(commandStr, dbConnection)).ExecuteReader();
            while(reader.Read()){
                lots.Add(new Lot
            {
                LotID = Convert.ToInt64(reader["LotID"]),
                ProjectID = Convert.ToString(reader["ProjectID"]),
                ItemName = Convert.ToString(reader["ItemName"]),
                ProjectName = Convert.ToString(reader["ProjectName"]),
                ProjectNr = Convert.ToString(reader["ProjectNr"]),
                LotName = Convert.ToString(reader["LotName"]),
                IsAB0811 = Convert.ToBoolean(reader["IsAB0811"])
                });
            }
            return 0;
        }
        
        public long GetSampleInfoOnSampleGroupID(long sampleGroupID, ref List < Sample > sampleInfo)
        {
            sampleInfo.Clear();
            // The group ID goes into the SQL as a plain number, and only samples of that group are
            // returned.
            String commandStr = @"SELECT 
		        Sample.SampleID, 
		        Sample.Number, 
		        Sample.IsExclude, 
		        Sample.Remark 
		        FROM Sample 
		       WHERE Sample.SampleGroupID = " + sampleGroupID.ToString() + ";";
            SQLiteDataReader reader = (new SQLiteCommand(commandStr, dbConnection)).ExecuteReader();
            while(reader.Read()){
                sampleInfo.Add(new Sample
                {
                    SampleID = Convert.ToInt64(reader["SampleID"]),
                    Number = Convert.ToInt64(reader["Number"]),
                    IsExclude = Convert.ToBoolean(reader["IsExclude"]),
                    Remark = Convert.ToString(reader["Remark"])
                });
            }
            return 0;
        }

        public long GetSampleEntriesOnSampleGroupID(long sampleGroupID, ref List < SamplePropertyEntry > sampleEntries)
        {
            sampleEntries.Clear();
            // SamplePropEntry has no group column, so the join through Sample selects the entries
            // whose samples belong to the group.
            String commandStr = @"SELECT
                SamplePropEntry.SamplePropEntryID,
                SamplePropEntry.SampleID,
                SamplePropEntry.RequestedPropertyID,
                SamplePropEntry.EntryValue
                FROM SamplePropEntry
                JOIN Sample ON SamplePropEntry.SampleID = Sample.SampleID
               WHERE Sample.SampleGroupID = " + sampleGroupID.ToString() + ";";

            SQLiteDataReader reader = (new SQLiteCommand(commandStr, dbConnection)).ExecuteReader();
            while (reader.Read())
            {
                sampleEntries.Add(new SamplePropertyEntry
                {
                    SamplePropertyEntryID = Convert.ToInt64(reader["SamplePropEntryID"]),
                    SampleID = Convert.ToInt64(reader["SampleID"]),
                    RequestedPropertyID = Convert.ToInt64(reader["RequestedPropertyID"]),
                    EntryValue = Convert.ToString(reader["EntryValue"])
                });
            }
            return 0;
        }

        public long GetTemplateList(ref List<Template> templates)
        {
            templates.Clear();
            // Returns names and IDs only; a template's properties come from
            // GetTemplateOnTemplateID.
            String commandStr = "SELECT Template.TemplateID, Template.TemplateName FROM Template;";
            SQLiteCommand command = new SQLiteCommand(commandStr, dbConnection);
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                templates.Add(new Template
                {
                    TemplateID = Convert.ToInt64(reader["TemplateID"]),
                    TemplateName = Convert.ToString(reader["TemplateName"])
                });
            }
            return 0;
        }

        /// <summary>
        /// Loads a template's properties in the same shape as a lot's specifications.
        /// RequestedPropertyID receives the TemplatePropertyID, so these IDs refer to
        /// TemplateProperty rows, not RequestedProperty rows.
        /// </summary>
        public long GetTemplateOnTemplateID(long templateID, ref List<RequestedProperty> requestedProperties)
    {
        requestedProperties.Clear();
        String commandStr = @"SELECT 
		        TemplateProperty.TemplatePropertyID, 
		        TemplateProperty.PropertyID, 
		        Property.PropertyName, 
		        TemplateProperty.DisplayOrder, 
		        TemplateProperty.TargetType, 
		        TemplateProperty.CriticalLevel, 
		        TemplateProperty.EstimatedNr, 
		        TemplateProperty.TargetValue, 
		        TemplateProperty.AllDev, 
		        TemplateProperty.LoVal, 
		        TemplateProperty.HiVal 
		        FROM TemplateProperty
                JOIN Property ON TemplateProperty.PropertyID = Property.PropertyID 
		       WHERE TemplateProperty.TemplateID = " + templateID.ToString() + ";";
            SQLiteDataReader reader = (new SQLiteCommand(commandStr, dbConnection)).ExecuteReader();
            while(reader.Read()){
            requestedProperties.Add(new RequestedProperty
            {
                RequestedPropertyID = Convert.ToInt64(reader["TemplatePropertyID"]),
                PropertyID = Convert.ToInt64(reader["PropertyID"]),
                DisplayOrder = Convert.ToInt64(reader["DisplayOrder"]),
                CriticalLevel = Convert.ToInt64(reader["CriticalLevel"]),
                EstimatedNr = reader["EstimatedNr"].GetType() != typeof(DBNull) ? Convert.ToInt64(reader["EstimatedNr"]) : (long?)null,
                PropertyName = Convert.ToString(reader["PropertyName"]),
                TargetType = Convert.ToString(reader["TargetType"]),
                TargetValue = reader["TargetValue"].GetType() != typeof(DBNull) ? Convert.ToDecimal(reader["TargetValue"]) : (decimal?)null, 
                AllDev = reader["AllDev"].GetType() != typeof(DBNull) ? Convert.ToDecimal(reader["AllDev"]) : (decimal?)null, 
                LoVal = reader["LoVal"].GetType() != typeof(DBNull) ? Convert.ToDecimal(reader["LoVal"]) : (decimal?)null, 
                HiVal = reader["HiVal"].GetType() != typeof(DBNull) ? Convert.ToDecimal(reader["HiVal"]) : (decimal?)null
                    });

            }
            return 0;
        }

        /// <summary>
        /// Deletes the TemplateProperty rows first and then the Template row, so no property row is
        /// left pointing at a removed template. A TemplateID with no rows deletes nothing and still
        /// returns 0.
        /// </summary>
        public long DeleteTemplate(Template template)
        {
            String commandStr = @"DELETE FROM TemplateProperty 
                WHERE TemplateProperty.TemplateID = '" + template.TemplateID.ToString() + "';";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();

            commandStr = @"DELETE FROM Template 
                WHERE Template.TemplateID = '" + template.TemplateID.ToString() + "';";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            return 0;
        }
        /// <summary>
        /// A negative TemplateID marks a new template: it is inserted, and its generated ID is
        /// written back through the ref argument. After that, the template's property rows are
        /// replaced as a whole.
        /// </summary>
        public long SaveTemplate(ref Template template,
                              List<RequestedProperty> requestedProperties)
        {
            String commandStr;
            if (template.TemplateID < 0) // new template
            {
                String templateName = template.TemplateName;
                PrepareString(ref templateName);

                // Rows created here get positive IDs from AUTOINCREMENT, so the NOT EXISTS test on
                // a negative ID passes and the row is inserted. A name already in Template
                // violates UNIQUE(TemplateName) and throws.
                commandStr = "INSERT INTO Template (TemplateName) SELECT '" + templateName + "' WHERE NOT EXISTS (SELECT 1 FROM Template WHERE TemplateID = " + template.TemplateID.ToString() + ");";
                (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
                  
                // Uses the escaped name so it matches the stored text. UNIQUE(TemplateName) means
                // this finds exactly the row just inserted.
                commandStr = "SELECT TemplateID FROM Template WHERE Template.TemplateName = '" + templateName + "';";
                SQLiteDataReader reader =  (new SQLiteCommand(commandStr, dbConnection)).ExecuteReader();
                reader.Read();
                template.TemplateID = Convert.ToInt64(reader["TemplateID"]);
            }


            // All existing property rows of the template are removed before the new set goes in,
            // so any row not written below is gone afterwards.
            commandStr = "DELETE FROM TemplateProperty WHERE TemplateProperty.TemplateID = " + template.TemplateID.ToString() + ";";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();

            bool entryFound = false;
            commandStr = @"INSERT INTO TemplateProperty 
                (TemplateID, PropertyID, DisplayOrder, TargetType, CriticalLevel, EstimatedNr, TargetValue, AllDev, LoVal, HiVal) 
                VALUES ";
            String prefix = "";
            // Every entry is written, whatever its RequestedPropertyID: rows loaded from the
            // database carry their IDs, and the old rows were all deleted above.
            foreach (RequestedProperty reqProp in requestedProperties)
            {
                String targetType = reqProp.TargetType;
                PrepareString(ref targetType);
                // Each entry adds one VALUES tuple, with NULL for empty nullable fields. Example:
                // two entries give VALUES (t, ...), (t, ...); because prefix becomes a comma after
                // the first tuple.
                commandStr += prefix + "("
                        + template.TemplateID.ToString() + ", "
                        + reqProp.PropertyID.ToString() + ", "
                        + reqProp.DisplayOrder.ToString() + ", '"
                        + targetType + "', "
                        + reqProp.CriticalLevel.ToString() + ", "

                        + (reqProp.EstimatedNr.HasValue ? reqProp.EstimatedNr.ToString() : "NULL") + ", "
                        + (reqProp.TargetValue.HasValue ? reqProp.TargetValue.Value.ToString(CultureInfo.InvariantCulture) : "NULL") + ", "
                        + (reqProp.AllDev.HasValue ? reqProp.AllDev.Value.ToString(CultureInfo.InvariantCulture) : "NULL") + ", "
                        + (reqProp.LoVal.HasValue ? reqProp.LoVal.Value.ToString(CultureInfo.InvariantCulture) : "NULL") + ", "
                        + (reqProp.HiVal.HasValue ? reqProp.HiVal.Value.ToString(CultureInfo.InvariantCulture) : "NULL") + ")";
                entryFound = true;
                prefix = ", ";
            }
            commandStr += ";";
            // With nothing selected the statement would end in VALUES ; which SQLite rejects, so
            // it is only run when at least one tuple was added.
            if (entryFound)
            {
                (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            }
            return 0;
        }
        /// <summary>
        /// Replaces all samples of a sample group. Their property entries are deleted first,
        /// because they are found through the samples' SampleIDs and could not be reached once the
        /// samples are gone. The reinserted samples get new SampleIDs, so their values must be
        /// saved again afterwards with SaveSamplePropertyEntries, using the new IDs.
        /// </summary>
        public long SaveSamples(long sampleGroupID, List<Sample> samples)
        {
            String commandStr = @"DELETE FROM SamplePropEntry 
                   WHERE SampleID IN (SELECT SampleID FROM Sample WHERE SampleGroupID = " + sampleGroupID.ToString() + ")" + @";";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            commandStr = "DELETE FROM Sample WHERE SampleGroupID = " + sampleGroupID.ToString() + ";";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            bool entryFound = false;
            commandStr = @"INSERT INTO Sample (SampleGroupID, Number, IsExclude, Remark) VALUES ";
            String prefix = "";
            foreach (Sample sample in samples)
            {
                // The remark is escaped into a copy, so the caller's Sample objects keep their
                // text and saving them again escapes it only once.
                String remark = sample.Remark;
                PrepareString(ref remark);
                // IsExclude is stored as the text True or False from bool.ToString. An empty list
                // inserts nothing but has still cleared the group's samples and entries above.
                commandStr += prefix + "(" + sampleGroupID.ToString() + ", " + sample.Number.ToString() +
                        ", '" + sample.IsExclude.ToString() + "', '" + remark + "')";
                entryFound = true;
                prefix = ", ";
            }
            commandStr += ";";
            if (entryFound)
            {
                (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            }
            return 0;
        }

        /// <summary>
        /// Only inserts; nothing is deleted first. A SampleID and RequestedPropertyID pair that
        /// already exists violates the UNIQUE constraint, and because all entries go in one
        /// statement, none of them is added in that case.
        /// </summary>
        public long SaveSamplePropertyEntries(long sampleGroupID, List<SamplePropertyEntry> samplePropertyEntries)
        {
            bool entryFound = false;
            String commandStr = @"INSERT INTO SamplePropEntry (SampleID, RequestedPropertyID, EntryValue) VALUES ";
            String prefix = "";
            foreach (SamplePropertyEntry entry in samplePropertyEntries)
            {
                String entryValue = entry.EntryValue;
                PrepareString(ref entryValue);
                commandStr += prefix + "(" + entry.SampleID.ToString() + ", " + entry.RequestedPropertyID.ToString() +
                    ", '" + entryValue + "')";
                entryFound = true;
                prefix = ", ";
            }
            commandStr += ";";
            if (entryFound)
            {
                (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            }
            return 0;
        }

        /// <summary>
        /// Inserts a lot and lab pairing, then reads back its generated ID through the (LotID,
        /// LabID) unique key. A pair that is already present makes the insert throw before the
        /// lookup runs.
        /// </summary>
        public long InsertNewSampleSet(long lotID, long labID, ref long sampleSetID)
    {
        String commandStr = "INSERT INTO SampleGroup (LabID, LotID) VALUES (" + labID.ToString() + ", " + lotID.ToString() + ");";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            commandStr = @"SELECT SampleGroupID 
                FROM SampleGroup WHERE (LabID = '" + labID.ToString() + "') AND (LotID = '" + lotID.ToString() + "');";

            SQLiteDataReader reader = (new SQLiteCommand(commandStr, dbConnection)).ExecuteReader();

            reader.Read();
            sampleSetID = Convert.ToInt64(reader["SampleGroupID"]);
            return 0;
        }

        /// <summary>
        /// The name is escaped once and used in both the insert and the lookup, so both refer to
        /// the same stored text. A duplicate name throws on UNIQUE(LabName).
        /// </summary>
        public long InsertNewLab(String labName, long statusFlag, ref long labID)
    {
        PrepareString(ref labName);
            String commandStr = "INSERT INTO Lab (LabName, StatusFlag) VALUES ('" + labName + "', " + statusFlag.ToString() + ");";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            commandStr = "SELECT LabID FROM Lab WHERE (LabName = '" + labName + "');";
            SQLiteDataReader reader =  (new SQLiteCommand(commandStr, dbConnection)).ExecuteReader();
            reader.Read();
            labID = Convert.ToInt64(reader["LabID"]);
            return 0;
        }
        
        /// <summary>
        /// Inserts the lot, then finds its LotID through the unique (ProjectID, ItemName, LotName)
        /// key and stores it in newLot.LotID. The escaped copies are local, so the caller's text
        /// fields keep their original form.
        /// </summary>
        public long InsertNewLot(ref Lot newLot)
        {
            String projectID = newLot.ProjectID;
            String itemName = newLot.ItemName;
            String projectName = newLot.ProjectName;
            String projectNr = newLot.ProjectNr;
            bool isAB0811 = newLot.IsAB0811;
            String lotName = newLot.LotName;
            PrepareString(ref projectID);
            PrepareString(ref itemName);
            PrepareString(ref projectName);
            PrepareString(ref projectNr);
            PrepareString(ref lotName);
            String commandStr = @"INSERT INTO Lot (ProjectID, ItemName, ProjectName, ProjectNr, IsAB0811, LotName) 
                VALUES ('" + projectID + "', '" + itemName + "', '" + projectName + "', '" + projectNr + "', '" + isAB0811.ToString() + "', '" + lotName + @"');";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();

            commandStr = @"SELECT Lot.LotID FROM Lot 
                WHERE (ProjectID = '" + projectID + "') AND (ItemName = '" + itemName + "') AND (LotName = '" + lotName + @"');";
            SQLiteDataReader reader =  (new SQLiteCommand(commandStr, dbConnection)).ExecuteReader();

            reader.Read();
            newLot.LotID = Convert.ToInt64(reader["LotID"]);
            return 0;
        }

        /// <summary>
        /// Overwrites every column of the row with this LotID. Changing the key columns to match
        /// another lot makes UNIQUE(ProjectID, ItemName, LotName) reject the update. A LotID with
        /// no row changes nothing and still returns 0.
        /// </summary>
        public long UpdateLot(ref Lot lot)
        {
            String projectID = lot.ProjectID;
            String itemName = lot.ItemName;
            String projectName = lot.ProjectName;
            String projectNr = lot.ProjectNr;
            bool isAB0811 = lot.IsAB0811;
            String lotName = lot.LotName;
            long lotID = lot.LotID;
            PrepareString(ref projectID);
            PrepareString(ref itemName);
            PrepareString(ref projectName);
            PrepareString(ref projectNr);
            PrepareString(ref lotName);
            String commandStr = @"UPDATE Lot SET ProjectID = '" + projectID + "', ItemName = '" + itemName + "', ProjectName = '" + projectName + "', ProjectNr = '" + projectNr + "', IsAB0811 = '" + isAB0811.ToString() + "', LotName = '" + lotName + "' WHERE LotID = '" + lotID.ToString() +"';";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            return 0;
        }

        /// <summary>
        /// Replaces a lot's specifications. All its RequestedProperty rows are deleted, then
        /// entries with an ID of 0 or more are reinserted under that same ID, so SamplePropEntry
        /// rows pointing at them stay linked. Entries with a negative ID are inserted in a second
        /// statement and get new IDs. Stored values of removed specifications are not touched here;
        /// DeleteSampleDataOnRequestedProperties removes those.
        /// </summary>
        public long UpdateLotSpecifications(Lot lot, List<RequestedProperty> propertySpecifications)
        {
            String commandStr = "DELETE FROM RequestedProperty WHERE RequestedProperty.LotID = " + lot.LotID.ToString() + ";";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();

            bool entryFound = false;
            // RequestedPropertyID is listed explicitly so kept rows reuse their IDs. An ID that
            // belongs to another lot's row collides with the primary key and throws.
            commandStr = @"INSERT INTO RequestedProperty 
                (RequestedPropertyID, LotID, PropertyID, DisplayOrder, TargetType, CriticalLevel, EstimatedNr, TargetValue, AllDev, LoVal, HiVal) 
                VALUES ";
            String prefix = "";
            foreach (RequestedProperty reqProp in (from x in propertySpecifications
                                                   where x.RequestedPropertyID >= 0
                                                   select x))
            {
                String targetType = reqProp.TargetType;
                PrepareString(ref targetType);
                commandStr += prefix + "("
                        + reqProp.RequestedPropertyID.ToString() + ", "
                        + lot.LotID.ToString() + ", "
                        + reqProp.PropertyID.ToString() + ", "
                        + reqProp.DisplayOrder.ToString() + ", '"
                        + targetType + "', "
                        + reqProp.CriticalLevel.ToString() + ", "

                        + (reqProp.EstimatedNr.HasValue ? reqProp.EstimatedNr.ToString() : "NULL") + ", "
                        + (reqProp.TargetValue.HasValue ? reqProp.TargetValue.Value.ToString(CultureInfo.InvariantCulture) : "NULL") + ", "
                        + (reqProp.AllDev.HasValue ? reqProp.AllDev.Value.ToString(CultureInfo.InvariantCulture) : "NULL") + ", "
                        + (reqProp.LoVal.HasValue ? reqProp.LoVal.Value.ToString(CultureInfo.InvariantCulture) : "NULL") + ", "
                        + (reqProp.HiVal.HasValue ? reqProp.HiVal.Value.ToString(CultureInfo.InvariantCulture) : "NULL") + ")";
                entryFound = true;
                prefix = ", ";
            }
            commandStr += ";";
            if (entryFound)
            {
                (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            }
            //Insert the records with RequestedPropertyID = -1 in a second statement, 
            //because otherwise other records would receive the ID -1, 
            //which would lead to a violation of the uniqueness constraint
            entryFound = false;
            // RequestedPropertyID is left out, so AUTOINCREMENT gives each new row an ID above any
            // used before.
            commandStr = @"INSERT INTO RequestedProperty 
                (LotID, PropertyID, DisplayOrder, TargetType, CriticalLevel, EstimatedNr, TargetValue, AllDev, LoVal, HiVal) 
                VALUES ";
            prefix = "";
            foreach (RequestedProperty reqProp in (from x in propertySpecifications
                                                   where x.RequestedPropertyID < 0
                                                   select x))
            {
                String targetType = reqProp.TargetType;
                PrepareString(ref targetType);
                commandStr += prefix + "("
                        + lot.LotID.ToString() + ", "
                        + reqProp.PropertyID.ToString() + ", "
                        + reqProp.DisplayOrder.ToString() + ", '"
                        + targetType + "', "
                        + reqProp.CriticalLevel.ToString() + ", "

                        + (reqProp.EstimatedNr.HasValue ? reqProp.EstimatedNr.ToString() : "NULL") + ", "
                        + (reqProp.TargetValue.HasValue ? reqProp.TargetValue.Value.ToString(CultureInfo.InvariantCulture) : "NULL") + ", "
                        + (reqProp.AllDev.HasValue ? reqProp.AllDev.Value.ToString(CultureInfo.InvariantCulture) : "NULL") + ", "
                        + (reqProp.LoVal.HasValue ? reqProp.LoVal.Value.ToString(CultureInfo.InvariantCulture) : "NULL") + ", "
                        + (reqProp.HiVal.HasValue ? reqProp.HiVal.Value.ToString(CultureInfo.InvariantCulture) : "NULL") + ")";
                entryFound = true;
                prefix = ", ";
            }
            commandStr += ";";
            if (entryFound)
            {
                (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            }
            return 0;           
        }

        /// <summary>
        /// Removes stored sample values for the given specifications by chaining OR conditions.
        /// Example: IDs 4 and 9 give WHERE SamplePropEntry.RequestedPropertyID = 4 OR
        /// SamplePropEntry.RequestedPropertyID = 9; an empty list runs nothing.
        /// </summary>
        public long DeleteSampleDataOnRequestedProperties(List<RequestedProperty> deletedRequestedProperties)
        {
            String commandStr = "DELETE FROM SamplePropEntry WHERE ";
            String prefix = "";
            bool filled = false;
            foreach (RequestedProperty reqProp in deletedRequestedProperties)
            {
                commandStr += prefix + "SamplePropEntry.RequestedPropertyID = " + reqProp.RequestedPropertyID.ToString(); 
                prefix = " OR ";
                filled = true;
            }
            commandStr += ";";
            if (filled)
            {
                (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            }
            return 0;
        }

        /// <summary>
        /// Replaces the whole property catalog with the given lists. Both tables are emptied and
        /// refilled with explicit IDs, so RequestedProperty and TemplateProperty rows keep pointing
        /// at the same properties when the caller passes the same IDs. No transaction wraps the
        /// steps, so if an insert throws, the tables stay emptied.
        /// </summary>
        public long ResetPropertyList(List<long> propertyID,
                                    List<string> propertyName,
                                    List<string> propertyDescription,
                                    List<long> propertyGroupIndex,
                                    List<string> propertyGroupName)
        {
            String commandStr = "DELETE FROM PropertyGroup;";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();

            commandStr = "DELETE FROM Property;";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();

            bool entryFound = false;
            commandStr = @"INSERT INTO PropertyGroup (PropertyGroupID, PropertyGroupName) VALUES ";
            String prefix = "";
            // A group's ID is its position in propertyGroupName. Example: the names A and B become
            // (0, 'A') and (1, 'B'), so propertyGroupIndex must use 0 for A and 1 for B.
            for (int i = 0; i < propertyGroupName.Count(); ++i)
            {
                String groupName = propertyGroupName[i];
                PrepareString(ref groupName);
                commandStr += prefix + "(" + i.ToString() + ", '" + groupName + "')";
                entryFound = true;
                prefix = ", ";
            }
            commandStr += ";";
            if (entryFound)
            {
                (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            }

            entryFound = false;
            commandStr = @"INSERT INTO Property (PropertyID, PropertyGroupID, PropertyName, PropertyDescription) VALUES ";
            prefix = "";
            // propertyName, propertyDescription and propertyGroupIndex are read at the same index
            // as propertyID. Each must have at least as many items, or a shorter list throws
            // ArgumentOutOfRangeException.
            for (int i = 0; i < propertyID.Count(); ++i)
            {
                String name = propertyName[i];
                String description = propertyDescription[i];
                PrepareString(ref name);
                PrepareString(ref description);
                commandStr += prefix + "(" + propertyID[i].ToString() +  ", " + propertyGroupIndex[i].ToString()
                                  + ", '" + name + "', '" + description + "')";
                entryFound = true;
                prefix = ", ";
            }
            commandStr += ";";
            if (entryFound)
            {
                (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            }

            return 0;
        }

        /// <summary>
        /// Deletes sample groups and everything that depends on them, then removes lots and labs
        /// that no group refers to any more. An empty list returns at once without running any
        /// statement.
        /// </summary>
        public long DeleteSampleGroup(List<long> sampleGroupIDs)
        {
            if (sampleGroupIDs.Count <= 0) return 0;
            // Builds the SQL ID list. Example: 3 and 7 give ( 3, 7).
            String idStr = " ( ";
            String prefix = "";
            foreach (long id in sampleGroupIDs)
            {
                idStr += prefix + id.ToString();
                prefix = ", ";
            }
            idStr += ")";
             
            // Values are deleted first, while the samples they are found through still exist.
            String commandStr = "DELETE FROM SamplePropEntry WHERE " + @"
                SamplePropEntry.SampleID IN ( SELECT Sample.SampleID FROM Sample" + @"
                                               WHERE Sample.SampleGroupID IN " +
                                               idStr + " );";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            
            commandStr = "DELETE FROM Sample WHERE Sample.SampleGroupID IN " +
                                                idStr + ";";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();

            // Groups are removed before the lot and lab sweeps so those NOT IN checks no longer
            // see them.
            commandStr = "DELETE FROM SampleGroup WHERE SampleGroup.SampleGroupID IN " +
                                                    idStr + ";"; 
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            
            // Deletes every lot that has no sample group, not only the lots of the groups just
            // deleted.
            commandStr = "DELETE FROM Lot WHERE " + @"
                Lot.LotID NOT IN (SELECT SampleGroup.LotID FROM SampleGroup );";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
            
            // Runs after the lot sweep so the specifications of lots just deleted are found;
            // TemplateProperty rows are left alone.
            commandStr = "DELETE FROM RequestedProperty WHERE" + @"
                RequestedProperty.LotID NOT IN (SELECT Lot.LotID FROM Lot );";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();

            // Labs no longer used by any sample group are deleted too, including labs that never
            // had one.
            commandStr = "DELETE FROM Lab WHERE" + @"
                Lab.LabID NOT IN (SELECT SampleGroup.LabID FROM SampleGroup );";
            (new SQLiteCommand(commandStr, dbConnection)).ExecuteNonQuery();
 
            return 0;
        }
    }
}
