/*
 * Moves each picture's conversion settings between the option controls and the images entry chosen
 * by the selected tab's Tag, keeps the .c/.h preview boxes loaded, and searches inside those
 * previews. setConversionParam copies every control into the image at once, and getConversionParam
 * copies back the other way. The SelectedIndexChanged handlers update one field at a time as the
 * user edits. Search position is shared through findCposs/findHposs and the
 * prevCsearch/prevHsearch lists: Next appends to them and Prev pops from them. Disk writes sit
 * between DisableWatchers and EnableWatchers, and findMatchInAllImages checks array names against
 * the header text and against each other.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;


namespace Image_Converter
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Needs a selected tab, because its Tag gives the images index. Each switch stores only
		/// the listed indexes, so an index outside them (for example -1 when nothing is selected)
		/// leaves the stored field as it was.
		/// </summary>
		private void setConversionParam()
		{
			int seltab = Convert.ToInt16 (infoTab.SelectedTab.Tag);
			images[seltab].fileView = FileView;
			int ind;
			byte tempR , tempG , tempB;
			ind = com_ConvMode.SelectedIndex;
			switch (ind) 
			{
				case 0:
					images[seltab].convertMode = 0;
					break;
				case 1:
					images[seltab].convertMode = 1;
					break;
				case 2:
					images[seltab].convertMode = 2;
					break;
				case 3:
					images[seltab].convertMode = 3;
					break;
			}
			ind = comb_colorMode.SelectedIndex;
			switch (ind) 
			{
				case 0:
					images[seltab].colorMode = 0;
					break;
				case 1:
					images[seltab].colorMode = 1;
					break;
				case 2:
					images[seltab].colorMode = 2;
					break;
				case 3:
					images[seltab].colorMode = 3;
					break;
			}
			ind = com_paletteMode.SelectedIndex;
			switch (ind) 
			{
				case 0:
					images[seltab].paletteMode = 0;
					break;
				case 1:
					images[seltab].paletteMode = 1;
					break;
				case 2:
					images[seltab].paletteMode = 2;
					break;
				case 3:
					images[seltab].paletteMode = 3;
					break;
			}
			ind = listColors.SelectedIndex;
			switch (ind) 
			{
				case 0:
					images[seltab].numOfPaletteColors = 0;
					break;
				case 1:
					images[seltab].numOfPaletteColors = 1;
					break;
				case 2:
					images[seltab].numOfPaletteColors = 2;
					break;
				case 3:
					images[seltab].numOfPaletteColors = 3;
					break;
				case 4:
					images[seltab].numOfPaletteColors = 4;
					break;
				case 5:
					images[seltab].numOfPaletteColors = 5;
					break;
				case 6:
					images[seltab].numOfPaletteColors = 6;
					break;
				case 7:
					images[seltab].numOfPaletteColors = 7;
					break;
			}
			ind = com_PixTabType.SelectedIndex;
			switch (ind) 
			{
				case 0:
					images[seltab].colorDataType = false;
					break;
				case 1:
					images[seltab].colorDataType = true;
					break;
			}
			// SelectedItem is dereferenced, so the combo must have a selection. The stored string
			// is the current label, which is the bit8/bit16 type name that changeDataVarImage put
			// into the list.
			images[seltab].colorTableRep =com_PixTabType.SelectedItem.ToString();
			ind = com_OutDataRep.SelectedIndex;
			switch (ind) 
			{
				case 0:
					images[seltab].OutdataType = false;
					break;
				case 1:
					images[seltab].OutdataType = true;
					break;
			}
			images[seltab].OutDataRep =com_OutDataRep.SelectedItem.ToString();

			// Packs the button colour into RGB565: red's top 5 bits go to bits 15–11, green's top
			// 6 to bits 10–5, blue's top 5 to bits 4–0. Example: R=255, G=128, B=64 gives 0xF800 +
			// 0x400 + 0x8 = 0xFC08.
			tempR = (byte)((but_colorFirst.BackColor.R) & 248);
			tempG = (byte)((but_colorFirst.BackColor.G) & 252);
			tempB = (byte)((but_colorFirst.BackColor.B) & 248);
			images[seltab].palColor1 = (ushort) ( (tempR << 8) + (tempG << 3) + (tempB >> 3) );

			tempR = (byte)((but_colorSecond.BackColor.R) & 248);
				tempG = (byte)((but_colorSecond.BackColor.G) & 252);
			tempB = (byte)((but_colorSecond.BackColor.B) & 248);
			images[seltab].palColor2 = (ushort)((tempR << 8) + (tempG << 3) + (tempB >> 3));
			// Only indexes 0 and 1 are mapped; any other index keeps the previous compression
			// flag.
			switch (com_compress.SelectedIndex)
			{
			case 0:
				images[seltab].compression = false;
				break;
			case 1:
				images[seltab].compression = true;
				break;
			}
			images[seltab].treshold =trTreshold.Value;
		}

		/// <summary>
		/// Reverse of setConversionParam for the image at selTab. A stored value outside the listed
		/// cases leaves that control's selection untouched. The local end is simply true.
		/// </summary>
		private void getConversionParam(int selTab)
		{
			bool end = true;
			switch (images[selTab].convertMode) 
			{
				case 0:
					com_ConvMode.SelectedIndex = 0;
					break;
				case 1:
					com_ConvMode.SelectedIndex = 1;
					break;
				case 2:
					com_ConvMode.SelectedIndex = 2;
					break;
				case 3:
					com_ConvMode.SelectedIndex = 3;
					break;
			}
			switch (images[selTab].colorMode) 
			{
				case 0:
					comb_colorMode.SelectedIndex = 0;
					break;
				case 1:
					comb_colorMode.SelectedIndex = 1;
					break;
				case 2:
					comb_colorMode.SelectedIndex = 2;
					break;
				case 3:
					comb_colorMode.SelectedIndex = 3;
					break;
			}
			switch (images[selTab].paletteMode) 
			{
				case 0:
					com_paletteMode.SelectedIndex = 0;
					break;
				case 1:
					com_paletteMode.SelectedIndex = 1;
					break;
				case 2:
					com_paletteMode.SelectedIndex = 2;
					break;
				case 3:
					com_paletteMode.SelectedIndex = 3;
					break;
			}
			switch (images[selTab].numOfPaletteColors) 
			{
				case 0:
					listColors.SelectedIndex = 0;
					break;
				case 1:
					listColors.SelectedIndex = 1;
					break;
				case 2:
					listColors.SelectedIndex = 2;
					break;
				case 3:
					listColors.SelectedIndex = 3;
					break;
				case 4:
					listColors.SelectedIndex = 4;
					break;
				case 5:
					listColors.SelectedIndex = 5;
					break;
				case 6:
					listColors.SelectedIndex = 6;
					break;
				case 7:
					listColors.SelectedIndex = 7;
					break;
			}
			if (images[selTab].colorDataType == false)
				com_PixTabType.SelectedIndex = 0;
			else if (images[selTab].colorDataType == end)
				com_PixTabType.SelectedIndex = 1;

			if (images[selTab].OutdataType == false)
				com_OutDataRep.SelectedIndex = 0;
			else if (images[selTab].OutdataType == end)
				com_OutDataRep.SelectedIndex = 1;

			// Overrides the output representation that was just restored. Conversion modes 0 and 1
			// select index 0 when colour mode is 2 and index 1 otherwise, and every other mode
			// selects 0. Changing SelectedIndex raises com_OutDataRep_SelectedIndexChanged, which
			// writes OutdataType back for the selected tab.
			if (com_ConvMode.SelectedIndex == 1 || com_ConvMode.SelectedIndex == 0) 
			{
				if (comb_colorMode.SelectedIndex == 2)
					com_OutDataRep.SelectedIndex = 0;
				else
					com_OutDataRep.SelectedIndex = 1;
			}
			else
				com_OutDataRep.SelectedIndex = 0;

			if (images[selTab].compression == false)
				com_compress.SelectedIndex = 0;
			else if (images[selTab].compression == end)
				com_compress.SelectedIndex = 1;
				
			// Unpacks RGB565 with the low bits as zeros, so 0xFC08 comes back as R=248, G=128,
			// B=64 rather than the 255/128/64 it was packed from.
			but_colorFirst.BackColor = Color.FromArgb ( (byte)((images[selTab].palColor1 & 0xF800) >> 8) , (byte)((images[selTab].palColor1 & 0x7E0) >> 3) , (byte)((images[selTab].palColor1 & 0x1F) << 3));
			but_colorSecond.BackColor = Color.FromArgb((byte)((images[selTab].palColor2 & 0xF800) >> 8), (byte)((images[selTab].palColor2 & 0x7E0) >> 3), (byte)((images[selTab].palColor2 & 0x1F) << 3));
			
			// Pushes the form-wide FileView flag into the image. Setting Checked to a different
			// value raises checkWriteInFiles_CheckedChanged.
			images[selTab].fileView = FileView;
			checkWriteInFiles.Checked = FileView;
		}

		/// <summary>
		/// Stores the slider value for the selected tab at once and mirrors it in tBoxMon, without
		/// waiting for setConversionParam.
		/// </summary>
		private void trTreshold_Scroll(object sender, EventArgs e)
		{
			int seltab = Convert.ToInt16(infoTab.SelectedTab.Tag);
			images[seltab].treshold = trTreshold.Value;
			tBoxMon.Text =trTreshold.Value.ToString();
		}

		/// <summary>
		/// Rebuilds both representation combos as [bit8, bit16, "Customize"]; index 2 is the entry
		/// whose selection opens the settings dialog. The handlers are detached while the lists are
		/// cleared and refilled, so the per-image handlers do not run against a half-built list.
		/// </summary>
		public void changeDataVarImage(string bit8, string bit16)
		{
			//-------------------com_OutDataRep
			com_OutDataRep.SelectedIndexChanged -= com_OutDataRep_SelectedIndexChanged;
			com_OutDataRep.Items.Clear();
			com_OutDataRep.Items.Add(bit8);
			com_OutDataRep.Items.Add(bit16);
			com_OutDataRep.Items.Add("Customize");
			com_OutDataRep.Text =bit16;
			
			com_PixTabType.SelectedIndexChanged -= com_PixTabType_SelectedIndexChanged;
			com_PixTabType.Items.Clear();
			com_PixTabType.Items.Add(bit8);
			com_PixTabType.Items.Add(bit16);
			com_PixTabType.Items.Add("Customize");
			com_PixTabType.Text =bit16;
			com_PixTabType.SelectedIndexChanged += com_PixTabType_SelectedIndexChanged;
			
			com_OutDataRep.SelectedIndexChanged += com_OutDataRep_SelectedIndexChanged;
			// Relabels every loaded image from its bool flags (true means the bit16 name), so
			// stored strings follow renamed types even on tabs that are not shown.
			if(countPhotos >= 1)
			{
				for(int index = 0; index < countPhotos; index++)
				{
					if(images[index].OutdataType == true) // true-16bit
					{
						images[index].OutDataRep =bit16;
					}
					else
					{
						images[index].OutDataRep =bit8;
					}

					if(images[index].colorDataType == true) // true- 16bit
					{
						images[index].colorTableRep =bit16;    
					}
					else
					{
						images[index].colorTableRep = bit8;    
					}
				}
			}
			
			// Each name is saved only when it differs from the stored setting, so calling with
			// unchanged names writes nothing.
			if(bit8 != DataSettings.bit8_type)
			{
				DataSettings.bit8_type = bit8;
				DataSettings.Save();
			}

			if(bit16 != DataSettings.bit16_type)
			{
				DataSettings.bit16_type = bit16;
				DataSettings.Save();
			}
		}

		/// <summary>
		/// Colour modes 0–2 select output index 1, mode 3 selects index 0, and mode 4 leaves the
		/// output choice alone. The SelectedIndex change raises the output handler, which records
		/// OutdataType for the same tab.
		/// </summary>
		private void comb_colorMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			int seltab = Convert.ToInt16(infoTab.SelectedTab.Tag);
			int ind = comb_colorMode.SelectedIndex;
			switch (ind) 
			{
				case 0:
					images[seltab].colorMode = 0;
					com_OutDataRep.SelectedIndex = 1;
					break;
				case 1:
					images[seltab].colorMode = 1;
					com_OutDataRep.SelectedIndex = 1;
					break;
				case 2:
					images[seltab].colorMode = 2;
					com_OutDataRep.SelectedIndex = 1;
					break;
				case 3:
					images[seltab].colorMode = 3;
					com_OutDataRep.SelectedIndex = 0;
					break;
				case 4:
					images[seltab].colorMode = 4;
					break;
			}
			images[seltab].fileView = FileView;
		}
		
		/// <summary>
		/// Only refreshes the selected image's fileView; orientation itself is not stored here.
		/// </summary>
		private void comb_monoOrient_SelectedIndexChanged(object sender, EventArgs e)
		{
			int seltab = Convert.ToInt16 (infoTab.SelectedTab.Tag);
			images[seltab].fileView = FileView;
		}

		/// <summary>
		/// The TabCount guard lets the list change before any picture is loaded.
		/// </summary>
		private void com_PixTabType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (infoTab.TabCount >= 1)
			{
				int seltab = Convert.ToInt16(infoTab.SelectedTab.Tag);
                // "Customize" branch. It reads the two current type names by selecting indexes 0
                // and 1 in turn with this handler detached, so no image is updated in between. It
                // then shows SettingsForm modally and applies the names it returns through
                // changeDataVarImage.
                if (com_PixTabType.SelectedIndex == 2)
                {
                    com_PixTabType.SelectedIndexChanged -= com_PixTabType_SelectedIndexChanged;
                    com_PixTabType.SelectedIndex = 0;
                    string bit8 = com_PixTabType.Text;
                    com_PixTabType.SelectedIndex = 1;
                    string bit16 = com_PixTabType.Text;

                    settingsForm = new SettingsForm(this, bit8, bit16);
                    settingsForm.ShowDialog(this);

                    changeDataVarImage(settingsForm.ret8bitVar(), settingsForm.ret16bitVar());

                    com_PixTabType.SelectedIndexChanged += com_PixTabType_SelectedIndexChanged;
                }

				// Only indexes 0 and 1 map to a flag; any other index keeps colorDataType, but the
				// label below is stored regardless.
				switch (com_PixTabType.SelectedIndex) 
				{
					case 0:
						images[seltab].colorDataType = false;
						break;
					case 1:
						images[seltab].colorDataType = true;
						break;
				}
				images[seltab].colorTableRep = com_PixTabType.SelectedItem.ToString();
				images[seltab].fileView = FileView;
			}
		}
		
		/// <summary>
		/// Same flow as com_PixTabType_SelectedIndexChanged for the output data list. There is no
		/// TabCount guard, so it needs a selected tab.
		/// </summary>
		private void com_OutDataRep_SelectedIndexChanged(object sender, EventArgs e)
		{
			int seltab = Convert.ToInt16 (infoTab.SelectedTab.Tag);
            if (com_OutDataRep.SelectedIndex == 2)
            {
                com_OutDataRep.SelectedIndexChanged -= com_OutDataRep_SelectedIndexChanged;
                com_OutDataRep.SelectedIndex = 0;
                string bit8 = com_OutDataRep.Text;
                com_OutDataRep.SelectedIndex = 1;
                string bit16 = com_OutDataRep.Text;

                settingsForm = new SettingsForm(this, bit8, bit16);
                settingsForm.ShowDialog(this);

                changeDataVarImage(settingsForm.ret8bitVar(), settingsForm.ret16bitVar());

                com_OutDataRep.SelectedIndexChanged += com_OutDataRep_SelectedIndexChanged;
            }

			switch (com_OutDataRep.SelectedIndex) 
			{
				case 0:
					images[seltab].OutdataType = false;
					break;
				case 1:
					images[seltab].OutdataType = true;
					break;
			}
			images[seltab].OutDataRep =com_OutDataRep.SelectedItem.ToString();
			images[seltab].fileView = FileView;
		}

		/// <summary>
		/// Indexes other than 0 and 1 keep the previous compression flag.
		/// </summary>
		private void com_compress_SelectedIndexChanged(object sender, EventArgs e)
		{
			int seltab = Convert.ToInt16 (infoTab.SelectedTab.Tag);
			switch (com_compress.SelectedIndex) 
			{
				case 0:
					images[seltab].compression = false;
					break;
				case 1:
					images[seltab].compression = true;
					break;
			}
			images[seltab].fileView = FileView;
		}
		
		/// <summary>
		/// Switches the previews between the user's .c/.h paths (checked) and a fixed
		/// FileName.h/FileName.c pair under pathView (unchecked). It loads both into the previews
		/// and creates the fixed pair when it is missing.
		/// </summary>
		private void checkWriteInFiles_CheckedChanged (object sender , EventArgs e) {

			// A .c/.h pair may be chosen before any picture is loaded.
			bool pictureShown = infoTab.SelectedTab != null;
			int seltab = pictureShown ? Convert.ToInt16 (infoTab.SelectedTab.Tag) : 0;
			FileView = checkWriteInFiles.Checked;
			if (pictureShown)
				images[seltab].fileView = FileView;
			
			// Unchecking here raises this handler again, so the preview branch runs inside it
			// before the message is shown. The check is refused when either path has the wrong
			// ending, an empty path too.
			if (checkWriteInFiles.Checked == true && (thPath_set.Text.EndsWith(".h") == false || tcPath_set.Text.EndsWith(".c") == false)) 
			{
				checkWriteInFiles.CheckState = CheckState.Unchecked;
				MessageBox.Show("Please specifie source file, header file paths.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			FileInfo fileC;
			FileInfo fileH;
			// undoState/redoState carry the undo/redo button states across toggles: they are
			// captured when writing to files is turned off, when both buttons are disabled, and
			// restored when it is turned back on.
			if(checkWriteInFiles.Checked == true) 
			{
				fileH = new FileInfo(thPath_set.Text);
				fileC = new FileInfo(tcPath_set.Text);
				but_undo.Enabled = undoState;
				but_redo.Enabled = redoState;
			}
			else 
			{
				fileH = new FileInfo(pathView + "\\FileName.h");
				fileC = new FileInfo(pathView + "\\FileName.c");
				
				undoState = but_undo.Enabled;
				redoState = but_redo.Enabled;

				but_undo.Enabled = false;
				but_redo.Enabled = false;
			}
            
			// Both files must exist; in file mode, a single missing file leaves the previews
			// unchanged.
			if(fileC.Exists && fileH.Exists) 
			{
				StreamReader srH = new StreamReader(fileH.FullName);
				StreamReader srC = new StreamReader(fileC.FullName);
				textBoxCfile.Text = srC.ReadToEnd();
                textBoxHfile.Text = srH.ReadToEnd();
                // Font previews follow the image previews only when both write modes are off.
                // Otherwise each font box is refreshed only when its font path equals the matching
                // image path and both modes are on.
                if (checkWriteInFiles.Checked == false && checkFontWriteInFiles.Checked == false)
                {
                    richFontCFile.Text = textBoxCfile.Text;
                    richFontHFile.Text = textBoxHfile.Text;
                }
                if(tcPath_set.Text == tFontSourceFile.Text && checkFontWriteInFiles.Checked == true && checkWriteInFiles.Checked == true)
                {
                    richFontCFile.Text = textBoxCfile.Text;
                }
                if (thPath_set.Text == tFontHeaderFile.Text && checkFontWriteInFiles.Checked == true && checkWriteInFiles.Checked == true)
                {
                    richFontHFile.Text = textBoxHfile.Text;
                }
				srH.Close();
				srC.Close();
                // seltab is meaningful only with a selected tab, so the header-name check is
                // skipped before any picture is loaded.
                if (pictureShown)
                    showHeaderNameMatch(seltab);
            }
			else 
			{
				// Only preview mode creates files. FileMode.Create truncates both, then the header
				// gets the FILENAME guard and the C file stays empty before both are read back
				// into the previews.
				if(checkWriteInFiles.Checked == false)
                {
					FileStream fsH = new FileStream(fileH.FullName,FileMode.Create,FileAccess.Write);
					fsH.Close();
					FileStream fsC = new FileStream(fileC.FullName,FileMode.Create,FileAccess.Write);
					fsC.Close();
					
					StreamWriter swH = new StreamWriter(fileH.FullName); ;
					StreamWriter swC = new StreamWriter(fileC.FullName);
					
					swH.WriteLine("#ifndef __FILENAME_H");
					swH.WriteLine("#define __FILENAME_H");
					swH.WriteLine();
					swH.Write("#endif");

					swH.Close();
					swC.Close();
					
					StreamReader srH = new StreamReader(fileH.FullName);
					StreamReader srC = new StreamReader(fileC.FullName);
					
					textBoxCfile.Text = srC.ReadToEnd();
					textBoxHfile.Text = srH.ReadToEnd();
                    if (checkWriteInFiles.Checked == false && checkFontWriteInFiles.Checked == false)
                    {
                        richFontCFile.Text = textBoxCfile.Text;
                        richFontHFile.Text = textBoxHfile.Text;
                    }
                    if (tcPath_set.Text == tFontSourceFile.Text && checkWriteInFiles.Checked == true && checkFontWriteInFiles.Checked == true)
                    {
                        richFontCFile.Text = textBoxCfile.Text;
                    }
                    if (thPath_set.Text == tFontHeaderFile.Text && checkWriteInFiles.Checked == true && checkFontWriteInFiles.Checked == true)
                    {
                        richFontHFile.Text = textBoxHfile.Text;
                    }
                    srH.Close();
					srC.Close();
				}
			}
		}
		
		/// <summary>
		/// Stores the struct option for the selected tab only; it needs a selected tab.
		/// </summary>
		private void checkD4DBitmapStructs_CheckedChanged(object sender, EventArgs e)
        {
            int seltab = Convert.ToInt16(infoTab.SelectedTab.Tag);
            images[seltab].d4dStructEnable = checkD4DBitmapStructs.Checked;
        }

        /// <summary>
        /// Turns on the picture tools and needs a selected tab for the GIF check. Frame navigation
        /// is enabled only when the selected image is an animated GIF.
        /// </summary>
        private void EnableObj()
		{
			info_panel.Enabled = true;
			toolRotFlip.Enabled = true;
			tool_delete.Enabled = true;
			tool_restorOrg.Enabled = true;
			restZoom.Enabled = true;
			tbut_addImage.Enabled = true;
			pBox.Enabled = true;
			bWriteHfile.Enabled = true;
			bWriteCfile.Enabled = true;
            checkD4DBitmapStructs.Enabled = true;
			
		    int seltab = Convert.ToInt16(infoTab.SelectedTab.Tag);
		    if(images[seltab].isAnimatedGif())
		    {
		    	toNextGif.Enabled = true;
		        toPrevGif.Enabled = true;
		    }
		    else
		    {
		    	toNextGif.Enabled = false;
		        toPrevGif.Enabled = false;
		    }
		}
		
		/// <summary>
		/// Turns off the picture tools and also clears the picture box image.
		/// </summary>
		private void DisableObj()
		{
			info_panel.Enabled = false;
			toolRotFlip.Enabled = false;
			pBox.Image = null;
			tool_delete.Enabled = false;
			tool_restorOrg.Enabled = false;
			restZoom.Enabled = false;
			tbut_addImage.Enabled = false;
			pBox.Enabled = false;
			bWriteHfile.Enabled = false;
			bWriteCfile.Enabled = false;
            toNextGif.Enabled = false;
            toPrevGif.Enabled = false;
            checkD4DBitmapStructs.Enabled = false;
		}

		/// <summary>
		/// A new search starts at 0. The position is kept for Next, but nothing is pushed onto
		/// prevCsearch.
		/// </summary>
		private void bSearchCfile_Click(object sender, EventArgs e)
		{
			findCposs = findText(textCFind.Text, 0, textBoxCfile, textCFind);
		}
		
		private void bSearchHfile_Click(object sender, EventArgs e)
		{
			findHposs = findText(textHFind.Text, 0, textBoxHfile, textHFind);
		}
		
		/// <summary>
		/// Searches from just past the current match. A 0 result is treated as not found, and the
		/// search re-runs from the current position so the current match stays selected. Example:
		/// in "ab ab" looking for "ab", Search gives 0, Next gives 3 and pushes it, and a further
		/// Next finds nothing past 5, so it reselects 3.
		/// </summary>
		private void bNextCfile_Click(object sender, EventArgs e)
		{
			int pos;
			pos = findText(textCFind.Text, findCposs + textCFind.Text.Length, textBoxCfile, textCFind);
			if(pos == 0)
			{
				findCposs = findText(textCFind.Text, findCposs, textBoxCfile, textCFind);
			}
			else
		    {
				findCposs = pos;
				prevCsearch.Add(findCposs);
			}
		}
		
		/// <summary>
		/// Header twin of bNextCfile_Click, using findHposs and prevHsearch.
		/// </summary>
		private void bNextHfile_Click(object sender, EventArgs e)
		{
			int pos;
			pos = findText(textHFind.Text, findHposs + textHFind.Text.Length, textBoxHfile, textHFind);
			if(pos == 0)
			{
				findHposs = findText(textHFind.Text, findHposs, textBoxHfile, textHFind);
			}
			else
		    {
				findHposs = pos;
				prevHsearch.Add(findHposs);
			}
		}
		
		/// <summary>
		/// Steps back by selecting the second-to-last pushed position and popping the last one.
		/// With fewer than two entries, or an empty query, it searches again from 0 and clears the
		/// history. Entries are cast back to int.
		/// </summary>
		private void bPrevHfile_Click(object sender, EventArgs e)
		{
			int count = prevHsearch.Count;
			if(textHFind.Text.Length > 0 && (count - 2) >= 0)
		    {
				textBoxHfile.Select ((int)prevHsearch[count - 2], textHFind.Text.Length);
				textBoxHfile.ScrollToCaret();
				textBoxHfile.Focus();
				textHFind.BackColor = Color.FromArgb(189,217,190);
				prevHsearch.RemoveAt(count - 1);
			}
			else
		    {
				findHposs = findText(textHFind.Text, 0, textBoxHfile, textHFind);
				prevHsearch.Clear();
			}
		}
		
		/// <summary>
		/// C-file twin of bPrevHfile_Click, using prevCsearch and findCposs.
		/// </summary>
		private void bPrevCfile_Click(object sender, EventArgs e)
		{
			int count = prevCsearch.Count;
			if(textCFind.Text.Length > 0 && (count - 2) >= 0)
		    {
				textBoxCfile.Select ((int)prevCsearch[count - 2], textCFind.Text.Length);
				textBoxCfile.ScrollToCaret();
				textBoxCfile.Focus();
				textCFind.BackColor = Color.FromArgb(189,217,190);
				prevCsearch.RemoveAt(count - 1);
			}
			else
		    {
				findCposs = findText(textCFind.Text, 0, textBoxCfile, textCFind);
				prevCsearch.Clear();
			}
		}
		
		/// <summary>
		/// Returns the match position or 0, and colours the search box green when found, red when
		/// not, neutral for an empty query. A match at position 0 is selected and returns 0 too.
		/// </summary>
		private int findText(string textToFind , int StartIndex, RichTextBox rTextBox, TextBox textBox)
		{
			int possition = 0;
			if(textToFind.Length > 0)
			{
			    // The ordinal comparison makes the search case-sensitive. StartIndex comes from a
			    // previous match plus the query length, so it stays within the text while that
			    // text is unchanged.
			    possition = rTextBox.Text.IndexOf(textToFind, StartIndex , System.StringComparison.Ordinal);
				if(possition < 0)
                {
				{
					textBox.BackColor = Color.FromArgb(221,151,147);
				}
				}
				else 
				{
					rTextBox.Select(possition, textToFind.Length);
					rTextBox.ScrollToCaret();
					rTextBox.Focus();

					textBox.BackColor = Color.FromArgb(189,217,190);

					return possition;
				}
			}
			else 
			{
				textBox.BackColor = Color.WhiteSmoke;
			}
			return 0;

		}
		
		/// <summary>
		/// Checking makes the C preview editable; unchecking makes it read-only again and shows the
		/// arrow cursor.
		/// </summary>
		private void checkCfile_CheckedChanged(object sender, EventArgs e)
		{
			if(checkCfile.Checked == true)
			{
				textBoxCfile.ReadOnly = false;
				textBoxCfile.Cursor = Cursors.IBeam;
			}
			else
			{
				textBoxCfile.ReadOnly = true;
				textBoxCfile.Cursor = Cursors.Arrow;
			}
		}
		
		private void checkHfile_CheckedChanged(object sender, EventArgs e)
		{
			if(checkHfile.Checked == true)
			{
				textBoxHfile.ReadOnly = false;
				textBoxHfile.Cursor = Cursors.IBeam;
			}
			else
			{
				textBoxHfile.ReadOnly = true;
				textBoxHfile.Cursor = Cursors.Arrow;
			}
		}
		
		/// <summary>
		/// Writes the header preview to thPath_set only when the preview has text. A false result
		/// from strToFile_H moves focus to the path box, and success switches tabPageImage to page
		/// 1. EnableWatchers runs on either result.
		/// </summary>
		private void bWriteHfile_Click(object sender, EventArgs e)
		{
			bool endWork;
			int seltab = Convert.ToInt16(infoTab.SelectedTab.Tag);
			string pathHfile = thPath_set.Text;
			if(textBoxHfile.Text != string.Empty)
			{
				DisableWatchers();
				endWork = images[seltab].strToFile_H(pathHfile, textBoxHfile.Text, true);
				if(endWork == false)
				{
					thPath_set.Focus();
				}
				else
				{
					tabPageImage.SelectedIndex = 1;
				}
				EnableWatchers();
			}
			else
			{
				MessageBox.Show("Apply conversion first.");
			}
		}

		/// <summary>
		/// C-file twin of bWriteHfile_Click: writes to tcPath_set and switches to page 2 on
		/// success.
		/// </summary>
		private void bWriteCfile_Click(object sender, EventArgs e)
		{
			bool endWork;
			int seltab = Convert.ToInt16(infoTab.SelectedTab.Tag);
			string pathCfile = tcPath_set.Text;
			if(textBoxCfile.Text != string.Empty)
			{
				DisableWatchers();
				endWork = images[seltab].strToFile_C(pathCfile, textBoxCfile.Text, true);
				if(endWork == false)
				{
					tcPath_set.Focus();
				}
				else
				{
					tabPageImage.SelectedIndex = 2;
				}
				EnableWatchers();
			}
			else
			{
				MessageBox.Show("No data for writting.");
			}
		}

		/// <summary>
		/// After a Yes answer it empties the C file and resets the header to bare include guards.
		/// It acts only when both files exist and neither is read-only; otherwise it warns with the
		/// read-only file path or paths.
		/// </summary>
		private void but_clearFiles_Click(object sender, EventArgs e)
		{
			DialogResult diarez;
			FileInfo fileH;
			FileInfo fileC;
			string filename;

			if(checkWriteInFiles.Checked == true) 
			{
				fileH = new FileInfo(thPath_set.Text);
				fileC = new FileInfo(tcPath_set.Text);
			}
			else 
			{
				fileH = new FileInfo(pathView + "\\FileName.h");
				fileC = new FileInfo(pathView + "\\FileName.c");
			}
			
			if(fileC.Exists && fileH.Exists) 
			{
				if(fileH.IsReadOnly == false && fileC.IsReadOnly == false)
				{
					diarez = MessageBox.Show("Files contents will be deleted!", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
					if(diarez == DialogResult.Yes)
					{
						DisableWatchers();
						
						// The guard name is the header name without extension, with dots turned to
						// underscores and upper-cased, so "logo.v2.h" gives "__LOGO_V2_H".
						filename = Path.GetFileNameWithoutExtension(fileH.Name).Replace(".", "_");
						StreamWriter swHfile = new StreamWriter(fileH.FullName); ;
						StreamWriter swCfile = new StreamWriter(fileC.FullName);
						
						swHfile.WriteLine("#ifndef __"+filename.ToUpper()+"_H");
						swHfile.WriteLine("#define __"+filename.ToUpper()+"_H");
						swHfile.WriteLine();
						swHfile.WriteLine();
						swHfile.Write("#endif");
						swHfile.Close();
						swCfile.Close();
						
						StreamReader srH = new StreamReader(fileH.FullName);
						StreamReader srC = new StreamReader(fileC.FullName);
						
						textBoxCfile.Text = srC.ReadToEnd();
						textBoxHfile.Text = srH.ReadToEnd();
						
						srH.Close();
						srC.Close();
						
						tArrayName_set.BackColor = Color.WhiteSmoke;
						headerMatch.Visible = false;

						// In file mode the cleared contents become a new undo entry: undo is
						// enabled, redo disabled, and undoRedoIndex points at the last entry.
						if(checkWriteInFiles.Checked == true)
						{
							prevCfile.Add(textBoxCfile.Text);
							prevHfile.Add(textBoxHfile.Text);
							but_undo.Enabled = true;
							but_redo.Enabled = false;
							undoRedoIndex = prevCfile.Count - 1;
						}
						
						EnableWatchers();
					}
				}
				else
				{
					if(fileH.IsReadOnly == true && fileC.IsReadOnly == false)
					{
						MessageBox.Show("Remove write protection for file: \n\n" + fileH.FullName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					if(fileH.IsReadOnly == false && fileC.IsReadOnly == true)
					{
						MessageBox.Show("Remove write protection for file: \n\n" + fileC.FullName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					if(fileH.IsReadOnly == true && fileC.IsReadOnly == true)
					{
						MessageBox.Show("Remove write protection for files: \n\n" + fileH.FullName + "\n\n" + fileC.FullName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}
		}

		/// <summary>
		/// KeyUp strips every space from the name, while MouseUp below trims only the ends, so
		/// typing and clicking can store different names.
		/// </summary>
		private void tArrayName_set_KeyUp(object sender, KeyEventArgs e)
		{
			int selTab = Convert.ToInt16(infoTab.SelectedTab.Tag);

			images[selTab].arrayName = tArrayName_set.Text.Replace(" " , string.Empty);
			showHeaderNameMatch(selTab);
		}

		/// <summary>
		/// Re-runs the collision check whenever the header preview changes, provided a picture tab
		/// exists.
		/// </summary>
		private void textBoxHfile_TextChanged(object sender, EventArgs e)
		{
			if(infoTab.TabCount >= 1)
			{
				int selTab = Convert.ToInt16(infoTab.SelectedTab.Tag);
				showHeaderNameMatch(selTab);
			}
		}

		private void tArrayName_set_MouseUp(object sender, MouseEventArgs e)
		{	
			int selTab = Convert.ToInt16(infoTab.SelectedTab.Tag);
			images[selTab].arrayName = tArrayName_set.Text.Trim();
			showHeaderNameMatch(selTab);
		}

		/// <summary>
		/// Treats a name as already used when the header contains "bmp_&lt;name&gt;)" or "
		/// &lt;name&gt;[]" as plain substrings. For example "extern const unsigned char logo[];"
		/// matches the name logo.
		/// </summary>
		bool findHeaderNameMatch(string arrayName, string headerFile)
		{
			string tArrName = " " + arrayName + "[]";
			string tImgName = "bmp_" + arrayName + ")";

			bool match = headerFile.Contains(tImgName);
			if(match == false)
			{
				match = headerFile.Contains(tArrName);
			}
			return match;
		}
		
		/// <summary>
		/// Collision turns the name box red and shows headerMatch. An empty name turns it red
		/// without showing the marker, and that check runs last so it wins.
		/// </summary>
		void showHeaderNameMatch(int seltab)
		{
			if(findHeaderNameMatch(images[seltab].arrayName, textBoxHfile.Text) == true)
			{
				tArrayName_set.BackColor = Color.FromArgb(221,151,147);
				headerMatch.Visible = true;
			}
			else
			{
				tArrayName_set.BackColor = Color.WhiteSmoke;
				headerMatch.Visible = false;
			}
			if(tArrayName_set.Text.Trim().Length == 0)
			{
				tArrayName_set.BackColor = Color.FromArgb(221,151,147);
			}
		}

		/// <summary>
		/// Font page twin of showHeaderNameMatch: marks the font array name when the font header
		/// already declares it, or when it is empty.
		/// </summary>
		void ShowFontArrayMatch()
		{
			// An empty name is marked red even though it may not appear in the header.
			if(findHeaderNameMatch(tFontCarrayName.Text.Trim(), richFontHFile.Text) == true
				|| tFontCarrayName.Text.Trim().Length == 0)
			{
				tFontCarrayName.BackColor = Color.FromArgb(221,151,147);
			}
			else
			{
				tFontCarrayName.BackColor = Color.WhiteSmoke;
			}
		}

		//return 1 - ok, 0 - error, 2 - error but going to be write
		int findMatchInAllImages()
		{
			bool isMatch = false;
			bool isMatchInAll = false;
			
			string collisionArrayNames = null;
			string duplicateArrayNames = null;
			
			string allArrayNames = "  ";
			string subHeaderCopy = textBoxHfile.Text;

			// Collects names already declared in the header preview. Every found declaration is
			// removed from a working copy, so a second image sharing that name is not listed
			// again.
			for(int index = 0; index < countPhotos; index++)
			{
				if(findHeaderNameMatch(images[index].arrayName, subHeaderCopy))
				{
					collisionArrayNames += "\n" + images[index].arrayName;
					subHeaderCopy = subHeaderCopy.Replace(" " + images[index].arrayName + "[]", "");
					subHeaderCopy = subHeaderCopy.Replace("bmp_" + images[index].arrayName + ")", "");
				}
			}
			
			if(collisionArrayNames != null)
			{
				isMatch = true;
			}
			
			// Duplicates among the loaded images are found by joining the names into "  a  b  a  "
			// and looking for " a " twice. Replace then removes every copy, so "a" is listed once
			// and the string becomes "   b   ".
			if(countPhotos > 1)
			{
				for(int index = 0; index < countPhotos; index++)
				{
					allArrayNames += images[index].arrayName + "  "; 
				}
				
				for(int index = 0; index < countPhotos; index++)
				{
					string firstName = " " + images[index].arrayName + " ";
					int firstPos = allArrayNames.IndexOf(firstName , 0 , System.StringComparison.Ordinal);
					int secondPos = -1;
					if(firstPos >= 0)
					{
						secondPos = allArrayNames.IndexOf(firstName , firstPos + firstName.Length , System.StringComparison.Ordinal);
					}
					
					if(secondPos > firstPos)
					{
						duplicateArrayNames += images[index].arrayName + "\n";
						allArrayNames = allArrayNames.Replace(firstName," ");
					}
				}
				
				if(duplicateArrayNames != null)
				{
					isMatchInAll = true;
				}
			}

			// Duplicates between images return 0 at once with no choice. Header collisions return
			// 2 when the user agrees, or without asking when checkOverwriteAll is checked, and 0
			// when the user declines.
			if(isMatchInAll)
			{
				MessageBox.Show("The following array names have been already used in files: " + 
				                "\n\n" + duplicateArrayNames +
				                "\n\nUse different names.",
				                "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		        return 0;
	        }
			
			if(isMatch)
			{
				DialogResult diarez;
				if(checkOverwriteAll.Checked == false)
				{
					diarez = MessageBox.Show("The following array names have been already used in files: " + 
					                         "\n" + collisionArrayNames +
					                         "\n\nWould you like to replace them?",
					           "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}
				else
                {
                    diarez = DialogResult.Yes;
				}
				if(diarez == DialogResult.Yes)
				{
					return 2;
				}
				return 0;
			}
			return 1;
		}

        /// <summary>
        /// Above a form height of 768 the panels follow tabMain's size. At or below it, the heights
        /// are fixed from 736 (439 for the image pages, 461 for the font edit box) and the string
        /// table's third column is fixed at 716.
        /// </summary>
        void MainForm_ClientSizeChanged(object sender, EventArgs e)
        {
            if (this.Size.Height > 768)
            {
                infoTab.Size     = new Size(this.tabMain.Size.Width - 8 , 235);
                infoTab.Location = new System.Drawing.Point(0, this.tabMain.Size.Height - 268);
                
                this.tabPageImage.Size = new Size(this.tabMain.Size.Width, this.tabMain.Size.Height - 297);
                
                this.chFontEditHtext.Size = new System.Drawing.Size(this.tabMain.Size.Width, this.tabMain.Size.Height - 275);
                
                this.tabPageStr.Size = new Size(0, this.tabMain.Size.Height - 268);
                this.dataG_stringTable.Columns[2].Width = tabMain.Size.Width - 303;
            }
            else
            {
                infoTab.Location = new System.Drawing.Point(0, this.tabMain.Size.Height - 268);
                infoTab.Size = new Size(this.tabMain.Size.Width - 8 , 235);
                this.tabPageImage.Size = new Size(this.tabMain.Size.Width, 736 - 297);
                this.chFontEditHtext.Size = new System.Drawing.Size(this.tabMain.Size.Width, 736 - 275);
                this.tabPageStr.Size = new Size(0, this.tabMain.Size.Height - 268);
                this.dataG_stringTable.Columns[2].Width = 1019 - 303;
            }
        }
	}
}
