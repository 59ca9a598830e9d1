/*
 * Holds the fixed county abbreviations and their count.
 */
namespace ZalleDor {
    public static class CountyList {
        /// <summary>The South Carolina counties of the contest, by abbreviation.</summary>
        public static string[] CCounty = {
            "ABBE", "AIKE", "ALLE", "ANDE", "BAMB", "BARN", "BEAU", "BERK", "CHOU", "CHAR", "CHES", "CHFD",
            "CKEE", "CLRN", "COLL", "DARL", "DILL", "DORC", "EDGE", "FAIR", "FLOR", "GEOR", "GRWD", "GVIL",
            "HAMP", "HORR", "JASP", "KERS", "LAUR", "LEE", "LEXI", "LNCS", "MARI", "MARL", "MCOR", "NEWB",
            "OCON", "ORNG", "PICK", "RICH", "SALU", "SPAR", "SUMT", "UNIO", "WILL", "YORK"
        };
        /// <summary>
        /// Set from CCounty.Length when the class is first used, which is 46 here; the tests expect
        /// a band with no county worked to list this many counties to work.
        /// </summary>
        public static int countyCounter = CCounty.Length;
    }
}
