/*
 * Computes a 16-bit CRC with polynomial 0x1021 over exactly the first 51230 bytes of the buffer,
 * shifting each byte in most significant bit first from a register that starts at zero.
 */
namespace _3dsMiiEditor
{
    public static class CRC
    {
        public static int getCRC(byte[] CFL_DB)
        {
            // An input shorter than 51230 bytes throws when copied, and bytes past that length
            // never affect the result.
            byte[] data = new byte[51230];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = CFL_DB[i];
            }

            int poly = 0x1021; //CRC16_CCITT
            int res = 0;
            for (int b = 0; b < data.Length; b++)
            {
                for (int i = 7; i >= 0; i--)
                {
                    res = (res << 1) | ((data[b] >> i) & 1);
                    if ((res & 0x10000) != 0)
                        res = res ^ poly;
                }
            }
            // Sixteen zero bits are shifted in to flush the message through the register, and bit
            // 16 is reduced after every shift.
            for (int i = 16; i > 0; i--)
            {
                res = res << 1;
                if ((res & 0x10000) != 0)
                    res = res ^ poly;
            }
            return res & 0xFFFF;
        }
    }
}
