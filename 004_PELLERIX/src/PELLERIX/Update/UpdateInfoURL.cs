/*
 * Language and link of one entry in UpdateInfo.Info.
 */
using System;

namespace PELLERIX.Update
{
    public class UpdateInfoURL
    {
        public string Language { get; set; }
        public string URL { get; set; }
    }
}
