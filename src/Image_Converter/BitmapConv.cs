using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Image_Converter
{
    /// <summary>
    /// One loaded picture: its bitmaps, the conversion settings the form stores on it, and the
    /// converted pixels, which it writes as C arrays into a .c/.h pair or as a raw binary file.
    /// </summary>
    public class BitmapConv
    {
        /// <summary>
        /// The com_ConvMode indices. The names are old: 0 is colour and 1 is grayscale.
        /// </summary>
        public enum ConvMode
        {
            RGB565 = 0,
            RGB332 = 1,
            MONOCHROM = 2,
            INDEXED = 3
        }

        #region Settings
        // Combo indices and values that the form stores here and reads back on a tab switch.
        public int convertMode;
        public int colorMode;
        public int paletteMode;
        /// <summary>listColors index: index n means 256 >> n colours.</summary>
        public int numOfPaletteColors;
        /// <summary>true: palette entries use the 16-bit type, false: the 8-bit type.</summary>
        public bool colorDataType = true;
        /// <summary>C type name of the palette entries.</summary>
        public string colorTableRep;
        /// <summary>true: data elements use the 16-bit type, false: the 8-bit type.</summary>
        public bool OutdataType = true;
        /// <summary>C type name of the data elements.</summary>
        public string OutDataRep;
        /// <summary>Run-length codes the C data.</summary>
        public bool compression;
        /// <summary>Luminance (0-255) from which a pixel counts as bright in mono and 2-colour mode.</summary>
        public int treshold = 128;
        /// <summary>The 2-colour mode's colours in RGB565: 1 for dark pixels, 2 for bright ones.</summary>
        public ushort palColor1 = 0x0000;
        public ushort palColor2 = 0xFFFF;
        /// <summary>Adds the D4D bitmap structure lines to the C output.</summary>
        public bool d4dStructEnable;
        /// <summary>true: write into the user's .h/.c, false: into FileName.h/.c under pathView.</summary>
        public bool fileView;
        #endregion

        #region Picture
        /// <summary>C base name of every generated identifier.</summary>
        public string arrayName;
        /// <summary>The picture shown and converted; callers edit it in place.</summary>
        public Bitmap myImage;
        /// <summary>File name with extension; a field, because a property would clash with set_name.</summary>
        public string name;
        /// <summary>File extension with its dot, for example ".png".</summary>
        public string extension { get; private set; }
        /// <summary>Number of distinct colours in the loaded picture.</summary>
        public string numOfcolors { get; private set; }
        public string sizeStr { get { return SizeText(fileSize); } }
        /// <summary>Converted size as a percentage of the file size.</summary>
        public double comRatio { get; private set; }

        private Bitmap orgImage;    // as loaded, or the GIF frame last chosen
        private Bitmap editImage;   // as last recorded by EditImage
        private Image gif;          // an animated GIF, kept for its frames
        private int gifFrame, gifFrames;
        private long fileSize, conSize;
        private string type16;      // 16-bit type name, for the image header array
        #endregion

        #region Converted data
        private uint[] pixData;     // pixel values, or bytes of packed 1-8 bit pixels
        private int pixBytes;       // bytes per value in pixData
        private uint[] palData;     // RGB565 palette, or null
        private int pixBits, width, height;
        private string format;      // pixel format text for the generated comments
        #endregion

        #region Picture state
        public BitmapConv(string imagePath, string bit16TypeName)
        {
            type16 = OutDataRep = colorTableRep = bit16TypeName;
            extension = Path.GetExtension(imagePath);
            // The file is read into memory so that it is not locked while the picture is open.
            Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(imagePath)));
            if (Array.IndexOf(img.FrameDimensionsList, FrameDimension.Time.Guid) >= 0)
            {
                gifFrames = img.GetFrameCount(FrameDimension.Time);
            }
            SetImage(new Bitmap(img));
            if (gifFrames > 1)
            {
                gif = img;
            }
            else
            {
                img.Dispose();
            }
            numOfcolors = new HashSet<int>(ReadPixels(myImage)).Count.ToString();
        }

        public void set_size(long bytes)
        {
            fileSize = bytes;
        }

        public void set_name(string fileName)
        {
            name = fileName;
        }

        /// <summary>Records myImage (rotated, flipped or resized) as the state each conversion starts from.</summary>
        public void EditImage()
        {
            editImage?.Dispose();
            editImage = new Bitmap(myImage);
        }

        /// <summary>Puts a fresh copy of the EditImage state into myImage.</summary>
        public void resEditImage()
        {
            myImage = new Bitmap(editImage);
        }

        /// <summary>Goes back to the picture as loaded, dropping all edits.</summary>
        public void resOrgImage()
        {
            editImage?.Dispose();
            editImage = new Bitmap(orgImage);
            myImage = new Bitmap(orgImage);
        }

        public void DisposeBitmaps()
        {
            myImage?.Dispose();
            editImage?.Dispose();
            orgImage?.Dispose();
            gif?.Dispose();
        }

        public bool isAnimatedGif()
        {
            return gifFrames > 1;
        }

        /// <summary>
        /// Steps to the next (+1) or previous (-1) GIF frame, which becomes the picture to convert.
        /// </summary>
        public Image NextGifFrame(int step)
        {
            if (gif != null)
            {
                gifFrame = ((gifFrame + step) % gifFrames + gifFrames) % gifFrames;
                gif.SelectActiveFrame(FrameDimension.Time, gifFrame);
                SetImage(new Bitmap(gif));
            }
            return myImage;
        }

        private void SetImage(Bitmap frame)
        {
            orgImage?.Dispose();
            orgImage = frame;
            resOrgImage();
        }
        #endregion

        #region Conversions
        public bool save888RgbBitmap(ProgressBar bar, Label label) { return ConvertRgb(bar, label, 8, 8, 8, false); }
        public bool save565RgbBitmap(ProgressBar bar, Label label) { return ConvertRgb(bar, label, 5, 6, 5, false); }
        public bool save444RgbBitmap(ProgressBar bar, Label label) { return ConvertRgb(bar, label, 4, 4, 4, false); }
        public bool save332RgbBitmap(ProgressBar bar, Label label) { return ConvertRgb(bar, label, 3, 3, 2, false); }
        public bool save888GrayBitmap(ProgressBar bar, Label label) { return ConvertRgb(bar, label, 8, 8, 8, true); }
        public bool save565GrayBitmap(ProgressBar bar, Label label) { return ConvertRgb(bar, label, 5, 6, 5, true); }
        public bool save444GrayBitmap(ProgressBar bar, Label label) { return ConvertRgb(bar, label, 4, 4, 4, true); }
        public bool save332GrayBitmap(ProgressBar bar, Label label) { return ConvertRgb(bar, label, 3, 3, 2, true); }

        /// <summary>1 bit per pixel: 1 where the luminance reaches treshold.</summary>
        public bool saveMonoBitmap(ProgressBar bar, Label label)
        {
            return ConvertTwoLevels(bar, label, null);
        }

        /// <summary>Like mono, with the palette palColor1 (index 0) and palColor2 (index 1).</summary>
        public bool save2ColorsBitmap(ProgressBar bar, Label label)
        {
            return ConvertTwoLevels(bar, label, new uint[] { palColor1, palColor2 });
        }

        /// <summary>
        /// Takes the palette and indices of the 8-bit indexed picture the form's quantizer made.
        /// False when myImage is not indexed or the colour count is not 2-256.
        /// </summary>
        public bool savePaletteBitmap(ProgressBar bar, Label label, int colours)
        {
            if (myImage.PixelFormat != PixelFormat.Format8bppIndexed || colours < 2 || colours > 256)
            {
                return false;
            }
            int w = myImage.Width, h = myImage.Height;
            Color[] entries = myImage.Palette.Entries;
            uint[] palette = new uint[colours];
            for (int i = 0; i < colours && i < entries.Length; i++)
            {
                palette[i] = To565(entries[i]);
            }
            int[] index = new int[w * h];
            byte[] row = new byte[w];
            BitmapData data = myImage.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            for (int y = 0; y < h; y++)
            {
                Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), row, 0, w);
                Array.Copy(row, 0, index, y * w, w);
                Progress(bar, label, y + 1, h, "Converting...");
            }
            myImage.UnlockBits(data);
            int bits = colours <= 2 ? 1 : colours <= 4 ? 2 : colours <= 16 ? 4 : 8;
            // The indexed picture itself stays in myImage as the preview.
            Keep(Pack(index, w, h, bits), 1, palette, bits, colours + " colours, " + bits + " bit index per pixel");
            return true;
        }

        /// <summary>
        /// Reduces every pixel (its grey level when gray) to rBits-gBits-bBits, keeps the packed
        /// values and shows the reduced colours.
        /// </summary>
        private bool ConvertRgb(ProgressBar bar, Label label, int rBits, int gBits, int bBits, bool gray)
        {
            int w = myImage.Width, h = myImage.Height;
            int[] argb = ReadPixels(myImage);
            uint[] values = new uint[argb.Length];
            for (int y = 0; y < h; y++)
            {
                for (int i = y * w; i < (y + 1) * w; i++)
                {
                    int r = (argb[i] >> 16) & 0xFF, g = (argb[i] >> 8) & 0xFF, b = argb[i] & 0xFF;
                    if (gray)
                    {
                        r = g = b = Luma(argb[i]);
                    }
                    r >>= 8 - rBits;
                    g >>= 8 - gBits;
                    b >>= 8 - bBits;
                    values[i] = (uint)((r << (gBits + bBits)) | (g << bBits) | b);
                    argb[i] = Color.FromArgb(Expand(r, rBits), Expand(g, gBits), Expand(b, bBits)).ToArgb();
                }
                Progress(bar, label, y + 1, h, "Converting...");
            }
            Keep(values, (rBits + gBits + bBits + 7) / 8, null, rBits + gBits + bBits,
                (gray ? "grey " : "") + "R" + rBits + "G" + gBits + "B" + bBits);
            myImage = WritePixels(argb, w, h);
            return true;
        }

        /// <summary>
        /// 1 bit per pixel by treshold; shown black/white, or in the palette's two colours.
        /// </summary>
        private bool ConvertTwoLevels(ProgressBar bar, Label label, uint[] palette)
        {
            int w = myImage.Width, h = myImage.Height;
            int[] argb = ReadPixels(myImage);
            int[] index = new int[argb.Length];
            int[] shown = palette == null
                ? new int[] { Color.Black.ToArgb(), Color.White.ToArgb() }
                : new int[] { To888(palette[0]), To888(palette[1]) };
            for (int y = 0; y < h; y++)
            {
                for (int i = y * w; i < (y + 1) * w; i++)
                {
                    index[i] = Luma(argb[i]) >= treshold ? 1 : 0;
                    argb[i] = shown[index[i]];
                }
                Progress(bar, label, y + 1, h, "Converting...");
            }
            Keep(Pack(index, w, h, 1), 1, palette, 1,
                palette == null ? "monochrome, 1 = luminance at or above " + treshold : "2 colours, 1 bit index per pixel");
            myImage = WritePixels(argb, w, h);
            return true;
        }

        private void Keep(uint[] values, int valueBytes, uint[] palette, int bits, string text)
        {
            pixData = values;
            pixBytes = valueBytes;
            palData = palette;
            pixBits = bits;
            format = text;
            width = myImage.Width;
            height = myImage.Height;
        }

        /// <summary>
        /// Packs 1, 2, 4 or 8 bit values into bytes, first pixel in the top bits; each row starts
        /// on a new byte.
        /// </summary>
        private static uint[] Pack(int[] index, int w, int h, int bits)
        {
            int rowBytes = (w * bits + 7) / 8;
            uint[] bytes = new uint[rowBytes * h];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    bytes[y * rowBytes + x * bits / 8] |= (uint)((index[y * w + x] & ((1 << bits) - 1)) << (8 - bits - x * bits % 8));
                }
            }
            return bytes;
        }
        #endregion

        #region Pixel helpers
        private static int[] ReadPixels(Bitmap bmp)
        {
            int w = bmp.Width, h = bmp.Height;
            int[] argb = new int[w * h];
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < h; y++)
            {
                Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), argb, y * w, w);
            }
            bmp.UnlockBits(data);
            return argb;
        }

        private static Bitmap WritePixels(int[] argb, int w, int h)
        {
            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < h; y++)
            {
                Marshal.Copy(argb, y * w, IntPtr.Add(data.Scan0, y * data.Stride), w);
            }
            bmp.UnlockBits(data);
            return bmp;
        }

        private static int Luma(int argb)
        {
            return (299 * ((argb >> 16) & 0xFF) + 587 * ((argb >> 8) & 0xFF) + 114 * (argb & 0xFF)) / 1000;
        }

        /// <summary>Scales a value of the given bit width back to 0-255.</summary>
        private static int Expand(int value, int bits)
        {
            return value * 255 / ((1 << bits) - 1);
        }

        private static uint To565(Color c)
        {
            return (uint)(((c.R & 0xF8) << 8) | ((c.G & 0xFC) << 3) | (c.B >> 3));
        }

        private static int To888(uint rgb565)
        {
            return Color.FromArgb(Expand((int)(rgb565 >> 11) & 0x1F, 5), Expand((int)(rgb565 >> 5) & 0x3F, 6), Expand((int)rgb565 & 0x1F, 5)).ToArgb();
        }

        private static void Progress(ProgressBar bar, Label label, int done, int total, string text)
        {
            bar.Maximum = total;
            bar.Value = done;
            label.Text = text;
        }
        #endregion

        #region C output
        public bool textOut888(string hPath, string cPath, string pathView, ProgressBar bar, Label label) { return WriteC(hPath, cPath, pathView, bar, label); }
        public bool textOut565(string hPath, string cPath, string pathView, ProgressBar bar, Label label) { return WriteC(hPath, cPath, pathView, bar, label); }
        public bool textOut444(string hPath, string cPath, string pathView, ProgressBar bar, Label label) { return WriteC(hPath, cPath, pathView, bar, label); }
        public bool textOut332(string hPath, string cPath, string pathView, ProgressBar bar, Label label) { return WriteC(hPath, cPath, pathView, bar, label); }
        public bool textOutMono(string hPath, string cPath, string pathView, ProgressBar bar, Label label) { return WriteC(hPath, cPath, pathView, bar, label); }
        public bool textOutPalette(string hPath, string cPath, string pathView, ProgressBar bar, Label label) { return WriteC(hPath, cPath, pathView, bar, label); }
        public bool textOut2colors(string hPath, string cPath, string pathView, ProgressBar bar, Label label) { return WriteC(hPath, cPath, pathView, bar, label); }

        /// <summary>
        /// Appends the arrays of arrayName to the .c and puts its declarations before the final
        /// #endif of the .h. MainForm's ReplaceInSourceFile and ReplaceInHeadrFile remove them
        /// again by this exact shape: a comment line before each block, a comment inside the data
        /// array, the header macro ending in "NAME_data)", a blank line before that block's
        /// comment, the palette extern in the .h right after its own comment line, CRLF line ends.
        /// </summary>
        private bool WriteC(string hPath, string cPath, string pathView, ProgressBar bar, Label label)
        {
            if (pixData == null)
            {
                return false;
            }
            Progress(bar, label, 0, 1, "Writing...");
            string n = arrayName, pal = "palette_" + n;
            int dataBytes = OutdataType ? 2 : 1, palBytes = colorDataType ? 2 : 1;
            List<uint> data = Group(pixData, pixBytes, dataBytes);
            if (compression)
            {
                data = RunLength(data, dataBytes == 1 ? 0xFF : 0xFFFF);
            }
            List<uint> palette = palData == null ? null : Group(palData, 2, palBytes);
            conSize = data.Count * dataBytes + (palette == null ? 0 : palette.Count * palBytes);
            comRatio = fileSize > 0 ? conSize * 100.0 / fileSize : 0;

            StringBuilder h = new StringBuilder();
            if (palette != null)
            {
                h.Append("/* " + n + " palette */\r\n");
                h.Append("extern const " + colorTableRep + " " + pal + "[];\r\n");
            }
            h.Append("extern const " + type16 + " " + n + "[];\r\n");
            if (d4dStructEnable)
            {
                h.Append("#define bmp_" + n + "_ptr  ((const D4D_BMP*)&bmp_" + n + ")\r\n");
            }

            StringBuilder c = new StringBuilder("\r\n");
            c.Append("extern const " + OutDataRep + " " + n + "_data[];\r\n");
            if (palette != null)
            {
                c.Append("extern const " + colorTableRep + " " + pal + "[];\r\n");
            }
            if (d4dStructEnable)
            {
                c.Append("extern const D4D_BMP bmp_" + n + ";\r\n");
                c.Append("D4D_DECLARE_BMP(bmp_" + n + ", " + n + ", " + (palette != null ? pal : "NULL") + ");\r\n");
            }
            if (palette != null)
            {
                c.Append("/* " + pal + ": " + palData.Length + " colours, R5G6B5 */\r\n");
                c.Append("const " + colorTableRep + " " + pal + "[] = {\r\n");
                AppendValues(c, palette, palBytes);
                c.Append("};\r\n");
            }
            c.Append("\r\n/* " + n + "[]: " + width + " x " + height + " px, " + format + " */\r\n");
            // Arguments: name, width, height, bits per pixel, 1 if run-length coded, data.
            c.Append("D4D_DECLARE_IMG_HEADER_2_D4DINT (" + n + ", " + width + ", " + height + ", " + pixBits + ", " + (compression ? 1 : 0) + ", " + n + "_data)\r\n");
            c.Append("/* " + n + "_data */\r\n");
            c.Append("const " + OutDataRep + " " + n + "_data[] = {\r\n");
            c.Append(compression
                ? "/* run-length code: (count, value) pairs, each value stands for count equal elements */\r\n"
                : "/* " + format + ", rows from the top, multi-byte values high byte first */\r\n");
            AppendValues(c, data, dataBytes);
            c.Append("};\r\n");

            try
            {
                string hFile = fileView ? hPath : pathView + "\\FileName.h";
                string hText = File.ReadAllText(hFile);
                int end = hText.LastIndexOf("#endif", StringComparison.Ordinal);
                File.WriteAllText(hFile, end < 0 ? hText + h : hText.Insert(end, h.ToString()));
                File.AppendAllText(fileView ? cPath : pathView + "\\FileName.c", c.ToString());
            }
            catch (Exception)
            {
                return false;
            }
            Progress(bar, label, 1, 1, "Done");
            return true;
        }

        /// <summary>
        /// Lays the values out as bytes, high byte first, and joins them into elements of
        /// elemBytes; an odd last byte gets a zero low byte.
        /// </summary>
        private static List<uint> Group(uint[] values, int valueBytes, int elemBytes)
        {
            byte[] bytes = Bytes(values, valueBytes, true);
            List<uint> elements = new List<uint>();
            for (int i = 0; i < bytes.Length; i += elemBytes)
            {
                elements.Add(elemBytes == 1 ? bytes[i] : (uint)((bytes[i] << 8) | (i + 1 < bytes.Length ? bytes[i + 1] : 0)));
            }
            return elements;
        }

        /// <summary>Each run of equal elements (at most maxCount) becomes a count and the value.</summary>
        private static List<uint> RunLength(List<uint> elements, int maxCount)
        {
            List<uint> code = new List<uint>();
            for (int i = 0; i < elements.Count; )
            {
                int count = 1;
                while (i + count < elements.Count && count < maxCount && elements[i + count] == elements[i])
                {
                    count++;
                }
                code.Add((uint)count);
                code.Add(elements[i]);
                i += count;
            }
            return code;
        }

        /// <summary>Hex values, 16 bytes' worth per line; no "};" or "/*" in between.</summary>
        private static void AppendValues(StringBuilder text, List<uint> values, int elemBytes)
        {
            int perLine = 16 / elemBytes;
            for (int i = 0; i < values.Count; i++)
            {
                text.Append(i % perLine == 0 ? "  0x" : " 0x");
                text.Append(values[i].ToString(elemBytes == 1 ? "X2" : "X4"));
                text.Append(i == values.Count - 1 ? "\r\n" : i % perLine == perLine - 1 ? ",\r\n" : ",");
            }
        }

        /// <summary>Full text of the .c in use (the user's or the preview file).</summary>
        public string cfileContView(string cPath, string pathView)
        {
            return File.ReadAllText(fileView ? cPath : pathView + "\\FileName.c");
        }

        /// <summary>Full text of the .h in use (the user's or the preview file).</summary>
        public string hfileContView(string hPath, string pathView)
        {
            return File.ReadAllText(fileView ? hPath : pathView + "\\FileName.h");
        }

        public string getConSize()
        {
            return SizeText(conSize);
        }

        public string getConRatio()
        {
            return comRatio.ToString("0.0") + " %";
        }

        private static string SizeText(long bytes)
        {
            return bytes < 1024 ? bytes + " B" : (bytes / 1024.0).ToString("0.0") + " kB";
        }

        public bool strToFile_C(string path, string text, bool showSuccess) { return StrToFile(path, text, showSuccess); }
        public bool strToFile_H(string path, string text, bool showSuccess) { return StrToFile(path, text, showSuccess); }

        /// <summary>
        /// Writes an editor's whole text over the file with CRLF line ends. showSuccess is set by the
        /// write buttons, which confirm the write; undo and redo pass false.
        /// </summary>
        private static bool StrToFile(string path, string text, bool showSuccess)
        {
            try
            {
                File.WriteAllText(path, text.Replace("\r\n", "\n").Replace("\n", "\r\n"));
            }
            catch (Exception exp)
            {
                MessageBox.Show("Writing into file failed: \n\n" + path + "\n\n" + exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (showSuccess)
            {
                MessageBox.Show("Data were succesfully written into file: \n\n" + path, " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return true;
        }
        #endregion

        #region Binary output
        public void textOut888_bin(string path, int endian, ProgressBar bar, Label label) { WriteBin(path, endian, bar, label); }
        public void textOut565_bin(string path, int endian, ProgressBar bar, Label label) { WriteBin(path, endian, bar, label); }
        public void textOut444_bin(string path, int endian, ProgressBar bar, Label label) { WriteBin(path, endian, bar, label); }
        public void textOut332_bin(string path, int endian, ProgressBar bar, Label label) { WriteBin(path, endian, bar, label); }
        public void textOutMono_bin(string path, int endian, ProgressBar bar, Label label) { WriteBin(path, endian, bar, label); }
        public void textOutPalette_bin(string path, int endian, ProgressBar bar, Label label) { WriteBin(path, endian, bar, label); }
        public void textOut2Colors_bin(string path, int endian, ProgressBar bar, Label label) { WriteBin(path, endian, bar, label); }

        /// <summary>
        /// Writes the converted pixel values, preceded by the palette entries (RGB565) in palette
        /// modes, each value in the byte order given: 1 little-endian, 2 big-endian.
        /// </summary>
        private void WriteBin(string path, int endian, ProgressBar bar, Label label)
        {
            Progress(bar, label, 0, 1, "Writing...");
            using (FileStream file = new FileStream(path, FileMode.Create))
            {
                if (palData != null)
                {
                    byte[] palette = Bytes(palData, 2, endian == 2);
                    file.Write(palette, 0, palette.Length);
                }
                byte[] data = Bytes(pixData, pixBytes, endian == 2);
                file.Write(data, 0, data.Length);
            }
            Progress(bar, label, 1, 1, "Done");
        }

        /// <summary>The values as valueBytes bytes each, high byte first when bigEndian.</summary>
        private static byte[] Bytes(uint[] values, int valueBytes, bool bigEndian)
        {
            byte[] bytes = new byte[values.Length * valueBytes];
            for (int i = 0; i < bytes.Length; i++)
            {
                int k = i % valueBytes;
                bytes[i] = (byte)(values[i / valueBytes] >> (8 * (bigEndian ? valueBytes - 1 - k : k)));
            }
            return bytes;
        }
        #endregion
    }
}
