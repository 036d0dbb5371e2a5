/*
 * Chooses a parser for raw log bytes by asking RawDiveLogDescriminator for the log's type string
 * and switching on it. Each call constructs and returns a new parser instance. Null input throws
 * before any classification happens.
 */
using System;

namespace DiveLogParser
{
    public class RawDiveLogParserDecider
    {
        public static IDiveLogParser Decide(byte[] rawLog)
        {
            if (rawLog == null)
            {
                throw new System.ArgumentNullException("Decider can't decide if there is no data to decide with!");
            }
            // All of the format detection happens in the discriminator; this method only
            // translates its string result into a parser.
            RawDiveLogType logType = RawDiveLogDescriminator.WhatKindIsThis(rawLog);
            IDiveLogParser parser;
            // The switch compares the Type string against the RawDiveLogType constants, so a new
            // version needs both a constant and a case here.
            switch (logType.Type)
            {
                case RawDiveLogType.PNF_V17:
                    parser = new PetrelNativeLogV17Parser();
                    break;
                case RawDiveLogType.PNF_V16:
                    parser = new PetrelNativeLogV16Parser();
                    break;
                case RawDiveLogType.PNF_V15:
                    parser = new PetrelNativeLogV15Parser();
                    break;
                case RawDiveLogType.PNF_V14:
                    parser = new PetrelNativeLogV14Parser();
                    break;
                case RawDiveLogType.PNF_V13:
                    parser = new PetrelNativeLogV13Parser();
                    break;
                case RawDiveLogType.PNF_V12:
                    parser = new PetrelNativeLogV12Parser();
                    break;
                case RawDiveLogType.PNF_V11:
                    parser = new PetrelNativeLogV11Parser();
                    break;
                case RawDiveLogType.PNF_V10:
                    parser = new PetrelNativeLogV10Parser();
                    break;
                case RawDiveLogType.PNF_V9:
                    parser = new PetrelNativeLogV9Parser();
                    break;
                case RawDiveLogType.PNF_V8:
                    parser = new PetrelNativeLogV8Parser();
                    break;
                case RawDiveLogType.PNF_V7:
                    parser = new PetrelNativeLogV7Parser();
                    break;
                // SELECTIVE covers logs without a version record, which are handled by the
                // Predator-style parser.
                case RawDiveLogType.SELECTIVE:
                    parser = new PredatorStyleLogParser();
                    break;
                // Any Type string not listed above also falls back to the Predator-style parser.
                default:
                    parser = new PredatorStyleLogParser();
                    break;
            }
            return parser;
        }
    }
}
