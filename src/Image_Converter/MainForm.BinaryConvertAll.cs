/*
 * Exports the loaded pictures one after another into binary files in a single folder, driven by
 * one button handler. For each index below countPhotos it switches the UI to that picture through
 * tabClick. It then reads the conversion, bit-layout and endian settings from the combo boxes and
 * radio buttons, and builds one or two output paths from binaryFolderPath and the array name box.
 * Each write is a pair of calls on the picture: a save…Bitmap method that reports success, and
 * only after a true result the matching textOut…_bin method, given an endian code of 1 or 2. The
 * fields sourceImage, progBarBinary and progLabBinary carry the current picture and the progress
 * display between this handler and the image methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Image_Converter
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Extension for big-endian output (endian code 2), and for the second file when both byte
        /// orders are written.
        /// </summary>
        private const string BIG_ENDIAN = ".d4b";
        /// <summary>
        /// Extension for little-endian output (endian code 1), and for the first file when both
        /// byte orders are written.
        /// </summary>
        private const string LITTLE_ENDIAN = ".d4l";
        /// <summary>
        /// Picture the form redraws from; the loop sets it to each picture's myImage before
        /// ReloadImage, and again before ChangeQuantizer in the palette path.
        /// </summary>
        Image sourceImage;

        #region Class Global Variables

        /// <summary>
        /// Destination folder for the batch; while it is null the loop still switches tabs and
        /// reloads each picture but writes no file.
        /// </summary>
        public string binaryFolderPath;
        /// <summary>
        /// Number of pictures the batch walks; indices 0 to countPhotos-1 go both to tabClick and
        /// to images, so with zero the handler only shows its question, if at all, and does nothing
        /// else.
        /// </summary>
        int countPhotos;

        #endregion

        #region Special Class Definitions

        /// <summary>
        /// Delegate run with a picture index to switch the UI to that picture; the loop relies on
        /// it to fill the settings controls and the array name box before they are read.
        /// </summary>
        TabClick tabClick;

        #endregion

        #region Class Component Delarations

        /// <summary>
        /// Palette choice, read only in raw pixel mode (conversion index 3); its index replaces the
        /// color mode there, with 3 taking the two-color path and any other index the quantized
        /// palette path.
        /// </summary>
        ComboBox com_paletteMode;
        /// <summary>
        /// Conversion kind by index: 0 RGB, 1 grayscale, 2 black and white, 3 raw pixel output; any
        /// other index makes the loop write nothing for that picture.
        /// </summary>
        private ComboBox com_ConvMode;
        /// <summary>
        /// Bit layout for RGB and grayscale by index: 0 is 8-8-8, 1 is 5-6-5, 2 is 4-4-4, 3 is
        /// 3-3-2; other indices match no case and nothing is written.
        /// </summary>
        private ComboBox comb_colorMode;
        /// <summary>
        /// Forced to index 1 in raw pixel mode, mirroring what a manual change of that setting
        /// would show.
        /// </summary>
        private ComboBox com_PixTabType;
        /// <summary>
        /// Color count list; its selected item is passed through Convert.ToInt16 as the palette
        /// size for savePaletteBitmap.
        /// </summary>
        private ComboBox listColors;
        /// <summary>
        /// Status text shared with the image methods, which receive it to report progress; the
        /// handler sets it to "Complete..." after each successful write.
        /// </summary>
        public Label progLabBinary;
        /// <summary>
        /// Progress bar handed to every save and write call, then reset to 0 after each successful
        /// write so the next picture starts from empty.
        /// </summary>
        private ProgressBar progBarBinary;
        /// <summary>
        /// Big-endian choice; when neither endian radio is checked both byte orders are written.
        /// </summary>
        private RadioButton radioEndiaBig;
        /// <summary>
        /// Little-endian choice; checked before the big-endian one, so it wins if both read as
        /// checked.
        /// </summary>
        private RadioButton radioEndiaLittle;
        /// <summary>
        /// When checked, skips the confirmation dialog and lets single-order output replace files
        /// that already exist.
        /// </summary>
        private CheckBox checkFoldOverwriteAll;
        /// <summary>
        /// Array name box; after the tab switch it holds the current picture's name, which becomes
        /// the base of the output file name.
        /// </summary>
        private TextBox tArrayNameOutFile_set;

        #endregion

        #region Bimary Output Button

        /// <summary>
        /// Handles the batch binary export button: confirms once, then for each picture switches to
        /// it, redraws it from its original image, converts it according to the current settings
        /// and writes the result. Every write is gated on the matching save call returning true; on
        /// false the picture is reloaded and the loop moves to the next index. Settings are re-read
        /// for each picture, since the tab switch can change them.
        /// </summary>
        private void but_allImgBinaryConv_Click(object sender, EventArgs e)
        {
            // Stays No when the question is skipped, so in that case only the overwrite-all
            // checkbox can let the batch run.
            DialogResult result = DialogResult.No;
            if (checkFoldOverwriteAll.Checked == false)
            {
                result = MessageBox.Show("Output files might be rewriten." +
                    "\n\nWould you like to continue?" +
                    "", "Information",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
            }

            // Runs the batch when overwrite-all is checked or the user answered Yes; a No answer
            // ends the handler with nothing written.
            if ((checkFoldOverwriteAll.Checked == true) || (result == DialogResult.Yes))
            {
                // Processes the pictures in index order on the UI thread; Control.Invoke runs
                // tabClick and waits for it, so each switch finishes before that picture's
                // settings are read.
                for (int i = 0; i < countPhotos; ++i)
                {
                    //----switching to the all-in-one tab ---
                    this.Invoke(tabClick, i);
                    //----binary mode conversion----

                    // save current settings
                    int colorMode = comb_colorMode.SelectedIndex;
                    // Read after the tab switch, so each picture is converted with the settings
                    // shown for it.
                    int convMode = com_ConvMode.SelectedIndex;
                    // Placeholder; the radio check below replaces it with 1, 2 or 3 before any
                    // write uses it.
                    int endianMode = 0;

                    // The tab switch above has put this picture's own array name in the box, so
                    // each picture in the batch writes its own file.
                    string fileNameOutLittle = tArrayNameOutFile_set.Text.Trim();
                    // Both names start from the same base; only the both-orders case appends an
                    // extension to this one, so elsewhere it stays bare and is never written.
                    string fileNameOutBig = fileNameOutLittle;

                    // set settings per image
                    sourceImage = images[i].myImage;

                    // and re-draw original image of current index.
                    ReloadImage();

                    // save to all files in a folder
                    if (binaryFolderPath != null && fileNameOutLittle != null)
                    {
                        // set output filename per image
                        if (radioEndiaLittle.Checked == true)
                        {
                            // Little-endian only: for a base name of "logo" the file becomes
                            // "logo.d4l" and the writers get code 1.
                            endianMode = 1;
                            fileNameOutLittle += LITTLE_ENDIAN;
                        }
                        else if (radioEndiaBig.Checked == true)
                        {
                            // Big-endian only: the big extension goes on the same variable, so
                            // "logo" becomes "logo.d4b", written with code 2.
                            endianMode = 2;
                            fileNameOutLittle += BIG_ENDIAN;
                        }
                        else
                        {
                            // Code 3 marks both orders; it is never passed to a writer, and the
                            // else branch below calls each writer twice with 1 and 2 instead.
                            endianMode = 3;
                            // With "logo", this branch yields "logo.d4l" for the little-endian
                            // file and "logo.d4b" for the big-endian one.
                            fileNameOutLittle += LITTLE_ENDIAN;
                            fileNameOutBig += BIG_ENDIAN;
                        }

                        // With binaryFolderPath "out" and base "logo" in little-endian mode,
                        // Path.Combine gives "out" joined with "logo.d4l".
                        string fileSavePathLittle = Path.Combine(binaryFolderPath, fileNameOutLittle);
                        // Outside the both-orders case this path ends in the bare base name and is
                        // not used.
                        string fileSavePathBig = Path.Combine(binaryFolderPath, fileNameOutBig);

                        // Single-order output is the only branch that checks for an existing file;
                        // the both-orders branch writes its two files with no such check.
                        if (endianMode != 3)
                        {
                            // An existing file is left alone, and nothing is converted for this
                            // picture, unless overwrite-all is checked; the earlier Yes answer
                            // alone does not replace files here.
                            if ((!File.Exists(fileSavePathLittle)) || (checkFoldOverwriteAll.Checked == true))
                            {
                                // RGB path: colorMode selects the bit layout, and the save call
                                // must succeed before anything is written.
                                if (convMode == 0)  // rgb conversion
                                {
                                    switch (colorMode) // color bitrate selection
                                    {
                                        case 0:     // 8-8-8
                                            // Each case pairs a save call with the writer of the
                                            // same layout; mixing them, such as a 565 save with an
                                            // 888 writer, would break that pairing.
                                            if (images[i].save888RgbBitmap(this.progBarBinary, this.progLabBinary) == true)
                                            {
                                                // Writes the converted data to the one chosen path,
                                                // passing endianMode (1 or 2) so the writer picks
                                                // the byte order.
                                                images[i].textOut888_bin(fileSavePathLittle, endianMode, this.progBarBinary, this.progLabBinary);
                                                // Reported only after a successful write; a failed
                                                // save leaves the label as the save call set it.
                                                progLabBinary.Text = "Complete...";
                                                progBarBinary.Value = 0;
                                            }
                                            else
                                            {
                                                // A failed save redraws the picture, and the loop
                                                // then moves on without writing a file for it.
                                                ReloadImage();
                                            }
                                            break;
                                        case 1:     // 5-6-5
                                            if (images[i].save565RgbBitmap(this.progBarBinary, this.progLabBinary) == true)
                                            {
                                                images[i].textOut565_bin(fileSavePathLittle, endianMode, this.progBarBinary, this.progLabBinary);
                                                progLabBinary.Text = "Complete...";
                                                progBarBinary.Value = 0;
                                            }
                                            else
                                            {
                                                ReloadImage();
                                            }
                                            break;
                                        case 2:     // 4-4-4
                                            if (images[i].save444RgbBitmap(this.progBarBinary, this.progLabBinary) == true)
                                            {
                                                images[i].textOut444_bin(fileSavePathLittle, endianMode, this.progBarBinary, this.progLabBinary);
                                                progLabBinary.Text = "Complete...";
                                                progBarBinary.Value = 0;
                                            }
                                            else
                                            {
                                                ReloadImage();
                                            }
                                            break;
                                        case 3:     // 3-3-2
                                            if (images[i].save332RgbBitmap(this.progBarBinary, this.progLabBinary) == true)
                                            {
                                                images[i].textOut332_bin(fileSavePathLittle, endianMode, this.progBarBinary, this.progLabBinary);
                                                progLabBinary.Text = "Complete...";
                                                progBarBinary.Value = 0;
                                            }
                                            else
                                            {
                                                ReloadImage();
                                            }
                                            break;
                                    }
                                }
                                // Grayscale path: same layout indices and same writers as RGB,
                                // with only the save step turning the pixels gray.
                                if (convMode == 1)   // grayscale conversion
                                {
                                    switch (colorMode)
                                    {
                                        case 0:     // 8-8-8
                                            // The gray save feeds the same 888 writer as RGB, so
                                            // the file layout depends on colorMode only.
                                            if (images[i].save888GrayBitmap(this.progBarBinary, this.progLabBinary) == true)
                                            {
                                                images[i].textOut888_bin(fileSavePathLittle, endianMode, this.progBarBinary, this.progLabBinary);
                                                progLabBinary.Text = "Complete...";
                                                progBarBinary.Value = 0;
                                            }
                                            else
                                            {
                                                ReloadImage();
                                            }
                                            break;
                                        case 1:     // 5-6-5
                                            if (images[i].save565GrayBitmap(this.progBarBinary, this.progLabBinary) == true)
                                            {
                                                images[i].textOut565_bin(fileSavePathLittle, endianMode, this.progBarBinary, this.progLabBinary);
                                                progLabBinary.Text = "Complete...";
                                                progBarBinary.Value = 0;
                                            }
                                            else
                                            {
                                                ReloadImage();
                                            }
                                            break;
                                        case 2:     // 4-4-4
                                            if (images[i].save444GrayBitmap(this.progBarBinary, this.progLabBinary) == true)
                                            {
                                                images[i].textOut444_bin(fileSavePathLittle, endianMode, this.progBarBinary, this.progLabBinary);
                                                progLabBinary.Text = "Complete...";
                                                progBarBinary.Value = 0;
                                            }
                                            else
                                            {
                                                ReloadImage();
                                            }
                                            break;
                                        case 3:     // 3-3-2
                                            if (images[i].save332GrayBitmap(this.progBarBinary, this.progLabBinary) == true)
                                            {
                                                images[i].textOut332_bin(fileSavePathLittle, endianMode, this.progBarBinary, this.progLabBinary);
                                                progLabBinary.Text = "Complete...";
                                                progBarBinary.Value = 0;
                                            }
                                            else
                                            {
                                                ReloadImage();
                                            }
                                            break;
                                    }
                                }
                                // Black and white path: colorMode is ignored and a single save and
                                // write pair runs.
                                if (convMode == 2)    // b&w conversion
                                {
                                    if (images[i].saveMonoBitmap(this.progBarBinary, this.progLabBinary) == true)
                                    {
                                        images[i].textOutMono_bin(fileSavePathLittle, endianMode, this.progBarBinary, this.progLabBinary);
                                        progLabBinary.Text = "Complete...";
                                        progBarBinary.Value = 0;
                                    }
                                    else
                                    {
                                        ReloadImage();
                                    }
                                }
                                // Raw pixel path: the palette combo decides what is written, not
                                // the bit layout read earlier.
                                if (convMode == 3) // raw pixel binary output
                                {
                                    //---reset UI as if user changed variables manually.---
                                    com_PixTabType.SelectedIndex = 1;
                                    // Set together with the pixel table combo so the picture's
                                    // data type agrees with the UI before palette conversion.
                                    images[i].colorDataType = true;
                                    // colorMode is reused here and now holds the palette index,
                                    // e.g. 3 selects two colors and 0 falls to the default palette
                                    // case.
                                    colorMode = com_paletteMode.SelectedIndex;
                                    switch (colorMode) // color pallette selection
                                    {
                                        // Any palette index other than 3 lands here: the picture
                                        // is reset to its original, quantized, redrawn and then
                                        // saved with the color count from listColors.
                                        default:    // 16-, 32- or 64-Colors
                                            // reset default image settings
                                            sourceImage = images[i].myImage;

                                            // color pallete conversion
                                            ChangeQuantizer();
                                            // redrawing the image
                                            UpdateImages(i);

                                            // save and output color palette
                                            if (images[i].savePaletteBitmap(this.progBarBinary, this.progLabBinary, Convert.ToInt16(listColors.SelectedItem)) == true)
                                            {
                                                // Writes the palette-based data once the palette
                                                // save succeeded, using the single chosen byte
                                                // order.
                                                images[i].textOutPalette_bin(fileSavePathLittle, endianMode, this.progBarBinary, this.progLabBinary);
                                                progLabBinary.Text = "Complete...";
                                                progBarBinary.Value = 0;
                                            }
                                            else
                                            {
                                                ReloadImage();
                                            }
                                            break;
                                        // Two-color output skips quantizing and goes straight to
                                        // its own save and write pair.
                                        case 3:     // 2-Colors Binary
                                            if (images[i].save2ColorsBitmap(this.progBarBinary, this.progLabBinary) == true)
                                            {
                                                images[i].textOut2Colors_bin(fileSavePathLittle, endianMode, this.progBarBinary, this.progLabBinary);
                                                progLabBinary.Text = "Complete...";
                                                progBarBinary.Value = 0;
                                            }
                                            else
                                            {
                                                ReloadImage();
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Both-orders branch: each successful save is followed by two writes,
                            // first code 1 to the .d4l path, then code 2 to the .d4b path.
                            if (convMode == 0)  // rgb conversion
                            {
                                switch (colorMode) // color bitrate selection
                                {
                                    case 0:     // 8-8-8

                                        if (images[i].save888RgbBitmap(this.progBarBinary, this.progLabBinary) == true)
                                        {
                                            // Little-endian copy first; both writes use the data
                                            // from the one save call above.
                                            images[i].textOut888_bin(fileSavePathLittle, 1, this.progBarBinary, this.progLabBinary);
                                            // Big-endian copy of the same converted data, written
                                            // to the path ending in .d4b.
                                            images[i].textOut888_bin(fileSavePathBig, 2, this.progBarBinary, this.progLabBinary);
                                            progLabBinary.Text = "Complete...";
                                            progBarBinary.Value = 0;
                                        }
                                        else
                                        {
                                            ReloadImage();
                                        }
                                        break;
                                    case 1:     // 5-6-5
                                        if (images[i].save565RgbBitmap(this.progBarBinary, this.progLabBinary) == true)
                                        {
                                            images[i].textOut565_bin(fileSavePathLittle, 1, this.progBarBinary, this.progLabBinary);
                                            images[i].textOut565_bin(fileSavePathBig, 2, this.progBarBinary, this.progLabBinary);
                                            progLabBinary.Text = "Complete...";
                                            progBarBinary.Value = 0;
                                        }
                                        else
                                        {
                                            ReloadImage();
                                        }
                                        break;
                                    case 2:     // 4-4-4
                                        if (images[i].save444RgbBitmap(this.progBarBinary, this.progLabBinary) == true)
                                        {
                                            images[i].textOut444_bin(fileSavePathLittle, 1, this.progBarBinary, this.progLabBinary);
                                            images[i].textOut444_bin(fileSavePathBig, 2, this.progBarBinary, this.progLabBinary);
                                            progLabBinary.Text = "Complete...";
                                            progBarBinary.Value = 0;
                                        }
                                        else
                                        {
                                            ReloadImage();
                                        }
                                        break;
                                    case 3:     // 3-3-2
                                        if (images[i].save332RgbBitmap(this.progBarBinary, this.progLabBinary) == true)
                                        {
                                            images[i].textOut332_bin(fileSavePathLittle, 1, this.progBarBinary, this.progLabBinary);
                                            images[i].textOut332_bin(fileSavePathBig, 2, this.progBarBinary, this.progLabBinary);
                                            progLabBinary.Text = "Complete...";
                                            progBarBinary.Value = 0;
                                        }
                                        else
                                        {
                                            ReloadImage();
                                        }
                                        break;
                                }
                            }
                            // Grayscale in both orders, with the same layout indices as the
                            // single-order grayscale path.
                            if (convMode == 1)   // grayscale conversion
                            {
                                switch (colorMode)
                                {
                                    case 0:     // 8-8-8
                                        if (images[i].save888GrayBitmap(this.progBarBinary, this.progLabBinary) == true)
                                        {
                                            images[i].textOut888_bin(fileSavePathLittle, 1, this.progBarBinary, this.progLabBinary);
                                            images[i].textOut888_bin(fileSavePathBig, 2, this.progBarBinary, this.progLabBinary);
                                            progLabBinary.Text = "Complete...";
                                            progBarBinary.Value = 0;
                                        }
                                        else
                                        {
                                            ReloadImage();
                                        }
                                        break;
                                    case 1:     // 5-6-5
                                        if (images[i].save565GrayBitmap(this.progBarBinary, this.progLabBinary) == true)
                                        {
                                            images[i].textOut565_bin(fileSavePathLittle, 1, this.progBarBinary, this.progLabBinary);
                                            images[i].textOut565_bin(fileSavePathBig, 2, this.progBarBinary, this.progLabBinary);
                                            progLabBinary.Text = "Complete...";
                                            progBarBinary.Value = 0;
                                        }
                                        else
                                        {
                                            ReloadImage();
                                        }
                                        break;
                                    case 2:     // 4-4-4
                                        if (images[i].save444GrayBitmap(this.progBarBinary, this.progLabBinary) == true)
                                        {
                                            images[i].textOut444_bin(fileSavePathLittle, 1, this.progBarBinary, this.progLabBinary);
                                            images[i].textOut444_bin(fileSavePathBig, 2, this.progBarBinary, this.progLabBinary);
                                            progLabBinary.Text = "Complete...";
                                            progBarBinary.Value = 0;
                                        }
                                        else
                                        {
                                            ReloadImage();
                                        }
                                        break;
                                    case 3:     // 3-3-2
                                        if (images[i].save332GrayBitmap(this.progBarBinary, this.progLabBinary) == true)
                                        {
                                            images[i].textOut332_bin(fileSavePathLittle, 1, this.progBarBinary, this.progLabBinary);
                                            images[i].textOut332_bin(fileSavePathBig, 2, this.progBarBinary, this.progLabBinary);
                                            progLabBinary.Text = "Complete...";
                                            progBarBinary.Value = 0;
                                        }
                                        else
                                        {
                                            ReloadImage();
                                        }
                                        break;
                                }
                            }
                            // Black and white in both orders: one save, then the two mono writes.
                            if (convMode == 2)    // b&w conversion
                            {
                                if (images[i].saveMonoBitmap(this.progBarBinary, this.progLabBinary) == true)
                                {
                                    images[i].textOutMono_bin(fileSavePathLittle, 1, this.progBarBinary, this.progLabBinary);
                                    images[i].textOutMono_bin(fileSavePathBig, 2, this.progBarBinary, this.progLabBinary);
                                    progLabBinary.Text = "Complete...";
                                    progBarBinary.Value = 0;
                                }
                                else
                                {
                                    ReloadImage();
                                }
                            }
                            // Raw pixel output in both orders; the UI is reset the same way as in
                            // the single-order raw branch.
                            if (convMode == 3) // raw pixel binary output
                            {
                                //---reset UI as if user changed variables manually.---
                                com_PixTabType.SelectedIndex = 1;
                                images[i].colorDataType = true;
                                // As in the single-order branch, the palette index replaces the
                                // color mode, so 3 means two colors.
                                colorMode = com_paletteMode.SelectedIndex;
                                switch (colorMode) // color pallette selection
                                {
                                    // Quantizes from the original picture and redraws it before
                                    // the palette save, so both files come from the same quantized
                                    // result.
                                    default:    // 16-, 32- or 64-Colors
                                        // redraw original image from source
                                        sourceImage = images[i].myImage;

                                        // color pallete conversion
                                        ChangeQuantizer();
                                        // redrawing the image
                                        UpdateImages(i);

                                        // save and output color palette
                                        if (images[i].savePaletteBitmap(this.progBarBinary, this.progLabBinary, Convert.ToInt16(listColors.SelectedItem)) == true)
                                        {
                                            // The palette data is written twice, little-endian
                                            // then big-endian, from one successful save.
                                            images[i].textOutPalette_bin(fileSavePathLittle, 1, this.progBarBinary, this.progLabBinary);
                                            images[i].textOutPalette_bin(fileSavePathBig, 2, this.progBarBinary, this.progLabBinary);
                                            progLabBinary.Text = "Complete...";
                                            progBarBinary.Value = 0;
                                        }
                                        else
                                        {
                                            ReloadImage();
                                        }
                                        break;
                                    // Two-color output in both orders with no quantizing step.
                                    case 3:     // 2-Colors Binary
                                        if (images[i].save2ColorsBitmap(this.progBarBinary, this.progLabBinary) == true)
                                        {
                                            // Same pairing as above: code 1 to the .d4l path, then
                                            // code 2 to the .d4b path.
                                            images[i].textOut2Colors_bin(fileSavePathLittle, 1, this.progBarBinary, this.progLabBinary);
                                            images[i].textOut2Colors_bin(fileSavePathBig, 2, this.progBarBinary, this.progLabBinary);
                                            progLabBinary.Text = "Complete...";
                                            progBarBinary.Value = 0;
                                        }
                                        else
                                        {
                                            ReloadImage();
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

    }
}
