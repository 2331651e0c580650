/*
 * Tests for the font page of the real MainForm, run through FormHarness: each test calls the
 * form's handlers by name, reads and sets its controls by field name, and checks the C files and
 * .d4l/.d4b binaries written into the harness's temporary folder. A test first builds the
 * character panel with OpenFont (or CreateCharPanelObj directly), because the conversions read the
 * panel held in charPanel. ConvertC and ConvertBinary then write the outputs. The binary checks
 * read the little-endian file as a 16-bit character count, one 16-bit code per character, then a
 * height byte and a baseline byte.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Image_Converter.Tests
{
    /// <summary>
    /// Jobs run whole user tasks from panel to output. Rules pin single behaviours such as byte
    /// order, compression, trimming and window use.
    /// </summary>
    public class FontTests
    {
        /// <summary>Builds the character panel as openFont_Click does once its font dialog returns OK.</summary>
        private static FontCharactersControl OpenFont(FormHarness h)
        {
            // The panel area is Panel1 of FontContainer. The null table argument makes the panel
            // use its default characters, which FontBinaryOutputWritesBothByteOrders shows are the
            // 96 codes 0x20 to 0x7F.
            SplitterPanel panel = h.Get<SplitContainer>("FontContainer").Panel1;
            h.Call("CreateCharPanelObj", panel.ClientSize.Width - 8, panel.ClientSize.Height,
                new Font(FontFamily.GenericSansSerif, 10), null, false, h.Get<CheckBox>("checkCutChar").Checked, false);
            // CreateCharPanelObj returns nothing the tests use, so the built panel is read back
            // from the form's charPanel field.
            return h.Get<FontCharactersControl>("charPanel");
        }

        /// <summary>Drops a new font.c and font.h on the font page, as a user drags them from a file manager.</summary>
        private static void DropUserFiles(FormHarness h, string source = "")
        {
            // The header is only an include guard, so a conversion has to place its declaration
            // before that guard's #endif, which AssertDeclaredBeforeEndif checks.
            string c = Path.Combine(h.Dir, "font.c"), hFile = Path.Combine(h.Dir, "font.h");
            // With the default empty source, font.c starts empty.
            // FontUndoAndRedoStepThroughOutputs expects exactly that empty text back after undoing
            // both conversions.
            File.WriteAllText(c, source);
            File.WriteAllText(hFile, "#ifndef __FONT_H\r\n#define __FONT_H\r\n\r\n#endif");
            // Both paths travel in one FileDrop data object, as a two-file drag delivers them. The
            // handler takes them as the page's user pair and ticks checkFontWriteInFiles.
            h.Call("FontTextDragPanel_DragDrop", h.Form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { c, hFile }),
                0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>
        /// The array name goes into the name box first, because the C conversion takes its name
        /// from there. Output goes to the preview pair FileName.c/.h unless checkFontWriteInFiles
        /// is ticked, in which case it goes to the dropped pair.
        /// </summary>
        private static void ConvertC(FormHarness h, string name)
        {
            h.Get<TextBox>("tFontCarrayName").Text = name;
            h.Call("but_FontConv_Click");
        }

        /// <summary>
        /// Writes bin.d4l / bin.d4b into h.Dir with the given endian radio button, after choosing
        /// the folder the way but_FontFolderBrows_Click does when its dialog returns OK.
        /// </summary>
        private static void ConvertBinary(FormHarness h, string radio = "radioFontEndiaBoth")
        {
            // The folder is written to the converter object, the form's field and the path box, so
            // every place the form keeps the output folder points at h.Dir.
            h.Form.fontToText.binFileOutputPath = h.Dir;
            h.Set("binaryFolderFontPath", h.Dir);
            h.Get<TextBox>("thFontFolderPath_set").Text = h.Dir;
            // The button is enabled by hand, since the folder dialog that normally enables it is
            // skipped here.
            h.Get<Button>("but_FontImgBinaryConv").Enabled = true;
            // The output files are named after this box, which gives bin.d4l and bin.d4b.
            h.Get<TextBox>("tArrayNameFontOutFile_set").Text = "bin";
            h.Get<RadioButton>(radio).Checked = true;
            h.Call("but_FontImgBinaryConv_Click");
        }

        /// <summary>The 16-bit part of a little-endian file: the number of characters, then their codes.</summary>
        private static int[] Codes(byte[] d4l)
        {
            // The count is the first word, at bytes 0 and 1. Code i is at byte 2*i. For a count of
            // 96, codes are read from bytes 2, 4, … up to 192.
            int count = BitConverter.ToUInt16(d4l, 0);
            return Enumerable.Range(1, count).Select(i => (int)BitConverter.ToUInt16(d4l, 2 * i)).ToArray();
        }

        /// <summary>The panel's Unicode page selector (internal to the product).</summary>
        private static ComboBox PageCombo(FontCharactersControl panel)
        {
            // GetField returns null for a renamed or missing field, and GetValue then throws, so a
            // change to the control's field name fails this helper at once.
            return (ComboBox)typeof(FontCharactersControl).GetField("comboPageUni", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
        }

        private static void AssertDeclaredBeforeEndif(string header, string name)
        {
            // The leading space and "[]" match a declaration such as "const … name[];", so a name
            // inside a longer identifier is not mistaken for it. The declaration must come before
            // the last #endif, and the header must end with #endif, so nothing is written after
            // the guard.
            int declared = header.IndexOf(" " + name + "[]");
            Assert.True(declared >= 0, name + " not declared in:\n" + header);
            Assert.True(declared < header.LastIndexOf("#endif"));
            Assert.EndsWith("#endif", header);
        }

        private static void AssertCrLf(string text)
        {
            // Removing every CRLF pair leaves any lone line feed behind. For example, "a\r\nb\nc"
            // becomes "ab\nc" and fails.
            Assert.DoesNotContain("\n", text.Replace("\r\n", ""));
        }

        /// <summary>Changes font.h outside the program and waits for the header view to show it.</summary>
        private static void AssertOutsideChangeShown(FormHarness h, string line)
        {
            // The line is appended from outside the program, as another editor would write it.
            File.AppendAllText(Path.Combine(h.Dir, "font.h"), line);
            RichTextBox view = h.Get<RichTextBox>("richFontHFile");
            // The loop polls up to 100 times 50 ms, about five seconds. DoEvents lets the
            // watcher's message box, answered by the harness timer, and the view reload run on
            // this thread.
            for (int i = 0; i < 100 && !view.Text.Contains(line); i++)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }
            Assert.Contains(line, view.Text);
        }

        /// <summary>Builds the panel from the edit table with the given encoding, as the user picks it.</summary>
        private static FontCharactersControl Encode(FormHarness h, int encoding, string table)
        {
            // The table is set first and the encoding second, the order a user follows, so the
            // rebuild that follows the selection sees the new table.
            h.Get<RichTextBox>("richFontEditTable").Text = table;
            h.Get<ComboBox>("comFontEncoding").SelectedIndex = encoding;
            // DoEvents runs the queued rebuild before charPanel is read. A rebuild that fails
            // leaves the field null, which ConvertAfterAFailedRebuildKeepsRunning expects.
            Application.DoEvents();
            return h.Get<FontCharactersControl>("charPanel");
        }

        #region Jobs

        [Fact]
        public void FontConvertsIntoPreviewAndUserFiles()
        {
            FormHarness.Run(h =>
            {
                // No pair has been dropped yet, so this first conversion must land in the preview
                // pair that the harness created.
                OpenFont(h);
                ConvertC(h, "preview_font");
                string header = h.Read("FileName.h"), source = h.Read("FileName.c");
                AssertDeclaredBeforeEndif(header, "preview_font");
                Assert.StartsWith("#ifndef __FILENAME_H", header);
                Assert.Contains("preview_font[] = {", source);
                // Header and source are checked together: neither may contain a bare line feed.
                AssertCrLf(header + source);
                // The C view shows the converted text without a separate load step.
                Assert.Contains("preview_font[] = {", h.Get<RichTextBox>("richFontCFile").Text);
                // The name is now taken, which the name box shows.
                Assert.Equal(Color.FromArgb(221, 151, 147).ToArgb(), h.Get<TextBox>("tFontCarrayName").BackColor.ToArgb());

                // Dropping the pair switches the output to font.c/font.h. The assertion below
                // proves the switch through the write-in-files box.
                DropUserFiles(h);
                Assert.True(h.Get<CheckBox>("checkFontWriteInFiles").Checked);
                ConvertC(h, "user_font");
                header = h.Read("font.h");
                source = h.Read("font.c");
                AssertDeclaredBeforeEndif(header, "user_font");
                Assert.StartsWith("#ifndef __FONT_H", header);
                Assert.Contains("user_font[] = {", source);
                AssertCrLf(header + source);
                // The preview pair must stay untouched by the second conversion.
                Assert.DoesNotContain("user_font", h.Read("FileName.c") + h.Read("FileName.h"));
            });
        }

        [Fact]
        public void FontUndoAndRedoStepThroughOutputs()
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                DropUserFiles(h);
                ConvertC(h, "first_font");
                // This is the state after one conversion, which the first undo must restore byte
                // for byte.
                string firstC = h.Read("font.c"), firstH = h.Read("font.h");
                ConvertC(h, "second_font");
                string secondC = h.Read("font.c");
                // A second conversion adds to font.c rather than replacing it, so both arrays are
                // present.
                Assert.Contains("first_font[] = {", secondC);
                Assert.Contains("second_font[] = {", secondC);
                Assert.True(h.Get<Button>("but_FontUndo").Enabled);

                h.Call("but_FontUndo_Click");
                Assert.Equal(firstC, h.Read("font.c"));
                Assert.Equal(firstH, h.Read("font.h"));
                h.Call("but_FontUndo_Click");
                // The second undo goes back to before any conversion: the empty font.c that
                // DropUserFiles wrote. There is nothing left to undo, so the button turns off.
                Assert.Equal("", h.Read("font.c"));
                Assert.DoesNotContain("first_font", h.Read("font.h"));
                Assert.False(h.Get<Button>("but_FontUndo").Enabled);

                // Redo replays the steps in the order they were undone, first conversion first.
                h.Call("but_FontRedo_Click");
                Assert.Equal(firstH, h.Read("font.h"));
                // The view is compared with its line breaks as bare line feeds, because a
                // RichTextBox's Text uses "\n" for each line break.
                Assert.Equal(firstC.Replace("\r\n", "\n"), h.Get<RichTextBox>("richFontCFile").Text);
                h.Call("but_FontRedo_Click");
                AssertDeclaredBeforeEndif(h.Read("font.h"), "second_font");
                // After two redos the redo history is empty.
                Assert.False(h.Get<Button>("but_FontRedo").Enabled);
                // Redo restores the .c file as well, as undo does.
                Assert.Equal(secondC, h.Read("font.c"));
            });
        }

        [Fact]
        public void FontBinaryOutputWritesBothByteOrders()
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                // The default radio button, radioFontEndiaBoth, writes both files from one
                // conversion.
                ConvertBinary(h);
                byte[] little = File.ReadAllBytes(Path.Combine(h.Dir, "bin.d4l"));
                byte[] big = File.ReadAllBytes(Path.Combine(h.Dir, "bin.d4b"));
                // Swapping bytes changes no length, so the two files must be the same size.
                Assert.Equal(little.Length, big.Length);
                int[] codes = Codes(little);
                // The default table gives the 96 codes 0x20 through 0x7F, in order.
                Assert.Equal(Enumerable.Range(0x20, 96), codes);
                // The 16-bit part swaps its bytes; height and baseline follow unchanged.
                int words = 1 + codes.Length;
                for (int i = 0; i < words; i++)
                {
                    Assert.Equal(little[2 * i], big[2 * i + 1]);
                    Assert.Equal(little[2 * i + 1], big[2 * i]);
                }
                Assert.Equal(little[2 * words], big[2 * words]);
                Assert.Equal(little[2 * words + 1], big[2 * words + 1]);
            });
        }

        [Fact]
        public void CodePageScriptGivesItsCharactersAndCodes()
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                // Picking a code-page script also switches the encoding box to index 1, code page,
                // which the next assertion checks.
                h.Get<ComboBox>("comFontScript").SelectedIndex = 4;   // Greek
                Application.DoEvents();
                FontCharactersControl panel = h.Get<FontCharactersControl>("charPanel");
                Assert.Equal(1, h.Get<ComboBox>("comFontEncoding").SelectedIndex);
                Assert.Equal("Greek", panel.GdiCharSet);
                // The Greek letters become part of the panel's character string.
                Assert.Contains("αβγ", panel.UserString);

                ConvertBinary(h, "radioFontEndiaLittle");
                int[] codes = Codes(File.ReadAllBytes(Path.Combine(h.Dir, "bin.d4l")));
                // Windows-1253: A 0x41, € 0x80, Α 0xC1, ω 0xF9.
                Assert.Equal(224, codes.Length);
                // The file lists codes in the order of the panel's string, so a character's code
                // is found at the index of that character in UserString.
                Assert.Equal(0x41, codes[panel.UserString.IndexOf('A')]);
                Assert.Equal(0x80, codes[panel.UserString.IndexOf('€')]);
                Assert.Equal(0xC1, codes[panel.UserString.IndexOf('Α')]);
                Assert.Equal(0xF9, codes[panel.UserString.IndexOf('ω')]);
            });
        }

        /// <summary>A code-page character's code is its place in the chosen script's code page.</summary>
        [Theory]
        [InlineData(1, 'À')]   // Western
        [InlineData(7, 'А')]   // Cyrillic
        public void CodePageCharactersGetTheirCodes(int script, char letter)
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                // The encoding is chosen before the script, so the script change rebuilds a
                // code-page panel.
                h.Get<ComboBox>("comFontEncoding").SelectedIndex = 1;   // Code page
                h.Get<ComboBox>("comFontScript").SelectedIndex = script;
                Application.DoEvents();
                string table = h.Get<FontCharactersControl>("charPanel").UserString;
                ConvertBinary(h, "radioFontEndiaLittle");
                int[] codes = Codes(File.ReadAllBytes(Path.Combine(h.Dir, "bin.d4l")));
                // In both scripts the space keeps code 0x20 and the theory's letter has code 0xC0.
                Assert.Equal(0x20, codes[table.IndexOf(' ')]);
                Assert.Equal(0xC0, codes[table.IndexOf(letter)]);
            });
        }

        /// <summary>The panel shows code 0x20 + i in its i-th cell.</summary>
        [Theory]
        [InlineData(1, 0xC0, 'À')]   // Western
        [InlineData(3, 0xFF, 'ے')]   // Arabic
        public void CodePageCellsSitAtTheirCodes(int script, int code, char letter)
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                h.Get<ComboBox>("comFontEncoding").SelectedIndex = 1;   // Code page
                h.Get<ComboBox>("comFontScript").SelectedIndex = script;
                Application.DoEvents();
                // The cell index is the code minus 0x20. For example, 0xC0 is cell 160 and 0xFF is
                // cell 223.
                Assert.Equal(letter, h.Get<FontCharactersControl>("charPanel").CharObjectArray[code - 0x20].charVal);
            });
        }

        [Fact]
        public void CustomTextGivesOnePagePerUnicodePage()
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                // The table spans three Unicode pages of 256 characters: page 0x00 holds A, a and
                // b, page 0x01 holds Ā (U+0100), and page 0x20 holds € (U+20AC). The line break
                // and the second 'a' add nothing.
                h.Get<RichTextBox>("richFontEditTable").Text = "b€Aa\nĀa";
                h.Get<ComboBox>("comFontEncoding").SelectedIndex = 5;   // Custom Unicode
                Application.DoEvents();
                FontCharactersControl panel = h.Get<FontCharactersControl>("charPanel");
                string[] slots = panel.customUnicodeStringArray;
                // Each slot is sorted by code: 'A' 0x41, 'a' 0x61, 'b' 0x62.
                Assert.Equal("Aab", slots[0x00]);
                Assert.Equal("Ā", slots[0x01]);
                Assert.Equal("€", slots[0x20]);
                Assert.Equal(3, slots.Count(s => s != null));
                // The page selector lists only the filled slots, so it has 3 entries, not 256.
                Assert.Equal(3, PageCombo(panel).Items.Count);

                ConvertBinary(h, "radioFontEndiaLittle");
                // The binary lists every page in slot order, each page in its own sorted order: A,
                // a, b, then Ā, then €.
                Assert.Equal(new[] { 'A', 'a', 'b', 'Ā', '€' }.Select(c => (int)c),
                    Codes(File.ReadAllBytes(Path.Combine(h.Dir, "bin.d4l"))));
                // Converting leaves the page selector on its first page.
                Assert.Equal(0, PageCombo(panel).SelectedIndex);
            });
        }

        [Fact]
        public void UndoAfterDropWritesTheFilesBack()
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                // The source text given here is what an undo must bring back, byte for byte,
                // including its CRLF.
                DropUserFiles(h, "// fonts\r\n");
                string header = h.Read("font.h");
                ConvertC(h, "undone_font");
                // One undo after one conversion returns both files to how they were when they were
                // dropped.
                h.Call("but_FontUndo_Click");
                Assert.Equal("// fonts\r\n", h.Read("font.c"));
                Assert.Equal(header, h.Read("font.h"));
            });
        }

        [Fact]
        public void OutsideChangesAfterUndoAndHeaderWriteAreNoticed()
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                DropUserFiles(h);
                ConvertC(h, "undone_font");
                // After the undo rewrites font.h, the watcher must still report outside edits.
                h.Call("but_FontUndo_Click");
                AssertOutsideChangeShown(h, "int after_undo;");
                // Writing the header again is the second point after which an outside edit must
                // still show.
                h.Call("bWriteFontHfile_Click");
                AssertOutsideChangeShown(h, "int after_write;");
                // A font file's change ticks the font page's write-in-files box, not the image page's.
                Assert.False(h.Get<CheckBox>("checkWriteInFiles").Checked);
            });
        }

        [Fact]
        public void OutsideChangeToASecondDroppedPairIsNoticed()
        {
            FormHarness.Run(h =>
            {
                // A first pair is dropped so that the later drop replaces an already watched pair.
                string[] first = { Path.Combine(h.Dir, "first.c"), Path.Combine(h.Dir, "first.h") };
                File.WriteAllText(first[0], "");
                File.WriteAllText(first[1], "");
                h.Call("FontTextDragPanel_DragDrop", h.Form, new DragEventArgs(new DataObject(DataFormats.FileDrop, first),
                    0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                DropUserFiles(h);
                // The change goes to font.h from the second drop, so the watching follows the
                // newest pair.
                AssertOutsideChangeShown(h, "int second;");
            });
        }

        /// <summary>A table of line breaks only gives no panel; converting then reports it and goes on.</summary>
        [Fact]
        public void ConvertAfterAFailedRebuildKeepsRunning()
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                // A table of only "\n" leaves the Custom Unicode encoding (index 5) nothing to
                // build, so charPanel stays null.
                Assert.Null(Encode(h, 5, "\n"));   // Custom Unicode
                // FormHarness.Call rethrows any error from a handler, so these two calls prove
                // that both conversions return without throwing on a null panel.
                ConvertC(h, "no_font");
                ConvertBinary(h);
                Assert.False(File.Exists(Path.Combine(h.Dir, "bin.d4l")));
                Assert.DoesNotContain("no_font", h.Read("FileName.c"));
            });
        }

        /// <summary>Each custom page is drawn whole, also after a resize while a later page is on show.</summary>
        [Fact]
        public void ResizeRedrawsTheCustomPageOnShow()
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                FontCharactersControl panel = Encode(h, 5, "b€Aa\nĀa");
                // Index 2 of the page selector is the third filled slot, 0x20, which holds only €.
                PageCombo(panel).SelectedIndex = 2;   // slot 0x20: €
                // The resize handler is called while page 2 is on show. It must redraw that page,
                // not page 0 with its three characters.
                h.Call("FontContainer_Panel1_ClientSizeChanged");
                Assert.Equal("€", new string(panel.controlCharArray));
            });
        }

        /// <summary>
        /// More than 256 characters outside the custom encodings, as Change font keeps a long table:
        /// every page is listed, the partial last one too, and only the last is drawn partial.
        /// </summary>
        [Fact]
        public void LongTableListsAndDrawsEveryPage()
        {
            FormHarness.Run(h =>
            {
                SplitterPanel area = h.Get<SplitContainer>("FontContainer").Panel1;
                // This gives 600 characters from U+0100 to U+0357. In pages of 256 that is 256 +
                // 256 + 88, three pages, the last one partial.
                string table = new string(Enumerable.Range(0x100, 600).Select(i => (char)i).ToArray());
                h.Call("CreateCharPanelObj", area.ClientSize.Width - 8, area.ClientSize.Height,
                    new Font(FontFamily.GenericSansSerif, 10), table, false, false, false);
                FontCharactersControl panel = h.Get<FontCharactersControl>("charPanel");
                ComboBox pages = PageCombo(panel);
                // The table is passed straight to CreateCharPanelObj, with none of the custom
                // encodings in use.
                Assert.Equal(3, pages.Items.Count);
                int fullHeight = panel.Height;
                pages.SelectedIndex = 2;
                // Page 2 starts with table[512], the first character after two full pages.
                Assert.Equal(table[512], panel.CharObjectArray[0].charVal);
                // The partial page of 88 cells needs fewer rows, so the panel is shorter. Going
                // back to page 0 restores the full height.
                Assert.True(panel.Height < fullHeight);
                pages.SelectedIndex = 0;
                Assert.Equal(fullHeight, panel.Height);
                ConvertBinary(h);
                // The binary holds all 600 codes, not just the page on show.
                Assert.Equal(table.Length, Codes(File.ReadAllBytes(Path.Combine(h.Dir, "bin.d4l"))).Length);
            });
        }

        #endregion

        #region Rules

        [Theory]
        [InlineData("radioFontEndiaLittle", "bin.d4l", "bin.d4b")]
        [InlineData("radioFontEndiaBig", "bin.d4b", "bin.d4l")]
        public void OneByteOrderWritesOnlyItsFile(string radio, string written, string notWritten)
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                ConvertBinary(h, radio);
                Assert.True(File.Exists(Path.Combine(h.Dir, written)));
                Assert.False(File.Exists(Path.Combine(h.Dir, notWritten)));
                // Neither radio button may leave a file named only by the array name, without an
                // extension.
                Assert.False(File.Exists(Path.Combine(h.Dir, "bin")));
            });
        }

        /// <summary>
        /// Without compression every bitmap row starts on a new byte; with it the rows follow
        /// each other bit by bit. Each glyph is its width byte and its bitmap of the font height.
        /// </summary>
        [Theory]
        [InlineData(0, true)]
        [InlineData(1, false)]
        public void CompressionPacksBitmapRows(int compressIndex, bool packed)
        {
            FormHarness.Run(h =>
            {
                FontCharactersControl panel = OpenFont(h);
                // Index 0 selects compression, so the first row packs bits.
                h.Get<ComboBox>("comFontCompress").SelectedIndex = compressIndex;
                ConvertBinary(h, "radioFontEndiaLittle");
                Bitmap[] glyphs = panel.CharObjectArray.Select(c => c.CharBitmap).ToArray();
                // The font height used is the tallest glyph bitmap.
                int height = glyphs.Max(g => g.Height);
                // The file size is 2 bytes per word (count plus codes), 2 bytes for height and
                // baseline, then per glyph 1 width byte plus its bitmap. For a glyph 5 wide in a
                // font 12 high, packed takes (60 + 7) / 8 = 8 bytes, while unpacked takes 12 × 1 =
                // 12 bytes.
                int expected = 2 * (1 + glyphs.Length) + 2 + glyphs.Sum(g =>
                    1 + (packed ? (height * g.Width + 7) / 8 : height * ((g.Width + 7) / 8)));
                Assert.Equal(expected, new FileInfo(Path.Combine(h.Dir, "bin.d4l")).Length);
            });
        }

        /// <summary>Ticking "Remove vertical spacing" rebuilds the panel with trimmed glyphs only when the user agrees.</summary>
        [Theory]
        [InlineData(DialogResult.Yes)]
        [InlineData(DialogResult.No)]
        public void CutCharTrimsTheFontHeight(DialogResult answer)
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                ConvertBinary(h, "radioFontEndiaLittle");
                byte[] full = File.ReadAllBytes(Path.Combine(h.Dir, "bin.d4l"));
                // The answer is set before the box is ticked, so the harness timer clicks it in
                // the confirmation message that the tick opens.
                h.Answer = answer;
                h.Get<CheckBox>("checkCutChar").Checked = true;
                Application.DoEvents();
                ConvertBinary(h, "radioFontEndiaLittle");
                byte[] cut = File.ReadAllBytes(Path.Combine(h.Dir, "bin.d4l"));
                // The height is the first byte after the 97 words.
                int heightAt = 2 * 97;
                // "Yes" must lower the height byte. "No" must leave the file unchanged byte for
                // byte, so the panel was not rebuilt.
                if (answer == DialogResult.Yes)
                    Assert.True(cut[heightAt] < full[heightAt]);
                else
                    Assert.Equal(full, cut);
            });
        }

        [Fact]
        public void MissingPreviewPairIsCreated()
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                // With the preview pair deleted, the conversion has to create both files itself.
                File.Delete(Path.Combine(h.Dir, "FileName.h"));
                File.Delete(Path.Combine(h.Dir, "FileName.c"));
                ConvertC(h, "new_font");
                string header = h.Read("FileName.h");
                // A newly created header gets the include guard built from the file name,
                // FILENAME.
                Assert.StartsWith("#ifndef __FILENAME_H\r\n#define __FILENAME_H", header);
                AssertDeclaredBeforeEndif(header, "new_font");
                Assert.Contains("new_font[] = {", h.Read("FileName.c"));
            });
        }

        /// <summary>refreshObjects rebuilds a code-page panel from one page slot, and reports a failure.</summary>
        [Fact]
        public void RefreshObjectsRebuildsACodePageSlot()
        {
            FormHarness.Run(h =>
            {
                OpenFont(h);
                // Custom ASCII (index 4) builds a non-Unicode panel from "AbC".
                FontCharactersControl panel = Encode(h, 4, "AbC");   // Custom ASCII: code page, custom pages
                Assert.False(panel.IsUnicode);
                // Rebuilding from slot 0 gives the characters sorted by code: 'A' 0x41, 'C' 0x43,
                // 'b' 0x62.
                panel.refreshObjects(0, false);
                Assert.Equal("ACb", new string(panel.CharObjectArray.Select(c => c.charVal).ToArray()));

                bool reported = false;
                // The hook is set before the call, so a dialog opened by the refresh sets the flag
                // before the harness timer answers it.
                h.OnDialog = f => reported = true;
                panel.refreshObjects(1, false);   // an empty slot
                Assert.True(reported);
            });
        }

        /// <summary>The windows alive: Mono keeps every window in Hwnd.windows and marks a destroyed one zombie.</summary>
        private static int LiveWindows()
        {
            // Hwnd is internal to Mono's System.Windows.Forms, so its type and fields are found by
            // name through reflection. On another implementation the type lookup returns null.
            Type hwnd = typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd");
            FieldInfo zombie = hwnd.GetField("zombie", BindingFlags.Instance | BindingFlags.NonPublic);
            var windows = (System.Collections.Hashtable)hwnd.GetField("windows", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // Distinct counts each window object once, however many table entries point to it.
            return windows.Values.Cast<object>().Where(w => !(bool)zombie.GetValue(w)).Distinct().Count();
        }

        /// <summary>Measuring and drawing glyphs leaves no window behind.</summary>
        [Fact]
        public void OpeningAFontKeepsNoWindowPerGlyph()
        {
            FormHarness.Run(h =>
            {
                // Windows alive before the panel exists are the baseline, so only windows added by
                // opening the font are counted.
                int before = LiveWindows();
                FontCharactersControl panel = OpenFont(h);
                // Up to half the glyph count of new windows is allowed. With 96 glyphs that is 48,
                // so one window per glyph fails.
                Assert.InRange(LiveWindows() - before, 0, panel.CharObjectArray.Length / 2);
            });
        }

        #endregion
    }
}
