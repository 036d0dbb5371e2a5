/*
 * Runs the native Petrel log parsers end to end. Each test builds a byte log, lets
 * RawDiveLogParserDecider pick a parser from the log's own version byte, and checks the DiveLog
 * that comes back. The theories cover each format version's header, sample, footer and
 * final-record fields, free-dive records, records kept as raw bytes, sample extension records,
 * logs with no final record, and the error flags word.
 */
using System.Linq;
using DiveLogModels;
using Xunit;
using static DiveLogParser.Tests.LogBuilder;

namespace DiveLogParser.Tests
{
    public class PnfParserTests
    {
        /// <summary>
        /// Goes through the decider as callers do, so every test also depends on the log's version
        /// byte choosing the right parser.
        /// </summary>
        private static DiveLog Parse(byte[] log)
        {
            return RawDiveLogParserDecider.Decide(log).GetDiveLog(log);
        }

        [Theory]
        [InlineData(7, 10)]
        [InlineData(8, 10)]
        [InlineData(9, 2000)]
        [InlineData(10, 2000)]
        [InlineData(11, 2000)]
        [InlineData(12, 2000)]
        [InlineData(13, 2000)]
        [InlineData(14, 2000)]
        [InlineData(15, 2000)]
        [InlineData(16, 2000)]
        [InlineData(17, 2000)]
        public void GetDiveLogReadsHeaderSamplesFooterAndFinalRecord(int version, int secondSampleTime)
        {
            // Sample depths are in tenths, so 456 gives 45.6. The second sample's time is one
            // sample interval: 10 for V7 and V8, and 2000 from V9 on.
            byte[] log = PnfLog(version, 0, Sample(123, 21), Sample(456, 19));

            IDiveLogParser parser = RawDiveLogParserDecider.Decide(log);
            DiveLog diveLog = parser.GetDiveLog(log);

            Assert.Equal("PetrelNativeLogV" + version + "Parser", parser.GetType().Name);
            Assert.Equal(321, diveLog.DiveLogHeader.DiveNumber);
            Assert.Equal(0.7f, diveLog.DiveLogHeader.LowPPO2Setpoint, 3);
            Assert.Equal(1.3f, diveLog.DiveLogHeader.HighPPO2Setpoint, 3);
            Assert.Equal(2, diveLog.DiveLogSamples.Count);
            Assert.Equal(45.6f, diveLog.DiveLogSamples[1].Depth, 3);
            Assert.Equal(secondSampleTime, diveLog.DiveLogSamples[1].Time);
            Assert.Equal(19, diveLog.DiveLogSamples[1].WaterTemperature);
            Assert.Equal(46f, diveLog.DiveLogFooter.MaxDiveDepth, 3);
            Assert.Equal(600, diveLog.DiveLogFooter.DiveTimeInSeconds);
            Assert.Equal(0x12345678u, diveLog.FinalLog.ComputerSerialNum);
            Assert.Equal(version, diveLog.FinalLog.LogVersion);
        }

        // V10 to V15 and V17 free-dive records hold up to four 8-byte samples (id 0x02, depth, temperature in tenths,
        // ascent rate in tenths, battery voltage in tenths);
        // the temperature is converted from the unit the format logs it in (V11, V12: Fahrenheit; others: Celsius)
        // to the one of the log's unit system (0: metric, Celsius; 1: imperial, Fahrenheit).
        [Theory]
        [InlineData(10, 1, 250, 77)]
        [InlineData(11, 0, 770, 25)]
        [InlineData(12, 0, 770, 25)]
        [InlineData(13, 1, 250, 77)]
        [InlineData(14, 1, 250, 77)]
        [InlineData(15, 1, 250, 77)]
        [InlineData(17, 0, 250, 25)]
        public void FreeDiveRecordGivesItsSamplesInTheLogsTemperatureUnit(int version, int unitSystem, int temperatureTenths, int expectedTemperature)
        {
            (int, int)[] FreeDiveSample(int at, int depth) => Word(at + 1, depth).Concat(Word(at + 3, temperatureTenths))
                .Concat(Word(at + 5, 0xFFF6)).Append((at + 7, 37)).Append((at, 0x02)).ToArray();
            // Samples sit at offsets 0, 8 and 16, which leaves the fourth slot empty, so the
            // record yields three samples. Ascent word 0xFFF6 is read signed as -10 tenths, giving
            // -1, and battery byte 37 gives 3.7.
            byte[] freeDive = Record(0x02, FreeDiveSample(0, 10).Concat(FreeDiveSample(8, 20)).Concat(FreeDiveSample(16, 30)).ToArray());

            DiveLog diveLog = Parse(PnfLog(version, unitSystem, Sample(50, 20), freeDive));

            // Free-dive depths stand as given (10 gives 10f), while the ordinary sample's 50 is in
            // tenths (5f). Each free-dive sample takes the next 2000 step.
            Assert.Equal(new[] { 5f, 10f, 20f, 30f }, diveLog.DiveLogSamples.Select(sample => sample.Depth));
            Assert.Equal(new[] { 0, 2000, 4000, 6000 }, diveLog.DiveLogSamples.Select(sample => sample.Time));
            // Worked: V11 logs 770 tenths Fahrenheit, so a metric log gets 77 °F converted to 25
            // °C; V10 logs 250 tenths Celsius, so an imperial log gets 77 °F.
            Assert.All(diveLog.DiveLogSamples.Skip(1), sample =>
            {
                Assert.Equal(expectedTemperature, sample.WaterTemperature);
                Assert.Equal(-1f, sample.AscentRate);
                Assert.Equal(3.7f, sample.BatteryVoltage);
            });
        }

        // V10 to V17 keep info events and other records they don't read as raw bytes among the samples; these take no sample time
        [Theory]
        [InlineData(10)]
        [InlineData(11)]
        [InlineData(12)]
        [InlineData(13)]
        [InlineData(14)]
        [InlineData(15)]
        [InlineData(17)]
        public void RecordsKeptAsRawBytesTakeNoSampleTime(int version)
        {
            // One sample (id 0x02 at offset 0, depth 30) and no further ids, so the record adds
            // just one sample.
            byte[] freeDive = Record(0x02, Word(0x01, 30).Append((0x00, 0x02)).ToArray());

            // Each 0x30 record becomes an entry holding RawBytes but does not advance the sample
            // clock, so the three real samples get 0, 2000 and 4000.
            DiveLog diveLog = Parse(PnfLog(version, 0, Record(0x30), Sample(100, 20), Record(0x30), Sample(120, 20), Record(0x30), freeDive));

            Assert.Equal(3, diveLog.DiveLogSamples.Count(sample => sample.RawBytes != null));
            Assert.Equal(new[] { 0, 2000, 4000 }, diveLog.DiveLogSamples.Where(sample => sample.RawBytes == null).Select(sample => sample.Time));
        }

        [Theory]
        [InlineData(13)]
        [InlineData(14)]
        [InlineData(15)]
        [InlineData(17)]
        public void SampleExtensionRecordAddsTheThirdAndFourthTankPressuresToTheSampleBeforeIt(int version)
        {
            // Each word is a 12-bit pressure that is doubled, plus a top nibble kept in place for
            // battery. 0x3064 gives 0x064 * 2 = 200 and battery 0x3000; 0x1100 gives 0x100 * 2 =
            // 512.
            byte[] extension = Record(0xE1, Word(0x01, 0x3064).Concat(Word(0x03, 0x1100)).ToArray());

            DiveLog diveLog = Parse(PnfLog(version, 0, Sample(100, 20), Sample(120, 20), extension));

            // The extension adds no sample of its own and fills only the sample just before it;
            // the first sample stays untouched.
            DiveLogSample sample = Assert.Single(diveLog.DiveLogSamples.Skip(1));
            Assert.Equal(0x064 * 2, sample.WAISensor2Pressure);
            Assert.Equal(0x3000, sample.WAISensor2Battery);
            Assert.Equal(0x100 * 2, sample.WAISensor3Pressure);
            Assert.NotEqual(0x064 * 2, diveLog.DiveLogSamples[0].WAISensor2Pressure);
        }

        // Without a final record the final log keeps the unknown product and the software version of the header's firmware byte
        [Theory]
        [InlineData(7, 0x52)]
        [InlineData(17, 52)]
        public void LogWithoutFinalRecordKeepsUnknownProductAndHeaderFirmwareVersion(int version, int softwareVersion)
        {
            // Only header record 0x10, with firmware byte 0x52 at offset 0x13, and record 0x14,
            // with the version at 0x10, followed by one sample.
            byte[] log = Concat(Record(0x10, (0x13, 0x52)), Record(0x14, (0x10, version)), Sample(100, 20));

            DiveLog diveLog = Parse(log);

            Assert.Equal(-1, diveLog.FinalLog.Product);
            // V7 keeps the byte as 0x52 (82), while V17 reads its two hex digits as the decimal
            // 52.
            Assert.Equal(softwareVersion, diveLog.FinalLog.SoftwareVersion);
            Assert.Equal(0u, diveLog.FinalLog.ComputerSerialNum);
            Assert.Single(diveLog.DiveLogSamples);
        }

        // Each error flags word is four bytes, first byte first, each byte's flags from bit 0 up
        [Fact]
        public void ErrorFlagsWordListsTheBitsOfItsFourBytes()
        {
            // Offsets 0x01 to 0x04 are the four flag bytes. 0x01 sets index 0; 0x80 in the second
            // byte sets 8 + 7 = 15; 0x81 in the fourth byte sets 24 and 31.
            byte[] log = PnfLog(15, 0, Record(0x12, (0x01, 0x01), (0x02, 0x80), (0x04, 0x81)));

            DiveLog diveLog = Parse(log);

            int[] set = diveLog.DiveLogHeader.ErrorFlags0.Select((flag, index) => flag ? index : -1).Where(index => index >= 0).ToArray();
            Assert.Equal(32, diveLog.DiveLogHeader.ErrorFlags0.Count);
            Assert.Equal(new[] { 0, 15, 24, 31 }, set);
        }
    }
}
