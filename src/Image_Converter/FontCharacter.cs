/*
 * Builds a 40×50 preview tile for one character of a user-chosen font, plus a separate bitmap of
 * that character's glyph. Both constructors copy the font and store the character, then call
 * CharToBitmap and then CreateWorkingBitmap. CharToBitmap measures the glyph, draws it black on
 * white into charBitmap, and records its area in characterSize. Its Size overload also crops rows
 * from the top and bottom. CreateWorkingBitmap paints controlBitmap with a light background, an
 * orange strip at the bottom holding the code as four hex digits, and the glyph at size 13 centred
 * above the strip.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Image_Converter
{
    /// <summary>
    /// FontCharacter klass joonistab välja Controli jaoks vajaliku minipildi ühe fondi sümbolist.
    /// </summary>
    public class FontCharacter
    {
        // Milline font-i suurus fondi pildi jaoks kasutada
        const float FONT_SIZE = 13.0f;

        // Controli suurus
        const int CELL_WIDTH = 40;
        /// <summary>
        /// The glyph is centred in the top 35 rows of this cell; the code strip starts at row
        /// COOR_Y and sits below it.
        /// </summary>
        const int CELL_HEIGHT = 50;

        // Controli teise osasuurus
        const int SMALL_CELL_WIDTH = 39;
        const int SMALL_CELL_HEIGHT = 15;

        // Pre x-positsioneering
        const int COOR_X = 1;

        // Controlis Value Y,pikslites
        const int COOR_Y = 36;


        /// <summary>
        /// A new Font built from the caller's font, so disposing the caller's font does not affect
        /// this object.
        /// </summary>
        private Font userFont;

        /// <summary>
        /// Set to width × height of charBitmap as first measured, for example 8 × 15 = 120; in the
        /// cropping overload it keeps the uncropped area.
        /// </summary>
        public int characterSize;

        public char charVal = ' ';

        private Font controlFont = new Font("Arial", 11.0f, FontStyle.Regular, GraphicsUnit.Pixel);                 // tavaline control font

        private Bitmap charBitmap;                                                                                             // fondikujutis, sümbol
        public Bitmap controlBitmap = new Bitmap(CELL_WIDTH, CELL_HEIGHT);                                      // Controli bitmap, mida komponent hakkab kasutama

        /// <summary>
        /// Stays 0 when the constructor receives 0; CreateWorkingBitmap then sets it to the
        /// character's code.
        /// </summary>
        private ushort asciiValue;

        // Funktsioonid
        // Konstruktor
        public FontCharacter(Font UserFont, char UserChar, ushort asciiVal)
        {
            // A zero argument is ignored, leaving the field at its default of 0.
            if (asciiVal != 0)
                asciiValue = asciiVal;

            //Font-i override
            userFont = new Font(UserFont.Name, UserFont.Size, UserFont.Style, UserFont.Unit, UserFont.GdiCharSet, UserFont.GdiVerticalFont);
            charVal = UserChar;

            CharToBitmap();

            CreateWorkingBitmap();
        }

        /// <summary>
        /// In cut, Height is the number of rows removed from the top and Width the number removed
        /// from the bottom; together they must be less than the measured glyph height, or the
        /// cropped Bitmap gets a non-positive height and its constructor throws.
        /// </summary>
        public FontCharacter(Font UserFont, char UserChar, ushort asciiVal, Size cut)
        {
            if (asciiVal != 0)
                asciiValue = asciiVal;

            //Font-i override
            userFont = new Font(UserFont.Name, UserFont.Size, UserFont.Style, UserFont.Unit, UserFont.GdiCharSet, UserFont.GdiVerticalFont);
            charVal = UserChar;

            CharToBitmap(cut);

            CreateWorkingBitmap();
        }



        // properties

        public Bitmap ControlBitmap
        {
            get { return controlBitmap; }
        }

        public Bitmap CharBitmap
        {
            get { return charBitmap; }
            // Stores a new Bitmap copied from the given image, so the caller keeps ownership of
            // the one it passed.
            set { charBitmap = new Bitmap(value); }
        }

        public int SizeOfCharBitmap
        {
            get { return characterSize; }
        }

        void CharToBitmap()
        {
            Size size = new Size();


            // The PictureBox exists only to supply a screen Graphics for measuring. Italic fonts,
            // bold or not, are measured with MeasureDisplayString; all others are measured with
            // TextRenderer.
            using (PictureBox box = new PictureBox())
            using (Graphics g = box.CreateGraphics())
            {
                // teksti stringi mõõtmine kuvamisaknas, sellega kuulub nö dots/pixelid
                if(userFont.Italic && !userFont.Bold || userFont.Italic && userFont.Bold)
                    size = MeasureDisplayString(g, charVal.ToString(), userFont);
                else
                {
                    TextRenderer.DrawText(g, charVal.ToString(), userFont, new Point(0, 0), Color.Black, Color.White, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
                    size = TextRenderer.MeasureText(g, charVal.ToString(), userFont, new Size(100, 100), TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
                }

                // tühiku jaoks mõõtmine ja image tegemine
                if (size.Width == 0 || charVal == 'A' || charVal == ' ')
                {
                    char backUp = charVal;
                    // A zero-width result, for example from a control character, is replaced by
                    // the width of a space, so the bitmap is never zero pixels wide. For 'A' and '
                    // ', backUp keeps the character, so these two always get the TextRenderer
                    // size, even with italic fonts.
                    if (size.Width == 0)
                        backUp = ' ';
                    size = TextRenderer.MeasureText(g, backUp.ToString(), userFont, new Size(100, 100), TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
                }


                // main bitmapi(ähmase) tegemine
                charBitmap = new Bitmap(size.Width, size.Height);
                characterSize = size.Width * size.Height;
                g.Dispose();

                using (Graphics gfx = Graphics.FromImage(charBitmap))
                {

                    
                    gfx.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    // The text is drawn without antialiasing, so glyph pixels come out black on
                    // the white fill rather than grey.
                    gfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    gfx.SmoothingMode = SmoothingMode.AntiAlias;

                    gfx.FillRectangle(Brushes.White, 0, 0, size.Width, size.Height);

                    gfx.DrawString(charVal.ToString(), userFont, Brushes.Black, 0.0f, 0.0f, StringFormat.GenericTypographic);
                    
                    gfx.Dispose();
                }
            }
        }

        // Charbitmapi hankimine antud mõõtme suuruseks lõigates
        void CharToBitmap(Size cut)
        {
            // Only the field names differ between these two values: Height gives the top crop and
            // Width gives the bottom crop.
            int top = cut.Height;
            int bot = cut.Width;
            
            
            Size size = new Size();


            using (PictureBox box = new PictureBox())
            using (Graphics g = box.CreateGraphics())
            {
                // teksti stringi mõõtmine kuvamisaknas, sellega kuulub nö dots/pixelid
                if (userFont.Italic && !userFont.Bold || userFont.Italic && userFont.Bold)
                    size = MeasureDisplayString(g, charVal.ToString(), userFont);
                else
                {
                    TextRenderer.DrawText(g, charVal.ToString(), userFont, new Point(0, 0), Color.Black, Color.White, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
                    size = TextRenderer.MeasureText(g, charVal.ToString(), userFont, new Size(100, 100), TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
                }

                // tühiku jaoks mõõtmine ja image tegemine
                if (size.Width == 0 || charVal == 'A' || charVal == ' ' || charVal == 0x7F)
                {
                    char backUp = charVal;
                    // The character 0x7F is measured as a space, like a zero-width glyph.
                    if (size.Width == 0 || charVal == 0x7F)
                        backUp = ' ';
                    size = TextRenderer.MeasureText(g, backUp.ToString(), userFont, new Size(100, 100), TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
                }


                // main bitmapi(ähmase) tegemine
                charBitmap = new Bitmap(size.Width, size.Height);
                characterSize = size.Width * size.Height;
                g.Dispose();


                using (Graphics gfx = Graphics.FromImage(charBitmap))
                {
                    gfx.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    gfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    gfx.SmoothingMode = SmoothingMode.AntiAlias;
                    gfx.FillRectangle(Brushes.White, 0, 0, size.Width, size.Height);
                    gfx.DrawString(charVal.ToString(), userFont, Brushes.Black, 0.0f, 0.0f, StringFormat.GenericTypographic);

                    gfx.Dispose();
                }

                {
                    // lõikamine
                    Bitmap cutBitmap = new Bitmap(size.Width, size.Height - top - bot);



                    // Copies rows top through Height−bot−1 and shifts them up by top. For example,
                    // with a height of 20, top 3 and bot 2, rows 3 to 17 become rows 0 to 14 of a
                    // 15-row bitmap.
                    for (int y = top; y < size.Height - bot; y++)
                    {
                        for (int x = 0; x < size.Width; x++)
                        {
                            cutBitmap.SetPixel(x, y - top, charBitmap.GetPixel(x, y));
                        }
                    }
                    // The uncropped bitmap is released before the field is pointed at the cropped
                    // copy.
                    charBitmap.Dispose();
                    charBitmap = cutBitmap;
                }
            }
        }


        // StringFormati ja font-i mõõtmise üle konsoliseerumine
        public Size MeasureDisplayString(Graphics graphics, string text, Font font)
        {
            // Measures only the first character through a GDI+ character range inside a 150×150
            // layout box, and returns the bottom-right corner of its bounds as the size.
            Size size = new Size();
            StringFormat format = new StringFormat();
            RectangleF rect = new RectangleF(0, 0, 150, 150);
            CharacterRange[] ranges = { new CharacterRange(0, 1) };
            Region[] regions = new Region[1];

            format.SetMeasurableCharacterRanges(ranges);

            // The range still covers only index 0, so the appended space does not widen the
            // measured region.
            text += " ";

            regions = graphics.MeasureCharacterRanges(text, font, rect, format);
            rect = regions[0].GetBounds(graphics);

            // Right is truncated, and Bottom gets 1 added before truncation. For example, Right
            // 9.7 and Bottom 16.4 give a size of 9 × 17.
            size.Width = (int)(rect.Right + 0f);
            size.Height = (int)(rect.Bottom + 1f);

            return size;
        }


        /// <summary>
        /// Draws the finished tile into controlBitmap, using userFont, charVal and asciiValue set
        /// by the constructor.
        /// </summary>
        private void CreateWorkingBitmap()
        {
            Size size = new Size();
            string s = null;
            Graphics gfx = Graphics.FromImage(controlBitmap);

            // Graphic settings
            gfx.InterpolationMode = InterpolationMode.HighQualityBilinear;
            gfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            gfx.SmoothingMode = SmoothingMode.AntiAlias;
            Pen edge = new Pen(Color.Black, 0.0f);

            // Joonistatakse controli taust ja koodi ala
            gfx.FillRectangle(Brushes.WhiteSmoke, 0, 0, CELL_WIDTH, CELL_HEIGHT);
            // This orange strip at (1, 36), 39 × 15 pixels, is the area that holds the character
            // code.
            using (SolidBrush codeBrush = new SolidBrush(Color.FromArgb(250, 162, 96)))
                gfx.FillRectangle(codeBrush, COOR_X, COOR_Y, SMALL_CELL_WIDTH, SMALL_CELL_HEIGHT);

            // Sümboli koodi tekst
            if (asciiValue == 0 || charVal <= 0xFFFF)
            {
                // Formats the code as four uppercase hex digits; for example, 'A' becomes "0041".
                s = String.Format("{0:X4}", (short)charVal);

                // Records the character's own code, replacing any value passed to the constructor.
                asciiValue = charVal;
            }

            if (asciiValue != 0 && charVal > 0x7F)
            {
                // For characters above 0x7F, the text is built from asciiValue in the same
                // four-digit format.
                s = String.Format("{0:X4}", asciiValue);
            }
            // A copy of the user font at size 13 in the font's own unit, used only for the glyph
            // drawn on the tile.
            Font tempControlfont = new Font(userFont.Name, FONT_SIZE, userFont.Style, userFont.Unit, userFont.GdiCharSet, userFont.GdiVerticalFont);
            PictureBox tempBox = new PictureBox();
            Graphics tempGfx = tempBox.CreateGraphics();
            TextRenderer.DrawText(tempGfx, charVal.ToString(), tempControlfont, new Point(0, 0), Color.Black, Color.White, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
            // The TextRenderer size of the glyph in the size-13 font, used below to centre it.
            size = TextRenderer.MeasureText(tempGfx, charVal.ToString(), tempControlfont, new Size(100, 100), TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);

            tempGfx.Dispose();
            tempBox.Dispose();

            // Koodi ja sümboli joonistamine
            SizeF measureSize = gfx.MeasureString(s, controlFont, 0, StringFormat.GenericTypographic);
            // Centres the code horizontally across the strip width and vertically within the
            // strip. For example, a text width of 27 gives x = (39 − 27) / 2 = 6.
            gfx.DrawString(s, controlFont, Brushes.Black, (SMALL_CELL_WIDTH - measureSize.Width) / 2, COOR_Y + (SMALL_CELL_HEIGHT - measureSize.Height) / 2, StringFormat.GenericTypographic);

            // Both operands are ints, so the division truncates. For example, a 10 × 18 glyph is
            // drawn at x = (40 − 10) / 2 = 15 and y = (35 − 18) / 2 = 8.
            gfx.DrawString(charVal.ToString(), tempControlfont, Brushes.Black, (CELL_WIDTH - size.Width) / 2, (35 - size.Height) / 2, StringFormat.GenericTypographic);

            // Only the drawing objects are released; controlBitmap stays alive and is returned by
            // ControlBitmap.
            gfx.Dispose();
            tempControlfont.Dispose();
            edge.Dispose();
        }
    }
}
