/*
 * Writes the chosen sample sets to an indented XML exchange file. The root element carries a
 * version attribute and a comment, followed by one lot element per distinct lot. Each lot element
 * holds its requested-property definitions and then one lab element per sample set, with that
 * set's samples and entry values. The tag names, the version and the comment come from members
 * inherited from XmlNameTags. All data is read through IDatabaseInterface methods that fill lists
 * passed by ref. The constructor only stores its arguments; RunExport does all the work.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace FENREMEX
{
    class ExportFile : XmlNameTags
    {
        private readonly string outputFileName;
        private readonly List<DataClasses.SampleSet> sampleSetsToExport;
        private readonly IDatabaseInterface dbAccess;

        public ExportFile(string fileName, List<DataClasses.SampleSet> exportSampleSets, IDatabaseInterface databaseAccess)
        {
            this.outputFileName = fileName;
            this.sampleSetsToExport = exportSampleSets;
            this.dbAccess = databaseAccess;
        }

        public void RunExport()
        {
            // FileMode.Create overwrites a file that already exists at that path.
            // The using block closes the writer and its file even when a lookup below throws.
            using (XmlTextWriter textWriter = new XmlTextWriter(new StreamWriter(new FileStream(outputFileName, FileMode.Create))))
            {
                textWriter.Formatting = Formatting.Indented;
                textWriter.Indentation = 4;
                // true makes the XML declaration carry standalone="yes".
                textWriter.WriteStartDocument(true);
                textWriter.WriteStartElement(this.nameJALTENO);
                textWriter.WriteAttributeString(nameVersion, version);
                textWriter.WriteComment(comment);

                // Runs one database lookup per sample set, even when several sets share a lot.
                List<DataClasses.Lot> lots = new List<DataClasses.Lot>();
                sampleSetsToExport.ForEach(x =>
                    {
                        DataClasses.Lot lot = new DataClasses.Lot();
                        dbAccess.GetLotInfoOnID(x.LotID, ref lot);
                        lots.Add(lot);
                    });
                // Keeps the first Lot for each LotID, in order of first appearance. For sets with
                // LotIDs 3, 5, 3 this makes three lookups and leaves lots [3, 5].
                lots = lots.GroupBy(x => x.LotID).Select(group => group.First()).ToList();
                foreach (DataClasses.Lot currLot in lots)
                {
                    // Each lot receives only its own sets, in the order they had in the input list.
                    ExportLot(currLot, sampleSetsToExport.Where(x => x.LotID == currLot.LotID).ToList(), textWriter);
                }
                textWriter.WriteEndElement();
                // Closing the writer flushes the output and closes the underlying stream, and only
                // then is the file complete.
                textWriter.Close();
            }
        }

        private bool ExportLot(DataClasses.Lot lot, List<DataClasses.SampleSet> sampleSets, XmlTextWriter writer)
        {
            writer.WriteStartElement(xmlNameLot);
            writer.WriteAttributeString(xmlNameProjid, lot.ProjectID);
            writer.WriteAttributeString(xmlNameItemname, lot.ItemName);
            writer.WriteAttributeString(xmlNameLotname, lot.LotName);
            if (!string.IsNullOrWhiteSpace(lot.ProjectName))
            {
                writer.WriteElementString(xmlNameProjname, lot.ProjectName);
            }
            if (!string.IsNullOrWhiteSpace(lot.ProjectNr))
            {
                writer.WriteElementString(xmlNameProjnr, lot.ProjectNr);
            }
            // Always true, so the element is always written.
            if (!string.IsNullOrWhiteSpace(lot.IsAB0811.ToString()))
            {
                writer.WriteElementString(xmlNameAB0811, lot.IsAB0811.ToString());
            }
            // Loaded once per lot and shared by the property definitions and by ExportLabs, which
            // needs it to turn entry IDs into property names.
            List<DataClasses.RequestedProperty> requestedProp = new List<DataClasses.RequestedProperty>();
            dbAccess.GetRequestedPropInfoOnLotID(lot.LotID, ref requestedProp);
            ExportRequestedProperties(requestedProp, writer);
            ExportLabs(sampleSets, requestedProp, writer);
            writer.WriteEndElement();
            return true;
        }

        private bool ExportRequestedProperties(List<DataClasses.RequestedProperty> requestedProp, XmlTextWriter writer)
        {
            foreach (DataClasses.RequestedProperty req in requestedProp)
            {
                writer.WriteStartElement("prop");
                writer.WriteAttributeString("name", req.PropertyName);
                // A long never gives a blank string, so the critical level is always written.
                if (!string.IsNullOrWhiteSpace(req.CriticalLevel.ToString()))
                {
                    writer.WriteElementString(xmlNameCat, req.CriticalLevel.ToString());
                }
                if (!string.IsNullOrWhiteSpace(req.TargetType))
                {
                    writer.WriteElementString(xmlNameTargettype, (req.TargetType == "+/-dev" ? "alldev" : req.TargetType));
                }
                // A null value gives an empty string and the element is skipped. A value uses the
                // current culture's decimal separator, so 1.5 can come out as "1,5".
                if (!string.IsNullOrWhiteSpace(req.TargetValue.ToString()))
                {
                    writer.WriteElementString(xmlNameTargetval, req.TargetValue.ToString());
                }
                if (!string.IsNullOrWhiteSpace(req.AllDev.ToString()))
                {
                    writer.WriteElementString(xmlNameAlldev, req.AllDev.ToString());
                }
                if (!string.IsNullOrWhiteSpace(req.HiVal.ToString()))
                {
                    writer.WriteElementString(xmlNameHival, req.HiVal.ToString());
                }
                if (!string.IsNullOrWhiteSpace(req.LoVal.ToString()))
                {
                    writer.WriteElementString(xmlNameLoval, req.LoVal.ToString());
                }
                if (!string.IsNullOrWhiteSpace(req.EstimatedNr.ToString()))
                {
                    writer.WriteElementString(xmlNameEstnr, req.EstimatedNr.ToString());
                }
                writer.WriteEndElement();
            }
            return true;
        }

        /// <summary>
        /// Writes one lab element per sample set, so two sets of the same lab within one lot
        /// produce two lab elements with the same name.
        /// </summary>
        private bool ExportLabs(List<DataClasses.SampleSet> sampleSets, List<DataClasses.RequestedProperty> requestedProps, XmlTextWriter writer)
        {
            foreach (DataClasses.SampleSet sampleSet in sampleSets)
            {
                writer.WriteStartElement(xmlNameLab);
                writer.WriteAttributeString("name", sampleSet.LabName);
                List<DataClasses.Sample> sampleList = new List<DataClasses.Sample>();
                List<DataClasses.SamplePropertyEntry> sampleEntries = new List<DataClasses.SamplePropertyEntry>();
                // The samples and all entries of the group are fetched once, and the entries are
                // then filtered per sample below.
                dbAccess.GetSampleInfoOnSampleGroupID(sampleSet.SampleGroupID, ref sampleList);
                dbAccess.GetSampleEntriesOnSampleGroupID(sampleSet.SampleGroupID, ref sampleEntries);
                foreach (DataClasses.Sample samp in sampleList)
                {
                    writer.WriteStartElement(xmlNameSample);
                    writer.WriteAttributeString(xmlNameSnr, samp.Number.ToString());
                    if (samp.IsExclude)
                    {
                        writer.WriteAttributeString(xmlNameExclude, samp.IsExclude.ToString());
                    }
                    foreach (var entry in sampleEntries.Where(x => x.SampleID == samp.SampleID))
                    {
                        writer.WriteStartElement("prop");
                        // Each entry's RequestedPropertyID must belong to this lot's requested
                        // properties. If it does not, Find returns null and reading PropertyName
                        // throws.
                        writer.WriteAttributeString("name", requestedProps.Find(x => x.RequestedPropertyID == entry.RequestedPropertyID).PropertyName);
                        // WriteString escapes markup characters, so raw entry text cannot break
                        // the XML.
                        writer.WriteString(entry.EntryValue);
                        writer.WriteEndElement();
                    }
                    // The remark is written after the prop elements of the sample.
                    if (!string.IsNullOrWhiteSpace(samp.Remark))
                    {
                        writer.WriteElementString(xmlNameRemark, samp.Remark);
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            return true;
        }
    }
}
