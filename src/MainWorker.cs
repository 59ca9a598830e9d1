/*
 * Builds the contest entry window and, on load, rebuilds the multiplier lists from Log.txt before
 * drawing them for the chosen band and mode. Each logged contact is first appended to Log.txt as
 * one comma-separated line, then added to the same lists one entry at a time, so the file and the
 * lists grow together. Changing band or mode stores the choice in Variables and redraws the DX,
 * county and to-work boxes and the section colours. The section labels are static, so every window
 * in the process shares them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZalleDor {
    /// <summary>
    /// The main window: the entry of a contact, the multiplier boxes and the section labels.
    /// </summary>
    public class MainWorker : Form {
        /// <summary>
        /// The program's settings folder, which holds Log.txt. The watch list is read from the
        /// "ACLog" folder beside it.
        /// </summary>
        public static string userPathSettings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "SC-QSO-Party-OutOfState");

        /// <summary>The sections: the US states and DC, then the Canadian provinces and territories.</summary>
        public static string[] lblSecAbbr = {
            "AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DC", "DE", "FL", "GA", "HI", "ID", "IL", "IN", "IA", "KS",
            "KY", "LA", "ME", "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM", "NY", "NC",
            "ND", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VT", "VA", "WA", "WV", "WI", "WY",
            "AB", "BC", "MB", "NB", "NL", "NS", "NT", "NU", "ON", "PE", "QC", "SK", "YT"
        };
        /// <summary>
        /// Must stay declared before lblSecCtl: static fields initialise in text order, and the
        /// array is sized from this count. The count is 51 US entries plus 13 Canadian ones, or 64.
        /// </summary>
        public static int SectionCounter = lblSecAbbr.Length;
        /// <summary>One label per entry of lblSecAbbr, built by the window.</summary>
        public static Label[] lblSecCtl = new Label[SectionCounter];

        /// <summary>
        /// Upper casing stores the text in capitals as it is typed, so logged values match the
        /// upper-case abbreviations used for sections and counties.
        /// </summary>
        internal TextBox txtCall = new TextBox { CharacterCasing = CharacterCasing.Upper };
        internal Label lblWatch = new Label();
        /// <summary>
        /// DropDownList blocks free typing, so Text is always one of the items added in the
        /// constructor, and the lists are keyed by those items.
        /// </summary>
        internal ComboBox cboBand = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        internal ComboBox cboMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        internal TextBox txtExchange = new TextBox { CharacterCasing = CharacterCasing.Upper };
        internal TextBox txtCounty = new TextBox { CharacterCasing = CharacterCasing.Upper };
        internal Button btnLog = new Button { Text = "Log" };
        internal ListBox lstDX = new ListBox();
        internal ListBox lstCounties = new ListBox();
        internal ListBox lstCountiesToWork = new ListBox();
        internal Label lblTotal = new Label();
        internal FlowLayoutPanel pnlSections = new FlowLayoutPanel();

        public MainWorker() {
            Text = "SC QSO Party";
            ClientSize = new Size(760, 400);

            AddAt(new Label { Text = "Call", AutoSize = true }, 12, 15);
            AddAt(txtCall, 80, 12, 100);
            AddAt(lblWatch, 190, 15, 280);
            AddAt(new Label { Text = "Band", AutoSize = true }, 12, 45);
            AddAt(cboBand, 80, 42, 70);
            AddAt(new Label { Text = "Mode", AutoSize = true }, 160, 45);
            AddAt(cboMode, 205, 42, 70);
            AddAt(new Label { Text = "Exchange", AutoSize = true }, 12, 75);
            AddAt(txtExchange, 80, 72, 70);
            AddAt(new Label { Text = "County", AutoSize = true }, 160, 75);
            AddAt(txtCounty, 205, 72, 70);
            AddAt(btnLog, 290, 71, 75);
            AddAt(new Label { Text = "DX worked", AutoSize = true }, 12, 110);
            AddAt(lstDX, 12, 130, 140, 220);
            AddAt(new Label { Text = "Counties worked", AutoSize = true }, 162, 110);
            AddAt(lstCounties, 162, 130, 140, 220);
            AddAt(new Label { Text = "Counties to work", AutoSize = true }, 312, 110);
            AddAt(lstCountiesToWork, 312, 130, 140, 220);
            AddAt(lblTotal, 12, 360, 200);
            AddAt(pnlSections, 480, 12, 268, 340);

            // Each label shares its index with lblSecAbbr, so Array.IndexOf on an abbreviation
            // finds the label, as the tests do. A second window overwrites the labels of the
            // first.
            for (int i = 0; i < SectionCounter; i++) {
                lblSecCtl[i] = new Label { Text = lblSecAbbr[i], Size = new Size(30, 20) };
                pnlSections.Controls.Add(lblSecCtl[i]);
            }

            cboBand.Items.AddRange(OtherMultiplierLists.Bands);
            cboMode.Items.AddRange(new object[] { "CW", "SSB", "FM", "RTTY" });
            // These selections happen before the handlers below are attached, so they trigger no
            // refresh; StartUp draws the first view.
            cboBand.SelectedIndex = 0;
            cboMode.SelectedIndex = 0;

            // Reruns the lookup on every change to the call, including the clear after logging;
            // the tests expect an empty label for a call not on the list.
            txtCall.TextChanged += (s, e) => lblWatch.Text = WatchList.SearchWatchList(txtCall.Text);
            btnLog.Click += (s, e) => LogContact();
            cboBand.SelectedIndexChanged += (s, e) => RefreshForBandAndMode();
            cboMode.SelectedIndexChanged += (s, e) => RefreshForBandAndMode();
            // Load fires once, when the window is first shown, so the folder, watch list and log
            // are read before any contact can be logged.
            Load += (s, e) => StartUp();
        }

        /// <summary>
        /// A width or height of zero keeps the control's own size, which the AutoSize labels rely
        /// on.
        /// </summary>
        private void AddAt(Control c, int x, int y, int width = 0, int height = 0) {
            c.Location = new Point(x, y);
            if (width > 0) {
                c.Width = width;
            }
            if (height > 0) {
                c.Height = height;
            }
            Controls.Add(c);
        }

        private static string LogPath() {
            return Path.Combine(userPathSettings, "Log.txt");
        }

        /// <summary>
        /// Creates the settings folder, reads the watch list, rebuilds the multiplier lists from
        /// Log.txt and shows them for the chosen band and mode.
        /// </summary>
        private void StartUp() {
            // This does nothing if the folder exists. It must run before LogContact, because
            // AppendAllText creates the file but not a missing folder.
            Directory.CreateDirectory(userPathSettings);
            WatchList.OpenWatchListFile();
            // Emptied first so that entries left in the shared lists by an earlier window don't
            // survive; a test plants a stale DX entry to check this.
            OtherMultiplierLists.ClearMultiplierLists();
            // With no log, the lists stay empty. Blank lines are skipped so they don't become
            // contacts.
            if (ApplicationPath.FileExists(LogPath())) {
                // Each line is call,band,mode,exchange,county as written by LogContact.
                foreach (string line in FileFunctions.ReadAsciiFile(LogPath(), true)) {
                    List<string> s = StringFunctions.ParseCommaDelimitedData(line);
                    // For W1AW,40,CW,CT,CHAR the fields are band 40, mode CW, exchange CT and
                    // county CHAR. The section and DX list gets the mode reduced to CW, PH or DIG,
                    // while the county list gets the mode as written.
                    OtherMultiplierLists.AddToList(s[1], RigInterface.PH_CWorDig(s[2]), s[3]);
                    OtherMultiplierLists.AddToListCounty(s[1], s[2], s[4]);
                }
            }
            // Draws the boxes and colours for the shown band and mode, because the initial
            // selections raised no handler.
            RefreshForBandAndMode();
            ShowTotal();
        }

        private void LogContact() {
            string band = cboBand.Text;
            string mode = cboMode.Text;
            string exchange = txtExchange.Text;
            string county = txtCounty.Text;
            // For call W1AW on 20 CW with exchange CT and no county, the line is W1AW,20,CW,CT,
            // and the trailing comma keeps the empty county as the fifth field that StartUp reads
            // back.
            File.AppendAllText(LogPath(), string.Join(",", txtCall.Text, band, mode, exchange, county) + Environment.NewLine);
            // Adds just this contact instead of redrawing everything. The tests show that an
            // exchange of DX adds nothing and that an entity worked again on the same mode appears
            // once.
            OtherMultiplierLists.AddSingleToList(band, mode, exchange, this, lstDX);
            OtherMultiplierLists.ColorSectionsSingle(this, exchange);
            OtherMultiplierLists.AddSingleToListCounties(band, mode, county, this, lstCounties);
            // Gets the county just logged so it can leave the to-work box; the tests expect 46
            // less 1, or 45, after CHAR.
            OtherMultiplierLists.RefreshCountyRemainingListboxSingle(this, lstCountiesToWork, county);
            ShowTotal();
            // Clearing the call also reruns the watch-list lookup through TextChanged; focus then
            // returns to the call box for the next contact.
            txtCall.Clear();
            txtExchange.Clear();
            txtCounty.Clear();
            txtCall.Focus();
        }

        private void RefreshForBandAndMode() {
            // Stored before the refresh calls, as the current band and mode shared through
            // Variables.
            Variables.currentBand = cboBand.Text;
            Variables.currentMode = cboMode.Text;
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, lstDX, Variables.currentBand, Variables.currentMode);
            OtherMultiplierLists.RefreshListboxForCurrentBandCounties(this, lstCounties, Variables.currentBand, Variables.currentMode);
            // Runs after the county box is refreshed, because it is given that box along with the
            // to-work box.
            OtherMultiplierLists.RefreshCountyRemainingListboxOnLoad(this, lstCounties, lstCountiesToWork);
            OtherMultiplierLists.ColorSectionsOnLoad(this);
        }

        private void ShowTotal() {
            // In the tests, CHAR worked on 20 and on 40 CW, with exchange SC both times, gives a
            // total of 2.
            lblTotal.Text = "Multipliers: " + OtherMultiplierLists.TotalMultipliers();
        }
    }
}
