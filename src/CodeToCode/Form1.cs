/*
 * Converts an encoded .ftc image of configuration words and ROM words from one chip type to a
 * related one. button1_Click loads a file through readmask, which detects the layout and fills
 * shared fields (chip_id, versions, config words, data, rom_end), and then checksum_function
 * computes checksums from those fields. button2_Click writes the converted file through
 * EncodeFile, which renames chip_id to the target for comboBox1's index and emits the fields in
 * the same keyed order readmask reads them; get_check folds each plain byte into the running value
 * that keys the next byte. For a loaded chip_id of "FM8PC71A", Search_PXTMLB and Search_sleep
 * first patch data and build AddData. The radio buttons and comboBox_ChipName only choose
 * comboBox1's index, and a change of that index clears chip_id, so the conversion must be chosen
 * before a file is loaded and Save is enabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CodeToCode
{
    public partial class Form1 : Form
    {
        public bool FT_Version = false, SelCpuClk_Option = false;
        public bool ATW_LDO, FTC_ENG, s20130321, Offline_direct_write;
        public bool u83_only = false;
        public bool p71a_only = false;
        public bool s20130326_usb = false;
        public bool Ver_10B = false, PB4_percent = false;
        /// <summary>
        /// Thirty of these 32 bytes are read raw after the ROM for the chips in usb_8386_MFMP, and
        /// EncodeFile writes them back raw for the same four names; being static, they keep their
        /// contents between loads.
        /// </summary>
        public static byte[] FlashData = new byte[32];
        public static byte LDO_71A_Select = 0;
        /// <summary>
        /// Raw byte stored right after the ROM for the chips in a71_chip; readmask replaces it for
        /// those chips, EncodeFile writes it back, and checksum_function folds parts of it into the
        /// checksum. Being static, it keeps the value from the last such load.
        /// </summary>
        public static byte Config_LDO_71 = 0x20;
        public static byte ADC_GAIN_Error = 0;
        private ComboBox comboBox9;
        public int cpuclk = 0, bodyType = 0, selbus_value;
        private bool openftc_flag;
        /// <summary>
        /// data holds the ROM two bytes per word, data[i] the high byte and data[i + 1] the low
        /// byte, sized rom_size * 2 by readmask. org_data is a copy of the bytes as read, while
        /// data is later patched by Search_PXTMLB and Search_sleep. AddData is the block
        /// Search_sleep builds and EncodeFile appends for comboBox1 indexes 1 and 5.
        /// </summary>
        private byte[] data, AddData, org_data;


        /// <summary>
        /// Chip name recovered by readmask, or "" when the file is not recognised. button1_Click
        /// compares it with the source chip each conversion needs, and EncodeFile overwrites it
        /// with the target name, so after a save it no longer names the loaded file.
        /// </summary>
        private String chip_id = "";
        private Button button1;
        private Button button2;
        /// <summary>
        /// Configuration words filled by readmask from whichever header block applies and written
        /// out by EncodeFile; config0 and config1 (and config3 for chip_id "FM8PC74B") also seed
        /// checksum_function.
        /// </summary>
        public int config0 = 0, config1 = 0, config2 = 0, config3 = 0;
        public int config4 = 0, config5 = 0, config6 = 0, config7 = 0, config8 = 0, config9 = 0;
        /// <summary>
        /// rom_size is the ROM length in words chosen per chip in readmask, and the data arrays
        /// hold twice as many bytes. org_checksum is the value EncodeFile stores in the header of
        /// converted targets.
        /// </summary>
        public int rom_size = 0, org_checksum = 0, checksum = 0;
        public int fconfig0 = 0, fconfig1 = 0;
        public int check = 0xffff;
        public int File_ver = 0, Factory_ver = 0, work_ver = 0, compiler_ver = 0, transfer_ver = 0;
        public int rom_end = 0;
        /// <summary>
        /// sum1 is the checksum of the ROM words alone and blank_checksum that of rom_end zero
        /// words, both started from 0xFFFF by checksum_function.
        /// </summary>
        public int sum1 = 0, sum2 = 0, sum3 = 0, blank_checksum = 0;
        public int Error = 0;
        private CheckBox checkBox1;
        private Label label1;
        private ComboBox comboBox1;
        /// <summary>
        /// Every name readmask accepts when it decodes the first 16 header bytes; a decoded name
        /// must equal one of these exactly, and EncodeFile writes nothing unless chip_id is in this
        /// list.
        /// </summary>
        private List<String> all_chip = new List<string>{"FM8PU83", "FM8PU86MF", "FM8PU86LV","FM8PU86LK",
         "FM8PC71A", "83MF&83FF" ,"FM8PU83MM", "FM8PU83MP","FM8PU86MP","FM8PC712A","FM8PU83S","FM8PU83M","FM8PC74B","FM8PC71AS","FM8PC71AM"};

        private List<String> usb_chip = new List<string> { "FM8PU83", "FM8PU86LV", "FM8PU86LK" };
        /// <summary>
        /// Chips whose files carry the 30 FlashData bytes after the ROM.
        /// </summary>
        private List<String> usb_8386_MFMP = new List<string> { "83MF&83FF", "FM8PU83MP", "FM8PU86MF", "FM8PU86MP" };
        /// <summary>
        /// These get 0x1800 ROM words in readmask and have bit 10 of config1 forced in
        /// checksum_function.
        /// </summary>
        private List<String> usb_86 = new List<string> { "FM8PU86LV", "FM8PU86LK" };
        /// <summary>
        /// ROM size lookup in readmask: "FM8PU83" gets 0xB00 words and the other two 0xFF0.
        /// </summary>
        private List<String> usb_83 = new List<string> { "FM8PU83", "FM8PU83S", "FM8PU83M" };
        /// <summary>
        /// Chips whose files carry Config_LDO_71 after the ROM and whose configuration words are
        /// mapped by the a71 branch of readmask.
        /// </summary>
        private List<String> a71_chip = new List<string> { "FM8PC71A", "FM8PC71AS", "FM8PC712A","FM8PC71AM" };
        private RadioButton radioButton_USB;
        private RadioButton radioButton_ADC;
        private ComboBox comboBox_ChipName;
        /// <summary>
        /// Low nibble of the last file byte for chip_id "FM8PC74B", capped by readmask at 3; the
        /// default 3 equals that cap.
        /// </summary>
        private Byte Boost_Vout_74b = 3;
        /// <summary>
        /// High nibble of the same byte; checksum_function joins it back with Boost_Vout_74b, but
        /// EncodeFile appends only Boost_Vout_74b.
        /// </summary>
        private Byte sirc_74B = 1;
        public OpenFileDialog OpFile = new OpenFileDialog();
        private bool O83S = false;
        private bool O71AS = false;
        private bool O83M = false;
        private bool O71AM = false;

        /// <summary>
        /// One entry per ROM word, filled by readmask's encoded paths: the word with its bits
        /// inverted and masked to 14 bits.
        /// </summary>
        List<short> rom_list = new List<short>();

        List<short> Sleep_adr_goto_list = new List<short>();
        /// <summary>
        /// Word addresses of every ROM word equal to 0x0003 in the first 0x600 words, filled by
        /// Search_sleep; the order of entries decides which AddData block each address uses.
        /// </summary>
        List<short> Sleep_adr_return_list = new List<short>();
        /// <summary>
        /// True when the byte six from the end of the loaded file is '@', the first byte of the
        /// six-byte trailer EncodeFile appends for converted targets; readmask then takes the
        /// original checksum from the header into _Org_Chs.
        /// </summary>
        private bool _IsTranCode = false;
        /// <summary>
        /// Original checksum read from the first two bytes after the configuration words of a
        /// trailer-marked file; EncodeFile uses it in place of the freshly computed one, so a chain
        /// such as 83 to 83S to 83M keeps the first value.
        /// </summary>
        private int _Org_Chs = 0;



        /// <summary>
        /// Setting radioButton_USB raises its CheckedChanged handler, which fills comboBox_ChipName
        /// and, through its index change, selects comboBox1's conversion.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // Replaces the title set by InitializeComponent.
            this.Text = "Code Convert 2.1-0";
            radioButton_USB.Checked = true;
        }

        /// <summary>
        /// Loads an .ftc file: detects the conversion trailer, parses the file with readmask, then
        /// accepts it only if chip_id is the source chip for comboBox1's index, computing checksums
        /// and enabling Save on success.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpFile.Filter = "ftc files (*.ftc)|*.ftc";
            FileStream cs_FileStream = null;
            
            // Cleared before the dialog so a cancelled open leaves no trailer flag from an earlier
            // file.
            _IsTranCode = false;
            if (OpFile.ShowDialog() == DialogResult.OK)
            {
                if (OpFile.FileName != "")
                {
                    System.IO.FileInfo lcs_Fileinfo = new FileInfo(OpFile.FileName);
                    cs_FileStream = new FileStream(OpFile.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    // Math.Max keeps the seek at 0 for files shorter than six bytes. For a
                    // 0x2000-byte file it reads offset 0x1FFA, the first byte of a trailer such as
                    // '@','8','3','T','S','C' written by EncodeFile.
                    cs_FileStream.Seek(Math.Max(cs_FileStream.Length - 6, 0), SeekOrigin.Begin);
                    char readlast6byte = (char)cs_FileStream.ReadByte();
                    _IsTranCode = false;
                    if (readlast6byte == '@')
                        _IsTranCode = true;

                    // readmask needs _IsTranCode set before it runs, because it only reads
                    // _Org_Chs from the header when the flag is on.
                    cs_FileStream.Seek(0, SeekOrigin.Begin);
                    readmask(cs_FileStream);                  

                    // Each index requires one source chip: 0 and 4 need "FM8PU83", 1 and 5
                    // "FM8PC71A", 2 "FM8PU83S", 3 "FM8PC71AS". A mismatch shows the loaded name
                    // and disables Save; an index outside 0–5 reports a format error.
                    switch (comboBox1.SelectedIndex)
                    {
                        case 0:
                            // On a match the file name is shown and checksum_function recomputes
                            // checksum, org_checksum, sum1 and blank_checksum from what readmask
                            // parsed.
                            if (chip_id == "FM8PU83") { label1.Text = lcs_Fileinfo.Name; button2.Enabled = true; checksum_function(); }
                            else { label1.Text = "Error, file chip is " + chip_id; button2.Enabled = false; checkBox1.Enabled = false; }

                            break;

                        case 1:
                            if ((chip_id == "FM8PC71A"))
                            { label1.Text = lcs_Fileinfo.Name; button2.Enabled = true; checksum_function(); }
                            else { label1.Text = "Error, file chip is " + chip_id; button2.Enabled = false; checkBox1.Enabled = false; }

                            break;

                        case 2:
                            if ((chip_id == "FM8PU83S"))
                            { label1.Text = lcs_Fileinfo.Name; button2.Enabled = true; checksum_function(); }
                            else { label1.Text = "Error, file chip is " + chip_id; button2.Enabled = false; checkBox1.Enabled = false; }

                            break;

                        case 3:
                            if ((chip_id == "FM8PC71AS"))
                            { label1.Text = lcs_Fileinfo.Name; button2.Enabled = true; checksum_function(); }
                            else { label1.Text = "Error, file chip is " + chip_id; button2.Enabled = false; checkBox1.Enabled = false; }
                            break;

                        case 4:
                            if (chip_id == "FM8PU83")
                            { label1.Text = lcs_Fileinfo.Name; button2.Enabled = true; checksum_function(); }
                            else { label1.Text = "Error, file chip is " + chip_id; button2.Enabled = false; checkBox1.Enabled = false; }
                            break;
                        case 5:
                            if (chip_id == "FM8PC71A")
                            { label1.Text = lcs_Fileinfo.Name; button2.Enabled = true; checksum_function(); }
                            else { label1.Text = "Error, file chip is " + chip_id; button2.Enabled = false; checkBox1.Enabled = false; }
                            break;

                        default: label1.Text = "File format error"; button2.Enabled = false; checkBox1.Enabled = false; break;
                    }
                    // Checked after the switch so an unrecognised file shows the format error
                    // instead of the mismatch text with an empty chip name.
                    if (chip_id == "")
                    {
                        label1.Text = "File format error"; button2.Enabled = false; checkBox1.Enabled = false;
                    }
                    // Closed only after readmask and the chip checks have used the stream.
                    cs_FileStream.Close();
                }
            }
        }





        /// <summary>
        /// Writes the converted file: sets chip_id to the target for comboBox1's index, picks that
        /// target's key constant, then emits name, versions, configuration, carried checksum, ROM,
        /// raw tail bytes and trailer. Each encoded byte is keyed by loc1 + type, where loc1 is the
        /// running get_check value over the plain bytes written so far. Finally it seeks back and
        /// stores loc1 raw in the two-byte slot readmask reads as noh. The byte order mirrors
        /// readmask, so the output can be loaded again.
        /// </summary>
        private void EncodeFile(FileStream WriteFile)
        {
            // loc1 starts at 0xFFFF like readmask's t; both must start equal for the decoder to
            // follow the same key sequence.
            int loc1 = 0xffff, type = 0;
            char[] loc3;
            string line1 = "DO NOT MODIFY!!";
            string line2 = "FTC8025";
            // Index to target: 0 gives "FM8PU83S", 1 "FM8PC71AS", 2 and 4 "FM8PU83M", 3 and 5
            // "FM8PC71AM"; any other index keeps the loaded chip_id.
            if (comboBox1.SelectedIndex == 0)//83模式
            {
                chip_id = "FM8PU83S";

            }
            else if (comboBox1.SelectedIndex == 1)//71模式
            {
                chip_id = "FM8PC71AS";
            }
            else if (comboBox1.SelectedIndex == 2)
            {
                chip_id = "FM8PU83M";
            }
            else if (comboBox1.SelectedIndex == 3)
            {
                chip_id = "FM8PC71AM";
            }
            else if (comboBox1.SelectedIndex == 4)
            {
                chip_id = "FM8PU83M";
            }
            else if (comboBox1.SelectedIndex == 5)
            {
                chip_id = "FM8PC71AM";
            }
            // Key constant for the target; 0xD9 and 0xEC, used by the converted targets, are both
            // in readmask's cheack_type list, so the result is recognised on reload. A name not
            // listed leaves type at 0.
            switch (chip_id)
            {
                case "FM8PU83": type = 0xD8; break;
                case "FM8PU83S": type = 0xD9; break;
                case "FM8PU83M": type = 0xD9; break;
                case "FM8PU86LV": type = 0xF7; break;
                case "FM8PU86LK": type = 0xF7; break;
                case "FM8PC71A": type = 0xE2; break;
                case "FM8PC71AS": type = 0xEC; break;
                case "FM8PC71AM": type = 0xEC; break;
                case "FM8PC712A": type = 0xEA; break;
                case "FM8PC74B": type = 0xE9; break;
                //MF for 83
                case "83MF&83FF": type = 0xE3; break;
                //MP for 83
                case "FM8PU83MP": type = 0xE6; break;
                //MF for 86
                case "FM8PU86MF": type = 0xE4; break;
                //MP for 86
                case "FM8PU86MP": type = 0xE8; break;
                default: break;
            }





            // Nothing is written for a chip_id outside all_chip, which leaves the created file
            // empty.
            if (all_chip.Contains(chip_id))
            {


                // Reached only when comboBox1's index is none of 0–5, since those indexes rename
                // chip_id above; this writes the layout readmask parses after a "DO NOT MODIFY!!"
                // header.
                if (chip_id == "FM8PC74B")
                {
                    line1 = "DO NOT MODIFY!!";
                    line2 = "FTC8025";
                    // The first 32 bytes are plain: 15 marker characters, a zero, "FTC8025" and
                    // nine zeros. They are not encoded but are still folded into loc1, matching
                    // readmask's 32 get_check calls over the raw bytes.
                    loc3 = line1.ToCharArray();
                    loc1 = 0xffff;
                    for (int i = 0; i < 15; i++)
                    {
                        WriteFile.WriteByte((Byte)loc3[i]);
                        loc1 = Function2.calculation.get_check(loc3[i], loc1);
                    }
                    WriteFile.WriteByte((Byte)0);
                    loc1 = Function2.calculation.get_check(0, loc1);
                    loc3 = line2.ToCharArray();
                    for (int i = 0; i < 7; i++)
                    {
                        WriteFile.WriteByte((Byte)loc3[i]);
                        loc1 = Function2.calculation.get_check(loc3[i], loc1);
                    }
                    for (int i = 0; i < 9; i++)
                    {
                        WriteFile.WriteByte((Byte)0);
                        loc1 = Function2.calculation.get_check(0, loc1);
                    }

                    // File_ver at 0x20, most significant byte first.
                    WriteFile.WriteByte(Function2.calculation.encode(((File_ver >> 24) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((File_ver >> 24) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(((File_ver >> 16) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((File_ver >> 16) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(((File_ver >> 8) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((File_ver >> 8) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode((File_ver & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check((File_ver & 0xFF), loc1);

                    // Two raw bytes at 0x24 left out of loc1; they are overwritten with the final
                    // loc1 at the end.
                    for (int i = 0; i < 2; i++)
                        WriteFile.WriteByte((Byte)0);

                    // Offsets 0x26–0x28 carry 0, 0 and 5, which readmask reads back as Factory_ver
                    // 0 and work_ver 5.
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(5, loc1 + type));
                    loc1 = Function2.calculation.get_check(5, loc1);
                    for (int i = 0; i < 7; i++)
                    {
                        WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                        loc1 = Function2.calculation.get_check(0, loc1);
                    }
                    // compiler_ver at 0x30, then zeros through 0x4F where readmask reads
                    // transfer_ver, file_config0 and file_config1.
                    WriteFile.WriteByte(Function2.calculation.encode(((compiler_ver >> 24) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((compiler_ver >> 24) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(((compiler_ver >> 16) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((compiler_ver >> 16) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(((compiler_ver >> 8) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((compiler_ver >> 8) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(((compiler_ver) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check((compiler_ver & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);

                    for (int i = 0; i < 8; i++)
                    {
                        WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                        loc1 = Function2.calculation.get_check(0, loc1);
                    }
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);

                    for (int i = 0; i < 12; i++)
                    {
                        WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                        loc1 = Function2.calculation.get_check(0, loc1);
                    }

                    // Offsets 0x50–0x53 hold 0, 0, 0, 1, so readmask's file_config3 becomes 1 and
                    // it takes the configuration from the block at 0x60.
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(1, loc1 + type));
                    loc1 = Function2.calculation.get_check(1, loc1);

                    for (int i = 0; i < 12; i++)
                    {
                        WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                        loc1 = Function2.calculation.get_check(0, loc1);
                    }

                    // config1 and config3 at 0x60–0x63 come back as FA71_config4 and FA71_config5;
                    // the 28 zeros after them fill to 0x7F so the ROM starts at 0x80.
                    WriteFile.WriteByte(Function2.calculation.encode((config1 >> 8), loc1 + type));
                    loc1 = Function2.calculation.get_check(config1 >> 8, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode((config1 & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(config1 & 0xFF, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode((config3 >> 8), loc1 + type));
                    loc1 = Function2.calculation.get_check(config3 >> 8, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode((config3 & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(config3 & 0xFF, loc1);

                    for (int i = 0; i < 28; i++)
                    {
                        WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                        loc1 = Function2.calculation.get_check(0, loc1);
                    }


                    // Each ROM word is written low byte first (data[i + 1], then data[i]), the
                    // order in which readmask stores bytes back into data.
                    for (int i = 0; i < (rom_size * 2); i += 2)
                    {
                        WriteFile.WriteByte(Function2.calculation.encode(data[i + 1], loc1 + type));
                        loc1 = Function2.calculation.get_check(data[i + 1], loc1);
                        WriteFile.WriteByte(Function2.calculation.encode(data[i + 0], loc1 + type));
                        loc1 = Function2.calculation.get_check(data[i + 0], loc1);
                    }
                    // Offset 36 (0x24) is where readmask reads noh for this layout; loc1 here
                    // covers every byte before it except the placeholder.
                    WriteFile.Position = 36;
                    WriteFile.WriteByte((byte)(loc1 >> 8));
                    WriteFile.WriteByte((byte)(loc1 & 0xFF));

                    // Back to the end to append Boost_Vout_74b raw as the final byte, which
                    // readmask reads from Length - 1.
                    WriteFile.Position = WriteFile.Length;

                    WriteFile.WriteByte(Boost_Vout_74b);
                }
                else
                {
                    // Name bytes for the other layout; the pieces written below add up to the 16
                    // bytes readmask decodes, e.g. "FM8P" + "U8" + "3" plus nine zeros for
                    // "FM8PU83", or "83MF&83FF" plus seven zeros.
                    if (chip_id != "83MF&83FF")
                    {
                        WriteFile.WriteByte(Function2.calculation.encode('F', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('F'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('M', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('M'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('8', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('8'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('P', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('P'), loc1);

                    }
                    else if (chip_id == "83MF&83FF")
                    {//此為8386Setting
                        WriteFile.WriteByte(Function2.calculation.encode('8', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('8'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('3', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('3'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('M', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('M'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('F', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('F'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('&', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('&'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('8', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('8'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('3', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('3'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('F', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('F'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('F', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('F'), loc1);
                    }

                    // Middle piece of the name: the 71 family gets its own text, every other chip
                    // but "83MF&83FF" gets "U8"; "83MF&83FF" is already complete.
                    if ((chip_id == "FM8PC71A"))//FM8PC71
                    {
                        WriteFile.WriteByte(Function2.calculation.encode('C', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('C'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('7', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('7'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('1', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('1'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('A', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('A'), loc1);
                    }
                    else if ((chip_id == "FM8PC71AS"))//FM8PC71
                    {
                        WriteFile.WriteByte(Function2.calculation.encode('C', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('C'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('7', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('7'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('1', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('1'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('A', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('A'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('S', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('S'), loc1);
                    }
                    else if ((chip_id == "FM8PC71AM"))//FM8PC71
                    {
                        WriteFile.WriteByte(Function2.calculation.encode('C', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('C'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('7', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('7'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('1', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('1'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('A', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('A'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('M', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('M'), loc1);
                    }
                    else if ((chip_id == "FM8PC712A"))
                    {
                        WriteFile.WriteByte(Function2.calculation.encode('C', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('C'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('7', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('7'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('1', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('1'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('2', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('2'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('A', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('A'), loc1);
                    }
                    else
                    {
                        if (chip_id != "83MF&83FF")
                        {
                            WriteFile.WriteByte(Function2.calculation.encode('U', loc1 + type));
                            loc1 = Function2.calculation.get_check(System.Convert.ToInt32('U'), loc1);
                            WriteFile.WriteByte(Function2.calculation.encode('8', loc1 + type));
                            loc1 = Function2.calculation.get_check(System.Convert.ToInt32('8'), loc1);
                        }
                    }

                    // Suffix following "U8" for the USB family.
                    if ((chip_id == "FM8PU83"))
                    {
                        WriteFile.WriteByte(Function2.calculation.encode('3', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('3'), loc1);
                    }
                    else if ((chip_id == "FM8PU83S"))
                    {
                        WriteFile.WriteByte(Function2.calculation.encode('3', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('3'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('S', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('S'), loc1);
                    }
                    else if ((chip_id == "FM8PU83M"))
                    {
                        WriteFile.WriteByte(Function2.calculation.encode('3', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('3'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('M', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('M'), loc1);
                    }
                    else if ((chip_id == "FM8PU86LV"))
                    {
                        WriteFile.WriteByte(Function2.calculation.encode('6', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('6'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('L', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('L'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('V', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('V'), loc1);
                    }
                    else if ((chip_id == "FM8PU86LK"))
                    {
                        WriteFile.WriteByte(Function2.calculation.encode('6', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('6'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('L', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('L'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('K', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('K'), loc1);
                    }
                    else if ((chip_id == "FM8PU83MP"))
                    {
                        WriteFile.WriteByte(Function2.calculation.encode('3', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('3'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('M', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('M'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('P', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('P'), loc1);
                    }
                    else if ((chip_id == "FM8PU86MF"))
                    {
                        WriteFile.WriteByte(Function2.calculation.encode('6', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('6'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('M', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('M'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('F', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('M'), loc1);
                    }
                    else if ((chip_id == "FM8PU86MP"))
                    {
                        WriteFile.WriteByte(Function2.calculation.encode('6', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('6'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('M', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('M'), loc1);
                        WriteFile.WriteByte(Function2.calculation.encode('P', loc1 + type));
                        loc1 = Function2.calculation.get_check(System.Convert.ToInt32('P'), loc1);
                    }

                    // Zero padding sized so name plus padding is 16 bytes: nine after the
                    // 7-character "FM8PU83", seven after the 9-character names, eight after the
                    // 8-character ones.
                    if (chip_id == "FM8PU83")
                    {
                        for (int i = 0; i < 9; i++)
                        {
                            WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                            loc1 = Function2.calculation.get_check(0, loc1);
                        }
                    }
                    else if ((chip_id == "FM8PU86LV") || (chip_id == "FM8PU86LK") || (chip_id == "FM8PU83MP") || (chip_id == "FM8PU86MF") || (chip_id == "FM8PU86MP") || (chip_id == "83MF&83FF") || (chip_id == "FM8PC712A") || (chip_id == "FM8PC71AS") || (chip_id == "FM8PC71AM"))
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                            loc1 = Function2.calculation.get_check(0, loc1);
                        }
                    }
                    else if ((chip_id == "FM8PC71A") || (chip_id == "FM8PU83S") || (chip_id == "FM8PU83M"))
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                            loc1 = Function2.calculation.get_check(0, loc1);
                        }
                    }

                    // File_ver at 0x10, high byte first.
                    WriteFile.WriteByte(Function2.calculation.encode(((File_ver >> 24) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((File_ver >> 24) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(((File_ver >> 16) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((File_ver >> 16) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(((File_ver >> 8) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((File_ver >> 8) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode((File_ver & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check((File_ver & 0xFF), loc1);

                    // Raw placeholder at 0x14–0x15, kept out of loc1; it is overwritten with the
                    // final loc1 and read by readmask as noh without decoding.
                    for (int i = 0; i < 2; i++)
                        WriteFile.WriteByte((Byte)0);

                    // Factory_ver (two bytes) and work_ver (one) at 0x16–0x18, then seven zeros up
                    // to 0x1F.
                    WriteFile.WriteByte(Function2.calculation.encode(((Factory_ver >> 8) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((Factory_ver >> 8) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode((Factory_ver & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check((Factory_ver & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(work_ver, loc1 + type));
                    loc1 = Function2.calculation.get_check(work_ver, loc1);
                    for (int i = 0; i < 7; i++)
                    {
                        WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                        loc1 = Function2.calculation.get_check(0, loc1);
                    }

                    // compiler_ver at 0x20 and transfer_ver at 0x24, both high byte first.
                    WriteFile.WriteByte(Function2.calculation.encode(((compiler_ver >> 24) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((compiler_ver >> 24) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(((compiler_ver >> 16) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((compiler_ver >> 16) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(((compiler_ver >> 8) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((compiler_ver >> 8) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode((compiler_ver & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check((compiler_ver & 0xFF), loc1);

                    WriteFile.WriteByte(Function2.calculation.encode(((transfer_ver >> 24) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((transfer_ver >> 24) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(((transfer_ver >> 16) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((transfer_ver >> 16) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(((transfer_ver >> 8) & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check(((transfer_ver >> 8) & 0xFF), loc1);
                    WriteFile.WriteByte(Function2.calculation.encode((transfer_ver & 0xFF), loc1 + type));
                    loc1 = Function2.calculation.get_check((transfer_ver & 0xFF & 0xFF), loc1);
                    // With s20130321 at its default false (nothing shown sets it), all eight bytes
                    // at 0x28–0x2F are encoded zeros, keeping the later blocks at the offsets
                    // readmask seeks to.
                    for (int i = 0; i < 8; i++)
                    {
                        if (i == 0)
                        {
                            if (s20130321)
                            {
                            }
                            else
                            {
                                WriteFile.WriteByte(Function2.calculation.encode(0x00, loc1 + type));
                                loc1 = Function2.calculation.get_check(0x00, loc1);
                            }
                        }
                        else
                        {
                            WriteFile.WriteByte(Function2.calculation.encode(0x00, loc1 + type));
                            loc1 = Function2.calculation.get_check(0x00, loc1);
                        }
                    }

                    // Sixteen zeros at 0x30–0x3F, where readmask reads file_config0 and
                    // file_config1, so converted files carry zeros there.
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);


                    for (int i = 0; i < 12; i++)
                    {
                        WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                        loc1 = Function2.calculation.get_check(0, loc1);
                    }



                    // 0x40–0x43 hold 0, 0, 0, 1, making readmask's file_config3 equal 1 on reload
                    // so it takes the configuration from the 0x50 block instead of the zeroed one.
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                    loc1 = Function2.calculation.get_check(0, loc1);
                    WriteFile.WriteByte(Function2.calculation.encode(1, loc1 + type));
                    loc1 = Function2.calculation.get_check(1, loc1);
                    for (int i = 0; i < 12; i++)
                    {
                        WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                        loc1 = Function2.calculation.get_check(0, loc1);
                    }


                    // config0 at 0x50 is adjusted per conversion. For indexes 0 and 4 it keeps
                    // bits 0x301F and sets 0x180: config0 0x4423 becomes 0x0183, written as 0x01
                    // then 0x83.
                    if ((comboBox1.SelectedIndex == 0) || (comboBox1.SelectedIndex == 4))
                    {
                        WriteFile.WriteByte(Function2.calculation.encode((config0 & 0x301F | 0x180) >> 8, loc1 + type));
                        loc1 = Function2.calculation.get_check((config0 & 0x301F | 0x180) >> 8, loc1);
                        WriteFile.WriteByte(Function2.calculation.encode((config0 & 0x301F | 0x180) & 0xFF, loc1 + type));
                        loc1 = Function2.calculation.get_check((config0 & 0x301F | 0x180) & 0xFF, loc1);
                    }
                    else if ((comboBox1.SelectedIndex == 1) || (comboBox1.SelectedIndex == 5))
                    {
                        // Indexes 1 and 5 set 0x360 and clear bit 7: config0 0x00FF becomes
                        // 0x037F.
                        WriteFile.WriteByte(Function2.calculation.encode(((config0 | 0x360) & 0xFF7F) >> 8, loc1 + type));
                        loc1 = Function2.calculation.get_check(((config0 | 0x360) & 0xFF7F) >> 8, loc1);
                        WriteFile.WriteByte(Function2.calculation.encode((config0 | 0x360) & 0xFF7F & 0xFF, loc1 + type));
                        loc1 = Function2.calculation.get_check((config0 | 0x360) & 0xFF7F & 0xFF, loc1);
                    }
                    else
                    {
                        // Every other index writes config0 as read.
                        WriteFile.WriteByte(Function2.calculation.encode((config0 >> 8), loc1 + type));
                        loc1 = Function2.calculation.get_check(config0 >> 8, loc1);
                        WriteFile.WriteByte(Function2.calculation.encode((config0 & 0xFF), loc1 + type));
                        loc1 = Function2.calculation.get_check(config0 & 0xFF, loc1);
                    }
                    if ((comboBox1.SelectedIndex == 0) || (comboBox1.SelectedIndex == 4))
                    {
                        // For indexes 0 and 4 config1 keeps its low four bits and gets 0x1C00 set:
                        // 0x1D09 becomes 0x1C09.
                        WriteFile.WriteByte(Function2.calculation.encode((config1 & 0xF | 0x1C00) >> 8, loc1 + type));
                        loc1 = Function2.calculation.get_check((config1 & 0xF | 0x1C00) >> 8, loc1);
                        WriteFile.WriteByte(Function2.calculation.encode((config1 & 0xF | 0x1C00) & 0xFF, loc1 + type));
                        loc1 = Function2.calculation.get_check((config1 & 0xF | 0x1C00) & 0xFF, loc1);
                    }
                    else
                    {
                        WriteFile.WriteByte(Function2.calculation.encode((config1 >> 8), loc1 + type));
                        loc1 = Function2.calculation.get_check(config1 >> 8, loc1);
                        WriteFile.WriteByte(Function2.calculation.encode((config1 & 0xFF), loc1 + type));
                        loc1 = Function2.calculation.get_check(config1 & 0xFF, loc1);
                    }
                    // For a trailer-marked source, the checksum carried in its header replaces the
                    // one checksum_function computed, so repeated conversions keep the first
                    // value.
                    if (_IsTranCode) org_checksum = _Org_Chs;
                    int NewPosChs = org_checksum;
                    
                    // 28 bytes at 0x54–0x6F. For the four converted targets the first two carry
                    // org_checksum high byte first, which readmask reads back as _Org_Chs once the
                    // trailer marks the file.
                    for (int i = 0; i < 28; i++)
                    {
                        if (chip_id == "FM8PU83S" || chip_id == "FM8PU83M")
                        {
                            if (i == 0)
                            {
                                WriteFile.WriteByte(Function2.calculation.encode((org_checksum >> 8) & 0xff, loc1 + type));
                                loc1 = Function2.calculation.get_check((org_checksum >> 8) & 0xff, loc1);
                            }
                            else if (i == 1)
                            {
                                WriteFile.WriteByte(Function2.calculation.encode((org_checksum >> 0) & 0xff, loc1 + type));
                                loc1 = Function2.calculation.get_check((org_checksum >> 0) & 0xff, loc1);
                            }
                            else
                            {
                                WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                                loc1 = Function2.calculation.get_check(0, loc1);
                            }
                        }
                        else if ((chip_id == "FM8PC71AS") || (chip_id == "FM8PC71AM"))
                        {
                            if (i == 0)
                            {
                                WriteFile.WriteByte(Function2.calculation.encode((org_checksum >> 8) & 0xff, loc1 + type));
                                loc1 = Function2.calculation.get_check((org_checksum >> 8) & 0xff, loc1);
                            }
                            else if (i == 1)
                            {
                                WriteFile.WriteByte(Function2.calculation.encode((org_checksum >> 0) & 0xff, loc1 + type));
                                loc1 = Function2.calculation.get_check((org_checksum >> 0) & 0xff, loc1);
                            }
                            else
                            {
                                WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                                loc1 = Function2.calculation.get_check(0, loc1);
                            }
                        }
                        else
                        {
                            WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                            loc1 = Function2.calculation.get_check(0, loc1);
                        }
                    }


                    // ROM image at 0x70. Indexes 0 and 4 copy 0x1600 bytes (0xB00 words, the
                    // "FM8PU83" ROM) and pad with zero words up to 0x1FE0 bytes, i.e. 0xFF0 words,
                    // the size readmask gives the target.
                    if ((comboBox1.SelectedIndex == 0) || (comboBox1.SelectedIndex == 4))
                    {
                        for (int i = 0; i < 0x1600; i += 2)
                        {
                            WriteFile.WriteByte(Function2.calculation.encode(data[i + 1], loc1 + type));
                            loc1 = Function2.calculation.get_check(data[i + 1], loc1);
                            WriteFile.WriteByte(Function2.calculation.encode(data[i + 0], loc1 + type));
                            loc1 = Function2.calculation.get_check(data[i + 0], loc1);
                        }
                        for (int i = 0x1600; i < 0x1FE0; i += 2)
                        {
                            WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                            loc1 = Function2.calculation.get_check(0, loc1);
                            WriteFile.WriteByte(Function2.calculation.encode(0, loc1 + type));
                            loc1 = Function2.calculation.get_check(0, loc1);
                        }
                    }
                    // Index 2 copies 0x1FE0 bytes, the whole 0xFF0-word ROM of the "FM8PU83S"
                    // source.
                    if (comboBox1.SelectedIndex == 2)
                    {
                        for (int i = 0; i < 0x1FE0; i += 2)
                        {
                            WriteFile.WriteByte(Function2.calculation.encode(data[i + 1], loc1 + type));
                            loc1 = Function2.calculation.get_check(data[i + 1], loc1);
                            WriteFile.WriteByte(Function2.calculation.encode(data[i + 0], loc1 + type));
                            loc1 = Function2.calculation.get_check(data[i + 0], loc1);
                        }
                    }

                    // Indexes 1 and 5 copy 3072 bytes (the 0x600-word source ROM as patched by
                    // Search_sleep) and then all 5088 bytes of AddData; 3072 + 5088 = 0x1FE0
                    // bytes, so the first block begins at word 0x600, the address Search_sleep
                    // builds into the patched words.
                    if ((comboBox1.SelectedIndex == 1) || (comboBox1.SelectedIndex == 5))
                    {
                        for (int i = 0; i < 3072; i += 2)
                        {
                            WriteFile.WriteByte(Function2.calculation.encode(data[i + 1], loc1 + type));
                            loc1 = Function2.calculation.get_check(data[i + 1], loc1);
                            WriteFile.WriteByte(Function2.calculation.encode(data[i + 0], loc1 + type));
                            loc1 = Function2.calculation.get_check(data[i + 0], loc1);
                        }
                        for (int i = 0; i < 5088; i += 2)
                        {
                            WriteFile.WriteByte(Function2.calculation.encode(AddData[i + 1], loc1 + type));
                            loc1 = Function2.calculation.get_check(AddData[i + 1], loc1);
                            WriteFile.WriteByte(Function2.calculation.encode(AddData[i + 0], loc1 + type));
                            loc1 = Function2.calculation.get_check(AddData[i + 0], loc1);
                        }
                    }

                    // Index 3 copies the full 0x1FE0-byte ROM of the "FM8PC71AS" source.
                    if (comboBox1.SelectedIndex == 3)
                    {
                        for (int i = 0; i < 0x1FE0; i += 2)
                        {
                            WriteFile.WriteByte(Function2.calculation.encode(data[i + 1], loc1 + type));
                            loc1 = Function2.calculation.get_check(data[i + 1], loc1);
                            WriteFile.WriteByte(Function2.calculation.encode(data[i + 0], loc1 + type));
                            loc1 = Function2.calculation.get_check(data[i + 0], loc1);
                        }
                    }



                    // Reached only with an index outside 0–5, since chip_id was renamed at the
                    // top.
                    if ((chip_id == "FM8PC71A"))//FM8PC71
                    {
                        for (int i = 0; i < 3072; i += 2)
                        {
                            WriteFile.WriteByte(Function2.calculation.encode(data[i + 1], loc1 + type));
                            loc1 = Function2.calculation.get_check(data[i + 1], loc1);
                            WriteFile.WriteByte(Function2.calculation.encode(data[i + 0], loc1 + type));
                            loc1 = Function2.calculation.get_check(data[i + 0], loc1);
                        }
                    }


                    // Raw tail after the ROM, outside loc1: 30 FlashData bytes or the single
                    // Config_LDO_71 byte, at the spot readmask reads them from.
                    if (chip_id == "FM8PU86MF" || chip_id == "83MF&83FF" || chip_id == "FM8PU86MP" || chip_id == "FM8PU83MP")
                    {
                        for (int i = 0; i < 30; i++)
                            WriteFile.WriteByte(FlashData[i]);
                    }
                    else if (chip_id == "FM8PC71A" || chip_id == "FM8PC712A" || chip_id == "FM8PC71AS" || chip_id == "FM8PC71AM")
                    {
                        WriteFile.WriteByte(Config_LDO_71);
                    }


                    // Six-byte raw trailer for converted targets: '@', two digits, 'T', the target
                    // letter, then '@' when checkBox1 is clear or 'C' when checked. Its leading
                    // '@' is what button1_Click looks for at Length - 6.
                    if (chip_id == "FM8PU83S")
                    {
                        if (checkBox1.Checked == false)
                        {
                            WriteFile.WriteByte((Byte)'@'); WriteFile.WriteByte((Byte)'8'); WriteFile.WriteByte((Byte)'3');
                            WriteFile.WriteByte((Byte)'T'); WriteFile.WriteByte((Byte)'S'); WriteFile.WriteByte((Byte)'@');
                        }
                        else if (checkBox1.Checked == true)
                        {
                            WriteFile.WriteByte((Byte)'@'); WriteFile.WriteByte((Byte)'8'); WriteFile.WriteByte((Byte)'3');
                            WriteFile.WriteByte((Byte)'T'); WriteFile.WriteByte((Byte)'S'); WriteFile.WriteByte((Byte)'C');
                        }
                    }
                    if (chip_id == "FM8PU83M")
                    {
                        if (checkBox1.Checked == false)
                        {
                            WriteFile.WriteByte((Byte)'@'); WriteFile.WriteByte((Byte)'8'); WriteFile.WriteByte((Byte)'3');
                            WriteFile.WriteByte((Byte)'T'); WriteFile.WriteByte((Byte)'M'); WriteFile.WriteByte((Byte)'@');
                        }
                        else if (checkBox1.Checked == true)
                        {
                            WriteFile.WriteByte((Byte)'@'); WriteFile.WriteByte((Byte)'8'); WriteFile.WriteByte((Byte)'3');
                            WriteFile.WriteByte((Byte)'T'); WriteFile.WriteByte((Byte)'M'); WriteFile.WriteByte((Byte)'C');
                        }
                    }

                    if (chip_id == "FM8PC71AS")
                    {
                        if (checkBox1.Checked == false)
                        {
                            WriteFile.WriteByte((Byte)'@'); WriteFile.WriteByte((Byte)'7'); WriteFile.WriteByte((Byte)'1');
                            WriteFile.WriteByte((Byte)'T'); WriteFile.WriteByte((Byte)'S'); WriteFile.WriteByte((Byte)'@');
                        }
                        else if (checkBox1.Checked == true)
                        {
                            WriteFile.WriteByte((Byte)'@'); WriteFile.WriteByte((Byte)'7'); WriteFile.WriteByte((Byte)'1');
                            WriteFile.WriteByte((Byte)'T'); WriteFile.WriteByte((Byte)'S'); WriteFile.WriteByte((Byte)'C');
                        }
                    }
                    if (chip_id == "FM8PC71AM")
                    {
                        if (checkBox1.Checked == false)
                        {
                            WriteFile.WriteByte((Byte)'@'); WriteFile.WriteByte((Byte)'7'); WriteFile.WriteByte((Byte)'1');
                            WriteFile.WriteByte((Byte)'T'); WriteFile.WriteByte((Byte)'M'); WriteFile.WriteByte((Byte)'@');
                        }
                        else if (checkBox1.Checked == true)
                        {
                            WriteFile.WriteByte((Byte)'@'); WriteFile.WriteByte((Byte)'7'); WriteFile.WriteByte((Byte)'1');
                            WriteFile.WriteByte((Byte)'T'); WriteFile.WriteByte((Byte)'M'); WriteFile.WriteByte((Byte)'C');
                        }
                    }

                    // Offset 20 (0x14) is the placeholder after File_ver; it receives loc1, which
                    // covers every encoded byte but not the raw tail or trailer.
                    WriteFile.Position = 20;
                    WriteFile.WriteByte((byte)(loc1 >> 8));
                    WriteFile.WriteByte((byte)(loc1 & 0xFF));
                }
            }
        }


        /// <summary>
        /// Parses an .ftc stream into the form's fields and returns the raw two-byte value from the
        /// header's checksum slot. A file starting with "DO NOT MODIFY!!" is read with a fixed
        /// layout and key 0xE9; any other file is tried against each key in cheack_type until its
        /// first 16 decoded bytes spell a name in all_chip. Each field is decoded with t plus the
        /// key and then folded into t, so a byte can be decoded only after all bytes before it; the
        /// final t becomes checksum. chip_id ends as "" when nothing is recognised.
        /// </summary>
        private int readmask(FileStream ftc_file)
        {
            Byte[] temp = new byte[16];
            String temp_str = "";
            int loc;
            // Cleared first so a failed parse leaves no entries from an earlier file.
            rom_list.Clear();

            int type = 0xffff;
            int offset1 = 0;
            int t = 0xFFFF;
            // Stays 0xffff when no format is recognised, so that is then the return value.
            int noh = 0xffff;
            int header_check = 0;
            int file_config0 = 0;
            int file_config1 = 0;
            int file_config3 = 0;
            int FA71_config4 = 0;
            int FA71_config5 = 0;
            bool tfile_flag = false;
            // Candidate key constants; the index of the one that yields a known name is kept in
            // offset1 and used for the rest of the file.
            int[] cheack_type = new int[] { 0x55, 0xD8, 0x38, 0x97, 0xC9, 0x8D, 0xD9, 0x8C, 0xF7, 0xE2, 0xE3, 0xE4, 0xE5, 0xE6, 0xE7, 0xE8, 0xE9, 0xEA, 0xEC };
            int i = 0, j = 0, o;
            ftc_file.Position = 0;
            // The first 16 bytes are read raw; only the first 15 are compared with the marker
            // text.
            ftc_file.Read(temp, 0, temp.Length);
            for (int h = 0; h < 15; h++)
                temp_str = temp_str + (char)temp[h];
            // The marker picks the layout; without it the file goes to key probing below.
            if (temp_str == "DO NOT MODIFY!!")
                tfile_flag = true;
            else tfile_flag = false;
            if (tfile_flag == true)
            {
                temp_str = "";
                // Offsets 0x10–0x12 are expected to read "FTC"; a mismatch only shows a message
                // and parsing continues.
                ftc_file.Read(temp, 0, 3);
                for (i = 0; i < 3; i++)
                    temp_str = temp_str + (char)temp[i];
                if (temp_str != "FTC")
                {
                    MessageBox.Show("Please Check File", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                temp_str = "";
                ftc_file.Read(temp, 0, 4);
                for (i = 0; i < 4; i++)
                    temp_str = temp_str + (char)temp[i];
                // Offsets 0x13–0x16 select the chip; only "8025" is known, giving chip_id
                // "FM8PC74B" with 0xFF0 ROM words and key 0xE9.
                switch (temp_str)
                {
                    case "8025":
                        type = 0xE9;
                        rom_end = rom_size = 0xFF0;
                        chip_id = "FM8PC74B";
                        break;

                    default:
                        chip_id = "";
                        break;

                }

                // Only a recognised chip continues; otherwise chip_id stays "" and no other field
                // is touched.
                if (chip_id != "")
                {
                    data = new byte[rom_size * 2];
                    org_data = new byte[rom_size * 2];
                    if (chip_id == "")
                    {
                        MessageBox.Show("Please Check File", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    ftc_file.Position = 0;
                    // Re-reads the 32 header bytes from 0 and folds them raw into t, matching
                    // EncodeFile, which writes them plain.
                    for (o = 0; o < 32; o++)
                        t = Function2.calculation.get_check(ftc_file.ReadByte(), t);


                    // File_ver from 0x20, high byte first: decoded bytes 0x00, 0x00, 0x01, 0x02
                    // give 0x00000102.
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    File_ver = loc << 24;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    File_ver |= loc << 16;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    File_ver |= loc << 8;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    File_ver |= loc;
                    t = Function2.calculation.get_check(loc, t);

                    // Jumps over the raw checksum bytes at 0x24–0x25 without folding them;
                    // Factory_ver and work_ver follow.
                    ftc_file.Position = 0x26;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    Factory_ver = loc << 8;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    Factory_ver |= loc;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    work_ver = loc;
                    t = Function2.calculation.get_check(loc, t);

                    for (o = 0; o < 7; o++)
                    {
                        loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                        t = Function2.calculation.get_check(loc, t);
                    }
                    // compiler_ver at 0x30 and transfer_ver at 0x34, both high byte first.
                    ftc_file.Position = 0x30;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    compiler_ver = loc << 24;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    compiler_ver |= loc << 16;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    compiler_ver |= loc << 8;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    compiler_ver |= loc;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    transfer_ver = loc << 24;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    transfer_ver |= loc << 16;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    transfer_ver |= loc << 8;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    transfer_ver |= loc;
                    t = Function2.calculation.get_check(loc, t);
                    for (o = 0; o < 8; o++)
                    {
                        loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                        t = Function2.calculation.get_check(loc, t);
                    }
                    // file_config0 and file_config1 at 0x40; EncodeFile writes zeros here, so for
                    // its output both are 0.
                    ftc_file.Position = 0x40;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    t = Function2.calculation.get_check(loc, t);
                    file_config0 = loc << 8;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    t = Function2.calculation.get_check(loc, t);
                    file_config0 |= loc;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    t = Function2.calculation.get_check(loc, t);
                    file_config1 = loc << 8;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    t = Function2.calculation.get_check(loc, t);
                    file_config1 |= loc;
                    for (o = 0; o < 12; o++)
                    {
                        loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                        t = Function2.calculation.get_check(loc, t);
                    }
                    // file_config3 at 0x50 only decides which block supplies the configuration;
                    // EncodeFile writes 1 here.
                    ftc_file.Position = 0x50;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    t = Function2.calculation.get_check(loc, t);
                    file_config3 = loc << 24;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    t = Function2.calculation.get_check(loc, t);
                    file_config3 |= loc << 16;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    t = Function2.calculation.get_check(loc, t);
                    file_config3 |= loc << 8;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    t = Function2.calculation.get_check(loc, t);
                    file_config3 |= loc;

                    for (o = 0; o < 12; o++)
                    {
                        loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                        t = Function2.calculation.get_check(loc, t);
                    }

                    // Two configuration words at 0x60.
                    ftc_file.Position = 0x60;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    t = Function2.calculation.get_check(loc, t);
                    FA71_config4 = loc << 8;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    t = Function2.calculation.get_check(loc, t);
                    FA71_config4 |= loc;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    t = Function2.calculation.get_check(loc, t);
                    FA71_config5 = loc << 8;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                    t = Function2.calculation.get_check(loc, t);
                    FA71_config5 |= loc;
                    // 28 bytes up to 0x7F; when the trailer flag is on, the first two give
                    // _Org_Chs, high byte then low.
                    for (o = 0; o < 28; o++)
                    {
                        if (_IsTranCode)
                        {
                            if (o == 0)
                            {
                                loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                                _Org_Chs = loc << 8;
                                t = Function2.calculation.get_check(loc, t);
                            }
                            else if (o == 1)
                            {
                                loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                                _Org_Chs += loc;
                                t = Function2.calculation.get_check(loc, t);
                            }
                            else
                            {
                                loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                                t = Function2.calculation.get_check(loc, t);
                            }
                        }
                        else
                        {
                            loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                            t = Function2.calculation.get_check(loc, t);
                        }
                    }

                    // ROM starts at 0x80 in this layout.
                    ftc_file.Position = 0x80;
                    if (rom_list != null)
                        rom_list.Clear();
                    // Per word, the low byte comes first in the file: the first decoded byte goes
                    // to data[i + 1], the second to data[i].
                    for (i = 0; i < rom_size * 2; i += 2)
                    {
                        loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                        t = Function2.calculation.get_check(loc, t);
                        data[i + 1] = (byte)loc; org_data[i + 1] = (byte)loc;
                        loc = Function2.calculation.decode(ftc_file.ReadByte(), t + type);
                        t = Function2.calculation.get_check(loc, t);
                        data[i + 0] = (byte)loc; org_data[i + 0] = (byte)loc;
                        // Stores the inverted word masked to 14 bits: word 0x1234 gives 0x2DCB.
                        rom_list.Add((short)((((short)~((loc << 8) + data[i + 1]))) & 0x3fff));
                    }
                    
                    // The last byte is stored raw and is not folded into t.
                    ftc_file.Position = ftc_file.Length - 1;

                    Boost_Vout_74b = (Byte)ftc_file.ReadByte();
                    // High nibble to sirc_74B, low nibble to Boost_Vout_74b capped at 3: byte 0x27
                    // gives sirc_74B 2 and Boost_Vout_74b 3.
                    sirc_74B = (Byte)(Boost_Vout_74b >> 4);
                    Boost_Vout_74b &= 0xf;
                    if (Boost_Vout_74b > 3)
                        Boost_Vout_74b = 3;

                    // checksum takes t after the last ROM byte; noh is the two raw bytes at 0x24,
                    // high first, e.g. 0x12, 0x34 give 0x1234.
                    ftc_file.Position = 0x24;
                    checksum = t;
                    noh = ftc_file.ReadByte() << 8 | ftc_file.ReadByte();
                    // With file_config3 set, the configuration comes from the 0x60 block and
                    // config0 is built from Boost_Vout_74b: 0x4420 | 3 gives 0x4423, the constant
                    // the other branch uses.
                    if (file_config3 != 0)
                    {
                        config0 = 0x4420 | Boost_Vout_74b;
                        config1 = FA71_config4;
                        config3 = FA71_config5;

                    }
                    else
                    {
                        config0 = 0x4423;
                        config1 = file_config0;
                        config2 = 0x5508;
                        config3 = file_config1;
                    }
                }
            }
            else
            {
                // Tries each key from the start of the file, resetting t each time; decoded zero
                // bytes are dropped, so the padding after a name does not enter the comparison.
                for (j = 0; j < cheack_type.Length; j++)
                {
                    t = 0xFFFF;
                    ftc_file.Position = 0;
                    temp_str = "";
                    for (i = 0; i < 16; i++)
                    {
                        loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[j]);
                        t = Function2.calculation.get_check(loc, t);
                        if (loc != 0)
                            temp_str = temp_str + (char)loc;
                    }
                    // The first key whose result is a listed name wins; header_check keeps t after
                    // the 16 name bytes so the remaining fields continue from it.
                    if (all_chip.Contains(temp_str))
                    {
                        offset1 = j;
                        chip_id = temp_str;
                        header_check = t;
                        break;
                    }
                    else chip_id = "";
                }

                if (chip_id != "")
                {
                    t = header_check;
                    // ROM length in words per chip: "FM8PU83" and "83MF&83FF" 0xB00, "FM8PC71A"
                    // 0x600, "FM8PU83MM" 0x800, the usb_86 chips 0x1800, the other usb_83 and a71
                    // chips 0xFF0.
                    if (usb_83.Contains(chip_id))
                    {
                        if (chip_id == "FM8PU83")
                        {
                            rom_end = rom_size = 0xB00;
                        }
                        else { rom_end = rom_size = 0xFF0; }
                    }
                    else if (usb_86.Contains(chip_id))
                    {
                        rom_end = rom_size = 0x1800;
                    }
                    else if (a71_chip.Contains(chip_id))
                    {
                        if (chip_id == "FM8PC71A")
                        {
                            rom_end = rom_size = 0x600;
                        }
                        else if (chip_id == "FM8PC712A")
                        {
                            rom_end = rom_size = 0xFF0;
                        }
                        else { rom_end = rom_size = 0xFF0; }
                    }
                    else if (chip_id == "FM8PU83MM")
                    {
                        rom_end = rom_size = 0x800;
                    }
                    else if (chip_id == "83MF&83FF")
                    {
                        rom_end = rom_size = 0xB00;

                    }
                    // Arrays take two bytes per word: 0xB00 words give 0x1600 bytes.
                    data = new byte[rom_size * 2];
                    org_data = new byte[rom_size * 2];
                    // File_ver at 0x10, then the raw checksum at 0x14–0x15 into noh without
                    // folding, then Factory_ver and work_ver from 0x16.
                    ftc_file.Position = 0x10;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    File_ver = loc << 24;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    File_ver |= loc << 16;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    File_ver |= loc << 8;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    File_ver |= loc;
                    File_ver = (int)File_ver;
                    noh = ftc_file.ReadByte() << 8 | ftc_file.ReadByte();
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    Factory_ver = loc << 8;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    Factory_ver |= loc;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    work_ver = loc;
                    t = Function2.calculation.get_check(loc, t);
                    for (o = 0; o < 7; o++)
                    {
                        loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                        t = Function2.calculation.get_check(loc, t);
                    }
                    // compiler_ver at 0x20, transfer_ver at 0x24, then eight skipped bytes.
                    ftc_file.Position = 0x20;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    compiler_ver = loc << 24;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    compiler_ver |= loc << 16;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    compiler_ver |= loc << 8;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    compiler_ver |= loc;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    transfer_ver = loc << 24;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    transfer_ver |= loc << 16;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    transfer_ver |= loc << 8;
                    t = Function2.calculation.get_check(loc, t);
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    transfer_ver |= loc;
                    t = Function2.calculation.get_check(loc, t);
                    for (o = 0; o < 8; o++)
                    {
                        loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                        t = Function2.calculation.get_check(loc, t);
                    }

                    // file_config0 and file_config1 at 0x30.
                    ftc_file.Position = 0x30;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    file_config0 = loc << 8;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    file_config0 |= loc;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    file_config1 = loc << 8;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    file_config1 |= loc;
                    for (o = 0; o < 12; o++)
                    {
                        loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                        t = Function2.calculation.get_check(loc, t);
                    }
                    // file_config3 at 0x40 chooses between the 0x30 and 0x50 configuration blocks.
                    ftc_file.Position = 0x40;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    file_config3 = loc << 24;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    file_config3 |= loc << 16;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    file_config3 |= loc << 8;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    file_config3 |= loc;
                    for (o = 0; o < 12; o++)
                    {
                        loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                        t = Function2.calculation.get_check(loc, t);
                    }

                    // Configuration words at 0x50, used when file_config3 is non-zero.
                    ftc_file.Position = 0x50;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    FA71_config4 = loc << 8;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    FA71_config4 |= loc;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    FA71_config5 = loc << 8;
                    loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                    t = Function2.calculation.get_check(loc, t);
                    FA71_config5 |= loc;
                    // Bytes 0x54–0x6F; with the trailer flag set, the first two give _Org_Chs.
                    for (o = 0; o < 28; o++)
                    {
                        if (_IsTranCode)
                        {
                            if (o == 0)
                            {

                                loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                                _Org_Chs = loc << 8;
                                t = Function2.calculation.get_check(loc, t);
                            }
                            else if (o == 1)
                            {
                                loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                                _Org_Chs += loc;
                                t = Function2.calculation.get_check(loc, t);
                            }
                            else
                            {
                                loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                                t = Function2.calculation.get_check(loc, t);
                            }
                        }
                        else
                        {
                            loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                            t = Function2.calculation.get_check(loc, t);
                        }
                    }
                    // ROM starts at 0x70 in this layout.
                    ftc_file.Position = 0x70;
                    // When File_ver is 1 the ROM is stored raw, low byte first, and t folds whole
                    // 16-bit words instead of bytes; rom_list is not filled on this path.
                    if (File_ver == 0x01)
                        for (i = 0; i < rom_size * 2; i += 2)
                        {
                            int low = ftc_file.ReadByte();
                            int high = ftc_file.ReadByte();
                            t = Function2.calculation.get_check(high << 8 | low, t);
                            data[i + 0] = (byte)high; org_data[i + 0] = data[i + 0];
                            data[i + 1] = (byte)low; org_data[i + 1] = data[i + 1];
                        }
                    else
                    {
                        if (rom_list != null)
                            rom_list.Clear();
                        // Encoded ROM, with the same low-then-high order and rom_list entries as
                        // the marker layout.
                        for (i = 0; i < rom_size * 2; i += 2)
                        {
                            loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                            t = Function2.calculation.get_check(loc, t);
                            data[i + 1] = (byte)loc; org_data[i + 1] = (byte)loc;
                            loc = Function2.calculation.decode(ftc_file.ReadByte(), t + cheack_type[offset1]);
                            t = Function2.calculation.get_check(loc, t);
                            data[i + 0] = (byte)loc; org_data[i + 0] = (byte)loc;
                            rom_list.Add((short)((((short)~((loc << 8) + data[i + 1]))) & 0x3fff));
                        }
                        // For these chips the 30 raw bytes right after the ROM go to FlashData,
                        // leaving the stream just past them.
                        if (usb_8386_MFMP.Contains(chip_id) || chip_id == "83MF&83FF")
                        {
                            for (int m = 0; m < 30; m++)
                                FlashData[m] = (Byte)ftc_file.ReadByte();
                            
                        }

                    }

                    // For a71 chips the next raw byte is Config_LDO_71; no FlashData was read
                    // before it, because the two chip lists share no name.
                    if (a71_chip.Contains(chip_id))
                    {
                        if (chip_id != "FM8PC71AS")
                        {
                            Config_LDO_71 = (Byte)ftc_file.ReadByte();
                            // 0xff is taken as an unset byte and replaced with 0x13.
                            if (Config_LDO_71 == 0xff)
                                Config_LDO_71 = 0x13;
                            int virtualDuty = Config_LDO_71 & 0x01;
                            int virtualSpeed = (Config_LDO_71 & 0x0E) >> 1;
                            int biasVoltage = (Config_LDO_71 & 0x30) >> 4;
                            int initialDuty = (Config_LDO_71 & 0xC0) >> 6;
                        }
                        else { Config_LDO_71 = (Byte)ftc_file.ReadByte(); }
                        // config1 first gets 0x1D09 for "FM8PC71A" and "FM8PC71AM"; for "FM8PC71A"
                        // the branch below replaces it, while for "FM8PC71AM" it stays, as that
                        // chip's second word goes to config2.
                        if (chip_id != "FM8PC712A" && chip_id != "FM8PC71AS")
                            config1 = 0x1D09;

                        // A non-zero file_config3 selects the 0x50 block, otherwise the 0x30
                        // block.
                        if (file_config3 != 0)
                        {
                            if ((chip_id != "FM8PC712A") && (chip_id != "FM8PC71A") && (chip_id != "FM8PC71AS"))
                            {
                                config0 = FA71_config4;
                                config2 = FA71_config5;
                            }
                            else
                            {
                                config0 = FA71_config4;
                                config1 = FA71_config5;
                            }

                        }
                        else
                        {
                            if ((chip_id != "FM8PC712A") && (chip_id != "FM8PC71A") && (chip_id != "FM8PC71AS"))
                            {
                                config0 = file_config0;
                                config2 = file_config1;
                            }
                            else
                            {
                                config0 = file_config0;
                                config1 = file_config1;
                            }
                        }
                    }
                    else
                    {
                        // Other chips copy the chosen pair into both config0/config1 and
                        // fconfig0/fconfig1.
                        if (file_config3 != 0)
                        {
                            config0 = FA71_config4;
                            config1 = FA71_config5;
                            fconfig0 = FA71_config4;
                            fconfig1 = FA71_config5;
                        }
                        else
                        {
                            config0 = file_config0;
                            config1 = file_config1;
                            fconfig0 = file_config0;
                            fconfig1 = file_config1;
                        }
                    }
                    // t after the last ROM byte or word becomes checksum; checksum_function may
                    // recompute it afterwards.
                    checksum = t;
                }
            }
            // bodyType is bits 8–9 of config1: 0x0300 gives 3.
            if (chip_id == "FM8PU83")
            {
                bodyType = (config1 & (0x3 << 8)) >> 8;
            }
            // Returns the raw header checksum bytes, or 0xffff when nothing was recognised.
            return noh;
        }

        /// <summary>
        /// Asks for an output name, creates or truncates that file, and writes the conversion with
        /// EncodeFile; for a loaded chip_id of "FM8PC71A" it first patches data and builds AddData.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
            save.Filter = "FTC File(.ftc)|*.ftc";
            if (save.ShowDialog() == DialogResult.OK)
            {
                string file_name = save.FileName;
                System.IO.FileInfo lcs_Fileinfo = new FileInfo(file_name);
                using (FileStream WriteFile = new FileStream(file_name, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {
                    // chip_id holds the loaded name only until the first save, since EncodeFile
                    // renames it to the target; a second save of the same load takes the else
                    // branch with data and AddData as already patched.
                    if (chip_id == "FM8PC71A")
                    {
                        // 0x13E0 (5088) bytes, the amount EncodeFile writes after the 3072-byte
                        // ROM; cleared so room past the built blocks is zero.
                        AddData = new byte[0x13E0];
                        Array.Clear(AddData, 0, 0x13E0);
                        // Search_PXTMLB runs before Search_sleep and both modify data, so the ROM
                        // written differs from org_data, while org_checksum still reflects the ROM
                        // as loaded.
                        Search_PXTMLB();                    
                        // If Search_sleep returns false nothing is encoded and the just-created
                        // file stays empty.
                        if (Search_sleep())
                        {
                            EncodeFile(WriteFile);
                            WriteFile.Close();
                            MessageBox.Show("Save as File ok.");
                        }
                    }
                    else
                    {
                        EncodeFile(WriteFile);
                        WriteFile.Close();
                        MessageBox.Show("Save as File ok.");
                    }
                }
                
            }
        }


       

        /// <summary>
        /// Computes checksum, sum1 and blank_checksum with get_check, each started from 0xFFFF, and
        /// copies checksum to org_checksum for every chip but "FM8PC74B". checksum folds
        /// chip-specific configuration values, then each ROM word as data[i] &lt;&lt; 8 | data[i +
        /// 1] for rom_end words; sum1 folds the ROM words alone; blank_checksum folds rom_end zero
        /// words. It relies on readmask having set chip_id, the config fields, data and rom_end.
        /// </summary>
        private void checksum_function()
        {
            int loc, t, i, temp;
           
            if ((chip_id == "FM8PC71A"))
            {
                loc = 0xFFFF;
                t = 0x0000;
                t = config0;
                loc = Function2.calculation.get_check(t, loc);
                // These masks leave config1 with bits 3–5 clear: 0x1D09 gives 0x1D01.
                t = (config1 & 0xFFCF | 0x8) & 0xFFE7;
                loc = Function2.calculation.get_check(t, loc);
                // Config_LDO_71 bits 4–5 move up to bits 5–6 and bits 0–3 stay: 0x13 gives 0x23.
                t = ((Config_LDO_71 & 0x30) << 1) | (Config_LDO_71 & 0xF);
                loc = Function2.calculation.get_check(t, loc);
                // rom_end * 2 bytes, i.e. rom_end words, with data[i] as the high byte.
                for (i = 0; i < (rom_end * 2); i += 2)
                {
                    t = (data[i] << 8) + data[i + 1];
                    loc = Function2.calculation.get_check(t, loc);
                }
                checksum = loc & 0xFFFF;
                // org_checksum is what EncodeFile stores in the header of converted targets unless
                // a trailer-marked file supplied _Org_Chs.
                org_checksum = checksum;
                loc = 0xFFFF;
                for (i = 0; i < (rom_end * 2); i += 2)
                {
                    t = (data[i] << 8) + data[i + 1];
                    loc = Function2.calculation.get_check(t, loc);
                }
                // Same ROM words without the configuration values in front.
                sum1 = loc & 0xFFFF;
                loc = 0xFFFF;
                for (i = 0; i < (rom_end); i++)
                {
                    t = 0x0000;
                    loc = Function2.calculation.get_check(t, loc);
                }
                // Depends only on rom_end, so every file with the same ROM length gets the same
                // value.
                blank_checksum = loc & 0xFFFF;
            }
            else if ((chip_id == "FM8PC712A") || (chip_id == "FM8PC71AS"))
            {
                // Same steps as above, but config1 is folded unmasked.
                loc = 0xFFFF;
                t = config0;
                loc = Function2.calculation.get_check(t, loc);
                t = config1;
                loc = Function2.calculation.get_check(t, loc);
                t = ((Config_LDO_71 & 0x30) << 1) | (Config_LDO_71 & 0xF);
                loc = Function2.calculation.get_check(t, loc);
                for (i = 0; i < (rom_end * 2); i += 2)
                {
                    t = (data[i] << 8) + data[i + 1];
                    loc = Function2.calculation.get_check(t, loc);
                }
                checksum = loc & 0xFFFF;
                org_checksum = checksum;
                loc = 0xFFFF;
                for (i = 0; i < (rom_end * 2); i += 2)
                {
                    t = (data[i] << 8) + data[i + 1];
                    loc = Function2.calculation.get_check(t, loc);
                }
                sum1 = loc & 0xFFFF;
                loc = 0xFFFF;
                for (i = 0; i < (rom_end); i++)
                {
                    t = 0x0000;
                    loc = Function2.calculation.get_check(t, loc);
                }
                blank_checksum = loc & 0xFFFF;
            }
            else if (chip_id == "FM8PC74B")
            {
                loc = 0xFFFF;
                t = config0;
                loc = Function2.calculation.get_check(t, loc);
                t = config1;
                loc = Function2.calculation.get_check(t, loc);
                t = config3;
                loc = Function2.calculation.get_check(t, loc);
                // sirc_74B and Boost_Vout_74b rejoin as the byte readmask split: 1 and 3 give
                // 0x13.
                t = ((sirc_74B << 4) | Boost_Vout_74b);
                loc = Function2.calculation.get_check(t, loc);
                for (i = 0; i < (rom_end * 2); i += 2)
                {
                    t = (data[i] << 8) + data[i + 1];
                    loc = Function2.calculation.get_check(t, loc);
                }
                // org_checksum is not updated for this chip.
                checksum = loc & 0xFFFF;
                loc = 0xFFFF;
                for (i = 0; i < (rom_end * 2); i += 2)
                {
                    t = (data[i] << 8) + data[i + 1];
                    loc = Function2.calculation.get_check(t, loc);
                }
                sum1 = loc & 0xFFFF;
                loc = 0xFFFF;
                for (i = 0; i < (rom_end); i++)
                {
                    temp = 0x0000;
                    loc = Function2.calculation.get_check(temp, loc);
                }
                blank_checksum = loc & 0xFFFF;
            }
            else
            {
                loc = 0xFFFF;
                t = 0x0000;
                // config0 gets 0xF80 set for these chips (0x0003 gives 0x0F83); "FM8PU83S" keeps
                // only bits 0x301F; the rest use config0 unchanged.
                if (chip_id == "FM8PU86LV" || chip_id == "FM8PU83" || chip_id == "FM8PU86LK" || chip_id == "83MF&83FF")
                {
                    t = config0 | 0xF80;
                    loc = Function2.calculation.get_check(t, loc);
                }
                else if (chip_id == "FM8PU83S")
                {
                    t = config0 & 0x301F;
                    loc = Function2.calculation.get_check(t, loc);
                }
                else
                {
                    t = config0;
                    loc = Function2.calculation.get_check(t, loc);
                }
                if (usb_86.Contains(chip_id))
                {
                    // usb_86 chips set bit 10 of config1, "FM8PU83S" keeps bits 0x1C0F, the rest
                    // use config1 unchanged.
                    t = config1 | (1 << 10);
                    loc = Function2.calculation.get_check(t, loc);
                }
                else if (chip_id == "FM8PU83S")
                {
                    t = config1 & 0x1C0F;
                    loc = Function2.calculation.get_check(t, loc);
                }
                else
                {
                    t = config1;
                    loc = Function2.calculation.get_check(t, loc);
                }
                for (i = 0; i < (rom_end * 2); i += 2)
                {
                    t = (data[i] << 8) + data[i + 1];
                    loc = Function2.calculation.get_check(t, loc);
                }
                checksum = loc & 0xFFFF;
                org_checksum = checksum;


                // ROM-only sum, as in the other branches.
                loc = 0xFFFF;
                for (i = 0; i < (rom_end * 2); i += 2)
                {
                    t = (data[i] << 8) + data[i + 1];
                    loc = Function2.calculation.get_check(t, loc);
                }
                sum1 = loc & 0xFFFF;
                loc = 0xFFFF;
                for (i = 0; i < (rom_end); i++)
                {
                    t = 0x0000;
                    loc = Function2.calculation.get_check(t, loc);
                }
                blank_checksum = loc & 0xFFFF;
            }
        }

        /// <summary>
        /// Finds every ROM word equal to 0x0003 in the first 0x600 words. For the k-th match it
        /// writes a 10-word block into AddData at byte k * 20 and replaces the matched word in data
        /// with a word built from 0x18 and that block's word address 0x600 + k * 10; the block's
        /// last word is built the same way from the address after the match. Returns false with a
        /// message for 103 or more matches, true otherwise, including when there are none.
        /// </summary>
        private bool Search_sleep()
        {
            int indx = 0, i, loc, temp;
            Sleep_adr_return_list.Clear();
            // 0xC00 bytes is the 0x600-word ROM of "FM8PC71A"; data[i] is the high byte, so a
            // match has high byte 0 and low byte 3.
            for (i = 0x0; i < 0xC00; i += 2)
            {
                if (data[i] == 0 & data[i + 1] == 0x3)
                {
                    Sleep_adr_return_list.Add((short)((i / 2)));
                    indx++;
                }
            }


            // Up to 102 blocks of 20 bytes (2040 bytes) fit inside the 5088-byte AddData.
            if ((indx != 0) && (indx < 103))
            {
                for (i = 0; i < indx; i++)
                {
                    // Eighteen fixed bytes start each block.
                    AddData[(i * 20)] = 0x00;
                    AddData[(i * 20) + 1] = 0xB9;
                    AddData[(i * 20) + 2] = 0x01;
                    AddData[(i * 20) + 3] = 0x48;
                    AddData[(i * 20) + 4] = 0x35;
                    AddData[(i * 20) + 5] = 0xFB;
                    AddData[(i * 20) + 6] = 0x00;
                    AddData[(i * 20) + 7] = 0x08;
                    AddData[(i * 20) + 8] = 0x01;
                    AddData[(i * 20) + 9] = 0x49;
                    AddData[(i * 20) + 10] = 0x33;
                    AddData[(i * 20) + 11] = 0x04;
                    AddData[(i * 20) + 12] = 0x00;
                    AddData[(i * 20) + 13] = 0x09;
                    AddData[(i * 20) + 14] = 0x00;
                    AddData[(i * 20) + 15] = 0x03;
                    AddData[(i * 20) + 16] = 0x03;
                    AddData[(i * 20) + 17] = 0x39;
                    // loc is the word address after the match, combined with 0x18 in the block's
                    // last word: a match at word 0x100 gives bytes 0x19, 0x01.
                    loc = Sleep_adr_return_list[i] + 1;
                    AddData[(i * 20) + 18] = (byte)(0x18 | ((loc >> 8)) & 0xFF);
                    AddData[(i * 20) + 19] = (byte)(loc & 0xFF);
                    // temp is the block's word address once AddData follows the 0x600-word ROM:
                    // block 0 sits at 0x600, block 1 at 0x60A. For block 0 the matched word
                    // becomes bytes 0x1E, 0x00.
                    temp = 0x600 + (i * 0xA);
                    loc--;
                    data[loc * 2 + 0] = (byte)(0x18 | (temp >> 8));
                    data[loc * 2 + 1] = (byte)(temp & 0xFF);
                }
            }
            else if (indx > 0x1C)
            {
                // Only 103 or more matches get here, since 1 to 102 take the branch above and 0
                // fails this test; the caller then writes nothing.
                MessageBox.Show("Error.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Scans the first 0x600 ROM words and sets to 0 any word whose value is 150, 155, 160 or
        /// 165 (high byte 0), changing data in place before Search_sleep runs.
        /// </summary>
        private void Search_PXTMLB()
        {
            for (int loc = 0x00; loc < 0xC00; loc += 2)
            {
                if (data[loc] == 0 & data[loc + 1] == 150)
                {
                    data[loc + 1] = 0;
                }
                else
                    if (data[loc] == 0 & data[loc + 1] == 155)
                {
                    data[loc + 1] = 0;
                }
                else
                    if (data[loc] == 0 & data[loc + 1] == 160)
                {
                    data[loc + 1] = 0;
                }
                else
                    if (data[loc] == 0 & data[loc + 1] == 165)
                {
                    data[loc + 1] = 0;
                }
            }
        }

        /// <summary>
        /// Any conversion change invalidates the loaded file: chip_id is cleared and Save is
        /// disabled until a file is loaded again.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

            chip_id = "";
            label1.Text = "please select File";
            button2.Enabled = false;
            checkBox1.Enabled = false;

        }
        /// <summary>
        /// Raised for both check and uncheck; only the newly checked button refills the list.
        /// Setting SelectedIndex raises comboBox_ChipName_IndexChanged, which sets comboBox1's
        /// index and, if that changes it, clears the loaded file.
        /// </summary>
        private void radioButton_USB_Changed(object sender, EventArgs e)
        {             
            if (radioButton_USB.Checked)
            {
                comboBox_ChipName.Items.Clear();
                comboBox_ChipName.Items.Add("FM8PU83 -> FM8PU83S");
                comboBox_ChipName.Items.Add("FM8PU83S -> FM8PU83M");
                comboBox_ChipName.Items.Add("FM8PU83 -> FM8PU83M");
                comboBox_ChipName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The ADC list offers one conversion, which maps to comboBox1 index 3.
        /// </summary>
        private void radioButton_ADC_Changed(object sender, EventArgs e)
        {
            if (radioButton_ADC.Checked)
            {
                comboBox_ChipName.Items.Clear();
                
                comboBox_ChipName.Items.Add("FM8PC71AS -> FM8PC71AM");
                comboBox_ChipName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Maps the chosen text to comboBox1's index, whose order EncodeFile and button1_Click
        /// depend on; text not listed leaves the index unchanged.
        /// </summary>
        private void comboBox_ChipName_IndexChanged(object sender, EventArgs e)
        {
            if (comboBox_ChipName.Text == "FM8PU83 -> FM8PU83S") comboBox1.SelectedIndex = 0;
            else if (comboBox_ChipName.Text == "FM8PC71A -> FM8PC71AS") comboBox1.SelectedIndex = 1;
            else if (comboBox_ChipName.Text == "FM8PU83S -> FM8PU83M") comboBox1.SelectedIndex = 2;
            else if (comboBox_ChipName.Text == "FM8PC71AS -> FM8PC71AM") comboBox1.SelectedIndex = 3;
            else if (comboBox_ChipName.Text == "FM8PU83 -> FM8PU83M") comboBox1.SelectedIndex = 4;
            else if (comboBox_ChipName.Text == "FM8PC71A -> FM8PC71AM") comboBox1.SelectedIndex = 5;
        }
    }
}
