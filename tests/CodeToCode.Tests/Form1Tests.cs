/*
 * Drives Form1's private file handling through reflection, building synthetic .ftc images and
 * checking what the conversions write. Ftc encodes each byte under a chained key: the running
 * check starts at 0xFFFF and advances through calculation.get_check after each value, with the
 * file type added to form the key. Decode replays the same chain on an output. Convert follows the
 * UI order of readmask, checksum_function and EncodeFile, passing data through temp files. Tests
 * then read form fields such as chip_id, checksum and org_checksum, and some reuse one form so
 * that the combo box selection chooses each conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Function2;
using Xunit;

namespace CodeToCode.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Config words placed big-endian at 0x30 of every synthetic input; the ADC test expects
        /// them unchanged at 0x50 of the output.
        /// </summary>
        const int Config0 = 0x2F5A, Config1 = 0x03A7;

        /// <summary>
        /// Finds instance fields of either visibility, so controls and private state can be read or
        /// set.
        /// </summary>
        static FieldInfo Field(string name) =>
            typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        static T Get<T>(Form1 form, string name) => (T)Field(name).GetValue(form);

        /// <summary>
        /// Looks up non-public instance methods only; Invoke wraps any exception the method throws
        /// in a TargetInvocationException.
        /// </summary>
        static void Call(Form1 form, string name, params object[] args) =>
            typeof(Form1).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);

        /// <summary>
        /// Deterministic 14-bit ROM word per address, e.g. Rom(0) = 0x1D and Rom(1) = 0x2B7 + 0x1D
        /// = 0x2D4, so ROM contents can be checked word by word.
        /// </summary>
        static int Rom(int word) => (word * 0x2B7 + 0x1D) & 0x3FFF;

        // An .ftc in the layout that readmask reads on its encoded path.
        static byte[] Ftc(string chip, int type, int words, bool ldo)
        {
            var file = new List<byte>();
            // Running check shared by every encoded byte; each byte's key is t + type, so the same
            // values encode differently per type.
            int t = 0xFFFF;
            // Encodes v, then folds the plain value into t, so every later byte depends on all
            // earlier ones.
            Action<int> put = v => { file.Add(calculation.encode(v, t + type)); t = calculation.get_check(v, t); };
            // Chip name padded with NULs to exactly 16 bytes, which Header drops again.
            foreach (char c in chip.PadRight(16, '\0')) put(c);
            foreach (int v in new[] { 0, 0, 0, 2 }) put(v);
            // Bytes 0x14 and 0x15 are written raw and leave t unchanged; Decode skips them too,
            // and a converted file holds its checksum there.
            file.Add(0x12); file.Add(0x34);
            foreach (int v in new[] { 0x01, 0x02, 0x03 }) put(v);
            while (file.Count < 0x20) put(0);
            foreach (int v in new[] { 0x81, 0, 1, 5, 0, 0, 2, 1 }) put(v);
            while (file.Count < 0x30) put(0);
            // Config words go high byte first at 0x30..0x33.
            foreach (int v in new[] { Config0 >> 8, Config0 & 0xFF, Config1 >> 8, Config1 & 0xFF }) put(v);
            while (file.Count < 0x70) put(0);
            // ROM starts at 0x70, low byte first; for 0xB00 words the file ends at 0x70 + 0x1600 =
            // 0x1670.
            for (int w = 0; w < words; w++) { put(Rom(w) & 0xFF); put(Rom(w) >> 8); }
            // Optional trailing byte 0x25 is raw, outside the chain; the ADC test expects it at
            // 0x2050 of the output.
            if (ldo) file.Add(0x25);
            return file.ToArray();
        }

        // The decoded bytes of an output's chain up to the end of its 0xFF0 ROM words.
        static int[] Decode(byte[] file, int type)
        {
            // 0x2050 = 0x70 header bytes plus 0xFF0 two-byte words (0x1FE0), so the chain ends
            // where the tail and any LDO byte begin.
            var values = new int[0x2050];
            int t = 0xFFFF;
            for (int i = 0; i < values.Length; i++)
            {
                // Raw checksum bytes stay zero and do not advance t, matching how Ftc wrote them.
                if (i == 0x14 || i == 0x15) continue;
                values[i] = calculation.decode(file[i], t + type);
                t = calculation.get_check(values[i], t);
            }
            return values;
        }

        /// <summary>
        /// Drops the NUL padding so a 16-byte name compares to a plain string.
        /// </summary>
        static string Header(int[] d) => new string(d.Take(16).Where(v => v != 0).Select(v => (char)v).ToArray());
        /// <summary>
        /// Big-endian word, the order in which configs and the carried checksum are stored.
        /// </summary>
        static int Word(int[] d, int at) => d[at] << 8 | d[at + 1];
        /// <summary>
        /// ROM words are little-endian from 0x70, the reverse of Word.
        /// </summary>
        static IEnumerable<int> RomWords(int[] d, int count) => Enumerable.Range(0, count).Select(w => d[0x71 + 2 * w] << 8 | d[0x70 + 2 * w]);
        /// <summary>
        /// Last six bytes as characters, the marker a conversion appends.
        /// </summary>
        static string Tail(byte[] file) => new string(file.Skip(file.Length - 6).Select(b => (char)b).ToArray());

        static void Read(Form1 form, byte[] input)
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, input);
            // Marks the input as already converted when its sixth-from-last byte is '@', the first
            // character of tails like "@83TSC".
            Field("_IsTranCode").SetValue(form, input[input.Length - 6] == '@');
            // The stream is disposed before File.Delete, so the temp file is no longer open when
            // it is removed.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                Call(form, "readmask", stream);
            File.Delete(path);
        }

        // Load File then Save as..., just behind their file dialogs.
        static byte[] Convert(Form1 form, byte[] input)
        {
            Read(form, input);
            // Runs between reading and encoding, as the UI does; tests read org_checksum and
            // checksum afterwards.
            Call(form, "checksum_function");
            string path = Path.GetTempFileName();
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                Call(form, "EncodeFile", stream);
            // Read only after the using block has closed the writer, so every written byte is in
            // the file.
            byte[] output = File.ReadAllBytes(path);
            File.Delete(path);
            return output;
        }

        [Fact]
        public void StartShowsTheUsbConversionsWithTheFirstSelected()
        {
            var form = new Form1();
            Assert.Equal("Code Convert 2.1-0", form.Text);
            Assert.True(Get<RadioButton>(form, "radioButton_USB").Checked);
            var chips = Get<ComboBox>(form, "comboBox_ChipName");
            // USB mode lists three conversions, the third doing the first two in one step.
            Assert.Equal(new[] { "FM8PU83 -> FM8PU83S", "FM8PU83S -> FM8PU83M", "FM8PU83 -> FM8PU83M" }, chips.Items.Cast<string>());
            Assert.Equal("FM8PU83 -> FM8PU83S", chips.Text);
            Assert.Equal("please select File", Get<Label>(form, "label1").Text);
            Assert.False(Get<Button>(form, "button2").Enabled);
        }

        [Fact]
        public void Fm8pu83ToFm8pu83sKeepsRomAndMasksConfigs()
        {
            var form = new Form1();
            byte[] output = Convert(form, Ftc("FM8PU83", 0xD8, 0xB00, false));
            // Checksum of the source taken during conversion; the output must carry it at 0x54.
            int sourceChecksum = form.org_checksum;
            // Output is encoded under type 0xD9, not the input's 0xD8.
            int[] d = Decode(output, 0xD9);

            Assert.Equal("FM8PU83S", Header(d));
            // Both config words differ from Config0 and Config1 in the output.
            Assert.Equal(0x219A, Word(d, 0x50));
            Assert.Equal(0x1C07, Word(d, 0x52));
            Assert.Equal(sourceChecksum, Word(d, 0x54));
            // All 0xFF0 words are written: the 0xB00 source words unchanged and the rest zero.
            Assert.Equal(Enumerable.Range(0, 0xFF0).Select(w => w < 0xB00 ? Rom(w) : 0), RomWords(d, 0xFF0));
            Assert.Equal("@83TSC", Tail(output));
            // 0x2050 chained bytes plus the six-byte tail, with no LDO byte.
            Assert.Equal(0x2050 + 6, output.Length);

            // Reading the output back sets _IsTranCode through its '@' tail, and the checksum
            // found must equal raw bytes 20 and 21.
            Read(form, output);
            Assert.Equal(form.checksum, output[20] << 8 | output[21]);
        }

        [Fact]
        public void Fm8pu83sToFm8pu83mCarriesTheFirstChecksumAndMatchesTheDirectConversion()
        {
            var form = new Form1();
            byte[] source = Ftc("FM8PU83", 0xD8, 0xB00, false);
            byte[] s = Convert(form, source);
            // Captured from the first conversion; the second must carry this value through.
            int firstChecksum = form.org_checksum;
            var chips = Get<ComboBox>(form, "comboBox_ChipName");

            // Second conversion, fed the first's output, which Read flags as converted.
            chips.SelectedIndex = 1;
            byte[] m = Convert(form, s);
            int[] d = Decode(m, 0xD9);
            Assert.Equal("FM8PU83M", Header(d));
            // Both config words pass through from the intermediate file unchanged.
            Assert.Equal(Decode(s, 0xD9).Skip(0x50).Take(4), d.Skip(0x50).Take(4));
            Assert.Equal(firstChecksum, Word(d, 0x54));
            Assert.Equal(Enumerable.Range(0, 0xB00).Select(Rom), RomWords(d, 0xB00));
            Assert.Equal("@83TMC", Tail(m));

            // The direct conversion from the original source must give the same bytes as the two
            // steps.
            chips.SelectedIndex = 2;
            Assert.Equal(m, Convert(form, source));
        }

        [Fact]
        public void Fm8pc71asToFm8pc71amKeepsConfigsRomAndLdo()
        {
            var form = new Form1();
            // ADC replaces the list with its single conversion, which the Convert below uses.
            Get<RadioButton>(form, "radioButton_ADC").Checked = true;
            byte[] output = Convert(form, Ftc("FM8PC71AS", 0xEC, 0xFF0, true));
            // Input and output share type 0xEC here.
            int[] d = Decode(output, 0xEC);

            Assert.Equal("FM8PC71AM", Header(d));
            Assert.Equal(Config0, Word(d, 0x50));
            Assert.Equal(Config1, Word(d, 0x52));
            // A full 0xFF0-word source is copied without padding.
            Assert.Equal(Enumerable.Range(0, 0xFF0).Select(Rom), RomWords(d, 0xFF0));
            // The raw 0x25 byte follows the chained data, just before the tail.
            Assert.Equal(0x25, output[0x2050]);
            Assert.Equal("@71TMC", Tail(output));
        }

        [Fact]
        public void WrongFilesNameTheirChipOrNone()
        {
            var form = new Form1();
            Read(form, Ftc("FM8PC71AS", 0xEC, 0xFF0, true));
            Assert.Equal("FM8PC71AS", Get<string>(form, "chip_id"));

            // Random bytes from a fixed seed keep the result repeatable; no name is found, so
            // chip_id ends empty.
            var noise = new byte[0x2100];
            new Random(7).NextBytes(noise);
            Read(form, noise);
            Assert.Equal("", Get<string>(form, "chip_id"));
        }

        [Fact]
        public void ChoosingAdcListsItsConversionAndClearsALoadedFile()
        {
            var form = new Form1();
            Read(form, Ftc("FM8PU83", 0xD8, 0xB00, false));
            // Simulates a loaded file so the reset on mode change can be seen.
            Get<Label>(form, "label1").Text = "rom.ftc";
            Get<Button>(form, "button2").Enabled = true;

            Get<RadioButton>(form, "radioButton_ADC").Checked = true;
            Assert.Equal(new[] { "FM8PC71AS -> FM8PC71AM" }, Get<ComboBox>(form, "comboBox_ChipName").Items.Cast<string>());
            Assert.Equal("", Get<string>(form, "chip_id"));
            Assert.Equal("please select File", Get<Label>(form, "label1").Text);
            Assert.False(Get<Button>(form, "button2").Enabled);
        }
    }
}
