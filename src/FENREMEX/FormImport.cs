/*
 * Reads lot data from an XML file into memory, walks the user through one decision per new lot or
 * per lab of an already stored lot, and writes each lot to the database as soon as its decisions
 * are complete. LoadXMLData builds FullLotData objects whose IDs are temporary counters.
 * PrepareAllValidation turns them into an ordered list of ValidationEvent steps, and the Accept
 * and Skip handlers move through that list with UpdateValidationState. SaveLot replaces every
 * temporary ID with a database ID in dependency order: lot, requested properties, lab, sample set,
 * samples, then sample property entries. The lists of existing lots and sample sets are read once
 * in the constructor and are shared by validation and saving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace FENREMEX
{
    public partial class FormImport : Form
    {
        /// <summary>
        /// One lot as read from the file, kept in memory until SaveLot writes it. labs, sampleSets
        /// and doSaveForLabInd are parallel lists with one slot per Lab element, in file order, so
        /// index i in each of them refers to the same lab.
        /// </summary>
        private class FullLotData
        {
            /// <summary>
            /// LotID starts as a temporary counter value and is replaced by the database ID in
            /// SaveLot.
            /// </summary>
            public DataClasses.Lot lot;
            public List<DataClasses.Lab> labs;
            public List<DataClasses.RequestedProperty> requestedProperties;
            /// <summary>
            /// Each SampleGroupID here is a temporary number that is unique across the whole file;
            /// samples point to their set through SampleSetID.
            /// </summary>
            public List<DataClasses.SampleSet> sampleSets;
            public List<DataClasses.Sample> samples;
            /// <summary>
            /// Until SaveLot remaps them, RequestedPropertyID holds the DisplayOrder of the
            /// matching requested property and SampleID holds the temporary sample number.
            /// </summary>
            public List<DataClasses.SamplePropertyEntry> samplePropEntries;
            /// <summary>
            /// True means the lab at the same index will be saved; every lab starts true, and the
            /// flag is cleared by a skip or by a failed property check.
            /// </summary>
            public List<bool> doSaveForLabInd;

            public FullLotData()
            {
                lot = new DataClasses.Lot();
                doSaveForLabInd = new List<bool>();
                labs = new List<DataClasses.Lab>();
                requestedProperties = new List<DataClasses.RequestedProperty>();
                sampleSets = new List<DataClasses.SampleSet>();
                samples = new List<DataClasses.Sample>();
                samplePropEntries = new List<DataClasses.SamplePropertyEntry>();
            }
        }

        /// <summary>
        /// One step the user answers. A lot event has labIndex -1 and covers the whole lot; a lab
        /// event covers one lab of a lot that is already in the database. newLotEvent marks the
        /// first event of a lot and adds a divider to the log. activateAccept and activateSkip
        /// decide whether each button is shown and enabled.
        /// </summary>
        private class ValidationEvent
        {
            public int lotIndex;
            public int labIndex;
            public string OutputString;

            public bool isLabEvent;
            public bool newLotEvent;

            public bool activateAccept;
            public bool activateSkip;
        }

        private readonly string importFileName;
        private readonly IDatabaseInterface dbAccess;

        /// <summary>
        /// One entry per Lot element, in file order; ValidationEvent.lotIndex and the argument of
        /// SaveLot are indexes into this list.
        /// </summary>
        private readonly List<FullLotData> importedData;
        private readonly List<DataClasses.SampleSet> existingSampleSets;
        private readonly List<DataClasses.Lot> existingLots;
        /// <summary>
        /// Reloaded from the database after each lab insert in SaveLot, so a new lab that appears
        /// under several lots is found by name and inserted only once.
        /// </summary>
        private List<DataClasses.Lab> labList;

        /// <summary>
        /// Text of the finished lots, newest first; UpdateValidationState prepends to it and shows
        /// it below the current event.
        /// </summary>
        private string workingLotStringHistory;

        /// <summary>
        /// Position of the event now shown in allValidationEvents; only UpdateValidationState
        /// advances it.
        /// </summary>
        private int validationEventIndex;
        private List<ValidationEvent> allValidationEvents;

        public FormImport(string importFileLocation, IDatabaseInterface databaseAccess)
        {
            this.InitializeComponent();

            //A List to store all imported data in memory until a user saves each lot.
            //List of Lots where each Lot contains a list of Labs
            importedData = new List<FullLotData>();
            workingLotStringHistory = "";
            //List of sample sets in the database, to use for lot comparison when an imported lot already exists
            existingSampleSets = new List<DataClasses.SampleSet>();
            //List of lots in the database, to use for lot comparison when an imported lot already exists
            existingLots = new List<DataClasses.Lot>();

            importFileName = importFileLocation;
            dbAccess = databaseAccess;
            // Both lists are read once here, and nothing in this class reloads them during the
            // session.
            dbAccess.GetSampleSetList(ref existingSampleSets);
            dbAccess.GetLotList(ref existingLots);
        }

        private void FormImport_Load(object sender, EventArgs e)
        {
            // PrepareAllValidation reads importedData, so the file has to be loaded first.
            LoadXMLData();

            PrepareAllValidation();

            // If no events were built, for example because the file failed to parse or held only
            // stored lots without labs, the form closes at once.
            if (allValidationEvents.Count <= 0)
            {
                Close();
                return;
            }

            textBoxLog.Text = allValidationEvents[0].OutputString;

            if (allValidationEvents[0].isLabEvent)
            {
                buttonAccept.Text = "Import this Lab";
                buttonSkip.Text = "Skip this Lab";
                checkBoxDoForAll.Text = "Do this for all Labs";
            }
            else
            {
                buttonAccept.Text = "Import this Lot";
                buttonSkip.Text = "Skip this Lot";
                checkBoxDoForAll.Text = "Do this for all new Lots";
            }
            Refresh();
        }

        /// <summary>
        /// Parses every Lot element into a FullLotData and appends it to importedData, resolving
        /// property and lab names against lists read from the database. Any exception, such as a
        /// missing required attribute or a number that does not parse, is shown in a message box
        /// and ends the reading. Lots appended before the failure stay; the failing lot and all
        /// later ones are dropped.
        /// </summary>
        private void LoadXMLData()
        {
            List<DataClasses.Property> quickPropCheck = new List<DataClasses.Property>();
            labList = new List<DataClasses.Lab>();

            dbAccess.GetPropertyList(ref quickPropCheck);
            dbAccess.GetLabList(ref labList);

            try
            {
                XDocument xDoc;
                // With DTD processing prohibited and no resolver, a file that contains a DTD
                // throws an XmlException, which the catch reports, and no external resource is
                // fetched.
                XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(importFileName, readerSettings))
                    xDoc = XDocument.Load(reader);
                // These counters give temporary IDs that are unique across the whole file rather
                // than per lot.
                long globalSampleIndex = 0;
                long globalSampleSetIndex = 0;
                long globalLotIndex = 0;

                foreach (XElement xelLot in xDoc.Descendants("Lot"))
                {
                    FullLotData newLot = new FullLotData();

                    // The temporary LotID comes from globalLotIndex, which advances
                    // only here, so lots get 0, 1, 2 in file order.
                    long locLotIndex = globalLotIndex++;

                    // projectID, itemname and lotname are required: if one is missing, Attribute
                    // returns null and reading .Value throws. Together the three identify a lot
                    // when it is matched against the database.
                    newLot.lot.ProjectID = xelLot.Attribute("projectID").Value;
                    newLot.lot.ItemName = xelLot.Attribute("itemname").Value;
                    newLot.lot.LotName = xelLot.Attribute("lotname").Value;
                    newLot.lot.ProjectName = xelLot.Elements("projectname").Count() > 0 ? xelLot.Elements("projectname").First().Value : "";
                    newLot.lot.ProjectNr = xelLot.Elements("projectnumber").Count() > 0 ? xelLot.Elements("projectnumber").First().Value : "";

                    // An absent element gives false, and text of true or false in any case gives
                    // that value. Any other text, such as yes, gives true.
                    if (xelLot.Elements("abtbl0811").Count() > 0)
                    {
                        bool is0811;
                        if (Boolean.TryParse(xelLot.Elements("abtbl0811").First().Value, out is0811))
                            newLot.lot.IsAB0811 = is0811;
                        else
                            newLot.lot.IsAB0811 = true;
                    }
                    else
                        newLot.lot.IsAB0811 = false;
                    newLot.lot.LotID = locLotIndex;
                    // DisplayOrder is the position of the property within this lot, starting at 0;
                    // sample entries below use it as their key to the property.
                    int localPropIndex = 0;
                    //Load requestedProperty Data
                    foreach (XElement xelProp in xelLot.Elements("prop"))
                    {
                        DataClasses.RequestedProperty newReqProp = new DataClasses.RequestedProperty
                        {
                            DisplayOrder = localPropIndex++,
                            PropertyName = xelProp.Attribute("name").Value,
                            RequestedPropertyID = -1
                        };

                        // PropertyID is -1 when the name is not in the database property list; for
                        // lots that already exist, PrepareAllValidation then treats the property
                        // as missing.
                        newReqProp.PropertyID = quickPropCheck.Exists(x => x.PropertyName == newReqProp.PropertyName) ? quickPropCheck.Find(x => x.PropertyName == newReqProp.PropertyName).PropertyID : -1;

                        newReqProp.TargetType = xelProp.Elements("targettype").Count() > 0 ? xelProp.Elements("targettype").First().Value : "";
                        if (newReqProp.TargetType.Equals("alldev"))
                            newReqProp.TargetType = "+/-dev";
                            
                        // cat defaults to 1 when absent, and estnr, tv, dev, loval and hival
                        // become null. Convert.ToDecimal uses the current culture, so the decimal
                        // separator in the file must match the machine's settings.
                        newReqProp.CriticalLevel = xelProp.Elements("cat").Count() > 0 ? Convert.ToInt64(xelProp.Elements("cat").First().Value) : 1;
                        newReqProp.EstimatedNr = xelProp.Elements("estnr").Count() > 0 ? (long?)Convert.ToInt64(xelProp.Elements("estnr").First().Value) : null;
                        newReqProp.TargetValue = xelProp.Elements("tv").Count() > 0 ? (decimal?)Convert.ToDecimal(xelProp.Elements("tv").First().Value) : null;
                        newReqProp.AllDev = xelProp.Elements("dev").Count() > 0 ? (decimal?)Convert.ToDecimal(xelProp.Elements("dev").First().Value) : null;
                        newReqProp.LoVal = xelProp.Elements("loval").Count() > 0 ? (decimal?)Convert.ToDecimal(xelProp.Elements("loval").First().Value) : null;
                        newReqProp.HiVal = xelProp.Elements("hival").Count() > 0 ? (decimal?)Convert.ToDecimal(xelProp.Elements("hival").First().Value) : null;

                        newLot.requestedProperties.Add(newReqProp);
                    }

                    foreach (XElement xelLab in xelLot.Elements("Lab"))
                    {
                        var newLabName = xelLab.Attribute("name").Value;
                        newLot.doSaveForLabInd.Add(true);

                        // Known labs get their database ID now; unknown ones keep -1 until SaveLot
                        // resolves or inserts them.
                        if (labList.Exists(x => x.LabName == newLabName))
                            newLot.labs.Add(new DataClasses.Lab { LabName = newLabName, LabID = labList.Find(x => x.LabName == newLabName).LabID });
                        else
                            newLot.labs.Add(new DataClasses.Lab { LabName = newLabName, LabID = -1 });

                        DataClasses.SampleSet newSampleSet = new DataClasses.SampleSet() { LabName = newLabName, SampleGroupID = globalSampleSetIndex++ };
                        newLot.sampleSets.Add(newSampleSet);

                        //Load Sample Info
                        foreach (XElement xelSample in xelLab.Elements("Sample"))
                        {
                            // number is required and must be numeric. excluded is optional,
                            // defaults to false and must read true or false. SaveLot matches saved
                            // samples back by Number, so numbers must be unique within a lab.
                            DataClasses.Sample newSamp = new DataClasses.Sample
                            {
                                SampleID = globalSampleIndex++,
                                Number      = Convert.ToInt64(xelSample.Attribute("number").Value),
                                IsExclude   = xelSample.Attribute("excluded") != null ? Convert.ToBoolean(xelSample.Attribute("excluded").Value) : false,
                                Remark      = xelSample.Element("remark") != null ? xelSample.Element("remark").Value : "",
                                SampleSetID = newSampleSet.SampleGroupID
                            };
                            newLot.samples.Add(newSamp);

                            foreach (XElement xelPropEntry in xelSample.Elements("prop"))
                            {
                                // Example: a prop declared third in the lot has DisplayOrder 2, so
                                // its entries get RequestedPropertyID 2. If a sample names a prop
                                // that the lot does not declare, Find returns null and reading
                                // DisplayOrder throws, which ends the reading at this lot.
                                DataClasses.SamplePropertyEntry newPropEntry = new DataClasses.SamplePropertyEntry
                                {
                                    RequestedPropertyID = newLot.requestedProperties.Find(x => x.PropertyName == xelPropEntry.Attribute("name").Value).DisplayOrder,
                                    SampleID = newSamp.SampleID,
                                    EntryValue = xelPropEntry.Value
                                };
                                newLot.samplePropEntries.Add(newPropEntry);
                            }
                        }
                    }

                    // The lot is added only after all its labs and samples have parsed.
                    importedData.Add(newLot);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Exception Thrown Importing XML file: " + err.ToString());
            }
        }

        /// <summary>
        /// Writes one imported lot and its flagged labs to the database. It finds or inserts the
        /// lot and merges the requested properties. Then, for each flagged lab, it finds or inserts
        /// the lab and the sample set, saves the samples, reads them back to learn their IDs, and
        /// saves the property entries under those IDs. UpdateValidationState calls it once the
        /// decisions for a lot are complete.
        /// </summary>
        public void SaveLot(int lotIndexToSave)
        {
            FullLotData lotToSave = importedData[lotIndexToSave];
            // Returns without writing anything when no lab is flagged, which includes a lot with
            // no Lab elements.
            if (!lotToSave.doSaveForLabInd.Contains(true))
                return;

            if (existingLots.Exists(x => x.ProjectID == lotToSave.lot.ProjectID
                                      && x.ItemName == lotToSave.lot.ItemName
                                      && x.LotName == lotToSave.lot.LotName))
            {
                lotToSave.lot.LotID = existingLots.Find(x => x.ProjectID == lotToSave.lot.ProjectID
                                                          && x.ItemName  == lotToSave.lot.ItemName
                                                          && x.LotName   == lotToSave.lot.LotName).LotID;
            }
            else
            {
                // All later steps read lotToSave.lot.LotID, so after this call it must hold the
                // database ID of the new lot.
                dbAccess.InsertNewLot(ref lotToSave.lot);
            }

            // Built before the merge loop, because that loop overwrites DisplayOrder with the
            // stored value while the sample entries still carry the file's DisplayOrder.
            Dictionary<long, long> mapLoadedPropToPropID = lotToSave.requestedProperties.ToDictionary(x => x.DisplayOrder, v => v.PropertyID);

            List<DataClasses.RequestedProperty> existingRequestedProperties = new List<DataClasses.RequestedProperty>();
            dbAccess.GetRequestedPropInfoOnLotID(lotToSave.lot.LotID, ref existingRequestedProperties);

            // A property already requested for the lot takes the stored RequestedPropertyID and
            // DisplayOrder and replaces the stored entry. A new property gets -1 and is appended.
            // Stored properties that are absent from the file stay in the list passed to
            // UpdateLotSpecifications.
            foreach (var loadedProp in lotToSave.requestedProperties)
            {
                if (!existingRequestedProperties.Exists(existingProp => existingProp.PropertyID == loadedProp.PropertyID))
                {
                    loadedProp.RequestedPropertyID = -1;
                    existingRequestedProperties.Add(loadedProp);
                }
                else
                {
                    DataClasses.RequestedProperty existingProp = existingRequestedProperties.Find(x => x.PropertyID == loadedProp.PropertyID);
                    loadedProp.RequestedPropertyID = existingProp.RequestedPropertyID;
                    loadedProp.DisplayOrder = existingProp.DisplayOrder;
                    existingRequestedProperties[existingRequestedProperties.IndexOf(existingProp)] = loadedProp;
                }
            }

            dbAccess.UpdateLotSpecifications(lotToSave.lot, existingRequestedProperties);
            existingRequestedProperties.Clear();

            // Reloaded from the database because the appended properties still hold -1 in memory.
            dbAccess.GetRequestedPropInfoOnLotID(lotToSave.lot.LotID, ref existingRequestedProperties);

            // ToDictionary throws if two stored properties share a PropertyID.
            Dictionary<long, long> mapPropIDToReqProp = existingRequestedProperties.ToDictionary(x => x.PropertyID, v => v.RequestedPropertyID);

            // Remaps each entry's key from file position to database ID in two steps. Example: key
            // 2 (DisplayOrder) maps to PropertyID 42, and 42 maps to RequestedPropertyID 7, so the
            // entry gets 7. A missing key throws KeyNotFoundException.
            lotToSave.samplePropEntries.ForEach(x => x.RequestedPropertyID = mapPropIDToReqProp[mapLoadedPropToPropID[x.RequestedPropertyID]]);

            for (int i = 0; i < lotToSave.labs.Count; i++)
            {
                if (lotToSave.doSaveForLabInd[i])
                {
                    lotToSave.sampleSets[i].LotID = lotToSave.lot.LotID;
                    lotToSave.sampleSets[i].LotName = lotToSave.lot.LotName;

                    DataClasses.Lab labToSave = lotToSave.labs[i];
                    DataClasses.SampleSet sampleSetToSave = lotToSave.sampleSets[i];
                    // Samples belong to this lab when their SampleSetID equals the set's temporary
                    // SampleGroupID, which is still unchanged at this point. Entries follow their
                    // samples by temporary SampleID.
                    List<DataClasses.Sample> samplesToSave = lotToSave.samples.Where(x => x.SampleSetID == sampleSetToSave.SampleGroupID).ToList();
                    List<DataClasses.SamplePropertyEntry> samplePropEntriesToSave = lotToSave.samplePropEntries.Where(entry => samplesToSave.Exists(samp => samp.SampleID == entry.SampleID)).ToList();

                    // -1 marks a lab that was new when the file was read. labList is checked again
                    // because an earlier lab in this session may already have inserted it.
                    if (labToSave.LabID < 0)
                    {
                        if (labList.Exists(x => x.LabName == labToSave.LabName))
                            labToSave.LabID = labList.Find(x => x.LabName == labToSave.LabName).LabID;
                        else
                        {
                            long newLabID = labToSave.LabID;
                            dbAccess.InsertNewLab(labToSave.LabName, 0, ref newLabID);
                            labToSave.LabID = newLabID;
                            // Reloading lets later labs and lots find this lab by name instead of
                            // inserting it again.
                            dbAccess.GetLabList(ref labList);
                        }
                    }

                    sampleSetToSave.LotID = lotToSave.lot.LotID;
                    sampleSetToSave.LabID = labToSave.LabID;

                    // A stored sample set for the same lab and lot is reused, so the samples are
                    // added to it rather than to a new set.
                    if (existingSampleSets.Exists(x => x.LabID == sampleSetToSave.LabID
                                                    && x.LotID == sampleSetToSave.LotID))
                    {
                        sampleSetToSave.SampleGroupID = existingSampleSets.Find(x => x.LabID == sampleSetToSave.LabID
                                                                                  && x.LotID == sampleSetToSave.LotID).SampleGroupID;
                    }
                    else
                    {
                        long newSampleSetID = -1;
                        dbAccess.InsertNewSampleSet(sampleSetToSave.LotID, sampleSetToSave.LabID, ref newSampleSetID);
                        sampleSetToSave.SampleGroupID = newSampleSetID;
                    }

                    samplesToSave.ForEach(x => x.SampleSetID = sampleSetToSave.SampleGroupID);

                    // Taken before saving, while SampleID still holds the temporary value.
                    Dictionary<long, long> originalIDToSampleNumber = samplesToSave.ToDictionary(x => x.SampleID, x => x.Number);

                    dbAccess.SaveSamples(sampleSetToSave.SampleGroupID, samplesToSave);

                    // Resetting keeps these samples out of the SampleSetID match for later labs of
                    // this lot, whose temporary SampleGroupID could equal the database ID just
                    // assigned. The reload then reads the stored samples of the set into
                    // samplesToSave.
                    samplesToSave.ForEach(x => x.SampleSetID = -1);
                    dbAccess.GetSampleInfoOnSampleGroupID(sampleSetToSave.SampleGroupID, ref samplesToSave);

                    // Throws if the set holds two samples with the same Number, including samples
                    // saved earlier into a reused set.
                    Dictionary<long, long> sampleNumberToID = samplesToSave.ToDictionary(x => x.Number, v => v.SampleID);

                    // Example: an entry with temporary SampleID 15, whose sample has Number 3,
                    // where stored sample 3 has ID 880, gets SampleID 880.
                    samplePropEntriesToSave.ForEach(x => x.SampleID = sampleNumberToID[originalIDToSampleNumber[x.SampleID]]);
                    dbAccess.SaveSamplePropertyEntries(sampleSetToSave.SampleGroupID, samplePropEntriesToSave);
                    // Resetting keeps these entries out of the SampleID match for later labs,
                    // whose temporary sample IDs could equal the database IDs just assigned.
                    samplePropEntriesToSave.ForEach(x => x.SampleID = -1);
                }
            }
        }

        /// <summary>
        /// Uses the same ProjectID, ItemName and LotName match as SaveLot, against the lot list
        /// read in the constructor.
        /// </summary>
        private bool DoesLotExist(int lotIndexToSave)
        {
            DataClasses.Lot checkLot = importedData[lotIndexToSave].lot;
            return existingLots.Exists(x => x.ProjectID == checkLot.ProjectID
                                         && x.ItemName == checkLot.ItemName
                                         && x.LotName == checkLot.LotName);
        }

        /// <summary>
        /// Builds the list of steps in lot order. A lot not in the database gives one lot event. A
        /// stored lot gives one lab event per lab, or a single skip-only lot event when its
        /// property check fails. It clears the save flags of rejected lots, so it must run after
        /// LoadXMLData and before any SaveLot.
        /// </summary>
        private void PrepareAllValidation()
        {
            validationEventIndex = 0;
            allValidationEvents = new List<ValidationEvent>();

            for (int lotIndex = 0; lotIndex < importedData.Count; lotIndex++)
            {
                FullLotData currLot = importedData[lotIndex];
                if (DoesLotExist(lotIndex))
                {
                    string displayString = "Checking Lot: \"" + currLot.lot.ProjectID
                                                     + "\": \"" + currLot.lot.ItemName
                                                     + "\": \"" + currLot.lot.LotName
                                                     + "\"\r\n";

                    List<DataClasses.RequestedProperty> existingProperties = new List<DataClasses.RequestedProperty>();
                    dbAccess.GetRequestedPropInfoOnLotID(existingLots.Find(x => x.ProjectID == currLot.lot.ProjectID
                                                                          && x.ItemName == currLot.lot.ItemName
                                                                          && x.LotName == currLot.lot.LotName).LotID, ref existingProperties);

                    // missingProperty becomes true when any imported property is not already
                    // requested for the stored lot, and true rejects the whole lot. A property
                    // unknown to the database has PropertyID -1 and never matches.
                    bool missingProperty = false;
                    for (int propInd = 0; propInd < currLot.requestedProperties.Count; propInd++)
                    {
                        displayString += "Checking Property: \"" + currLot.requestedProperties[propInd].PropertyName + "\" \r\n";
                        if (!existingProperties.Exists(x => x.PropertyID == currLot.requestedProperties[propInd].PropertyID))
                        {
                            missingProperty = true;
                            displayString += "Property does not exist in local database \r\n";
                        }
                    }

                    if (missingProperty)
                    {
                        displayString += "Imported lot failed property validation! Cannot import lot \r\n";
                        // Clearing every flag makes any SaveLot call for this lot return at once.
                        for (int labInd = 0; labInd < currLot.doSaveForLabInd.Count; labInd++)
                            currLot.doSaveForLabInd[labInd] = false;

                        // Accept is disabled, so skipping is the only way past a rejected lot.
                        ValidationEvent newEvent = new ValidationEvent
                        {
                            lotIndex = lotIndex,

                            labIndex = -1,

                            newLotEvent = true,
                            isLabEvent = false,

                            activateAccept = false,
                            activateSkip = true,

                            OutputString = displayString
                        };
                        allValidationEvents.Add(newEvent);
                    }
                    else
                    {
                        for (int labIndex = 0; labIndex < currLot.labs.Count; labIndex++)
                        {
                            // displayString keeps growing, so each lab event also lists the labs
                            // checked before it. Example: with labs A and B, the second event's
                            // text names both A and B.
                            displayString += "Checking Lab: \"" + currLot.labs[labIndex].LabName + "\" \r\n";
                            // Only the first lab of a lot starts a new section of the log.
                            ValidationEvent newLabEvent = new ValidationEvent
                            {
                                lotIndex = lotIndex,

                                labIndex = labIndex,

                                newLotEvent = labIndex == 0,
                                isLabEvent = true,

                                activateAccept = true,
                                activateSkip = true,

                                OutputString = displayString + "Import this lab? \r\n"
                            };
                            allValidationEvents.Add(newLabEvent);
                        }
                    }
                }
                else //The Lot deos not already exist in the database!
                {
                    // A new lot is accepted or skipped as a whole; all its lab flags stay true, so
                    // accepting saves every lab.
                    ValidationEvent newLotEvent = new ValidationEvent
                    {
                        lotIndex = lotIndex,

                        labIndex = -1,

                        newLotEvent = true,
                        isLabEvent = false,

                        activateAccept = true,
                        activateSkip = true,

                        OutputString = "Checking Lot: \"" + currLot.lot.ProjectID
                                                 + "\": \"" + currLot.lot.ItemName
                                                 + "\": \"" + currLot.lot.LotName
                                                 + "\"\r\n"
                    };

                    newLotEvent.OutputString += "Lot is new.\r\n";
                    newLotEvent.OutputString += "If you proceed, a new Import Lot will be added to the database.\r\n";
                    newLotEvent.OutputString += "Import this Lot, Skip this lot, or Cancel Import session? \r\n";

                    allValidationEvents.Add(newLotEvent);
                }
            }
        }

        /// <summary>
        /// Applies the user's answer to the current event and saves a lot once its last decision is
        /// in. Then it shows the next event, or closes the form after the last one.
        /// </summary>
        private void UpdateValidationState(bool accepted)
        {
            //save or ignore current item (lot or lab)
            ValidationEvent currEvent = allValidationEvents[validationEventIndex];
            if (currEvent.isLabEvent)
            {
                if (!accepted)
                    importedData[currEvent.lotIndex].doSaveForLabInd[currEvent.labIndex] = false;

                // After the last lab of a lot, the lot is saved whatever the answer to this lab
                // was. SaveLot writes only the flagged labs and returns early if all of them were
                // skipped.
                if ((currEvent.labIndex + 1) >= importedData[currEvent.lotIndex].labs.Count)
                    SaveLot(currEvent.lotIndex);
            }
            else
            {
                // Skipping a lot event writes nothing for that lot.
                if (accepted)
                    SaveLot(currEvent.lotIndex);
            }

            //iterate event Index
            validationEventIndex++;

            //if iteration reaches the end of the validation event list, close the import form
            if (validationEventIndex >= allValidationEvents.Count)
            {
                Close();
            }
            else
            {
                ValidationEvent nextEvent = allValidationEvents[validationEventIndex];

                //If the next event is a new lot event, add a divider to the text
                if (nextEvent.newLotEvent)
                {
                    // The last event text of the finished lot goes on top of the history, so the
                    // log shows the event now in question, then the newest finished lot, then
                    // older ones.
                    workingLotStringHistory = "\r\n \r\n---------------------------------------------------------------\r\n \r\n"
                                                + currEvent.OutputString + workingLotStringHistory;
                }

                textBoxLog.Text = nextEvent.OutputString + workingLotStringHistory;
                if (nextEvent.isLabEvent)
                {
                    buttonAccept.Text = "Import this Lab";
                    buttonSkip.Text = "Skip this Lab";
                    checkBoxDoForAll.Text = "Do this for all Labs";
                }
                else
                {
                    buttonAccept.Text = "Import this Lot";
                    buttonSkip.Text = "Skip this Lot";
                    checkBoxDoForAll.Text = "Do this for all new Lots";
                }
                // Each button is hidden and disabled together, as happens to Accept for a lot that
                // failed property validation.
                buttonAccept.Visible = buttonAccept.Enabled = nextEvent.activateAccept;
                buttonSkip.Visible = buttonSkip.Enabled = nextEvent.activateSkip;
            }
            // Refresh repaints the form at once, including between the repeated calls of a
            // do-for-all loop.
            Refresh();

        }

        /// <summary>
        /// With the box checked, accepts every following event of the same kind as the current one,
        /// lab or lot, until the kind changes or the list ends. Accepting labs this way continues
        /// across lots.
        /// </summary>
        private void ButtonAccept_Click(object sender, EventArgs e)
        {
            if (!checkBoxDoForAll.Checked)
            {
                UpdateValidationState(true);
                return;
            }

            //if "do for all"
            bool isLabEvent = allValidationEvents[validationEventIndex].isLabEvent;
            // The Count check comes first, so the list is not indexed after the last event has
            // been handled and the form is closing.
            while (allValidationEvents.Count > validationEventIndex
                && isLabEvent == allValidationEvents[validationEventIndex].isLabEvent)
            {
                UpdateValidationState(true);
            }
        }

        /// <summary>
        /// Works like the Accept handler, except that skipping labs for all stops at the first lab
        /// of the next lot, so it affects only the rest of the current lot.
        /// </summary>
        private void ButtonSkip_Click(object sender, EventArgs e)
        {
            if (!checkBoxDoForAll.Checked)
            {
                UpdateValidationState(false);
                return;
            }

            //if "do for all"
            bool isLabEvent = allValidationEvents[validationEventIndex].isLabEvent;
            while (allValidationEvents.Count > validationEventIndex
                && isLabEvent == allValidationEvents[validationEventIndex].isLabEvent)
            {
                UpdateValidationState(false);
                if (isLabEvent && allValidationEvents.Count > validationEventIndex
                    && allValidationEvents[validationEventIndex].newLotEvent)
                    break;
            }
        }

        /// <summary>
        /// Closing ends the session; lots saved by earlier answers stay in the database.
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Behaves the same as the Close button.
        /// </summary>
        private void ButtonCancelSession_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
