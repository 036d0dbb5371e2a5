using System;
using System.Collections.Generic;
using System.Linq;

namespace DiveLogParser.Tests
{
    // Builds raw logs from the parsers' own record layouts: 32-byte records, multi-byte fields big-endian
    public static class LogBuilder
    {
        public static byte[] Record(byte type, params (int Offset, int Value)[] bytes)
        {
            byte[] record = new byte[32];
            record[0] = type;
            foreach ((int offset, int value) in bytes)
            {
                record[offset] = (byte)value;
            }
            return record;
        }

        public static (int, int)[] Word(int offset, int value)
        {
            return new[] { (offset, value >> 8), (offset + 1, value & 0xFF) };
        }

        public static byte[] FinalRecord(uint serial, int logVersion, int product)
        {
            byte[] record = new byte[128];
            record[0] = 0xFF;
            record[1] = 0xFD;
            record[2] = (byte)(serial >> 24);
            record[3] = (byte)(serial >> 16);
            record[4] = (byte)(serial >> 8);
            record[5] = (byte)serial;
            record[0x0C] = (byte)logVersion;
            record[0x0D] = (byte)product;
            return record;
        }

        public static byte[] Concat(params byte[][] parts)
        {
            return parts.SelectMany(part => part).ToArray();
        }
    }
}
