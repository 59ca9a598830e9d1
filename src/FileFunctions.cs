using System.Collections.Generic;
using System.IO;

namespace ZalleDor {
    public static class FileFunctions {
        /// <summary>
        /// Returns the file's lines in order. With skipBlankLines, empty and white-space lines are
        /// left out.
        /// </summary>
        public static List<string> ReadAsciiFile(string path, bool skipBlankLines) {
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(path)) {
                if (!skipBlankLines || line.Trim().Length > 0) {
                    lines.Add(line);
                }
            }
            return lines;
        }
    }
}
