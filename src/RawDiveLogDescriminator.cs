/*
 * Classifies a raw log by walking it in fixed 32-byte records to find the first one whose first
 * byte is the RECORD_TYPE_OPEN_04 marker. It reads the version byte at OFFSET_OPEN_04_LOG_VERSION
 * inside that record and maps the number to a RawDiveLogType. A log with no such record becomes
 * SELECTIVE. Versions 7 to 17 map one to one, higher versions clamp to PNF_V17, and 1 to 6 fall
 * back to PNF_V7. WhatKindIsThis runs GetLogVersion, which calls GetFirstRecordByType, and then
 * FromPNFVersion.
 */
using System;

namespace DiveLogParser
{
    public class RawDiveLogDescriminator
    {
        public static RawDiveLogType WhatKindIsThis(byte[] rawLogBytes)
        {
            if (rawLogBytes == null)
            {
                throw new System.ArgumentNullException("Descriminator can't decide if there is no data to decide with!");
            }
            int logVersion = GetLogVersion(rawLogBytes);
            // A missing marker record gives -1, and a version byte of 0 also lands here, so both
            // are treated as SELECTIVE.
            if (logVersion <= 0) // Anything not a PNF 
            {
                return new RawDiveLogType()
                {
                    Type = RawDiveLogType.SELECTIVE
                };
            }
            return FromPNFVersion(logVersion);
        }

        private static int GetLogVersion(byte[] rawLog)
        {
            byte[] logVersionRecord = GetFirstRecordByType(rawLog, DiveLogDescriminatorConstants.RECORD_TYPE_OPEN_04);
            // The version byte is widened to int, so a found record always yields 0 to 255, which
            // keeps -1 free as the not-found signal.
            if (logVersionRecord == null)
            {
                return -1;
            }
            // Log version at offset 0x10
            return logVersionRecord[DiveLogDescriminatorConstants.OFFSET_OPEN_04_LOG_VERSION];
        }

        /// <summary>
        /// Only the first byte of each 32-byte stride is compared, so a marker value elsewhere
        /// inside a record is ignored; for example, with the marker at offset 64 the loop checks i
        /// = 0, 32 and 64, then copies bytes 64 to 95.
        /// </summary>
        private static byte[] GetFirstRecordByType(byte[] rawLog, byte recordType)
        {
            int i = 0;
            byte[] bytes = new byte[32];
            while (bytes != null && i < rawLog.Length)
            {
                if (rawLog[i] != recordType)
                {
                    i = i + 32;
                    continue;
                }
                // The caller gets its own 32-byte copy of the record rather than an index into
                // rawLog.
                Array.Copy(rawLog, i, bytes, 0, 32);
                return bytes;
            }
            return null;
        }

        /// <summary>
        /// Each call builds a new RawDiveLogType; only positive versions reach here because
        /// WhatKindIsThis filters out values of 0 and below.
        /// </summary>
        private static RawDiveLogType FromPNFVersion(int logVersion)
        {
            switch (logVersion)
            {
                case 7:
                    return new RawDiveLogType()
                    {
                        Type = RawDiveLogType.PNF_V7
                    };
                case 8:
                    return new RawDiveLogType()
                    {
                        Type = RawDiveLogType.PNF_V8
                    };
                case 9:
                    return new RawDiveLogType()
                    {
                        Type = RawDiveLogType.PNF_V9
                    };
                case 10:
                    return new RawDiveLogType()
                    {
                        Type = RawDiveLogType.PNF_V10
                    };
                case 11:
                    return new RawDiveLogType()
                    {
                        Type = RawDiveLogType.PNF_V11
                    };
                case 12:
                    return new RawDiveLogType()
                    {
                        Type = RawDiveLogType.PNF_V12
                    };
                case 13:
                    return new RawDiveLogType()
                    {
                        Type = RawDiveLogType.PNF_V13
                    };
                case 14:
                    return new RawDiveLogType()
                    {
                        Type = RawDiveLogType.PNF_V14
                    };
                case 15:
                    return new RawDiveLogType()
                    {
                        Type = RawDiveLogType.PNF_V15
                    };
                case 16:
                    return new RawDiveLogType()
                    {
                        Type = RawDiveLogType.PNF_V16
                    };
                case 17:
                    return new RawDiveLogType()
                    {
                        Type = RawDiveLogType.PNF_V17
                    };
                default:
                    // A version of 18, for example, is read with the newest known layout, while 1
                    // to 6 drop to the oldest, PNF_V7.
                    if (logVersion > 17)
                    {
                        return new RawDiveLogType()
                        {
                            Type = RawDiveLogType.PNF_V17
                        };
                    }
                    return new RawDiveLogType()
                    {
                        Type = RawDiveLogType.PNF_V7
                    };
            }
        }
    }
}
