using System.Collections.Generic;

namespace ZalleDor {
    public static class StringFunctions {
        /// <summary>
        /// Splits a line at the commas outside double quotes. Each field is trimmed, then loses its
        /// enclosing quotes, so W1AW,"Hiram, CT" gives W1AW and Hiram, CT. A line without a comma
        /// gives one field, and empty fields are kept.
        /// </summary>
        public static List<string> ParseCommaDelimitedData(string line) {
            List<string> fields = new List<string>();
            bool inQuotes = false;
            int start = 0;
            for (int i = 0; i <= line.Length; i++) {
                if (i < line.Length && line[i] == '"') {
                    inQuotes = !inQuotes;
                } else if (i == line.Length || (line[i] == ',' && !inQuotes)) {
                    string field = line.Substring(start, i - start).Trim();
                    if (field.Length > 1 && field[0] == '"' && field[field.Length - 1] == '"') {
                        field = field.Substring(1, field.Length - 2);
                    }
                    fields.Add(field);
                    start = i + 1;
                }
            }
            return fields;
        }
    }
}
