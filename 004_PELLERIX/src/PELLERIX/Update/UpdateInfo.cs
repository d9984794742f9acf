using System;
using System.Collections.Generic;

namespace PELLERIX.Update
{
    public class UpdateInfo
    {
        public string ProductName { get; set; }
        public string UpdateVersion { get; set; }
        public string UpdateDownloadURL { get; set; }

        /// <summary>
        /// Info page links of the update, one per language.
        /// </summary>
        public List<UpdateInfoURL> Info { get; } = new List<UpdateInfoURL>();

        /// <summary>
        /// The info link chosen for display.
        /// </summary>
        public string UsedInfo { get; set; }
    }
}
