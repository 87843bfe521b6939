/*
 * Names the elements and attributes of the XML exchange file. ExportFile writes them; FormImport
 * reads the same names back as literals, so a value changed here must change there too.
 */
namespace FENREMEX
{
    /// <summary>
    /// Each name is a protected readonly instance field, so it is reached only through a subclass
    /// instance and is fixed once the object is built.
    /// </summary>
    class XmlNameTags
    {
        protected readonly string nameJALTENO = "JALTENO";
        protected readonly string nameVersion = "version";
        /// <summary>
        /// Both version and comment take their text from ConfigurationInformation.jaltenoVersion,
        /// so the file carries the version of the program that wrote it.
        /// </summary>
        protected readonly string version = ConfigurationInformation.jaltenoVersion;
        protected readonly string comment = "Lots, requested properties, labs and samples exported by JALTENO " + ConfigurationInformation.jaltenoVersion;

        protected readonly string xmlNameLot = "Lot";
        protected readonly string xmlNameProjid = "projectID";
        protected readonly string xmlNameItemname = "itemname";
        protected readonly string xmlNameLotname = "lotname";
        protected readonly string xmlNameProjname = "projectname";
        protected readonly string xmlNameProjnr = "projectnumber";
        protected readonly string xmlNameAB0811 = "abtbl0811";
        protected readonly string xmlNameCat = "cat";
        protected readonly string xmlNameTargettype = "targettype";
        /// <summary>
        /// The written names can differ from the field names: target values appear as "tv" and this
        /// field as "dev".
        /// </summary>
        protected readonly string xmlNameTargetval = "tv";
        protected readonly string xmlNameAlldev = "dev";
        protected readonly string xmlNameHival = "hival";
        protected readonly string xmlNameLoval = "loval";
        protected readonly string xmlNameEstnr = "estnr";
        protected readonly string xmlNameLab = "Lab";
        protected readonly string xmlNameSample = "Sample";
        /// <summary>
        /// A sample's number is written under "number".
        /// </summary>
        protected readonly string xmlNameSnr = "number";
        protected readonly string xmlNameExclude = "excluded";
        protected readonly string xmlNameRemark = "remark";
    }
}
