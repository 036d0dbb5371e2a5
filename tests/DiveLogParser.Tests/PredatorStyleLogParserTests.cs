/*
 * Tests the parser for whole memory dumps, where dives lie one after another ahead of a 128-byte
 * final record at the dump's end. Dump writes that record into a zeroed buffer and PredatorDive
 * places a dive at a given offset with rows of a given size. The tests check splitting into dives,
 * wrap-around at the end of the dive area, 32-byte selective rows, and how version and product are
 * read from the final record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DiveLogModels;
using Xunit;
using static DiveLogParser.Tests.LogBuilder;

namespace DiveLogParser.Tests
{
    public class PredatorStyleLogParserTests
    {
        private const int FullLength = (int)PredatorStyleLogParser.TOTAL_LOG_DATA_LENGTH;

        /// <summary>
        /// Only the last 128 bytes are set; everything before them stays zero until dives are
        /// written in.
        /// </summary>
        private static byte[] Dump(int length, int logVersion, int product)
        {
            byte[] log = new byte[length];
            Array.Copy(FinalRecord(0xCAFEBABE, logVersion, product), 0, log, length - 128, 128);
            return log;
        }

        [Fact]
        public void FullMemoryDumpGivesEveryDiveWithItsSamples()
        {
            byte[] log = Dump(FullLength, 5, 3);
            // Depths 100, 200 and 300 are tenths, giving 10, 20 and 30. The returned end is where
            // the dive's data stops, and it is checked against the split below.
            int end = PredatorDive(log, 0, 5, 16, 100, 200, 300);
            PredatorDive(log, 4096, 6, 16, 150);
            // The first sample row follows the 128-byte dive header, hence 4096 + 128 + 0x0B. Dive
            // 5 keeps a zero gas byte and comes out closed circuit.
            log[4096 + 128 + 0x0B] = 0x10; // gas byte of dive 6's sample: bit 4, open circuit

            List<DiveLog> diveLogs = PredatorStyleLogParser.GetDiveLogs(log);
            List<byte[]> split = PredatorStyleLogParser.SplitData(log).ToList();

            Assert.IsType<PredatorStyleLogParser>(RawDiveLogParserDecider.Decide(log));
            Assert.Equal(new[] { 5, 6 }, diveLogs.Select(diveLog => diveLog.DiveLogHeader.DiveNumber));
            Assert.Equal(new[] { 10f, 20f, 30f }, diveLogs[0].DiveLogSamples.Select(sample => sample.Depth));
            Assert.Equal(new[] { 0, 10, 20 }, diveLogs[0].DiveLogSamples.Select(sample => sample.Time));
            Assert.Equal(new[] { 15f }, diveLogs[1].DiveLogSamples.Select(sample => sample.Depth));
            Assert.Equal(99, diveLogs[1].DiveLogFooter.MaxDiveDepth);
            Assert.Equal((int)DiveLogEnums.OperatingMode.ClosedCircuit, diveLogs[0].DiveLogHeader.Mode);
            Assert.Equal((int)DiveLogEnums.OperatingMode.OpenCircuit, diveLogs[1].DiveLogHeader.Mode);
            Assert.Equal(0xCAFEBABEu, diveLogs[1].FinalLog.ComputerSerialNum);
            // The instance GetDiveLog returns only the dump's first dive.
            Assert.Equal(5, new PredatorStyleLogParser().GetDiveLog(log).DiveLogHeader.DiveNumber);
            Assert.Equal(2, split.Count);
            // Each split piece is one dive's bytes with the final record appended, so the piece
            // can be parsed alone.
            Assert.Equal(log.Take(end).Concat(log.Skip(FullLength - 128)), split[0]);
            Assert.Equal(5, PredatorStyleLogParser.GetLogVersion(log));
            Assert.Equal(3, PredatorStyleLogParser.GetProduct(log));
            Assert.False(PredatorStyleLogParser.isSelectiveDive(log));
            Assert.Equal(0xCAFEBABEu, PredatorStyleLogParser.GetFinalLog(log).ComputerSerialNum);
        }

        [Fact]
        public void DiveThatReachesTheEndOfTheDumpGoesOnAtItsStart()
        {
            byte[] log = Dump(FullLength, 5, 3);
            // The dive area stops 0xA00 bytes before the final record. Starting 128 + 32 bytes
            // short of that leaves room for the header and two 16-byte rows, so the other two rows
            // wrap to offset 0.
            int diveArea = FullLength - 128 - 0xA00;
            int start = diveArea - 128 - 32;
            int end = PredatorDive(log, start, 7, 16, 100, 200, 300, 400);

            DiveLog diveLog = Assert.Single(PredatorStyleLogParser.GetDiveLogs(log));
            byte[] split = Assert.Single(PredatorStyleLogParser.SplitData(log));

            Assert.Equal(new[] { 10f, 20f, 30f, 40f }, diveLog.DiveLogSamples.Select(sample => sample.Depth));
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x00, 0x07 }, split.Take(4));
            // The piece starts at the dive's own start and is made of the tail from start to the
            // area's end, then bytes 0 to end, then the final record.
            Assert.Equal(log.Skip(start).Take(diveArea - start).Concat(log.Take(end)).Concat(log.Skip(FullLength - 128)), split);
        }

        // A dump shorter than the full memory is a selective-dive log of 32-byte rows, unless its product is 2
        [Fact]
        public void SelectiveDiveLogReadsRowsOf32Bytes()
        {
            // 8192 bytes is shorter than the full memory, so with product 3 the rows are 32 bytes.
            byte[] log = Dump(8192, 5, 3);
            PredatorDive(log, 0, 9, 32, 100, 200);

            DiveLog diveLog = new PredatorStyleLogParser().GetDiveLog(log);

            Assert.True(PredatorStyleLogParser.isSelectiveDive(log));
            Assert.False(PredatorStyleLogParser.isSelectiveDive(Dump(8192, 5, 2)));
            Assert.Equal(new[] { 10f, 20f }, diveLog.DiveLogSamples.Select(sample => sample.Depth));
        }

        // The product byte (0x0D) when set; else log version 4 and up is 2; else byte 0x0A tells: 0x40-0x69 is 1, 0x00-0x19 is 0
        [Theory]
        [InlineData(5, 0x00, 3, 3)]
        [InlineData(4, 0x50, 0, 2)]
        [InlineData(3, 0x50, 0, 1)]
        [InlineData(3, 0x10, 0, 0)]
        [InlineData(3, 0x30, 0, -1)]
        public void GetProductReadsTheFinalRecord(int logVersion, int softwareVersion, int product, int expected)
        {
            byte[] log = Dump(FullLength, logVersion, product);
            // Byte 0x0A is used only when the product byte is zero and the version is under 4.
            // 0x30 falls in neither range, so it gives -1.
            log[FullLength - 128 + 0x0A] = (byte)softwareVersion;

            Assert.Equal(expected, PredatorStyleLogParser.GetProduct(log));
        }

        // Version 3 with info events (FF FC before the final record) is version 4
        [Fact]
        public void GetLogVersionTakesVersion3WithInfoEventsAs4()
        {
            byte[] log = Dump(FullLength, 3, 0);
            byte[] withInfoEvents = Dump(FullLength, 3, 0);
            // FF FC is written at the start of the 0xA00 area ahead of the final record.
            withInfoEvents[FullLength - 128 - 0xA00] = 0xFF;
            withInfoEvents[FullLength - 128 - 0xA00 + 1] = 0xFC;

            Assert.Equal(3, PredatorStyleLogParser.GetLogVersion(log));
            Assert.Equal(4, PredatorStyleLogParser.GetLogVersion(withInfoEvents));
        }

        [Fact]
        public void DumpWithoutFinalRecordHasNoVersionProductOrDives()
        {
            // No final record is written, only a dive in an otherwise zero dump.
            byte[] log = new byte[FullLength];
            PredatorDive(log, 0, 5, 16, 100);

            Assert.Equal(-1, PredatorStyleLogParser.GetLogVersion(log));
            Assert.Equal(-1, PredatorStyleLogParser.GetProduct(log));
            Assert.Equal(0u, PredatorStyleLogParser.GetFinalLog(log).ComputerSerialNum);
        }
    }
}
