/*
 * Builds the command packets that are sent to a writer device, each as a new byte array.
 * Offline-writer commands start with 0x36 followed by an opcode and their parameters. Firmware
 * commands start with 0x00, 0x58 and a sub-command byte, and the write variants then append the
 * caller's data block. Every method is static and keeps no state, so nothing here enforces an
 * order of calls; 16-bit values are passed in as separate low and high bytes, low byte first,
 * except for the two methods that take shorts and split them themselves.
 */
using System;
using System.Collections.Generic;

namespace Function2
{
    class usb_cmd
    {
        #region offlinewriter3 V1.0.0 re_build
        /// <summary>
        /// Returns a 13-byte packet: 0x36, opcode 0x00, then the eleven arguments in parameter
        /// order. The LDO byte sits between the first and second accuracy pairs, not after them.
        /// Each L/H pair must already be split by the caller, for example an address of 0x0120 is
        /// passed as adr_L = 0x20 and adr_H = 0x01.
        /// </summary>
        public static byte[] OL_IRC_Calibration(byte adr_L, byte adr_H, byte ref_L, byte ref_H, byte limit, byte type, byte accuracy_1_L, byte accuracy_1_H, byte ldo,byte accuracy_2_L,byte accuracy_2_H)//對HS方式的IRC校正
        {
            byte[] buff = new byte[]{0x36,0x00,adr_L,adr_H,ref_L,ref_H,limit,type,accuracy_1_L,accuracy_1_H,ldo,accuracy_2_L,accuracy_2_H};
            return buff;        
        }

        /// <summary>
        /// Uses the same 13-byte layout and argument order as OL_IRC_Calibration; only the opcode
        /// differs (0x24 instead of 0x00), so both can share the caller's parameter preparation.
        /// </summary>
        public static byte[] OL_LDO_test(byte adr_L, byte adr_H, byte ref_L, byte ref_H, byte limit, byte type, byte accuracy_1_L, byte accuracy_1_H, byte ldo, byte accuracy_2_L, byte accuracy_2_H)
        {
            byte[] buff = new byte[] { 0x36, 0x24, adr_L, adr_H, ref_L, ref_H, limit, type, accuracy_1_L, accuracy_1_H, ldo, accuracy_2_L, accuracy_2_H };
            return buff;
        }
        /// <summary>
        /// Returns a 4-byte packet with type and on_check_rom copied through unchanged; neither
        /// value is range-checked here, so a type outside what the device accepts is still sent.
        /// </summary>
        public static byte[] OL_check_blank(byte type, byte on_check_rom)//檢查8位的RAM中檢查有無空格，type->儲存資料的類型,1:byte,2:word
        {
            byte[] buff = new byte[] { 0x36, 0x01, type, on_check_rom };
            return buff;
        }
        /// <summary>
        /// Two-byte packet: prefix and opcode only, with no parameters.
        /// </summary>
        public static byte[] OL_Check_I2C()//System Initialize-Check Writer
        {
            byte[] buff = new byte[] { 0x36, 0x02 };
            return buff;
        }

        /// <summary>
        /// Returns a 7-byte packet: p_type, then the set pair and the LDO voltage pair, each low
        /// byte before high byte.
        /// </summary>
        public static byte[] OL_PowerCtrlService(byte p_type, byte set_L, byte set_H, byte LDO_V_L, byte LDO_V_H)
        {//電源開關控制command
            byte[] buff = new byte[] { 0x36,0x03,p_type,set_L,set_H,LDO_V_L,LDO_V_H };
            return buff;
        }
        /// <summary>
        /// Two-byte packet with no parameters; the packet itself carries no address, so what is
        /// saved depends entirely on the device's current state.
        /// </summary>
        public static byte[] OL_Save_Flash_Adr()//在點選程式碼後，將EEPROM的值寫入FALSH
        {
            byte[] buff = new byte[] { 0x36, 0x04 };
            return buff;        
        }
        /// <summary>
        /// Four-byte packet carrying a 16-bit address split into low and high bytes by the caller.
        /// </summary>
        public static byte[] OL_Check_Into_the_writer_mode(byte adr_L, byte adr_H)//偵測IC是否已進入writer模式。
        {
            byte[] buff = new byte[] { 0x36, 0x05, adr_L,adr_H };
            return buff;
        }
        /// <summary>
        /// The delay is a single byte, so the value is limited to 0–255; longer waits need several
        /// of these packets in sequence.
        /// </summary>
        public static byte[] OL_Delay_ms(byte ms)
        {
            byte[] buff = new byte[] { 0x36, 0x06, ms };
            return buff;        
        }
        /// <summary>
        /// Three-byte packet; type is passed through unchanged to select what the device checks.
        /// </summary>
        public static byte[] OL_Check_Error(byte type)//檢查功能出現ERROR
        {
            byte[] buff = new byte[] { 0x36, 0x07, type };
            return buff;             
        }
        public static byte[] OL_Serial_number_Operation()
        {
            byte[] buff = new byte[] { 0x36, 0x08 };
            return buff;                    
        }
        /// <summary>
        /// Two-byte packet with no parameters.
        /// </summary>
        public static byte[] OL_Check_Mask_ROM_CONFIG() //RA kill->在這邊有831s的command
        {
            byte[] buff = new byte[] { 0x36, 0x09 };
            return buff;    
        }
        /// <summary>
        /// Returns a 7-byte packet: start address and length as low/high pairs, then one delay
        /// byte. A length of 300 is passed as length_L = 0x2C and length_H = 0x01. This packet
        /// carries no data bytes itself.
        /// </summary>
        public static byte[] OL_W_ROM_Code(byte adr_L, byte adr_H, byte length_L, byte length_H, byte delay_us)//要求W_ROM
        {
            byte[] buff = new byte[] { 0x36, 0x0A, adr_L, adr_H, length_L, length_H,delay_us};
            return buff;    
        }
        /// <summary>
        /// Six-byte packet: address pair then length pair, with no delay byte, unlike
        /// OL_W_ROM_Code.
        /// </summary>
        public static byte[] OL_W_FLASH_Code(byte adr_L, byte adr_H, byte length_L, byte length_H)//要求W_FLASH
        {
            byte[] buff = new byte[] { 0x36, 0x0B, adr_L, adr_H, length_L, length_H };
            return buff;    
        }
        /// <summary>
        /// Same six-byte address/length layout as OL_W_FLASH_Code under opcode 0x0C.
        /// </summary>
        public static byte[] OL_W_Mask_Flash(byte adr_L, byte adr_H, byte length_L, byte length_H)//要求W_Mask-FLASH
        {
            byte[] buff = new byte[] { 0x36, 0x0C, adr_L, adr_H, length_L, length_H };
            return buff;    
        }
        /// <summary>
        /// Six-byte packet with the address pair and then the length pair, both low byte first.
        /// </summary>
        public static byte[] OL_Verify_ROM_Code(byte adr_L, byte adr_H, byte length_L, byte length_H)//Verify ROM Code
        {
            byte[] buff = new byte[] { 0x36, 0x0D, adr_L, adr_H, length_L, length_H };
            return buff; 
        }
        public static byte[] OL_Verify_Mask_Flash(byte adr_L, byte adr_H, byte length_L, byte length_H)//Verify Mask FLASH
        {
            byte[] buff = new byte[] { 0x36, 0x0E, adr_L, adr_H, length_L, length_H};
            return buff; 
        }
        /// <summary>
        /// Three-byte packet; the single argument is copied after the opcode without any scaling.
        /// </summary>
        public static byte[] OL_W_Serial_number(byte ms)
        {
            byte[] buff = new byte[] { 0x36, 0x0F, ms };
            return buff;    
        }
        public static byte[] OL_W_Flash_Serial_number()
        {
            byte[] buff = new byte[] { 0x36, 0x10 };
            return buff;        
        }
        public static byte[] OL_W_Mask_Serial_number()
        {
            byte[] buff = new byte[] { 0x36, 0x11 };
            return buff;    
        }
        public static byte[] OL_Verify_Serial_number()
        {
            byte[] buff = new byte[] { 0x36, 0x12 };
            return buff;    
        }
        public static byte[] OL_Verify_Mask_Serial_number()
        {
            byte[] buff = new byte[] { 0x36, 0x13 };
            return buff;    
        }
        /// <summary>
        /// Three-byte packet whose one argument is placed after the opcode unchanged.
        /// </summary>
        public static byte[] OL_W_Config(byte us)
        {
            byte[] buff = new byte[] { 0x36, 0x14 ,us};
            return buff;    
        }
        public static byte[] OL_W_FLASH_Config()
        {
            byte[] buff = new byte[] { 0x36, 0x15 };
            return buff;       
        }
        public static byte[] OL_W_MFlash_CONFIG()
        {
            byte[] buff = new byte[] { 0x36, 0x16 };
            return buff;       
        }
        public static byte[] OL_Verify_Config()
        {
            byte[] buff = new byte[] { 0x36, 0x17 };
            return buff;       
        }
        public static byte[] OL_Verify_MFlash_CONFIG()
        {
            byte[] buff = new byte[] { 0x36, 0x18 };
            return buff;    
        }

        /// <summary>
        /// Three-byte packet with one delay byte after the opcode.
        /// </summary>
        public static byte[] OL_W_Checksum(byte ms)
        {
            byte[] buff = new byte[] { 0x36,0x19,ms };
            return buff;    
        }
        public static byte[] OL_W_Flash_checksum()
        {
            byte[] buff = new byte[] { 0x36, 0x1A };
            return buff;        
        }
        public static byte[] OL_Verify_Check_Sum()
        {
            byte[] buff = new byte[] { 0x36,0x1B};
            return buff;    
        }
        /// <summary>
        /// Returns a 6-byte packet; the address pair comes first, then delay_us, then type, so
        /// swapping the last two arguments would silently send a different request.
        /// </summary>
        public static byte[] OL_Check_Error_Power_on_off_71(byte adr_L,byte adr_H,byte delay_us,byte type)
        {
            byte[] buff = new byte[] { 0x36,0x1C,adr_L,adr_H,delay_us,type};
            return buff;       
        }
        /// <summary>
        /// Three-byte packet; opcode 0x1E is followed by the single argument.
        /// </summary>
        public static byte[] OL_W_User_Config(byte us)
        {
            byte[] buff = new byte[] { 0x36, 0x1e, us };
            return buff;   
        }
        public static byte[] OL_Verify_User_Config()
        {
            byte[] buff = new byte[] { 0x36, 0x1F  };
            return buff;   
        }

        /// <summary>
        /// Four-byte packet carrying only an address pair.
        /// </summary>
        public static byte[] OL_ADC_resolution_test(byte adr_L, byte adr_H)
        {
            byte[] buff = new byte[] { 0x36, 0x21 ,adr_L,adr_H};
            return buff;   
        }

        /// <summary>
        /// Five-byte packet: address pair followed by one byte in the last position.
        /// </summary>
        public static byte[] OL_W_pin_Config(byte adr_L, byte adr_H, byte us)
        {
            byte[] buff = new byte[] { 0x36, 0x22, adr_L, adr_H,us };
            return buff;
        }
        public static byte[] OL_Verify_pin_Config(byte adr_L, byte adr_H)
        {
            byte[] buff = new byte[] { 0x36, 0x23, adr_L, adr_H};
            return buff;
        }

        /// <summary>
        /// Returns an 11-byte packet. It differs from OL_IRC_Calibration: there is no address or
        /// ref pair, n_limit follows n_r_value, and n_LDO comes last after both accuracy pairs
        /// rather than between them.
        /// </summary>
        public static byte[] OL_New_Calibration(byte n_type, byte n_r_value_L,byte n_r_value_H, byte n_limit,byte n_accuracy_1_L,byte n_accuracy_1_H,byte n_accuracy_2_L,byte n_accuracy_2_H , byte n_LDO)
        {
            byte[] buff = new byte[] {0x36,0x25,n_type,n_r_value_L,n_r_value_H,n_limit,n_accuracy_1_L,n_accuracy_1_H,n_accuracy_2_L,n_accuracy_2_H,n_LDO};
            return buff;
        }
        /// <summary>
        /// Five-byte packet: address pair then a one-byte delay, giving a range of 0–255.
        /// </summary>
        public static byte[] OL_New_Check_Into_the_writer_mode(byte adr_L, byte adr_H, byte delay_m)
        {
            byte[] buff = new byte[] { 0x36, 0x26, adr_L, adr_H,delay_m };
            return buff; 
        }
        /// <summary>
        /// Seven-byte packet with the same field order as OL_W_ROM_Code (address pair, length pair,
        /// delay) under opcode 0x27.
        /// </summary>
        public static byte[] OL_N_W_ROM_Code(byte adr_L,byte adr_H,byte length_L,byte length_h,byte delay_u)
        {
            byte[] buff = new byte[] { 0x36, 0x27, adr_L, adr_H, length_L, length_h,delay_u };
            return buff;
        }
        /// <summary>
        /// Six-byte packet: address pair then length pair.
        /// </summary>
        public static byte[] OL_N_Verify_rom_code(byte adr_L, byte adr_H, byte length_L, byte length_h)
        {
            byte[] buff = new byte[] { 0x36, 0x28, adr_L, adr_H, length_L, length_h};
            return buff;            
        }
        public static byte[] OL_N_W_Serial_number(byte delay_u)
        {
            byte[] buff = new byte[] { 0x36, 0x29,delay_u };
            return buff;     
        }
        public static byte[] OL_N_Verify_Serial_number()
        {
            byte[] buff = new byte[] { 0x36, 0x2A};
            return buff; 
        }
        public static byte[] OL_N_W_User_Config(byte delay_u)
        {
            byte[] buff = new byte[] { 0x36, 0x2B ,delay_u};
            return buff; 
        }
        public static byte[] OL_N_Verify_User_Config()
        {
            byte[] buff = new byte[] { 0x36,0x2C};
            return buff; 
        }
        /// <summary>
        /// Four-byte packet; delay_u precedes mode, while OL_N_Verify_Config sends only mode.
        /// </summary>
        public static byte[] OL_N_W_Config(byte delay_u,byte mode)
        {
            byte[] buff = new byte[] { 0x36, 0x2D,delay_u,mode};
            return buff; 
        }
        public static byte[] OL_N_Verify_Config(byte mode)
        {
            byte[] buff = new byte[] { 0x36, 0x2E, mode};
            return buff; 
        }

        public static byte[] OL_N_W_Checksum(byte delay_u)
        {
            byte[] buff = new byte[] { 0x36, 0x2F, delay_u };
            return buff;    
        }
        public static byte[] OL_N_Verify_Check_Sum()
        {
            byte[] buff = new byte[] { 0x36, 0x30 };
            return buff; 
        }
        /// <summary>
        /// Returns a 6-byte packet: channel, a 16-bit data value as low then high byte, and a final
        /// Vref byte.
        /// </summary>
        public static byte[] OL_SET_71A_DAC_Data(byte CH, byte Data_L, byte Data_H, byte Vref)//新增21參考電壓，在geneal.c
        {
            byte[] buff = new byte[] { 0x36, 0x31, CH, Data_L, Data_H, Vref };
            return buff; 
        }
        /// <summary>
        /// Two-byte packet with no parameters.
        /// </summary>
        public static byte[] OL_SET_VPP_75()
        {
            byte[] buff = new byte[] { 0x36, 0x32 };
            return buff; //參照的電壓
        }
        public static byte[] OL_N_check_blank(byte type)
        {
            byte[] buff = new byte[] { 0x36, 0x33,type };
            return buff;     
        }
        public static byte[] OL_LDO_Magnification_Control(byte Magnification)
        {
            byte[] buff = new byte[] { 0x36, 0x34 , Magnification };
            return buff;  
        }
        public static byte[] OL_R_Flash_Serial_number_Data()
        {
            byte[] buff = new byte[] { 0x36,0x3B};
            return buff;   
        }
        /// <summary>
        /// Splits both shorts itself, low byte first. Adr = 0x1234 gives 0x34 then 0x12; a negative
        /// value such as -1 gives 0xFF, 0xFF because the shift keeps the sign and the cast keeps
        /// the low eight bits. The result is 7 bytes.
        /// </summary>
        public static byte[] OL_N_Command_W_test(byte cmd, short Adr, short Data)
        {
            byte[] buff = new byte[] { 0x36, 0x40,cmd,(byte)Adr,(byte)(Adr>>8),(byte)Data,(byte)(Data>>8)};
            return buff;
        }
        public static byte[] OL_SET_VPP_Default_135V()
        {
            byte[] buff = new byte[] { 0x36, 0x41};
            return buff;
        }
        /// <summary>
        /// Opcodes in this part of the class are not in numeric order; each method still returns
        /// only its own fixed 2-byte packet.
        /// </summary>
        public static byte[] OL_W_Flash_User_Config()
        {
            byte[] buff = new byte[] { 0x36, 0x35 };
            return buff;      
        }
        public static byte[] OL_Verify_Config_74B()
        {
            byte[] buff = new byte[] { 0x36, 0x37 };
            return buff;     
        }
        public static byte[] OL_W_Flash_checksum_74B()
        {
            byte[] buff = new byte[] { 0x36, 0x3A};
            return buff;         
        }
        public static byte[] OL_Verify_User_Config_74B()
        {
            byte[] buff = new byte[] { 0x36, 0x38 };
            return buff;     
        }
        public static byte[] OL_Verify_Serial_number_74B()
        {
            byte[] buff = new byte[] { 0x36, 0x39};
            return buff;         
        }
        /// <summary>
        /// Six-byte packet: address pair, delay byte, then an error count byte.
        /// </summary>
        public static byte[] OL_Check_Error_Power_on_off_71_LDO(byte adr_L, byte adr_H, byte delay_us, byte Error_count)//73b做的Command
        {
            byte[] buff = new byte[] { 0x36, 0x3D, adr_L, adr_H, delay_us, Error_count };
            return buff;     
        }
        public static byte[] OL_Check_Error_71_LDO(byte Error_count)//73b做的Command
        {
            byte[] buff = new byte[] { 0x36, 0x3C ,Error_count};
            return buff;     
        }
        /// <summary>
        /// Five-byte packet: delay, CP_Select, then mode, in that order.
        /// </summary>
        public static byte[] OL_N_W_Config_712(byte delay_u, byte CP_Select, byte mode)
        {
            byte[] buff = new byte[] { 0x36, 0x3E ,delay_u,CP_Select,mode};
            return buff; 
        }
        /// <summary>
        /// Four-byte packet; the same CP_Select and mode bytes as the write packet, without the
        /// delay.
        /// </summary>
        public static byte[] OL_N_Verify_Config_712(byte CP_Select, byte mode)
        {
            byte[] buff = new byte[] { 0x36, 0x3F, CP_Select,mode};
            return buff;     
        }
        public static byte[] OL_SET_VCC_Default_55V()
        {
            byte[] buff = new byte[] { 0x36, 0x42 };
            return buff;  
        }
        public static byte[] OL_Verify_Mask_ROM_checksum()
        {
            byte[] buff = new byte[] { 0x36, 0x43 };
            return buff;             
        }

        /// <summary>
        /// Two-byte packet using opcode 0xFF.
        /// </summary>
        public static byte[] OL_END()  //結束的Command
        {
            byte[] buff = new byte[] {0x36,0xff};
            return buff;
        }

        #endregion

        #region Firmware_command//USB_Function

        /// <summary>
        /// Firmware packets carry a three-byte header of 0x00, 0x58 and a sub-command; here the
        /// sub-command is 0x00 and there are no parameters.
        /// </summary>
        public static byte[] Read_Firmware_Verion()    //0x58
        {
            byte[] buff = new byte[] { 0x00,0x58,0x00};
            return buff;
        }
        public static byte[] ISP()//0x58,ISP_MODE(0X19)
        {
            byte[] buff = new byte[] { 0x00,0x58,0x19};
            return buff;
        }
        /// <summary>
        /// Returns an 11-byte packet: the 3-byte header with sub-command 0x01, then address, ref,
        /// limit, one accuracy pair and the LDO byte. This has one accuracy pair, whereas the
        /// offline calibration packet has two.
        /// </summary>
        public static byte[] Calibration(byte adr_L, byte adr_H, byte ref_L, byte ref_H, byte limit,byte accuracy_L,byte accuracy_H,byte ldo)
        {
            byte[] buff = new byte[] {0x00,0x58,0x1,adr_L,adr_H,ref_L,ref_H,limit,accuracy_L,accuracy_H,ldo};
            return buff;
        }

        /// <summary>
        /// Eight-byte packet: address pair, rom pair, and a final command byte passed through.
        /// </summary>
        public static byte[] R_Check_Sum(byte adr_L, byte adr_H, byte rom_L, byte rom_H,byte command)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x2, adr_L, adr_H, rom_L, rom_H,command};
            return buff;
        }

        /// <summary>
        /// Six-byte packet; length is a single byte here, so one request covers at most 255, unlike
        /// the offline commands that send a length pair.
        /// </summary>
        public static byte[] R_ROM_Code(byte adr_L, byte adr_H, byte length)
        {
            byte[] buff = new byte[] {0x00,0x58,0x3,adr_L,adr_H,length};
            return buff;
        }

        /// <summary>
        /// Builds the 6-byte header, grows the array by buf.Length and copies buf in starting at
        /// index 6. A 16-byte buf gives a 22-byte packet; an empty buf gives only the header. The
        /// length byte is sent as given and is not compared with buf.Length, so the caller must
        /// keep the two consistent. A null buf throws at buf.Length.
        /// </summary>
        public static byte[] W_ROM_Code(byte adr_L, byte adr_H, byte length, byte[] buf)
        {
            byte[] buff = new byte[]{0x00,0x58,0x4,adr_L,adr_H,length};
            int add_1 = buff.Length;
            Array.Resize(ref buff, buff.Length + buf.Length);
            buf.CopyTo(buff, add_1);
            return buff;        
        }

        /// <summary>
        /// Same header-plus-data construction as W_ROM_Code, using sub-command 0x05.
        /// </summary>
        public static byte[] W_FLASH_Code(byte adr_L, byte adr_H, byte length, byte[] buf)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x5, adr_L, adr_H, length };
            int add_1 = buff.Length;
            Array.Resize(ref buff, buff.Length + buf.Length);
            buf.CopyTo(buff, add_1);
            return buff;
        }

        /// <summary>
        /// Six-byte read request: address pair and a one-byte length.
        /// </summary>
        public static byte[] MX_R_ROM_Code(byte adr_L, byte adr_H, byte length)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x6, adr_L, adr_H, length };
            return buff;
        }

        /// <summary>
        /// Appends buf after a 6-byte header with sub-command 0x07; the total length is 6 +
        /// buf.Length.
        /// </summary>
        public static byte[] MX_W_ROM_Code(byte adr_L, byte adr_H, byte length, byte[] buf)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x7, adr_L, adr_H, length };
            int add_1 = buff.Length;
            Array.Resize(ref buff, buff.Length + buf.Length);
            buf.CopyTo(buff, add_1);
            return buff;
        }

        public static byte[] MX_R_Flash_Code(byte adr_L, byte adr_H, byte length)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x8, adr_L, adr_H, length };
            return buff;
        }

        /// <summary>
        /// Appends buf after the 6-byte header with sub-command 0x09, copying it at index 6.
        /// </summary>
        public static byte[] MX_W_Flash_Code(byte adr_L, byte adr_H, byte length, byte[] buf)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x9, adr_L, adr_H, length };
            int add_1 = buff.Length;
            Array.Resize(ref buff, buff.Length + buf.Length);
            buf.CopyTo(buff, add_1);
            return buff;
        }

        /// <summary>
        /// Four-byte packet; the delay is one byte, 0–255.
        /// </summary>
        public static byte[] SET_Writer_Delay_time_us(byte us)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x0C, us};
            return buff;        
        }

        public static byte[] U_Delay_ms(byte ms)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x0D,ms };
            return buff;        
        }

        public static byte[] Chip_Erase_EN25LF05(byte ms)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x0E};
            return buff;        
        }

        /// <summary>
        /// Five-byte packet carrying an address pair after sub-command 0x0F.
        /// </summary>
        public static byte[] Chip_Erase_EN25LF05(byte adr_L, byte adr_H)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x0F,adr_L,adr_H };
            return buff;        
        }

        public static byte[] Block_Erase_EN25LF05(byte adr_L,byte adr_H)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x10, adr_L, adr_H };
            return buff;        
        }

        /// <summary>
        /// Six-byte read request with address pair and a single length byte.
        /// </summary>
        public static byte[] Read_EN25LF05_FLASH(byte adr_L, byte adr_H,byte length)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x11, adr_L, adr_H,length };
            return buff;                    
        }

        /// <summary>
        /// Header with sub-command 0x12 followed by the caller's data, copied from index 6 onward.
        /// </summary>
        public static byte[] Writer_EN25LF05_FLASH(byte adr_L, byte adr_H, byte length, byte[] buf)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x12, adr_L, adr_H,length};
            int add_1 = buff.Length;
            Array.Resize(ref buff, buff.Length + buf.Length);
            buf.CopyTo(buff, add_1);
            return buff;        
        }

        public static byte[] Start_offline_writer_service(byte adr_L, byte adr_H)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x13, adr_L, adr_H};
            return buff;
        }

        /// <summary>
        /// Returns an 8-byte packet with the same argument order as OL_PowerCtrlService, behind the
        /// 3-byte firmware header with sub-command 0x14.
        /// </summary>
        public static byte[] PowerCtrlService(byte ptype, byte set_1, byte set_2, byte LDO_L, byte LDO_H)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x14, ptype, set_1, set_2, LDO_L, LDO_H };
            return buff;            
        }

        public static byte[] Read_Power_Voltage(byte ch)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x15 , ch};
            return buff;                    
        }

        public static byte[] Into_the_writer_mode_71X(byte adr_L, byte adr_H)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x16, adr_L, adr_H};
            return buff;    
        }

        /// <summary>
        /// Seven-byte packet; unlike the read and write requests, the length here is a low/high
        /// pair, so it can exceed 255.
        /// </summary>
        public static byte[] Check_EN25LF05_FLASH(byte adr_L, byte adr_H, byte length_L,byte length_H)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x17, adr_L, adr_H, length_L,length_H };
            return buff;                    
        }

        /// <summary>
        /// Six-byte packet: cmd_adr then a 16-bit data value, low byte first.
        /// </summary>
        public static byte[] SET_AD5663_Data(byte cmd_adr, byte data_L, byte data_H)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x18, cmd_adr, data_L,data_H };
            return buff;            
        }

        public static byte[] Update_Writer_Firmware()//ISP_MODE
        {
            byte[] buff = new byte[] { 0x00, 0x58,0x19 };
            return buff;             
        }

        /// <summary>
        /// Seven-byte packet with the same channel, data pair and reference byte order as
        /// OL_SET_71A_DAC_Data.
        /// </summary>
        public static byte[] SET_71A_DAC_Data(byte ch, byte data_L, byte data_H, byte v)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x1A, ch, data_L, data_H,v };
            return buff;           
        }
        /// <summary>
        /// Six-byte packet: channel then the two row bytes in parameter order.
        /// </summary>
        public static byte[] SET_Precision_voltage(byte ch, byte v_row,byte p_row)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x1B, ch, v_row, p_row};
            return buff;   
        }
        public static byte[] Check_DAC_Calibration()
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x1C};
            return buff;   
        }

        public static byte[] Read_DAC_Data(byte ch)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x1E, ch };
            return buff;    
        }
        public static byte[] Read_Serial_Value()
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x1F};
            return buff;     
        }

        public static byte[] Offline_Initialize()
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x1D};
            return buff;     
        }

        public static byte[] LDO_Magnification_Control(byte magnification)
        {
            byte[] buff = new byte[]{0x00,0x58,0x21,magnification};
            return buff;        
        }

        public static byte[] read_71A_ADC_DATA()
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x24 };
            return buff;            
        }

        /// <summary>
        /// Six-byte packet: channel, type, then verf, all copied without checks.
        /// </summary>
        public static byte[] SET_71A_ADC_Initialize(byte ch,byte type,byte verf)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x25 ,ch,type,verf};
            return buff;      
        }

        public static byte[] ADC_resolution_read_71A()
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x26};
            return buff;                
        }

        public static byte[] Initialize_DAC_Data()
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x27 };
            return buff;                        
        }

        /// <summary>
        /// Six-byte packet: address pair then a one-byte delay.
        /// </summary>
        public static byte[] New_Check_Into_the_writer_mode(byte adr_L,byte adr_H,byte ms)
        {
            byte[] buff = new byte [] {0x00,0x58,0x28,adr_L,adr_H,ms};
            return buff;        
        }

        /// <summary>
        /// Header with sub-command 0x29 and the address pair and length byte, followed by buf
        /// copied in at index 6.
        /// </summary>
        public static byte[] N_W_ROM_Code(byte adr_L, byte adr_H, byte length,byte[] buf)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x29, adr_L, adr_H, length };
            int add_1 = buff.Length;
            Array.Resize(ref buff, buff.Length + buf.Length);
            buf.CopyTo(buff, add_1);
            return buff;    
        }

        public static byte[] N_R_ROM_Code(byte adr_L, byte adr_H, byte length)
        {
            byte[] buff = new byte[] {0x00,0x58,0x2A,adr_L,adr_H,length};
            return buff;  
        }

        /// <summary>
        /// Eight-byte firmware version of OL_N_Command_W_test; Adr and Data are split the same way,
        /// for example Data = 0x00FF gives 0xFF then 0x00.
        /// </summary>
        public static byte[] N_Command_W_test(byte cmd, short Adr, short Data)
        {
            byte[] buff = new byte[] { 0x00, 0x58,0x2C,cmd, (byte)Adr,(byte)(Adr>>8),(byte)Data,(byte)(Data>>8) };
            return buff;
        }

        public static byte[] N_Command_R_test()
        {
            byte[] buff = new byte[] { 0x00, 0x58,0x2D };
            return buff;            
        }

        public static byte[] ADC_resolution_read_712()
        {
            byte[] buff = new byte[] {0x00,0x58,0x2E};
            return buff;     
        }

        public static byte[] SET_VPP_Default_75V()
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x2F };
            return buff;    
        }

        public static byte[] user_writer_number()
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x30};
            return buff;    
        }

        /// <summary>
        /// Eight-byte packet with power type, the two set bytes and the LDO pair, in parameter
        /// order.
        /// </summary>
        public static byte[] SET_Power_83S_ON_OFF(byte ptype, byte set_1, byte set_2, byte LDO_L, byte LDO_H)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x14, ptype, set_1, set_2, LDO_L, LDO_H };
            return buff;   
        }

        public static byte[] Read_83S_Config(byte adr_L, byte adr_H, byte length)
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x2A,adr_L,adr_H,length };
            return buff;                       
        }

        public static byte[] Read_Company_code()
        {
            byte[] buff = new byte[] { 0x00, 0x58, 0x30};
            return buff;                                   
        }

        /// <summary>
        /// Three-byte header-only packet with sub-command 0x31.
        /// </summary>
        public static byte[] SET_VPP_Default_135V()
        {                                
            byte[] buff = new byte[] { 0x00, 0x58, 0x31 };
            return buff;        
        }
        /// <summary>
        /// Three-byte header-only packet with sub-command 0x32.
        /// </summary>
        public static byte[] SET_VCC_Default_55V()
        {
            byte[] buff = new byte[] { 0x00, 0x58,0x32 };
            return buff;                                    
        }

        #endregion

    }
}
