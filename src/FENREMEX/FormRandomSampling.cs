/*
 * Builds a sampling plan for one pay item, either by quantity or by station range, and writes it
 * to a PDF in the temp folder that is then opened with the system's default handler. The Generate
 * button picks the mode from the interval-type radio buttons and reads and validates the text
 * boxes. It then calls a Calculate method that fills lists of random positions, and a Report
 * method that lays those positions out as right-aligned text columns under a header and a boxed
 * warning. Station mode also hands the same values, already formatted, to MigraDocReports, so both
 * outputs share one random draw. The only state shared across calls is the sample set passed to
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;

namespace FENREMEX
{
    // The warning paragraph below is displayed on every PDF report produced by this form.
    public partial class FormRandomSampling : Form
    {
        /// <summary>
        /// Supplies the project name, project ID and item name shown on the form and printed in
        /// every report header; set once in the constructor.
        /// </summary>
        private readonly DataClasses.SampleSet selectedSampleSet;
        /// <summary>
        /// Smallest leftover that still earns its own sample, used by both calculations so that
        /// floating-point noise after a division or subtraction does not add an extra, nearly empty
        /// interval.
        /// </summary>
        private readonly static double minimumSigRemainder = 0.001;
        /// <summary>
        /// The embedded \r\n breaks fix the line layout, and the report measures this string to
        /// size the warning box, so changing the text moves the table down or up.
        /// </summary>
        private readonly static string warningString = "Copies of this information SHALL NOT be given to the contractor. The random sampling time and location for any sample\r\nshould not be given to the contractor until just prior to the time when he is to obtain the sample. All samples should be\r\nobtained in the presence of the engineer or other CYLAVIK personnel.";

        /// <summary>
        /// InitializeComponent must run first because the controls it creates are written to
        /// immediately after.
        /// </summary>
        public FormRandomSampling(DataClasses.SampleSet sampleset)
		{
			InitializeComponent();

            // save record
            selectedSampleSet = sampleset;
            // The three header boxes are disabled in the designer, so these values are
            // display-only.
            textBoxContractNumber.Text = selectedSampleSet.ProjectID;
            textBoxProjectName.Text = selectedSampleSet.ProjectName;
            textBoxItemNumber.Text = selectedSampleSet.ItemName;

            // Setting Checked raises CheckedChanged, which runs RadioButtonTypeSelectionChanged
            // and sets the initial enabled state of the input boxes, so the form opens in quantity
            // mode.
            radioButtonIntervalQuantity.Checked = true;
            radioButtonLaneLeft.Checked = true;
        }

        /// <summary>
        /// Validates the two numeric inputs before anything is calculated, so nothing is generated
        /// and no PDF is written on bad input.
        /// </summary>
        private void GenerateByQuantity()
        {
            List<double> results = new List<double>();

            double itemQuantity;
            double sampleInterval;
            // Quantity is parsed first, so when both entries are bad the message names only the
            // item quantity. Both must be above zero, or there would be no sample to print.
            bool invalidQuantity = !double.TryParse(textBoxItemQuantity.Text, out itemQuantity) || itemQuantity <= 0;
            if (invalidQuantity || !double.TryParse(textBoxSampleInterval_Quantity.Text, out sampleInterval) || sampleInterval <= 0)
            {
                MessageBox.Show(invalidQuantity ? "Invalid entry: Item Quantity" : "Invalid entry: Sample Interval");
                return;
            }

            // GET THE RESULTS
            CalculateByQuantity(itemQuantity, sampleInterval, ref results);

            // REPORT PDF RESULTS
            ReportByQuantity(itemQuantity, sampleInterval, textBoxItemUnits.Text, results);
        }
        /// <summary>
        /// Splits the quantity into consecutive sample intervals starting at zero and draws one
        /// uniform random value inside each, so the k-th result lies in [k*interval,
        /// (k+1)*interval), the last one cut off at the quantity. The list passed by ref is
        /// replaced rather than appended to, and the sample count is returned.
        /// </summary>
        private int CalculateByQuantity(double itemQuantity, double sampleInterval,  ref List<double> results)
        {

            // Figure out the number of samples needed
            double numSamples = itemQuantity / sampleInterval;
            // Example: 1000 / 300 = 3.333, which floors to 3; the remainder 0.333 is at least
            // 0.001, so a fourth sample is added. With 1000.0005 / 250 = 4.000002, the remainder
            // is below the threshold and the count stays 4.
            int numSamplesInt = (int)Math.Floor(numSamples);
            if ((numSamples - numSamplesInt) >= minimumSigRemainder)
                numSamplesInt += 1;

            // Generate Values
            results = new List<double>();
            double startInterval = 0.0;
            // A new Random with the default constructor is seeded from the system clock, so each
            // click gives a different set of positions.
            Random rand = new Random();
            for (int sampleIndex = 0; sampleIndex < numSamplesInt; ++sampleIndex)
            {

                // NextDouble returns a value in [0, 1), so after scaling the sample falls inside
                // its interval and never on the next interval's start, nor past the quantity.
                double offsetInInterval = rand.NextDouble();
                offsetInInterval *= Math.Min(sampleInterval, itemQuantity - startInterval);

                results.Add(startInterval + offsetInInterval);

                startInterval += sampleInterval;

            }

            // Callers ignore the returned count and use results.Count instead.
            return numSamplesInt;
        }
        /// <summary>
        /// Lays out the quantity samples in three pairs of columns (number, rounded quantity) per
        /// page, repeats the header and warning on every page, saves to a timestamped temp file and
        /// opens it. Always returns 0.
        /// </summary>
        private int ReportByQuantity(double itemQuantity, double sampleInterval, string sampleUnits, List<double> results)
        {
            PdfFontResolver.Install();
            // Create the PDF object - A4 size, Orientation = Portrait
            PdfDocument theDocument = new PdfDocument();
            // The page and XGraphics from this first document are used only to measure strings for
            // the layout below; the loop draws onto pages of a second document, and only that one
            // is saved.
            PdfPage page = theDocument.AddPage();

            // CREATE FONT STYLES for various parts of the document
            XFont headerFont = new XFont("Times New Roman", 12);
            XFont tableFont = new XFont("Times New Roman", 11);
            XFont smallFont = new XFont("Helvetica", 8);
            XGraphics g = XGraphics.FromPdfPage(page);

            // create the text formatter object
            XTextFormatter tf = new XTextFormatter(g);
            tf.Alignment = XParagraphAlignment.Left;

            // PDFsharp works in points, 72 to the inch, so these margins are 1 inch and 0.75 inch.
            double pointsPerInch = 72;
            double marginLeft = 1 * pointsPerInch;
            double marginTop = 1 * pointsPerInch;
            double marginRight = 0.75 * pointsPerInch;
            double marginBottom = 0.75 * pointsPerInch;

            // Report A String - heading information
            // Top Left Aligned
            string leftHeaderString = "Project Name: " + selectedSampleSet.ProjectName + "\r\nProject Number: " + selectedSampleSet.ProjectID + "\r\nSample Interval: " + sampleInterval.ToString();
            // Both header blocks start 72 points from the left edge and from the top of the page.
            double leftX = marginLeft;
            double leftY = marginTop;

            // Report B String - heading information
            // Top Right Aligned
            string itemHeaderString = "Item Number: " + selectedSampleSet.ItemName + "\r\nItem Units: " + sampleUnits + "\r\nItem Quantity: " + itemQuantity.ToString();
            // Places the right-hand header two thirds of the way across the span between the left
            // margin and a point 54 points from the right edge, moving it further left when its
            // measured width would run past that point.
            double itemX = Math.Min(marginLeft + 2 * ((page.Width.Point - marginLeft - marginRight) / 3), page.Width.Point - marginRight - MeasureLines(g, itemHeaderString, headerFont).Width);
            double itemY = marginTop;

            // compute height where the table is to be drawn
            double leftTopOfChart = leftY + MeasureLines(g, leftHeaderString, headerFont).Height + 10;
            double leftOfChart = marginLeft;
            double rightOfChart = page.Width.Point - marginRight;

            // Warning String Box
            double warningBoxBottom = leftTopOfChart + MeasureLines(g, warningString, smallFont).Height + 10;  
            // The table starts 10 points below the bottom edge of the warning box.
            double boundingHeightX = warningBoxBottom + 10;

            // Leaves a band equal to marginBottom at the foot of the page.
            double heightForTable = page.Height.Point - marginBottom - boundingHeightX;

            // CREATE TABLE HEADERS
            string probeText = "test";
            int linesThatFit = 0;
            // Counts how many table-font lines fit in the table height by growing a probe string
            // until it no longer fits; afterwards linesThatFit is the largest line count whose height
            // stays below heightForTable.
            while (MeasureLines(g, probeText, tableFont).Height < heightForTable)
            {
                linesThatFit += 1;
                probeText = probeText + "\r\ntest";
            }

            // Two lines are reserved for the two-line column heading. Example: if 40 lines fit,
            // each column holds 38 samples and a page holds 114.
            int countPerRow = linesThatFit - 2;
            int countPerPage = countPerRow * 3;
            // Rounds up so that a partly filled last page is still produced; for example, 120
            // samples at 114 per page give 2 pages.
            int pageCount = (int)Math.Ceiling((double)results.Count / countPerPage);

            string head_Number = "Sample\r\nNumber";
            string head_Position = "Randomized\r\nQuantity";

            // The table width is cut into six equal slices, one for each column.
            double widthOfEachElement = (rightOfChart - leftOfChart) / 6;
            // Each column's rectangle is two slices wide and text is drawn right-aligned, so
            // column k's text ends at leftOfChart + (k+1) slices. The first column therefore
            // starts one slice left of the margin but still ends inside it, and the sixth ends
            // exactly at rightOfChart.
            double widthA = leftOfChart - widthOfEachElement;
            double widthB = widthA + widthOfEachElement;
            double widthC = widthB + widthOfEachElement;
            double widthD = widthC + widthOfEachElement;
            double widthE = widthD + widthOfEachElement;
            double widthF = widthE + widthOfEachElement;

            // Create the reports
            PdfDocument document = new PdfDocument();
            // Every page gets its own XGraphics and XTextFormatter, because each is bound to the
            // page it was created from.
            for (int pageIndex = 0; pageIndex < pageCount; ++pageIndex)
            {

                page = document.AddPage();
                g = XGraphics.FromPdfPage(page);

                // create the text formatter object
                tf = new XTextFormatter(g);
                tf.Alignment = XParagraphAlignment.Left;

                // CREATE HEADERS
                string headerNumber = head_Number;
                string headerQuantity = head_Position;
                string headerNumberB, headerQuantityB, headerNumberC, headerQuantityC;
                // Column group c on page p covers result indices [p*countPerPage + c*countPerRow,
                // p*countPerPage + (c+1)*countPerRow), clipped at results.Count. With 38 rows,
                // page index 1 shows indices 114 to 151 in its first group, printed as sample
                // numbers 115 to 152.
                for (int resultIndex = pageIndex * countPerPage; resultIndex < (pageIndex * countPerPage + countPerRow) && resultIndex < results.Count; ++resultIndex)
                {
                    // log what we are adding
                    headerNumber = headerNumber + "\r\n" + (resultIndex + 1).ToString();
                    // Values are rounded up to whole units for printing, so 12.3 prints as 13, and
                    // a draw of 0.2 prints as 1 rather than 0.
                    headerQuantity = headerQuantity + "\r\n" + ((long)Math.Ceiling(results[resultIndex])).ToString();
                }
                headerNumberB = head_Number;
                headerQuantityB = head_Position;
                // The second group continues exactly where the first stops, so groups on a short
                // last page may be empty and show only the heading.
                for (int resultIndex = pageIndex * countPerPage + countPerRow; resultIndex < (pageIndex * countPerPage + 2 * countPerRow) && resultIndex < results.Count; ++resultIndex)
                {
                    // log what we are adding
                    headerNumberB = headerNumberB + "\r\n" + (resultIndex + 1).ToString();
                    headerQuantityB = headerQuantityB + "\r\n" + ((long)Math.Ceiling(results[resultIndex])).ToString();
                }
                headerNumberC = head_Number;
                headerQuantityC = head_Position;
                // The third group ends at 3*countPerRow, which matches countPerPage, so the next
                // page starts with the following index.
                for (int resultIndex = pageIndex * countPerPage + 2 * countPerRow; resultIndex < (pageIndex * countPerPage + 3 * countPerRow) && resultIndex < results.Count; ++resultIndex)
                {
                    // log what we are adding
                    headerNumberC = headerNumberC + "\r\n" + (resultIndex + 1).ToString();
                    headerQuantityC = headerQuantityC + "\r\n" + ((long)Math.Ceiling(results[resultIndex])).ToString();
                }

                // Redo each time just in case we decide to change font per page
                // It only takes a second.
                List<string> columnTexts = new List<string>() { headerNumber, headerQuantity, headerNumberB, headerQuantityB, headerNumberC, headerQuantityC };

                // DRAW THE STRING - upper left
                tf.DrawString(leftHeaderString, headerFont, XBrushes.Black,
                    new XRect(leftX, leftY, page.Width, page.Height), XStringFormats.TopLeft);

                // DRAW THE STRING - upper right
                tf.DrawString(itemHeaderString, headerFont, XBrushes.Black,
                    new XRect(itemX, itemY, page.Width, page.Height),
                    XStringFormats.TopLeft);

                // DRAW THE TEXT BOX AROUND THE WARNING STRING                
                g.DrawPolygon(new XPen(XColors.Black, 1),
                    new XPoint[] { new XPoint((int)leftOfChart, (int)leftTopOfChart), new XPoint((int)rightOfChart, (int)leftTopOfChart), new XPoint((int)rightOfChart, (int)warningBoxBottom), new XPoint((int)leftOfChart, (int)warningBoxBottom) }
                    );

                // DRAW THE WARNING
                tf.DrawString(warningString, smallFont, XBrushes.Black,
                    new XRect(leftOfChart + 5, leftTopOfChart + 5, rightOfChart - leftOfChart, warningBoxBottom - leftTopOfChart)
                    );

                // DRAW THE HEADER INFORMATION LEFT
                tf.Alignment = XParagraphAlignment.Right;
                // The Right alignment set just above applies to all six columns. Each new page's
                // formatter starts as Left, so the header blocks and warning are always drawn
                // left-aligned.
                tf.DrawString(columnTexts[0], tableFont, XBrushes.Black,
                    new XRect(widthA, boundingHeightX, widthOfEachElement * 2, heightForTable));
                // DRAW THE HEADER INFORMATION RIGHT
                tf.DrawString(columnTexts[1], tableFont, XBrushes.Black,
                    new XRect(widthB, boundingHeightX, widthOfEachElement * 2, heightForTable));
                // DRAW THE HEADER INFORMATION SECOND LEFT
                tf.DrawString(columnTexts[2], tableFont, XBrushes.Black,
                    new XRect(widthC, boundingHeightX, widthOfEachElement * 2, heightForTable));
                // DRAW THE HEADER INFORMATION SECOND RIGHT
                tf.DrawString(columnTexts[3], tableFont, XBrushes.Black,
                    new XRect(widthD, boundingHeightX, widthOfEachElement * 2, heightForTable));
                // DRAW THE HEADER INFORMATION THIRD LEFT
                tf.DrawString(columnTexts[4], tableFont, XBrushes.Black,
                    new XRect(widthE, boundingHeightX, widthOfEachElement * 2, heightForTable));
                // DRAW THE HEADER INFORMATION THIRD RIGHT
                tf.DrawString(columnTexts[5], tableFont, XBrushes.Black,
                    new XRect(widthF, boundingHeightX, widthOfEachElement * 2, heightForTable));
            }

            // save the document
            string filename = Path.GetTempPath();
            // The file name is the temp folder plus a timestamp from UtilityClasses, so each run
            // writes a new file instead of overwriting a report that is still open.
            filename += string.Format("{0}.pdf", UtilityClasses.TimeStampString());
            document.Save(filename);
            // OpenDocument opens the .pdf with whatever program the desktop associates with that
            // extension.
            UtilityClasses.OpenDocument(filename);
            return 0;
        }

        /// <summary>
        /// Size of a text of several lines, as the text formatter lays it out: the widest line by
        /// the font's line height per line. XGraphics.MeasureString measures a single line.
        /// </summary>
        private static XSize MeasureLines(XGraphics g, string text, XFont font)
        {
            string[] lines = text.Split(new[] { "\r\n" }, StringSplitOptions.None);
            return new XSize(lines.Max(x => g.MeasureString(x, font).Width), lines.Length * font.GetHeight());
        }

        /// Reads the station inputs, converts the stations to plain distances, draws random
        /// stations and offsets, then passes the same results to two reports: MigraDocReports gets
        /// preformatted strings, and ReportByStation gets the raw numbers, which it formats itself.
        /// </summary>
        private void GenerateByStation()
        {
            // isMetric picks the station multiplier (1000 or 100), the offset margin inside
            // CalculateByStation, and the number formats used below.
            bool isMetric = radioButtonIntervalMetric.Checked;
            string beginningStationString = textBoxBeginningStation.Text;
            string endingStationString = textBoxEndingStation.Text;
            string sampleIntervalString = textBoxSampleInterval_Station.Text;
            string widthString = textBoxWidth.Text;

            // Only one of the two station buttons can be checked when this method runs, so the
            // multiplier is 1000 or 100 here and never 0.
            long currentTransMultiplier = GetCurrentMultiplier();
            string lanes;
            bool both = false;
            // Full width makes CalculateByStation keep the edge margin on both sides of the road;
            // Left and Right differ only in the label printed on the report.
            if (radioButtonLaneFullWidth.Checked)
            {
                lanes = "Full Width";
                both = true;
            }
            else if (radioButtonLaneLeft.Checked)
                lanes = "Left";
            else
                lanes = "Right";

            // INPUT INTO CALCULATION
            long beginningStation;
            long endingStation;
            // Both stations must parse before any calculation runs; the message covers either one
            // failing.
            if (!ConvertStationToInt(beginningStationString, currentTransMultiplier, out beginningStation) ||
                !ConvertStationToInt(endingStationString, currentTransMultiplier, out endingStation))
            {
                MessageBox.Show("Invalid Entry, Station values must be of format 0+0");
                return;
            }

            double sampleInterval;
            double width;
            // An interval of zero or less would never advance through the stations.
            bool invalidInterval = !double.TryParse(sampleIntervalString, out sampleInterval) || sampleInterval <= 0;
            if (invalidInterval || !double.TryParse(widthString, out width))
            {
                MessageBox.Show(invalidInterval ? "Invalid entry: Sample Interval" : "Invalid entry: Width");
                return;
            }

            List<double> sampleLocationsUnits = new List<double>();
            List<double> sampleLocationsWidths = new List<double>();

            // The long station distances convert implicitly to the double parameters of
            // CalculateByStation.
            CalculateByStation(beginningStation, endingStation,
                sampleInterval, width,
                both, isMetric, ref sampleLocationsUnits, ref sampleLocationsWidths);
            // Stations that are reversed or too close leave no room for a sample, and a plan
            // without samples has no page to print.
            if (sampleLocationsUnits.Count == 0)
            {
                MessageBox.Show("Invalid Entry, no sample fits between the Beginning and Ending Station");
                return;
            }

            // convert sampleLocations (distances) -> formatted station strings
            List<string> sampleLocationsString = sampleLocationsUnits.Select(x => ConvertDistanceToStation((long)Math.Ceiling(x), currentTransMultiplier)).ToList();
            // Metric offsets keep one decimal place (2.37 prints as 2.4); customary offsets are
            // whole numbers (7.6 prints as 8).
            List<string> sampleWidthsString = sampleLocationsWidths.Select(x => String.Format(isMetric ? "{0:0.0}" : "{0:0}", x)).ToList();

            // REPORT - USES FORMATTED STATIONS NOT DISTANCES
            MigraDocReports report = new MigraDocReports();
            // The lift position is passed straight from the text box without checking; the
            // remaining station inputs are passed as the raw strings the user typed.
            report.DoRandomSamplesByStation(selectedSampleSet, beginningStationString, endingStationString, sampleIntervalString, widthString, lanes, isMetric, textBoxLiftPosition.Text,
                sampleLocationsString, sampleWidthsString);

            // Uses the unformatted lists so that ReportByStation can apply its own rounding and
            // station formatting.
            ReportByStation(beginningStationString, endingStationString, sampleIntervalString, widthString, lanes, isMetric, textBoxLiftPosition.Text, sampleLocationsUnits, sampleLocationsWidths);
        }
        /// <summary>
        /// Maps the station radio button to the value of the part before the '+': 1000 for
        /// kilometers+meters and 100 for hundred feet+feet.
        /// </summary>
        private long GetCurrentMultiplier()
        {
            if (radioButtonIntervalMetric.Checked)
                return 1000;
            else if (radioButtonIntervalCustomary.Checked)
                return 100;

            // Returned only when neither station button is checked.
            return 0;
        }

        /// <summary>
        /// Parses a station written as "A+B" into the single distance A*multiplier + B. For
        /// example, "12+50" at 100 gives 1250, and "3+250" at 1000 gives 3250. On failure, distance
        /// is set to -1 and false is returned.
        /// </summary>
        private bool ConvertStationToInt(string station, long multiplier, out long distance)
        {
            // Splitting on '+' must yield exactly two parts, so "1250", "12+50+3" and "+50" are
            // all rejected by the count check or the parse.
            string[] parts = station.Split('+');

            long wholeStations, remainder;
            if (parts.Length != 2 || !long.TryParse(parts[0], out wholeStations) || !long.TryParse(parts[1], out remainder))
            {
                distance = -1; // invalid input
                return false;
            }

            // B is added as is and is not checked against the multiplier, so "12+150" at 100 gives
            // 1350.
            distance = (multiplier * wholeStations) + remainder;
            return true;
        }
        /// <summary>
        /// Turns a distance back into "A+B" using integer division and remainder. For example, 1250
        /// at 100 gives "12+50" and 3250 at 1000 gives "3+250". The remainder is not zero-padded,
        /// so 1205 prints as "12+5".
        /// </summary>
        private string ConvertDistanceToStation(long distance, long multiplier)
        {
            // Integer division truncates toward zero, so wholeStations is the whole-station count
            // and remainder is what is left below one multiplier.
            long wholeStations = distance / multiplier;
            long remainder = distance - (wholeStations * multiplier);

            return wholeStations.ToString() + "+" + remainder.ToString();
        }

        /// <summary>
        /// Draws one random station in each sample interval between the two stations, keeping 1
        /// unit clear of each end, then one random lateral offset per station. The lists passed by
        /// ref are replaced with new ones.
        /// </summary>
        private void CalculateByStation(double startLocation, double endLocation, double sampleInterval,  double roadWidth, bool isBothLanes,
                bool isMetric, ref List<double> sampleDistanceLocations, ref List<double> sampleWidthLocations)
        {
            sampleDistanceLocations = new List<double>();
            sampleWidthLocations = new List<double>();

            // Compute the offsets to use
            double startOffset = 1;
            // The edge margin kept off the road edge is one third in metric and 1 in customary
            // units.
            double roadOffset = isMetric ? (1.0/ 3.0) : 1;
            // Range for the random offset: one margin for a single lane, two for full width.
            // Example: width 12, customary, one lane gives 11, so offsets fall in [1, 12); full
            // width gives 10, so offsets fall in [1, 11).
            double roadWidthTotal = roadWidth - (roadOffset * (isBothLanes ? 2 : 1));

            // Random number generator
            Random rand = new Random();

            // LOOP TO COMPUTE
            double startSampleInterval = startLocation + sampleInterval;
            // The first sample lies between start+1 and start+interval, or the upper bound below
            // when that comes first. With start 1000, end 2000 and interval 300, that is [1001,
            // 1300); with end 1100, it is [1001, 1099).
            double endSampleInterval = startLocation + startOffset;
            double beforeFirstIntervalsWidth = Math.Min(startSampleInterval, endLocation - startOffset) - endSampleInterval;

            // Skipped when the window from start+1 to the nearer bound is empty or reversed: an
            // interval of 1 or less, or an ending station at most 2 past the beginning.
            if (beforeFirstIntervalsWidth > 0)
            {
                sampleDistanceLocations.Add(rand.NextDouble() * beforeFirstIntervalsWidth + endSampleInterval);
            }

            // Upper bound for samples, 1 unit short of the ending station; 1999 in the example.
            double oneBeforeUpperLimit = endLocation - startOffset;       
            double startingPoint = startSampleInterval;
            // Adds a sample in each full interval that ends strictly before the upper bound.
            // Example: [1300, 1600) and [1600, 1900) are taken; at 1900, 1900 + 300 is not below
            // 1999, so the loop stops with startingPoint at 1900.
            for (; (startingPoint + sampleInterval) < oneBeforeUpperLimit; startingPoint += sampleInterval)
            {
                sampleDistanceLocations.Add(rand.NextDouble() * sampleInterval + startingPoint);
            }

            // end station is the upper bound, subtract out ending location offset
            // but if already at that precise point stop
            double last = startingPoint;
            // The last, partial window runs from where the loop stopped to the upper bound: 2000 -
            // 1 - 1900 = 99, which exceeds 0.001, so a sample is drawn in [1900, 1999) for 4 in
            // total.
            double lastRemainder = endLocation - startOffset - last;
            // A leftover of 0.001 or less adds no sample, so a range that ends right on an
            // interval boundary gets no extra, nearly zero-width window.
            if (lastRemainder > minimumSigRemainder)            // distance between last and end is greater than barely nothing
            {
                sampleDistanceLocations.Add(rand.NextDouble() * (lastRemainder) + last);
            }


            // Process the width positions
            for (int sampleIndex = 0; sampleIndex < sampleDistanceLocations.Count; ++sampleIndex)
            {
                // One offset per station keeps the two lists index-aligned, which the report
                // relies on when it prints them row by row.
                sampleWidthLocations.Add(rand.NextDouble() * roadWidthTotal + roadOffset);
            }
        }
        /// <summary>
        /// Same page layout as ReportByQuantity, but with two groups of three columns (sample
        /// number, station, offset) per page. Distances are converted to "A+B" stations here, and
        /// the header adds the stations, lane, width and lift position.
        /// </summary>
        private void ReportByStation(string startLocation, string endLocation, string sampleInterval, string roadWidth, string lanes,
                bool isMetric, string liftPosition,  List<double> sampleDistanceLocations, List<double> sampleWidthLocations)
        {
            // Create the PDF object - A4 size, Orientation = Portrait
            PdfDocument thePDFDocument = new PdfDocument();
            PdfPage page = thePDFDocument.AddPage();

            // CREATE FONT STYLES for various parts of the document
            XFont headerFont = new XFont("Times New Roman", 12);
            XFont tableFont = new XFont("Times New Roman", 11);
            XFont smallFont = new XFont("Helvetica", 8);
            XGraphics g = XGraphics.FromPdfPage(page);

            // create the text formatter object
            XTextFormatter tf = new XTextFormatter(g);
            tf.Alignment = XParagraphAlignment.Left;

            // Page Margins
            double pointsPerInch = 72;
            double marginLeft = 1 * pointsPerInch;
            double marginTop = 1 * pointsPerInch;
            double marginRight = 0.75 * pointsPerInch;
            double marginBottom = 0.75 * pointsPerInch;

            // Record String - heading information
            // Top Left
            string leftHeaderString = "Project Name: " + selectedSampleSet.ProjectName + "\r\nProject Number: " + selectedSampleSet.ProjectID + "\r\nSample Interval: " + sampleInterval.ToString() 
                + "\r\nBeginning Station: " + startLocation + "\r\nEnding Station: " + endLocation;
            double leftX = marginLeft;
            double leftY = marginTop;

            // Heading String
            // Top Right
            string itemHeaderString = "Item Number: " + selectedSampleSet.ItemName + "\r\nItem Units: " + (isMetric ?"meters" : "feet" ) + "\r\nLane: " + lanes + "\r\nWidth: " + roadWidth + "\r\nLift Position: " + liftPosition;
            // The right header places the text the same way as the quantity report; units print as
            // meters or feet depending on isMetric.
            double itemX = Math.Min(marginLeft + 2 * ((page.Width.Point - marginLeft - marginRight) / 3), page.Width.Point - marginRight - MeasureLines(g, itemHeaderString, headerFont).Width);
            double itemY = marginTop;

            // Upper boundary of the warning box and horizontal extent of the table
            double yPos = leftY + MeasureLines(g, leftHeaderString, headerFont).Height + 10;
            double leftOfChart = marginLeft;
            double rightOfChart = page.Width.Point - marginRight;

            // Warning String
            double yBox = yPos + MeasureLines(g, warningString, smallFont).Height + 10;
            // The table begins 10 points below the warning box.
            double boundingHeightX = yBox + 10;

            // Height available for the table
            double heightForTable = page.Height.Point - marginBottom - boundingHeightX;

            // CREATE TABLE HEADERS
            string probeText = "test";
            int linesThatFit = 0;
            // Same line-fitting probe as the quantity report: linesThatFit ends as the number of
            // table-font lines that fit in heightForTable.
            while (MeasureLines(g, probeText, tableFont).Height < heightForTable)
            {
                linesThatFit += 1;
                probeText = probeText + "\r\ntest";
            }

            // Two lines go to the two-line column headings.
            int countPerRow = linesThatFit - 2;
            // Only two column groups fit across the six slices here, because each row has three
            // columns.
            int countPerPage = countPerRow * 2;
            int pageCount = (int)Math.Ceiling((double)sampleDistanceLocations.Count / countPerPage);

            string head_Number = "Sample\r\nNumber";
            string head_Position = "Roadway\r\nStation";
            string head_Second = "Offset\r\nFull Width";

            // Same right-aligned slicing as the quantity report; here columns 1 to 3 and 4 to 6
            // form the first and second groups.
            double widthOfEachElement = (rightOfChart - leftOfChart) / 6;
            double widthA = leftOfChart - widthOfEachElement;
            double widthB = widthA + widthOfEachElement;
            double widthC = widthB + widthOfEachElement;
            double widthD = widthC + widthOfEachElement;
            double widthE = widthD + widthOfEachElement;
            double widthF = widthE + widthOfEachElement;

            // Calculation multiplier
            int multiplier = isMetric ? 1000 : 100;

            // Create the reports
            PdfDocument document = new PdfDocument();
            // One iteration per page, with a new XGraphics and formatter each time.
            for (int pageIndex = 0; pageIndex < pageCount; ++pageIndex)
            {

                page = document.AddPage();
                g = XGraphics.FromPdfPage(page);

                // create the text formatter object
                tf = new XTextFormatter(g);
                tf.Alignment = XParagraphAlignment.Left;

                // CREATE HEADERS
                string header_Number = head_Number, header_Position = head_Position, header_Second = head_Second;
                string header_Number_B, header_Position_B, header_Second_B;
                // Covers indices [p*countPerPage, p*countPerPage + countPerRow), clipped to the
                // number of samples.
                for (int resultIndex = pageIndex * countPerPage; resultIndex < (pageIndex * countPerPage + countPerRow) && resultIndex < sampleDistanceLocations.Count; ++resultIndex)
                {
                    // log what we are adding
                    header_Number = header_Number + "\r\n" + (resultIndex + 1).ToString();
                    // Rounded up before formatting, so 1249.2 with multiplier 100 prints as 12+50.
                    header_Position = header_Position + "\r\n" + ConvertDistanceToStation((long)Math.Ceiling(sampleDistanceLocations[resultIndex]), multiplier );
                    header_Second = header_Second + "\r\n" + String.Format(isMetric ? "{0:0.0}" : "{0:0}", sampleWidthLocations[resultIndex]);
                }
                header_Number_B = head_Number;
                header_Position_B = head_Position;
                header_Second_B = head_Second;
                // The second group starts right after the first; on a short last page it may hold
                // only the headings.
                for (int resultIndex = pageIndex * countPerPage + countPerRow; resultIndex < (pageIndex * countPerPage + 2 * countPerRow) && resultIndex < sampleDistanceLocations.Count; ++resultIndex)
                {
                    // log what we are adding
                    header_Number_B = header_Number_B + "\r\n" + (resultIndex + 1).ToString();
                    header_Position_B = header_Position_B + "\r\n" + ConvertDistanceToStation((long)Math.Ceiling(sampleDistanceLocations[resultIndex]), multiplier);
                    header_Second_B = header_Second_B + "\r\n" + String.Format(isMetric ? "{0:0.0}" : "{0:0}", sampleWidthLocations[resultIndex]);
                }

                // Redo each time just in case we decide to change font per page
                // It only takes a second.
                List<string> columnTexts = new List<string>() { header_Number, header_Position, header_Second, header_Number_B, header_Position_B, header_Second_B };

                // DRAW THE STRING - upper left
                tf.DrawString(leftHeaderString, headerFont, XBrushes.Black,
                    new XRect(leftX, leftY, page.Width, page.Height), XStringFormats.TopLeft);

                // DRAW THE STRING - upper right
                tf.DrawString(itemHeaderString, headerFont, XBrushes.Black,
                    new XRect(itemX, itemY, page.Width, page.Height),
                    XStringFormats.TopLeft);

                // DRAW THE TEXT BOX AROUND THE WARNING STRING                
                g.DrawPolygon(new XPen(XColors.Black, 1),
                    new XPoint[] { new XPoint((int)leftOfChart, (int)yPos), new XPoint((int)rightOfChart, (int)yPos), new XPoint((int)rightOfChart, (int)yBox), new XPoint((int)leftOfChart, (int)yBox) }
                    );

                // DRAW THE WARNING
                tf.DrawString(warningString, smallFont, XBrushes.Black,
                    new XRect(leftOfChart + 5, yPos + 5, rightOfChart - leftOfChart, yBox - yPos)
                    );

                // DRAW THE HEADER INFORMATION LEFT
                tf.Alignment = XParagraphAlignment.Right;
                // The Right alignment set above applies to every column, so numbers line up on the
                // right edge of each column.
                tf.DrawString(columnTexts[0], tableFont, XBrushes.Black,
                    new XRect(widthA, boundingHeightX, widthOfEachElement * 2, heightForTable));
                // DRAW THE HEADER INFORMATION MIDDLE
                tf.DrawString(columnTexts[1], tableFont, XBrushes.Black,
                    new XRect(widthB, boundingHeightX, widthOfEachElement * 2, heightForTable));
                // DRAW THE HEADER INFORMATION RIGHT
                tf.DrawString(columnTexts[2], tableFont, XBrushes.Black,
                    new XRect(widthC, boundingHeightX, widthOfEachElement * 2, heightForTable));
                // DRAW THE HEADER INFORMATION SECOND LEFT
                tf.DrawString(columnTexts[3], tableFont, XBrushes.Black,
                    new XRect(widthD, boundingHeightX, widthOfEachElement * 2, heightForTable));
                // DRAW THE HEADER INFORMATION SECOND MIDDLE
                tf.DrawString(columnTexts[4], tableFont, XBrushes.Black,
                    new XRect(widthE, boundingHeightX, widthOfEachElement * 2, heightForTable));
                // DRAW THE HEADER INFORMATION SECOND RIGHT
                tf.DrawString(columnTexts[5], tableFont, XBrushes.Black,
                    new XRect(widthF, boundingHeightX, widthOfEachElement * 2, heightForTable));
            }

            // save the document
            string filename = Path.GetTempPath();
            filename += string.Format("{0}.pdf", UtilityClasses.TimeStampString());
            document.Save(filename);
            // The document is saved under a timestamped temp name and opened with the associated
            // viewer, the same way as the quantity report.
            UtilityClasses.OpenDocument(filename);
        }

        //Events
        private void RadioButtonTypeSelectionChanged(object sender, EventArgs e)
        {
            // only react to the radio button that became checked
            if (sender.GetType() == typeof(RadioButton) && ((RadioButton)sender).Checked)
            {
                // CheckedChanged fires for the button losing its check as well as the one gaining
                // it; the filter above makes the body run once per change, on the newly checked
                // button.
                textBoxItemUnits.Enabled = false;
                textBoxItemQuantity.Enabled = false;
                textBoxSampleInterval_Quantity.Enabled = false;
                textBoxBeginningStation.Enabled = false;
                textBoxEndingStation.Enabled = false;
                textBoxSampleInterval_Station.Enabled = false;
                textBoxWidth.Enabled = false;
                textBoxLiftPosition.Enabled = false;
                groupBoxLane.Enabled = false;

                // Disabling every input first and then enabling one set keeps the two modes'
                // inputs from being enabled at the same time. Only the three interval buttons are
                // wired to this handler, so lane changes do not reach it.
                if (radioButtonIntervalQuantity.Checked)
                {
                    textBoxItemUnits.Enabled = true;
                    textBoxItemQuantity.Enabled = true;
                    textBoxSampleInterval_Quantity.Enabled = true;
                }
                else if (radioButtonIntervalMetric.Checked || radioButtonIntervalCustomary.Checked)
                {
                    textBoxBeginningStation.Enabled = true;
                    textBoxEndingStation.Enabled = true;
                    textBoxSampleInterval_Station.Enabled = true;
                    textBoxWidth.Enabled = true;
                    textBoxLiftPosition.Enabled = true;
                    groupBoxLane.Enabled = true;
                }
                else
                    throw new Exception("No Radio Button selected in FormRandomSampling");

            }
            
        }
        private void ButtonGenerate_Click(object sender, EventArgs e)
        {
            // Dispatches on the interval type; when no interval button is checked, nothing
            // happens.
            if (radioButtonIntervalQuantity.Checked)
            {
                // by quantity
                GenerateByQuantity();
            }
            else if (radioButtonIntervalCustomary.Checked || radioButtonIntervalMetric.Checked)
            {
                // by station
                GenerateByStation();
            }
        }
        /// <summary>
        /// Closing the form discards the inputs; any PDF already opened stays in the temp folder.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }            
	}
}
