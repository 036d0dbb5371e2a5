/*
 * Splits the byte at offset into its eight bit flags.
 */
using System.Collections.Generic;

namespace CoreParserUtilities
{
    public class DiveLogByteErrorUtil
    {
        // The eight flags of one byte, bit 0 first
        public static List<bool> getErrorCodes(byte[] data, uint offset)
        {
            List<bool> flags = new List<bool>();
            for (int bit = 0; bit < 8; bit++)
            {
                // Shifting and then masking bit 0 tests each bit in turn: 0x05 gives true, false,
                // true, then five false.
                flags.Add((data[offset] >> bit & 0x01) != 0);
            }
            return flags;
        }
    }
}
