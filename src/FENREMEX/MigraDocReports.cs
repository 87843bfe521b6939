/*
 * Turns sample sets and their laboratory entries into PDF report pages with MigraDoc.
 * InitializeReportDoc creates the shared workingDocument, each Do* report method appends its own
 * sections to it, and SaveDocument renders and writes the file, so calls must come in that order.
 * Report methods fetch samples and entries through IDatabaseInterface, drop pay-ignored and
 * non-numeric entries with CalculatePayFactor, compute statistics and pay factors, and lay the
 * results out as tables, MigraDoc charts or ZedGraph images. The two random sampling methods work
 * apart from workingDocument: they lay a sample list out on narrow pages of one document and use
 * PDFsharp to draw several of those pages into the body of each page of a second, framing
 * document. DefineStyles must run on any document before the mainFontName and mainFontBoldName
 * styles are used, and PrepMainHeader gives every section the same version, date, page and agency
 * header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using System.Diagnostics;
using MigraDoc.DocumentObjectModel;
using MigraDoc.DocumentObjectModel.Tables;
using MigraDoc.DocumentObjectModel.Shapes.Charts;
using MigraDoc.Rendering;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;

namespace FENREMEX
{
    /// <summary>
    /// Keeps one report document between InitializeReportDoc and SaveDocument; every report method
    /// that writes to workingDocument fails with a null reference if InitializeReportDoc has not
    /// run first.
    /// </summary>
    class MigraDocReports
    {
        /// <summary>
        /// Shared target of the report methods; InitializeReportDoc replaces it with a new document
        /// rather than clearing it, and SaveDocument renders whatever sections it holds at that
        /// moment.
        /// </summary>
        private Document workingDocument;

        #region Variables
        /// <summary>
        /// Names of the styles used for body text. They point at MigraDoc's built-in Heading1 and
        /// Heading2 styles, which DefineStyles turns into 12-point black text, regular and bold, so
        /// they work as plain text styles.
        /// </summary>
        public String mainFontName;
        public String mainFontBoldName;

        /// <summary>
        /// Printed at the left of the first header line by PrepMainHeader.
        /// </summary>
        public String jaltenoVersion;
        /// <summary>
        /// Read from application settings once, in the constructor; PrepMainHeader centres it under
        /// the version line, so a settings change only shows in reports built by a new instance.
        /// </summary>
        public String agency;
        /// <summary>
        /// Border width given to the header and project information tables; with 0.0 those tables
        /// print without visible grid lines.
        /// </summary>
        public Double defaultTableEdgeWidth;
        /// <summary>
        /// Printed inside the bordered box that heads every framing page of the random sampling
        /// schedules.
        /// </summary>
        public String randomSampleWarningText;
        #endregion // Variables

        #region Constructor
        /// <summary>
        /// Sets style names, header text and border defaults only; no document exists yet, so
        /// InitializeReportDoc is still needed before any report method.
        /// </summary>
        public MigraDocReports()
        {
            PdfFontResolver.Install();
            mainFontName = "Heading1";
            mainFontBoldName = "Heading2";

            jaltenoVersion = String.Format("QL-PAY 7, build {0}", ConfigurationInformation.jaltenoVersion);
            agency = FENREMEX.Properties.Settings.Default.stringOrganizationName;
            defaultTableEdgeWidth = 0.0;

            randomSampleWarningText = "Copies of this information SHALL NOT be given to the contractor. The " + 
                "random sampling time and location for any sample should not be given to the contractor until just " +
                "prior to the time when he is to obtain the sample. All samples should be obtained in the presence " +
                "of the engineer or other CYLAVIK personnel.";
        }
        #endregion // Constructor

        #region Present
        /// <summary>
        /// Must be called before the report methods and again for each new report, because those
        /// methods only append sections and never remove earlier ones.
        /// </summary>
        public void InitializeReportDoc()
        {
            // Initialize doc for sections
            workingDocument = new Document();
            // Define the styles
            DefineStyles(workingDocument);
        }

        /// <summary>
        /// Layout happens inside RenderDocument, so sections added after this call are not in the
        /// file, and an existing file at filePath is overwritten.
        /// </summary>
        public void SaveDocument(string filePath)
        {
            // Create our pdf renderer for printing and saving
            PdfDocumentRenderer pdfRenderer = new PdfDocumentRenderer();
            pdfRenderer.Document = workingDocument;
            // Print to the pdf
            pdfRenderer.RenderDocument();
            // Save to file path
            pdfRenderer.PdfDocument.Save(filePath);
        }
        #endregion

        #region Test Stuff
        /// <summary>
        /// Builds a document separate from workingDocument to check that headers repeat over many
        /// pages: two sections of 400 one-word paragraphs each, the first also carrying the project
        /// table in its header. It then writes test.pdf to the working directory and opens it.
        /// </summary>
        public void DoTestDoc(DataClasses.SampleSet set)
        {
            // Create a document
            Document testDoc = new Document();
            testDoc.Info.Title = "testdoc";

            // Add a section
            testDoc.AddSection();
            // Define the styles
            DefineStyles(testDoc);
            // Set the section page setup
            testDoc.LastSection.PageSetup = testDoc.DefaultPageSetup.Clone();
            // Prepare the main header with agency and such
            PrepMainHeader(testDoc.LastSection);

            // The header already holds the version row and agency paragraph from PrepMainHeader,
            // so the project table is appended beneath them.
            HeaderFooter mainHeader = testDoc.LastSection.Headers.Primary;

            // Make room for the header
            testDoc.LastSection.PageSetup.TopMargin = "3.5cm";

            // Get the project details
            Table setInfoTable = mainHeader.AddTable();
            // GetSetInfo measures the text width from this section's page setup, so the cloned
            // setup must be assigned before this call.
            GetSetInfo(testDoc.LastSection, set, testDoc.Styles[mainFontName], ref setInfoTable);

            // Make sure this multipage thing works
            for (int i = 0; i < 400; i++)
            {
                testDoc.LastSection.AddParagraph("test");
            }

            // The second section gets PrepMainHeader again but not the project table, so its pages
            // show only the version, page and agency lines.
            testDoc.AddSection();
            // Set the section page setup
            testDoc.LastSection.PageSetup = testDoc.DefaultPageSetup.Clone();
            // Prepare the main header with agency and such
            PrepMainHeader(testDoc.LastSection);

            for (int i = 0; i < 400; i++)
            {
                testDoc.LastSection.AddParagraph("boop");
            }

            // Create the pdf renderer
            PdfDocumentRenderer pdfRenderer = new PdfDocumentRenderer();
            pdfRenderer.Document = testDoc;
            pdfRenderer.RenderDocument();

            // A relative name, resolved against the process working directory; an existing
            // test.pdf there is replaced.
            string filename = "test.pdf";
            pdfRenderer.PdfDocument.Save(filename);
            // Starting a process on a file path opens it in the program associated with PDF files.
            UtilityClasses.OpenDocument(filename);
        }
        #endregion // Test Stuff

        #region Random Sampling
        public void InitializeRandomSampleDoc()
        {

        }

        /// <summary>
        /// Produces a printable schedule of randomized quantities. The list of sample numbers and
        /// quantities is laid out on pages exactly as tall as the body of a framing page and two
        /// list columns wide, then three such pages are drawn side by side on every framing page,
        /// below a header with project details and the warning box. For example, seven list pages
        /// need ceil(7 / 3) = 3 sheets: list pages 1 to 3 on the first sheet, 4 to 6 on the second
        /// and 7 alone on the third. The PDF is written as test.pdf in the working directory and
        /// opened.
        /// </summary>
        public void DoRandomSamplesByQuantity(DataClasses.SampleSet set, double itemQuantity, double sampleInterval, string sampleUnits, List<double> results)
        {
            // One document holds the sample list on narrow pages, the other holds the framing pages
            Document listDoc = new Document();
            // Both documents receive the same styles. frameDoc's enlarged margins leave room for
            // the header table and warning box, and the list page height is derived from them
            // further down, so changing one without the other misaligns the list.
            Document frameDoc = new Document();
            DefineStyles(listDoc);
            DefineStyles(frameDoc);
            // 4.4 cm holds the three-row project table plus the warning box in the header; the
            // body left below it is where the list pages are drawn.
            frameDoc.DefaultPageSetup.TopMargin = "4.4cm";
            frameDoc.DefaultPageSetup.BottomMargin = "3cm";

            // Header with the project details
            Section section = frameDoc.AddSection();
            section.PageSetup = frameDoc.DefaultPageSetup.Clone();
            // Casting MigraDoc units to float gives points, so textWidth is the usable width in
            // points; e.g. a 595 pt page with 71 pt side margins leaves 453 pt.
            double textWidth = (float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin;
            Table headerTable = section.Headers.Primary.AddTable();
            headerTable.AddColumn();
            headerTable.AddColumn();
            // Two-thirds and one-third split, the same layout GetSetInfo uses in the other
            // reports.
            headerTable.Columns[0].Width = textWidth * (2.0 / 3.0);
            headerTable.Columns[1].Width = textWidth * (1.0 / 3.0);
            headerTable.AddRow(); headerTable.AddRow(); headerTable.AddRow();
            headerTable.Rows[0].Cells[0].AddParagraph(String.Format("Project Name: {0}", set.ProjectName));
            headerTable.Rows[0].Cells[1].AddParagraph(String.Format("Item Number: {0}", set.ItemName));
            headerTable.Rows[1].Cells[0].AddParagraph(String.Format("Project Number: {0}", set.ProjectNumber));
            // The units shown are the caller's sampleUnits string, not anything stored on the set.
            headerTable.Rows[1].Cells[1].AddParagraph(String.Format("Item Units: {0}", sampleUnits));
            // ToString uses the current culture, so the decimal separator follows the machine
            // settings.
            headerTable.Rows[2].Cells[0].AddParagraph(String.Format("Sample Interval: {0}", sampleInterval.ToString()));
            headerTable.Rows[2].Cells[1].AddParagraph(String.Format("Item Quantity: {0}", itemQuantity.ToString()));

            // Warning box below the project details
            section.Headers.Primary.AddParagraph("  \r\n  ");
            // Added to the header, so the warning box repeats at the top of every framing page.
            Table warningTable = section.Headers.Primary.AddTable();
            warningTable.AddColumn();
            warningTable.Columns[0].Width = textWidth;
            warningTable.Borders.Color = Colors.Black;
            warningTable.Borders.Width = "0.8mm";
            // Distance pads the text 5 mm inside the 0.8 mm border.
            warningTable.Borders.Distance = "5mm";
            warningTable.AddRow();
            warningTable.Rows[0].Cells[0].AddParagraph(randomSampleWarningText);

            // Each list column is a sixth of the text width
            double colWidth = textWidth / 6.0;

            // The list pages are as big as the body of a framing page
            Section listSection = listDoc.AddSection();
            // The list section works on a clone, so listDoc.DefaultPageSetup keeps its default
            // size and margins; the drawing code below relies on that unchanged default.
            listSection.PageSetup = listDoc.DefaultPageSetup.Clone();
            // With zero margins the whole list page is table, so its rectangle can be placed
            // directly onto the framing page body.
            listSection.PageSetup.TopMargin = listSection.PageSetup.LeftMargin = listSection.PageSetup.RightMargin = listSection.PageSetup.BottomMargin = "0cm";
            // Example: an 842 pt tall frame page with a 125 pt top and 85 pt bottom margin gives
            // list pages 632 pt tall, exactly the body height, so each list page ends where the
            // frame body ends.
            listSection.PageSetup.PageHeight = (float)frameDoc.DefaultPageSetup.PageHeight - (float)frameDoc.DefaultPageSetup.TopMargin - (float)frameDoc.DefaultPageSetup.BottomMargin;
            // Two columns of one-sixth text width each, so three list pages side by side fill the
            // whole text width.
            listSection.PageSetup.PageWidth = 2 * colWidth;

            Table listTable = listSection.AddTable();
            // Both the number and the quantity are centred in their columns.
            listTable.Format.Alignment = ParagraphAlignment.Center;
            listTable.AddColumn();
            listTable.AddColumn();
            Row listHeader = listTable.AddRow();
            // A heading row repeats at the top of every list page, so each of the three strips on
            // a sheet has its own column titles.
            listHeader.HeadingFormat = true;
            listHeader.Cells[0].AddParagraph("Sample\r\nNumber");
            listHeader.Cells[1].AddParagraph("Randomized\r\nQuantity");
            // Sample numbers are 1-based positions in results, not values taken from the set.
            for (int i = 0; i < results.Count; i++)
            {
                Row row = listTable.AddRow();
                row.Cells[0].AddParagraph((i + 1).ToString());
                // Quantities are rounded up to whole units and printed without decimals: 123.2
                // becomes 124, and 123.0 stays 123.
                row.Cells[1].AddParagraph(((long)Math.Ceiling(results[i])).ToString());
            }

            // Lay out the list to find how many pages it takes
            DocumentRenderer listRenderer = new DocumentRenderer(listDoc);
            // Formatting the list first yields its page count, which decides how many framing
            // pages are needed.
            listRenderer.PrepareDocument();
            int listPages = listRenderer.FormattedDocument.PageCount;
            // Three list pages per sheet; an empty results list still gives one list page holding
            // the heading row, hence one sheet.
            int sheets = (int)Math.Ceiling(listPages / 3.0);

            // One framing page for every three list pages
            frameDoc.LastSection.AddParagraph(" ");
            // Adds sheets − 1 page breaks, each followed by a one-space paragraph, so frameDoc has
            // exactly one page per sheet and every page shows the header.
            for (int i = 0; i < sheets - 1; i++)
            {
                frameDoc.LastSection.AddPageBreak();
                frameDoc.LastSection.AddParagraph(" ");
            }
            DocumentRenderer frameRenderer = new DocumentRenderer(frameDoc);
            // Prepared separately so that single pages can be drawn with RenderPage onto the
            // PDFsharp pages below.
            frameRenderer.PrepareDocument();

            // Blank output pages, one per sheet, in PDFsharp's default page size; neither MigraDoc
            // document is saved directly.
            PdfDocument pdf = new PdfDocument();
            for (int i = 0; i < sheets; i++)
                pdf.AddPage();

            // Draw each framing page, then three list pages side by side in its body
            XGraphics gfx = null;
            // Walks the list pages in order; page / 3 picks the sheet and page % 3 the strip on
            // that sheet.
            for (int page = 0; page < listPages; page++)
            {
                XGraphicsContainer container;
                // The first strip of each sheet opens a new XGraphics for that sheet and draws the
                // framing page underneath; strips 2 and 3 reuse the same gfx.
                if (page % 3 == 0)
                {
                    gfx = XGraphics.FromPdfPage(pdf.Pages[page / 3]);
                    // listDoc's default setup was never altered, so this is the full default page
                    // size, used as both source and target so the framing page is drawn at 1:1
                    // scale in points.
                    XRect frameRect = new XRect(0, 0, (double)listDoc.DefaultPageSetup.PageWidth, (double)listDoc.DefaultPageSetup.PageHeight);
                    container = gfx.BeginContainer(frameRect, frameRect, XGraphicsUnit.Point);
                    // RenderPage numbers pages from 1, so sheet k shows framing page k + 1.
                    frameRenderer.RenderPage(gfx, page / 3 + 1);
                    gfx.EndContainer(container);
                }
                // Strip position: the left margin plus two columns per earlier strip; e.g. with a
                // 71 pt margin and 75.5 pt columns, the third strip starts at 71 + 2 × 75.5 × 2 =
                // 373 pt. The top sits on the framing page's top margin, just under the header.
                XRect destRect = new XRect((double)frameDoc.DefaultPageSetup.LeftMargin + 2 * colWidth * (page % 3), (double)frameDoc.DefaultPageSetup.TopMargin,
                    colWidth * 2, (double)listDoc.DefaultPageSetup.PageHeight);
                XRect srcRect = new XRect(0, 0, colWidth * 2, (double)listDoc.DefaultPageSetup.PageHeight);
                // Source and target have the same width and height, so the container only moves
                // the list page's origin onto the strip without scaling it.
                container = gfx.BeginContainer(destRect, srcRect, XGraphicsUnit.Point);
                // List pages are also numbered from 1 in RenderPage.
                listRenderer.RenderPage(gfx, page + 1);
                gfx.EndContainer(container);
            }

            // Written to the working directory, replacing any earlier file of that name, then
            // opened with the associated program.
            pdf.Save("test.pdf");
            UtilityClasses.OpenDocument("test.pdf");
        }

        /// <summary>
        /// Produces the station-based schedule in the same two-document way as
        /// DoRandomSamplesByQuantity, but each list row has a sample number, a roadway station and
        /// a lateral offset, list pages are three columns wide and two of them share each framing
        /// page. Rows pair sampleDistanceLocations and sampleWidthLocations by position, and all
        /// strings are printed as given. For example, five list pages need ceil(5 / 2) = 3 sheets,
        /// the last one holding a single strip.
        /// </summary>
        public void DoRandomSamplesByStation(DataClasses.SampleSet set, string startLocation, string endLocation, string sampleInterval, string roadWidth, string lanes,
            bool isMetric, string liftPosition, List<string> sampleDistanceLocations, List<string> sampleWidthLocations)
        {
            // One document holds the sample list on narrow pages, the other holds the framing pages
            Document listDoc = new Document();
            Document frameDoc = new Document();
            DefineStyles(listDoc);
            DefineStyles(frameDoc);
            // Header with the project and roadway details
            Section section = frameDoc.AddSection();
            section.PageSetup = frameDoc.DefaultPageSetup.Clone();
            // Taller than in the quantity schedule because the project table here has five rows
            // instead of three. Set on the section, as the document's default setup is fixed.
            section.PageSetup.TopMargin = "5.2cm";
            section.PageSetup.BottomMargin = "3.1cm";
            double textWidth = (float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin;
            Table headerTable = section.Headers.Primary.AddTable();
            headerTable.AddColumn();
            headerTable.AddColumn();
            headerTable.Columns[0].Width = textWidth * (2.0 / 3.0);
            headerTable.Columns[1].Width = textWidth * (1.0 / 3.0);
            headerTable.AddRow(); headerTable.AddRow(); headerTable.AddRow(); headerTable.AddRow(); headerTable.AddRow();
            headerTable.Rows[0].Cells[0].AddParagraph(String.Format("Project Name: {0}", set.ProjectName));
            headerTable.Rows[0].Cells[1].AddParagraph(String.Format("Item Number: {0}", set.ItemName));
            headerTable.Rows[1].Cells[0].AddParagraph(String.Format("Project Number: {0}", set.ProjectNumber));
            // The unit label comes from isMetric alone; the station and width strings are printed
            // as passed, without conversion.
            headerTable.Rows[1].Cells[1].AddParagraph(String.Format("Item Units: {0}", (isMetric ? "meters" : "feet")));
            headerTable.Rows[2].Cells[0].AddParagraph(String.Format("Sample Interval: {0}", sampleInterval));
            // The lanes string appears both here and in the offset column title.
            headerTable.Rows[2].Cells[1].AddParagraph(String.Format("Lane: {0}", lanes));
            headerTable.Rows[3].Cells[0].AddParagraph(String.Format("Beginning Station: {0}", startLocation));
            headerTable.Rows[3].Cells[1].AddParagraph(String.Format("Width: {0}", roadWidth));
            headerTable.Rows[4].Cells[0].AddParagraph(String.Format("Ending Station: {0}", endLocation));
            headerTable.Rows[4].Cells[1].AddParagraph(String.Format("Lift Position: {0}", liftPosition));

            // Warning box below the project details
            section.Headers.Primary.AddParagraph("  \r\n  ");
            Table warningTable = section.Headers.Primary.AddTable();
            warningTable.AddColumn();
            warningTable.Columns[0].Width = textWidth;
            warningTable.Borders.Color = Colors.Black;
            warningTable.Borders.Width = "0.8mm";
            warningTable.Borders.Distance = "5mm";
            warningTable.AddRow();
            warningTable.Rows[0].Cells[0].AddParagraph(randomSampleWarningText);

            // Each list column is a sixth of the text width
            double colWidth = textWidth / 6.0;

            // The list pages are as big as the body of a framing page
            Section listSection = listDoc.AddSection();
            listSection.PageSetup = listDoc.DefaultPageSetup.Clone();
            listSection.PageSetup.TopMargin = listSection.PageSetup.LeftMargin = listSection.PageSetup.RightMargin = listSection.PageSetup.BottomMargin = "0cm";
            listSection.PageSetup.PageHeight = (float)section.PageSetup.PageHeight - (float)section.PageSetup.TopMargin - (float)section.PageSetup.BottomMargin;
            // Three columns of one-sixth text width, so two list pages side by side fill the text
            // width.
            listSection.PageSetup.PageWidth = 3 * colWidth;

            Table listTable = listSection.AddTable();
            listTable.Format.Alignment = ParagraphAlignment.Center;
            listTable.AddColumn();
            listTable.AddColumn();
            listTable.AddColumn();
            Row listHeader = listTable.AddRow();
            listHeader.HeadingFormat = true;
            listHeader.Cells[0].AddParagraph("Sample\r\nNumber");
            listHeader.Cells[1].AddParagraph("Roadway\r\nStation");
            // The offset heading carries the lanes text on its second line.
            listHeader.Cells[2].AddParagraph(String.Format("Offset\r\n{0}", lanes));
            // Stops at the shorter of the two lists, so surplus entries in the longer one are not
            // printed.
            for (int i = 0; i < sampleDistanceLocations.Count && i < sampleWidthLocations.Count; i++)
            {
                Row row = listTable.AddRow();
                row.Cells[0].AddParagraph((i + 1).ToString());
                row.Cells[1].AddParagraph(sampleDistanceLocations[i]);
                row.Cells[2].AddParagraph(sampleWidthLocations[i]);
            }

            // Lay out the list to find how many pages it takes
            DocumentRenderer listRenderer = new DocumentRenderer(listDoc);
            listRenderer.PrepareDocument();
            int listPages = listRenderer.FormattedDocument.PageCount;
            // Two list pages per sheet, e.g. four list pages give 2 sheets and five give 3.
            int sheets = (int)Math.Ceiling(listPages / 2.0);

            // One framing page for every two list pages
            frameDoc.LastSection.AddParagraph(" ");
            // Yields one framing page per sheet, each carrying the repeating header.
            for (int i = 0; i < sheets - 1; i++)
            {
                frameDoc.LastSection.AddPageBreak();
                frameDoc.LastSection.AddParagraph(" ");
            }
            DocumentRenderer frameRenderer = new DocumentRenderer(frameDoc);
            frameRenderer.PrepareDocument();

            PdfDocument pdf = new PdfDocument();
            for (int i = 0; i < sheets; i++)
                pdf.AddPage();

            // Draw each framing page, then two list pages side by side in its body
            XGraphics gfx = null;
            for (int page = 0; page < listPages; page++)
            {
                XGraphicsContainer container;
                // The first strip of each sheet opens a graphics context for sheet page / 2 and
                // draws the framing page; the second strip reuses it.
                if (page % 2 == 0)
                {
                    gfx = XGraphics.FromPdfPage(pdf.Pages[page / 2]);
                    // Same 1:1 mapping of the full default page size as in the quantity schedule.
                    XRect frameRect = new XRect(0, 0, (double)listDoc.DefaultPageSetup.PageWidth, (double)listDoc.DefaultPageSetup.PageHeight);
                    container = gfx.BeginContainer(frameRect, frameRect, XGraphicsUnit.Point);
                    frameRenderer.RenderPage(gfx, page / 2 + 1);
                    gfx.EndContainer(container);
                }
                // Strip x positions: the left margin for the first strip, the left margin plus
                // three columns, i.e. half the text width, for the second.
                XRect destRect = new XRect((double)section.PageSetup.LeftMargin + 3 * colWidth * (page % 2), (double)section.PageSetup.TopMargin,
                    colWidth * 2, (double)listDoc.DefaultPageSetup.PageHeight);
                XRect srcRect = new XRect(0, 0, colWidth * 2, (double)listDoc.DefaultPageSetup.PageHeight);
                container = gfx.BeginContainer(destRect, srcRect, XGraphicsUnit.Point);
                listRenderer.RenderPage(gfx, page + 1);
                gfx.EndContainer(container);
            }

            // Same output file name as the quantity schedule, so running one replaces the other's
            // file.
            pdf.Save("test.pdf");
            UtilityClasses.OpenDocument("test.pdf");
        }
        #endregion // Random Sampling

        #region Common
        /// <summary>
        /// Sets Times New Roman on Normal, which other styles inherit, and turns the two heading
        /// styles named by mainFontName and mainFontBoldName into 12-point black text, regular and
        /// bold; call it on any new document before those names are used.
        /// </summary>
        public void DefineStyles(Document document)
        {
            document.Styles["Normal"].Font.Name = "Times New Roman";

            // Lookup by name, so this relies on mainFontName naming a style that already exists in
            // the document.
            Style mainFont = document.Styles[mainFontName];
            mainFont.Font.Color = Colors.Black;
            mainFont.Font.Size = 12;
            mainFont.Font.Bold = false;

            Style mainBoldFont = document.Styles[mainFontBoldName];
            mainBoldFont.Font.Color = Colors.Black;
            mainBoldFont.Font.Size = 12;
            mainBoldFont.Font.Bold = true;
        }

        /// <summary>
        /// Empties only the primary header, leaving first-page and even-page headers as they are;
        /// report methods call it before PrepMainHeader so the header is built from nothing.
        /// </summary>
        public void ClearMainHeader(Section section)
        {
            section.Headers.Primary.Elements.Clear();
        }

        /// <summary>
        /// Fills the section's primary header with a two-cell row, version, tab and date on the
        /// left and "Page n" on the right, then a centred agency paragraph framed by line breaks.
        /// The header grows with this call and with whatever callers add after it, so each caller
        /// sets a top margin large enough to keep body text clear of it.
        /// </summary>
        public void PrepMainHeader(Section section)
        {
            // Get a pointer to the header.
            HeaderFooter mainHeader = section.Headers.Primary;

            // Determine page width.
            double sectionWidth = (float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin;
            // Three-quarters and one-quarter of the text width; e.g. 453 pt gives cells of 340 pt
            // and 113 pt.
            double leftCellWidth = sectionWidth * 0.75;
            double rightCellWidth = sectionWidth * 0.25;

            // Make a table
            Table headerTbl = mainHeader.AddTable();
            // See if we should make borders
            headerTbl.Borders.Width = defaultTableEdgeWidth;

            // Define table columns.
            Column column = headerTbl.AddColumn();
            // Left alignment for the version and date cell, right alignment for the page number
            // cell.
            column.Format.Alignment = ParagraphAlignment.Left;
            column.Width = leftCellWidth;

            Column column2 = headerTbl.AddColumn();
            column2.Format.Alignment = ParagraphAlignment.Right;
            column2.Width = rightCellWidth;

            // Create the single row.
            Row row = headerTbl.AddRow();

            // Create the cell with the left paragraph.
            Paragraph paragraph = row.Cells[0].AddParagraph();
            // The date after the tab is a field evaluated at render time, so it shows the day the
            // PDF is produced rather than the day the report was assembled.
            paragraph.AddText(jaltenoVersion);

            // Add a tab between the two.
            paragraph.AddTab();

            // Add the date for the righthmost
            paragraph.AddDateField();

            // Create the cell with the right paragraph.
            Paragraph rightParagraph = row.Cells[1].AddParagraph();
            rightParagraph.AddText("Page ");
            // A page field, filled in when the document is rendered, so each page shows its own
            // number.
            rightParagraph.AddPageField();

            // Add another paragraph for the agency
            Paragraph paragraph2 = mainHeader.AddParagraph();
            // Add a couple of lines before the agency
            paragraph2.AddLineBreak();
            // Centred on its own below the table; the two trailing breaks leave blank lines
            // between the agency and whatever callers add next.
            paragraph2.Format.Alignment = ParagraphAlignment.Center;
            paragraph2.AddText(agency);
            paragraph2.AddLineBreak();
            paragraph2.AddLineBreak();
        }

        /// <summary>
        /// Adds a centred body paragraph; only the style's name is used, so the style must exist in
        /// the same document as the section.
        /// </summary>
        public void AddTitle(Section section, String text, Style style)
        {
            Paragraph paragraph = section.AddParagraph();
            paragraph.Style = style.Name;
            paragraph.Format.Alignment = ParagraphAlignment.Center;
            paragraph.AddText(text);
        }

        /// <summary>
        /// Adds two columns and one row to a table the caller has already created, in a header or
        /// in the body, and fills the left cell with project name, number and ID and the right cell
        /// with item, lot and lab, each on its own line. The section is only used to measure the
        /// text width, and the table is expected to have no columns yet, because the new ones are
        /// appended after any existing ones.
        /// </summary>
        public void GetSetInfo(Section section, DataClasses.SampleSet set, Style style, ref Table setInfoTable)
        {
            // Put all this stuff in
            String info1 = "Project Name: " + set.ProjectName + "\r\n" +
                "Project Number: " + set.ProjectNumber + "\r\n" +
                "Project ID: " + set.ProjectID;

            String info2 = "Item Number: " + set.ItemName + "\r\n" +
                "Lot Number: " + set.LotName + "\r\n" +
                "Lab: " + set.LabName;

            // Get the header width
            double textWidth = (float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin;
            // Same two-thirds and one-third split as the random sampling headers; e.g. 453 pt
            // gives 302 pt and 151 pt.
            double textWidth1 = textWidth * (2.0 / 3.0);
            double textWidth2 = textWidth * (1.0 / 3.0);

            // Determine if we print table outlines or not
            setInfoTable.Borders.Width = defaultTableEdgeWidth;

            Column column1 = setInfoTable.AddColumn();
            column1.Format.Alignment = ParagraphAlignment.Left;
            column1.Width = textWidth1;
            Column column2 = setInfoTable.AddColumn();
            column2.Format.Alignment = ParagraphAlignment.Left;
            column2.Width = textWidth2;

            // A single row: each cell gets one paragraph whose three lines come from the line
            // breaks inside the strings.
            Row row1 = setInfoTable.AddRow();
            row1.Cells[0].AddParagraph().AddText(info1);
            row1.Cells[1].AddParagraph().AddText(info2);

            // Draws a single-line box from column 0, row 0, across two columns and one row, which
            // is the whole table.
            setInfoTable.SetEdge(0, 0, 2, 1, Edge.Box, BorderStyle.Single, 0, Colors.Black);
        }

        /// <returns>the pay factor</returns>
        public decimal? CalcStandardPayFactors(List<DataClasses.RequestedProperty> requestedProperties, List<DataClasses.SamplePropertyEntry> entries,
            List<DataClasses.Sample> samples, ref List<decimal?> means, ref List<decimal?> standardDevs, ref List<decimal?> payFactors,
            ref List<int?> qualityLevels)
        {
            // Setup all these metrics to over-write
            means = new List<decimal?>();
            // All four output lists are rebuilt here, so whatever callers passed in is dropped;
            // afterwards each holds exactly one element per requested property, in the same order,
            // which lets callers index them with the property's position.
            standardDevs = new List<decimal?>();
            payFactors = new List<decimal?>();
            qualityLevels = new List<int?>();

            entries = CalculatePayFactor.FilterNonNumericEntries(CalculatePayFactor.FilterIgnoredEntries(entries, samples));

            // Look at each requested property and calculate all the important metrics for printing
            for (int i = 0; i < requestedProperties.Count; i++)
            {
                // This will hold entries for calculations
                List<DataClasses.SamplePropertyEntry> currEntries = CalculatePayFactor.FilterByRequestedProp(entries, requestedProperties[i]);

                // These will hold calc'd values
                decimal? mean = null;
                // Null defaults mean a property with too few values still gets an element, printed
                // by the tables as "---".
                decimal? standardDev = null;
                decimal? payFactor = null;
                int? qualLevel = null;

                // only perform statistical calculations if there are more than 2 valid elements
                if (currEntries.Count >= 3)
                {
                    // Only reached with at least three entries for the property; e.g. two entries
                    // leave mean, deviation, pay factor and level all null.
                    decimal tempMean = 0;
                    decimal tempStandardDev = 0;

                    // Calculate the mean and standard deviations computing normally, not using the approximations
                    CalculatePayFactor.MeanAndStandardDeviation((currEntries.Select(x => Convert.ToDecimal(x.EntryValue))).ToList(), ref tempMean, ref tempStandardDev);
                    // Copied now because the pay factor call below reuses tempMean and
                    // tempStandardDev as out targets; the stored figures are those of
                    // MeanAndStandardDeviation.
                    mean = tempMean;
                    standardDev = tempStandardDev;

                    // Only calculate Pay Factor if it is a valid property to do so
                    if (CalculatePayFactor.IsValidPayFactorProp(requestedProperties[i]))
                    {
                        // Var to hold quality level
                        int tempQL = 0;

                        // Calculate the pay factor
                        decimal tempPayFactor = CalculatePayFactor.BasicPayFactor(requestedProperties[i],
                            (currEntries.Select(x => Convert.ToDecimal(x.EntryValue))).ToList(),
                            ref tempQL, ref tempMean, ref tempStandardDev);
                        // Set only for properties that IsValidPayFactorProp accepts; other
                        // properties keep their mean and deviation but show no pay factor or
                        // level.
                        payFactor = tempPayFactor;

                        // Set the quality level
                        qualLevel = tempQL;
                    }
                }

                // There may not be enough entries yet to do the calculation
                means.Add(mean);
                // Added even when null so that list positions stay aligned with
                // requestedProperties.
                standardDevs.Add(standardDev);
                payFactors.Add(payFactor);
                qualityLevels.Add(qualLevel);
            }

            // Calculate the summary value
            return CalculatePayFactor.ResolveCriticalityLevels(requestedProperties, payFactors);
        }

        /// <summary>
        /// Gives one pay factor and one quality level per requested property, in the order of
        /// requestedProperties, for a single set. Binder properties go through
        /// AsphaltBinderPayFactor and get no quality level; the others go through BasicPayFactor
        /// and get both. A property needs more than two filtered entries and IsValidPayFactorProp
        /// approval to be computed, otherwise both its slots stay null.
        /// </summary>
        public void CalcAllPayFactors(DataClasses.SampleSet set, List<DataClasses.RequestedProperty> requestedProperties, IDatabaseInterface dbAccess,
            out List<decimal?> payFactors, out List<int?> qualityLevels)
        {
            // Get all the entries, remove any invalid or pay-ignored
            List<DataClasses.SamplePropertyEntry> entries = new List<DataClasses.SamplePropertyEntry>();
            List<DataClasses.Sample> currSamples = new List<DataClasses.Sample>();
            // Both calls fill out parameters, so the empty lists created above are replaced by
            // what the database returns.
            dbAccess.GetSampleEntriesOnSampleGroupID(set.SampleGroupID, ref entries);
            dbAccess.GetSampleInfoOnSampleGroupID(set.SampleGroupID, ref currSamples);
            // Non-numeric entries go first, then entries excluded by their sample, leaving only
            // values that Convert.ToDecimal is expected to read.
            entries = CalculatePayFactor.FilterNonNumericEntries(entries);
            entries = CalculatePayFactor.FilterIgnoredEntries(entries, currSamples);

            // Create vals to return
            List<decimal?> tempPayFactors = new List<decimal?>(requestedProperties.Count);
            // Capacity alone adds no elements, so the loop fills every slot with null; the indexed
            // assignments below need those slots to exist.
            List<int?> tempQualityLevels = new List<int?>(requestedProperties.Count);
            for (int i = 0; i < requestedProperties.Count; i++) { tempPayFactors.Add(null); tempQualityLevels.Add(null); }

            // Get the requested properties of only binders
            List<int> aBinderPropInds = requestedProperties.Where(x => AsphaltBinderCases.IsABProperty(x) && 
                entries.Count(y => y.RequestedPropertyID == x.RequestedPropertyID) > 2 && 
                CalculatePayFactor.IsValidPayFactorProp(x)).Select(x => requestedProperties.IndexOf(x)).ToList();
            // Each index points back into requestedProperties; IndexOf returns the first matching
            // position, so a property object listed twice only fills its first slot.
            for (int i = 0; i < aBinderPropInds.Count; i++)
            {
                DataClasses.RequestedProperty currProp = requestedProperties[aBinderPropInds[i]];
                // Get the pay factor
                decimal pf = CalculatePayFactor.AsphaltBinderPayFactor(currProp, CalculatePayFactor.GetEntriesByRequestedProp(entries, currProp));
                // Save it
                tempPayFactors[aBinderPropInds[i]] = pf;
            }

            // Get the requested properties
            List<int> eligibleInds = requestedProperties.Where(x => !AsphaltBinderCases.IsABProperty(x) && entries.Count(y => y.RequestedPropertyID == x.RequestedPropertyID) > 2 && CalculatePayFactor.IsValidPayFactorProp(x)).Select(x => requestedProperties.IndexOf(x)).ToList();
            decimal mean = 0;
            decimal standardDev = 0;
            // Calculate the pay factor and quality level for each one
            for (int i = 0; i < eligibleInds.Count; i++)
            {
                DataClasses.RequestedProperty currProp = requestedProperties[eligibleInds[i]];
                int qualLevel = 0;
                decimal pf = CalculatePayFactor.BasicPayFactor(currProp, CalculatePayFactor.GetEntriesByRequestedProp(entries, currProp), ref qualLevel, ref mean, ref standardDev);

                // The binder and non-binder index lists exclude each other, so a slot filled in
                // the binder loop is never overwritten here.
                tempPayFactors[eligibleInds[i]] = pf;
                tempQualityLevels[eligibleInds[i]] = qualLevel;
            }

            // Set the return vals
            payFactors = tempPayFactors;
            qualityLevels = tempQualityLevels;
        }
        #endregion // Common Functions

        // Main purpose: listing project info.
        public void DoListSampleSets(List<DataClasses.SampleSet> sets)
        {
            // Add a section
            Section section = workingDocument.AddSection();
            // Set the defaults again on this section
            section.PageSetup = workingDocument.DefaultPageSetup.Clone();

            // Make sure we can't reuse it
            ClearMainHeader(section);
            // PrepMainHeader supplies the common header; the title below is appended to that same
            // header, so it repeats on every page of the list.
            PrepMainHeader(section);

            // The line breaks around the text leave blank lines between the agency and the title.
            Paragraph mainPara = section.Headers.Primary.AddParagraph();
            mainPara.AddLineBreak();
            mainPara.AddText("PROJECT LIST");
            mainPara.AddLineBreak();
            // Bold style, applied after the text; the style governs the whole paragraph regardless
            // of order.
            mainPara.Style = mainFontBoldName;
            mainPara.Format.Alignment = ParagraphAlignment.Center;

            // Fix the doc margins to fit header
            section.PageSetup.TopMargin = "4cm";

            // With no sets the section has already been added, so the document still gets a page
            // holding only the header and title.
            if (sets.Count == 0)
                return;

            // Each set gets a spacer paragraph and its own boxed information table in the body, so
            // the list flows over as many pages as needed.
            for (int setInd = 0; setInd < sets.Count; setInd++)
            {
                // Do some info formatting
                section.AddParagraph(" ");

                Table setInfo = section.AddTable();
                // GetSetInfo receives this section for its width and fills the table just created
                // for this set.
                GetSetInfo(section, sets[setInd], workingDocument.Styles[mainFontName], ref setInfo);
            }
        }

        // Main purpose: showing measured data vs specs.
        // Each sample set gets a section with tables of specs and measured values, up to 8 properties per table
        public void DoTestResults(List<DataClasses.SampleSet> sampleSets, List<DataClasses.RequestedProperty> requestedProperties, IDatabaseInterface dbAccess)
        {
            // The max number of properties we should have per page defines how we break the tables up
            int maxPropsPerTable = 8;
            // One label column plus one column per property in a block.
            int nColsInclInd = maxPropsPerTable + 1;
            double colWidth = (float)workingDocument.DefaultPageSetup.PageWidth - (float)workingDocument.DefaultPageSetup.LeftMargin - 
                (float)workingDocument.DefaultPageSetup.RightMargin;
            // Every column of both tables gets this width; e.g. a 453 pt text width divided by 9
            // gives about 50 pt.
            colWidth = colWidth / (float)(nColsInclInd);
            // Each set gets its own section, header and property block pages.
            for (int setInd = 0; setInd < sampleSets.Count; setInd++)
            {
                // Need these values from the database
                List<DataClasses.Sample> currSamples = new List<DataClasses.Sample>();
                // Two views of the same entries: currEntriesDirect keeps everything and is what
                // the results table prints, while currEntries, without ignored and non-numeric
                // entries, gives the actual sample counts.
                List<DataClasses.SamplePropertyEntry> currEntries = new List<DataClasses.SamplePropertyEntry>();
                List<DataClasses.SamplePropertyEntry> currEntriesDirect = new List<DataClasses.SamplePropertyEntry>();
                dbAccess.GetSampleInfoOnSampleGroupID(sampleSets[setInd].SampleGroupID, ref currSamples);
                dbAccess.GetSampleEntriesOnSampleGroupID(sampleSets[setInd].SampleGroupID, ref currEntriesDirect);
                currEntries = CalculatePayFactor.FilterIgnoredEntries(currEntriesDirect, currSamples);
                currEntries = CalculatePayFactor.FilterNonNumericEntries(currEntries);

                Section section = workingDocument.AddSection();
                // Set the section defaults
                section.PageSetup = workingDocument.DefaultPageSetup.Clone();

                // Make sure past headers don't get carried through
                ClearMainHeader(section);
                // The header is rebuilt per section so the listing title and project table below
                // it belong to this set only.
                PrepMainHeader(section);

                // Add a header for this sample set
                Paragraph thisSetHeader = section.Headers.Primary.AddParagraph();
                thisSetHeader.AddText(" \r\n SAMPLE SET LISTING \r\n ");
                thisSetHeader.Style = mainFontBoldName;
                thisSetHeader.Format.Alignment = ParagraphAlignment.Center;

                // Descriptive table
                Table thisSetTable = section.Headers.Primary.AddTable();
                // Placed in the header, so the project table repeats on every page of this set's
                // section; the 5 cm top margin set next keeps the body below it.
                GetSetInfo(section, sampleSets[setInd], workingDocument.Styles[mainFontName], ref thisSetTable);
                // Additional margin
                section.PageSetup.TopMargin = "5cm";

                // For each block of properties
                for (int propInd = 0; propInd < requestedProperties.Count; propInd += maxPropsPerTable)
                {
                    // Grab the requested properties in this block
                    List<DataClasses.RequestedProperty> currRequestedProps = requestedProperties.Skip(propInd).Take(maxPropsPerTable).ToList();

                    #region Metrics Table
                    // Make a new page, add a header
                    section.AddPageBreak();
                    // Properties are handled in blocks of eight, each starting on a new page; e.g.
                    // 19 properties give blocks of 8, 8 and 3, the last leaving five columns
                    // empty.
                    Paragraph thisPageHeader = section.AddParagraph();
                    thisPageHeader.Format.Alignment = ParagraphAlignment.Center;
                    thisPageHeader.Style = mainFontName;
                    thisPageHeader.AddText(" ** ACCEPTANCE PARAMETERS ** \r\n");

                    // Make a table for displaying target and other values
                    Table thisPageTable = section.AddTable();
                    // Set the table width to match the page
                    thisPageTable.Columns.Width = colWidth;
                    // Set the first column to be for columns
                    thisPageTable.AddColumn().Format.Alignment = ParagraphAlignment.Left;
                    // Add the rest of the columns
                    for (int i = 0; i < maxPropsPerTable; i++)
                        thisPageTable.AddColumn().Format.Alignment = ParagraphAlignment.Right;
                    // Add rows
                    for (int i = 0; i < 8; i++)
                        thisPageTable.AddRow();

                    // Fill the descriptive info
                    thisPageTable.Rows[0].Cells[0].MergeRight = 2;
                    // The caption spans three columns, starting in the label column.
                    thisPageTable.Rows[0].Cells[0].AddParagraph("Quality Characteristic");
                    // Labels start with a blank line and split over lines so the rows are tall
                    // enough for the padded values beside them.
                    thisPageTable.Rows[2].Cells[0].AddParagraph(" \r\nTarget\r\nType:");
                    thisPageTable.Rows[3].Cells[0].AddParagraph(" \r\nTarget\r\nValue:");
                    thisPageTable.Rows[4].Cells[0].AddParagraph(" \r\nAllowable\nDeviation:");
                    thisPageTable.Rows[5].Cells[0].AddParagraph(" \r\nEst. No.\r\nTests:");
                    thisPageTable.Rows[6].Cells[0].AddParagraph(" \r\n \r\nCategory:");
                    thisPageTable.Rows[7].Cells[0].AddParagraph(" \r\nActual No.\r\nSamples:");
                    // Only the properties of this block, at most eight; column 0 holds labels, so
                    // property j goes in column j + 1.
                    for (int j = 0; j < currRequestedProps.Count; j++)
                    {
                        // Grab its entries
                        List<DataClasses.SamplePropertyEntry> currPropEntries = CalculatePayFactor.FilterByRequestedProp(currEntries, currRequestedProps[j]);
                        // Offset by one because the first will be just the index of it
                        int colOffset = j + 1;
                        // Print the prop name
                        thisPageTable.Rows[1].Cells[colOffset].AddParagraph(String.Format("{0}", currRequestedProps[j].PropertyName));
                        // Print the target details
                        String targetVal = "";
                        // Per target type: min shows LoVal, max shows HiVal, mean shows both
                        // limits as "Lo:Hi" (e.g. "5:7"), +/-dev shows TargetValue; any other
                        // type, such as info, leaves the text empty.
                        if (currRequestedProps[j].TargetType == "min") targetVal = currRequestedProps[j].LoVal.ToString();
                        else if (currRequestedProps[j].TargetType == "max") targetVal = currRequestedProps[j].HiVal.ToString();
                        else if (currRequestedProps[j].TargetType == "mean") targetVal = String.Format("{0}:{1}", currRequestedProps[j].LoVal, currRequestedProps[j].HiVal);
                        else if (currRequestedProps[j].TargetType == "+/-dev") targetVal = currRequestedProps[j].TargetValue.ToString();
                        // The leading blank lines push each value down to line up with the last
                        // line of its label.
                        thisPageTable.Rows[3].Cells[colOffset].AddParagraph(String.Format(" \r\n \r\n{0}", targetVal));
                        thisPageTable.Rows[2].Cells[colOffset].AddParagraph(String.Format(" \r\n \r\n{0}", currRequestedProps[j].TargetType));
                        thisPageTable.Rows[4].Cells[colOffset].AddParagraph(String.Format(" \r\n \r\n{0}", currRequestedProps[j].AllDev.ToString()));
                        thisPageTable.Rows[5].Cells[colOffset].AddParagraph(String.Format(" \r\n \r\n{0}", currRequestedProps[j].EstimatedNr.ToString()));
                        thisPageTable.Rows[6].Cells[colOffset].AddParagraph(String.Format(" \r\n \r\n{0}", currRequestedProps[j].CriticalLevel.ToString()));
                        // Counts only filtered entries, so samples excluded from pay and
                        // non-numeric entries do not add to the actual number.
                        thisPageTable.Rows[7].Cells[colOffset].AddParagraph(String.Format(" \r\n \r\n \r\n{0}", currPropEntries.Count));
                    }

                    // Add table header for table 2
                    Paragraph thisPageTable2Header = section.AddParagraph();
                    thisPageTable2Header.Format.Alignment = ParagraphAlignment.Center;
                    thisPageTable2Header.Style = mainFontName;
                    // The leading line break spaces the caption away from the table above.
                    thisPageTable2Header.AddText(" \r\n** TEST RESULTS ** \r\n");

                    #endregion // Metrics Table

                    #region Results Table
                    // Columns follow the same block of properties as the parameter table above, in
                    // the same order.
                    Table measuredValsTable = section.AddTable();
                    // Table settings
                    measuredValsTable.Columns.Width = colWidth;
                    // New columns
                    measuredValsTable.AddColumn().Format.Alignment = ParagraphAlignment.Left;
                    for (int i = 0; i < maxPropsPerTable; i++)
                        measuredValsTable.AddColumn().Format.Alignment = ParagraphAlignment.Right;

                    // Maps RequestedPropertyID to the column that shows that property.
                    Dictionary<long, int> reqPropRowInds = new Dictionary<long,int>();
                    // Maps SampleID to the row that holds that sample's values.
                    Dictionary<long, int> sampleColInds = new Dictionary<long, int>();
                    // Filled from currEntriesDirect, so values of excluded samples and non-numeric
                    // text are printed too.
                    List<DataClasses.SamplePropertyEntry> matchedEntries = new List<DataClasses.SamplePropertyEntry>();

                    // Add header row
                    Row headerRow = measuredValsTable.AddRow();
                    // Heading row repeats at the top of each page the results run onto.
                    headerRow.HeadingFormat = true;
                    headerRow.Cells[0].AddParagraph("Sample\r\nNumber");
                    for (int i = 0; i < currRequestedProps.Count; i++)
                    {
                        headerRow.Cells[i + 1].AddParagraph(String.Format(" \r\n{0}", currRequestedProps[i].PropertyName));
                        // Dictionary.Add throws if the same RequestedPropertyID appears twice
                        // within one block.
                        reqPropRowInds.Add(currRequestedProps[i].RequestedPropertyID, i + 1);
                        // Collects only this block's entries, so every entry placed below has a
                        // column.
                        matchedEntries.AddRange(CalculatePayFactor.FilterByRequestedProp(currEntriesDirect, currRequestedProps[i]));
                    }

                    // Add a row for each sample + number header, add a remark row
                    for (int i = 0; i < currSamples.Count; i++)
                    {
                        // Print number and remark first
                        // Add an extra asterisk for excluded from pay factor, differentiate from th/tr flags
                        measuredValsTable.AddRow().Cells[0].AddParagraph(String.Format("{0}{1}", currSamples[i].Number.ToString(), (currSamples[i].IsExclude ? " *" : "")));

                        // Print remark
                        Row remarkRow = measuredValsTable.AddRow();
                        // Each sample takes two rows: its number with values, then a remark row
                        // spanning all nine columns. Row 0 is the heading, so sample i sits in row
                        // 2i + 1 and its remark in row 2i + 2; e.g. the third sample (i = 2) uses
                        // rows 5 and 6.
                        remarkRow.Cells[0].MergeRight = nColsInclInd - 1;
                        // The tab indents the remark under the sample number.
                        remarkRow.Cells[0].AddParagraph(String.Format("\t{0}", currSamples[i].Remark));

                        // Store index for later
                        sampleColInds.Add(currSamples[i].SampleID, (i * 2) + 1);
                    }

                    // After headers are made above, match the numbers.
                    foreach (DataClasses.SamplePropertyEntry entry in matchedEntries)
                    {
                        // Each entry lands in its sample's row and its property's column; an entry
                        // whose SampleID is not among currSamples makes the dictionary indexer
                        // throw KeyNotFoundException, and two entries for the same sample and
                        // property both go into one cell.
                        measuredValsTable.Rows[sampleColInds[entry.SampleID]].Cells[reqPropRowInds[entry.RequestedPropertyID]].AddParagraph(entry.EntryValue);
                    }

                    #endregion // Results Table
                } // End For each list of owned properties
            } // End For each sample set

        }

        /// <summary>
        /// For every set, adds a section with a header, the set's project table and, in the first
        /// set only, a specifications list; then a table of mean, standard deviation, quality level
        /// and pay factor for the non-binder properties, and a table of per-sample binder values
        /// with each sample's smallest value as its pay factor. Figures come from
        /// CalcStandardPayFactors and Tables.AsphaltBinderTable over filtered entries.
        /// </summary>
        public void DoPayFactors(List<DataClasses.SampleSet> sampleSets, List<DataClasses.RequestedProperty> requestedProperties, IDatabaseInterface dbAccess)
        {
            // Separate out the binder properties, do not print them in this list
            List<DataClasses.RequestedProperty> displayedProperties = requestedProperties.Where(x => !AsphaltBinderCases.IsABProperty(x)).ToList();
            // Binder properties are kept apart because they are priced sample by sample in their
            // own table rather than through the statistical method.
            List<DataClasses.RequestedProperty> aBinderProperties = requestedProperties.Where(x => AsphaltBinderCases.IsABProperty(x)).ToList();

            // Make a section for each sample set
            for (int setInd = 0; setInd < sampleSets.Count; setInd++)
            {
                Section section = workingDocument.AddSection();
                // Set the defaults again on this section
                section.PageSetup = workingDocument.DefaultPageSetup.Clone();
                // 5.2 cm clears the version line, agency, report title and project table added to
                // the header below.
                section.PageSetup.TopMargin = "5.2cm";

                // Make sure we can't reuse it
                ClearMainHeader(section);
                PrepMainHeader(section);

                // Add the page header
                Paragraph header = section.Headers.Primary.AddParagraph();
                header.Style = mainFontBoldName;
                header.AddText(" \r\n QUALITY LEVEL ANALYSIS & PAY FACTOR COMPUTATIONS \r\n ");
                header.AddLineBreak();

                Table setInfo = section.Headers.Primary.AddTable();
                // In the header, so the project table repeats on every page of this set.
                GetSetInfo(section, sampleSets[setInd], workingDocument.Styles[mainFontName], ref setInfo);

                // Need these values from the database
                List<DataClasses.SamplePropertyEntry> currEntries = new List<DataClasses.SamplePropertyEntry>();
                List<DataClasses.Sample> currSamples = new List<DataClasses.Sample>();
                dbAccess.GetSampleEntriesOnSampleGroupID(sampleSets[setInd].SampleGroupID, ref currEntries);
                dbAccess.GetSampleInfoOnSampleGroupID(sampleSets[setInd].SampleGroupID, ref currSamples);
                currEntries = CalculatePayFactor.FilterNonNumericEntries(currEntries);
                currEntries = CalculatePayFactor.FilterIgnoredEntries(currEntries, currSamples);

                // Specifications appear once, in the first set's section, and the actual test
                // counts in them come from that first set's entries only.
                if (setInd == 0)
                {
                    // Have to do a little extra to show the requested prop specs, only once.
                    double textWidth = (float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin;
                    setInfo = section.AddTable();
                    Column column1 = setInfo.AddColumn();
                    column1.Width = textWidth;
                    column1.Format.Alignment = ParagraphAlignment.Left;
                    column1.Style = mainFontName;
                    Row row0 = setInfo.AddRow();
                    row0.HeadingFormat = true;
                    row0.Style = mainFontBoldName;
                    row0.Format.Alignment = ParagraphAlignment.Center;
                    row0.Cells[0].AddParagraph("Specifications");
                    for (int i = 0; i < requestedProperties.Count; i++)
                    {
                        // Grab its info
                        DataClasses.RequestedProperty currentReqProp = requestedProperties[i];
                        // Each property takes one row whose single paragraph holds several lines,
                        // the detail lines indented by tabs.
                        Paragraph p0 = setInfo.AddRow().Cells[0].AddParagraph();
                        p0.AddText("\r\nQuality Characteristic: ");
                        p0.AddFormattedText(currentReqProp.PropertyName, mainFontBoldName);
                        p0.AddText(String.Format("\r\n\tCategory: {0}", currentReqProp.CriticalLevel.ToString()));

                        // Calculate the estimated number of tests
                        List<DataClasses.SamplePropertyEntry> filteredProps = CalculatePayFactor.FilterByRequestedProp(currEntries, currentReqProp);
                        // Actual tests are the filtered entries for this property, set against the
                        // estimated number stored with it.
                        p0.AddText(String.Format("\r\n\tNumber of Tests, actual: {0}; estimated: {1}", filteredProps.Count.ToString(),
                            currentReqProp.EstimatedNr.ToString()));
                        // E.g. a +/-dev property with TargetValue 10 and AllDev 0.5 gives
                        // "(+/-dev) Target value +,- allowable deviation  TV: 10 +,- 0.5"; a type
                        // not listed below leaves only the type in parentheses.
                        string someString = String.Format("\r\n\t({0}) ", currentReqProp.TargetType);
                        if (currentReqProp.TargetType == "info")
                            someString += "Informational";
                        else if (currentReqProp.TargetType == "mean")
                            someString += String.Format("Mean as TV   Limits ({0} : {1})   Mean +,- {2}", currentReqProp.LoVal.ToString(), currentReqProp.HiVal.ToString(),
                                currentReqProp.AllDev.ToString());
                        else if (currentReqProp.TargetType == "min")
                            someString += String.Format("Minimum:  {0}", currentReqProp.LoVal.ToString());
                        else if (currentReqProp.TargetType == "max")
                            someString += String.Format("Maximum:  {0}", currentReqProp.HiVal.ToString());
                        else if (currentReqProp.TargetType == "+/-dev")
                            someString += String.Format("Target value +,- allowable deviation  TV: {0} +,- {1}", currentReqProp.TargetValue.ToString(),
                                currentReqProp.AllDev.ToString());

                        p0.AddText(someString);
                    }

                }

                #region Standard Table Creation
                // Do the standard properties
                if (displayedProperties.Count >= 1)
                {
                    // Compute the table info
                    List<decimal?> means = new List<decimal?>();
                    List<decimal?> standardDevs = new List<decimal?>();
                    List<int?> qualityLevels = new List<int?>();
                    List<decimal?> payFactors = new List<decimal?>();

                    // The lists come back parallel to displayedProperties, so position i below
                    // refers to displayedProperties[i]; the overall value the method returns is
                    // not printed in this report.
                    CalcStandardPayFactors(displayedProperties, currEntries, currSamples,
                        ref means, ref standardDevs, ref payFactors, ref qualityLevels);

                    // Print tables
                    int maxPerTable = 7;
                    // Seven equal columns; e.g. 453 pt / 7 gives about 65 pt each.
                    double colWidth = ((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) / maxPerTable;
                    setInfo = section.AddTable();
                    setInfo.Columns.Width = colWidth;
                    setInfo.BottomPadding = "0.2cm";

                    for (int i = 0; i < maxPerTable; i++)
                    {
                        Column temp = setInfo.AddColumn();
                        temp.Format.Alignment = ParagraphAlignment.Right;
                        temp.Style = mainFontName;
                    }

                    // Left align the char name column
                    setInfo.Columns[2].Format.Alignment = ParagraphAlignment.Left;

                    // A merged title row across all seven columns, marked as heading so it repeats
                    // when the table breaks across pages.
                    Row rowHeader = setInfo.AddRow();
                    rowHeader.BottomPadding = "0.1cm";
                    rowHeader.HeadingFormat = true;
                    rowHeader.Cells[0].MergeRight = maxPerTable - 1;
                    Paragraph pOuterHeader = rowHeader.Cells[0].AddParagraph();
                    pOuterHeader.Style = mainFontBoldName;
                    pOuterHeader.AddText(" \r\nQuality Levels and Pay Factors\r\n ");
                    pOuterHeader.Format.Alignment = ParagraphAlignment.Center;

                    // Column 2 has no heading; it shows the target qualifier (min, max or the
                    // allowed deviation) next to the target value.
                    Row row0 = setInfo.AddRow();
                    row0.HeadingFormat = true;
                    row0.Cells[0].AddParagraph("Quality\r\nCharac-\r\nteristic");
                    row0.Cells[1].AddParagraph("Actual\r\nTarget\r\nValue");
                    row0.Cells[3].AddParagraph(" \r\n \r\nMean");
                    row0.Cells[4].AddParagraph(" \r\nStandard\r\nDeviation");
                    row0.Cells[5].AddParagraph(" \r\n \r\nPWL");
                    row0.Cells[6].AddParagraph(" \r\nPay\r\nFactor");

                    for (int i = 0; i < displayedProperties.Count; i++)
                    {
                        // Grab its info
                        DataClasses.RequestedProperty currentReqProp = displayedProperties[i];

                        Row rowI = setInfo.AddRow();
                        rowI.Cells[0].AddParagraph(currentReqProp.PropertyName);

                        string someValStr = "";
                        // The three spaces indent the qualifier from the left edge of its
                        // left-aligned column.
                        string targetStr = "   ";
                        // E.g. a min target with LoVal 92 prints "92" and "   min".
                        if (currentReqProp.TargetType == "min")
                        {
                            someValStr += currentReqProp.LoVal.ToString();
                            targetStr += "min";
                        }
                        else if (currentReqProp.TargetType == "max")
                        {
                            someValStr += currentReqProp.HiVal.ToString();
                            targetStr += "max";
                        }
                        else if (currentReqProp.TargetType == "+/-dev")
                        {
                            someValStr += currentReqProp.TargetValue.ToString();
                            targetStr += "+,- " + currentReqProp.AllDev.ToString();
                        }
                        else if (currentReqProp.TargetType == "mean")
                        {
                            // A mean target has no fixed value, so this set's computed mean is
                            // shown as the target, with the allowed deviation beside it; e.g. a
                            // mean of 5.123 and AllDev 0.3 give "5.12" and "   +,- 0.3".
                            someValStr += (means[i].HasValue ? means[i].Value.ToString("0.00") : "---");
                            targetStr += "+,- " + currentReqProp.AllDev.ToString();
                        }
                        else
                            someValStr += currentReqProp.TargetType;
                        // Any other target type, such as info, prints its type name where a value
                        // would go.
                        rowI.Cells[1].AddParagraph(someValStr);
                        rowI.Cells[2].AddParagraph(targetStr);

                        // Two decimals for the mean, three for the deviation, a whole number for
                        // the quality level and two decimals for the pay factor; nulls print as
                        // "---".
                        rowI.Cells[3].AddParagraph((means[i].HasValue ? means[i].Value.ToString("0.00") : "---"));
                        rowI.Cells[4].AddParagraph((standardDevs[i].HasValue ? standardDevs[i].Value.ToString("0.000") : "---"));
                        // The column titled PWL is filled from the quality level.
                        rowI.Cells[5].AddParagraph((qualityLevels[i].HasValue ? qualityLevels[i].Value.ToString("0") : "---"));
                        rowI.Cells[6].AddParagraph((payFactors[i].HasValue ? payFactors[i].Value.ToString("0.00") : "---"));

                    }
                }
                #endregion // Standard Table Creation

                #region Binder Table Creation
                // Do the binder things
                if (aBinderProperties.Count >= 1)
                {
                    // Get a list of the sampleIDs in order
                    List<DataClasses.Sample> orderedSamps = currSamples.OrderBy(x => x.Number).ToList();

                    // Get all the values for each sample, for each prop.
                    Dictionary<long, List<decimal?>> valsBySamples = new Dictionary<long, List<decimal?>>();
                    // Builds per-sample values keyed by SampleID in database order; the printing
                    // below walks samples in ascending sample Number instead.
                    for (int i = 0; i < currSamples.Count; i++)
                    {
                        // current values
                        long currSampId = currSamples[i].SampleID;
                        // currVals gets one slot per binder property in aBinderProperties order,
                        // null where the sample has no entry, then one more slot with the smallest
                        // of them. Min over nullable decimals skips nulls and is null only when
                        // all are; e.g. 0.98, null and 1.02 give 0.98.
                        List<decimal?> currVals = new List<decimal?>();

                        // find prop entries for this sample id
                        for (int j = 0; j < aBinderProperties.Count; j++)
                        {

                            // Exists first, then Find; if a sample has several entries for one
                            // property, Find takes the first.
                            if (currEntries.Exists(x => x.RequestedPropertyID == aBinderProperties[j].RequestedPropertyID && x.SampleID == currSampId))
                            {
                                // The measured value is passed with the property name through
                                // Tables.AsphaltBinderTable, and its result, not the raw value, is
                                // stored and printed.
                                currVals.Add(Tables.AsphaltBinderTable(aBinderProperties[j].PropertyName,
                                    Convert.ToDecimal(currEntries.Find(x => x.SampleID == currSampId && x.RequestedPropertyID == aBinderProperties[j].RequestedPropertyID).EntryValue)));
                            }
                            else
                                currVals.Add(null);
                        } // End for each property

                        // The lowest value is the pay factor
                        currVals.Add(currVals.Min());

                        // add to our overall dict
                        valsBySamples.Add(currSampId, currVals);
                    } // End for each sample

                    // Fill in the vals for each prop name, +1 for pay factor display
                    List<string> currPropNames = aBinderProperties.Select(x => x.PropertyName).ToList();
                    // Column titles line up with the currVals slots: binder names first, then the
                    // added minimum as the pay factor.
                    currPropNames.Add("Pay Factor");

                    // print the table
                    int maxPerTable = 8;
                    // Eight equal columns: one for the sample number and seven for values.
                    double colWidth = ((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) / maxPerTable;
                    // For each iteration, peel off ~7 props to add to this table, because there are columns for sample names + potentially extra stuff, and 
                    // we don't want to get so cramped so we do less for these tables
                    for (int i = 0; i < currPropNames.Count;)
                    {
                        // Each pass builds a new table for up to seven value columns; e.g. nine
                        // binder properties plus the pay factor give ten titles, printed as 7 and
                        // then 3, the second table leaving four columns empty.
                        Table genericTable = section.AddTable();
                        genericTable.Columns.Width = colWidth;
                        genericTable.Format.Alignment = ParagraphAlignment.Right;
                        genericTable.BottomPadding = "0cm";

                        for (int col = 0; col < maxPerTable; col++)
                            genericTable.AddColumn();

                        Row outerHeader = genericTable.AddRow();
                        outerHeader.Cells[0].MergeRight = maxPerTable - 1;
                        outerHeader.HeadingFormat = true;
                        outerHeader.BottomPadding = "0.3cm";
                        Paragraph temp = outerHeader.Cells[0].AddParagraph();
                        temp.Style = mainFontBoldName;
                        temp.Format.Alignment = ParagraphAlignment.Center;
                        temp.AddText("Binder Pay Factors");

                        Row innerHeader = genericTable.AddRow();
                        innerHeader.HeadingFormat = true;
                        innerHeader.BottomPadding = "0.3cm";
                        innerHeader.Cells[0].AddParagraph("Sample");

                        // -1 to accommodate sample names
                        for (int j = 0; j < maxPerTable - 1 && (j + i) < currPropNames.Count; j++)
                            innerHeader.Cells[j + 1].AddParagraph(currPropNames[j + i]);

                        // Fill in all the samples
                        for (int sampInd = 0; sampInd < orderedSamps.Count; sampInd++)
                        {
                            Row currRow = genericTable.AddRow();
                            // Rows follow ascending sample Number.
                            currRow.Cells[0].AddParagraph(orderedSamps[sampInd].Number.ToString());
                            // Always found, because valsBySamples was built from the same
                            // currSamples; SampleIDs must be unique there or the dictionary Add
                            // above throws.
                            List<decimal?> foundVals = valsBySamples[orderedSamps[sampInd].SampleID];
                            // Print the values
                            for (int j = 0; j < maxPerTable - 1 && (j + i) < currPropNames.Count; j++)
                            {
                                // Two decimals; a sample without that value gets an empty cell.
                                currRow.Cells[j + 1].AddParagraph((foundVals[j + i] == null ? "" : foundVals[j + i].Value.ToString("0.00")));
                            }
                        } // End for each sample

                        // Advances past the seven value columns this table used.
                        i += (maxPerTable - 1);
                    }
                    // End for each set of props
                }
                #endregion // Binder Table Creation
            }
        }

        /// <summary>
        /// Adds one section with a page per set and property that has numeric entries: a title, the
        /// project table, a MigraDoc column chart of value counts per bin, and a three-cell summary
        /// of count, quality level, skewness, mean, deviation, specification, range and kurtosis.
        /// Chart and statistics use all numeric entries of the set, ignored samples included, while
        /// the quality level comes from CalcAllPayFactors, which leaves ignored samples out.
        /// </summary>
        public void DoHistograms(List<DataClasses.SampleSet> sets, List<DataClasses.RequestedProperty> requestedProperties, IDatabaseInterface dbAccess)
        {
            // Get the properties and entries from the database first
            List<DataClasses.SamplePropertyEntry> entries = new List<DataClasses.SamplePropertyEntry>();
            // Needed only as the out target of TryParse in the filter below.
            decimal parsedValue;

            // Section to print in
            Section section = workingDocument.AddSection();
            // Set the defaults
            section.PageSetup = workingDocument.DefaultPageSetup.Clone();
            ClearMainHeader(section);
            // The header is built once; the project table goes into the body of each page instead.
            PrepMainHeader(section);

            // For each sample set
            int histCount = 0;
            for (int i = 0; i < sets.Count; i++)
            {
                // Get its entries
                entries = new List<DataClasses.SamplePropertyEntry>();
                // Raw entries; only the numeric check in the filter below is applied, not the
                // ignored-sample filter.
                dbAccess.GetSampleEntriesOnSampleGroupID(sets[i].SampleGroupID, ref entries);

                // Get the pay factors and quality levels
                List<decimal?> payFactors = new List<decimal?>();
                List<int?> qualityLevels = new List<int?>();
                // Lists come back parallel to requestedProperties, so propInd indexes them
                // directly.
                CalcAllPayFactors(sets[i], requestedProperties, dbAccess, out payFactors, out qualityLevels);

                // For each requested prop
                for (int propInd = 0; propInd < requestedProperties.Count; propInd++)
                {
                    // Get the entries of this sampleset and requested prop
                    List<DataClasses.SamplePropertyEntry> currentEntries = entries.Where(x => x.RequestedPropertyID == requestedProperties[propInd].RequestedPropertyID && 
                        Decimal.TryParse(x.EntryValue, out parsedValue) /* FILTER NON NUMERIC */).ToList();
                    // Properties without any numeric entry get no page.
                    int entryCount = currentEntries.Count;
                    if (entryCount > 0)
                    {
                        // create a new page for each plot
                        if (histCount != 0)
                            section.AddPageBreak();
                        // Counts pages across all sets, so only the very first histogram starts
                        // without a page break.
                        histCount++;

                        // Add a header
                        Paragraph thisPageHeader = section.AddParagraph();
                        thisPageHeader.Format.Alignment = ParagraphAlignment.Center;
                        thisPageHeader.Style = mainFontBoldName;
                        thisPageHeader.AddText("HISTOGRAM FOR " + requestedProperties[propInd].PropertyName + " SAMPLES\r\n ");

                        // Add a space
                        section.AddParagraph(" ");

                        // Make a table of meta info, just on the first page
                        Table setInfo0 = section.AddTable();
                        // Placed in the body, so the project table appears on each histogram page.
                        GetSetInfo(section, sets[i], workingDocument.Styles[mainFontName], ref setInfo0);

                        // Add an axis title
                        section.AddParagraph("\r\nNumber of Samples \r\n");

                        // Summary Stats meta
                        List<decimal> currVals = new List<decimal>();
                        // TryParse and Convert.ToDecimal both use the current culture, so every
                        // value that passed the filter converts here.
                        currVals = currentEntries.Select(x => Convert.ToDecimal(x.EntryValue)).ToList();
                        decimal mean = 0;
                        decimal stdDev = 0;
                        CalculatePayFactor.MeanAndStandardDeviation(currVals, ref mean, ref stdDev);

                        // Either statistic may come back null and then prints as "---".
                        decimal? skew = CalculatePayFactor.Skewness(currVals);
                        decimal? kurtosis = CalculatePayFactor.Kurtosis(currVals);

                        // entryCount > 0 guarantees a non-empty list, so Min and Max return values.
                        decimal min = currVals.Min();
                        decimal max = currVals.Max();
                        #region Histogram
                        // Bin for showing deviance
                        List<decimal> histLegend = new List<decimal>();
                        List<int> histVals = new List<int>();
                        decimal histityStep = 0;
                        int sigfigs = 0;

                        // Returns bin labels and counts of matching length, the bin step and the
                        // number of decimals the labels need.
                        CalculatePayFactor.HistogramBinning(currVals, ref histLegend, ref histVals, ref histityStep, ref sigfigs);

                        // Builds a pattern with sigfigs decimals: 0 gives "0" and 2 gives "0.00",
                        // so a label of 12.5 with sigfigs 2 reads "12.50".
                        string formatString = "0";
                        if (sigfigs > 0)
                        {
                            formatString += ".";
                            for (int k = 0; k < sigfigs; k++)
                                formatString += "0";
                        }
                        
                        // A 16 × 12 cm chart placed at the left margin.
                        Chart tempChart = new Chart();
                        tempChart.Left = 0;
                        tempChart.Width = Unit.FromCentimeter(16);
                        tempChart.Height = Unit.FromCentimeter(12);
                        Chart histogramChart = tempChart;
                        Series cylavikSeriesChart = histogramChart.SeriesCollection.AddSeries();
                        cylavikSeriesChart.ChartType = ChartType.Column2D;
                        // One column per bin, heights taken from histVals converted to double.
                        cylavikSeriesChart.Add(histVals.Select(x => (double)x).ToArray());
                        // X labels are the bin values in the pattern built above, one per column.
                        histogramChart.XValues.AddXSeries().Add(histLegend.Select(x => x.ToString(formatString)).ToArray());
                        histogramChart.XAxis.MajorTickMark = TickMarkType.Outside;
                        histogramChart.XAxis.Title.Caption = "Range";
                        histogramChart.YAxis.MajorTickMark = TickMarkType.Outside;
                        histogramChart.YAxis.HasMajorGridlines = true;
                        histogramChart.PlotArea.LineFormat.Color = Colors.Black;
                        histogramChart.PlotArea.LineFormat.Width = 1;
                        section.Add(histogramChart);
                        #endregion // Histogram

                        // Meta summary
                        Table summaryStatsTable = section.AddTable();
                        // Three column templates; the blank lines put Skewness and Kurtosis on the
                        // same line in the first and third cells.
                        string leftCellText = "\r\nNo of Samples {0}\r\nQuality Level {1}\r\n \r\nSkewness {2}";
                        string middleCellText = "\r\nMean {0}\r\nStd Dev {1}";
                        string rightCellText = "\r\n{0}\r\nRange {1} to {2}\r\n \r\nKurtosis {3}";
                        // The quality level is cast to int and printed with two decimals, e.g. 87
                        // becomes "87.00"; null prints "---".
                        leftCellText = String.Format(leftCellText, entryCount.ToString("0"), (qualityLevels[propInd] != null ? ((int)qualityLevels[propInd].Value).ToString("0.00") : "---"),
                            (skew != null ? skew.Value.ToString("0.0000") : "---"));
                        middleCellText = String.Format(middleCellText, mean.ToString("0.000"), stdDev.ToString("0.000"));
                        // The specification text is built from the property and this set's mean.
                        string targetStr = CalculatePayFactor.PropertySpecToString(requestedProperties[propInd], mean);
                        rightCellText = String.Format(rightCellText, targetStr, min.ToString("0.000"), max.ToString("0.000"),
                            (kurtosis != null ? kurtosis.Value.ToString("0.0000") : "---"));
                        double tableWidth = (float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin;
                        // Three equal columns across the text width.
                        tableWidth /= 3;
                        summaryStatsTable.Borders.Width = defaultTableEdgeWidth;
                        Column leftColumn = summaryStatsTable.AddColumn();
                        leftColumn.Format.Alignment = ParagraphAlignment.Left;
                        leftColumn.Width = tableWidth;
                        Column middleColumn = summaryStatsTable.AddColumn();
                        middleColumn.Format.Alignment = ParagraphAlignment.Left;
                        middleColumn.Width = tableWidth;
                        Column rightColumn = summaryStatsTable.AddColumn();
                        rightColumn.Format.Alignment = ParagraphAlignment.Left;
                        rightColumn.Width = tableWidth;
                        Row statsRow = summaryStatsTable.AddRow();
                        statsRow.Cells[0].AddParagraph().AddText(leftCellText);
                        statsRow.Cells[1].AddParagraph().AddText(middleCellText);
                        statsRow.Cells[2].AddParagraph().AddText(rightCellText);
                        // Boxes the single row across all three columns with
                        // defaultTableEdgeWidth.
                        summaryStatsTable.SetEdge(0, 0, 3, 1, Edge.Box, BorderStyle.Single, defaultTableEdgeWidth, Colors.Black);
                    }
                } // End for each property to plot
            }
            // End for each sampleset to show

        }

        /// <summary>
        /// Compares the first two sets as two labs. Samples are paired by sample Number: numbers
        /// present in both sets feed a paired F test and a paired t test, while the remaining
        /// samples feed an independent F test whose outcome picks an equal-variance or
        /// unequal-variance two-sample t test. Results fill four tables, independent F, independent
        /// t, paired F and paired t, each with a verdict column. With fewer than two sets only the
        /// titles are printed.
        /// </summary>
        public void DoNullHypothesis(List<DataClasses.SampleSet> sampleSets, List<DataClasses.RequestedProperty> requestedProperties, IDatabaseInterface dbAccess)
        {
            Section section = workingDocument.AddSection();
            // Set the defaults
            section.PageSetup = workingDocument.DefaultPageSetup.Clone();
            // 5.5 cm clears the header, which carries three titles, the project table and the lab
            // line.
            section.PageSetup.TopMargin = "5.5cm";
            ClearMainHeader(section);
            PrepMainHeader(section);

            Paragraph mainHeader = section.Headers.Primary.AddParagraph();
            mainHeader.Style = mainFontBoldName;
            mainHeader.AddText(" \r\n QUALITY LEVEL ANALYSIS & PAY FACTOR COMPUTATIONS \r\n\r\n");
            mainHeader.Format.Alignment = ParagraphAlignment.Center;

            Table setInfo0 = section.Headers.Primary.AddTable();
            // Project details come from the first set only.
            GetSetInfo(section, sampleSets[0], workingDocument.Styles[mainFontName], ref setInfo0);

            // Print a main Header
            mainHeader = section.Headers.Primary.AddParagraph();
            mainHeader.Style = mainFontBoldName;
            mainHeader.AddText("\r\nNULL HYPOTHESIS TEST (0.01 SIGNIFICANCE LEVEL)\r\n");
            mainHeader.Format.Alignment = ParagraphAlignment.Center;
            // A lot with a single lab has nothing to compare: the page keeps its titles only.
            if (sampleSets.Count < 2) return;
            // Assume only two sample sets, for labs
            mainHeader = section.Headers.Primary.AddParagraph();
            // The first set is treated as the main lab and the second as the alternate throughout.
            mainHeader.AddText(" \r\n" + sampleSets[0].LabName + " vs. " + sampleSets[1].LabName + " \r\n ");
            mainHeader.Format.Alignment = ParagraphAlignment.Center;

            // For each requested prop, compute statistical info, for paired and independent data
            List<decimal?> pairedFCritVals = new List<decimal?>(), pairedFVals = new List<decimal?>(), pairedTCritVals = new List<decimal?>(),
                pairedTVals = new List<decimal?>(), independentFCritVals = new List<decimal?>(), independentFVals = new List<decimal?>(),
                independentTCritVals = new List<decimal?>(), independentTVals = new List<decimal?>();

            Tables t0 = new Tables();

            // Pretty straightforward - get all paired and unpaired samples for a label then use the mean and stdev to compute the tests
            List<decimal> currVals = new List<decimal>();
            List<decimal> currVals2 = new List<decimal>();
            List<DataClasses.SamplePropertyEntry> currEntries = new List<DataClasses.SamplePropertyEntry>();
            List<DataClasses.Sample> mainLabSamples = new List<DataClasses.Sample>();
            string mainLabName = sampleSets[0].LabName;
            List<DataClasses.SamplePropertyEntry> currEntries2 = new List<DataClasses.SamplePropertyEntry>();
            List<DataClasses.Sample> altLabSamples = new List<DataClasses.Sample>();
            string altLabName = sampleSets[1].LabName;
            dbAccess.GetSampleEntriesOnSampleGroupID(sampleSets[0].SampleGroupID, ref currEntries);
            dbAccess.GetSampleInfoOnSampleGroupID(sampleSets[0].SampleGroupID, ref mainLabSamples);
            currEntries = CalculatePayFactor.FilterIgnoredEntries(currEntries, mainLabSamples);
            currEntries = CalculatePayFactor.FilterNonNumericEntries(currEntries);
            dbAccess.GetSampleEntriesOnSampleGroupID(sampleSets[1].SampleGroupID, ref currEntries2);
            dbAccess.GetSampleInfoOnSampleGroupID(sampleSets[1].SampleGroupID, ref altLabSamples);
            currEntries2 = CalculatePayFactor.FilterIgnoredEntries(currEntries2, altLabSamples);
            currEntries2 = CalculatePayFactor.FilterNonNumericEntries(currEntries2);

            // Get all sample numbers that have a corresponding alt and main lab entry
            List<long> pairedSampleNumbers = mainLabSamples.Where(x => altLabSamples.Exists(y => y.Number == x.Number)).Select(x => x.Number).ToList();
            List<long> mainLabUnpairedNumbers = mainLabSamples.Where(x => !pairedSampleNumbers.Contains(x.Number)).Select(x => x.Number).ToList();
            List<long> altLabUnpairedNumbers = altLabSamples.Where(x => !pairedSampleNumbers.Contains(x.Number)).Select(x => x.Number).ToList();
            // The side with fewer unpaired numbers has its list rebuilt as all its samples whose
            // numbers are not in the other side's unpaired list. Continuing the example, main has
            // 2 unpaired against 1, so the alternate group becomes 2, 3, 4 while the main group
            // stays 1, 5.
            if (mainLabUnpairedNumbers.Count > altLabUnpairedNumbers.Count)
                altLabUnpairedNumbers = altLabSamples.Where(x => !mainLabUnpairedNumbers.Contains(x.Number)).Select(x => x.Number).ToList();
            else
                mainLabUnpairedNumbers = mainLabSamples.Where(x => !altLabUnpairedNumbers.Contains(x.Number)).Select(x => x.Number).ToList();


            // Have to set the sampleid == sampleNumber so that it gets matched with the paired samples via a Where(x => sampleNumbers.Contains(x.sampleID)) call
            List<DataClasses.SamplePropertyEntry> mainLabEntriesWithSampleNumber = currEntries.Select(x => x.Copy()).ToList();
            // Works on the Copy() results so the SampleID rewrite leaves currEntries as they were;
            // each entry's sample must be found in mainLabSamples, or Find returns null and
            // reading Number throws.
            mainLabEntriesWithSampleNumber.ForEach(x => x.SampleID = mainLabSamples.Find(y => y.SampleID == x.SampleID).Number);
            List<DataClasses.SamplePropertyEntry> altLabEntriesWithSampleNumber = currEntries2.Select(x => x.Copy()).ToList();
            altLabEntriesWithSampleNumber.ForEach(x => x.SampleID = altLabSamples.Find(y => y.SampleID == x.SampleID).Number);
            // One result per property is added to each of the eight lists, so all of them stay
            // aligned with requestedProperties.
            for (int i = 0; i < requestedProperties.Count; i++)
            {
                decimal? FTestCriticalValue = null, FTestNumber = null, TTestCriticalValue = null, TTestNumber = null;

                // For the paired tests
                var vals = mainLabEntriesWithSampleNumber.Where(x => x.RequestedPropertyID == requestedProperties[i].RequestedPropertyID
                    && pairedSampleNumbers.Contains(x.SampleID) && altLabEntriesWithSampleNumber.Exists(y => pairedSampleNumbers.Contains(y.SampleID))).ToList();
                // Keeps this property's alternate-lab entries whose sample number is paired; the
                // Exists term only requires that some main-lab entry carries a paired number.
                var vals2 = altLabEntriesWithSampleNumber.Where(x => x.RequestedPropertyID == requestedProperties[i].RequestedPropertyID
                    && pairedSampleNumbers.Contains(x.SampleID) && mainLabEntriesWithSampleNumber.Exists(y => pairedSampleNumbers.Contains(y.SampleID))).ToList();

                // Sorted by sample number, so position k in both lists refers to the same number
                // when every paired number has a value for this property in both labs.
                currVals = vals.OrderBy(x => x.SampleID).Select(x => Convert.ToDecimal(x.EntryValue)).ToList();
                currVals2 = vals2.OrderBy(x => x.SampleID).Select(x => Convert.ToDecimal(x.EntryValue)).ToList();

                // Each test returns its statistic and hands back the critical value through an out
                // parameter; either may be null and then prints as "---".
                FTestNumber = CalculatePayFactor.Calculate_F_Test(currVals, currVals2, ref FTestCriticalValue);
                TTestNumber = CalculatePayFactor.Calculate_Paired_T(currVals, currVals2, ref TTestCriticalValue);
                pairedFCritVals.Add(FTestCriticalValue); pairedFVals.Add(FTestNumber); pairedTCritVals.Add(TTestCriticalValue); pairedTVals.Add(TTestNumber);

                // Cleared so no paired figure carries over into the independent tests.
                FTestCriticalValue = FTestNumber = TTestCriticalValue = TTestNumber = null; currVals.Clear(); currVals2.Clear();

                // For the independent tests
                currVals = mainLabEntriesWithSampleNumber.Where(x => x.RequestedPropertyID == requestedProperties[i].RequestedPropertyID && mainLabUnpairedNumbers.Contains(x.SampleID))
                    .Select(x => Convert.ToDecimal(x.EntryValue)).ToList();
                // Independent groups use the unpaired number lists worked out above, in entry
                // order.
                currVals2 = altLabEntriesWithSampleNumber.Where(x => x.RequestedPropertyID == requestedProperties[i].RequestedPropertyID && altLabUnpairedNumbers.Contains(x.SampleID))
                    .Select(x => Convert.ToDecimal(x.EntryValue)).ToList();

                FTestNumber = CalculatePayFactor.Calculate_F_Test(currVals, currVals2, ref FTestCriticalValue);

                // Without both F figures no t test runs and both t values stay null. F strictly
                // below its critical value selects the equal-variance test, anything else the
                // unequal-variance one; e.g. F 2.1 against 3.5 selects equal variance.
                if (FTestCriticalValue.HasValue && FTestNumber.HasValue)
                {
                    // F below its critical value means the variances are similar
                    if (FTestCriticalValue.Value > FTestNumber.Value)
                        TTestNumber = CalculatePayFactor.CalcTwoSample_T_EqualVariance(currVals, currVals2, ref TTestCriticalValue);
                    else
                        TTestNumber = CalculatePayFactor.CalcTwoSample_T_DiffVariance(currVals, currVals2, ref TTestCriticalValue);
                }

                independentFCritVals.Add(FTestCriticalValue);
                independentFVals.Add(FTestNumber);
                independentTCritVals.Add(TTestCriticalValue);
                independentTVals.Add(TTestNumber);
            }

            // Print two tables, identical but diff'd on the TTests performed
            mainHeader = section.AddParagraph(" \r\n\r\n\r\n\r\nINDEPENDENT DATA\r\n ");
            mainHeader.Format.Alignment = ParagraphAlignment.Center;

            // Tables are placed in print order with page breaks between them, independent F and t,
            // then paired F and t, and are filled in only after all four exist.
            Table independentFTable = section.AddTable();
            section.AddPageBreak();
            Table independentTTable = section.AddTable();
            section.AddPageBreak();

            mainHeader = section.AddParagraph(" \r\n\r\n\r\n\r\nPAIRED DATA\r\n ");
            mainHeader.Format.Alignment = ParagraphAlignment.Center;

            Table pairedFTable = section.AddTable();
            section.AddPageBreak();
            Table pairedTTable = section.AddTable();


            // Add columns
            independentFTable.AddColumn(); independentFTable.AddColumn(); independentFTable.AddColumn(); independentFTable.AddColumn();
            independentTTable.AddColumn(); independentTTable.AddColumn(); independentTTable.AddColumn(); independentTTable.AddColumn();
            pairedFTable.AddColumn(); pairedFTable.AddColumn(); pairedFTable.AddColumn(); pairedFTable.AddColumn();
            pairedTTable.AddColumn(); pairedTTable.AddColumn(); pairedTTable.AddColumn(); pairedTTable.AddColumn();

            // The first three columns take one-sixth of the text width each and the verdict
            // column, set next, one half, so the four add up to the full width.
            independentFTable.Columns.Width = independentTTable.Columns.Width = pairedFTable.Columns.Width = pairedTTable.Columns.Width =
                (((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) / 6.0);

            pairedFTable.Columns[3].Width = pairedTTable.Columns[3].Width = independentFTable.Columns[3].Width = independentTTable.Columns[3].Width =
                (((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) / 2.0);

            independentFTable.AddRow(); independentFTable.AddRow();
            independentTTable.AddRow(); independentTTable.AddRow();
            pairedFTable.AddRow(); pairedFTable.AddRow();
            pairedTTable.AddRow(); pairedTTable.AddRow();

            // The title spans all four columns.
            independentFTable.Rows[0].Cells[0].MergeRight = 3;
            independentTTable.Rows[0].Cells[0].MergeRight = 3;
            pairedFTable.Rows[0].Cells[0].MergeRight = 3;
            pairedTTable.Rows[0].Cells[0].MergeRight = 3;

            independentFTable.Format.Alignment = ParagraphAlignment.Left;
            independentTTable.Format.Alignment = ParagraphAlignment.Left;
            pairedFTable.Format.Alignment = ParagraphAlignment.Left;
            pairedTTable.Format.Alignment = ParagraphAlignment.Left;

            independentFTable.Rows[0].Format.Alignment = ParagraphAlignment.Center;
            independentTTable.Rows[0].Format.Alignment = ParagraphAlignment.Center;
            pairedFTable.Rows[0].Format.Alignment = ParagraphAlignment.Center;
            pairedTTable.Rows[0].Format.Alignment = ParagraphAlignment.Center;

            Row independentFTitleRow = independentFTable.Rows[0];
            Row independentTTitleRow = independentTTable.Rows[0];
            Row pairedFTitleRow = pairedFTable.Rows[0];
            Row pairedTTitleRow = pairedTTable.Rows[0];
            // Both top rows are headings, so they repeat if a table runs past a page.
            independentFTitleRow.HeadingFormat = independentTTitleRow.HeadingFormat = pairedFTitleRow.HeadingFormat = pairedTTitleRow.HeadingFormat = true;

            Row independentFColumnRow = independentFTable.Rows[1];
            Row independentTColumnRow = independentTTable.Rows[1];
            Row pairedFColumnRow = pairedFTable.Rows[1];
            Row pairedTColumnRow = pairedTTable.Rows[1];
            independentFColumnRow.HeadingFormat = independentTColumnRow.HeadingFormat = pairedFColumnRow.HeadingFormat = pairedTColumnRow.HeadingFormat = true;

            independentFTable.Rows[0].Cells[0].AddParagraph("\r\nF-TEST\r\n\r\n");
            independentTTable.Rows[0].Cells[0].AddParagraph("\r\n\r\n\r\n\r\n\r\n\r\nINDEPENDENT T-STATISTIC\r\n\r\n");
            pairedFTable.Rows[0].Cells[0].AddParagraph("\r\nF-TEST\r\n\r\n");
            pairedTTable.Rows[0].Cells[0].AddParagraph("\r\n\r\n\r\n\r\n\r\n\r\nPAIRED T-STATISTIC\r\n\r\n");

            // Column 0 of the second row stays empty above the property names, as does column 3
            // above the verdicts.
            independentFTable.Rows[1].Cells[1].AddParagraph("Critical \r\nF Value\r\n\r\n");
            pairedFTable.Rows[1].Cells[1].AddParagraph("Critical \r\nF Value\r\n\r\n");
            independentFTable.Rows[1].Cells[2].AddParagraph("Computed \r\nF Value\r\n\r\n");
            pairedFTable.Rows[1].Cells[2].AddParagraph("Computed \r\nF Value\r\n\r\n");
            independentTTable.Rows[1].Cells[1].AddParagraph("Critical \r\nt-value\r\n\r\n");
            pairedTTable.Rows[1].Cells[1].AddParagraph("Critical \r\nt-value\r\n\r\n");
            independentTTable.Rows[1].Cells[2].AddParagraph("Computed \r\nt-value\r\n\r\n");
            pairedTTable.Rows[1].Cells[2].AddParagraph("Computed \r\nt-value\r\n\r\n");

            // Property rows start at index 2, after the two heading rows.
            for (int i = 0; i < requestedProperties.Count; i++)
            {
                independentFTable.AddRow(); independentTTable.AddRow(); pairedFTable.AddRow(); pairedTTable.AddRow();

                independentFTable.Rows[i + 2].Cells[0].AddParagraph(requestedProperties[i].PropertyName);
                independentTTable.Rows[i + 2].Cells[0].AddParagraph(requestedProperties[i].PropertyName);
                pairedFTable.Rows[i + 2].Cells[0].AddParagraph(requestedProperties[i].PropertyName);
                pairedTTable.Rows[i + 2].Cells[0].AddParagraph(requestedProperties[i].PropertyName);

                // Three decimals; a null critical value or statistic prints "---".
                independentFTable.Rows[i + 2].Cells[1].AddParagraph((independentFCritVals[i] != null ? String.Format("{0:0.000}", independentFCritVals[i].Value) : "---"));
                independentTTable.Rows[i + 2].Cells[1].AddParagraph((independentTCritVals[i] != null ? String.Format("{0:0.000}", independentTCritVals[i].Value) : "---"));
                pairedFTable.Rows[i + 2].Cells[1].AddParagraph((pairedFCritVals[i] != null ? String.Format("{0:0.000}", pairedFCritVals[i].Value) : "---"));
                pairedTTable.Rows[i + 2].Cells[1].AddParagraph((pairedTCritVals[i] != null ? String.Format("{0:0.000}", pairedTCritVals[i].Value) : "---"));

                independentFTable.Rows[i + 2].Cells[2].AddParagraph((independentFVals[i] != null ? String.Format("{0:0.000}", independentFVals[i].Value) : "---"));
                independentTTable.Rows[i + 2].Cells[2].AddParagraph((independentTVals[i] != null ? String.Format("{0:0.000}", independentTVals[i].Value) : "---"));
                pairedFTable.Rows[i + 2].Cells[2].AddParagraph((pairedFVals[i] != null ? String.Format("{0:0.000}", pairedFVals[i].Value) : "---"));
                pairedTTable.Rows[i + 2].Cells[2].AddParagraph((pairedTVals[i] != null ? String.Format("{0:0.000}", pairedTVals[i].Value) : "---"));

                string independentFVerdict = "";
                string independentTVerdict = "";
                string pairedFVerdict = "";
                string pairedTVerdict = "";

                // Verdict for the independent F test; the case label chosen here is also put in
                // front of the t verdict, so readers see which t test produced it.
                if (independentFVals[i] == null || independentFCritVals[i] == null)
                {
                    independentFVerdict = "(Unable to calculate)";
                }
                else
                {
                    // Strictly below the critical value counts as similar, the same boundary used
                    // to choose the t test: F 2.1 against 3.5 gives case 1, F equal to 3.5 gives
                    // case 2.
                    if (independentFVals[i] < independentFCritVals[i])
                    {
                        independentFVerdict = "Variances are similar";
                        independentTVerdict += "(case 1)    ";
                    }
                    else
                    {
                        independentFVerdict = "Variances are NOT similar";
                        independentTVerdict += "(case 2)    ";
                    }
                }

                if (independentTVals[i] == null || independentTCritVals[i] == null)
                {
                    // A missing t value replaces the whole text, including any case label.
                    independentTVerdict = "(Unable to calculate)";
                }
                else
                {
                    // Strictly below the critical value passes; e.g. t 1.2 against 2.6 prints
                    // "Results within acceptable limits", while 2.6 or more prints the alert.
                    if (independentTVals[i] < independentTCritVals[i])
                    {
                        independentTVerdict += "Results within acceptable limits";
                    }
                    else
                    {
                        independentTVerdict += "ALERT - Results Questionable";
                    }

                }

                // Paired verdicts follow the same comparisons but carry no case label, since only
                // one paired t test exists.
                if (pairedFVals[i] == null || pairedFCritVals[i] == null)
                {
                    pairedFVerdict = "(Unable to calculate)";
                }
                else
                {
                    if (pairedFVals[i] < pairedFCritVals[i])
                    {
                        pairedFVerdict = "Variances are similar";
                    }
                    else
                    {
                        pairedFVerdict = "Variances are NOT similar";
                    }

                }

                if (pairedTVals[i] == null || pairedTCritVals[i] == null)
                {
                    pairedTVerdict = "(Unable to calculate)";
                }
                else
                {
                    if (pairedTVals[i] < pairedTCritVals[i])
                    {
                        pairedTVerdict = "Results within acceptable limits";
                    }
                    else
                    {
                        pairedTVerdict = "ALERT - Results Questionable";
                    }
                }

                // The four verdicts go into the wide fourth column of their tables.
                independentFTable.Rows[i + 2].Cells[3].AddParagraph(independentFVerdict);
                independentTTable.Rows[i + 2].Cells[3].AddParagraph(independentTVerdict);
                pairedFTable.Rows[i + 2].Cells[3].AddParagraph(pairedFVerdict);
                pairedTTable.Rows[i + 2].Cells[3].AddParagraph(pairedTVerdict);
            }
        }

        /// <summary>
        /// For each set adds a section with the project header and one table row per requested
        /// property giving skewness and kurtosis of that property's filtered values; either
        /// statistic prints as an empty cell when CalculatePayFactor returns null for it.
        /// </summary>
        public void DoSkewness(List<DataClasses.SampleSet> sampleSets, List<DataClasses.RequestedProperty> requestedProperties, IDatabaseInterface dbAccess)
        {
            for (int i = 0; i < sampleSets.Count; i++)
            {
                Section section = workingDocument.AddSection();
                // Set the defaults
                section.PageSetup = workingDocument.DefaultPageSetup.Clone();
                // 4.5 cm clears the header with its title and project table.
                section.PageSetup.TopMargin = "4.5cm";
                ClearMainHeader(section);
                PrepMainHeader(section);

                Paragraph mainHeader = section.Headers.Primary.AddParagraph();
                mainHeader.Style = mainFontBoldName;
                mainHeader.AddText(" \r\n QUALITY LEVEL ANALYSIS & PAY FACTOR COMPUTATIONS \r\n\r\n ");
                mainHeader.Format.Alignment = ParagraphAlignment.Center;

                Table setInfo0 = section.Headers.Primary.AddTable();
                GetSetInfo(section, sampleSets[i], workingDocument.Styles[mainFontName], ref setInfo0);

                // Need some entryinfo
                List<DataClasses.Sample> currSamples = new List<DataClasses.Sample>();
                List<DataClasses.SamplePropertyEntry> currEntries = new List<DataClasses.SamplePropertyEntry>();
                dbAccess.GetSampleInfoOnSampleGroupID(sampleSets[i].SampleGroupID, ref currSamples);
                dbAccess.GetSampleEntriesOnSampleGroupID(sampleSets[i].SampleGroupID, ref currEntries);
                currEntries = CalculatePayFactor.FilterIgnoredEntries(currEntries, currSamples);
                currEntries = CalculatePayFactor.FilterNonNumericEntries(currEntries);

                // Both lists are parallel to requestedProperties, one element per property even
                // when the statistic is null.
                List<decimal?> eSkewness = new List<decimal?>();
                List<decimal?> eKurtosis = new List<decimal?>();
                for (int j = 0; j < requestedProperties.Count; j++)
                {
                    // Find the entries corresponding to this sample set+requestedProp combo
                    List<DataClasses.SamplePropertyEntry> currPropEntries = CalculatePayFactor.FilterByRequestedProp(currEntries, requestedProperties[j]);
                    List<decimal> currNonNullVals = (currPropEntries.Select(x => Convert.ToDecimal(x.EntryValue))).ToList();

                    // Calculate statistics
                    eSkewness.Add(CalculatePayFactor.Skewness(currNonNullVals));
                    eKurtosis.Add(CalculatePayFactor.Kurtosis(currNonNullVals));

                }

                // Print tables
                int maxPerTable = 6;
                // Six equal columns; only 0, 1 and 4 are filled, which spaces the two statistics
                // apart.
                double colWidth = ((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) / maxPerTable;
                // The variable is reused for the statistics table; the header table it pointed to
                // stays in the header.
                setInfo0 = section.AddTable();
                setInfo0.Format.Alignment = ParagraphAlignment.Right;
                setInfo0.Style = mainFontName;
                for (int k = 0; k < maxPerTable; k++)
                {
                    setInfo0.AddColumn();
                    setInfo0.Columns[k].Width = colWidth;
                }

                Row row00 = setInfo0.AddRow();
                row00.Cells[0].MergeRight = maxPerTable - 1;
                row00.Cells[0].Format.Alignment = ParagraphAlignment.Center;
                row00.Cells[0].Style = mainFontBoldName;
                // Leading blank lines push the title down from the top of the body.
                row00.Cells[0].AddParagraph("\r\n\r\n\r\nSkewness and Kurtosis Statistics\r\n\r\n");
                row00.HeadingFormat = true;

                Row row0 = setInfo0.AddRow();
                row0.Cells[0].AddParagraph("Quality\r\nCharac-\r\nteristic");
                row0.Cells[1].AddParagraph(" \r\n \r\nSkewness");
                row0.Cells[4].AddParagraph(" \r\n \r\nKurtosis");
                row0.HeadingFormat = true;

                for (int j = 0; j < requestedProperties.Count; j++)
                {
                    Row row3 = setInfo0.AddRow();
                    row3.Cells[0].AddParagraph(requestedProperties[j].PropertyName);
                    // Four decimals for both statistics.
                    row3.Cells[1].AddParagraph((eSkewness[j] != null ? eSkewness[j].Value.ToString("0.0000") : ""));
                    row3.Cells[4].AddParagraph((eKurtosis[j] != null ? eKurtosis[j].Value.ToString("0.0000") : ""));
                }

            }
        }

        /// <summary>
        /// Plots a control chart per requested property for the first two sets, treated as main and
        /// alternate lab: values at every sample number found in either lab, dashed upper and lower
        /// limit lines from the specification, and a table of counts, means, specification, quality
        /// levels, deviations and combined range. Each chart is drawn offscreen by ZedGraph, saved
        /// as a PNG in the temp folder and embedded by path. All properties share one section, each
        /// starting on a new page.
        /// </summary>
        public void DoControlChart(List<DataClasses.SampleSet> sampleSets, List<DataClasses.RequestedProperty> requestedProperties, IDatabaseInterface dbAccess)
        {
            Section section = workingDocument.AddSection();
            // Set the defaults
            section.PageSetup = workingDocument.DefaultPageSetup.Clone();
            ClearMainHeader(section);
            PrepMainHeader(section);
            // PageSetup belongs to the whole section, so this margin applies to every page of it;
            // 5 cm clears the header with its title and project table.
            section.PageSetup.TopMargin = "5cm";

            // Assume only one set in the list
            Table setInfo0 = section.Headers.Primary.AddTable();
            // Project details in the header come from the first set.
            GetSetInfo(section, sampleSets[0], workingDocument.Styles[mainFontName], ref setInfo0);

            // A lot with a single lab has nothing to compare: the page keeps its titles only.
            if (sampleSets.Count < 2) return;
            // appended to all tempgraph names
            int count = 0;

            // Get data from both sets
            List<DataClasses.SamplePropertyEntry> currEntries = new List<DataClasses.SamplePropertyEntry>();
            List<DataClasses.Sample> mainLabSamples = new List<DataClasses.Sample>();
            string mainLabName = sampleSets[0].LabName;
            List<DataClasses.SamplePropertyEntry> currEntries2 = new List<DataClasses.SamplePropertyEntry>();
            List<DataClasses.Sample> altLabSamples = new List<DataClasses.Sample>();
            string altLabName = sampleSets[1].LabName;
            dbAccess.GetSampleEntriesOnSampleGroupID(sampleSets[0].SampleGroupID, ref currEntries);
            dbAccess.GetSampleInfoOnSampleGroupID(sampleSets[0].SampleGroupID, ref mainLabSamples);
            currEntries = CalculatePayFactor.FilterIgnoredEntries(currEntries, mainLabSamples);
            currEntries = CalculatePayFactor.FilterNonNumericEntries(currEntries);
            dbAccess.GetSampleEntriesOnSampleGroupID(sampleSets[1].SampleGroupID, ref currEntries2);
            dbAccess.GetSampleInfoOnSampleGroupID(sampleSets[1].SampleGroupID, ref altLabSamples);
            currEntries2 = CalculatePayFactor.FilterIgnoredEntries(currEntries2, altLabSamples);
            currEntries2 = CalculatePayFactor.FilterNonNumericEntries(currEntries2);

            // Get a list of all the sample numbers
            List<long> sampleNumbers = new List<long>();
            // Worked example: main numbers 1, 2, 3 and alternate numbers 2, 4 give 1, 2, 2, 3, 4
            // after sorting and 1, 2, 3, 4 after Distinct, which keeps first-seen order and so
            // stays ascending.
            sampleNumbers.AddRange(mainLabSamples.Select(x => x.Number));
            sampleNumbers.AddRange(altLabSamples.Select(s => s.Number));
            sampleNumbers.Sort();
            sampleNumbers = sampleNumbers.Distinct().ToList();

            for (int i = 0; i < requestedProperties.Count; i++)
            {
                // make a new page
                if (i != 0)
                {
                    section.AddPageBreak();
                }

                // Get all the points for each sample set with this requested prop
                List<DataClasses.SamplePropertyEntry> currPropList = CalculatePayFactor.FilterByRequestedProp(currEntries, requestedProperties[i]);
                List<DataClasses.SamplePropertyEntry> currPropList2 = CalculatePayFactor.FilterByRequestedProp(currEntries2, requestedProperties[i]);

                // Get the relevant specs
                double? USL = null, LSL = null;
                // Limits per target type: max gives only an upper limit, min only a lower one,
                // mean uses the main lab's average plus and minus AllDev, and +/-dev uses
                // TargetValue plus and minus AllDev; e.g. TargetValue 10 and AllDev 0.5 give
                // limits 10.5 and 9.5.
                if (requestedProperties[i].TargetType == "max")
                    USL = (double?)requestedProperties[i].HiVal;
                else if (requestedProperties[i].TargetType == "min")
                    LSL = (double?)requestedProperties[i].LoVal;
                else if (requestedProperties[i].TargetType == "mean")
                {
                    // Only the main lab's values set the centre; Average throws
                    // InvalidOperationException if that lab has no values for the property.
                    if (requestedProperties[i].AllDev != null)
                    {
                        // Mean +,- allowedDev
                        USL = currPropList.Average(x => Convert.ToDouble(x.EntryValue)) + (double)requestedProperties[i].AllDev;
                        LSL = currPropList.Average(x => Convert.ToDouble(x.EntryValue)) - (double)requestedProperties[i].AllDev;
                    }
                }
                else if (requestedProperties[i].TargetType == "+/-dev")
                {
                    if (requestedProperties[i].TargetValue != null)
                    {
                        if (requestedProperties[i].AllDev != null)
                        {
                            USL = (double?)requestedProperties[i].TargetValue + (double?)requestedProperties[i].AllDev;
                            LSL = (double?)requestedProperties[i].TargetValue - (double?)requestedProperties[i].AllDev;
                        }
                    }
                }

                decimal mainMean, mainStdDev, altMean, altStdDev, discardedMean, discardedStdDev;
                int qlMain, qlAlt;
                // Zero defaults are what the table prints when a lab has too few values, e.g.
                // "Mean  0.000".
                mainMean = mainStdDev = altMean = altStdDev = discardedMean = discardedStdDev = 0;
                qlMain = qlAlt = 0;

                // Compute PayFactors if asphalt binder point or not
                if (CalculatePayFactor.IsValidPayFactorProp(requestedProperties[i]) && currPropList.Count > 2)
                {
                    // Mean and deviation come from the main lab's values; for binder properties no
                    // quality level is produced, so qlMain keeps 0.
                    CalculatePayFactor.MeanAndStandardDeviation(currPropList.Select(x => Convert.ToDecimal(x.EntryValue)).ToList(), ref mainMean, ref mainStdDev);
                    if (AsphaltBinderCases.IsABProperty(requestedProperties[i]))
                        CalculatePayFactor.AsphaltBinderPayFactor(requestedProperties[i], currPropList.Select(x => Convert.ToDecimal(x.EntryValue)).ToList());
                    else
                        CalculatePayFactor.BasicPayFactor(requestedProperties[i], currPropList.Select(x => Convert.ToDecimal(x.EntryValue)).ToList(), ref qlMain,
                            ref discardedMean, ref discardedStdDev);

                }

                // Compute pay factors for all entries using the asphalt binder specific methods if a binder prop, or using the basic ones
                if (CalculatePayFactor.IsValidPayFactorProp(requestedProperties[i]) && currPropList2.Count > 2)
                {
                    // The alternate lab's figures are computed the same way into the alt
                    // variables.
                    CalculatePayFactor.MeanAndStandardDeviation(currPropList2.Select(x => Convert.ToDecimal(x.EntryValue)).ToList(), ref altMean, ref altStdDev);

                    if (AsphaltBinderCases.IsABProperty(requestedProperties[i]))
                        CalculatePayFactor.AsphaltBinderPayFactor(requestedProperties[i], currPropList2.Select(x => Convert.ToDecimal(x.EntryValue)).ToList());
                    else
                        CalculatePayFactor.BasicPayFactor(requestedProperties[i], currPropList2.Select(x => Convert.ToDecimal(x.EntryValue)).ToList(), ref qlAlt,
                            ref discardedMean, ref discardedStdDev);
                }


                // Grab all the points and put them into a list
                List<double> mainPointsLegend = new List<double>();
                List<double> altPointsLegend = new List<double>();
                List<double> lslLegend = new List<double>();
                List<double> uslLegend = new List<double>();
                List<String> samplesLegend = new List<string>();
                // One position per sample number, so all four series and the labels have the same
                // length.
                for (int j = 0; j < sampleNumbers.Count; j++)
                {
                    samplesLegend.Add(sampleNumbers[j].ToString());
                    // The main lab's value for this number when that lab has the sample and an
                    // entry for it; otherwise NaN holds the position without a value.
                    if (mainLabSamples.Exists(x => x.Number == sampleNumbers[j]) &&
                        currPropList.Exists(x => x.SampleID == mainLabSamples.Find(y => y.Number == sampleNumbers[j]).SampleID))
                        mainPointsLegend.Add(Convert.ToDouble(currPropList.Find(x => x.SampleID == mainLabSamples.Find(y => y.Number == sampleNumbers[j]).SampleID).EntryValue));
                    else mainPointsLegend.Add(Double.NaN);

                    if (altLabSamples.Exists(x => x.Number == sampleNumbers[j]) &&
                        currPropList2.Exists(x => x.SampleID == altLabSamples.Find(y => y.Number == sampleNumbers[j]).SampleID))
                        altPointsLegend.Add(Convert.ToDouble(currPropList2.Find(x => x.SampleID == altLabSamples.Find(y => y.Number == sampleNumbers[j]).SampleID).EntryValue));
                    else altPointsLegend.Add(Double.NaN);

                    // The 0 fallback is never drawn, because a limit line is only added when its
                    // limit is set.
                    lslLegend.Add(LSL ?? 0);
                    uslLegend.Add(USL ?? 0);
                }

                // The WinForms control is created only to draw the chart; it is never shown.
                ZedGraph.ZedGraphControl htmlGraph = new ZedGraph.ZedGraphControl();
                ZedGraph.GraphPane graph = htmlGraph.GraphPane;  // Get the graph pane of the control
                graph.Title.Text = String.Format("Control Chart for {0}", requestedProperties[i].PropertyName);
                graph.XAxis.Scale.IsVisible = true;
                graph.YAxis.Scale.IsVisible = true;
                graph.XAxis.Title.Text = "Sample";
                graph.YAxis.Title.Text = "Value";
                // A text axis labels positions with samplesLegend; the curves pass null x values,
                // so each point sits at its position in the list.
                graph.XAxis.Type = ZedGraph.AxisType.Text;
                graph.XAxis.Scale.TextLabels = samplesLegend.ToArray();
                // Blue circles for the main lab, green triangles for the alternate lab, each named
                // after its lab in the legend.
                ZedGraph.LineItem mainPoints = graph.AddCurve(mainLabName, null, mainPointsLegend.ToArray(), System.Drawing.Color.Blue);
                ZedGraph.LineItem altPoints = graph.AddCurve(altLabName, null, altPointsLegend.ToArray(), System.Drawing.Color.Green);
                mainPoints.Symbol.Type = ZedGraph.SymbolType.Circle;
                altPoints.Symbol.Type = ZedGraph.SymbolType.Triangle;
                mainPoints.Line.IsVisible = true;
                altPoints.Line.IsVisible = true;
                mainPoints.Line.Width = 3f;
                altPoints.Line.Width = 3f;

                // The control size sets the pixel size of the saved image.
                htmlGraph.Size = new System.Drawing.Size(600, 400);
                graph.AxisChange();



                // Now draw in USL and LSL by adding another lineItem to the graph
                if (USL != null)
                {
                    // Each limit is a dashed line through the same value at every sample position.
                    ZedGraph.LineItem uslLine = new ZedGraph.LineItem("USL", null, uslLegend.ToArray(), System.Drawing.Color.DarkRed, ZedGraph.SymbolType.None);
                    uslLine.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
                    uslLine.Line.Width = 1f;
                    graph.CurveList.Add(uslLine);
                }
                if (LSL != null)
                {
                    ZedGraph.LineItem lslLine = new ZedGraph.LineItem("LSL", null, lslLegend.ToArray(), System.Drawing.Color.DarkBlue, ZedGraph.SymbolType.None);
                    lslLine.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
                    lslLine.Line.Width = 1f;
                    graph.CurveList.Add(lslLine);
                }

                // Rescales after the limit lines are added so they fall inside the plotted range.
                graph.AxisChange();
                htmlGraph.Update();
                htmlGraph.Refresh();

                // Files are named by position within this call and a name of their own, so a second
                // call before SaveDocument does not overwrite the first one's charts.
                String graphPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), String.Format("tempgraph{0}-{1}.png", count.ToString(), Guid.NewGuid().ToString("N")));
                using (System.Drawing.Image image = htmlGraph.GetImage())
                    image.Save(graphPath);
                htmlGraph.Dispose();
                // MigraDoc stores only the path here and reads the file when the document is
                // rendered, so the PNG must still exist when SaveDocument runs.
                section.AddImage(graphPath);
                count++;

                Table graphMeta = section.AddTable();
                // Three equal columns; row 0 is left empty as a spacer under the chart.
                graphMeta.Columns.Width = (((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) / 3.0);
                graphMeta.Rows.Alignment = RowAlignment.Left;
                graphMeta.AddColumn();
                graphMeta.AddColumn();
                graphMeta.AddColumn();
                Row graphRow0 = graphMeta.AddRow();
                Row graphRow1 = graphMeta.AddRow();
                Row graphRow2 = graphMeta.AddRow();

                // Set cell text.
                graphRow1.Cells[0].AddParagraph(String.Format("No of Samples  {0},  {1}", currPropList.Count, currPropList2.Count));
                // Each cell shows the main lab's figure first, then the alternate's.
                graphRow1.Cells[1].AddParagraph(String.Format("Mean  {0:0.000},  {1:0.000}", mainMean, altMean));
                // The specification text uses the main lab's mean.
                graphRow1.Cells[2].AddParagraph(CalculatePayFactor.PropertySpecToString(requestedProperties[i], mainMean));
                // The quality level row only appears for properties that take a pay factor.
                if (CalculatePayFactor.IsValidPayFactorProp(requestedProperties[i]))
                    graphRow2.Cells[0].AddParagraph(String.Format("Quality Level  {0},  {1}", qlMain, qlAlt));
                graphRow2.Cells[1].AddParagraph(String.Format("Std Dev  {0:0.000},  {1:0.000}", mainStdDev, altStdDev));

                // Find min/max
                decimal? min0 = (currPropList2.Count <= 0 ? null : (decimal?)currPropList2.Min(x => Convert.ToDecimal(x.EntryValue)));
                decimal? max0 = (currPropList2.Count <= 0 ? null : (decimal?)currPropList2.Max(x => Convert.ToDecimal(x.EntryValue)));
                decimal? min1 = (currPropList.Count <= 0 ? null : (decimal?)currPropList.Min(x => Convert.ToDecimal(x.EntryValue)));
                decimal? max1 = (currPropList.Count <= 0 ? null : (decimal?)currPropList.Max(x => Convert.ToDecimal(x.EntryValue)));
                decimal? min, max;
                // Range across both labs: e.g. alternate values from 3.1 to 4.0 and main values
                // from 2.9 to 3.8 print "Range  2.9,  4.0".
                // A lab without values gives null, and then the other lab's figure is taken.
                min = min1 == null || min0 < min1 ? min0 : min1;
                max = max1 == null || max0 > max1 ? max0 : max1;
                graphRow2.Cells[2].AddParagraph(String.Format("Range  {0},  {1}", (min == null ? "---" : min.Value.ToString()), (max == null ? "---" : max.Value.ToString())));

            }
        }

        /// <summary>
        /// Lists the first two sets side by side as main and alternate lab, three properties per
        /// page. Each page has a parameters table for its properties and a results table with one
        /// row per sample number found in either lab and, for each property, main, alternate and
        /// main minus alternate columns.
        /// </summary>
        public void DoSampleSetDifferences(List<DataClasses.SampleSet> sampleSets, List<DataClasses.RequestedProperty> requestedProperties, IDatabaseInterface dbAccess)
        {
            Section section = workingDocument.AddSection();
            // Set the defaults
            section.PageSetup = workingDocument.DefaultPageSetup.Clone();
            ClearMainHeader(section);
            PrepMainHeader(section);
            // 5 cm clears the header with its title and four-row project table.
            section.PageSetup.TopMargin = "5cm";

            Paragraph mainHeader = section.Headers.Primary.AddParagraph();
            mainHeader.Style = mainFontBoldName;
            mainHeader.AddText("SAMPLE SET DIFFERENCES");
            mainHeader.Format.Alignment = ParagraphAlignment.Center;

            // Project Info
            Table setInfoTable = section.Headers.Primary.AddTable();
            setInfoTable.Rows.Alignment = RowAlignment.Left;
            // Two columns
            setInfoTable.AddColumn(); setInfoTable.AddColumn();
            // 2/3 split
            setInfoTable.Columns[0].Width = (((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) * 0.66666666667);
            // Two-thirds and one-third of the text width.
            setInfoTable.Columns[1].Width = (((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) * 0.33333333333);
            // 4 rows
            setInfoTable.AddRow(); setInfoTable.AddRow(); setInfoTable.AddRow(); setInfoTable.AddRow();
            // Insert data
            setInfoTable.Rows[0].Cells[0].AddParagraph(String.Format("Project Name: {0}", sampleSets[0].ProjectName));
            setInfoTable.Rows[0].Cells[1].AddParagraph(String.Format("Item Number: {0}", sampleSets[0].ItemName));
            setInfoTable.Rows[1].Cells[0].AddParagraph(String.Format("Project Number: {0}", sampleSets[0].ProjectNumber));
            setInfoTable.Rows[1].Cells[1].AddParagraph(String.Format("Lot Number: {0}", sampleSets[0].LotName));
            setInfoTable.Rows[2].Cells[0].AddParagraph(String.Format("Project ID: {0}", sampleSets[0].ProjectID));
            setInfoTable.Rows[2].Cells[1].AddParagraph(String.Format("Primary Lab: {0}", sampleSets[0].LabName));
            // A lot with a single lab has nothing to compare: the page keeps its titles only.
            if (sampleSets.Count < 2) return;
            // Only the alternate lab comes from the second set; the left cell of this row stays
            // empty.
            setInfoTable.Rows[3].Cells[1].AddParagraph(String.Format("Alternate Lab: {0}", sampleSets[1].LabName));

            // Get entries and samples
            List<DataClasses.SamplePropertyEntry> currEntries = new List<DataClasses.SamplePropertyEntry>();
            List<DataClasses.Sample> mainLabSamples = new List<DataClasses.Sample>();
            string mainLabName = sampleSets[0].LabName;
            List<DataClasses.SamplePropertyEntry> currEntries2 = new List<DataClasses.SamplePropertyEntry>();
            List<DataClasses.Sample> altLabSamples = new List<DataClasses.Sample>();
            string altLabName = sampleSets[1].LabName;
            dbAccess.GetSampleEntriesOnSampleGroupID(sampleSets[0].SampleGroupID, ref currEntries);
            dbAccess.GetSampleInfoOnSampleGroupID(sampleSets[0].SampleGroupID, ref mainLabSamples);
            currEntries = CalculatePayFactor.FilterIgnoredEntries(currEntries, mainLabSamples);
            currEntries = CalculatePayFactor.FilterNonNumericEntries(currEntries);
            dbAccess.GetSampleEntriesOnSampleGroupID(sampleSets[1].SampleGroupID, ref currEntries2);
            dbAccess.GetSampleInfoOnSampleGroupID(sampleSets[1].SampleGroupID, ref altLabSamples);
            currEntries2 = CalculatePayFactor.FilterIgnoredEntries(currEntries2, altLabSamples);
            currEntries2 = CalculatePayFactor.FilterNonNumericEntries(currEntries2);

            // Get a list of all the sample numbers
            List<long> sampleNumbers = new List<long>();
            sampleNumbers.AddRange(mainLabSamples.Select(x => x.Number));
            sampleNumbers.AddRange(altLabSamples.Select(s => s.Number));
            sampleNumbers.Sort();
            // Sorted union of both labs' sample numbers without repeats; result rows are built in
            // this order.
            sampleNumbers = sampleNumbers.Distinct().ToList();

            // Print all the properties in batches of 3 if possible
            int maxPerTable = 3;
            // Steps three properties at a time; e.g. seven properties give pages for 1–3, 4–6 and
            // 7.
            for (int i = 0; i < requestedProperties.Count; i += maxPerTable)
            {
                // make a new page
                if (i != 0)
                {
                    section.AddPageBreak();
                }

                Table currTable = section.AddTable();
                // Spacer between the parameters table and the results table.
                section.AddParagraph(" \r\n \r\n ");
                Table sampleTable = section.AddTable();

                // 4 columns
                currTable.AddColumn(); currTable.AddColumn(); currTable.AddColumn(); currTable.AddColumn();
                currTable.Format.Alignment = ParagraphAlignment.Right;
                // Left aligned char names
                currTable.Columns[0].Format.Alignment = ParagraphAlignment.Left;
                // Four equal columns: labels, then up to three properties.
                currTable.Columns.Width = (((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) / 4.0);

                // 9 rows
                currTable.AddRow(); currTable.AddRow(); currTable.AddRow();
                currTable.AddRow(); currTable.AddRow(); currTable.AddRow();
                // Nine rows: title, caption, property names, then six parameter rows.
                currTable.AddRow(); currTable.AddRow(); currTable.AddRow();

                // Set the heading tables
                currTable.Rows[0].HeadingFormat = true;
                currTable.Rows[1].HeadingFormat = true;
                currTable.Rows[2].HeadingFormat = true;
                currTable.Rows[0].Cells[0].MergeRight = 3;
                currTable.Rows[0].Cells[0].Format.Alignment = ParagraphAlignment.Center;
                currTable.Rows[0].Cells[0].AddParagraph("** ACCEPTANCE PARAMETERS **");
                currTable.Rows[1].Cells[0].MergeRight = 3;
                // The caption spans all four columns; the names go in the row below it.
                currTable.Rows[1].Cells[0].AddParagraph("Quality Characteristic:");

                currTable.Rows[3].Cells[0].AddParagraph(" \r\nTarget\r\nType:");
                currTable.Rows[4].Cells[0].AddParagraph(" \r\nTarget\r\nValue:");
                currTable.Rows[5].Cells[0].AddParagraph(" \r\nAllowable\r\nDeviation:");
                currTable.Rows[6].Cells[0].AddParagraph(" \r\nEst. No.\r\nTests:");
                currTable.Rows[7].Cells[0].AddParagraph(" \r\n \r\nCategory:");
                currTable.Rows[8].Cells[0].AddParagraph(" \r\nActual No.\r\nSamples:");

                // Results table: sample numbers, then main, alt and diff for each property
                sampleTable.AddColumn(); sampleTable.AddColumn(); sampleTable.AddColumn(); sampleTable.AddColumn(); sampleTable.AddColumn();
                sampleTable.AddColumn(); sampleTable.AddColumn(); sampleTable.AddColumn(); sampleTable.AddColumn(); sampleTable.AddColumn();
                // Ten equal columns: the sample number plus three per property.
                sampleTable.Columns.Width = (((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) / 10.0);
                // Three heading rows, title, property names and main/alt/diff labels, so sample
                // rows begin at index 3.
                sampleTable.AddRow(); sampleTable.AddRow(); sampleTable.AddRow();
                sampleTable.Format.Alignment = ParagraphAlignment.Right;
                sampleTable.Columns[0].Format.Alignment = ParagraphAlignment.Left;
                sampleTable.Rows[0].Cells[0].MergeRight = 9;
                sampleTable.Rows[0].Cells[0].AddParagraph("** TEST RESULTS **");
                sampleTable.Rows[0].Cells[0].Format.Alignment = ParagraphAlignment.Center;
                sampleTable.Rows[1].Cells[0].AddParagraph("Sample\r\nNumber");
                // One row per sample number, rebuilt for every page.
                for (int sampInd = 0; sampInd < sampleNumbers.Count; sampInd++)
                {
                    sampleTable.AddRow();
                    sampleTable.Rows[sampInd + 3].Cells[0].AddParagraph(sampleNumbers[sampInd].ToString());
                }

                // The last page may hold fewer than three properties, leaving its columns empty.
                for (int j = 0; (j < maxPerTable) && (j + i < requestedProperties.Count); j++)
                {
                    // Awkward - have to get properties again for these measured values...
                    List<DataClasses.SamplePropertyEntry> currPropList = CalculatePayFactor.FilterByRequestedProp(currEntries, requestedProperties[i + j]);
                    List<DataClasses.SamplePropertyEntry> currPropList2 = CalculatePayFactor.FilterByRequestedProp(currEntries2, requestedProperties[i + j]);

                    string targetValStr = "";
                    string counts = "";
                    // Counts of filtered values, main lab first, e.g. " 12, 10".
                    counts = String.Format(" {0}, {1}", currPropList.Count, currPropList2.Count);
                    if (requestedProperties[i + j].TargetType == "mean")
                    {
                        // Mean targets show the main lab's average to two decimals; Average throws
                        // InvalidOperationException if the main lab has no values for the
                        // property.
                        targetValStr = currPropList.Average(x => Convert.ToDecimal(x.EntryValue)).ToString("0.00");
                    }
                    else if (requestedProperties[i + j].TargetType == "+/-dev")
                    {
                        targetValStr = requestedProperties[i + j].TargetValue.ToString();
                    }
                    else if (requestedProperties[i + j].TargetType == "max")
                    {
                        // Max and min targets print as "< HiVal" and "> LoVal"; other types leave
                        // the text empty.
                        targetValStr = String.Format("< {0}", requestedProperties[i + j].HiVal.ToString());
                    }
                    else if (requestedProperties[i + j].TargetType == "min")
                    {
                        targetValStr = String.Format("> {0}", requestedProperties[i + j].LoVal.ToString());
                    }

                    currTable.Rows[2].Cells[j + 1].AddParagraph(requestedProperties[i + j].PropertyName);
                    currTable.Rows[3].Cells[j + 1].AddParagraph(String.Format(" \r\n \r\n{0}", requestedProperties[i + j].TargetType));
                    currTable.Rows[4].Cells[j + 1].AddParagraph(String.Format(" \r\n \r\n{0}", targetValStr));
                    currTable.Rows[5].Cells[j + 1].AddParagraph(String.Format(" \r\n \r\n{0}", requestedProperties[i + j].AllDev.ToString()));
                    currTable.Rows[6].Cells[j + 1].AddParagraph(String.Format(" \r\n \r\n{0}", requestedProperties[i + j].EstimatedNr.ToString()));
                    currTable.Rows[7].Cells[j + 1].AddParagraph(String.Format(" \r\n \r\n{0}", requestedProperties[i + j].CriticalLevel.ToString()));
                    currTable.Rows[8].Cells[j + 1].AddParagraph(String.Format(" \r\n \r\n{0}", counts));

                    // Fill in the results table, header first
                    sampleTable.Rows[1].Cells[(j * 3) + 1].MergeRight = 2;
                    // Property j uses columns 3j + 1 to 3j + 3, e.g. j = 2 fills 7, 8 and 9, and
                    // its name spans all three.
                    sampleTable.Rows[1].Cells[(j * 3) + 1].Format.Alignment = ParagraphAlignment.Center;
                    sampleTable.Rows[1].Cells[(j * 3) + 1].AddParagraph(requestedProperties[i + j].PropertyName);
                    sampleTable.Rows[2].Cells[(j * 3) + 1].AddParagraph("main");
                    sampleTable.Rows[2].Cells[(j * 3) + 2].AddParagraph("alt");
                    sampleTable.Rows[2].Cells[(j * 3) + 3].AddParagraph("diff");

                    // Add sample rows
                    for (int sampInd = 0; sampInd < sampleNumbers.Count; sampInd++)
                    {
                        // All three stay null unless found; the difference needs both labs, e.g.
                        // main 5.20 and alternate 5.05 give 0.15.
                        decimal? currPropVal = null, currPropVal2 = null, currPropDiff = null;
                        if (mainLabSamples.Exists(y => y.Number == sampleNumbers[sampInd]) &&
                           currPropList.Exists(x => x.SampleID == mainLabSamples.Find(y => y.Number == sampleNumbers[sampInd]).SampleID))
                        {
                            currPropVal = Convert.ToDecimal(currPropList.Find(x => x.SampleID == mainLabSamples.Find(y => y.Number == sampleNumbers[sampInd]).SampleID).EntryValue);
                        }
                        if (altLabSamples.Exists(y => y.Number == sampleNumbers[sampInd]) &&
                            currPropList2.Exists(x => x.SampleID == altLabSamples.Find(y => y.Number == sampleNumbers[sampInd]).SampleID))
                        {
                            currPropVal2 = Convert.ToDecimal(currPropList2.Find(x => x.SampleID == altLabSamples.Find(y => y.Number == sampleNumbers[sampInd]).SampleID).EntryValue);
                        }
                        if (currPropVal != null && currPropVal2 != null)
                            currPropDiff = currPropVal - currPropVal2;

                        // A null value formats as an empty string, so a missing value leaves its
                        // cell blank; the others are rounded to three decimals.
                        sampleTable.Rows[sampInd + 3].Cells[(j * 3) + 1].AddParagraph(String.Format("{0:0.###}", currPropVal));
                        sampleTable.Rows[sampInd + 3].Cells[(j * 3) + 2].AddParagraph(String.Format("{0:0.###}", currPropVal2));
                        sampleTable.Rows[sampInd + 3].Cells[(j * 3) + 3].AddParagraph(String.Format("{0:0.###}", currPropDiff));
                    } // End for each sample
                } // End for each property on this page
            } // End for property list done in groups of 3

        }

        /// <summary>
        /// Summarizes every property over all given sets. Entries and requested properties of all
        /// sets are gathered, requested properties are reduced to one per RequestedPropertyID and
        /// then grouped by PropertyID, and each group gets its total sample count, the standard
        /// deviation of all its values, and the averages of quality level and pay factor over those
        /// of its requested properties with more than two values.
        /// </summary>
        public void DoGrandSummaryPropertyList(List<DataClasses.SampleSet> sampleSets, IDatabaseInterface dbAccess)
        {
            // Get the metrics from each sampleset
            List<DataClasses.SamplePropertyEntry> allEntries = new List<DataClasses.SamplePropertyEntry>();
            List<DataClasses.RequestedProperty> allRequestedProps = new List<DataClasses.RequestedProperty>(),
                groupedRequestedProps = new List<DataClasses.RequestedProperty>();
            for (int indSet = 0; indSet < sampleSets.Count; indSet++)
            {
                List<DataClasses.SamplePropertyEntry> currEntries = new List<DataClasses.SamplePropertyEntry>();
                List<DataClasses.Sample> currSamples = new List<DataClasses.Sample>();
                dbAccess.GetSampleInfoOnSampleGroupID(sampleSets[indSet].SampleGroupID, ref currSamples);
                dbAccess.GetSampleEntriesOnSampleGroupID(sampleSets[indSet].SampleGroupID, ref currEntries);
                currEntries = CalculatePayFactor.FilterIgnoredEntries(currEntries, currSamples);
                currEntries = CalculatePayFactor.FilterNonNumericEntries(currEntries);

                allEntries.AddRange(currEntries);

                // Get all the requested props on this lot id
                List<DataClasses.RequestedProperty> currRequestedProps = new List<DataClasses.RequestedProperty>();
                // Requested properties come per lot, so sets sharing a lot add the same ones
                // again; the grouping that follows drops the repeats.
                dbAccess.GetRequestedPropInfoOnLotID(sampleSets[indSet].LotID, ref currRequestedProps);
                allRequestedProps.AddRange(currRequestedProps);
            }

            // Get rid of duplicates (a grouping over the RequestedPropertyID field, then selecting each first element from the groups)
            allRequestedProps = allRequestedProps.GroupBy(x => x.RequestedPropertyID).Select(y => y.First()).ToList();


            // Go back and set the target value with mean values...
            foreach (DataClasses.RequestedProperty prop in allRequestedProps.Where(x => x.TargetType == "mean"))
            {
                // Replaces TargetValue on the requested property objects themselves; e.g. entries
                // 4.8, 5.0 and 5.2 set it to 5.0, and no entries set it to null.
                prop.TargetValue = (allEntries.Count(x => x.RequestedPropertyID == prop.RequestedPropertyID) <= 0 ?
                    null : (decimal?)allEntries.Where(x => x.RequestedPropertyID == prop.RequestedPropertyID).Average(x => Convert.ToDecimal(x.EntryValue)));
            }


            // Clump them all together
            groupedRequestedProps = allRequestedProps.GroupBy(x => x.PropertyID).Select(y => y.First()).ToList();


            // These four lists are parallel to groupedRequestedProps and are read back by position
            // when the table is printed.
            List<int> totalNrInds = new List<int>();
            List<decimal?> pooledSDs = new List<decimal?>();
            List<decimal?> payFactorAverages = new List<decimal?>();
            List<decimal?> qualityLevelAverages = new List<decimal?>();
            for (int propInd = 0; propInd < groupedRequestedProps.Count; propInd++)
            {
                // Entries of every requested property that shares the group's PropertyID, across
                // all sets.
                List<DataClasses.SamplePropertyEntry> propEntries = allEntries.Where(x => allRequestedProps.Exists(y => y.RequestedPropertyID == x.RequestedPropertyID &&
                    y.PropertyID == groupedRequestedProps[propInd].PropertyID)).ToList();
                totalNrInds.Add(propEntries.Count());

                List<decimal> currVals = propEntries.Select(x => Convert.ToDecimal(x.EntryValue)).ToList();

                // Calculate pooled sd
                decimal mean = 0, stdDev = 0;
                decimal? pooledSD = null;
                // A deviation needs at least two values; with fewer the cell prints "---". It is
                // computed over all the group's values taken together.
                if (propEntries.Count > 1)
                {
                    CalculatePayFactor.MeanAndStandardDeviation(currVals, ref mean, ref stdDev);
                    pooledSD = stdDev;
                }
                pooledSDs.Add(pooledSD);

                // Calculate Values
                decimal? qualityLevelAverage = null, payFactorAverage = null;

                // Compute PayFactors if asphalt binder point or not
                List<DataClasses.RequestedProperty> currReqProps = allRequestedProps.Where(x => x.PropertyID == groupedRequestedProps[propInd].PropertyID && CalculatePayFactor.IsValidPayFactorProp(x)).ToList();
                // Nullable elements so that LINQ Average below returns a nullable result.
                List<decimal?> qualityLevels = new List<decimal?>();
                List<decimal?> payFactors = new List<decimal?>();
                for (int subPropInd = 0; subPropInd < currReqProps.Count; subPropInd++)
                {
                    List<decimal> localEntries = allEntries.Where(x => x.RequestedPropertyID == currReqProps[subPropInd].RequestedPropertyID).Select(x => Convert.ToDecimal(x.EntryValue)).ToList();

                    // Same threshold as the other reports: at least three values.
                    if (localEntries.Count > 2)
                    {
                        decimal currPF, propMean = 0;
                        decimal propStdDev = 0;
                        int ql = 0;
                        // Binder properties add a pay factor only; the others add both a pay
                        // factor and a quality level.
                        if (AsphaltBinderCases.IsABProperty(currReqProps[subPropInd]))
                        {
                            currPF = CalculatePayFactor.AsphaltBinderPayFactor(currReqProps[subPropInd], localEntries);
                            payFactors.Add(currPF);
                        }
                        else
                        {
                            currPF = CalculatePayFactor.BasicPayFactor(currReqProps[subPropInd], localEntries, ref ql, ref propMean, ref propStdDev);
                            payFactors.Add(currPF);
                            qualityLevels.Add(ql);
                        }


                    }
                }

                // E.g. quality levels 80 and 90 average to 85; with no computed level the value
                // stays null.
                if (qualityLevels.Count > 0)
                    qualityLevelAverage = qualityLevels.Average();
                if (payFactors.Count > 0)
                    payFactorAverage = payFactors.Average();

                qualityLevelAverages.Add(qualityLevelAverage);
                payFactorAverages.Add(payFactorAverage);

            }


            // Print a table of averages
            Section section = workingDocument.AddSection();
            // Set the defaults
            section.PageSetup = workingDocument.DefaultPageSetup.Clone();
            ClearMainHeader(section);
            PrepMainHeader(section);

            Paragraph mainHeader = section.AddParagraph();
            mainHeader.AddText("GRAND SUMMARY OF ALL PROPERTIES");
            mainHeader.Style = mainFontBoldName;
            mainHeader.Format.Alignment = ParagraphAlignment.Center;
            // Counts every set passed in, including sets that contributed no entries.
            section.AddParagraph(String.Format("TOTAL NUMBER OF SAMPLE SETS ANALYZED = {0}", sampleSets.Count));
            Table grandInfo = section.AddTable();
            // 5 columns
            grandInfo.AddColumn(); grandInfo.AddColumn(); grandInfo.AddColumn(); grandInfo.AddColumn(); grandInfo.AddColumn();
            // Five equal columns: name, count, deviation, average level and average pay factor.
            grandInfo.Columns.Width = (((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) / 5.0);

            grandInfo.Format.Alignment = ParagraphAlignment.Right;
            grandInfo.Columns[0].Format.Alignment = ParagraphAlignment.Left;

            grandInfo.AddRow();
            grandInfo.Rows[0].Cells[0].AddParagraph("PROPERTY");
            grandInfo.Rows[0].Cells[1].AddParagraph("NO. SAMPLES");
            grandInfo.Rows[0].Cells[2].AddParagraph("POOLED-SD");
            grandInfo.Rows[0].Cells[3].AddParagraph("AVE-QL");
            grandInfo.Rows[0].Cells[4].AddParagraph("AVE-PF");
            grandInfo.Rows[0].HeadingFormat = true;
            for (int i = 0; i < groupedRequestedProps.Count; i++)
            {
                grandInfo.AddRow();
                grandInfo.Rows[i + 1].Cells[0].AddParagraph(groupedRequestedProps[i].PropertyName);
                grandInfo.Rows[i + 1].Cells[1].AddParagraph(totalNrInds[i].ToString());
                // Deviation up to three decimals, average level up to two, average pay factor
                // always two.
                grandInfo.Rows[i + 1].Cells[2].AddParagraph(pooledSDs[i] == null ? "---" : pooledSDs[i].Value.ToString("0.###"));
                grandInfo.Rows[i + 1].Cells[3].AddParagraph(qualityLevelAverages[i] == null ? "---" : qualityLevelAverages[i].Value.ToString("0.##"));
                grandInfo.Rows[i + 1].Cells[4].AddParagraph(payFactorAverages[i] == null ? "---" : payFactorAverages[i].Value.ToString("0.00"));
            }
        }

        /// <summary>
        /// For every set adds a section with the same standard and binder pay factor tables as
        /// DoPayFactors, without the specifications list, then a line with that set's final pay
        /// factor from CalcStandardPayFactors. After all sets, the average of the non-null final
        /// pay factors is appended to the last section.
        /// </summary>
        public void DoGrandSummaryAnalysis(List<DataClasses.SampleSet> sampleSets, IDatabaseInterface dbAccess)
        {
            List<decimal?> finalPayFactors = new List<decimal?>();
            for (int indSet = 0; indSet < sampleSets.Count; indSet++)
            {
                // Get the basic values of each sample set, print a table before and after it each
                List<DataClasses.RequestedProperty> currRequestedProps = new List<DataClasses.RequestedProperty>();
                // Requested properties are read per set from its lot rather than passed in, so
                // each set shows its own specification.
                dbAccess.GetRequestedPropInfoOnLotID(sampleSets[indSet].LotID, ref currRequestedProps);
                // Separate out binder props
                List<DataClasses.RequestedProperty> displayedProperties = currRequestedProps.Where(x => !AsphaltBinderCases.IsABProperty(x)).ToList();
                List<DataClasses.RequestedProperty> aBinderProperties = currRequestedProps.Where(x => AsphaltBinderCases.IsABProperty(x)).ToList();

                // Make a new section + header
                // Set the section defaults
                Section section = workingDocument.AddSection();
                section.PageSetup = workingDocument.DefaultPageSetup.Clone();
                section.PageSetup.TopMargin = "4.5cm";
                // The new section starts with an empty header, so PrepMainHeader builds it from
                // nothing.
                PrepMainHeader(section);

                Paragraph thisSetHeader = section.Headers.Primary.AddParagraph();
                thisSetHeader.Style = mainFontBoldName;
                thisSetHeader.AddText(" \r\n QUALITY LEVEL ANALYSIS & PAY FACTOR COMPUTATIONS \r\n ");

                // Show the sample set info
                Table setInfoTable = section.Headers.Primary.AddTable();
                GetSetInfo(section, sampleSets[indSet], workingDocument.Styles[mainFontName], ref setInfoTable);

                // Show the remaining pay factor things
                //  - first, get the entries
                List<DataClasses.SamplePropertyEntry> currEntries = new List<DataClasses.SamplePropertyEntry>();
                List<DataClasses.Sample> currSamples = new List<DataClasses.Sample>();
                dbAccess.GetSampleEntriesOnSampleGroupID(sampleSets[indSet].SampleGroupID, ref currEntries);
                dbAccess.GetSampleInfoOnSampleGroupID(sampleSets[indSet].SampleGroupID, ref currSamples);
                currEntries = CalculatePayFactor.FilterNonNumericEntries(currEntries);
                // Same filtering as the other reports, non-numeric entries first, then entries
                // excluded by their sample.
                currEntries = CalculatePayFactor.FilterIgnoredEntries(currEntries, currSamples);

                #region Standard Table Creation
                // Do the standard properties
                decimal? PF = null;
                if (displayedProperties.Count >= 1)
                {
                    // Compute the table info
                    List<decimal?> means = new List<decimal?>();
                    List<decimal?> standardDevs = new List<decimal?>();
                    List<int?> qualityLevels = new List<int?>();
                    List<decimal?> payFactors = new List<decimal?>();

                    // PF is the value ResolveCriticalityLevels makes from the per-property pay
                    // factors; it stays null for sets without standard properties, which are then
                    // left out of the average.
                    PF = CalcStandardPayFactors(displayedProperties, currEntries, currSamples,
                        ref means, ref standardDevs, ref payFactors, ref qualityLevels);
                    finalPayFactors.Add(PF);

                    // Print tables
                    int maxPerTable = 7;
                    double colWidth = ((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) / maxPerTable;
                    Table setInfoStats = section.AddTable();
                    setInfoStats.Columns.Width = colWidth;
                    setInfoStats.BottomPadding = "0.2cm";

                    for (int k = 0; k < maxPerTable; k++)
                    {
                        Column temp = setInfoStats.AddColumn();
                        temp.Format.Alignment = ParagraphAlignment.Right;
                        temp.Style = mainFontName;
                    }

                    // Left align the char name column
                    setInfoStats.Columns[2].Format.Alignment = ParagraphAlignment.Left;

                    Row rowHeader = setInfoStats.AddRow();
                    rowHeader.BottomPadding = "0.1cm";
                    rowHeader.HeadingFormat = true;
                    rowHeader.Cells[0].MergeRight = maxPerTable - 1;
                    Paragraph pOuterHeader = rowHeader.Cells[0].AddParagraph();
                    pOuterHeader.Style = mainFontBoldName;
                    pOuterHeader.AddText(" \r\nQuality Levels and Pay Factors\r\n ");
                    pOuterHeader.Format.Alignment = ParagraphAlignment.Center;

                    Row row0 = setInfoStats.AddRow();
                    row0.HeadingFormat = true;
                    row0.Cells[0].AddParagraph("Quality\r\nCharac-\r\nteristic");
                    row0.Cells[1].AddParagraph("Actual\r\nTarget\r\nValue");
                    row0.Cells[3].AddParagraph(" \r\n \r\nMean");
                    row0.Cells[4].AddParagraph(" \r\nStandard\r\nDeviation");
                    row0.Cells[5].AddParagraph(" \r\n \r\nPWL");
                    row0.Cells[6].AddParagraph(" \r\nPay\r\nFactor");

                    for (int i = 0; i < displayedProperties.Count; i++)
                    {
                        // Grab its info
                        DataClasses.RequestedProperty currentReqProp = displayedProperties[i];

                        Row rowI = setInfoStats.AddRow();
                        rowI.Cells[0].AddParagraph(currentReqProp.PropertyName);

                        string someValStr = "";
                        string targetStr = "   ";
                        if (currentReqProp.TargetType == "min")
                        {
                            someValStr += currentReqProp.LoVal.ToString();
                            targetStr += "min";
                        }
                        else if (currentReqProp.TargetType == "max")
                        {
                            someValStr += currentReqProp.HiVal.ToString();
                            targetStr += "max";
                        }
                        else if (currentReqProp.TargetType == "+/-dev")
                        {
                            someValStr += currentReqProp.TargetValue.ToString();
                            targetStr += "+,- " + currentReqProp.AllDev.ToString();
                        }
                        else if (currentReqProp.TargetType == "mean")
                        {
                            // Here the mean used as target prints with up to two decimals, while
                            // the Mean column uses exactly two.
                            someValStr += (means[i].HasValue ? means[i].Value.ToString("0.##") : "---");
                            targetStr += "+,- " + currentReqProp.AllDev.ToString();
                        }
                        else
                            someValStr += currentReqProp.TargetType;
                        rowI.Cells[1].AddParagraph(someValStr);
                        rowI.Cells[2].AddParagraph(targetStr);

                        rowI.Cells[3].AddParagraph((means[i].HasValue ? means[i].Value.ToString("0.00") : "---"));
                        rowI.Cells[4].AddParagraph((standardDevs[i].HasValue ? standardDevs[i].Value.ToString("0.000") : "---"));
                        rowI.Cells[5].AddParagraph((qualityLevels[i].HasValue ? qualityLevels[i].Value.ToString("0") : "---"));
                        rowI.Cells[6].AddParagraph((payFactors[i].HasValue ? payFactors[i].Value.ToString("0.00") : "---"));

                    }
                }
                #endregion // Standard Table Creation

                #region Binder Table Creation
                // Do the binder things
                if (aBinderProperties.Count >= 1)
                {
                    // Get a list of the sampleIDs in order
                    List<DataClasses.Sample> orderedSamps = currSamples.OrderBy(x => x.Number).ToList();

                    // Get all the values for each sample, for each prop.
                    Dictionary<long, List<decimal?>> valsBySamples = new Dictionary<long, List<decimal?>>();
                    // Binder values are built per sample exactly as in DoPayFactors: one slot per
                    // binder property, then the smallest as the pay factor.
                    for (int i = 0; i < currSamples.Count; i++)
                    {
                        // current values
                        long currSampId = currSamples[i].SampleID;
                        List<decimal?> currVals = new List<decimal?>();

                        // find prop entries for this sample id
                        for (int j = 0; j < aBinderProperties.Count; j++)
                        {

                            if (currEntries.Exists(x => x.RequestedPropertyID == aBinderProperties[j].RequestedPropertyID && x.SampleID == currSampId))
                            {
                                // The value stored is the result of Tables.AsphaltBinderTable for
                                // this property name, not the raw measurement.
                                currVals.Add(Tables.AsphaltBinderTable(aBinderProperties[j].PropertyName,
                                    Convert.ToDecimal(currEntries.Find(x => x.SampleID == currSampId && x.RequestedPropertyID == aBinderProperties[j].RequestedPropertyID).EntryValue)));
                            }
                            else
                                currVals.Add(null);
                        } // End for each property

                        // The lowest value is the pay factor
                        currVals.Add(currVals.Min());

                        // add to our overall dict
                        valsBySamples.Add(currSampId, currVals);
                    } // End for each sample

                    // Fill in the vals for each prop name, +1 for pay factor display
                    List<string> currPropNames = aBinderProperties.Select(x => x.PropertyName).ToList();
                    currPropNames.Add("Pay Factor");

                    // print the table
                    int maxPerTable = 8;
                    double colWidth = ((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) / maxPerTable;
                    // For each iteration, peel off ~7 props to add to this table, because there are columns for sample names + potentially extra stuff, and 
                    // we don't want to get so cramped so we do less for these tables
                    for (int i = 0; i < currPropNames.Count;)
                    {
                        Table genericTable = section.AddTable();
                        genericTable.Columns.Width = colWidth;
                        genericTable.Format.Alignment = ParagraphAlignment.Right;
                        genericTable.BottomPadding = "0cm";

                        for (int col = 0; col < maxPerTable; col++)
                            genericTable.AddColumn();

                        Row outerHeader = genericTable.AddRow();
                        outerHeader.Cells[0].MergeRight = maxPerTable - 1;
                        outerHeader.HeadingFormat = true;
                        outerHeader.BottomPadding = "0.3cm";
                        Paragraph temp = outerHeader.Cells[0].AddParagraph();
                        temp.Style = mainFontBoldName;
                        temp.Format.Alignment = ParagraphAlignment.Center;
                        temp.AddText("Binder Pay Factors");

                        Row innerHeader = genericTable.AddRow();
                        innerHeader.HeadingFormat = true;
                        innerHeader.BottomPadding = "0.3cm";
                        innerHeader.Cells[0].AddParagraph("Sample");

                        // -1 to accommodate sample names
                        for (int j = 0; j < maxPerTable - 1 && (j + i) < currPropNames.Count; j++)
                            innerHeader.Cells[j + 1].AddParagraph(currPropNames[j + i]);

                        // Fill in all the samples
                        for (int sampInd = 0; sampInd < orderedSamps.Count; sampInd++)
                        {
                            Row currRow = genericTable.AddRow();
                            currRow.Cells[0].AddParagraph(orderedSamps[sampInd].Number.ToString());
                            List<decimal?> foundVals = valsBySamples[orderedSamps[sampInd].SampleID];
                            // Print the values
                            for (int j = 0; j < maxPerTable - 1 && (j + i) < currPropNames.Count; j++)
                            {
                                // Two decimals; a missing value leaves the cell empty.
                                currRow.Cells[j + 1].AddParagraph((foundVals[j + i] == null ? "" : foundVals[j + i].Value.ToString("0.00")));
                            }

                        } // End for each sample

                        // Advances past the seven value columns this table used.
                        i += (maxPerTable - 1);
                    }
                    // End for each set of props
                }
                #endregion // Binder Table Creation

                // Put this at the end of the loop
                // Add the final price
                section.AddParagraph().AddText(String.Format(" \r\nTESTING COMPLETE\r\nFINAL PAY FACTOR:  {0}", (PF == null ? "---" : PF.Value.ToString("0.##"))));
            }

            // Show the average pay factor
            finalPayFactors = finalPayFactors.Where(x => x != null).ToList();
            // Averages only sets with a final pay factor, e.g. 1.00, 0.98 and a null give 0.99;
            // nothing is printed if no set has one.
            if (finalPayFactors.Count > 0)
                workingDocument.LastSection.AddParagraph().AddText(String.Format(" \r\nAVERAGE LOT PAY FACTOR =  {0}",
                    (finalPayFactors.Average().Value.ToString("0.###"))));
            
        }

        /// <summary>
        /// For each property, grouped by PropertyID across all given sets, adds a section with a
        /// column chart of all its values and a summary of mean difference from target, standard
        /// deviation, range and count. Gathering, duplicate removal and the mean-target rewrite
        /// follow DoGrandSummaryPropertyList.
        /// </summary>
        public void DoGrandSummaryHistograms(List<DataClasses.SampleSet> sampleSets, IDatabaseInterface dbAccess)
        {
            List<DataClasses.SamplePropertyEntry> allEntries = new List<DataClasses.SamplePropertyEntry>();
            List<DataClasses.RequestedProperty> allRequestedProps = new List<DataClasses.RequestedProperty>(),
                groupedRequestedProps = new List<DataClasses.RequestedProperty>();
            for (int indSet = 0; indSet < sampleSets.Count; indSet++)
            {
                List<DataClasses.SamplePropertyEntry> currEntries = new List<DataClasses.SamplePropertyEntry>();
                List<DataClasses.Sample> currSamples = new List<DataClasses.Sample>();
                dbAccess.GetSampleInfoOnSampleGroupID(sampleSets[indSet].SampleGroupID, ref currSamples);
                dbAccess.GetSampleEntriesOnSampleGroupID(sampleSets[indSet].SampleGroupID, ref currEntries);
                currEntries = CalculatePayFactor.FilterIgnoredEntries(currEntries, currSamples);
                currEntries = CalculatePayFactor.FilterNonNumericEntries(currEntries);

                allEntries.AddRange(currEntries);

                // Get all the requested props on this lot id
                List<DataClasses.RequestedProperty> currRequestedProps = new List<DataClasses.RequestedProperty>();
                dbAccess.GetRequestedPropInfoOnLotID(sampleSets[indSet].LotID, ref currRequestedProps);
                allRequestedProps.AddRange(currRequestedProps);
            }

            // Get rid of duplicates (a grouping over the RequestedPropertyID field, then selecting each first element from the groups)
            allRequestedProps = allRequestedProps.GroupBy(x => x.RequestedPropertyID).Select(y => y.First()).ToList();

            // Go back and set the target value with mean values...
            foreach (DataClasses.RequestedProperty prop in allRequestedProps.Where(x => x.TargetType == "mean"))
            {
                // Mean-type properties get the average of their entries over all sets as
                // TargetValue, or null without entries; the difference figure below uses it.
                prop.TargetValue = (allEntries.Count(x => x.RequestedPropertyID == prop.RequestedPropertyID) <= 0 ?
                    null : (decimal?)allEntries.Where(x => x.RequestedPropertyID == prop.RequestedPropertyID).Average(x => Convert.ToDecimal(x.EntryValue)));
            }


            // Clump them all together
            groupedRequestedProps = allRequestedProps.GroupBy(x => x.PropertyID).Select(y => y.First()).ToList();


            // Print a histogram for each property
            Section section;
            // For each requested prop
            for (int propInd = 0; propInd < groupedRequestedProps.Count; propInd++)
            {

                // Get the entries of this property over all sample sets
                List<DataClasses.SamplePropertyEntry> currentEntries = allEntries.Where(x => allRequestedProps.Exists(y => y.PropertyID == groupedRequestedProps[propInd].PropertyID && 
                    y.RequestedPropertyID == x.RequestedPropertyID)).ToList();
                // Only show this histogram if there are points
                if (currentEntries.Count >= 1)
                {
                    // Differences from the target value, where one is known
                    List<decimal> diffVals = currentEntries.Where(x => groupedRequestedProps.Exists(y => y.RequestedPropertyID == x.RequestedPropertyID) &&
                        groupedRequestedProps.Find(y => y.RequestedPropertyID == x.RequestedPropertyID).TargetValue != null)
                        .Select(x => Convert.ToDecimal(x.EntryValue) - groupedRequestedProps.Find(y => y.RequestedPropertyID == x.RequestedPropertyID).TargetValue.Value).ToList();
                    // Differences use only entries whose requested property is the one kept for
                    // the group and has a TargetValue; e.g. values 5.1 and 4.9 against 5.0 give
                    // differences 0.1 and −0.1 and a mean difference of 0.
                    decimal? meanDiff = (diffVals.Count <= 0 ? null : (decimal?)diffVals.Average());

                    List<decimal> currVals = new List<decimal>();
                    currVals = currentEntries.Select(x => Convert.ToDecimal(x.EntryValue)).ToList();
                    
                    // Summary Stats meta
                    decimal? min = (currVals.Count <= 0 ? null : (decimal?)currVals.Min());
                    decimal? max = (currVals.Count <= 0 ? null : (decimal?)currVals.Max());
                    // Count of all values in the group, which is never zero here because of the
                    // check above.
                    int entryCount = currVals.Count;

                    decimal? pooledStandDev = null;
                    decimal mean = 0, stdDev = 0;
                    // A deviation needs at least two values; with one it prints "---".
                    if (entryCount > 1)
                    {
                        CalculatePayFactor.MeanAndStandardDeviation(currVals, ref mean, ref stdDev);
                        pooledStandDev = stdDev;
                    }

                    // make a new section
                    section = workingDocument.AddSection();
                    // Set the defaults
                    section.PageSetup = workingDocument.DefaultPageSetup.Clone();
                    ClearMainHeader(section);
                    PrepMainHeader(section);


                    // Add a header
                    Paragraph thisPageHeader = section.AddParagraph();
                    // Three-line title: two fixed lines, then the property name.
                    thisPageHeader.AddText(String.Format("GRAND SUMMARY HISTOGRAM\r\nFOR SELECTED ITEMS\r\n{0}",
                        groupedRequestedProps[propInd].PropertyName));
                    thisPageHeader.Style = mainFontBoldName;
                    thisPageHeader.Format.Alignment = ParagraphAlignment.Center;

                    #region Histogram
                    // Bin for showing deviance
                    List<decimal> histLegend = new List<decimal>();
                    List<int> histVals = new List<int>();
                    decimal histityStep = 0;
                    int sigfigs = 0;

                    // Same binning as DoHistograms, applied to the values of all sets together.
                    CalculatePayFactor.HistogramBinning(currVals, ref histLegend, ref histVals, ref histityStep, ref sigfigs);

                    // Builds a pattern with sigfigs decimals, e.g. "0.0" for sigfigs 1.
                    string formatString = "0";
                        if (sigfigs > 0)
                        {
                            formatString += ".";
                            for (int k = 0; k < sigfigs; k++)
                                formatString += "0";
                        }

                    Chart tempChart = new Chart();
                    tempChart.Left = 0;
                    tempChart.Width = Unit.FromCentimeter(16);
                    tempChart.Height = Unit.FromCentimeter(12);
                    Chart histogramChart = tempChart;
                    Series cylavikSeriesChart = histogramChart.SeriesCollection.AddSeries();
                    cylavikSeriesChart.ChartType = ChartType.Column2D;
                    cylavikSeriesChart.Add(histVals.Select(x => (double)x).ToArray());
                    histogramChart.XValues.AddXSeries().Add(histLegend.Select(x => x.ToString(formatString)).ToArray());
                    histogramChart.XAxis.MajorTickMark = TickMarkType.Outside;
                    histogramChart.XAxis.Title.Caption = "Range";
                    histogramChart.YAxis.MajorTickMark = TickMarkType.Outside;
                    // Unlike DoHistograms, the y axis here carries its own title, one word per
                    // line.
                    histogramChart.YAxis.Title.Caption = "Number\r\nof\r\nSamples";
                    histogramChart.YAxis.HasMajorGridlines = true;
                    histogramChart.PlotArea.LineFormat.Color = Colors.Black;
                    histogramChart.PlotArea.LineFormat.Width = 1;
                    section.Add(histogramChart);
                    #endregion // Histogram

                    // Meta summary
                    Table summaryStatsTable = section.AddTable();
                    summaryStatsTable.AddColumn();
                    summaryStatsTable.AddColumn();
                    // Two equal halves, the left column left-aligned and the right one
                    // right-aligned.
                    summaryStatsTable.Columns.Width = (((float)section.PageSetup.PageWidth - (float)section.PageSetup.LeftMargin - (float)section.PageSetup.RightMargin) / 2.0);
                    summaryStatsTable.Columns[0].Format.Alignment = ParagraphAlignment.Left;
                    summaryStatsTable.Columns[1].Format.Alignment = ParagraphAlignment.Right;
                    summaryStatsTable.AddRow();
                    summaryStatsTable.AddRow();
                    // Mean difference with up to three decimals, or "---" when no entry had a
                    // target value.
                    summaryStatsTable.Rows[0].Cells[0].AddParagraph(String.Format("Mean diff. from T.V. {0:0.###}", (meanDiff != null ? meanDiff.Value.ToString("0.###") : "---")));
                    summaryStatsTable.Rows[0].Cells[1].AddParagraph(String.Format("Pooled Standard Deviation {0:0.###}", (pooledStandDev == null ? "---" : pooledStandDev.Value.ToString("0.###"))));
                    // Range endpoints print as their decimals' own ToString, or "---" when
                    // missing.
                    summaryStatsTable.Rows[1].Cells[0].AddParagraph(String.Format("Range {0:0.###} to {1:0.###}", (min == null ? "---" : min.Value.ToString()), (max == null ? "---" : max.Value.ToString())));
                    summaryStatsTable.Rows[1].Cells[1].AddParagraph(String.Format("Number of Samples {0}", entryCount));

                }
            } // End for each property to plot
        }
    }
}
