/*
 * Exercises the random sampling form's plan calculations and its generate button. The private
 * calculation methods are reached by reflection through TestSupport.Call, and their out parameters
 * are read back from the args array after Invoke. The draws are random, so the interval checks run
 * in loops to make a draw outside its band likely to show up. The generate test fills the form's
 * text boxes and radio buttons, counts the PDFs handed to the recording xdg-open script, and reads
 * the message box text for each invalid entry.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FENREMEX.Tests
{
    public class RandomSamplingTests
    {
        /// <summary>
        /// Builds the form around a sample set that has only its project and item fields set, and
        /// shows it; each test closes the form it gets.
        /// </summary>
        private static FormRandomSampling NewForm()
        {
            FormRandomSampling form = new FormRandomSampling(new DataClasses.SampleSet { ProjectID = "C-1", ProjectName = "Route 7", ItemName = "39" });
            form.Show();
            return form;
        }

        private static List<double> ByQuantity(FormRandomSampling form, double quantity, double interval)
        {
            // The third slot is the out list: reflection's Invoke writes out values back into the
            // array, so the list is read from args[2] and not from a return value.
            object[] args = { quantity, interval, null };
            TestSupport.Call(form, "CalculateByQuantity", args);
            return (List<double>)args[2];
        }

        [Fact]
        public void QuantityPlanDrawsOneSampleInEachIntervalUpToTheQuantity()
        {
            FormRandomSampling form = NewForm();
            for (int run = 0; run < 20; run++)
            {
                // 1000 in steps of 250 gives exactly four full intervals, and draw k must lie
                // between 250k and 250(k+1).
                List<double> quarters = ByQuantity(form, 1000, 250);
                Assert.Equal(4, quarters.Count);
                Assert.All(Enumerable.Range(0, 4), k => Assert.InRange(quarters[k], 250 * k, 250 * (k + 1)));

                // With 300 the intervals are 0-300, 300-600, 600-900 and a partial 900-1000, so
                // the fourth draw must stay within the quantity of 1000 rather than reach 1200.
                List<double> thirds = ByQuantity(form, 1000, 300);
                Assert.Equal(4, thirds.Count);
                Assert.InRange(thirds[3], 900, 1000);
            }
            form.Close();
        }

        [Fact]
        public void StationsConvertToDistancesAndBack()
        {
            FormRandomSampling form = NewForm();
            // 10+000 with 1000 per unit gives 10 × 1000 + 0 = 10000, returned through the out slot
            // args[2].
            object[] args = { "10+000", 1000L, 0L };
            Assert.True((bool)TestSupport.Call(form, "ConvertStationToInt", args));
            Assert.Equal(10000L, args[2]);
            // 12+50 with 100 per unit gives 12 × 100 + 50 = 1250.
            args = new object[] { "12+50", 100L, 0L };
            Assert.True((bool)TestSupport.Call(form, "ConvertStationToInt", args));
            Assert.Equal(1250L, args[2]);
            // No plus sign, two plus signs, an empty first part, a letter, and an empty string
            // must each fail and leave -1 in the out slot.
            foreach (string bad in new[] { "1250", "12+50+3", "+50", "a+1", "" })
            {
                args = new object[] { bad, 100L, 0L };
                Assert.False((bool)TestSupport.Call(form, "ConvertStationToInt", args));
                Assert.Equal(-1L, args[2]);
            }
            // The reverse split: 12500 over 1000 is 12 with remainder 500, and 1205 over 100 is 12
            // with remainder 5, written without zero padding.
            Assert.Equal("12+500", TestSupport.Call(form, "ConvertDistanceToStation", 12500L, 1000L));
            Assert.Equal("12+5", TestSupport.Call(form, "ConvertDistanceToStation", 1205L, 100L));
            form.Close();
        }

        [Fact]
        public void StationPlanDrawsOneStationInEachIntervalWithAnOffsetInTheLane()
        {
            FormRandomSampling form = NewForm();
            foreach (bool fullWidth in new[] { false, true })
            {
                // Start 10000, end 12500, interval 500, width 3.6, the full-width flag, a further
                // true flag, then the out slots for stations and offsets.
                object[] args = { 10000.0, 12500.0, 500.0, 3.6, fullWidth, true, null, null };
                TestSupport.Call(form, "CalculateByStation", args);
                List<double> stations = (List<double>)args[6], offsets = (List<double>)args[7];
                // 2500 over 500 gives five intervals; the first draw may not be 10000 itself and
                // the last may not be 12500.
                Assert.Equal(5, stations.Count);
                Assert.InRange(stations[0], 10001, 10500);
                Assert.All(Enumerable.Range(1, 3), k => Assert.InRange(stations[k], 10000 + 500 * k, 10500 + 500 * k));
                Assert.InRange(stations[4], 12000, 12499);
                // Offsets keep at least 1/3 from the lane's start; with the full-width flag they
                // must also stay 1/3 short of the far edge, and without it they may reach 3.6.
                Assert.All(offsets, x => Assert.InRange(x, 1.0 / 3, fullWidth ? 3.6 - 1.0 / 3 : 3.6));
            }
            // A range shorter than the interval still keeps its one station inside the range.
            for (int run = 0; run < 5; run++)
            {
                object[] shortRange = { 10000.0, 10010.0, 500.0, 3.6, false, true, null, null };
                TestSupport.Call(form, "CalculateByStation", shortRange);
                // From 10000 to 10010 the one station must fall between 10001 and 10009, even
                // though the 500 interval overruns the range.
                Assert.InRange(Assert.Single((List<double>)shortRange[6]), 10001, 10009);
            }
            form.Close();
        }

        [Fact]
        public void GenerateWritesThePlansOrShowsWhatIsWrong()
        {
            FormRandomSampling form = NewForm();
            TestSupport.Find<TextBox>(form, "textBoxItemQuantity").Text = "1000";
            TestSupport.Find<TextBox>(form, "textBoxSampleInterval_Quantity").Text = "250";
            Button generate = TestSupport.Find<Button>(form, "buttonGenerate");
            generate.PerformClick();
            // The quantity plan must hand exactly one single-page PDF to the viewer.
            Assert.Equal(1, TestSupport.PdfPageCount(Assert.Single(TestSupport.OpenedFiles())));

            TestSupport.Find<RadioButton>(form, "radioButtonIntervalMetric").Checked = true;
            TestSupport.Find<TextBox>(form, "textBoxBeginningStation").Text = "10+000";
            TestSupport.Find<TextBox>(form, "textBoxEndingStation").Text = "12+500";
            TestSupport.Find<TextBox>(form, "textBoxSampleInterval_Station").Text = "500";
            TestSupport.Find<TextBox>(form, "textBoxWidth").Text = "3.6";
            generate.PerformClick();
            List<string> opened = TestSupport.OpenedFiles();
            Assert.Equal(2, opened.Count);
            // GetFullPath resolves a relative name, such as test.pdf, against the working folder
            // that TestSupport sets to its temp folder.
            Assert.All(opened, x => Assert.Equal(1, TestSupport.PdfPageCount(Path.GetFullPath(x))));

            // Each bad value stays in its box for the later cases, so the interval errors meet an
            // ending of 9+000 and the format error meets an empty interval; the message only has
            // to contain the expected phrase.
            foreach (string[] bad in new[] { new[] { "textBoxEndingStation", "9+000", "no sample fits" }, new[] { "textBoxSampleInterval_Station", "0", "Invalid entry: Sample Interval" },
                new[] { "textBoxSampleInterval_Station", "", "Invalid entry: Sample Interval" }, new[] { "textBoxEndingStation", "12-500", "Station values must be of format 0+0" } })
            {
                TestSupport.Find<TextBox>(form, bad[0]).Text = bad[1];
                string message = null;
                // The handler is armed before the click because the message box runs a modal loop,
                // and PerformClick does not return until the timer closes it.
                TestSupport.OnMessageBox(text => message = text);
                generate.PerformClick();
                Assert.Contains(bad[2], message);
            }

            // The interval of 0 stays in its box while the empty quantity is tried.
            TestSupport.Find<RadioButton>(form, "radioButtonIntervalQuantity").Checked = true;
            foreach (string[] bad in new[] { new[] { "textBoxSampleInterval_Quantity", "0", "Sample Interval" }, new[] { "textBoxItemQuantity", "", "Item Quantity" } })
            {
                TestSupport.Find<TextBox>(form, bad[0]).Text = bad[1];
                string quantityMessage = null;
                TestSupport.OnMessageBox(text => quantityMessage = text);
                generate.PerformClick();
                Assert.Contains("Invalid entry: " + bad[2], quantityMessage);
            }
            // None of the refused clicks may have opened a file.
            Assert.Empty(TestSupport.OpenedFiles());
            form.Close();
        }
    }
}
