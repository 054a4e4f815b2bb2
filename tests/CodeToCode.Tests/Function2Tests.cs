/*
 * Checks the helpers the conversion relies on: encode and decode as inverses for every byte under
 * several checks, get_check as a CRC step, and the byte layout of usb_cmd packets.
 */
using Function2;
using Xunit;

namespace CodeToCode.Tests
{
    public class Function2Tests
    {
        [Fact]
        public void DecodeUndoesEncodeUnderEveryCheck()
        {
            // 0xFFFF + 0xEC = 0x100EB exceeds 16 bits, as the keys Ftc builds do.
            foreach (int check in new[] { 0, 0x1234, 0xFFFF, 0xFFFF + 0xEC })
                for (int v = 0; v < 256; v++)
                    Assert.Equal(v, calculation.decode(calculation.encode(v, check), check));
        }

        [Fact]
        public void GetCheckIsTheCrcOfPolynomial8005()
        {
            Assert.Equal(0x8005, calculation.get_check(1, 0));
            Assert.Equal(0, calculation.get_check(0xBEEF, 0xBEEF));
        }

        [Fact]
        public void WriterPacketsPutPayloadAfterHeaderAndWordsLowByteFirst()
        {
            Assert.Equal(new byte[] { 0x00, 0x58, 0x04, 0x10, 0x02, 3, 0xA1, 0xB2, 0xC3 },
                usb_cmd.W_ROM_Code(0x10, 0x02, 3, new byte[] { 0xA1, 0xB2, 0xC3 }));
            Assert.Equal(new byte[] { 0x00, 0x58, 0x29, 0x10, 0x02, 1, 0xA1 },
                usb_cmd.N_W_ROM_Code(0x10, 0x02, 1, new byte[] { 0xA1 }));
            // Address 0x1234 goes low byte first as 0x34 0x12, and -2 as its 16-bit two's
            // complement 0xFE 0xFF.
            Assert.Equal(new byte[] { 0x36, 0x40, 7, 0x34, 0x12, 0xFE, 0xFF },
                usb_cmd.OL_N_Command_W_test(7, 0x1234, -2));
        }
    }
}
