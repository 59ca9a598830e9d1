using System.Drawing;

namespace ZalleDor {
    public static class Variables {
        /// <summary>The band and mode chosen in the main window, as shown there.</summary>
        public static string currentBand;
        public static string currentMode;

        public static Color MultiplierColorRemaining = Color.Red;
        public static Color MultiplierColorWorked = Color.Green;
    }
}
