/*
 * Handler that reads one sample record's bytes into a DiveLogSample.
 */
using DiveLogModels;

namespace DiveLogParser
{
    public delegate void ParseSampleDelegate(byte[] record, DiveLogSample sample);
}
