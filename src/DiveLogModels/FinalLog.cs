/*
 * Final-record fields; LogBuilder puts the serial in bytes 2 to 5, the log version at 0x0C and the
 * product at 0x0D.
 */
namespace DiveLogModels
{
    public class FinalLog
    {
        public int ComputerModel { get; set; }
        public uint ComputerSerialNum { get; set; }
        public int Features { get; set; }
        public int LogChecksum { get; set; }
        public int LogVersion { get; set; }
        public string ModelNumberAscii { get; set; }
        public uint NextEEPROMAddress { get; set; }
        /// <summary>
        /// DiveLogEnums.Product codes; -1 is Unknown.
        /// </summary>
        public int Product { get; set; }
        public int SoftwareVersion { get; set; }
    }
}
