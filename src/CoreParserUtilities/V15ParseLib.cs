namespace CoreParserUtilities
{
    public class V15ParseLib
    {
        // The computer model byte (0x0B) of the final record, as text in the parsers' hexadecimal format
        public static string ModelNumberAscii(byte[] data, uint offset)
        {
            return data[offset + 0x0B].ToString("X2");
        }
    }
}
