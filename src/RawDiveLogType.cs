/*
 * Carries a log classification as a string in Type, and the constants list the values the
 * discriminator produces.
 */
using System;

namespace DiveLogParser
{
    public class RawDiveLogType
    {
        public string Type { get; set; }

        public const string PNF_V7 = "PNF_V7";
        public const string PNF_V8 = "PNF_V8";
        public const string PNF_V9 = "PNF_V9";
        public const string PNF_V10 = "PNF_V10";
        public const string PNF_V11 = "PNF_V11";
        public const string PNF_V12 = "PNF_V12";
        public const string PNF_V13 = "PNF_V13";
        public const string PNF_V14 = "PNF_V14";
        public const string PNF_V15 = "PNF_V15";
        public const string PNF_V16 = "PNF_V16";
        public const string PNF_V17 = "PNF_V17";

        /// <summary>
        /// Assigned when no version record is found or the version byte is zero.
        /// </summary>
        public const string SELECTIVE = "SELECTIVE";
    }
}
