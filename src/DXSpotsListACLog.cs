/*
 * Keeps one static, shared list of call and description records for DX spots.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    public class DXSpotsListACLog
    {
        public DXSpotsListACLog()
        {

        }
        public static List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>();

    }


}
