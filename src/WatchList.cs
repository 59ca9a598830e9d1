/*
 * Loads a comma-delimited watch list file into a shared static list of call and description
 * records, then answers lookups against it by exact, case-sensitive call match. OpenWatchListFile
 * must run before the searches can find anything; until then the list is empty and every lookup
 * misses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    public class WatchListRecords
    {
        public WatchListRecords()
        {

        }

        public static List<VariablesWatchListRecords> WatchlistRecords = new List<VariablesWatchListRecords>();

    }

    public class VariablesWatchListRecords
    {
        public string Call;
        public string Description;

    }
    public static class WatchList
    {
        public static void OpenWatchListFile()
        {
            string path = MainWorker.userPathSettings;
            // The folder is derived by swapping one segment of the user settings path; if that
            // segment is absent, the path stays unchanged.
            path = path.Replace("SC-QSO-Party-OutOfState", "ACLog");
            // Returning here skips the Clear below, so records loaded earlier stay in place.
            if (!ApplicationPath.DirectoryExists(path)) return;

            path = path + "\\WatchList.txt";
            try
            {
                // Clearing before the file check means a folder without the file leaves the list
                // empty.
                WatchListRecords.WatchlistRecords.Clear();
                List<string> OutLinesIn;
                VariablesWatchListRecords WatchListRecord;
                if (ApplicationPath.FileExists(path))
                {
                    OutLinesIn = FileFunctions.ReadAsciiFile(path, true);

                    foreach (string OutLine in OutLinesIn)
                    {
                        WatchListRecord = new VariablesWatchListRecords();

                        // A line with a call alone gets an empty description.
                        List<string> s = StringFunctions.ParseCommaDelimitedData(OutLine);
                        // If parsing yields no fields, this index throws, and the catch shows the
                        // message while keeping the records added so far.
                        WatchListRecord.Call = s[0];
                        WatchListRecord.Description = s.Count > 1 ? s[1] : "";
                        WatchListRecords.WatchlistRecords.Add(WatchListRecord);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Opening Watch List", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        public static string SearchWatchList(string Callsign)
        {
            // Find returns the first match, so with duplicate calls the earliest line wins; a
            // listed call with an empty description looks the same as a miss.
            VariablesWatchListRecords wlr = WatchListRecords.WatchlistRecords.Find(c => c.Call == Callsign);
            if (wlr != null)
            {
                return wlr.Description;
            }
            else return "";
        }
        /// <summary>
        /// Reports presence only, so a listed call with an empty description still gives true.
        /// </summary>
        public static bool SearchWatchListBool(string Callsign)
        {
            try
            {
                VariablesWatchListRecords wlr = WatchListRecords.WatchlistRecords.Find(c => c.Call == Callsign);
                if (wlr != null)
                {
                    return true;
                }
                else return false;
            }
            catch
            {
                return false;
            }
        }
    }

    public static class LoTWUsers
    {
        public static bool CheckIfInList(string call)
        {
            return false;
        }
    }


}
