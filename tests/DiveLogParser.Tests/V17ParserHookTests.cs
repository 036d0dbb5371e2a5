/*
 * Checks that the V17 parser's ParseRecord hook sees every record's type and that its ParseSample
 * hook sees each sample record together with the DiveLogSample built from it.
 */
using System.Collections.Generic;
using DiveLogModels;
using Xunit;
using static DiveLogParser.Tests.LogBuilder;

namespace DiveLogParser.Tests
{
    public class V17ParserHookTests
    {
        [Fact]
        public void ParseRecordAndParseSampleSeeEachRecordAndSample()
        {
            byte[] log = PnfLog(17, 0, Sample(123, 21), Record(0x30), Sample(456, 19));
            List<uint> recordTypes = new List<uint>();
            List<(byte[] Record, DiveLogSample Sample)> samples = new List<(byte[] Record, DiveLogSample Sample)>();
            PetrelNativeLogV17Parser parser = (PetrelNativeLogV17Parser)RawDiveLogParserDecider.Decide(log);
            parser.ParseRecord = (recordType, record, diveLog) => recordTypes.Add(recordType);
            parser.ParseSample = (record, sample) => samples.Add((record, sample));

            DiveLog parsed = parser.GetDiveLog(log);

            // The order is header records 0x10, 0x14 and 0x15, each sample as 0x01, the 0x30
            // record in place, then 0x20.
            Assert.Equal(new uint[] { 0x10, 0x14, 0x15, 0x01, 0x30, 0x01, 0x20 }, recordTypes);
            Assert.Equal(2, samples.Count);
            Assert.Equal(Sample(456, 19), samples[1].Record);
            // The 0x30 record is kept as a raw entry at index 1, so the second sample sits at
            // index 2 and is the very object handed to the hook.
            Assert.Same(parsed.DiveLogSamples[2], samples[1].Sample);
        }
    }
}
