using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Image_Converter
{
    /// <summary>
    /// Writes the font of a character panel, every page of it, as C text or as binary files.
    /// Both hold the same data: the 16-bit part (number of characters, then the code of each
    /// character) and the 8-bit part (height, baseline, then for each character its width and
    /// bitmap). A binary file is the 16-bit part in the file's byte order followed by the 8-bit
    /// part; the C text describes its own layout in a comment.
    /// </summary>
    public class FontTextOutput
    {
        #region + + + VARIABLES + + +

        public string SourceFilePath;
        public string HeaderFilePath;
        public string SourceFileViewPath;
        public string HeaderFileViewPath;
        public string SourceBinLitFilePath;
        public string SourceBinBigFilePath;
        public string binFileOutputPath;
        public string Output8bitType = "Byte";
        public string Output16bitType = "Word";
        /// <summary>
        /// 1 little endian, 2 big endian, 3 both (binary only).
        /// </summary>
        public int SetFontEndianism = 1;
        public bool binaryOutput = false;

        // C output inputs, set by the convert handler.
        public string ArrayName;
        public bool WriteInFiles = false;
        public bool Compression = false;
        // The chosen script's code page, as GetFontScript gives it; set by both convert handlers.
        public string CodePage;

        // Code and bitmap of every character, read from the panel.
        private List<int> codes = new List<int>();
        private List<Bitmap> glyphs = new List<Bitmap>();

        public bool SetBinaryOutput
        {
            set
            {
                binaryOutput = value;
            }
        }
        #endregion

        //===============================================================================

        #region + + + OUTPUT + + +

        /// <summary>
        /// Binary: the .d4l file for endianism 1 or 3, the .d4b file for 2 or 3. C: the font is
        /// appended to the .c and declared before the final #endif of the .h, in the user's files
        /// or the preview pair, whose header is created when missing. Returns false on an error.
        /// </summary>
        public bool ExecuteFontTextOutput(FontCharactersControl charPanel)
        {
            try
            {
                ReadGlyphs(charPanel);
                if (binaryOutput)
                {
                    if (SetFontEndianism != 2)
                        WriteBinary(SourceBinLitFilePath, charPanel.BaseLine, false);
                    if (SetFontEndianism != 1)
                        WriteBinary(SourceBinBigFilePath, charPanel.BaseLine, true);
                }
                else
                    WriteC(charPanel);
                return true;
            }
            catch
            {
                MessageBox.Show("Error - Writting font data to file failed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Reads every page. The page on show is taken as it is, with the user's edits; the others
        /// are drawn by stepping comboPageUni. A code-page character's code is its place in
        /// CodePage plus 32, as the panel shows it.
        /// </summary>
        private void ReadGlyphs(FontCharactersControl panel)
        {
            string table = panel.IsUnicode ? null : CodePage;
            int shown = Math.Max(panel.comboPageUni.SelectedIndex, 0);
            FontCharacter[] shownPage = (FontCharacter[])panel.CharObjectArray.Clone();
            int pages = panel.NeedUnicodePages ? panel.comboPageUni.Items.Count : 1;

            codes.Clear();
            glyphs.Clear();
            for (int page = 0; page < pages; page++)
            {
                if (page != shown)
                    panel.comboPageUni.SelectedIndex = page;
                FontCharacter[] chars = (page == shown) ? shownPage : panel.CharObjectArray;
                for (int i = 0; i < PageLength(panel, page); i++)
                {
                    codes.Add(table == null ? chars[i].charVal : table.IndexOf(chars[i].charVal) + 32);
                    glyphs.Add(chars[i].CharBitmap);
                }
            }
        }

        /// <summary>
        /// A custom page holds its slot of customUnicodeStringArray; other pages fill the array,
        /// but for the last one, which holds what is left of the table.
        /// </summary>
        private int PageLength(FontCharactersControl panel, int page)
        {
            if (panel.isUnicodeCustom)
                foreach (string slot in panel.customUnicodeStringArray)
                    if (slot != null && page-- == 0)
                        return slot.Length;
            return Math.Min(panel.CharObjectArray.Length, panel.controlCharArray.Length - page * panel.CharObjectArray.Length);
        }

        /// <summary>
        /// The one data writer, for C and binary. words gets the 16-bit part, rows the 8-bit part:
        /// the height and baseline, then one row per character with its width and bitmap. The
        /// bitmap has height rows of width pixels, top row first, ink = 1; the first pixel of a
        /// byte is bit 7 in big endian and bit 0 in little endian; without compression every row
        /// starts on a new byte, with it the rows follow each other bit by bit.
        /// </summary>
        private void WriteFontData(int baseLine, bool bigEndian, List<int> words, List<List<byte>> rows)
        {
            int height = 0;
            foreach (Bitmap glyph in glyphs)
                height = Math.Max(height, glyph.Height);

            words.Add(codes.Count);
            words.AddRange(codes);
            rows.Add(new List<byte> { (byte)height, (byte)baseLine });
            foreach (Bitmap glyph in glyphs)
            {
                List<byte> row = new List<byte> { (byte)glyph.Width };
                int bit = 0;
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < glyph.Width; x++, bit++)
                    {
                        if (bit % 8 == 0)
                            row.Add(0);
                        // Ink is a weighted grey below 128, the test of FontGridControl.SetData.
                        // Rows below a shorter bitmap stay empty.
                        Color c = (y < glyph.Height) ? glyph.GetPixel(x, y) : Color.White;
                        if ((byte)(c.R * 0.299) + (byte)(c.G * 0.587) + (byte)(c.B * 0.114) < 128)
                            row[row.Count - 1] |= (byte)(bigEndian ? 0x80 >> (bit % 8) : 1 << (bit % 8));
                    }
                    if (!Compression)
                        bit = 0;
                }
                rows.Add(row);
            }
        }

        private void WriteBinary(string path, int baseLine, bool bigEndian)
        {
            List<int> words = new List<int>();
            List<List<byte>> rows = new List<List<byte>>();
            WriteFontData(baseLine, bigEndian, words, rows);

            using (FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                foreach (int word in words)
                {
                    byte[] pair = bigEndian ? new byte[] { (byte)(word >> 8), (byte)word } : new byte[] { (byte)word, (byte)(word >> 8) };
                    file.Write(pair, 0, 2);
                }
                foreach (List<byte> row in rows)
                    file.Write(row.ToArray(), 0, row.Count);
            }
        }

        /// <summary>
        /// Appends NAME_codes[] (16-bit type) and NAME[] (8-bit type) to the .c and declares them
        /// before the final #endif of the .h. The byte order of SetFontEndianism (1 little, 2
        /// big) sets the bit order of the bitmap bytes.
        /// </summary>
        private void WriteC(FontCharactersControl panel)
        {
            string cPath = WriteInFiles ? SourceFilePath : SourceFileViewPath;
            string hPath = WriteInFiles ? HeaderFilePath : HeaderFileViewPath;
            bool bigEndian = SetFontEndianism == 2;
            List<int> words = new List<int>();
            List<List<byte>> rows = new List<List<byte>>();
            WriteFontData(panel.BaseLine, bigEndian, words, rows);

            StringBuilder c = new StringBuilder();
            c.Append("\r\n/******************************************************************************\r\n");
            c.Append("* Font " + panel.UserFont.Name + ", " + panel.UserFont.SizeInPoints + " pt, " + panel.UserFont.Style + ", ");
            c.Append((panel.IsUnicode ? "Unicode" : ("code page " + panel.GdiCharSet).Trim()) + ", " + codes.Count + " characters\r\n");
            c.Append("* " + ArrayName + "_codes[]: number of characters, then the code of each character.\r\n");
            c.Append("* " + ArrayName + "[]: height, baseline, then for each character its width and its\r\n");
            c.Append("*   bitmap: height rows of width pixels, top row first, 1 = ink, first pixel in\r\n");
            c.Append("*   bit " + (bigEndian ? "7 (big endian)" : "0 (little endian)"));
            c.Append(Compression ? ", rows packed bit by bit (compression on).\r\n" : ", each row starting on a new byte (compression off).\r\n");
            c.Append("******************************************************************************/\r\n");

            c.Append("const " + Output16bitType + " " + ArrayName + "_codes[] = {\r\n");
            for (int i = 0; i < words.Count; i++)
                c.Append((i % 8 == 0 ? "    " : " ") + String.Format("0x{0:X4},", words[i]) + (i % 8 == 7 || i == words.Count - 1 ? "\r\n" : ""));
            c.Append("};\r\n");

            c.Append("const " + Output8bitType + " " + ArrayName + "[] = {\r\n");
            for (int i = 0; i < rows.Count; i++)
            {
                c.Append(i == 0 ? "   " : String.Format("    /* 0x{0:X4} */", codes[i - 1]));
                foreach (byte b in rows[i])
                    c.Append(String.Format(" 0x{0:X2},", b));
                c.Append("\r\n");
            }
            c.Append("};\r\n");

            if (!File.Exists(hPath))
                File.WriteAllText(hPath, "#ifndef __FILENAME_H\r\n#define __FILENAME_H\r\n\r\n#endif");
            string h = File.ReadAllText(hPath);
            int end = h.LastIndexOf("#endif");
            h = h.Insert(end < 0 ? h.Length : end, "extern const " + Output16bitType + " " + ArrayName + "_codes[];\r\n" +
                "extern const " + Output8bitType + " " + ArrayName + "[];\r\n");
            File.WriteAllText(hPath, h);
            File.AppendAllText(cPath, c.ToString());
        }
        #endregion
    }
}
