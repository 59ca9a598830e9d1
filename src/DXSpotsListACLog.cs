using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom;

namespace ZalleDor
{
    public class DXSpotsListACLog
    {
        public DXSpotsListACLog()
        {

        }
        /// <summary>
        /// Shares the watch list record type, so each spot holds a call and description.
        /// </summary>
        public static List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>();

    }


}
