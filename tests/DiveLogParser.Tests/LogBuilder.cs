using System;
using System.Collections.Generic;
using System.Linq;

namespace DiveLogParser.Tests
{
    // Builds raw logs from the parsers' own record layouts: 32-byte records, multi-byte fields big-endian
    public static class LogBuilder
    {
        /// <summary>
        /// Each pair sets one byte, cast to its low 8 bits. An offset past 31 throws, and a later
        /// pair at the same offset wins. A pair at offset 0 overwrites the type byte.
        /// </summary>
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

        /// <summary>
        /// The high byte goes first. For example, 321 (0x141) gives (offset, 1) and (offset + 1,
        /// 0x41), and 0xFFF6 gives 0xFF then 0xF6.
        /// </summary>
        public static (int, int)[] Word(int offset, int value)
        {
            return new[] { (offset, value >> 8), (offset + 1, value & 0xFF) };
        }

        /// <summary>
        /// The record is 128 bytes, marked 0xFF 0xFD, with the serial big-endian in bytes 2 to 5,
        /// so 0x12345678 gives 12 34 56 78.
        /// </summary>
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

        // A PNF log: opening records 0 (dive number, unit system, setpoints 0.70 and 1.30), 4 (log version) and 5 (sample rate), the given records, closing record 0 and the final record
        public static byte[] PnfLog(int version, int unitSystem, params byte[][] samples)
        {
            return Concat(
                Record(0x10, Word(0x02, 321).Append((0x08, unitSystem)).Append((0x11, 70)).Append((0x12, 130)).ToArray()),
                Record(0x14, (0x10, version)),
                Record(0x15, Word(0x17, 2000)),
                Concat(samples),
                Record(0x20, Word(0x04, 460).Concat(Word(0x07, 600)).ToArray()),
                FinalRecord(0x12345678, version, 7));
        }

        public static byte[] Sample(int depth, int temperature)
        {
            return Record(0x01, Word(0x01, depth).Append((0x0E, temperature)).ToArray());
        }

        // A Predator-style dive at offset: the 128-byte opening block, one row a depth, the 128-byte closing block; returns the offset after it.
        // Rows that reach the end of a full dump's dive area (before the info events and final record) go on at offset 0, as in a ring buffer.
        public static int PredatorDive(byte[] log, int offset, int diveNumber, int rowLength, params int[] depths)
        {
            // The opening marker is 0xFF 0xFF, with only the dive number's low byte at 3.
            log[offset] = 0xFF;
            log[offset + 1] = 0xFF;
            log[offset + 3] = (byte)diveNumber;
            offset += 128;
            foreach (int depth in depths)
            {
                // The modulus is the dive area: the whole log less the 128-byte final record and
                // 0xA00 bytes of info events. It is taken before each row, so every row starts
                // inside that area.
                offset %= (int)PredatorStyleLogParser.TOTAL_LOG_DATA_LENGTH - 128 - 0xA00;
                log[offset] = (byte)(depth >> 8);
                log[offset + 1] = (byte)depth;
                offset += rowLength;
            }
            // The closing marker is 0xFF 0xFE, with the same dive number byte at 3 as the opening
            // block.
            log[offset] = 0xFF;
            log[offset + 1] = 0xFE;
            log[offset + 3] = (byte)diveNumber;
            log[offset + 5] = 99;
            return offset + 128;
        }
    }
}
