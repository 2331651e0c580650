/*
 * Tests for the image page of the real MainForm, run through FormHarness. They draw small PNGs
 * with Picture, drop them on the image panel, choose a conversion with Mode, call the conversion,
 * edit, undo and watcher handlers by name, and compare the written output. Output lands in the
 * preview pair FileName.c/.h in the harness folder unless a user pair is made with NewUserFiles or
 * dropped on the text panel. Values extracts the hex digits of one C array, so expected data is
 * written as space-separated words. Binary checks compare .d4l/.d4b bytes directly.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Image_Converter.Tests
{
    /// <summary>
    /// Each test starts from the harness's fresh folder and form, so the arrays of one test never
    /// appear in another's files.
    /// </summary>
    public class ImageTests
    {
        #region Helpers
        /// <summary>Draws a picture into h.Dir and returns its path.</summary>
        private static string Picture(FormHarness h, string name, int width, int height, Func<int, int, Color> pixel)
        {
            string path = Path.Combine(h.Dir, name);
            // The 32-bit ARGB format and a PNG file keep each given colour exactly, so the
            // expected values below depend only on the colours chosen.
            using (var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                        bmp.SetPixel(x, y, pixel(x, y));
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>A row of 4 red then 4 white pixels.</summary>
        private static string RedWhite(FormHarness h, string name)
        {
            // Red and white give a dark and a bright colour, with values that are easy to predict
            // in every mode.
            return Picture(h, name, 8, 1, (x, y) => x < 4 ? Color.Red : Color.White);
        }

        /// <summary>Drops the files on the image panel, as the user loads pictures.</summary>
        private static void Drop(FormHarness h, params string[] paths)
        {
            // Dropping several paths loads them as several images. The first one is images[0].
            h.Call("panImage_DragDrop", h.Form, new DragEventArgs(new DataObject(DataFormats.FileDrop, paths),
                0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>
        /// Picks the conversion: mode 0 colour and 1 grayscale take sub as the colour depth, mode 3
        /// (palette) takes it as the palette mode with 2 colours.
        /// </summary>
        private static void Mode(FormHarness h, int mode, int sub)
        {
            h.Get<ComboBox>("com_ConvMode").SelectedIndex = mode;
            // Only colour (0) and grayscale (1) take a colour depth. Mono (2) takes no second
            // choice, so sub is ignored for it.
            if (mode < 2)
                h.Get<ComboBox>("comb_colorMode").SelectedIndex = sub;
            if (mode == 3)
            {
                h.Get<ComboBox>("com_paletteMode").SelectedIndex = sub;
                h.Get<ComboBox>("listColors").SelectedIndex = 7;
            }
        }

        /// <summary>Creates the user's out.h and out.c through the "new file" dialogs.</summary>
        private static void NewUserFiles(FormHarness h)
        {
            // DialogFile is set before each click, because the harness timer types it into the
            // file dialog that the click opens and confirms it.
            h.DialogFile = Path.Combine(h.Dir, "out.h");
            h.Call("but_hNew_Click");
            h.DialogFile = Path.Combine(h.Dir, "out.c");
            h.Call("but_cNew_Click");
            // Creating both files switches the output to them, which the ticked box shows.
            Assert.True(h.Get<CheckBox>("checkWriteInFiles").Checked);
        }

        /// <summary>The hex values of one C array definition, without "0x", joined by spaces.</summary>
        private static string Values(string text, string array)
        {
            // The search is ordinal and stops at the first "};" after the array start, so only
            // this array's values are read. For example, "{0xFF00, 0x00FF}" gives "FF00 00FF".
            // Only upper-case hex digits are captured.
            int start = text.IndexOf(array + "[] = {", StringComparison.Ordinal);
            Assert.True(start >= 0, array + " is not defined");
            string body = text.Substring(start, text.IndexOf("};", start, StringComparison.Ordinal) - start);
            return string.Join(" ", Regex.Matches(body, "0x([0-9A-F]+)").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        private static int Count(string text, string part)
        {
            // The part is escaped, so "[]" and "{" in names like "apple_data[] = {" are counted
            // literally.
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        /// <summary>The header text before its final #endif.</summary>
        private static string Body(string header)
        {
            // Cutting at the last #endif lets header bodies be compared and joined before the
            // guard's end.
            return header.Substring(0, header.LastIndexOf("#endif", StringComparison.Ordinal));
        }
        #endregion

        #region Jobs
        [Fact]
        public void DroppedImageRotatesResizesAndRestores()
        {
            FormHarness.Run(h =>
            {
                // This is a 6 × 3 picture with only its top-left pixel red, so every rotation or
                // flip can be traced through one pixel.
                Drop(h, Picture(h, "pic.png", 6, 3, (x, y) => x == 0 && y == 0 ? Color.Red : Color.White));
                var image = h.Get<BitmapConv[]>("images")[0];

                h.Call("rotateLEftToolStripMenuItem_Click");
                // Rotating left sends pixel (x, y) to (y, 5 − x) in the 3 × 6 result, so (0, 0)
                // goes to (0, 5).
                Assert.Equal(new Size(3, 6), image.myImage.Size);
                Assert.Equal(Color.Red.ToArgb(), image.myImage.GetPixel(0, 5).ToArgb());

                h.Get<TextBox>("tInf_fwidth").Text = "12";
                h.Get<TextBox>("tInf_fheight").Text = "24";
                // The new size comes from the two boxes.
                h.Call("butchangeSize_Click");
                // A conversion starts from the edited picture.
                h.Call("but_imgConv_Click");
                // The converted output carries the resized 12 × 24 size.
                Assert.Contains("(pic, 12, 24,", h.Read("FileName.c"));

                h.Call("tool_restorOrg_Click");
                // Restore goes back to the picture as loaded, undoing both the rotation and the
                // resize.
                Assert.Equal(new Size(6, 3), image.myImage.Size);
                Assert.Equal(Color.Red.ToArgb(), image.myImage.GetPixel(0, 0).ToArgb());
                h.Call("but_imgConv_Click");
                Assert.Contains("(pic, 6, 3,", h.Read("FileName.c"));
            });
        }

        /// <summary>4 red then 4 white pixels in each mode, written into the preview pair.</summary>
        [Theory]
        [InlineData(0, 0, "FF00 00FF 0000 FF00 00FF 0000 FFFF FFFF FFFF FFFF FFFF FFFF", null)]  // colour 8-8-8
        [InlineData(1, 1, "4A69 4A69 4A69 4A69 FFFF FFFF FFFF FFFF", null)]  // grey 5-6-5: red has luminance 76
        [InlineData(2, 0, "0F", null)]                                      // mono: white at or above 128
        [InlineData(3, 0, "F0", "FFFF F800")]                               // palette (HSB), 2 colours
        [InlineData(3, 3, "0F", "0000 FFFF")]                               // two colours: dark, bright
        public void EachModeWritesItsArraysIntoThePreviewPair(int mode, int sub, string data, string palette)
        {
            FormHarness.Run(h =>
            {
                Drop(h, RedWhite(h, "pic.png"));
                Mode(h, mode, sub);
                h.Call("but_imgConv_Click");

                string c = h.Read("FileName.c"), header = h.Read("FileName.h");
                // Colour 8-8-8 writes 3 bytes a pixel grouped into words: two red pixels are FF 00
                // 00 FF 00 00. Grey 5-6-5 of luminance 76 is 9 << 11 | 19 << 5 | 9 = 0x4A69. Mono
                // sets a bit for each white pixel, first pixel in the top bit: 0000 1111 = 0F. In
                // palette mode red is index 1 (F800) and white index 0, giving F0. In the
                // two-colour mode dark is 0, giving 0F.
                Assert.Equal(data, Values(c, "pic_data"));
                // The header declares the image array under the bare picture name.
                Assert.Contains(" pic[];", header);
                if (palette == null)
                {
                    Assert.DoesNotContain("palette_pic", c + header);
                }
                else
                {
                    Assert.Equal(palette, Values(c, "palette_pic"));
                    Assert.Contains("palette_pic[];", header);
                }
                // The C view must show the written file, compared with line breaks as bare line
                // feeds on both sides.
                Assert.Equal(c.Replace("\r\n", "\n"), h.Get<RichTextBox>("textBoxCfile").Text.Replace("\r\n", "\n"));
            });
        }

        [Fact]
        public void ConversionGoesIntoNewUserFiles()
        {
            FormHarness.Run(h =>
            {
                Drop(h, RedWhite(h, "pic.png"));
                NewUserFiles(h);
                h.Call("but_imgConv_Click");

                string header = h.Read("out.h");
                // The new header's guard comes from its file name, OUT.
                Assert.StartsWith("#ifndef __OUT_H", header);
                Assert.Contains(" pic[];", Body(header));
                Assert.Contains("pic_data[] = {", h.Read("out.c"));
                // Once the user pair is in use, the preview pair stays free of this picture.
                Assert.DoesNotContain("pic", h.Read("FileName.c") + h.Read("FileName.h"));
            });
        }

        [Fact]
        public void UserFilesClearUndoAndRedo()
        {
            FormHarness.Run(h =>
            {
                Drop(h, RedWhite(h, "pic.png"));
                NewUserFiles(h);
                h.Call("but_imgConv_Click");
                string converted = h.Read("out.c");

                // Clearing empties out.c and removes the picture from out.h.
                h.Call("but_clearFiles_Click");
                Assert.Equal("", h.Read("out.c"));
                Assert.DoesNotContain("pic", h.Read("out.h"));

                // Undo brings back the converted state, and redo replays the clear.
                h.Call("but_undo_Click");
                Assert.Equal(converted, h.Read("out.c"));
                Assert.Contains(" pic[];", h.Read("out.h"));

                h.Call("but_redo_Click");
                Assert.Equal("", h.Read("out.c"));
                Assert.DoesNotContain("pic", h.Read("out.h"));
            });
        }

        [Fact]
        public void AllImagesConvertToCAndBinary()
        {
            FormHarness.Run(h =>
            {
                Drop(h, RedWhite(h, "apple.png"), RedWhite(h, "pear.png"));
                // The second run finds both names and replaces them.
                for (int run = 0; run < 2; run++)
                {
                    h.Call("but_allImgConv_Click");
                    string c = h.Read("FileName.c"), header = h.Read("FileName.h");
                    Assert.Equal(1, Count(c, "apple_data[] = {"));
                    Assert.Equal(1, Count(c, "pear_data[] = {"));
                    Assert.Equal(1, Count(header, " apple[];"));
                    Assert.Equal(1, Count(header, " pear[];"));
                }

                // The binary folder is set on the form's field directly, in place of its folder
                // dialog.
                h.Set("binaryFolderPath", h.Dir);
                h.Call("but_allImgBinaryConv_Click");
                // Each image gives a .d4l and a .d4b file named after it.
                foreach (string file in new[] { "apple.d4l", "apple.d4b", "pear.d4l", "pear.d4b" })
                    Assert.True(File.Exists(Path.Combine(h.Dir, file)), file);
            });
        }

        [Fact]
        public void AnimatedGifStepsToTheFrameItConverts()
        {
            FormHarness.Run(h =>
            {
                // A looping 1 x 1 GIF with a black and a white colour and two frames: index 0,
                // then 1.
                var gif = new MemoryStream();
                gif.Write(System.Text.Encoding.ASCII.GetBytes("GIF89a"), 0, 6);
                gif.Write(new byte[] { 1, 0, 1, 0, 0x80, 0, 0, 0, 0, 0, 0xFF, 0xFF, 0xFF, 0x21, 0xFF, 11 }, 0, 16);
                gif.Write(System.Text.Encoding.ASCII.GetBytes("NETSCAPE2.0"), 0, 11);
                gif.Write(new byte[] { 3, 1, 0, 0, 0 }, 0, 5);
                foreach (byte code in new byte[] { 0x44, 0x4C })
                    gif.Write(new byte[] { 0x21, 0xF9, 4, 0, 10, 0, 0, 0, 0x2C, 0, 0, 0, 0, 1, 0, 1, 0, 0, 2, 2, code, 1, 0 }, 0, 23);
                gif.WriteByte(0x3B);
                string path = Path.Combine(h.Dir, "anim.gif");
                File.WriteAllBytes(path, gif.ToArray());

                Drop(h, path);
                // Two frames enable the next-frame button.
                Assert.True(h.Get<ToolStripButton>("toNextGif").Enabled);
                // After one step the white frame is on show.
                h.Call("toNextGif_Click");
                // Mode 0 with depth 1 is RGB565, in which white converts to FFFF, so the result
                // shows which frame was converted.
                Mode(h, 0, 1);
                h.Call("but_imgConv_Click");
                Assert.Equal("FFFF", Values(h.Read("FileName.c"), "anim_data"));
            });
        }

        [Fact]
        public void CustomizedTypeNamesReachTheOutputAndStay()
        {
            FormHarness.Run(h =>
            {
                // The type names are stored in the program's settings, so the finally block writes
                // back "Byte" and "Word" and saves them for later tests and starts.
                var settings = Properties.Settings.Default;
                try
                {
                    Drop(h, RedWhite(h, "pic.png"));
                    // The hook fills only the dialog showing the type names "Byte" and "Word".
                    // Other dialogs have no such box and are answered unchanged.
                    h.OnDialog = f =>
                    {
                        TextBox bit8 = FormHarness.Find<TextBox>(f, t => t.Text == "Byte");
                        if (bit8 != null)
                        {
                            bit8.Text = "uint8_t";
                            FormHarness.Find<TextBox>(f, t => t.Text == "Word").Text = "uint16_t";
                        }
                    };
                    // Data representation index 2 writes 16-bit values, so the array is declared
                    // with the 16-bit name.
                    h.Get<ComboBox>("com_OutDataRep").SelectedIndex = 2;
                    h.Call("but_imgConv_Click");
                    Assert.Contains("const uint16_t pic_data[] = {", h.Read("FileName.c"));

                    // The names are stored for the next start.
                    Assert.Equal("uint8_t", settings.bit8_type);
                    Assert.Equal("uint16_t", settings.bit16_type);
                }
                finally
                {
                    settings.bit8_type = "Byte";
                    settings.bit16_type = "Word";
                    settings.Save();
                }
            });
        }

        [Fact]
        public void FlipsMirrorTheLoadedPicture()
        {
            FormHarness.Run(h =>
            {
                Drop(h, Picture(h, "pic.png", 6, 3, (x, y) => x == 0 && y == 0 ? Color.Red : Color.White));
                var image = h.Get<BitmapConv[]>("images")[0];
                h.Call("flipHorizontal_Click");
                // A horizontal flip sends (0, 0) to (5, 0) in the 6-pixel-wide row. The vertical
                // flip then sends it to (5, 2).
                Assert.Equal(Color.Red.ToArgb(), image.myImage.GetPixel(5, 0).ToArgb());
                h.Call("flipVerticalToolStripMenuItem_Click");
                Assert.Equal(Color.Red.ToArgb(), image.myImage.GetPixel(5, 2).ToArgb());
            });
        }

        [Fact]
        public void PaletteRunForAllQuantizesThePictureNotTheLastResult()
        {
            FormHarness.Run(h =>
            {
                Drop(h, RedWhite(h, "pic.png"));
                // The mono conversion runs first, so the latest result holds only black and white.
                Mode(h, 2, 0);
                h.Call("but_imgConv_Click");
                Mode(h, 3, 0);
                h.Call("but_allImgConv_Click");
                // The palette still holds white FFFF and red F800, so the all-images run started
                // from the loaded picture, not from the mono result.
                Assert.Equal("FFFF F800", Values(h.Read("FileName.c"), "palette_pic"));
            });
        }

        [Fact]
        public void ConvertAllAfterTheMissingNameWarningUsesArrayName()
        {
            FormHarness.Run(h =>
            {
                Drop(h, RedWhite(h, "pic.png"));
                // The empty name box goes through its KeyUp handler, as a user's backspace would.
                h.Get<TextBox>("tArrayName_set").Text = "";
                h.Call("tArrayName_set_KeyUp", h.Form, new KeyEventArgs(Keys.Back));
                // The first run stops at the warning, which fills the name box with "ArrayName".
                // The second run uses that name.
                h.Call("but_allImgConv_Click");  // warns and puts "ArrayName" in the box
                h.Call("but_allImgConv_Click");
                Assert.Contains("ArrayName_data[] = {", h.Read("FileName.c"));
            });
        }

        [Fact]
        public void OutsideChangeToASecondDroppedPairReloadsTheViews()
        {
            FormHarness.Run(h =>
            {
                // The pairs one.c/h and two.c/h are dropped in turn, so the second drop replaces
                // the watched pair.
                foreach (string name in new[] { "one", "two" })
                {
                    string[] pair = { Path.Combine(h.Dir, name + ".c"), Path.Combine(h.Dir, name + ".h") };
                    File.WriteAllText(pair[0], "");
                    File.WriteAllText(pair[1], "");
                    h.Call("ImageTextDragPanel_DragDrop", h.Form, new DragEventArgs(new DataObject(DataFormats.FileDrop, pair),
                        0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                }
                // One write each, so that each watcher reports one change and opens one message.
                foreach (string kind in new[] { "c", "h" })
                {
                    // The text is written to the second pair only. The matching view has to reload
                    // within about five seconds (100 × 50 ms).
                    File.AppendAllText(Path.Combine(h.Dir, "two." + kind), "int " + kind + ";");
                    RichTextBox view = h.Get<RichTextBox>(kind == "c" ? "textBoxCfile" : "textBoxHfile");
                    // DoEvents pumps the loop, so the watcher's message box can be answered by the
                    // harness timer and the view reloaded.
                    for (int i = 0; i < 100 && !view.Text.Contains("int " + kind + ";"); i++)
                    {
                        System.Threading.Thread.Sleep(50);
                        Application.DoEvents();
                    }
                    Assert.Contains("int " + kind + ";", view.Text);
                }
            });
        }
        #endregion

        #region Rules
        [Fact]
        public void Rgb565PacksPureColoursIntoTheirBits()
        {
            FormHarness.Run(h =>
            {
                Color[] row = { Color.Red, Color.Lime, Color.Blue, Color.White };
                Drop(h, Picture(h, "pic.png", 4, 1, (x, y) => row[x]));
                Mode(h, 0, 1);
                h.Call("but_imgConv_Click");
                // In RGB565, a full red fills the top 5 bits (F800), a full green the middle 6
                // (07E0), a full blue the low 5 (001F), and white all 16 (FFFF).
                Assert.Equal("F800 07E0 001F FFFF", Values(h.Read("FileName.c"), "pic_data"));
            });
        }

        /// <summary>
        /// apple then pear are converted; converting apple again takes its arrays out of the .c
        /// and .h and writes them anew at the end, leaving pear's text as it was.
        /// </summary>
        [Theory]
        [InlineData(0, 1)]  // colour: data arrays only
        [InlineData(3, 3)]  // two colours: palette arrays too
        public void ReconvertingOneOfTwoImagesReplacesOnlyItsArrays(int mode, int sub)
        {
            FormHarness.Run(h =>
            {
                Drop(h, RedWhite(h, "apple.png"), RedWhite(h, "pear.png"));
                Action<int> convert = tab =>
                {
                    // The tab index selects which loaded image the next conversion uses: 0 apple,
                    // 1 pear.
                    h.Call("UpdateTabPageTabClickEvent", tab);
                    Mode(h, mode, sub);
                    h.Call("but_imgConv_Click");
                };
                // This is the header body before any conversion. Each image's header text is what
                // it adds beyond that.
                string start = Body(h.Read("FileName.h"));
                convert(0);
                string appleC = h.Read("FileName.c"), appleH = Body(h.Read("FileName.h")).Substring(start.Length);
                convert(1);
                // The texts of pear, the second conversion, are what follows apple's in each file.
                string pearC = h.Read("FileName.c").Substring(appleC.Length);
                string pearH = Body(h.Read("FileName.h")).Substring(start.Length + appleH.Length);

                convert(0);
                // After apple is converted again, the files hold pear's text unchanged followed by
                // apple's new text.
                Assert.Equal(pearC + appleC, h.Read("FileName.c"));
                Assert.Equal(start + pearH + appleH + "#endif", h.Read("FileName.h"));
            });
        }

        /// <summary>Red, green, blue, white in RGB565, each value in the chosen byte order.</summary>
        [Theory]
        [InlineData("radioEndiaLittle", true, false)]
        [InlineData("radioEndiaBig", false, true)]
        [InlineData("radioEndiaBoth", true, true)]
        public void BinaryFilesHoldTheValuesInTheirByteOrder(string radio, bool little, bool big)
        {
            FormHarness.Run(h =>
            {
                Color[] row = { Color.Red, Color.Lime, Color.Blue, Color.White };
                Drop(h, Picture(h, "pic.png", 4, 1, (x, y) => row[x]));
                Mode(h, 0, 1);
                h.Set("binaryFolderPath", h.Dir);
                h.Get<RadioButton>(radio).Checked = true;
                // RGB565 gives the words F800, 07E0, 001F, FFFF. The little-endian file writes
                // each word low byte first (00 F8), the big-endian file high byte first (F8 00).
                h.Call("but_imgBinaryConv_Click");

                string d4l = Path.Combine(h.Dir, "pic.d4l"), d4b = Path.Combine(h.Dir, "pic.d4b");
                Assert.Equal(little, File.Exists(d4l));
                Assert.Equal(big, File.Exists(d4b));
                if (little)
                    Assert.Equal(new byte[] { 0x00, 0xF8, 0xE0, 0x07, 0x1F, 0x00, 0xFF, 0xFF }, File.ReadAllBytes(d4l));
                if (big)
                    Assert.Equal(new byte[] { 0xF8, 0x00, 0x07, 0xE0, 0x00, 0x1F, 0xFF, 0xFF }, File.ReadAllBytes(d4b));
            });
        }

        /// <summary>
        /// biglogo then logo are converted with D4D structures; converting logo again takes out
        /// only logo's lines, although its name ends biglogo's.
        /// </summary>
        [Fact]
        public void ReconvertingANameThatEndsAnotherLeavesTheOtherArrays()
        {
            FormHarness.Run(h =>
            {
                // Every array of logo ends a name of biglogo, so matching by name suffix alone
                // would also take biglogo's lines.
                Drop(h, RedWhite(h, "biglogo.png"), RedWhite(h, "logo.png"));
                h.Get<CheckBox>("checkD4DBitmapStructs").Checked = true;
                Action<int> convert = tab =>
                {
                    h.Call("UpdateTabPageTabClickEvent", tab);
                    Mode(h, 3, 3);
                    h.Call("but_imgConv_Click");
                };
                convert(0);
                string bigC = h.Read("FileName.c"), bigH = Body(h.Read("FileName.h"));
                convert(1);
                string logoC = h.Read("FileName.c").Substring(bigC.Length);
                string logoH = Body(h.Read("FileName.h")).Substring(bigH.Length);

                // logo is already last, so if only its lines are taken out and written again, both
                // files come back exactly as before.
                convert(1);
                Assert.Equal(bigC + logoC, h.Read("FileName.c"));
                Assert.Equal(bigH + logoH + "#endif", h.Read("FileName.h"));
            });
        }

        /// <summary>
        /// A read-only .c dropped on the panel is refused and its path box emptied: undo then
        /// does nothing, and write-in-files cannot be ticked again.
        /// </summary>
        [Fact]
        public void AfterARefusedReadOnlySourceUndoAndWriteInFilesStayOff()
        {
            FormHarness.Run(h =>
            {
                Drop(h, RedWhite(h, "pic.png"));
                NewUserFiles(h);
                h.Call("but_imgConv_Click");
                string converted = h.Read("out.c");
                string locked = Path.Combine(h.Dir, "locked.c");
                File.WriteAllText(locked, "");
                // The read-only attribute makes the dropped .c one the program refuses to write.
                File.SetAttributes(locked, FileAttributes.ReadOnly);
                DropText(h, "ImageTextDragPanel_DragDrop", locked);
                Assert.Equal("", h.Get<TextBox>("tcPath_set").Text);

                // After the refusal, undo leaves out.c as the conversion wrote it.
                h.Call("but_undo_Click");
                Assert.Equal(converted, h.Read("out.c"));

                CheckBox write = h.Get<CheckBox>("checkWriteInFiles");
                // Clearing and then setting the box again must end with it cleared, because the
                // refused path leaves nothing to write into.
                write.Checked = false;
                write.Checked = true;
                Assert.False(write.Checked);
            });
        }

        /// <summary>Sizes past 32767 px are refused like any other size out of range.</summary>
        [Fact]
        public void ASizeAbove32767IsRefusedAsOutOfRange()
        {
            FormHarness.Run(h =>
            {
                Drop(h, RedWhite(h, "pic.png"));
                TextBox width = h.Get<TextBox>("tInf_fwidth"), height = h.Get<TextBox>("tInf_fheight");
                // With keep ratio on, leaving the width box makes the program work out the height
                // too. The second box then asks for 50000.
                width.Text = "40000";
                h.Call("tInf_fwidth_Leave");  // keep ratio is on
                height.Text = "50000";
                h.Call("tInf_fheight_Leave");
                h.Call("butchangeSize_Click");
                // Both sizes are over 32767, so the resize is refused. The picture stays 8 × 1 and
                // the boxes show its size again.
                Assert.Equal(new Size(8, 1), h.Get<BitmapConv[]>("images")[0].myImage.Size);
                Assert.Equal("8 1", width.Text + " " + height.Text);
            });
        }
        #endregion

        #region Watched files
        /// <summary>Drops the files on the given .c/.h panel handler.</summary>
        private static void DropText(FormHarness h, string handler, params string[] paths)
        {
            // The handler name picks the image page's or the font page's text panel.
            h.Call(handler, h.Form, new DragEventArgs(new DataObject(DataFormats.FileDrop, paths),
                0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        [Fact]
        public void PairDroppedBeforeAnyPictureEnablesWritingInFiles()
        {
            FormHarness.Run(h =>
            {
                string[] pair = { Path.Combine(h.Dir, "out.c"), Path.Combine(h.Dir, "out.h") };
                File.WriteAllText(pair[0], "");
                File.WriteAllText(pair[1], "");
                bool shown = false;
                // Any dialog would set the flag. A pair dropped before a picture must tick
                // write-in-files without one.
                h.OnDialog = f => shown = true;
                DropText(h, "ImageTextDragPanel_DragDrop", pair);
                Assert.True(h.Get<CheckBox>("checkWriteInFiles").Checked);
                Assert.False(shown);
            });
        }

        /// <summary>
        /// An outside writer still holds the font header when its watcher reports the change: no
        /// error escapes the watcher's thread (Mono runs the handler as a task, and reports an
        /// escaped error once the task is collected).
        /// </summary>
        [Fact]
        public void OutsideChangeWhileTheWriterHoldsTheHeaderLetsNoErrorEscape()
        {
            FormHarness.Run(h =>
            {
                // Errors that earlier tasks left are reported before this one looks.
                GC.Collect();
                // Errors left by earlier tasks are collected and reported before the handler is
                // added, so they cannot be blamed on this test.
                GC.WaitForPendingFinalizers();
                Exception escaped = null;
                EventHandler<UnobservedTaskExceptionEventArgs> note = (s, e) => escaped = e.Exception;
                TaskScheduler.UnobservedTaskException += note;
                try
                {
                    string header = Path.Combine(h.Dir, "font.h");
                    File.WriteAllText(header, "");
                    DropText(h, "FontTextDragPanel_DragDrop", header);
                    // FileShare.None keeps the header locked, so a watcher that reads it while the
                    // writer is open meets a sharing error.
                    using (var writer = new FileStream(header, FileMode.Append, FileAccess.Write, FileShare.None))
                    {
                        writer.WriteByte((byte)' ');
                        writer.Flush();
                        // Time for the watcher's message to be answered and the file read.
                        for (int i = 0; i < 40; i++)
                        {
                            System.Threading.Thread.Sleep(50);
                            Application.DoEvents();
                        }
                    }
                    // Collecting after the writer closes makes any faulted, unobserved task report
                    // its error while the handler is still added.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Assert.Null(escaped);
                }
                finally
                {
                    // The static event would otherwise keep the handler and report other tests'
                    // errors into this closure.
                    TaskScheduler.UnobservedTaskException -= note;
                }
            });
        }
        #endregion
    }
}
