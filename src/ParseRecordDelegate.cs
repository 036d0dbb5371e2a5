/*
 * Handler that reads one record of recordType into the given DiveLog.
 */
using DiveLogModels;

namespace DiveLogParser
{
    public delegate void ParseRecordDelegate(uint recordType, byte[] record, DiveLog diveLog);
}
