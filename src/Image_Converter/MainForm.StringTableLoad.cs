/*
 * Loads a string table file into the string generator's language list, grid and language objects.
 * It also lets the user pick a folder for binary output and accepts dropped C and H source files
 * into two rich text boxes. The table loader expects this line layout: a revision line, the
 * language count, the string count, one id per string, and then for each language a name line
 * followed by one line per string. Dropping a file sets stringCfile or stringHfile. Only when both
 * flags are set is checkStrWriteInFiles checked and enabled.
 */
using System;
using System.IO;
using System.Security;
using System.Windows.Forms;
using System.ComponentModel;

using Image_Converter.Properties;

namespace Image_Converter
{
	public partial class MainForm : Form
	{
		// Main program for this converter.
	    #region String generator - read C and H as file or drag n drop with RichTextBox
	    private void strGen_loadTable_Click(object sender, EventArgs e)
	    {
	        // A new dialog is built on every click. It is disposed only after a table loads
	        // without error.
	        StringTableFileDialogO = new OpenFileDialog();
	        StringTableFileDialogO.Filter = "String Table files (*.d4d)|*.d4d";
	        StringTableFileDialogO.Multiselect = false;
	        StringTableFileDialogO.Title = "String Table file browser";
	        StringTableFileDialogO.FilterIndex = 0;
	        StringTableFileDialogO.RestoreDirectory = false;

	        // Nothing changes unless the user confirms with OK.
	        if (StringTableFileDialogO.ShowDialog() == DialogResult.OK)
	        {
	            FileInfo infoReadOnly = new FileInfo(StringTableFileDialogO.FileName);
	            // A read-only table is not loaded; the else branch shows a warning instead.
	            if (infoReadOnly.IsReadOnly == false)
	            {
	                StreamReader tabletext = null;
	                try
	                {
	                    // The folder is recorded before any line is read, so it stays set even if
	                    // parsing fails later.
	                    DataSettings.string_table_path = infoReadOnly.DirectoryName;
	                    tabletext = new StreamReader(StringTableFileDialogO.FileName);

	                    eGUI_revision = tabletext.ReadLine();
	                    // The second and third lines must be plain integers. If int.Parse throws,
	                    // control goes to the catch block below.
	                    int spLangCount, spStrCount; spLangCount = int.Parse(tabletext.ReadLine()); spStrCount = int.Parse(tabletext.ReadLine());

	                    // Clear every language check so that only languages named in the file end
	                    // up checked.
	                    for (int i = 0; i < chList_language_pick.Items.Count; i++)
	                    {
	                        chList_language_pick.SetItemChecked(i, false);
	                    }

	                    String_id.Clear();
	                    comb_strChosseLanguage.Items.Clear();
	                    // The grid gets one row more than there are strings. For 5 strings
	                    // RowCount is 6; rows 0 to 4 hold ids and row 5 is numbered at the end of
	                    // the load.
	                    dataG_stringTable.RowCount = spStrCount + 1;

	                    for (int i = 0; i < spStrCount; i++)
	                    {
	                        // Id line i fills column 1 of grid row i, in file order.
	                        String_id.Add(tabletext.ReadLine());
	                        dataG_stringTable.Rows[i].Cells[1].Value = String_id[i].ToString();
	                    }
	                    langArray = new StringLanguage[spLangCount];

	                    for (int i = 0; i < spLangCount; i++)
	                    {
	                        // Each language reads its name from the next line and takes the
	                        // current prefix text.
	                        langArray[i] = new StringLanguage(tabletext.ReadLine(), text_String_Prefix.Text);
	                        comb_strChosseLanguage.Items.Add(langArray[i].STRING_Get_Language_Name);
	                        // Every language name in the file must already be an item in the
	                        // checklist. IndexOf returns -1 for an unknown name, SetItemChecked
	                        // then throws, and the load ends in the catch block.
	                        chList_language_pick.SetItemChecked(chList_language_pick.Items.IndexOf(langArray[i].STRING_Get_Language_Name), true);
	                        for (int j = 0; j < spStrCount; j++)
	                        {
	                            // Reads exactly spStrCount lines for this language, matching the
	                            // number of ids.
	                            langArray[i].STRING_AddStringToArray(tabletext.ReadLine());
	                        }
	                    }

	                    tabletext.Close();
	                    tabletext.Dispose();
	                    StringTableFileDialogO.Dispose();
	                    // Keeps the string count from the file header for use elsewhere in the
	                    // form.
	                    maxCountOfStrings = spStrCount;
	                    // At least one language is needed here and at the label updates below.
	                    // With a count of zero, index 0 throws and the catch block runs.
	                    comb_strChosseLanguage.SelectedIndex = 0;
	                    dataG_stringTable.Visible = true;
	                    but_Add_String.Enabled = true;

	                    lab_StringNumOfLang.Text = spLangCount.ToString();
	                    lab_StringNumOfString.Text = spStrCount.ToString();
	                    // The ASCII and Unicode totals shown are those of the first language only.
	                    lab_StringNumOAscii.Text = langArray[0].STRING_Get_CountOfAscii_Strings.ToString();
	                    lab_StringNumOfUnicode.Text = langArray[0].STRING_Get_CountOfUnicode_Strings.ToString();

	                    tabStringFileOutSett.Enabled = true;
	                    strGen_saveTable.Enabled = true;

	                    // Dynamically change count number of string table.
	                    dataG_stringTable.Rows[dataG_stringTable.Rows.Count - 1].Cells[0].Value = dataG_stringTable.Rows.Count - 1;
	                }
	                catch
	                {
	                    // The reader may still be null if opening the file failed. Anything
	                    // already filled into the grid, ids or languages stays as it is.
	                    if (tabletext != null)
	                        tabletext.Close();
	                    MessageBox.Show("Error in reading file: \n\n " + StringTableFileDialogO.FileName);
	                }
	            }
	            else
	            {
	                MessageBox.Show("Remove write protection for file: \n\n" + StringTableFileDialogO.FileName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	            }
	        }
	    }

	    private void but_FolderBrows_Click(object sender, EventArgs e)
	    {
	        try
	        {
	            // The using block disposes the dialog when it exits.
	            using (binFolderDialog = new FolderBrowserDialog())
	            {
	                binFolderDialog.Description = "Open or create a folder which will contain a binary output";
	                binFolderDialog.ShowNewFolderButton = true;
	                binFolderDialog.RootFolder = Environment.SpecialFolder.MyComputer;

	                if (binFolderDialog.ShowDialog() == DialogResult.OK)
	                {
	                    // Cancel leaves binaryFolderPath and the text box unchanged. OK stores the
	                    // chosen path in both.
	                    binaryFolderPath = binFolderDialog.SelectedPath;
	                    thFolderPath_set.Text = binaryFolderPath;
	                }
	            }

	            // This disposes the dialog a second time, after the using block has already done
	            // so.
	            binFolderDialog.Dispose();
	        }
	        catch (Exception ex)
	        {
	            // Any exception from showing the dialog is reported with its message instead of
	            // being raised.
	            MessageBox.Show("Openig folder failed " + ex.Message + " , please try again later.");
	        }
	    }

	    //Drag and Drop function for Two files.
	    private void StringGenDragPanel_DragDrop(object sender, DragEventArgs e)
	    {
	        // For FileDrop data this is the array of full paths that were dropped.
	        string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
	        // A drop of more than two files is ignored entirely. Two files are usually one C file
	        // and one H file.
	        if (files.Length <= 2)
	        {
	            foreach (string fileLoc in files)
	            {
	                // The extension check ignores case, so a path matches at most one of the .c
	                // and .h branches.
	                if (fileLoc.ToLower().EndsWith(".c"))
	                {
	                    FileInfo infoReadOnly = new FileInfo(fileLoc);
	                    if (infoReadOnly.IsReadOnly == false)
	                    {
	                        try
	                        {
	                            StreamReader readAllC = new StreamReader(fileLoc);
	                            // The watcher is replaced only when the dropped path differs from
	                            // the one shown. Dropping the same file again only reloads its
	                            // text.
	                            if (thStringPathSource_set.Text != fileLoc)
	                            {
	                                stringCwatch.Dispose();
	                                stringCwatch = new FileSystemWatcher();
	                                WatcherInit(infoReadOnly.Name, infoReadOnly.DirectoryName,
	                                    wStringC_Renamed,
	                                    wStringC_Deleted,
	                                    wStringC_Changed, stringCwatch);
	                            }

	                            // Settings are saved before the new source path is written into
	                            // the text box.
	                            DataSettings.Save();
	                            thStringPathSource_set.Text = fileLoc;
	                            richStringC_File.Text = readAllC.ReadToEnd();
	                            // The undo history is reset to just the loaded text, so undo and
	                            // redo start disabled.
	                            prevStringCfile.Clear();
	                            prevStringCfile.Add(richStringC_File.Text);
	                            but_String_Undo.Enabled = false;
	                            but_String_Redo.Enabled = false;
	                            readAllC.Close();
	                            stringCfile = true;
	                            // Both flags are needed; the first file of a pair leaves the
	                            // checkbox unchanged.
	                            if ((stringHfile == true) && (stringCfile == true))
	                            {
	                                checkStrWriteInFiles.Checked = true;
	                                checkStrWriteInFiles.Enabled = true;
	                            }
	                        }
	                        catch
	                        {
	                            MessageBox.Show("Error in reading file: \n\n " + fileLoc);
	                        }
	                    }
	                    else
	                    {
	                        MessageBox.Show("Remove write protection for file: \n\n" + fileLoc, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	                        // On a read-only C file, tcPath_set is cleared.
	                        tcPath_set.Clear();
	                    }
	                }
	                if (fileLoc.ToLower().EndsWith(".h"))
	                {
	                    FileInfo infoReadOnly = new FileInfo(fileLoc);
	                    if (infoReadOnly.IsReadOnly == false)
	                    {
	                        try
	                        {
	                            StreamReader readAllH = new StreamReader(fileLoc);
	                            // This mirrors the C branch, with its own watcher and events for
	                            // the header file.
	                            if (thStringPathHeader_set.Text != fileLoc)
	                            {
	                                stringHwatch.Dispose();
	                                stringHwatch = new FileSystemWatcher();
	                                WatcherInit(infoReadOnly.Name, infoReadOnly.DirectoryName,
	                                    wStringH_Renamed,
	                                    wStringH_Deleted,
	                                    wStringH_Changed, stringHwatch);
	                            }
	                            thStringPathHeader_set.Text = fileLoc;
	                            // The header text keeps no undo history, unlike the C text.
	                            richStringH_File.Clear();
	                            richStringH_File.Text = readAllH.ReadToEnd();
	                            readAllH.Close();
	                            stringHfile = true;
	                            if ((stringHfile == true) && (stringCfile == true))
	                            {
	                                checkStrWriteInFiles.Checked = true;
	                                checkStrWriteInFiles.Enabled = true;
	                            }
	                        }
	                        catch
	                        {
	                            MessageBox.Show("Error in reading file: \n\n " + fileLoc);
	                        }
	                    }
	                    else
	                    {
	                        MessageBox.Show("Remove write protection for file: \n\n" +fileLoc, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
	                        // On a read-only H file, thPath_set is cleared.
	                        thPath_set.Clear();
	                    }
	                }
	            }
	        }
	    }
	    // Allow drag and drop.
	    private void StringGenDragPanel_DragEnter(object sender, DragEventArgs e)
	    {
	        // Setting Copy is what allows the later DragDrop event to fire. Any other data gets
	        // None and is refused.
	        if (e.Data.GetDataPresent(DataFormats.FileDrop))
	            e.Effect = DragDropEffects.Copy;
	        else
	            e.Effect = DragDropEffects.None;
	    }

	    protected override void Dispose(bool disposing)
	    {
	        // Designer-created components are released only on an explicit dispose, not during
	        // finalization.
	        if (disposing && components != null)
	        {
	            components.Dispose();
	        }
	        base.Dispose(disposing);
	    }
	}

	#endregion
}
