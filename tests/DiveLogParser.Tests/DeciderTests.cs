/*
 * Checks how RawDiveLogParserDecider picks a parser. It reads the version byte of the first 0x14
 * record, sending 6 to V7 and 18 to V17; otherwise it falls back to the Predator-style parser, and
 * it throws on null.
 */
using System;
using Xunit;
using static DiveLogParser.Tests.LogBuilder;

namespace DiveLogParser.Tests
{
    public class DeciderTests
    {
        [Theory]
        [InlineData(7, "PetrelNativeLogV7Parser")]
        [InlineData(8, "PetrelNativeLogV8Parser")]
        [InlineData(9, "PetrelNativeLogV9Parser")]
        [InlineData(10, "PetrelNativeLogV10Parser")]
        [InlineData(11, "PetrelNativeLogV11Parser")]
        [InlineData(12, "PetrelNativeLogV12Parser")]
        [InlineData(13, "PetrelNativeLogV13Parser")]
        [InlineData(14, "PetrelNativeLogV14Parser")]
        [InlineData(15, "PetrelNativeLogV15Parser")]
        [InlineData(16, "PetrelNativeLogV16Parser")]
        [InlineData(17, "PetrelNativeLogV17Parser")]
        [InlineData(18, "PetrelNativeLogV17Parser")]
        [InlineData(6, "PetrelNativeLogV7Parser")]
        public void DecideTakesTheParserFromTheVersionByteOfTheFirst0x14Record(int version, string parserName)
        {
            // The second 0x14 record says 13, so reading any record but the first would fail every
            // row except 13.
            byte[] log = Concat(Record(0x10), Record(0x14, (0x10, version)), Record(0x14, (0x10, 13)));

            Assert.Equal(parserName, RawDiveLogParserDecider.Decide(log).GetType().Name);
        }

        [Fact]
        public void DecideTakesPredatorStyleParserWhenNo0x14RecordStarts32ByteBoundary()
        {
            // Here 0x14 sits at byte 1, not at a 32-byte record start, so a decider that scanned
            // byte by byte would wrongly pick a Petrel parser.
            byte[] log = Concat(Record(0x10, (1, 0x14)), Record(0x01), FinalRecord(1, 5, 2));

            Assert.IsType<PredatorStyleLogParser>(RawDiveLogParserDecider.Decide(log));
            Assert.Equal(RawDiveLogType.SELECTIVE, RawDiveLogDescriminator.WhatKindIsThis(log).Type);
        }

        [Fact]
        public void NullInputThrows()
        {
            Assert.Throws<ArgumentNullException>(() => RawDiveLogParserDecider.Decide(null));
            Assert.Throws<ArgumentNullException>(() => RawDiveLogDescriminator.WhatKindIsThis(null));
        }
    }
}
