/*
 * Tests the program through its main window. Each test points the settings folder at a fresh
 * temporary folder and shows a window so that Load runs the start-up. It then fills the entry
 * controls and clicks Log as a user would. Assertions read the list boxes, the static section
 * labels, Log.txt and the static multiplier fields, which is why parallel runs are turned off. A
 * second class checks the mode reduction and the comma parser on their own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

// The multiplier lists and the watch list are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalleDor.Tests {
    /// <summary>
    /// Each test starts the main window as the program does, with the settings folder in a new
    /// temporary folder.
    /// </summary>
    public class MainWorkerTests : IDisposable {
        /// <summary>
        /// Random per instance, and xUnit creates a new instance for each test, so tests never
        /// share files.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly List<MainWorker> windows = new List<MainWorker>();

        /// <summary>
        /// Set before any window exists, because StartUp reads userPathSettings when Load fires;
        /// the watch-list folder then sits beside it under root.
        /// </summary>
        public MainWorkerTests() {
            MainWorker.userPathSettings = Path.Combine(root, "SC-QSO-Party-OutOfState");
        }

        /// <summary>
        /// The windows are disposed before the recursive delete removes the settings folder, the
        /// watch-list folder and Log.txt.
        /// </summary>
        public void Dispose() {
            windows.ForEach(w => w.Dispose());
            Directory.Delete(root, true);
        }

        private MainWorker Start() {
            MainWorker w = new MainWorker();
            windows.Add(w);
            // Show raises Load, so StartUp has already run when Start returns.
            w.Show();
            return w;
        }

        private static void Log(MainWorker w, string call, string band, string mode, string exchange, string county) {
            // A change of selection raises SelectedIndexChanged, so the window refreshes for this
            // band and mode before the contact is logged.
            w.cboBand.SelectedItem = band;
            w.cboMode.SelectedItem = mode;
            w.txtCall.Text = call;
            w.txtExchange.Text = exchange;
            w.txtCounty.Text = county;
            // PerformClick raises Click as a user click would, which runs LogContact and clears
            // the entry boxes.
            w.btnLog.PerformClick();
        }

        private static string[] Items(System.Windows.Forms.ListBox l) {
            return l.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        private static System.Drawing.Color SectionColor(string section) {
            // Relies on lblSecCtl being in the same order as lblSecAbbr.
            return MainWorker.lblSecCtl[Array.IndexOf(MainWorker.lblSecAbbr, section)].ForeColor;
        }

        [Fact]
        public void WatchListIsReadAtStartAndShownAsTheCallIsTyped() {
            Directory.CreateDirectory(Path.Combine(root, "ACLog"));
            // The list mixes a quoted description containing a comma, a blank line, a call with no
            // description and a plain pair.
            File.WriteAllLines(Path.Combine(root, "ACLog", "WatchList.txt"), new[] { "W1AW,\"Hiram, CT\"", "", "N0CALL", "K4XYZ,Friend" });
            MainWorker w = Start();

            Assert.True(Directory.Exists(MainWorker.userPathSettings));
            w.txtCall.Text = "W1AW";
            // The quotes are removed and the inner comma is kept, the same as the parser case in
            // RulesTests.
            Assert.Equal("Hiram, CT", w.lblWatch.Text);
            w.txtCall.Text = "K4XYZ";
            Assert.Equal("Friend", w.lblWatch.Text);
            w.txtCall.Text = "N0NE";
            Assert.Equal("", w.lblWatch.Text);
        }

        [Fact]
        public void MissingWatchListFileLeavesTheListEmpty() {
            // Seeds the shared list so the test shows that starting without WatchList.txt empties
            // it instead of keeping old entries.
            WatchListRecords.WatchlistRecords.Add(new VariablesWatchListRecords { Call = "W1AW", Description = "old" });
            Directory.CreateDirectory(Path.Combine(root, "ACLog"));
            MainWorker w = Start();

            Assert.Empty(WatchListRecords.WatchlistRecords);
            w.txtCall.Text = "W1AW";
            Assert.Equal("", w.lblWatch.Text);
        }

        [Fact]
        public void LoggingFillsTheDxBoxOnceColoursTheSectionAndStoresNoDx() {
            MainWorker w = Start();
            // All four contacts are on CW: ENGLAND on 20 and again on 40, CT as a section and DX
            // as an exchange; the band ends back on 20.
            Log(w, "G4ABC", "20", "CW", "ENGLAND", "");
            Log(w, "G4XYZ", "40", "CW", "ENGLAND", "");
            Log(w, "W1AW", "20", "CW", "CT", "");
            Log(w, "K4XYZ", "20", "CW", "DX", "");

            // DX entities are kept per mode, so ENGLAND, worked twice on CW, appears once, and CT
            // goes to the section labels instead.
            Assert.Equal(new[] { "ENGLAND" }, Items(w.lstDX));
            Assert.Equal(Variables.MultiplierColorWorked, SectionColor("CT"));
            Assert.Equal(Variables.MultiplierColorRemaining, SectionColor("MA"));
            // Reads every public static list of OtherMultiplierLists by reflection, so none of
            // them may hold the DX exchange.
            foreach (var field in typeof(OtherMultiplierLists).GetFields()) {
                Assert.DoesNotContain("DX", (List<string>)field.GetValue(null));
            }
            Assert.Equal("", w.txtCall.Text);
            string[] log = File.ReadAllLines(Path.Combine(MainWorker.userPathSettings, "Log.txt"));
            // Every contact writes one line, including the DX one that adds no multiplier.
            Assert.Equal(4, log.Length);
            Assert.Equal("W1AW,20,CW,CT,", log[2]);

            // Sections and DX entities are kept per mode: another mode starts uncoloured and empty.
            w.cboMode.SelectedItem = "SSB";
            // Selecting SSB raises the refresh, and since nothing was logged on SSB the box is
            // empty and CT goes back to the remaining colour.
            Assert.Empty(w.lstDX.Items);
            Assert.Equal(Variables.MultiplierColorRemaining, SectionColor("CT"));
        }

        [Fact]
        public void CountiesAreKeptPerBandAndCountedOnEach() {
            MainWorker w = Start();
            // CHAR is worked on 20 and then on 40 CW, which leaves the window on 40.
            Log(w, "W4AAA", "20", "CW", "SC", "CHAR");
            Log(w, "W4BBB", "40", "CW", "SC", "CHAR");

            Assert.Equal(new[] { "CHAR" }, Items(w.lstCounties));
            Assert.DoesNotContain("CHAR", Items(w.lstCountiesToWork));
            // The 46 counties less CHAR leave 45 to work on this band.
            Assert.Equal(CountyList.countyCounter - 1, w.lstCountiesToWork.Items.Count);
            Assert.Equal("Multipliers: 2", w.lblTotal.Text);

            // Nothing was logged on 80, so all countyCounter counties are left to work there.
            w.cboBand.SelectedItem = "80";
            Assert.Empty(w.lstCounties.Items);
            Assert.Equal(CountyList.countyCounter, w.lstCountiesToWork.Items.Count);
            w.cboBand.SelectedItem = "20";
            Assert.Equal(new[] { "CHAR" }, Items(w.lstCounties));
            Assert.Equal(CountyList.countyCounter - 1, w.lstCountiesToWork.Items.Count);
        }

        [Fact]
        public void StartReloadsTheListsFromTheLog() {
            // A stale entry that StartUp must clear before it reads the log.
            OtherMultiplierLists.OtherMultipliersDX160.Add("STALE");
            Directory.CreateDirectory(MainWorker.userPathSettings);
            // An SSB contact on 20, a CW contact on 40 with a county, a blank line to skip, and an
            // RTTY contact whose quoted exchange the parser unquotes to MA.
            File.WriteAllLines(Path.Combine(MainWorker.userPathSettings, "Log.txt"), new[] {
                "G4ABC,20,SSB,ENGLAND,",
                "W1AW,40,CW,CT,CHAR",
                "",
                "K1ABC,40,RTTY,\"MA\",YORK"
            });
            MainWorker w = Start();

            // The window opens on CW, the first mode, so CT from the 40 CW line is coloured while
            // ENGLAND, worked on SSB, is not shown.
            Assert.Empty(w.lstDX.Items);
            Assert.Equal(Variables.MultiplierColorWorked, SectionColor("CT"));
            Assert.Equal("Multipliers: 2", w.lblTotal.Text);
            w.cboBand.SelectedItem = "40";
            Assert.Equal(new[] { "CHAR" }, Items(w.lstCounties));
            Assert.DoesNotContain("CHAR", Items(w.lstCountiesToWork));
            w.cboMode.SelectedItem = "SSB";
            // On SSB, ENGLAND shows up even on band 40, because DX entities are kept per mode.
            Assert.Equal(new[] { "ENGLAND" }, Items(w.lstDX));
            w.cboMode.SelectedItem = "RTTY";
            // Counties are kept per band and per mode, so moving from CW to RTTY on 40 swaps CHAR
            // for YORK.
            Assert.Equal(new[] { "YORK" }, Items(w.lstCounties));
            Assert.Equal(Variables.MultiplierColorWorked, SectionColor("MA"));
        }
    }

    public class RulesTests {
        [Theory]
        [InlineData("CW", "CW")]
        [InlineData("SSB", "PH")]
        [InlineData("USB", "PH")]
        [InlineData("LSB", "PH")]
        [InlineData("AM", "PH")]
        [InlineData("FM", "PH")]
        [InlineData("PH", "PH")]
        [InlineData("RTTY", "DIG")]
        public void ModesReduceToCwPhOrDig(string mode, string expected) {
            // RTTY exercises the fall-through: any mode not listed in the switch gives DIG.
            Assert.Equal(expected, RigInterface.PH_CWorDig(mode));
        }

        [Theory]
        [InlineData("W1AW,\"Hiram, CT\"", new[] { "W1AW", "Hiram, CT" })]
        [InlineData("  W1AW  ", new[] { "W1AW" })]
        [InlineData(" K4XYZ , \"Friend\" ,", new[] { "K4XYZ", "Friend", "" })]
        public void CommaDelimitedLinesSplitOutsideQuotes(string line, string[] expected) {
            // The last case shows trimming around quotes, and a trailing comma giving an empty
            // third field.
            Assert.Equal(expected, StringFunctions.ParseCommaDelimitedData(line));
        }
    }
}
