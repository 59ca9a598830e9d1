namespace ZalleDor {
    public static class RigInterface {
        /// <summary>
        /// Reduces a mode to the multiplier mode: "CW", "PH" for the voice modes, or "DIG" for any
        /// other mode.
        /// </summary>
        public static string PH_CWorDig(string mode) {
            switch (mode) {
                case "CW":
                    return "CW";
                case "SSB":
                case "USB":
                case "LSB":
                case "AM":
                case "FM":
                case "PH":
                    return "PH";
            }
            return "DIG";
        }
    }
}
