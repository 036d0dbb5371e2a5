namespace CoreParserUtilities
{
    public class ParseSWByteUtil
    {
        // Bytes 2 to 5 of the final record, big-endian
        public static uint GetFinalLogSerialNumber(byte[] data, uint offset)
        {
            return ParsingUtil.ParseQuad(data, offset + 2);
        }

        // A version byte whose high nibble is the major and low nibble the minor digit: 0x52 is 52
        public static int VersionFrom2NibbleByte(byte value)
        {
            return (value >> 4) * 10 + (value & 0x0F);
        }
    }
}
