/*
 * Record-type marker and byte offset used to read a raw log's version number.
 */
namespace DiveLogParser
{
    public class DiveLogDescriminatorConstants
    {
        public const byte RECORD_TYPE_OPEN_04 = 0x14;
        public const byte OFFSET_OPEN_04_LOG_VERSION = 0x10;

    }
}
