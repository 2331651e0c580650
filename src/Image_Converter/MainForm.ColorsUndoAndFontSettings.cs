/*
 * Runs a group of MainForm event handlers. They pick two palette colours packed into 16-bit values
 * and set the palette mode and colour count for the image in the selected tab. They step undo/redo
 * through stored C and header text and write it back to the files. They also load a font and build
 * its character panel. The selected tab's Tag, converted to a number, indexes the images
 * collection that the image handlers update. A new font goes from openFont_Click or
 * toolFontChangeFont_Click into CreateCharPanelObj, which places the panel and fills its labels
 * through SetUserFontAttributes. The encoding and script boxes fill the edit table from
 * GetFontScript, GetFontUnicode or GetStringForHexVal. Several handlers detach an event handler
 * while they set a control from code, so that the change does not rerun it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Image_Converter
{
    /// <summary>
    /// MainFrom class corresponse 
    /// to the application user's interface.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Change Colors
        /// <summary>
        /// Picks the first palette colour and stores it in 16-bit 5-6-5 form. If the dialog is
        /// cancelled, nothing changes.
        /// </summary>
        private void but_colorFirst_Click(object sender, EventArgs e)
        {
            byte r = 0;
            byte g = 0;
            byte b = 0;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                int curTab = Convert.ToInt16(infoTab.SelectedTab.Tag);
                // The masks keep the top 5 bits of red and blue and the top 6 bits of green. The
                // button therefore shows the colour exactly as it will be stored.
                r = (byte)(colorDialog.Color.R & 0xF8);
                g = (byte)(colorDialog.Color.G & 0xFC);
                b = (byte)(colorDialog.Color.B & 0xF8);
                but_colorFirst.BackColor = Color.FromArgb(r, g, b);
                // The shifts place red in bits 11-15, green in bits 5-10 and blue in bits 0-4. For
                // example, R=255 G=128 B=64 is masked to 248, 128 and 64, which gives 0xF800 +
                // 0x400 + 0x8 = 0xFC08. The largest sum is 0xFFFF, so the ushort cast loses
                // nothing.
                images[curTab].palColor1 = (ushort)((r << 8) + (g << 3) + (b >> 3));
            }
        }

        /// <summary>
        /// Same packing as but_colorFirst_Click, but it stores palColor2 and colours the second
        /// button. Here the tab index is read before the dialog opens.
        /// </summary>
        private void but_colorSecond_Click(object sender, EventArgs e)
        {
            int curTab = Convert.ToInt16(infoTab.SelectedTab.Tag);
            byte r = 0;
            byte g = 0;
            byte b = 0;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                r = (byte)(colorDialog.Color.R & 0xF8);
                g = (byte)(colorDialog.Color.G & 0xFC);
                b = (byte)(colorDialog.Color.B & 0xF8);
                but_colorSecond.BackColor = Color.FromArgb(r, g, b);
                images[curTab].palColor2 = (ushort)((r << 8) + (g << 3) + (b >> 3));
            }

        } 
        #endregion

        /// <summary>
        /// Copies the palette mode index (0-3) to the current image. An index outside 0-3, such as
        /// -1 when nothing is selected, leaves paletteMode as it was. Mode 3 enables the two colour
        /// pickers and the threshold and mon controls, and it locks the colour-count list.
        /// </summary>
        private void com_paletteMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int curTab = Convert.ToInt16(infoTab.SelectedTab.Tag);
            int colIndex = com_paletteMode.SelectedIndex;
            switch (colIndex)
            {
                case 0:
                    images[curTab].paletteMode = 0;
                    break;
                case 1:
                    images[curTab].paletteMode = 1;
                    break;
                case 2:
                    images[curTab].paletteMode = 2;
                    break;
                case 3:
                    images[curTab].paletteMode = 3;
                    break;
            }

            if (colIndex == 3)
            {
                but_colorFirst.Enabled = true;
                but_colorSecond.Enabled = true;
                but_colorFirst.Visible = true;
                but_colorSecond.Visible = true;
                trTreshold.Enabled = true;
                tBoxMon.Enabled = true;
                textMon.Enabled = true;
                listColors.Enabled = false;
                // The handler is detached while index 7 is set, so numOfPaletteColors on the image
                // is not updated by this forced selection.
                listColors.SelectedIndexChanged -= listColors_SelectedIndexChanged;
                listColors.SelectedIndex = 7;
                listColors.SelectedIndexChanged += listColors_SelectedIndexChanged;
            }
            else
            {
                listColors.Enabled = true;
                but_colorFirst.Enabled = false;
                but_colorSecond.Enabled = false;
                trTreshold.Enabled = false;
                tBoxMon.Enabled = false;
                textMon.Enabled = false;
                but_colorFirst.Visible = false;
                but_colorSecond.Visible = false;
            }
            // Every mode change resets the output data representation to its first entry and
            // stores the form's FileView value on the image.
            com_OutDataRep.SelectedIndex = 0;
            images[curTab].fileView = FileView;
        }

        /// <summary>
        /// Stores the selected list index (0-7) as the image's numOfPaletteColors, value for value.
        /// Any other index, including -1, leaves the count unchanged.
        /// </summary>
        private void listColors_SelectedIndexChanged(object sender, EventArgs e)
        {
            int curTab = Convert.ToInt16(infoTab.SelectedTab.Tag);
            switch (listColors.SelectedIndex)
            {
                case 0:
                    {
                        images[curTab].numOfPaletteColors = 0;
                        break;
                    }
                case 1:
                    {
                        images[curTab].numOfPaletteColors = 1;
                        break;
                    }
                case 2:
                    {
                        images[curTab].numOfPaletteColors = 2;
                        break;
                    }

                case 3:
                    {
                        images[curTab].numOfPaletteColors = 3;
                        break;
                    }
                case 4:
                    {
                        images[curTab].numOfPaletteColors = 4;
                        break;
                    }
                case 5:
                    {
                        images[curTab].numOfPaletteColors = 5;
                        break;
                    }
                case 6:
                    {
                        images[curTab].numOfPaletteColors = 6;
                        break;
                    }
                case 7:
                    {
                        images[curTab].numOfPaletteColors = 7;
                        break;
                    }
            }
        }
        #region Undo/Redo

        /// <summary>
        /// Steps one entry back through the prevCfile/prevHfile history and writes both texts to
        /// the files named in the path boxes. It does nothing at index 0, or unless both path boxes
        /// name existing files.
        /// </summary>
        private void but_undo_Click(object sender, EventArgs e)
        {
            if (undoRedoIndex != 0)
            {
                string cFile = tcPath_set.Text;
                string hFile = thPath_set.Text;
                if (fileExist(cFile) && fileExist(hFile))
                {
                    // File writes and text box changes run between DisableWatchers and
                    // EnableWatchers, so the two calls pair up on this path.
                    DisableWatchers();
                    textBoxCfile.Clear();
                    textBoxHfile.Clear();
                    // The index is decremented before it is used. For example, at index 2 this
                    // loads entry 1 into both text boxes. Reaching 0 disables the undo button.
                    textBoxCfile.Text = prevCfile[undoRedoIndex = undoRedoIndex - 1].ToString();
                    textBoxHfile.Text = prevHfile[undoRedoIndex].ToString();
                    but_redo.Enabled = true;
                    if (undoRedoIndex == 0)
                    {
                        but_undo.Enabled = false;
                    }

                    int curTab = Convert.ToInt16(infoTab.SelectedTab.Tag);

                    if (cFile != string.Empty && hFile != string.Empty)
                    {
                        // A failed write moves focus to the matching path box. The header file is
                        // still attempted after a failed C file write.
                        if (!(images[curTab].strToFile_C(cFile, textBoxCfile.Text, false)))
                        {
                            tcPath_set.Focus();
                        }
                        if (!(images[curTab].strToFile_H(hFile, textBoxHfile.Text, false)))
                        {
                            thPath_set.Focus();
                        }
                    }

                    // Re-checks the header name against the written text for the current tab once
                    // both files are written.
                    showHeaderNameMatch(curTab);
                    EnableWatchers();
                }
            }
        }

        /// <summary>
        /// Mirror of but_undo_Click that steps forward. It stops when the index is the last entry
        /// of prevCfile. Any exception ends the handler silently, leaving the index and buttons as
        /// they were at the throw.
        /// </summary>
        private void but_redo_Click(object sender, EventArgs e)
        {
            try
            {
                if (undoRedoIndex != prevCfile.Count - 1)
                {
                    string cFile = tcPath_set.Text;
                    string hFile = thPath_set.Text;
                    if (fileExist(cFile) && fileExist(hFile))
                    {
                        DisableWatchers();
                        textBoxCfile.Clear();
                        textBoxHfile.Clear();
                        // The index is incremented before use. For example, with 3 entries and
                        // index 1 this loads entry 2 and then disables redo.
                        textBoxCfile.Text = prevCfile[undoRedoIndex = undoRedoIndex + 1].ToString();
                        textBoxHfile.Text = prevHfile[undoRedoIndex].ToString();
                        but_undo.Enabled = true;
                        if (undoRedoIndex == prevCfile.Count - 1)
                        {
                            but_redo.Enabled = false;
                        }

                        int curTab = Convert.ToInt16(infoTab.SelectedTab.Tag);


                        if (cFile != string.Empty && hFile != string.Empty)
                        {
                            if (!(images[curTab].strToFile_C(cFile, textBoxCfile.Text, false)))
                            {
                                tcPath_set.Focus();
                            }
                            if (!(images[curTab].strToFile_H(hFile, textBoxHfile.Text, false)))
                            {
                                thPath_set.Focus();
                            }
                        }
                        showHeaderNameMatch(curTab);
                        EnableWatchers();
                    }
                }
            }
            catch { }
        }
        #endregion Undo/Redo

        /// <summary>
        /// True only when the path names an existing file. FileInfo.Exists gives false for a
        /// directory path.
        /// </summary>
        private bool fileExist(string path)
        {
            // An empty path box names no file; FileInfo would throw on it.
            if (path.Length == 0)
                return false;
            return new FileInfo(path).Exists;
        }

        private void pic_Click(object sender, EventArgs e)
        {

        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {

        }
        #region Font CheckBox/ComboBox/Buttons

        /// <summary>
        /// Refills the output type list with the 8-bit name, the 16-bit name and "Customize", in
        /// that order. comFontOutputData_SelectedIndexChanged relies on "Customize" staying at
        /// index 2. The list is rebuilt with its handler detached, so refilling it and setting Text
        /// cannot reopen the settings dialog.
        /// </summary>
        public void changeDataVarFont(string bit8, string bit16)
        {
            comFontOutputData.SelectedIndexChanged -= comFontOutputData_SelectedIndexChanged;
            comFontOutputData.Items.Clear();
            comFontOutputData.Items.Add(bit8);
            comFontOutputData.Items.Add(bit16);
            comFontOutputData.Items.Add("Customize");
            comFontOutputData.Text = bit8;
            fontToText.Output8bitType = bit8;
            fontToText.Output16bitType = bit16;
            comFontOutputData.SelectedIndexChanged += comFontOutputData_SelectedIndexChanged;

            // Each name is saved only when it differs from the stored setting. When both change,
            // Save runs twice.
            if (bit8 != DataSettings.bit8_type_font)
            {
                DataSettings.bit8_type_font = bit8;
                DataSettings.Save();
            }
            if (bit16 != DataSettings.bit16_type_font)
            {
                DataSettings.bit16_type_font = bit16;
                DataSettings.Save();
            }
        }

        /// <summary>
        /// "Customize" lets the user rename both type names. changeDataVarFont refills the list
        /// with this handler detached.
        /// </summary>
        private void comFontOutputData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comFontOutputData.SelectedIndex == 2)
            {
                // The dialog starts with the current two names. Whatever way it closes, the values
                // it returns are applied, and the box then shows the 8-bit name instead of
                // "Customize".
                settingsForm = new SettingsForm(this, comFontOutputData.Items[0].ToString(), comFontOutputData.Items[1].ToString());
                settingsForm.ShowDialog(this);
                changeDataVarFont(settingsForm.ret8bitVar(), settingsForm.ret16bitVar());
            }
        }

        /// <summary>
        /// A script shows its code page: the encoding moves to "Code page", whose handler builds
        /// the panel from GetFontScript.
        /// </summary>
        private void comFontScript_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting SelectedIndex to the value it already holds raises no SelectedIndexChanged
            // event. When "Code page" is already selected, the encoding handler is called directly
            // so the panel is rebuilt for the new script.
            if (comFontEncoding.SelectedIndex == 1)
                comFontEncoding_SelectedIndexChanged(sender, e);
            else
                comFontEncoding.SelectedIndex = 1;
        }

        /// <summary>
        /// Sets the Unicode and custom flags for the chosen encoding, puts its characters in the
        /// edit table and rebuilds the panel through checkCutChar_CheckedChanged, which also
        /// builds the custom range or text (4, 5). 2 "Unicode" is the first block, 0x0020 to
        /// 0x0FFF; 3 "Unicode block" is the 4096-character block holding the start-index code.
        /// Sets past ASCII and the code pages use the custom pages, one per Unicode page, so every
        /// page can be reached.
        /// </summary>
        private void comFontEncoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comFontEncoding.SelectedIndex;
            // Indexes 2, 3 and 5 count as Unicode text, and every index above 1 is a custom
            // string. Both flags are set even when no panel exists yet, so a later font change
            // uses them.
            isUnicodeText = index == 2 || index == 3 || index == 5;
            isCustomString = index > 1;
            // Before any font is loaded, only the flags change.
            if (charPanel == null)
                return;

            // Character editing is never allowed for Unicode text.
            checkFontAlEditChar.Enabled = !isUnicodeText;
            if (isUnicodeText)
                checkFontAlEditChar.Checked = false;

            // Index 0 is ASCII from 0x20 to 0x7F. These bounds are valid hex, so
            // GetStringForHexVal does not reset the range boxes.
            if (index == 0)
                richFontEditTable.Text = GetStringForHexVal("20", "7F");
            else if (index == 1)
                richFontEditTable.Text = GetFontScript(comFontScript.SelectedIndex);
            else if (index < 4)
                richFontEditTable.Text = GetFontUnicode(index == 2 || !IsHexa16bitNum(textCustomUnicodeStartIndex.Text) ? 0 :
                    Convert.ToUInt16(textCustomUnicodeStartIndex.Text, 16) >> 12);
            checkCutChar_CheckedChanged(comFontEncoding, e);
        }


        /// <summary>
        /// Fills the font labels and C array names and sets the edit table font and text. It also
        /// selects the script matching the font. CreateCharPanelObj passes the charPanel field
        /// itself, so charpanel and charPanel refer to one object on that path.
        /// </summary>
        private void SetUserFontAttributes(FontCharactersControl charpanel)
        {
            labFontName.Text = charpanel.UserFont.Name.ToString();
            // The size is SizeInPoints rounded to a whole number and shown with a "px" suffix.
            labFontSize.Text = Math.Round(charpanel.UserFont.SizeInPoints).ToString() + " px";
            labFontStyle.Text = charpanel.UserFont.Style.ToString();
            labFontEncoding.Text = comFontEncoding.Text;
            labFontMaxWidth.Text = charpanel.CharMaxWidth.ToString() + " px";
            labFontMaxHeight.Text = charpanel.CharMaxHeight.ToString() + " px";
            labFontBaseLine.Text = charpanel.BaseLine.ToString() + " px";
            // The GDI character set label is filled only when the encoding is "Code page" (index
            // 1), and is cleared otherwise.
            if (comFontEncoding.SelectedIndex == 1)
            {
                labFontScript.Text = charpanel.GdiCharSet;
            }
            else
            {
                labFontScript.Text = "";
            }

            // Array names are the font name with spaces removed, for example "My Font" becomes
            // "MyFont".
            tFontCarrayName.Text = charPanel.UserFont.Name.Replace(" ", "").Trim();
            tArrayNameFontOutFile_set.Text = charPanel.UserFont.Name.Replace(" ", "").Trim();

            richFontEditTable.Font = charPanel.UserFont;

            // The script handler is detached so that selecting the matching script does not run
            // the encoding handler and rebuild the panel again.
            comFontScript.SelectedIndexChanged -= comFontScript_SelectedIndexChanged;
            // Maps the font's GdiCharSet byte back to the script index. Each pair matches the byte
            // that GetFontScript applies for that index: for example, 177 gives index 2, and
            // GetFontScript(2) sets charset 177. Any byte not listed selects index 1.
            switch (charPanel.UserFont.GdiCharSet)
            {
                case 161:
                    {
                        comFontScript.SelectedIndex = 4;
                        break;
                    }
                case 162:
                    {
                        comFontScript.SelectedIndex = 5;
                        break;
                    }
                case 163:
                    {
                        comFontScript.SelectedIndex = 9;
                        break;
                    }
                case 177:
                    {
                        comFontScript.SelectedIndex = 2;
                        break;
                    }
                case 178:
                    {
                        comFontScript.SelectedIndex = 3;
                        break;
                    }
                case 186:
                    {
                        comFontScript.SelectedIndex = 6;
                        break;
                    }
                case 204:
                    {
                        comFontScript.SelectedIndex = 7;
                        break;
                    }
                case 238:
                    {
                        comFontScript.SelectedIndex = 0;
                        break;
                    }
                case 222:
                    {
                        comFontScript.SelectedIndex = 8;
                        break;
                    }
                default:
                    {
                        comFontScript.SelectedIndex = 1;
                        break;
                    }
            }
            comFontScript.SelectedIndexChanged += comFontScript_SelectedIndexChanged;
            // The edit table ends up showing the panel's own UserString. This replaces any text an
            // encoding handler put there. The font page is then enabled.
            richFontEditTable.Clear();
            richFontEditTable.Text = charPanel.UserString;
            panFontMain.Enabled = true;
        }
        #endregion Font CheckBox/ComboBox/Buttons
        /// <summary>
        /// Builds a new FontCharactersControl and puts its grid in Panel2 and the character view in
        /// Panel1, replacing whatever those panels held. The GdiCharSet text is set from the script
        /// box only when a user string is passed, which toolFontChangeFont_Click does and
        /// openFont_Click (null) does not.
        /// </summary>
        private void CreateCharPanelObj(int width, int height, Font font, string userString, bool mode, bool remSpacing, bool customString)
        {
            charPanel = new FontCharactersControl(width, height, font, userString, mode, remSpacing, customString);
            if (userString != null) charPanel.GdiCharSet = comFontScript.Text;
            FontContainer.Panel2.Controls.Clear();
            FontContainer.Panel2.Controls.Add(charPanel.fontGrid);
            FontContainer.Panel1.Controls.Clear();
            FontContainer.Panel1.Controls.Add(charPanel);
            // A new panel always starts with grid editing off. Callers switch it on again
            // afterwards if the edit checkbox is checked.
            charPanel.fontGrid.EnableEditting = false;
            charPanel.fontGrid.FontBox.Focus();
            FontContainer.Panel1.HorizontalScroll.Visible = false;

            // The vertical scroll bar is shown only when the rendered character image is taller
            // than Panel1's client area. The horizontal bar is always hidden.
            if (charPanel.CharactersBox.Image.Height > FontContainer.Panel1.ClientSize.Height)
            {
                FontContainer.Panel1.VerticalScroll.Enabled = true;
                FontContainer.Panel1.VerticalScroll.Visible = true;
            }
            else
            {
                FontContainer.Panel1.VerticalScroll.Enabled = false;
                FontContainer.Panel1.VerticalScroll.Visible = false;
            }

            SetUserFontAttributes(charPanel);
        }

        #region Font Text Format

        /// <summary>
        /// Returns the fixed character table for a script index and switches the edit table font to
        /// the same family, size and style with that index's GdiCharSet byte. Every table starts
        /// with the same printable run from space onward. The default case applies the same charset
        /// byte, 238, as case 0. SetUserFontAttributes later resets the edit table font to the
        /// user's font.
        /// </summary>
        private string GetFontScript(int index)
        {
            string custString = "";
            switch (index)
            {

                case 0:
                    {
                        custString = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNO" +
"PQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\u007F€\u0081‚\u0083„…†‡\u0088‰Š‹ŚŤŽŹ\u0090‘’“”•–—\u0098™š›śťžź\u00A0ˇ˘Ł¤Ą¦§¨©Ş«¬\u00AD®" +
"Ż°±˛ł´µ¶·¸ąş»Ľ˝ľżŔÁÂĂÄĹĆÇČÉĘËĚÍÎĎĐŃŇÓÔŐÖ×ŘŮÚŰÜÝŢßŕáâăäĺćçčéęëěíîďđńňóôőö÷řůúűüýţ˙";
                        richFontEditTable.Font = new System.Drawing.Font(richFontEditTable.Font.FontFamily, richFontEditTable.Font.SizeInPoints, richFontEditTable.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                        break;
                    }
                case 1:
                    {
                        custString = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNO" +
"PQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\u007F\u0080\u0081\u0082\u0083\u0084\u0085\u0086\u0087\u0088\u0089\u008A\u008B\u008C\u008D\u008E\u008F\u0090\u0091\u0092\u0093\u0094\u0095\u0096\u0097\u0098\u0099\u009A\u009B\u009C\u009D\u009E\u009F" +
"\u00A0¡¢£¤¥¦§¨©ª«¬\u00AD®¯°±²³´µ¶·¸¹º»¼½¾¿ÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÐÑÒÓÔÕÖ×ØÙÚÛÜÝÞßàáâãäåæçèéêëìíîïðñòóôõö÷øùúûüýþÿ";
                        richFontEditTable.Font = new System.Drawing.Font(richFontEditTable.Font.FontFamily, richFontEditTable.Font.SizeInPoints, richFontEditTable.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(1)));
                        break;
                    }
                case 2:
                    {
                        custString = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNO" +
"PQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\u007F€\u0081‚ƒ„…†‡ˆ‰\u008A‹\u008C\u008D\u008E\u008F\u0090‘’“”•–—˜™\u009A›\u009C\u009D\u009E\u009F\u00A0¡¢£₪¥¦§¨©×«¬\u00AD®¯°±²³´µ¶·¸¹÷»¼½¾¿" +
"ְֱֲֳִֵֶַָֹֺֻּֽ־ֿ׀ׁׂ׃װױײ׳״\uF88D\uF88E\uF88F\uF890\uF891\uF892\uF893אבגדהוזחטיךכלםמןנסעףפץצקרשת\uF894\uF895";
                        richFontEditTable.Font = new System.Drawing.Font(richFontEditTable.Font.FontFamily, richFontEditTable.Font.SizeInPoints, richFontEditTable.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
                        break;
                    }
                case 3:
                    {
                        custString = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNO" +
"PQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\u007F€پ‚ƒ„…†‡ˆ‰ٹ‹Œچژڈگ‘’“”•–—ک™ڑ›œ\u200C\u200Dں\u00A0،¢£¤¥¦§¨©ھ«¬\u00AD®¯°±²³´µ¶·¸¹؛»¼½¾" +
"؟ہءآأؤإئابةتثجحخدذرزسشصض×طظعغـفقكàلâمنهوçèéêëىيîïًٌٍَôُِ÷ّùْûü\u200E\u200Fے";
                        richFontEditTable.Font = new System.Drawing.Font(richFontEditTable.Font.FontFamily, richFontEditTable.Font.SizeInPoints, richFontEditTable.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
                        break;
                    }
                case 4:
                    {
                        custString = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNO" +
"PQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\u007F€\u0081‚ƒ„…†‡\u0088‰\u008A‹\u008C\u008D\u008E\u008F\u0090‘’“”•–—\u0098™\u009A›\u009C\u009D\u009E\u009F\u00A0΅Ά£¤¥¦§¨©\uF8F9«¬\u00AD®―°±²³΄µ¶·ΈΉΊ»Ό½ΎΏΐΑΒΓΔΕΖ" +
"ΗΘΙΚΛΜΝΞΟΠΡ\uF8FAΣΤΥΦΧΨΩΪΫάέήίΰαβγδεζηθικλμνξοπρςστυφχψωϊϋόύώ\uF8FB";
                        richFontEditTable.Font = new System.Drawing.Font(richFontEditTable.Font.FontFamily, richFontEditTable.Font.SizeInPoints, richFontEditTable.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
                        break;
                    }
                case 5:
                    {
                        custString = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNO" +
"PQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\u007F€\u0081‚ƒ„…†‡ˆ‰Š‹Œ\u008D\u008E\u008F\u0090‘’“”•–—˜™š›œ\u009D\u009EŸ\u00A0¡¢£¤¥¦§¨©ª«¬\u00AD®¯°±²³´µ¶·¸¹º»¼½¾¿ÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏĞ" +
"ÑÒÓÔÕÖ×ØÙÚÛÜİŞßàáâãäåæçèéêëìíîïğñòóôõö÷øùúûüışÿ";
                        richFontEditTable.Font = new System.Drawing.Font(richFontEditTable.Font.FontFamily, richFontEditTable.Font.SizeInPoints, richFontEditTable.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
                        break;
                    }
                case 6:
                    {
                        custString = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNO" +
"PQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\u007F€\u0081‚\u0083„…†‡\u0088‰\u008A‹\u008C¨ˇ¸\u0090‘’“”•–—\u0098™\u009A›\u009C¯˛\u009F\u00A0\uF8FC¢£¤\uF8FD¦§Ø©Ŗ«¬\u00AD®Æ°±²³´µ¶·ø¹ŗ»¼½¾æĄĮĀĆÄÅĘĒČÉŹĖĢĶĪĻŠ" +
"ŃŅÓŌÕÖ×ŲŁŚŪÜŻŽßąįāćäåęēčéźėģķīļšńņóōõö÷ųłśūüżž˙";
                        richFontEditTable.Font = new System.Drawing.Font(richFontEditTable.Font.FontFamily, richFontEditTable.Font.SizeInPoints, richFontEditTable.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
                        break;
                    }
                case 7:
                    {
                        custString = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNO" +
"PQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\u007FЂЃ‚ѓ„…†‡€‰Љ‹ЊЌЋЏђ‘’“”•–—\u0098™љ›њќћџ\u00A0ЎўЈ¤Ґ¦§Ё©Є«¬\u00AD®Ї°±Ііґµ¶·ё№є»јЅѕїАБВГДЕЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫ" +
"ЬЭЮЯабвгдежзийклмнопрстуфхцчшщъыьэюя";
                        richFontEditTable.Font = new System.Drawing.Font(richFontEditTable.Font.FontFamily, richFontEditTable.Font.SizeInPoints, richFontEditTable.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                        break;
                    }
                case 8:
                    {
                        custString = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNO" +
"PQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\u007F€\u0081\u0082\u0083\u0084…\u0086\u0087\u0088\u0089\u008A\u008B\u008C\u008D\u008E\u008F\u0090‘’“”•–—\u0098\u0099\u009A\u009B\u009C\u009D\u009E" +
"\u009F\u00A0กขฃคฅฆงจฉชซฌญฎฏฐฑฒณดตถทธนบปผฝพฟภมยรฤลฦวศษสหฬอฮฯะัาำิีึืฺุู\uF8C1\uF8C2\uF8C3\uF8C4฿เแโใไๅๆ็่้๊๋์ํ๎๏๐๑๒๓๔๕๖๗๘๙๚๛\uF8C5\uF8C6\uF8C7\uF8C8";
                        richFontEditTable.Font = new System.Drawing.Font(richFontEditTable.Font.FontFamily, richFontEditTable.Font.SizeInPoints, richFontEditTable.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
                        break;
                    }
                case 9:
                    {
                        custString = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNO" +
"PQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\u007F€\u0081‚\u0083„…†‡\u0088‰Š‹ŚŤŽŹ\u0090‘’“”•–—\u0098™š›śťžź\u00A0ˇ˘Ł¤Ą¦§¨©Ş«¬\u00AD®Ż°±˛ł´µ¶·¸ąş»Ľ˝ľżŔÁÂĂÄĹĆÇČÉĘËĚÍÎ" +
"ĎĐŃŇÓÔŐÖ×ŘŮÚŰÜÝŢßŕáâăäĺćçčéęëěíîďđńňóôőö÷řůúűüýţ˙";
                        richFontEditTable.Font = new System.Drawing.Font(richFontEditTable.Font.FontFamily, richFontEditTable.Font.SizeInPoints, richFontEditTable.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
                        break;
                    }
                default:
                    {
                        custString = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNO" +
"PQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\u007F€\u0081‚\u0083„…†‡\u0088‰Š‹ŚŤŽŹ\u0090‘’“”•–—\u0098™š›śťžź\u00A0ˇ˘Ł¤Ą¦§¨©Ş«¬\u00AD®Ż°±˛ł´µ¶·¸ąş»Ľ˝ľżŔÁÂĂÄĹĆÇČÉĘËĚÍÎ" +
"ĎĐŃŇÓÔŐÖ×ŘŮÚŰÜÝŢßŕáâăäĺćçčéęëěíîďđńňóôőö÷řůúűüýţ˙";
                        richFontEditTable.Font = new System.Drawing.Font(richFontEditTable.Font.FontFamily, richFontEditTable.Font.SizeInPoints, richFontEditTable.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
                        break;
                    }
            }
            return custString;
        }

        /// <summary>
        /// Returns one 4096-code block of characters. Block n runs from n &lt;&lt; 12 to (n
        /// &lt;&lt; 12) + 0xFFF. For example, index 3 gives 0x3000 to 0x3FFF.
        /// </summary>
        private string GetFontUnicode(int index)
        {
            string customFont = "";
            ushort startIndex;
            ushort endIndex = 0xFFF;

            if (index != 0)
            {
                startIndex = (ushort)((ushort)index << 12);
            }
            else
            {
                // Block 0 skips the control codes. It starts at 0x20 and shrinks the span to
                // 0xFDF, so it still ends at 0xFFF and holds 4064 characters.
                startIndex = 0x0020;
                endIndex -= startIndex;
            }

            // The counter is a uint, so for block 15 the end value 0xFFFF does not wrap the loop.
            for (uint i = startIndex; i <= (startIndex + endIndex); i++)
            {
                customFont += ((char)i).ToString();
            }
            return customFont;
        }

        /// <summary>
        /// Builds the characters from START to END, both read as hex digits without a prefix. An
        /// invalid start falls back to "20" and an invalid end to "7F", and the range boxes are
        /// rewritten to match. Reversed bounds are swapped, and the boxes are swapped too. For
        /// example, "43" and "41" give "ABC". The loop runs at least once, so the result is never
        /// null.
        /// </summary>
        private string GetStringForHexVal(string START, string END)
        {
            string startLiteral = "0x" + START;
            string endLiteral = "0x" + END;
            string customUniStr = null;
            ushort vStart = 0x0020;
            ushort vEnd = 0xFFFF;
            if (!IsHexa16bitNum(START))
            {
                startLiteral = "0x0020";
                textCustomUnicodeStartIndex.Text = "20";
                START = "20";
            }

            if (!IsHexa16bitNum(END))
            {
                endLiteral = "0x7F";
                textCustomUnicodeEndIndex.Text = "7F";
                END = "7F";
            }

            // Convert.ToUInt16 with base 16 accepts the "0x" prefix added above.
            vStart = System.Convert.ToUInt16(startLiteral, 16);
            vEnd = System.Convert.ToUInt16(endLiteral, 16);

            if (vStart > vEnd)
            {
                ushort swap = vStart;
                vStart = vEnd;
                vEnd = swap;
                textCustomUnicodeStartIndex.Text = END;
                textCustomUnicodeEndIndex.Text = START;
            }
            if (vEnd - vStart > 0xFFFF)
            {
                vEnd = (ushort)(vStart + 0xFFFF);
                textCustomUnicodeEndIndex.Text = String.Format("{0:X4}", vEnd);
                System.Windows.Forms.MessageBox.Show("Maximum numbers of characters is " + 0xFFFF, "Warning!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

            for (ushort i = vStart; i <= vEnd; i++)
            {
                if (i <= 0xFFFF)
                {
                    if (customUniStr == null)
                    {
                        customUniStr = ((char)i).ToString();
                    }
                    else
                    {
                        customUniStr += (((char)i).ToString());
                    }
                }
                // A ushort counter wraps from 0xFFFF to 0, which would keep i <= vEnd true. This
                // break ends the loop at the top code.
                if (i == 0xFFFF) break;
            }

            // The range boxes are left in upper case whatever case the user typed.
            textCustomUnicodeStartIndex.Text = textCustomUnicodeStartIndex.Text.ToUpper();
            textCustomUnicodeEndIndex.Text = textCustomUnicodeEndIndex.Text.ToUpper();

            return customUniStr;
        }
        #endregion
        #region Font Button Functions



        private bool ValidateFontDataType()
        {
            return true;
        }

        #endregion
        #region Font Buttons Click 

        /// <summary>
        /// Loads a new font into an empty panel (null user string, non-Unicode, non-custom),
        /// starting the dialog from the last saved font. On OK it saves the choice and builds the
        /// panel. It then sets the settings picture from the compression and endian choices.
        /// </summary>
        private void openFont_Click(object sender, EventArgs e)
        {
            try
            {
                fontDialog = new System.Windows.Forms.FontDialog();
                Font loadedFont = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Point);
                if ((DataSettings.lastChoosenfont) != null)
                {
                    fontDialog.Font = DataSettings.lastChoosenfont;
                }
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    loadedFont = fontDialog.Font;
                    DataSettings.lastChoosenfont = loadedFont;
                    DataSettings.Save();
                    CreateCharPanelObj(FontContainer.Panel1.ClientSize.Width - 8,
                                       FontContainer.Panel1.ClientSize.Height,
                                       loadedFont,
                                       null,
                                       false,
                                       checkCutChar.Checked,
                                       false);
                    // Onbig stays as the picture when either box has an index other than 0 or 1.
                    // The four checks below cover every pairing of those two indexes.
                    picFontSettings.Image = Image_Converter.Properties.Resources.Onbig;
                    if (comFontCompress.SelectedIndex == 0 && comFontEndian.SelectedIndex == 0)
                    {
                        picFontSettings.Image = Image_Converter.Properties.Resources.Onbig;
                    }
                    if (comFontCompress.SelectedIndex == 0 && comFontEndian.SelectedIndex == 1)
                    {
                        picFontSettings.Image = Image_Converter.Properties.Resources.OnLittle;
                    }
                    if (comFontCompress.SelectedIndex == 1 && comFontEndian.SelectedIndex == 0)
                    {
                        picFontSettings.Image = Image_Converter.Properties.Resources.OffBig;
                    }
                    if (comFontCompress.SelectedIndex == 1 && comFontEndian.SelectedIndex == 1)
                    {
                        picFontSettings.Image = Image_Converter.Properties.Resources.OffLittle;
                    }
                }
                if (charPanel != null)
                {
                    if (checkFontAlEditChar.Checked)
                    {
                        charPanel.fontGrid.EnableEditting = true;
                    }
                    toolFontChangeFont.Enabled = true;
                }

                checkFontAlEditChar.Enabled = true;
                // Unchecking here raises checkFontAlEditChar_CheckedChanged when the box was
                // checked. That stores the bitmap and turns grid editing off again. The checkbox
                // is enabled even when the dialog was cancelled.
                checkFontAlEditChar.Checked = false;
            }
            catch
            {
                // Any failure, including one while building the panel, drops charPanel. The font
                // page then behaves as if no font were loaded.
                MessageBox.Show("Unable to load font", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                charPanel = null;
            }
        }

        /// <summary>
        /// Replaces the font while keeping the current character string and the Unicode and custom
        /// flags. If no panel exists, reading UserString throws and the catch reports that the font
        /// could not be changed.
        /// </summary>
        private void toolFontChangeFont_Click(object sender, EventArgs e)
        {
            try
            {
                fontDialog = new System.Windows.Forms.FontDialog();
                Font loadedFont = new Font("Arial", 11, FontStyle.Regular, GraphicsUnit.Point);
                if ((DataSettings.lastChoosenfont) != null)
                {
                    fontDialog.Font = DataSettings.lastChoosenfont;
                }
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    loadedFont = fontDialog.Font;
                    DataSettings.lastChoosenfont = loadedFont;
                    DataSettings.Save();

                    string prevString = charPanel.UserString;
                    // The old panel is released before CreateCharPanelObj replaces the controls
                    // that hold it.
                    charPanel = null;
                    CreateCharPanelObj(FontContainer.Panel1.ClientSize.Width - 8,
                                       FontContainer.Panel1.ClientSize.Height,
                                       loadedFont,
                                       prevString,
                                       isUnicodeText,
                                       checkCutChar.Checked,
                                       isCustomString);
                }
                if (charPanel != null && checkFontAlEditChar.Checked)
                {
                    charPanel.fontGrid.EnableEditting = true;
                }

                // Unicode text never allows character editing, matching the rule in
                // comFontEncoding_SelectedIndexChanged.
                if (isUnicodeText)
                {
                    checkFontAlEditChar.Enabled = false;
                    checkFontAlEditChar.Checked = false;
                }
                else
                {
                    checkFontAlEditChar.Enabled = true;
                }
            }
            catch
            {
                MessageBox.Show("Unable to change font", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                charPanel = null;
            }
        }

        /// <summary>
        /// Redraws the character panel to the new Panel1 size, using the same 8-pixel narrower
        /// width as at creation, and updates the scroll bar. The handler detaches itself first, so
        /// resizing and swapping controls cannot re-enter it. DoEvents lets pending messages run
        /// while it is still detached.
        /// </summary>
        private void FontContainer_Panel1_ClientSizeChanged(object sender, EventArgs e)
        {
            if (charPanel != null)
            {
                FontContainer.Panel1.ClientSizeChanged -= FontContainer_Panel1_ClientSizeChanged;
                charPanel.Focus();
                charPanel.reDrawControl(FontContainer.Panel1.ClientSize.Width - 8, FontContainer.Panel1.ClientSize.Height);
                FontContainer.Panel1.Controls.Clear();
                FontContainer.Panel1.Controls.Add(charPanel);

                if (charPanel.CharactersBox.Image.Height > FontContainer.Panel1.ClientSize.Height)
                {
                    FontContainer.Panel1.VerticalScroll.Enabled = true;
                    FontContainer.Panel1.VerticalScroll.Visible = true;
                }
                else
                {
                    FontContainer.Panel1.VerticalScroll.Enabled = false;
                    FontContainer.Panel1.VerticalScroll.Visible = false;
                }
                Application.DoEvents();
                FontContainer.Panel1.ClientSizeChanged += FontContainer_Panel1_ClientSizeChanged;
            }
        }

        /// <summary>
        /// Moving the mouse over Panel2 gives the grid's FontBox the focus.
        /// </summary>
        private void FontContainer_Panel2_MouseEnter(object sender, EventArgs e)
        {
            if (charPanel != null)
            {
                charPanel.fontGrid.FontBox.Focus();
            }
        }
        /// <summary>
        /// Also raised when other handlers uncheck the box from code. On uncheck, StoreEditedBitmap
        /// is called while grid editing is still on, and editing is turned off only after that.
        /// </summary>
        private void checkFontAlEditChar_CheckedChanged(object sender, EventArgs e)
        {
            if (charPanel != null)
            {
                if (checkFontAlEditChar.Checked)
                {
                    charPanel.fontGrid.EnableEditting = true;
                }
                else
                {
                    charPanel.StoreEditedBitmap();
                    charPanel.fontGrid.EnableEditting = false;
                }
            }
        }
        #endregion Font Bttons Click
    }
}
