/*
 * Converts the image on the selected tab into C array source and header output and shows the
 * results in the form. It first checks for an array name, then picks the .h/.c targets: the user's
 * paths, or FileName.h/FileName.c under pathView. Both targets must exist and be writable. If the
 * array name is already in the header text, the old arrays can be replaced first. The conversion
 * and colour modes then select a save step and a matching textOut step on images[indexTag]. When
 * both succeed, the preview, the C and header boxes and the size and ratio labels are refreshed.
 * DisableWatchers is called before any writing and EnableWatchers after it, on both the continue
 * and the cancel path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.IO;
using System.Drawing.Imaging;

namespace Image_Converter
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every step works on images[indexTag], chosen by the selected tab. Nothing is converted
		/// unless the name, file existence and read-only checks all pass, and results reach the UI
		/// only when both the save and the textOut step return true.
		/// </summary>
		void but_imgConv_Click(object sender, EventArgs e)
		{
			FileInfo headerFile, sourceFile;
			// Starts true so conversion goes ahead when the name is not already used; only a No
			// answer to the replace prompt sets it false.
			bool check=true;
			// The selected tab's Tag selects the image entry, e.g. a Tag of "2" gives images[2]; a
			// null Tag converts to 0.
			int indexTag = Convert.ToInt16(infoTab.SelectedTab.Tag);

			// A name made only of spaces trims to length 0 and goes to the missing-name branch.
			if(tArrayName_set.Text.Trim().Length>0)
			{
				if(checkWriteInFiles.Checked)
				{
					// Both paths must have the right endings, e.g. "a.h" with "a.cpp" fails. The
					// box is then unchecked, so the next test falls back to the dummy files
					// instead of writing to the user's paths.
					if(!thPath_set.Text.EndsWith(".h") || !tcPath_set.Text.EndsWith(".c"))
					{
						checkWriteInFiles.CheckState=CheckState.Unchecked;
						MessageBox.Show("Please specifie source file, header file paths.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}

				if(checkWriteInFiles.Checked)//source & header files to save
				{
					headerFile = new FileInfo(thPath_set.Text);
					sourceFile = new FileInfo(tcPath_set.Text);
				}
				else//writes into dummy files
				{
					// The dummy files must already exist under pathView, or the not-exist messages
					// below are shown and nothing is converted.
					headerFile = new FileInfo(pathView + "\\FileName.h");
					sourceFile = new FileInfo(pathView + "\\FileName.c");
				}

				//checks if paths and files exist
				if(headerFile.Exists && sourceFile.Exists)
				{
					if(!headerFile.IsReadOnly && !sourceFile.IsReadOnly)//not read-only
					{
						// Paired with EnableWatchers at the end of both the continue and the
						// cancel branch; the read-only and missing-file branches never reach this
						// call.
						DisableWatchers();

						//checking if the name of the array has been already used in files
						if(findHeaderNameMatch(images[indexTag].arrayName, textBoxHfile.Text))
						{
							DialogResult dResult;

							// With overwrite-all checked, no question is asked and the reply is
							// treated as Yes.
							if(!checkOverwriteAll.Checked)
							{
								dResult = MessageBox.Show("The array name has been already used in files: \n\n" + images[indexTag].arrayName + "\n\nWould you like to replace it?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							}
							else
							{
								dResult = DialogResult.Yes;
							}

							switch(dResult)
							{
								case DialogResult.Yes:
								{
									//replacing exit arrays in "*.h" file and "*.c" file
									ReplaceInHeadrFile(headerFile.FullName, images[indexTag].arrayName);
									ReplaceInSourceFile(sourceFile.FullName, images[indexTag].arrayName);
									check=true;
									break;
								}
								case DialogResult.No:
								{
									check=false;
									break;
								}
								// A Yes/No box returns only Yes or No, so this leaves check at
								// true.
								default:
									break;
							}
						}//find

						if(check)
						{
							//client define D4D bitmap structures
							images[indexTag].d4dStructEnable=checkD4DBitmapStructs.Checked;
							
							int colorModeIndex, indexConMode;
							// The branch comments map colorModeIndex 0/1/2/3 to 888/565/444/332.
							// Any other value, such as -1 with no selection, converts nothing in
							// the colour and gray modes, yet the mirroring, history and watcher
							// steps below still run.
							colorModeIndex=comb_colorMode.SelectedIndex;
							indexConMode = com_ConvMode.SelectedIndex;
							// ReloadImage runs before every conversion, and again whenever a
							// textOut step returns false.
							ReloadImage();

							switch(indexConMode)
							{
								case 0://color
									if(colorModeIndex == 0)////888/////
									{
										// Each branch follows the same pattern: the save step
										// converts the image with progress shown on progBar and
										// progLab, and textOut writes the header and source, or
										// the pathView dummies. After that the preview, text
										// boxes, size and ratio are refreshed. A comRatio of 100
										// or more is shown in red, e.g. 120 is red and 85 is
										// black.
										if(images[indexTag].save888RgbBitmap(progBar, progLab))
										{
											if(images[indexTag].textOut888(thPath_set.Text, tcPath_set.Text, pathView, progBar, progLab))
											{
												pBox.Image = images[indexTag].myImage;
												textBoxCfile.Text=images[indexTag].cfileContView(tcPath_set.Text, pathView);
												textBoxHfile.Text=images[indexTag].hfileContView(thPath_set.Text, pathView);
												conSize.Text = images[indexTag].getConSize();
												if(images[indexTag].comRatio>=100) tConRatio.ForeColor=Color.Red;
												else tConRatio.ForeColor=Color.Black;
												tConRatio.Text=images[indexTag].getConRatio();
											}
											else
											{
												ReloadImage();
											}
										}
									}

									// These are separate if statements rather than else-if.
									// colorModeIndex does not change inside them, so at most one
									// runs.
									if(colorModeIndex == 1)////565/////
									{
										if(images[indexTag].save565RgbBitmap(progBar, progLab))
										{
											if(images[indexTag].textOut565(thPath_set.Text, tcPath_set.Text, pathView, progBar, progLab))
											{
												pBox.Image = images[indexTag].myImage;
												textBoxCfile.Text=images[indexTag].cfileContView(tcPath_set.Text, pathView);
												textBoxHfile.Text=images[indexTag].hfileContView(thPath_set.Text, pathView);
												conSize.Text = images[indexTag].getConSize();
												if(images[indexTag].comRatio>=100) tConRatio.ForeColor=Color.Red;
												else tConRatio.ForeColor=Color.Black;
												tConRatio.Text=images[indexTag].getConRatio();
											}
											else
											{
												ReloadImage();
											}
										}
									}

									if(colorModeIndex == 2)////444/////
									{
										if(images[indexTag].save444RgbBitmap(progBar, progLab))
										{
											if(images[indexTag].textOut444(thPath_set.Text, tcPath_set.Text, pathView, progBar, progLab))
											{
												pBox.Image = images[indexTag].myImage;
												textBoxCfile.Text=images[indexTag].cfileContView(tcPath_set.Text, pathView);
												textBoxHfile.Text=images[indexTag].hfileContView(thPath_set.Text, pathView);
												conSize.Text = images[indexTag].getConSize();
												if(images[indexTag].comRatio>=100) tConRatio.ForeColor=Color.Red;
												else tConRatio.ForeColor=Color.Black;
												tConRatio.Text=images[indexTag].getConRatio();
											}
											else
											{
												ReloadImage();
											}
										}
									}

									if(colorModeIndex == 3)////332/////
									{
										if(images[indexTag].save332RgbBitmap(progBar, progLab))
										{
											if(images[indexTag].textOut332(thPath_set.Text, tcPath_set.Text, pathView, progBar, progLab))
											{
												pBox.Image = images[indexTag].myImage;
												textBoxCfile.Text=images[indexTag].cfileContView(tcPath_set.Text, pathView);
												textBoxHfile.Text=images[indexTag].hfileContView(thPath_set.Text, pathView);
												conSize.Text = images[indexTag].getConSize();
												if(images[indexTag].comRatio>=100) tConRatio.ForeColor=Color.Red;
												else tConRatio.ForeColor=Color.Black;
												tConRatio.Text=images[indexTag].getConRatio();
											}
											else
											{
												ReloadImage();
											}
										}
									}
									break;

								case 1://gray scale
									if(colorModeIndex == 0)////888/////
									{
										// The gray branches reuse the same textOut and refresh
										// steps as the colour branches; only the save step
										// differs.
										if(images[indexTag].save888GrayBitmap(progBar, progLab))
										{
											if(images[indexTag].textOut888(thPath_set.Text, tcPath_set.Text, pathView, progBar, progLab))
											{
												pBox.Image = images[indexTag].myImage;
												textBoxCfile.Text=images[indexTag].cfileContView(tcPath_set.Text, pathView);
												textBoxHfile.Text=images[indexTag].hfileContView(thPath_set.Text, pathView);
												conSize.Text = images[indexTag].getConSize();
												if(images[indexTag].comRatio>=100) tConRatio.ForeColor=Color.Red;
												else tConRatio.ForeColor=Color.Black;
												tConRatio.Text=images[indexTag].getConRatio();
											}
											else
											{
												ReloadImage();
											}
										}
									}

									if(colorModeIndex == 1)////565/////
									{
										if(images[indexTag].save565GrayBitmap(progBar, progLab))
										{
											if(images[indexTag].textOut565(thPath_set.Text, tcPath_set.Text, pathView, progBar, progLab))
											{
												pBox.Image = images[indexTag].myImage;
												textBoxCfile.Text=images[indexTag].cfileContView(tcPath_set.Text, pathView);
												textBoxHfile.Text=images[indexTag].hfileContView(thPath_set.Text, pathView);
												conSize.Text = images[indexTag].getConSize();
												if(images[indexTag].comRatio>=100) tConRatio.ForeColor=Color.Red;
												else tConRatio.ForeColor=Color.Black;
												tConRatio.Text=images[indexTag].getConRatio();
											}
											else
											{
												ReloadImage();
											}
										}
									}


									if(colorModeIndex == 2)////444/////
									{
										if(images[indexTag].save444GrayBitmap(progBar, progLab))
										{
											if(images[indexTag].textOut444(thPath_set.Text, tcPath_set.Text, pathView, progBar, progLab))
											{
												pBox.Image = images[indexTag].myImage;
												textBoxCfile.Text=images[indexTag].cfileContView(tcPath_set.Text, pathView);
												textBoxHfile.Text=images[indexTag].hfileContView(thPath_set.Text, pathView);
												conSize.Text = images[indexTag].getConSize();
												if(images[indexTag].comRatio>=100) tConRatio.ForeColor=Color.Red;
												else tConRatio.ForeColor=Color.Black;
												tConRatio.Text=images[indexTag].getConRatio();
											}
											else
											{
												ReloadImage();
											}
										}
									}

									if(colorModeIndex == 3)////332/////
									{
										if(images[indexTag].save332GrayBitmap(progBar, progLab))
										{
											if(images[indexTag].textOut332(thPath_set.Text, tcPath_set.Text, pathView, progBar, progLab))
											{
												pBox.Image = images[indexTag].myImage;
												textBoxCfile.Text=images[indexTag].cfileContView(tcPath_set.Text, pathView);
												textBoxHfile.Text=images[indexTag].hfileContView(thPath_set.Text, pathView);
												conSize.Text = images[indexTag].getConSize();
												if(images[indexTag].comRatio>=100) tConRatio.ForeColor=Color.Red;
												else tConRatio.ForeColor=Color.Black;
												tConRatio.Text=images[indexTag].getConRatio();
											}
											else
											{
												ReloadImage();
											}
										}
									}
									break;

								case 2://monochrome
									// Monochrome ignores the selected colour depth.
									if(images[indexTag].saveMonoBitmap(progBar, progLab))
									{
										if(images[indexTag].textOutMono(thPath_set.Text, tcPath_set.Text, pathView, progBar, progLab))
										{
											pBox.Image = images[indexTag].myImage;
											textBoxCfile.Text=images[indexTag].cfileContView(tcPath_set.Text, pathView);
											textBoxHfile.Text=images[indexTag].hfileContView(thPath_set.Text, pathView);
											conSize.Text = images[indexTag].getConSize();
											if(images[indexTag].comRatio>=100) tConRatio.ForeColor=Color.Red;
											else tConRatio.ForeColor=Color.Black;
											tConRatio.Text=images[indexTag].getConRatio();
										}
										else
										{
											ReloadImage();
										}
									}
									break;

								case 3://256_colors
								{
									// Palette output first forces the pixel-table combo to index 1
									// and sets colorDataType on the image.
									com_PixTabType.SelectedIndex = 1;
									images[indexTag].colorDataType = true;
									// From here colorModeIndex holds the palette mode, not the
									// colour depth.
									colorModeIndex = com_paletteMode.SelectedIndex;

									switch(colorModeIndex)
									{
										default:
											// For palette modes other than 3, the image becomes
											// sourceImage and goes through ChangeQuantizer and
											// UpdateImages(indexTag) before it is saved. This
											// branch does not update pBox.
											sourceImage = images[indexTag].myImage;
											ChangeQuantizer();
											UpdateImages(indexTag);
											// The colour count comes from the list selection, e.g.
											// "16" gives 16; no selection gives null, which
											// converts to 0.
											if(images[indexTag].savePaletteBitmap(progBar, progLab, Convert.ToInt16(listColors.SelectedItem)))
											{
												if(images[indexTag].textOutPalette(thPath_set.Text, tcPath_set.Text, pathView, progBar, progLab))
												{
													textBoxCfile.Text=images[indexTag].cfileContView(tcPath_set.Text, pathView);
													textBoxHfile.Text=images[indexTag].hfileContView(thPath_set.Text, pathView);
													conSize.Text = images[indexTag].getConSize();
													if(images[indexTag].comRatio>=100) tConRatio.ForeColor=Color.Red;
													else tConRatio.ForeColor=Color.Black;
													tConRatio.Text=images[indexTag].getConRatio();
												}
												else
												{
													ReloadImage();
												}
											}
											break;

										case 3://optimal palette based on 2 colors
											// Palette mode 3 uses the two-colour save and textOut
											// pair and, unlike the default branch, also refreshes
											// the preview.
											if(images[indexTag].save2ColorsBitmap(progBar, progLab))
											{
												if(images[indexTag].textOut2colors(thPath_set.Text, tcPath_set.Text, pathView, progBar, progLab))
												{
													pBox.Image = images[indexTag].myImage;
													textBoxCfile.Text=images[indexTag].cfileContView(tcPath_set.Text, pathView);
													textBoxHfile.Text=images[indexTag].hfileContView(thPath_set.Text, pathView);
													conSize.Text = images[indexTag].getConSize();
													if(images[indexTag].comRatio>=100) tConRatio.ForeColor=Color.Red;
													else tConRatio.ForeColor=Color.Black;
													tConRatio.Text=images[indexTag].getConRatio();
												}
												else
												{
													ReloadImage();
												}
											}
											break;
									}

								}
									break;
							}

							//write in text boxes only
							if(!checkWriteInFiles.Checked && !checkFontWriteInFiles.Checked)
							{
								// With neither write-to-files box checked, the font text boxes
								// simply mirror the image output.
								richFontCFile.Text = textBoxCfile.Text;
								richFontHFile.Text = textBoxHfile.Text;
							}

							// When both kinds of output go to the same source file, the font C box
							// is refreshed so it shows the file as just written; the header test
							// below does the same independently.
							if(tcPath_set.Text == tFontSourceFile.Text && checkFontWriteInFiles.Checked
							    && checkWriteInFiles.Checked)
							     {
								richFontCFile.Text = textBoxCfile.Text;
							}

							if(thPath_set.Text == tFontHeaderFile.Text && checkFontWriteInFiles.Checked
							    && checkWriteInFiles.Checked)
							    {
								richFontHFile.Text = textBoxHfile.Text;
							}

							// Runs after the text boxes are refreshed, so it works on the new
							// output.
							showHeaderNameMatch(indexTag);

							if(checkWriteInFiles.Checked)
							{
								// History is kept only when real files are written. undoRedoIndex
								// points at the newest entry, e.g. after three conversions Count
								// is 3 and the index is 2.
								prevCfile.Add(textBoxCfile.Text);
								prevHfile.Add(textBoxHfile.Text);
								but_undo.Enabled=true;
								undoRedoIndex = prevCfile.Count-1;
							}
							EnableWatchers();
						}
						else//stop process, user decision
							EnableWatchers();
					}
					else//writing protection
					{
						// Exactly one of these three messages matches, depending on which file is
						// read-only.
						if(headerFile.IsReadOnly && !sourceFile.IsReadOnly)
						{
							MessageBox.Show("Remove write protection for file: \n\n" + headerFile.FullName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						if(!headerFile.IsReadOnly && sourceFile.IsReadOnly)
						{
							MessageBox.Show("Remove write protection for file: \n\n" + sourceFile.FullName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						if(headerFile.IsReadOnly && sourceFile.IsReadOnly)
						{
							MessageBox.Show("Remove write protection for files: \n\n" + headerFile.FullName+"\n\n"+sourceFile.FullName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
					}
				}
				else//not exist
				{
					// As with the read-only checks, one message names whichever file or files are
					// missing.
					if(!headerFile.Exists && sourceFile.Exists)
					{
						MessageBox.Show("The file does not exist: \n\n" + headerFile.FullName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					if(headerFile.Exists && !sourceFile.Exists)
					{
						MessageBox.Show("The file does not exist: \n\n" + sourceFile.FullName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					if(!headerFile.Exists && !sourceFile.Exists)
					{
						MessageBox.Show("The files do not exist: \n\n" + headerFile.FullName+"\n\n"+sourceFile.FullName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
			}
			else//Array name was not specified
			{
				if(tArrayName_set.Text.Trim().Length == 0)//no array name
				{
					MessageBox.Show("Array name is missing.","",MessageBoxButtons.OK, MessageBoxIcon.Error);
					// The name is reset to "ArrayName" and stored on the image entry; nothing is
					// converted until the button is clicked again.
					tArrayName_set.Text = "ArrayName";
					images[indexTag].arrayName = tArrayName_set.Text;
				}
				else
				{
					MessageBox.Show(string.Format("The following array name has been already used in files!\nUse different name."), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}
