/*
 * Keeps the worked multipliers of a contest log in ninety shared static string lists: DX values,
 * sections and counties, each kept separately for CW, PH and DIG and for ten bands. The add
 * methods choose one list by mode, by a band key from DetermineBandValueForProperMultiplier and,
 * for non-county values, by the value's length. They skip duplicates, and some also show a newly
 * stored value in a WinForms list box through FormFunctions. The refresh and color methods read
 * the lists back to rebuild list boxes, recolor the section labels held by MainWorker, and trim a
 * remaining-counties box built from CountyList. All state is static and shared, so
 * ClearMultiplierLists empties everything at once and TotalMultipliers counts across the county
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor {
    /// <summary>
    /// Has no instance state; every member works on the static lists declared below.
    /// </summary>
    internal class OtherMultiplierLists {
        /// <summary>
        /// The order of these bands sets the index PickBand uses to choose among the ten lists
        /// passed to it, so the order must not change. The main window offers these bands.
        /// </summary>
        internal static readonly string[] Bands = { "160", "80", "40", "20", "15", "10", "6", "2", "1.25", "70" };

        /// <summary>
        /// CW lists for DX values, one per entry of Bands. The add methods in this class pass
        /// multiplier method 0, so they fill only the 160 list of each mode.
        /// </summary>
        public static List<string> OtherMultipliersDX160 = new List<string>();
        public static List<string> OtherMultipliersDX80 = new List<string>();
        public static List<string> OtherMultipliersDX40 = new List<string>();
        public static List<string> OtherMultipliersDX20 = new List<string>();
        public static List<string> OtherMultipliersDX15 = new List<string>();
        public static List<string> OtherMultipliersDX10 = new List<string>();
        public static List<string> OtherMultipliersDX6 = new List<string>();
        public static List<string> OtherMultipliersDX2 = new List<string>();
        public static List<string> OtherMultipliersDX125 = new List<string>();
        public static List<string> OtherMultipliersDX70 = new List<string>();
        /// <summary>
        /// CW section lists; as with DX, the add methods here store sections only in the 160 list.
        /// </summary>
        public static List<string> OtherMultipliersSections160 = new List<string>();
        public static List<string> OtherMultipliersSections80 = new List<string>();
        public static List<string> OtherMultipliersSections40 = new List<string>();
        public static List<string> OtherMultipliersSections20 = new List<string>();
        public static List<string> OtherMultipliersSections15 = new List<string>();
        public static List<string> OtherMultipliersSections10 = new List<string>();
        public static List<string> OtherMultipliersSections6 = new List<string>();
        public static List<string> OtherMultipliersSections2 = new List<string>();
        public static List<string> OtherMultipliersSections125 = new List<string>();
        public static List<string> OtherMultipliersSections70 = new List<string>();
        /// <summary>
        /// CW county lists. County calls pass multiplier method 4, which keeps the band, so these
        /// fill per band.
        /// </summary>
        public static List<string> OtherMultipliersCounties160 = new List<string>();
        public static List<string> OtherMultipliersCounties80 = new List<string>();
        public static List<string> OtherMultipliersCounties40 = new List<string>();
        public static List<string> OtherMultipliersCounties20 = new List<string>();
        public static List<string> OtherMultipliersCounties15 = new List<string>();
        public static List<string> OtherMultipliersCounties10 = new List<string>();
        public static List<string> OtherMultipliersCounties6 = new List<string>();
        public static List<string> OtherMultipliersCounties2 = new List<string>();
        public static List<string> OtherMultipliersCounties125 = new List<string>();
        public static List<string> OtherMultipliersCounties70 = new List<string>();
        /// <summary>
        /// The same three kinds for mode "PH", named with the SSB suffix and ordered by band as
        /// above.
        /// </summary>
        public static List<string> OtherMultipliersDX160SSB = new List<string>();
        public static List<string> OtherMultipliersDX80SSB = new List<string>();
        public static List<string> OtherMultipliersDX40SSB = new List<string>();
        public static List<string> OtherMultipliersDX20SSB = new List<string>();
        public static List<string> OtherMultipliersDX15SSB = new List<string>();
        public static List<string> OtherMultipliersDX10SSB = new List<string>();
        public static List<string> OtherMultipliersDX6SSB = new List<string>();
        public static List<string> OtherMultipliersDX2SSB = new List<string>();
        public static List<string> OtherMultipliersDX125SSB = new List<string>();
        public static List<string> OtherMultipliersDX70SSB = new List<string>();
        public static List<string> OtherMultipliersSections160SSB = new List<string>();
        public static List<string> OtherMultipliersSections80SSB = new List<string>();
        public static List<string> OtherMultipliersSections40SSB = new List<string>();
        public static List<string> OtherMultipliersSections20SSB = new List<string>();
        public static List<string> OtherMultipliersSections15SSB = new List<string>();
        public static List<string> OtherMultipliersSections10SSB = new List<string>();
        public static List<string> OtherMultipliersSections6SSB = new List<string>();
        public static List<string> OtherMultipliersSections2SSB = new List<string>();
        public static List<string> OtherMultipliersSections125SSB = new List<string>();
        public static List<string> OtherMultipliersSections70SSB = new List<string>();
        public static List<string> OtherMultipliersCounties160SSB = new List<string>();
        public static List<string> OtherMultipliersCounties80SSB = new List<string>();
        public static List<string> OtherMultipliersCounties40SSB = new List<string>();
        public static List<string> OtherMultipliersCounties20SSB = new List<string>();
        public static List<string> OtherMultipliersCounties15SSB = new List<string>();
        public static List<string> OtherMultipliersCounties10SSB = new List<string>();
        public static List<string> OtherMultipliersCounties6SSB = new List<string>();
        public static List<string> OtherMultipliersCounties2SSB = new List<string>();
        public static List<string> OtherMultipliersCounties125SSB = new List<string>();
        public static List<string> OtherMultipliersCounties70SSB = new List<string>();
        /// <summary>
        /// The same three kinds for mode "DIG", in the same band order.
        /// </summary>
        public static List<string> OtherMultipliersDX160DIG = new List<string>();
        public static List<string> OtherMultipliersDX80DIG = new List<string>();
        public static List<string> OtherMultipliersDX40DIG = new List<string>();
        public static List<string> OtherMultipliersDX20DIG = new List<string>();
        public static List<string> OtherMultipliersDX15DIG = new List<string>();
        public static List<string> OtherMultipliersDX10DIG = new List<string>();
        public static List<string> OtherMultipliersDX6DIG = new List<string>();
        public static List<string> OtherMultipliersDX2DIG = new List<string>();
        public static List<string> OtherMultipliersDX125DIG = new List<string>();
        public static List<string> OtherMultipliersDX70DIG = new List<string>();
        public static List<string> OtherMultipliersSections160DIG = new List<string>();
        public static List<string> OtherMultipliersSections80DIG = new List<string>();
        public static List<string> OtherMultipliersSections40DIG = new List<string>();
        public static List<string> OtherMultipliersSections20DIG = new List<string>();
        public static List<string> OtherMultipliersSections15DIG = new List<string>();
        public static List<string> OtherMultipliersSections10DIG = new List<string>();
        public static List<string> OtherMultipliersSections6DIG = new List<string>();
        public static List<string> OtherMultipliersSections2DIG = new List<string>();
        public static List<string> OtherMultipliersSections125DIG = new List<string>();
        public static List<string> OtherMultipliersSections70DIG = new List<string>();
        public static List<string> OtherMultipliersCounties160DIG = new List<string>();
        public static List<string> OtherMultipliersCounties80DIG = new List<string>();
        public static List<string> OtherMultipliersCounties40DIG = new List<string>();
        public static List<string> OtherMultipliersCounties20DIG = new List<string>();
        public static List<string> OtherMultipliersCounties15DIG = new List<string>();
        public static List<string> OtherMultipliersCounties10DIG = new List<string>();
        public static List<string> OtherMultipliersCounties6DIG = new List<string>();
        public static List<string> OtherMultipliersCounties2DIG = new List<string>();
        public static List<string> OtherMultipliersCounties125DIG = new List<string>();
        public static List<string> OtherMultipliersCounties70DIG = new List<string>();

        /// <summary>
        /// Builds a new list of 90 references on each call: DX, Sections and Counties for CW, then
        /// for SSB, then for DIG. The entries are the static lists themselves, so clearing through
        /// them empties the shared lists. A list added above must also be added here, or
        /// ClearMultiplierLists will leave it untouched.
        /// </summary>
        private static List<List<string>> AllLists() {
            return new List<List<string>> {
                OtherMultipliersDX160, OtherMultipliersDX80, OtherMultipliersDX40, OtherMultipliersDX20, OtherMultipliersDX15,
                OtherMultipliersDX10, OtherMultipliersDX6, OtherMultipliersDX2, OtherMultipliersDX125, OtherMultipliersDX70,
                OtherMultipliersSections160, OtherMultipliersSections80, OtherMultipliersSections40, OtherMultipliersSections20, OtherMultipliersSections15,
                OtherMultipliersSections10, OtherMultipliersSections6, OtherMultipliersSections2, OtherMultipliersSections125, OtherMultipliersSections70,
                OtherMultipliersCounties160, OtherMultipliersCounties80, OtherMultipliersCounties40, OtherMultipliersCounties20, OtherMultipliersCounties15,
                OtherMultipliersCounties10, OtherMultipliersCounties6, OtherMultipliersCounties2, OtherMultipliersCounties125, OtherMultipliersCounties70,
                OtherMultipliersDX160SSB, OtherMultipliersDX80SSB, OtherMultipliersDX40SSB, OtherMultipliersDX20SSB, OtherMultipliersDX15SSB,
                OtherMultipliersDX10SSB, OtherMultipliersDX6SSB, OtherMultipliersDX2SSB, OtherMultipliersDX125SSB, OtherMultipliersDX70SSB,
                OtherMultipliersSections160SSB, OtherMultipliersSections80SSB, OtherMultipliersSections40SSB, OtherMultipliersSections20SSB, OtherMultipliersSections15SSB,
                OtherMultipliersSections10SSB, OtherMultipliersSections6SSB, OtherMultipliersSections2SSB, OtherMultipliersSections125SSB, OtherMultipliersSections70SSB,
                OtherMultipliersCounties160SSB, OtherMultipliersCounties80SSB, OtherMultipliersCounties40SSB, OtherMultipliersCounties20SSB, OtherMultipliersCounties15SSB,
                OtherMultipliersCounties10SSB, OtherMultipliersCounties6SSB, OtherMultipliersCounties2SSB, OtherMultipliersCounties125SSB, OtherMultipliersCounties70SSB,
                OtherMultipliersDX160DIG, OtherMultipliersDX80DIG, OtherMultipliersDX40DIG, OtherMultipliersDX20DIG, OtherMultipliersDX15DIG,
                OtherMultipliersDX10DIG, OtherMultipliersDX6DIG, OtherMultipliersDX2DIG, OtherMultipliersDX125DIG, OtherMultipliersDX70DIG,
                OtherMultipliersSections160DIG, OtherMultipliersSections80DIG, OtherMultipliersSections40DIG, OtherMultipliersSections20DIG, OtherMultipliersSections15DIG,
                OtherMultipliersSections10DIG, OtherMultipliersSections6DIG, OtherMultipliersSections2DIG, OtherMultipliersSections125DIG, OtherMultipliersSections70DIG,
                OtherMultipliersCounties160DIG, OtherMultipliersCounties80DIG, OtherMultipliersCounties40DIG, OtherMultipliersCounties20DIG, OtherMultipliersCounties15DIG,
                OtherMultipliersCounties10DIG, OtherMultipliersCounties6DIG, OtherMultipliersCounties2DIG, OtherMultipliersCounties125DIG, OtherMultipliersCounties70DIG
            };
        }

        /// <summary>
        /// Empties all 90 lists but does not touch list boxes or label colors. Callers that show
        /// these lists have to refresh them afterwards.
        /// </summary>
        public static void ClearMultiplierLists() {
            foreach (List<string> list in AllLists()) {
                list.Clear();
            }
        }

        /// <summary>
        /// Finds the band's position in Bands and returns the list at that position in lists. For
        /// example, "1.25" is at index 8, so the ninth argument, the 125 list, is returned. A band
        /// that is not in Bands, such as "30" or null, gives -1 and so null. Callers must pass all
        /// ten lists, or later bands would index past the array.
        /// </summary>
        private static List<string> PickBand(string band, params List<string>[] lists) {
            int index = Array.IndexOf(Bands, band);
            return index < 0 ? null : lists[index];
        }

        /// <summary>
        /// Picks the DX family for the mode, then the band within it. The mode must be exactly
        /// "CW", "PH" or "DIG"; the match is case-sensitive, and any other mode returns null. The
        /// section and county selectors below have the same shape and differ only in the family
        /// they pass.
        /// </summary>
        private static List<string> SelectDxList(string band, string mode) {
            switch (mode) {
                case "CW":
                    return PickBand(band, OtherMultipliersDX160, OtherMultipliersDX80, OtherMultipliersDX40, OtherMultipliersDX20, OtherMultipliersDX15,
                                    OtherMultipliersDX10, OtherMultipliersDX6, OtherMultipliersDX2, OtherMultipliersDX125, OtherMultipliersDX70);
                case "PH":
                    return PickBand(band, OtherMultipliersDX160SSB, OtherMultipliersDX80SSB, OtherMultipliersDX40SSB, OtherMultipliersDX20SSB, OtherMultipliersDX15SSB,
                                    OtherMultipliersDX10SSB, OtherMultipliersDX6SSB, OtherMultipliersDX2SSB, OtherMultipliersDX125SSB, OtherMultipliersDX70SSB);
                case "DIG":
                    return PickBand(band, OtherMultipliersDX160DIG, OtherMultipliersDX80DIG, OtherMultipliersDX40DIG, OtherMultipliersDX20DIG, OtherMultipliersDX15DIG,
                                    OtherMultipliersDX10DIG, OtherMultipliersDX6DIG, OtherMultipliersDX2DIG, OtherMultipliersDX125DIG, OtherMultipliersDX70DIG);
            }
            return null;
        }

        /// <summary>
        /// Same selection as SelectDxList, applied to the section lists.
        /// </summary>
        private static List<string> SelectSectionList(string band, string mode) {
            switch (mode) {
                case "CW":
                    return PickBand(band, OtherMultipliersSections160, OtherMultipliersSections80, OtherMultipliersSections40, OtherMultipliersSections20, OtherMultipliersSections15,
                                    OtherMultipliersSections10, OtherMultipliersSections6, OtherMultipliersSections2, OtherMultipliersSections125, OtherMultipliersSections70);
                case "PH":
                    return PickBand(band, OtherMultipliersSections160SSB, OtherMultipliersSections80SSB, OtherMultipliersSections40SSB, OtherMultipliersSections20SSB, OtherMultipliersSections15SSB,
                                    OtherMultipliersSections10SSB, OtherMultipliersSections6SSB, OtherMultipliersSections2SSB, OtherMultipliersSections125SSB, OtherMultipliersSections70SSB);
                case "DIG":
                    return PickBand(band, OtherMultipliersSections160DIG, OtherMultipliersSections80DIG, OtherMultipliersSections40DIG, OtherMultipliersSections20DIG, OtherMultipliersSections15DIG,
                                    OtherMultipliersSections10DIG, OtherMultipliersSections6DIG, OtherMultipliersSections2DIG, OtherMultipliersSections125DIG, OtherMultipliersSections70DIG);
            }
            return null;
        }

        /// <summary>
        /// Same selection as SelectDxList, applied to the county lists.
        /// </summary>
        private static List<string> SelectCountyList(string band, string mode) {
            switch (mode) {
                case "CW":
                    return PickBand(band, OtherMultipliersCounties160, OtherMultipliersCounties80, OtherMultipliersCounties40, OtherMultipliersCounties20, OtherMultipliersCounties15,
                                    OtherMultipliersCounties10, OtherMultipliersCounties6, OtherMultipliersCounties2, OtherMultipliersCounties125, OtherMultipliersCounties70);
                case "PH":
                    return PickBand(band, OtherMultipliersCounties160SSB, OtherMultipliersCounties80SSB, OtherMultipliersCounties40SSB, OtherMultipliersCounties20SSB, OtherMultipliersCounties15SSB,
                                    OtherMultipliersCounties10SSB, OtherMultipliersCounties6SSB, OtherMultipliersCounties2SSB, OtherMultipliersCounties125SSB, OtherMultipliersCounties70SSB);
                case "DIG":
                    return PickBand(band, OtherMultipliersCounties160DIG, OtherMultipliersCounties80DIG, OtherMultipliersCounties40DIG, OtherMultipliersCounties20DIG, OtherMultipliersCounties15DIG,
                                    OtherMultipliersCounties10DIG, OtherMultipliersCounties6DIG, OtherMultipliersCounties2DIG, OtherMultipliersCounties125DIG, OtherMultipliersCounties70DIG);
            }
            return null;
        }

        /// <summary>
        /// Returns true only when the value was newly stored. A null list or a value already
        /// present (by ordinal, case-sensitive string equality) gives false, and callers use this
        /// to decide whether to show the value in a list box.
        /// </summary>
        private static bool AddIfMissing(List<string> list, string value) {
            if (list != null && !list.Contains(value)) {
                list.Add(value);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends each entry in list order without clearing the box first. A null list leaves the
        /// box unchanged.
        /// </summary>
        private static void FillListbox(Form f, ListBox l, List<string> list) {
            if (list == null) {
                return;
            }
            foreach (string item in list) {
                FormFunctions.SetAddTextListboxItem(f, l, item);
            }
        }

        /// <summary>
        /// Routes by length: a value of four or more characters goes to a DX list, and one of one
        /// to three characters goes to a section list. Null, empty and exactly "DX" are stored
        /// nowhere. The mode is used as given, so it must already be CW, PH or DIG. Example: ("20",
        /// "CW", "ABCD") lands in OtherMultipliersDX160.
        /// </summary>
        public static void AddToList(string band, string mode, string value) {
            if (value == "DX") {
                return;
            }
            if (value != null && value.Length > 3) {
                // Method 0 always yields "160", so the incoming band has no effect and each mode
                // keeps a single DX list.
                band = DetermineBandValueForProperMultiplier(band, mode, 0);
                AddIfMissing(SelectDxList(band, mode), value);
            }
            if (value != null && value.Length > 0 && value.Length < 4) {
                band = DetermineBandValueForProperMultiplier(band, mode, 0);
                AddIfMissing(SelectSectionList(band, mode), value);
            }
        }

        /// <summary>
        /// Normalizes the mode through RigInterface.PH_CWorDig first. Method 4 keeps the band, so
        /// counties are tracked per band and mode. A band outside Bands selects no list, and
        /// nothing is stored.
        /// </summary>
        public static void AddToListCounty(string band, string mode, string value) {
            mode = RigInterface.PH_CWorDig(mode);
            if (value != null && value.Length > 0) {
                band = DetermineBandValueForProperMultiplier(band, mode, 4);
                AddIfMissing(SelectCountyList(band, mode), value);
            }
        }

        /// <summary>
        /// Like AddToList, but it normalizes the mode first, and the section branch needs two or
        /// three characters, so a one-character value is stored nowhere. Only a newly stored DX
        /// value is added to l; a new section is stored but not shown.
        /// </summary>
        public static void AddSingleToList(string band, string mode, string value, Form f, ListBox l) {
            if (value == "DX") {
                return;
            }
            mode = RigInterface.PH_CWorDig(mode);
            if (value != null && value.Length > 3) {
                band = DetermineBandValueForProperMultiplier(band, mode, 0);
                if (AddIfMissing(SelectDxList(band, mode), value)) {
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
            }
            if (value != null && value.Length > 1 && value.Length < 4) {
                band = DetermineBandValueForProperMultiplier(band, mode, 0);
                AddIfMissing(SelectSectionList(band, mode), value);
            }
        }

        /// <summary>
        /// Stores a non-empty county per band and normalized mode, and appends it to l only when it
        /// was not already stored.
        /// </summary>
        public static void AddSingleToListCounties(string band, string mode, string value, Form f, ListBox l) {
            if (value != null && value.Length > 0) {
                mode = RigInterface.PH_CWorDig(mode);
                band = DetermineBandValueForProperMultiplier(band, mode, 4);
                if (AddIfMissing(SelectCountyList(band, mode), value)) {
                    FormFunctions.SetAddTextListboxItem(f, l, value);
                }
            }
        }

        /// <summary>
        /// The band is resolved before the mode is normalized, which makes no difference because
        /// method 0 ignores the mode and returns "160". The box is cleared first, so an
        /// unrecognized mode leaves it empty.
        /// </summary>
        public static void RefreshListboxForCurrentBand(Form f, ListBox l, string band, string mode) {
            band = DetermineBandValueForProperMultiplier(band, mode, 0);
            mode = RigInterface.PH_CWorDig(mode);
            FormFunctions.SetClearAllListboxTextItems(f, l);
            FillListbox(f, l, SelectDxList(band, mode));
        }

        /// <summary>
        /// Rebuilds the box with the counties stored for this exact band and normalized mode.
        /// </summary>
        public static void RefreshListboxForCurrentBandCounties(Form f, ListBox l, string band, string mode) {
            mode = RigInterface.PH_CWorDig(mode);
            band = DetermineBandValueForProperMultiplier(band, mode, 4);
            FormFunctions.SetClearAllListboxTextItems(f, l);
            FillListbox(f, l, SelectCountyList(band, mode));
        }

        /// <summary>
        /// Sets the remaining color on the first MainWorker.SectionCounter labels. lblSecCtl is
        /// indexed in step with lblSecAbbr.
        /// </summary>
        public static void ResetSectionColors(Form f) {
            for (int i = 0; i < MainWorker.SectionCounter; i++) {
                FormFunctions.SetNewControlColor(f, MainWorker.lblSecCtl[i], Variables.MultiplierColorRemaining, f.BackColor);
            }
        }

        /// <summary>
        /// Resets all labels first so that sections no longer in the current list, for example
        /// after ClearMultiplierLists or a mode change, go back to the remaining color. It then
        /// marks each stored section of the current mode's 160 list.
        /// </summary>
        public static void ColorSectionsOnLoad(Form f) {
            ResetSectionColors(f);
            string mode = RigInterface.PH_CWorDig(Variables.currentMode);
            string band = DetermineBandValueForProperMultiplier(Variables.currentBand, mode, 0);
            List<string> sections = SelectSectionList(band, mode);
            if (sections == null) {
                return;
            }
            foreach (string section in sections) {
                ColorSectionsSingle(f, section);
            }
        }

        /// <summary>
        /// Searches the labels in order and stops at the first abbreviation that equals section
        /// exactly. With no match, nothing changes.
        /// </summary>
        public static void ColorSectionsSingle(Form f, string section) {
            for (int i = 0; i < MainWorker.SectionCounter; i++) {
                if (section == MainWorker.lblSecAbbr[i]) {
                    // Recolors only when the label does not already show the worked color, which
                    // avoids repeated calls into FormFunctions.
                    if (MainWorker.lblSecCtl[i].ForeColor != Variables.MultiplierColorWorked) {
                        FormFunctions.SetNewControlColor(f, MainWorker.lblSecCtl[i], Variables.MultiplierColorWorked, f.BackColor);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Counts only county lists: 3 modes × 10 bands = 30 lists, with DX and section lists left
        /// out. A county worked on 20 in CW and on 40 in PH counts twice, giving 2.
        /// </summary>
        public static int TotalMultipliers() {
            int total = 0;
            foreach (string mode in new[] { "CW", "PH", "DIG" }) {
                foreach (string band in Bands) {
                    // Every band here comes from Bands and every mode is valid, so
                    // SelectCountyList returns a list and never null.
                    total += SelectCountyList(band, mode).Count;
                }
            }
            return total;
        }

        /// <summary>
        /// Rebuilds the remaining box from the first CountyList.countyCounter names in
        /// CountyList.CCounty, then removes each worked county.
        /// </summary>
        public static void RefreshCountyRemainingListboxOnLoad(Form f, ListBox lWorked, ListBox lRemain) {
            FormFunctions.SetClearAllListboxTextItems(f, lRemain);
            for (int i = 0; i < CountyList.countyCounter; i++) {
                FormFunctions.SetAddTextListboxItem(f, lRemain, CountyList.CCounty[i]);
            }
            // Worked items are read straight from lWorked.Items and trimmed, and blank entries are
            // skipped.
            for (int i = 0; i < lWorked.Items.Count; i++) {
                string county = lWorked.Items[i].ToString().Trim();
                if (county.Length > 0) {
                    // FindStringExact ignores case and returns the first match, so each worked
                    // entry removes at most one copy.
                    int index = lRemain.FindStringExact(county);
                    if (index > -1) {
                        FormFunctions.SetRemoveTextListBoxItem(f, lRemain, index);
                    }
                }
            }
        }

        /// <summary>
        /// s must not be null. An empty string or a name not found leaves the box unchanged.
        /// </summary>
        public static void RefreshCountyRemainingListboxSingle(Form f, ListBox lRemain, string s) {
            if (s.Length > 0) {
                int index = lRemain.FindStringExact(s);
                if (index > -1) {
                    FormFunctions.SetRemoveTextListBoxItem(f, lRemain, index);
                }
            }
        }

        /// <summary>
        /// Maps MultiplierMethod to the band key for the list. Below 2 the key is "160". With 2 or
        /// 4 the band is kept. With 3 the key depends on the mode: CW gives "160", PH gives "80"
        /// and anything else gives "40". Above 4 the key is "160". This class passes only 0 and 4.
        /// </summary>
        private static string DetermineBandValueForProperMultiplier(string band, string mode, int MultiplierMethod) {
            if (MultiplierMethod < 2) {
                return "160";
            }
            if (MultiplierMethod == 2 || MultiplierMethod == 4) {
                return band;
            }
            // Example: method 3 with mode "DIG" gives "40", so all digital multipliers would share
            // the 40 lists.
            if (MultiplierMethod == 3) {
                if (mode == "CW") {
                    return "160";
                }
                if (mode == "PH") {
                    return "80";
                }
                return "40";
            }
            return "160";
        }
    }
}
