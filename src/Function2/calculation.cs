/*
 * Byte scrambling keyed by a 16-bit check value, whose two bytes are added to or subtracted from
 * the code, plus a CRC-style routine that derives such a check value.
 */
namespace Function2
{
    class calculation
    {
        //校验位解码
        public static int decode(int code,int check)
        {
            // Addition binds tighter than the mask, so the whole sum wraps to one byte; this
            // undoes encode, e.g. code 0x12, check 0x0304 encodes to 0xF4 and decodes back to
            // 0x12.
            int value = (~code & 0xff) + (check >> 8) + (check & 0xff) & 0xff;
            return value;
        }
        //字节编码
        public static byte encode(int code, int check)
        {
            byte value = ((byte)(~((code - (check >> 8) - (check & 0xff)) & 0xff)));
            return value;
        }
        public static int get_check(int code,int check)
        {
            //计算16次，以得出校验位
            for (int i=0;i!=16;i++)
            {
                // Feeds the 16 bits of code from the most significant bit, XORed with the check's
                // top bit.
                int sa = ((check & 0x8000) >> 15 ^ ((code >> (15 - i)) & 0x1));
                check = (check << 1) &0xfffe;
                if (sa == 1)
                    check ^= 0x8005;
            }
            return check & 0xffff;
        }
    }
}
