using System.Text;

namespace CoreParserUtilities
{
    // Multi-byte fields are big-endian, most significant byte first
    public class ParsingUtil
    {
        public static uint ParseWord(byte[] data, uint offset)
        {
            return (uint)(data[offset] << 8 | data[offset + 1]);
        }

        public static short ParseWordAs16BitSigned(byte[] data, uint offset)
        {
            return (short)ParseWord(data, offset);
        }

        public static uint ParseQuad(byte[] data, uint offset)
        {
            return (uint)data[offset] << 24 | (uint)data[offset + 1] << 16 | (uint)data[offset + 2] << 8 | data[offset + 3];
        }

        public static int ParseQuadAsSigned(byte[] data, uint offset)
        {
            return (int)ParseQuad(data, offset);
        }

        // The text in the bytes firstByteOffset to lastByteOffset of the record at offset, without its trailing NULs
        public static string ParseAsciiToString(byte[] data, uint offset, int firstByteOffset, int lastByteOffset)
        {
            return Encoding.ASCII.GetString(data, (int)offset + firstByteOffset, lastByteOffset - firstByteOffset + 1).TrimEnd('\0');
        }
    }
}
