/*
 * Converts every loaded picture into C source and header text, and handles the drops, browsing and
 * file-watcher events that set up and track those pictures and output files. A drop on the image
 * panel builds one BitmapConv and one tab per accepted file, and each tab's Tag holds the index of
 * its image, which other handlers read back. A drop of .c/.h files, or the header browser, loads
 * the text, starts a new undo history and replaces the matching FileSystemWatcher. The batch
 * button checks both output files and silences all six watchers. It then converts each image by
 * the selected mode and colour depth, turns the watchers back on and records an undo step. The
 * Deleted and Changed handlers clear or refresh the path fields and text boxes when a watched file
 * changes on disk.
 */
#region Using directives

using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Resources;
using System.Security;
using System.Security.Permissions;

#endregion

namespace Image_Converter
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Runs only when the array name box holds a non-blank value; otherwise it refills the name
        /// with a default. The output pair is the configured .c/.h paths when writing into files is
        /// on, or FileName.c/FileName.h under pathView when it is off. Both files must exist and be
        /// writable before anything is converted, and conversion is further gated by
        /// findMatchInAllImages returning a positive value.
        /// </summary>
        private void but_allImgConv_Click(object sender, System.EventArgs e)
        {

            FileInfo h_info;
            FileInfo c_info;
            // Stays 0 unless both files pass the existence and write checks. Only a positive
            // result starts the loop, and the value 2 also turns on the per-image name replacement
            // in the existing files.
            Int32 match_stat = 0;

            // Trim makes a name of only spaces count as blank, so it takes the else branch at the
            // end of the method.
            if (tArrayName_set.Text.Trim().Length > 0)
            {
                // Warning if the user checked for immediately writing in the header
                // file and those paths are not set in the settings
                if ((checkWriteInFiles.Checked == true))
                {
                    // EndsWith here is case-sensitive, so a path such as out.H or an empty field
                    // fails the test, and the box is unchecked before any path is used.
                    if ((!(thPath_set.Text.EndsWith(".h")))
                                || (!(tcPath_set.Text.EndsWith(".c"))))
                    {
                        // Unchecking here changes which pair of files the next test picks: the
                        // method falls through to the FileName.c/FileName.h pair under pathView
                        // instead of stopping.
                        checkWriteInFiles.CheckState = CheckState.Unchecked;
                        MessageBox.Show("Please specifie source file, header file paths.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // Re-reads the checkbox rather than reusing the earlier test, so the unchecking
                // just above takes effect for this same run.
                if (checkWriteInFiles.Checked == true)
                {
                    // The text fields are used as they stand; building a FileInfo does not require
                    // the file to exist, and existence is tested next.
                    h_info = new FileInfo(thPath_set.Text);
                    c_info = new FileInfo(tcPath_set.Text);
                }
                else
                {
                    // The fallback pair is fixed file names inside pathView, joined with a literal
                    // backslash separator.
                    h_info = new FileInfo((pathView + "\\FileName.h"));
                    c_info = new FileInfo((pathView + "\\FileName.c"));
                }
                // Both files must already exist; nothing in this method creates them, and the else
                // branch only reports which ones do not exist.
                if ((c_info.Exists == true) && (h_info.Exists == true))
                {
                    // One read-only file is enough to block the whole batch; the else branch below
                    // names one or both files.
                    if ((h_info.IsReadOnly == false) && (c_info.IsReadOnly == false))
                    {
                        // Its result decides whether the batch runs at all (any positive value)
                        // and whether names are replaced in the existing files (exactly 2).
                        match_stat = this.findMatchInAllImages();
                        if (match_stat > 0)
                        {
                            // Watchers are switched off before any file is written, so the writes
                            // made by the textOut calls raise no Deleted or Changed events from
                            // these watchers and no outside-change warning appears for this tool's
                            // own output.
                            DisableWatchers();
                            // Images are converted in index order from 0 to countPhotos - 1. Each
                            // full success overwrites the shared preview and text boxes, so when
                            // the loop ends they show the last image whose save and text output
                            // both succeeded.
                            for (int i = 0; i < countPhotos; i++)
                            {
                                // Get Index for the recent converted image
                                this.Invoke(this.imgIndexDelegate, new Object[]
												{i});
                                // Both indices are locals of the loop body, so when the palette
                                // branch overwrites com_colorMode with the palette combo's index,
                                // that change lasts only for the current image.
                                int com_colorMode = comb_colorMode.SelectedIndex;
                                // Selects the conversion family: 0 uses the Rgb save methods, 1
                                // the Gray ones, 2 mono and 3 palette; any other index converts
                                // nothing for this image.
                                int com_ConvModeIn = com_ConvMode.SelectedIndex;
                                // Copied from the checkbox on every pass, so each image in the
                                // batch takes the same setting whatever it held before.
                                images[i].d4dStructEnable = this.checkD4DBitmapStructs.Checked;
                                // sourceImage is set to this image after ReloadImage, so the
                                // quantizer reads the fresh copy that is about to be converted.
                                ReloadImage();
                                sourceImage = this.images[i].myImage;
                                // Do not let us change the d4d names of custom etc.
                                if ((match_stat == 2) && findHeaderNameMatch(this.images[i].arrayName, this.textBoxHfile.Text))
                                {
                                    // Runs before this image's new output is generated, and only
                                    // when the header text already names this image's array. The
                                    // header file is handled first, then the source file, both by
                                    // their full paths.
                                    ReplaceInHeadrFile(h_info.FullName, images[i].arrayName);
                                    ReplaceInSourceFile(c_info.FullName, images[i].arrayName);
                                }
                                // The four families below are separate if statements, not an else
                                // chain, but com_ConvModeIn holds one fixed value, so at most one
                                // of them runs.
                                if (com_ConvModeIn == 0)
                                {
                                    // Colour depth index: 0 is 888, 1 is 565, 2 is 444 and 3 is
                                    // 332, each matched to a save and textOut pair; an index
                                    // outside 0 to 3 leaves the switch without converting.
                                    switch (com_colorMode)
                                    {
                                        case 0:
                                            // Each case has two steps. The save method converts
                                            // the bitmap, and if it returns false the case ends
                                            // with no text written and no reload.
                                            if (!this.images[i].save888RgbBitmap(this.progBar, this.progLab))
                                                break;
                                            // The text step receives both configured paths and
                                            // pathView, plus the progress bar and label. When it
                                            // fails, the image is reloaded and the case ends, so
                                            // the preview and text boxes keep their previous
                                            // contents.
                                            if (!this.images[i].textOut888(thPath_set.Text, tcPath_set.Text, pathView, this.progBar, this.progLab))
                                            {
                                                ReloadImage();
                                                break;
                                            }
                                            // Reached only when both steps succeeded; the preview
                                            // shows the image object the save step just worked on.
                                            pBox.Image = this.images[i].myImage;
                                            // Colorized image
                                            this.textBoxCfile.Text = this.images[i].cfileContView(tcPath_set.Text, pathView);
                                            // Like the C view just above, the header view is built
                                            // from the configured path and pathView, and its
                                            // result replaces the whole text box.
                                            this.textBoxHfile.Text = this.images[i].hfileContView(thPath_set.Text, pathView);
                                            // getConSize and getConRatio supply display strings,
                                            // while the colour choice below reads the numeric
                                            // comRatio field.
                                            this.conSize.Text = this.images[i].getConSize();
                                            // A ratio of 100 or more is shown in red and anything
                                            // lower in black; for example, 100 is red and 99 is
                                            // black.
                                            if (this.images[i].comRatio >= 100)
                                                this.tConRatio.ForeColor = Color.Red;
                                            else
                                                this.tConRatio.ForeColor = Color.Black;
                                            this.tConRatio.Text = this.images[i].getConRatio();
                                            break;
                                        // Same two-step pattern as case 0 with the 565 pair; the
                                        // Rgb and Gray families both use textOut565 for this
                                        // depth.
                                        case 1:
                                            if (!this.images[i].save565RgbBitmap(this.progBar, this.progLab))
                                                break;
                                            if (!this.images[i].textOut565(thPath_set.Text, tcPath_set.Text, pathView, this.progBar, this.progLab))
                                            {
                                                ReloadImage();
                                                break;
                                            }
                                            pBox.Image = this.images[i].myImage;
                                            // Colorized image
                                            this.textBoxCfile.Text = this.images[i].cfileContView(tcPath_set.Text, pathView);
                                            this.textBoxHfile.Text = this.images[i].hfileContView(thPath_set.Text, pathView);
                                            this.conSize.Text = this.images[i].getConSize();
                                            if (this.images[i].comRatio >= 100)
                                                this.tConRatio.ForeColor = Color.Red;
                                            else
                                                this.tConRatio.ForeColor = Color.Black;
                                            this.tConRatio.Text = this.images[i].getConRatio();
                                            break;
                                        // The 444 pair. Index 2 is also the depth that sets the
                                        // output data representation to 0 when images are dropped.
                                        case 2:
                                            if (!this.images[i].save444RgbBitmap(this.progBar, this.progLab))
                                                break;
                                            if (!this.images[i].textOut444(thPath_set.Text, tcPath_set.Text, pathView, this.progBar, this.progLab))
                                            {
                                                ReloadImage();
                                                break;
                                            }
                                            pBox.Image = this.images[i].myImage;
                                            // Colorized image
                                            this.textBoxCfile.Text = this.images[i].cfileContView(tcPath_set.Text, pathView);
                                            this.textBoxHfile.Text = this.images[i].hfileContView(thPath_set.Text, pathView);
                                            this.conSize.Text = this.images[i].getConSize();
                                            if (this.images[i].comRatio >= 100)
                                                this.tConRatio.ForeColor = Color.Red;
                                            else
                                                this.tConRatio.ForeColor = Color.Black;
                                            this.tConRatio.Text = this.images[i].getConRatio();
                                            break;
                                        // The 332 pair, the highest index this switch handles.
                                        case 3:
                                            if (!this.images[i].save332RgbBitmap(this.progBar, this.progLab))
                                                break;
                                            if (!this.images[i].textOut332(thPath_set.Text, tcPath_set.Text, pathView, this.progBar, this.progLab))
                                            {
                                                ReloadImage();
                                                break;
                                            }
                                            pBox.Image = this.images[i].myImage;
                                            // Colorized image
                                            this.textBoxCfile.Text = this.images[i].cfileContView(tcPath_set.Text, pathView);
                                            this.textBoxHfile.Text = this.images[i].hfileContView(thPath_set.Text, pathView);
                                            this.conSize.Text = this.images[i].getConSize();
                                            if (this.images[i].comRatio >= 100)
                                                this.tConRatio.ForeColor = Color.Red;
                                            else
                                                this.tConRatio.ForeColor = Color.Black;
                                            this.tConRatio.Text = this.images[i].getConRatio();
                                            break;
                                    }
                                }
                                if (com_ConvModeIn == 1)
                                {
                                    // Same depth indices as the Rgb family above, but each case
                                    // calls the Gray save method before the shared textOut writer
                                    // for that depth.
                                    switch (com_colorMode)
                                    {
                                        case 0:
                                            // A failed grayscale save ends the case just as a
                                            // failed colour save does: no text output and no
                                            // reload.
                                            if (!this.images[i].save888GrayBitmap(this.progBar, this.progLab))
                                                break;
                                            if (!this.images[i].textOut888(thPath_set.Text, tcPath_set.Text, pathView, this.progBar, this.progLab))
                                            {
                                                ReloadImage();
                                                break;
                                            }
                                            pBox.Image = this.images[i].myImage;
                                            // Colorized image
                                            this.textBoxCfile.Text = this.images[i].cfileContView(tcPath_set.Text, pathView);
                                            this.textBoxHfile.Text = this.images[i].hfileContView(thPath_set.Text, pathView);
                                            this.conSize.Text = this.images[i].getConSize();
                                            if (this.images[i].comRatio >= 100)
                                                this.tConRatio.ForeColor = Color.Red;
                                            else
                                                this.tConRatio.ForeColor = Color.Black;
                                            this.tConRatio.Text = this.images[i].getConRatio();
                                            break;
                                        case 1:
                                            if (!this.images[i].save565GrayBitmap(this.progBar, this.progLab))
                                                break;
                                            if (!this.images[i].textOut565(thPath_set.Text, tcPath_set.Text, pathView, this.progBar, this.progLab))
                                            {
                                                ReloadImage();
                                                break;
                                            }
                                            pBox.Image = this.images[i].myImage;
                                            // Colorized image
                                            this.textBoxCfile.Text = this.images[i].cfileContView(tcPath_set.Text, pathView);
                                            this.textBoxHfile.Text = this.images[i].hfileContView(thPath_set.Text, pathView);
                                            this.conSize.Text = this.images[i].getConSize();
                                            if (this.images[i].comRatio >= 100)
                                                this.tConRatio.ForeColor = Color.Red;
                                            else
                                                this.tConRatio.ForeColor = Color.Black;
                                            this.tConRatio.Text = this.images[i].getConRatio();
                                            break;
                                        case 2:
                                            if (!this.images[i].save444GrayBitmap(this.progBar, this.progLab))
                                                break;
                                            if (!this.images[i].textOut444(thPath_set.Text, tcPath_set.Text, pathView, this.progBar, this.progLab))
                                            {
                                                ReloadImage();
                                                break;
                                            }
                                            pBox.Image = this.images[i].myImage;
                                            // Colorized image
                                            this.textBoxCfile.Text = this.images[i].cfileContView(tcPath_set.Text, pathView);
                                            this.textBoxHfile.Text = this.images[i].hfileContView(thPath_set.Text, pathView);
                                            this.conSize.Text = this.images[i].getConSize();
                                            if (this.images[i].comRatio >= 100)
                                                this.tConRatio.ForeColor = Color.Red;
                                            else
                                                this.tConRatio.ForeColor = Color.Black;
                                            this.tConRatio.Text = this.images[i].getConRatio();
                                            break;
                                        case 3:
                                            if (!this.images[i].save332GrayBitmap(this.progBar, this.progLab))
                                                break;
                                            if (!this.images[i].textOut332(thPath_set.Text, tcPath_set.Text, pathView, this.progBar, this.progLab))
                                            {
                                                ReloadImage();
                                                break;
                                            }
                                            pBox.Image = this.images[i].myImage;
                                            // Colorized image
                                            this.textBoxCfile.Text = this.images[i].cfileContView(tcPath_set.Text, pathView);
                                            this.textBoxHfile.Text = this.images[i].hfileContView(thPath_set.Text, pathView);
                                            this.conSize.Text = this.images[i].getConSize();
                                            if (this.images[i].comRatio >= 100)
                                                this.tConRatio.ForeColor = Color.Red;
                                            else
                                                this.tConRatio.ForeColor = Color.Black;
                                            this.tConRatio.Text = this.images[i].getConRatio();
                                            break;
                                    }
                                }
                                if (com_ConvModeIn == 2)
                                {
                                    // Reloads once more before the save, in addition to the reload
                                    // at the top of the loop. This branch nests its steps instead
                                    // of using break, with the same effect: text is written only
                                    // after a good save, and the image is reloaded after a failed
                                    // text output.
                                    ReloadImage();
                                    if (this.images[i].saveMonoBitmap(this.progBar, this.progLab))
                                    {
                                        if (!this.images[i].textOutMono(thPath_set.Text, tcPath_set.Text, pathView, this.progBar, this.progLab))
                                        {
                                            ReloadImage();
                                        }
                                        else
                                        {
                                            pBox.Image = this.images[i].myImage;
                                            // Colorized image
                                            this.textBoxCfile.Text = this.images[i].cfileContView(tcPath_set.Text, pathView);
                                            this.textBoxHfile.Text = this.images[i].hfileContView(thPath_set.Text, pathView);
                                            this.conSize.Text = this.images[i].getConSize();
                                            if (this.images[i].comRatio >= 100)
                                                this.tConRatio.ForeColor = Color.Red;
                                            else
                                                this.tConRatio.ForeColor = Color.Black;
                                            this.tConRatio.Text = this.images[i].getConRatio();
                                        }
                                    }
                                }
                                if (com_ConvModeIn == 3)
                                {
                                    // Every palette conversion forces the pixel table type combo
                                    // to index 1 and the image's colorDataType to true, whatever
                                    // they held before; the combo change remains after the batch.
                                    com_PixTabType.SelectedIndex = 1;
                                    images[i].colorDataType = true;
                                    // From here the switch index comes from the palette combo, not
                                    // the colour depth combo: 3 selects the two-colour writer, and
                                    // every other index goes to the quantizer path.
                                    com_colorMode = com_paletteMode.SelectedIndex;
                                    switch (com_colorMode)
                                    {
                                        case 3:
                                            if (!this.images[i].save2ColorsBitmap(this.progBar, this.progLab))
                                                break;
                                            if (!this.images[i].textOut2colors(thPath_set.Text, tcPath_set.Text, pathView, this.progBar, this.progLab))
                                            {
                                                ReloadImage();
                                                break;
                                            }
                                            pBox.Image = this.images[i].myImage;
                                            // Colorized image
                                            this.textBoxCfile.Text = this.images[i].cfileContView(tcPath_set.Text, pathView);
                                            this.textBoxHfile.Text = this.images[i].hfileContView(thPath_set.Text, pathView);
                                            this.conSize.Text = this.images[i].getConSize();
                                            if (this.images[i].comRatio >= 100)
                                                this.tConRatio.ForeColor = Color.Red;
                                            else
                                                this.tConRatio.ForeColor = Color.Black;
                                            this.tConRatio.Text = this.images[i].getConRatio();
                                            break;
                                        default:
                                            // The default case covers every palette index except
                                            // 3. The quantizer is set up again and image i updated
                                            // before the palette save.
                                            ChangeQuantizer();
                                            UpdateImages(i);
                                            // Convert and upload the right values
                                            if (!this.images[i].savePaletteBitmap(this.progBar, this.progLab, Convert.ToInt16(this.listColors.SelectedItem)))
                                                break;
                                            // The colour count passed to the save just above is
                                            // the selected listColors entry converted to Int16. A
                                            // failed text output reloads the image and ends the
                                            // case, as in the other cases.
                                            if (!this.images[i].textOutPalette(thPath_set.Text, tcPath_set.Text, pathView, this.progBar, this.progLab))
                                            {
                                                ReloadImage();
                                                break;
                                            }
                                            // Colorized image
                                            this.textBoxCfile.Text = this.images[i].cfileContView(tcPath_set.Text, pathView);
                                            // This case fills the text boxes and the size and
                                            // ratio fields but leaves pBox.Image as it was.
                                            this.textBoxHfile.Text = this.images[i].hfileContView(thPath_set.Text, pathView);
                                            this.conSize.Text = this.images[i].getConSize();
                                            if (this.images[i].comRatio >= 100)
                                                this.tConRatio.ForeColor = Color.Red;
                                            else
                                                this.tConRatio.ForeColor = Color.Black;
                                            this.tConRatio.Text = this.images[i].getConRatio();
                                            break;
                                    }
                                }
                            }
                            // If not writing in file, update font rich-text if the header
                            // is not set.
                            if (((this.checkWriteInFiles.Checked != true) & (this.checkFontWriteInFiles.Checked != true)))
                            {
                                // The test joins two bools with the non-short-circuit &, which
                                // gives the same result as && here. The copy happens once, after
                                // the loop, so only the text left by the last fully converted
                                // image reaches the font views.
                                this.richFontCFile.Text = this.textBoxCfile.Text;
                                this.richFontHFile.Text = this.textBoxHfile.Text;
                            }
                            // Copy image C to font if we have the same name
                            if (this.tcPath_set.Text == this.tFontSourceFile.Text && checkWriteInFiles.Checked == true
                                        && checkFontWriteInFiles.Checked == true)
                            {
                                // Runs only when both write-in-files boxes are checked and the
                                // image and font source fields hold identical text. The comparison
                                // is exact, so two spellings of one path do not match.
                                this.richFontCFile.Text = this.textBoxCfile.Text;
                            }
                            if (this.thPath_set.Text == this.tFontHeaderFile.Text && checkWriteInFiles.Checked == true
                                        && checkFontWriteInFiles.Checked == true)
                            {
                                // The header test is independent of the source test, so the C and
                                // H font views are mirrored separately when only one path is
                                // shared.
                                this.richFontHFile.Text = this.textBoxHfile.Text;
                            }
                            // Turns back on only the watchers that have a path, after all writing
                            // and copying is finished.
                            EnableWatchers();
                            // If the files are written ok, we have to update the undo index
                            if (checkWriteInFiles.Checked == true)
                            {
                                // Each batch run with writing on appends one C snapshot and one H
                                // snapshot to the undo lists.
                                prevCfile.Add(textBoxCfile.Text);
                                prevHfile.Add(textBoxHfile.Text);
                                but_undo.Enabled = true;
                                // The undo pointer moves to the newest C entry. For example, with
                                // one entry from loading a file plus one batch run, Count is 2 and
                                // the index becomes 1.
                                undoRedoIndex = prevCfile.Count - 1;
                            }
                        }
                    }
                    else
                    {
                        // The three read-only tests cover the header alone, the source alone and
                        // both, and this branch is reached only when at least one is read-only, so
                        // exactly one warning is shown.
                        if ((h_info.IsReadOnly == true) && (c_info.IsReadOnly == false))
                        {
                            MessageBox.Show(("Remove write protection for file: \n\n" + h_info.FullName), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        
                        if ((h_info.IsReadOnly == false) && (c_info.IsReadOnly == true))
                        {
                            MessageBox.Show(("Remove write protection for file: \n\n" + c_info.FullName), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        
                        if ((h_info.IsReadOnly == true) && (c_info.IsReadOnly == true))
                        {
                            MessageBox.Show(("Remove write protection for files: \n\n" + (h_info.FullName + ("\n\n" + c_info.FullName))), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                }
                else
                {
                    // Mirrors the read-only reporting: exactly one of the three tests matches,
                    // naming the absent header, the absent source, or both.
                    if ((h_info.Exists == false) && (c_info.Exists == true))
                    {
                        MessageBox.Show(("The file does not exist: \n\n" + h_info.FullName
                            ), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    if ((h_info.Exists == true) && (c_info.Exists == false))
                    {
                        MessageBox.Show(("The file does not exist: \n\n" + c_info.FullName
                            ), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    if ((h_info.Exists == false) && (c_info.Exists == false))
                    {
                        MessageBox.Show(("The files do not exist: \n\n" + (h_info.FullName
                                        + ("\n\n" + c_info.FullName))), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            else
            {
                // For a blank array name, the box is reset to a default text, and that text is
                // stored on the image of the selected tab. The image is found through the tab's
                // Tag, which the image drop sets to the image's index.
                MessageBox.Show("Array name is missing.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tArrayName_set.Text = "ArrayName";
                images[Convert.ToInt16(infoTab.SelectedTab.Tag)].arrayName = tArrayName_set.Text;
            }
        }

        /// <summary>
        /// Accepts only file-list drags and shows the copy cursor for them; any other data gets no
        /// effect, so DragDrop is not raised for it.
        /// </summary>
        private void panImage_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            else
                e.Effect = System.Windows.Forms.DragDropEffects.None;
        }

        /// <summary>
        /// Adds each dropped picture as a new image and tab, then shows the details of the newest
        /// image and sets up the controls that need at least one tab.
        /// </summary>
        private void panImage_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);
            // Check if more than maximum files are dropped in the image area
            foreach (string file in files)
            {
                // The limit is checked before each file. Once countPhotos equals MAX_FOTOS, the
                // message appears once and the remaining files are skipped, while images already
                // added stay.
                if (countPhotos + 1 > MAX_FOTOS)
                {
                    MessageBox.Show("Maximum photos (" + MAX_FOTOS + ") is reached.");
                    break;
                }
                
                try
                {
                    // Length throws for a path that is not an existing file, such as a dropped
                    // folder. The catch below turns that into one message, and the loop moves on
                    // to the next file.
                    FileInfo finfo = new FileInfo(file);
                    long fsize = finfo.Length;
                    // Lower-casing makes the extension test case-insensitive, so PHOTO.JPG is
                    // accepted.
                    string ftype = finfo.Extension.ToLower();
                    if ((ftype == ".jpg") || (ftype == ".jpeg") || (ftype == ".gif")
                                || (ftype == ".bmp") || (ftype == ".png"))
                    {
                        // The new image takes the slot at countPhotos, the same index its tab
                        // gets, which keeps images and tabPage parallel.
                        images[countPhotos] = new BitmapConv(file, DataSettings.bit16_type);
                        images[countPhotos].set_size(fsize);
                        // The array name is the file name minus as many trailing characters as the
                        // image's extension string holds. For logo.png, an extension string of
                        // .png removes 4 characters and leaves logo.
                        images[countPhotos].arrayName = finfo.Name.Substring(0, (finfo.Name.Length - images[countPhotos].extension.Length));
                        tabPage[countPhotos] = new TabPage();
                        tabPage[countPhotos].Text = finfo.Name;
                        images[countPhotos].set_name(finfo.Name);
                        // The tab's Tag holds the boxed image index; other handlers convert it
                        // back with Convert.ToInt16 to find the image for the selected tab.
                        tabPage[countPhotos].Name = ("image" + countPhotos.ToString());
                        tabPage[countPhotos].Tag = countPhotos;
                        this.infoTab.TabPages.Add(tabPage[countPhotos]);
                        // The open-file dialog will start in the folder of the last accepted drop.
                        this.openFileDialog1.InitialDirectory = finfo.Directory.ToString();
                        // Incremented only after a supported file is fully set up, so a rejected
                        // or unreadable file leaves no gap in the counted range.
                        countPhotos++;
                    }
                    else
                        MessageBox.Show(("File: " + (finfo.Name + " is not supported \nSupported formats: jpg, jpeg, bmp, gif, png")));
                }
                catch
                {
                    // The catch has no filter, so any failure while loading this file, whether in
                    // the size read or in the image constructor, gives the same message, and the
                    // loop continues.
                    MessageBox.Show("Wrong file!");
                }
            }
            // This block uses countPhotos - 1, the newest image overall. After a drop in which
            // every file was rejected, it still shows the last image loaded earlier.
            if (countPhotos > 0)
            {
                this.picBoxLogo1.Visible = false;
                infoTab.SelectTab((countPhotos - 1));
                // The preview box is sized to the image's own pixel dimensions before the image is
                // assigned.
                this.pBox.Height = this.images[(countPhotos - 1)].myImage.Height;
                this.pBox.Width = this.images[(countPhotos - 1)].myImage.Width;
                this.pBox.Image = this.images[(countPhotos - 1)].myImage;
                // The info fields show the name, array name, pixel size, colour count and file
                // size strings of that newest image.
                this.tInfo_fname.Text = this.images[(countPhotos - 1)].name;
                this.tArrayName_set.Text = this.images[(countPhotos - 1)].arrayName;
                this.tInf_fwidth.Text = this.images[(countPhotos - 1)].myImage.Width.ToString();
                this.tInf_fheight.Text = this.images[(countPhotos - 1)].myImage.Height.ToString();
                this.tInfo_fcolors.Text = this.images[(countPhotos - 1)].numOfcolors;
                this.tInfo_fsize.Text = this.images[(countPhotos - 1)].sizeStr;
            }

            if (this.infoTab.TabCount > 0)
            {
                // EnableObj and tabNavigation run after every drop that leaves at least one tab,
                // even a drop that added no image.
                EnableObj();
                tabNavigation();
                // Only the newest image receives the current FileView setting.
                this.images[(countPhotos - 1)].fileView = FileView;
                this.picBoxLogo1.Visible = false;
                // Output data representation follows the modes. For conversion modes 0 and 1,
                // colour index 2 selects representation 0 and the other depths select 1; every
                // other conversion mode selects 0.
                if ((com_ConvMode.SelectedIndex == 1) || (com_ConvMode.SelectedIndex == 0))
                {
                    if ((comb_colorMode.SelectedIndex == 2))
                        com_OutDataRep.SelectedIndex = 0;
                    else
                        com_OutDataRep.SelectedIndex = 1;
                }
                else
                    com_OutDataRep.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same filter as the image panel: only file lists get the copy effect.
        /// </summary>
        private void ImageTextDragPanel_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            else
                e.Effect = System.Windows.Forms.DragDropEffects.None;
        }

        /// <summary>
        /// Loads dropped output files: each .c file becomes the image source output and each .h
        /// file the header output. A drop of more than two files is refused and no file is loaded.
        /// </summary>
        private void ImageTextDragPanel_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {

            string[] files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);
            // The test counts items, not kinds, so a drop of two .c files loads both in turn, and
            // the second one ends up as the source.
            if (files.Length <= 2)
            {
                // Endings are compared after lower-casing, so .C and .H also match; files with any
                // other ending are skipped without a message.
                foreach (string file in files)
                {
                    // Source file
                    if ((file.ToLower().EndsWith(".c")))
                    {
                        FileInfo cfile = new FileInfo(file);
                        // A read-only source is refused: the warning is shown and the path field
                        // cleared instead of loading.
                        if ((cfile.IsReadOnly == false))
                        {
                            try
                            {
                                this.textBoxCfile.Clear();
                                // The folder is stored in settings before the read, and the
                                // settings are saved even when the path is unchanged.
                                this.DataSettings.cFile_path = cfile.DirectoryName;
                                if ((this.tcPath_set.Text != file))
                                {
                                    // Mono keeps a running watcher on its old Path and Filter, so
                                    // a new one takes its place.
                                    this.imageCwatch.Dispose();
                                    this.imageCwatch = new System.IO.FileSystemWatcher();
                                    // WatcherInit receives the file name and its folder, the
                                    // rename, delete and change handlers for the image C file, and
                                    // the fresh watcher to set up.
                                    this.WatcherInit(cfile.Name, cfile.DirectoryName, this.wImageC_Renamed, this.wImageC_Deleted, this.wImageC_Changed, this.imageCwatch);
                                }
                                this.DataSettings.Save();
                                this.tcPath_set.Text = file;
                                // The whole file is read as one string into the text box; the
                                // reader is closed only after the undo reset and the button
                                // updates.
                                StreamReader str_read = new StreamReader(file);
                                this.textBoxCfile.Text = str_read.ReadToEnd();
                                // Loading a file starts a new undo history whose single entry is
                                // the loaded text, which is why undo and redo are both disabled.
                                prevCfile.Clear();
                                prevCfile.Add(this.textBoxCfile.Text);
                                this.but_undo.Enabled = false;
                                this.but_redo.Enabled = false;
                                str_read.Close();
                                // A source load selects page 1 of tabPageImage, and a header load
                                // selects page 2.
                                this.tabPageImage.SelectedIndex = 1;
                                // Clean junk created by drap/drop
                                this.cFileDialogO.Dispose();
                                // imageCfile and imageHfile record that each kind has been loaded.
                                // Once both are true, writing into files is checked and enabled,
                                // whichever file arrived second.
                                this.imageCfile = true;
                                if ((this.imageHfile == true) && (this.imageCfile == true))
                                {
                                    this.checkWriteInFiles.Checked = true;
                                    this.checkWriteInFiles.Enabled = true;
                                }
                            }
                            catch
                            {
                                // Any exception from the load steps above is reported here with
                                // the dropped path.
                                MessageBox.Show(("Error in reading file: \n\n " + file));
                            }
                        }
                        else
                        {
                            MessageBox.Show(("Remove write protection for file: \n\n" + file), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.tcPath_set.Clear();
                        }
                    }
                    // Header file
                    
                    if ((file.ToLower().EndsWith(".h")))
                    {
                        // The header load mirrors the source load, with two differences: the text
                        // box is cleared after the reader is opened, and the name match is shown
                        // for the selected image.
                        FileInfo hfile = new FileInfo(file);
                        if ((hfile.IsReadOnly == false))
                        {
                            try
                            {
                                this.DataSettings.hFile_path = hfile.DirectoryName;
                                if ((this.thPath_set.Text != file))
                                {
                                    this.imageHwatch.Dispose();
                                    this.imageHwatch = new System.IO.FileSystemWatcher();
                                    this.WatcherInit(hfile.Name, hfile.DirectoryName, this.wImageH_Renamed, this.wImageH_Deleted, this.wImageH_Changed, this.imageHwatch);
                                }
                                this.DataSettings.Save();
                                this.thPath_set.Text = file;
                                StreamReader str_read = new StreamReader(file);
                                this.textBoxHfile.Clear();
                                this.textBoxHfile.Text = str_read.ReadToEnd();
                                prevHfile.Clear();
                                prevHfile.Add(this.textBoxHfile.Text);
                                this.but_undo.Enabled = false;
                                this.but_redo.Enabled = false;
                                str_read.Close();
                                // Selects page 2 for the header text.
                                this.tabPageImage.SelectedIndex = 2;
                                // The name match needs a picture; a header may come first.
                                if ((this.infoTab.SelectedTab != null))
                                    showHeaderNameMatch(Convert.ToInt16(infoTab.SelectedTab.Tag));
                                // Clean all junk created by drap/drop
                                this.hFileDialogO.Dispose();
                                // Same pairing rule as for the source file: the second of the two
                                // kinds to load switches on writing into files.
                                this.imageHfile = true;
                                if ((this.imageHfile == true) && (this.imageCfile == true))
                                {
                                    this.checkWriteInFiles.Checked = true;
                                    this.checkWriteInFiles.Enabled = true;
                                }
                            }
                            catch
                            {
                                MessageBox.Show(("Error in reading file: \n\n " + file));
                            }
                        }
                        else
                        {
                            MessageBox.Show(("Remove write protection for file: \n\n" + file), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.thPath_set.Clear();
                        }
                    }
                }
            }
            else
                MessageBox.Show("Only two files are expected", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Lets the user pick a header file with a dialog, then loads it the same way a dropped .h
        /// file is loaded, including the watcher swap, undo reset and name-match display.
        /// </summary>
        private void but_hBrows_Click(object sender, System.EventArgs e)
        {
            // Only *.h files are listed and a single selection is allowed; the dialog opens in the
            // folder last stored for headers.
            hFileDialogO.Filter = "Header files (*.h)|*.h";
            hFileDialogO.Multiselect = false;
            hFileDialogO.Title = "Header file browser";
            hFileDialogO.InitialDirectory = DataSettings.hFile_path;
            hFileDialogO.FilterIndex = 0;
            // With RestoreDirectory false, the current directory is not set back after the dialog
            // closes.
            hFileDialogO.RestoreDirectory = false;
            if (hFileDialogO.ShowDialog() == DialogResult.OK)
            {
                FileInfo hfile = new FileInfo(hFileDialogO.FileName);
                if ((hfile.IsReadOnly == false))
                {
                    try
                    {
                        this.DataSettings.hFile_path = hfile.DirectoryName;
                        if ((this.thPath_set.Text != hFileDialogO.FileName))
                        {
                            // A new watcher object replaces the old one, as on a drop: a running
                            // one would keep its old Path and Filter under Mono.
                            this.imageHwatch.Dispose();
                            this.imageHwatch = new System.IO.FileSystemWatcher();
                            this.WatcherInit(hfile.Name, hfile.DirectoryName, this.wImageH_Renamed, this.wImageH_Deleted, this.wImageH_Changed, this.imageHwatch);
                        }
                        this.DataSettings.Save();
                        this.thPath_set.Text = hFileDialogO.FileName;
                        StreamReader str_read = new StreamReader(hFileDialogO.FileName);
                        this.textBoxHfile.Clear();
                        this.textBoxHfile.Text = str_read.ReadToEnd();
                        prevHfile.Clear();
                        prevHfile.Add(this.textBoxHfile.Text);
                        this.but_undo.Enabled = false;
                        this.but_redo.Enabled = false;
                        str_read.Close();
                        this.tabPageImage.SelectedIndex = 2;
                        // The match display needs an image index from the selected tab, so it is
                        // skipped while no tab exists.
                        if ((this.infoTab.SelectedTab != null))
                            showHeaderNameMatch(Convert.ToInt16(infoTab.SelectedTab.Tag));
                        this.hFileDialogO.Dispose();
                        this.imageHfile = true;
                        if ((this.imageHfile == true) && (this.imageCfile == true))
                        {
                            this.checkWriteInFiles.Checked = true;
                            this.checkWriteInFiles.Enabled = true;
                        }
                    }
                    catch
                    {
                        // Read or watcher errors during the load are reported with the chosen file
                        // name.
                        MessageBox.Show(("Error in reading file: \n\n " + this.hFileDialogO.FileName));
                    }
                }
                else
                {
                    MessageBox.Show(("Remove write protection for file: \n\n" + this.hFileDialogO.FileName), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.thPath_set.Clear();
                }
            }
        }

        /// <summary>
        /// Turns off event raising on all six watchers (font, image and string, each C and H),
        /// whether or not each has a path.
        /// </summary>
        private void DisableWatchers()
        {
            this.fontCwatch.EnableRaisingEvents = false;
            this.fontHwatch.EnableRaisingEvents = false;
            this.imageCwatch.EnableRaisingEvents = false;
            this.imageHwatch.EnableRaisingEvents = false;
            this.stringCwatch.EnableRaisingEvents = false;
            this.stringHwatch.EnableRaisingEvents = false;
        }

        /// <summary>
        /// Turns raising back on only for watchers whose Path is non-empty, so a watcher never
        /// pointed at a folder stays off; the order of the six checks has no effect.
        /// </summary>
        private void EnableWatchers()
        {
            if ((this.fontHwatch.Path.Length != 0))
            {
                this.fontHwatch.EnableRaisingEvents = true;
            }
            if ((this.fontCwatch.Path.Length != 0))
            {
                this.fontCwatch.EnableRaisingEvents = true;
            }
            if ((this.imageCwatch.Path.Length != 0))
            {
                this.imageCwatch.EnableRaisingEvents = true;
            }
            if ((this.imageHwatch.Path.Length != 0))
            {
                this.imageHwatch.EnableRaisingEvents = true;
            }
            if ((this.stringCwatch.Path.Length != 0))
            {
                this.stringCwatch.EnableRaisingEvents = true;
            }
            if ((this.stringHwatch.Path.Length != 0))
            {
                this.stringHwatch.EnableRaisingEvents = true;
            }
        }

        // Data file to be deleted
        
        private void wImageH_Deleted(object sender, System.IO.FileSystemEventArgs e)
        {
            // When the image header and font header fields name the same file, this handler clears
            // the field without a message; otherwise it warns the user first.
            if ((this.thPath_set.Text != this.tFontHeaderFile.Text))
            {
                MessageBox.Show(("The file " + (e.Name + " has been deleted.")), "Warning", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.UpdatePathTextBox(this.thPath_set, string.Empty);
            }
            else
            {
                this.UpdatePathTextBox(this.thPath_set, string.Empty);
            }
        }

        private void wImageC_Deleted(object sender, System.IO.FileSystemEventArgs e)
        {
            // Same rule for the C file, compared against the font source field.
            if ((this.tcPath_set.Text != this.tFontSourceFile.Text))
            {
                MessageBox.Show(("The file " + (e.Name + " has been deleted.")), "Warning", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.UpdatePathTextBox(this.tcPath_set, string.Empty);
            }
            else
            {
                this.UpdatePathTextBox(this.tcPath_set, string.Empty);
            }
        }

        private void wFontH_Deleted(object sender, System.IO.FileSystemEventArgs e)
        {
            // The font and string Deleted handlers have no shared-path test: each one always warns
            // and clears its own field.
            MessageBox.Show(("The file " + (e.Name + " has been deleted.")), "Warning", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.UpdatePathTextBox(this.tFontHeaderFile, string.Empty);
        }

        private void wFontC_Deleted(object sender, System.IO.FileSystemEventArgs e)
        {
            MessageBox.Show(("The file " + (e.Name + " has been deleted.")), "Warning", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.UpdatePathTextBox(this.tFontSourceFile, string.Empty);
        }

        private void wStringH_Deleted(object sender, System.IO.FileSystemEventArgs e)
        {
            MessageBox.Show(("The file " + (e.Name + " has been deleted.")), "Warning", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.UpdatePathTextBox(this.thStringPathHeader_set, string.Empty);
        }

        private void wStringC_Deleted(object sender, System.IO.FileSystemEventArgs e)
        {
            MessageBox.Show(("The file " + (e.Name + " has been deleted.")), "Warning", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.UpdatePathTextBox(this.thStringPathSource_set, string.Empty);
        }

        // Data file checked
        
        private void wImageH_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            // Only events of type Changed are acted on. The warning appears before the file is
            // read, and a null from ReadWatchedFile leaves the text box and path as they were.
            if ((e.ChangeType == System.IO.WatcherChangeTypes.Changed))
            {
                MessageBox.Show(("The file \"" + (e.Name + "\" has been modified outside of the converter utility.")), "Warning", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                string fileData = this.ReadWatchedFile(e.FullPath);
                if ((fileData == null))
                    return;
                this.UpdateRichTextBox(this.textBoxHfile, fileData);
                // The path field is rewritten with the event's full path after the new text is
                // shown.
                this.UpdatePathTextBox(this.thPath_set, e.FullPath);
            }
        }

        private void wImageC_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            // Unlike the header handler, this one does not test ChangeType. When the image C path
            // equals the font source path, the new text goes to both the font C view and the image
            // C view; otherwise only the image view is updated.
            if ((this.tcPath_set.Text != this.tFontSourceFile.Text))
            {
                MessageBox.Show(("The file \"" + (e.Name + "\" has been modified outside of the converter utility.")), "Warning", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                string fileData = this.ReadWatchedFile(e.FullPath);
                if ((fileData == null))
                    return;
                this.UpdateRichTextBox(this.textBoxCfile, fileData);
                this.UpdatePathTextBox(this.tcPath_set, e.FullPath);
            }
            else
            {
                MessageBox.Show(("The file \"" + (e.Name + "\" has been modified outside of the converter utility.")), "Warning", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                string fileData = this.ReadWatchedFile(e.FullPath);
                if ((fileData == null))
                    return;
                this.UpdateRichTextBox(this.richFontCFile, fileData);
                this.UpdateRichTextBox(this.textBoxCfile, fileData);
                this.UpdatePathTextBox(this.tcPath_set, e.FullPath);
            }
        }
    }
}
