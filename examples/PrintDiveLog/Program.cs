/*
 * Reads the log file named by the one argument, lets RawDiveLogParserDecider choose a parser from
 * its bytes, and prints the parser's type name, header, footer, final record, sample count and
 * each sample. Returns 2 on a wrong argument count, 1 when reading fails, otherwise 0.
 */
using System;
using System.IO;
using DiveLogModels;
using DiveLogParser;

namespace PrintDiveLog
{
    // Reads a raw Shearwater log, lets the decider choose the parser and prints what the parser read
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: PrintDiveLog <log file>");
                return 2;
            }

            byte[] logData;
            try
            {
                logData = File.ReadAllBytes(args[0]);
            }
            catch (Exception e)
            {
                // Any exception from the read lands here, so a missing file and a denied one both
                // print their message.
                Console.Error.WriteLine("can't read " + args[0] + ": " + e.Message);
                return 1;
            }

            // The decider and the chosen parser are given the same byte array.
            IDiveLogParser parser = RawDiveLogParserDecider.Decide(logData);
            Console.WriteLine("parser: " + parser.GetType().Name);

            DiveLog diveLog = parser.GetDiveLog(logData);
            DiveLogHeader header = diveLog.DiveLogHeader;
            Console.WriteLine($"header: dive number {header.DiveNumber}, timestamp {header.Timestamp}, log version {header.LogVersion}, sample rate {header.SampleRateMs} ms");
            Console.WriteLine($"footer: max depth {diveLog.DiveLogFooter.MaxDiveDepth}, dive time {diveLog.DiveLogFooter.DiveTimeInSeconds} s");
            // X8 zero-pads to eight uppercase hex digits: 0x1A2B prints as 00001A2B.
            Console.WriteLine($"final record: serial number {diveLog.FinalLog.ComputerSerialNum:X8}, product {diveLog.FinalLog.Product}, log version {diveLog.FinalLog.LogVersion}");
            Console.WriteLine($"samples: {diveLog.DiveLogSamples.Count}");
            foreach (DiveLogSample sample in diveLog.DiveLogSamples)
            {
                Console.WriteLine($"  time {sample.Time}, depth {sample.Depth}, water temperature {sample.WaterTemperature}");
            }
            return 0;
        }
    }
}
