using System;

namespace PELLERIX
{
    /// <summary>
    /// Inside namespace PELLERIX the simple name Version resolves to this class rather than
    /// System.Version, so code there must qualify the system type. Const values are embedded at
    /// compile time in the code that reads them, and internal limits them to this assembly.
    /// </summary>
    internal class Version
    {
        public const string Company = "Example Vendor Software";
        public const string Copyright_2026 = "Copyright © 2026 Example Vendor";
        public const string Copyright_2025 = "Copyright © 2025-2026 Example Vendor";
        public const string Copyright_2024 = "Copyright © 2024-2026 Example Vendor";
        public const string Copyright_2023 = "Copyright © 2023-2026 Example Vendor";
        public const string Copyright_2022 = "Copyright © 2022-2026 Example Vendor";
        public const string Copyright_2021 = "Copyright © 2021-2026 Example Vendor";
        public const string Copyright_2020 = "Copyright © 2020-2026 Example Vendor";
        public const string Copyright_2019 = "Copyright © 2019-2026 Example Vendor";
        public const string Copyright_2018 = "Copyright © 2018-2026 Example Vendor";
        public const string Copyright_2017 = "Copyright © 2017-2026 Example Vendor";
        public const string Copyright_2016 = "Copyright © 2016-2026 Example Vendor";
        public const string Copyright_2015 = "Copyright © 2015-2026 Example Vendor";
        public const string Copyright_2014 = "Copyright © 2014-2026 Example Vendor";
        public const string Copyright_2013 = "Copyright © 2013-2026 Example Vendor";
        public const string Copyright_2012 = "Copyright © 2012-2026 Example Vendor";
        public const string Copyright_2011 = "Copyright © 2011-2026 Example Vendor";
        public const string Copyright_2010 = "Copyright © 2010-2026 Example Vendor";
        public const string Copyright_2009 = "Copyright © 2009-2026 Example Vendor";

        /// <summary>
        /// Build numbers are strings, so numeric comparison needs parsing first; compared as plain
        /// strings, "89" sorts after "303".
        /// </summary>
        public const string LibraryBuildVersion = "303";
        public const string FirmwareUpdateVersion = "89";

        public const string KWTVersion = "18";
        /// <summary>
        /// The last two digits match KWTVersion.
        /// </summary>
        public const int KWTIntVersion = 20518;
        public const string KWT3MinorVersion = "4";
        public const string KWT3Version = "22";
        /// <summary>
        /// 30422 lines up with minor "4" and version "22" as 3·10000 + 4·100 + 22, so change these
        /// together.
        /// </summary>
        public const int KWT3IntVersion = 30422;
        public const string WTPMinorVersion = "0";
        public const string WTPVersion = "0";
        public const int WTPIntVersion = 40000;
        public const string KWTServerVersion = "46";
        public const string RaceViewerSubVersion = "8";
        public const string RaceViewerBuildNumber = "31";
        public const string ControlPointVersion = "6";

        public const string CBWSubVersion = "2";
        public const string CBWBuildNumber = "7";

        public const string KWTremoteSubVersion = "7";
        public const string KWTremoteBuildNumber = "17";
        /// <summary>
        /// 10717 matches sub version 7 and build 17 the same way (1·10000 + 7·100 + 17), and 30001
        /// below matches 0 and 1.
        /// </summary>
        public const int KWTremoteIntVersion = 10717;
        public const string KWTmobileSubVersion = "0";
        public const string KWTmobileBuildNumber = "1";
        public const int KWTmobileIntVersion = 30001;

        public const string KWTDBUtilSubVersion = "4";
        public const string KWTDBUtilBuildNumber = "4";

        public const string RLVToolSubVersion = "1";
        public const string RLVToolBuildNumber = "4";

        public const string MTSSupportToolSubVersion = "4";
        public const string MTSSupportToolBuildNumber = "34";

        public const string PELLERIXTracerAppVersion = "1.0.1.10";
        public const int PELLERIXTracerAppIntVersion = 10110;
        public const string PELLERIXFileMergeVersion = "1.0.0.2";
        public const string PELLERIXCryptorVersion = "1.0.2.2";

        public const string WWScommerceVersion = "1.0.0.3";

        public const string WTPCourseThumbVersion = "1.0.0.8";
        public const string WTPPortalVersion = "2.0.6.58";
        public const string WTPForumVersion = "1.0.1.9";

        public const string TrainingPortalVersion = "1.0.2.11";
 
        public const string RLVPortalVersion = "1.0.0.1";

        public const int TourCreatorIntVersion = 50002;
        public const string TourCreatorVersion = "5.0.0.2";

        public const int TourTrainerIntVersion = 10000;
        public const string TourTrainerVersion = "1.0.0.0";

        public const int CupManagerIntVersion = 10322;
        public const string CupManagerVersion = "1.0.3.22";

        public const int MetricsIntVerion = 10000;
        public const string MetricsVerion = "1.0.0.0";
    }
}
