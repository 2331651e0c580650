/*
 * Handles the main form's font, image and string-table actions. It writes the C source and header
 * editors back to disk with undo and redo over stored snapshots, searches inside those editors,
 * loads dropped .c and .h files, rebuilds the character panel and drives font output to C or
 * binary files. Editor text is kept with "\n" line ends and turned into "\r\n" on each write, and
 * file watchers are switched off around writes and back on afterwards. prevFontCfile and
 * prevFontHfile hold parallel snapshots read at undoRedoFontIndex: a drop resets a history to one
 * entry, and a C conversion into the user's files appends one to both. The image side feeds every
 * pixel to the chosen quantizer, then maps each pixel to an 8-bit indexed bitmap with the
 * requested palette size.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Image_Converter;

namespace Image_Converter
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Undo moves undoRedoFontIndex back one, loads both editors from the snapshots at that
        /// index and rewrites both files. For example, with three snapshots and the index at 2, the
        /// editors get entry 1 and redo is enabled. The C write runs only when both paths exist,
        /// while the header write follows that check and runs for any path ending in ".h".
        /// </summary>
        private void but_FontUndo_Click(object sender, EventArgs e)
        {
            // At index 0 there is no older snapshot, so the click does nothing.
            if (undoRedoFontIndex != 0)
            {
                string C_path = tFontSourceFile.Text;
                string H_path = tFontHeaderFile.Text;

                if (fileExist(C_path) && fileExist(H_path))
                {
                    DisableWatchers();
                    richFontCFile.Clear();
                    richFontHFile.Clear();

                    // The pre-decrement moves the index before the read, and both lists are then
                    // read at the same index, so the C and H histories have to stay the same
                    // length.
                    richFontCFile.Text = prevFontCfile[--undoRedoFontIndex].ToString();
                    richFontHFile.Text = prevFontHfile[undoRedoFontIndex].ToString();

                    but_FontRedo.Enabled = true;

                    // Once the oldest snapshot is shown, undo is disabled until a redo or a new
                    // conversion.
                    if (undoRedoFontIndex == 0)
                        but_FontUndo.Enabled = false;


                    //Write to file
                    // Source C File
                    try
                    {

                        // Only a path ending in ".c" is written, and the check is case-sensitive.
                        // Any other path gets a warning and the file is left alone.
                        if (tFontSourceFile.Text.EndsWith(".c"))
                        {
                            FileInfo sf_info = new FileInfo(tFontSourceFile.Text);
                            if (!sf_info.IsReadOnly)
                            {
                                DisableWatchers();
                                StreamWriter sw = new StreamWriter(tFontSourceFile.Text, false);
                                // The editor holds "\n" line ends, and the file gets "\r\n".
                                sw.Write(richFontCFile.Text.Replace("\n", "\r\n"));
                                sw.Close();
                                // chFontEditHtext is set to index 2 after every C write in this
                                // file.
                                chFontEditHtext.SelectedIndex = 2;
                            }
                            else
                                System.Windows.Forms.MessageBox.Show("Remove write protection for file: \n\n" + sf_info.FullName, "Warning",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Please specifie source file path.", "Warning",
                                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    catch { System.Windows.Forms.MessageBox.Show("Error - Writting C data to file failed."); }

                    // Watchers come back on after the C step, whether the write succeeded, was
                    // refused or failed.
                    EnableWatchers();
                }



                // Header File
                try
                {
                    if (tFontHeaderFile.Text.EndsWith(".h"))
                    {
                        DisableWatchers();
                        FileInfo H_info = new FileInfo(tFontHeaderFile.Text);
                        // The extension is cut off and other dots become '_' to get the guard
                        // name. For example, "font.h" gives "font" and then "FONT".
                        string GuardFileName = Path.GetFileNameWithoutExtension(H_info.Name).Replace(".", "_");

                        // The upper-case placeholder FILENAME in the editor text is replaced by
                        // the guard name. For font.h, "FILENAME_H" becomes "FONT_H".
                        string H_template = richFontHFile.Text.Replace("filename".ToUpper(), GuardFileName.ToUpper());

                        if (!H_info.IsReadOnly)
                        {
                            // Open it first, so it's watched.
                            StreamReader hs1 = new StreamReader(H_path);
                            string lines = hs1.ReadToEnd();
                            string hnewText = "";
                            hs1.Close();

                            // The current file is first saved with every "#endif" removed. The
                            // write below then replaces the whole file with the template, so the
                            // file ends up holding the template text.
                            hnewText = lines.Replace("#endif", string.Empty);

                            StreamWriter hsw1 = new StreamWriter(H_path);
                            hsw1.Write(hnewText);
                            hsw1.Close();

                            StreamWriter sw = new StreamWriter(H_path, false);
                            sw.Write(H_template.Replace("\n", "\r\n"));
                            sw.Close();
                            chFontEditHtext.SelectedIndex = 1;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Remove write protection for file: \n\n" + H_info.FullName, "Warning",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Please specifie header file path.", "Warning",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch { System.Windows.Forms.MessageBox.Show("Error - Writting H data to file failed."); }
                // Runs after the header step on success, refusal or failure, so watchers are never
                // left off by this method.
                EnableWatchers();
            }
        }

        /// <summary>
        /// Redo moves one entry forward in the history and rewrites both files, as undo does. Any
        /// other failure is reported and the watchers are switched back on.
        /// </summary>
        private void but_FontRedo_Click(object sender, EventArgs e)
        {
            // The outer try also covers the C write, which has no handler of its own.
            try
            {
                // Redo stops at the newest snapshot. For example, with three snapshots and the
                // index at 1, redo shows entry 2 and then disables itself.
                if (undoRedoFontIndex != (prevFontCfile.Count - 1))
                {
                    string C_path = tFontSourceFile.Text;
                    string H_path = tFontHeaderFile.Text;

                    if (fileExist(C_path) && fileExist(H_path))
                    {
                        DisableWatchers();
                        richFontCFile.Clear();
                        richFontHFile.Clear();

                        // The pre-increment moves the index before the read, and the H list is
                        // read at the same position.
                        richFontCFile.Text = prevFontCfile[++undoRedoFontIndex].ToString();
                        richFontHFile.Text = prevFontHfile[undoRedoFontIndex].ToString();

                        but_FontUndo.Enabled = true;
                        // At the newest snapshot there is nothing left to redo.
                        if (undoRedoFontIndex == (prevFontCfile.Count - 1))
                            but_FontRedo.Enabled = false;

                        //Write to file
                        // Source C File
                        if (tFontSourceFile.Text.EndsWith(".c") && !new FileInfo(C_path).IsReadOnly)
                            File.WriteAllText(C_path, richFontCFile.Text.Replace("\n", "\r\n"));

                        // Header File
                        try
                        {
                            if (tFontHeaderFile.Text.EndsWith(".h"))
                            {
                                DisableWatchers();
                                FileInfo H_info = new FileInfo(tFontHeaderFile.Text);
                                string GuardFileName = Path.GetFileNameWithoutExtension(H_info.Name).Replace(".", "_");

                                // The same FILENAME substitution is used as in undo and in the
                                // header save button.
                                string H_template = richFontHFile.Text.Replace("filename".ToUpper(), GuardFileName.ToUpper());

                                if (!H_info.IsReadOnly)
                                {
                                    // Open it first, so it's watched.
                                    StreamReader hs1 = new StreamReader(H_path);
                                    string lines = hs1.ReadToEnd();
                                    string hnewText = "";
                                    hs1.Close();

                                    // As in undo, "#endif" is stripped and saved first, and the
                                    // full template then overwrites the file.
                                    hnewText = lines.Replace("#endif", string.Empty);

                                    StreamWriter hsw1 = new StreamWriter(H_path);
                                    hsw1.Write(hnewText);
                                    hsw1.Close();

                                    StreamWriter sw = new StreamWriter(H_path, false);
                                    sw.Write(H_template.Replace("\n", "\r\n"));
                                    sw.Close();
                                    chFontEditHtext.SelectedIndex = 1;
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Remove write protection for file: \n\n" + H_info.FullName, "Warning",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Please specifie header file path.", "Warning",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        catch { System.Windows.Forms.MessageBox.Show("Error - Writting H data to file failed."); }

                        // Inside the path check this re-enables watchers on the normal path, and
                        // the outer catch does it when the C write throws.
                        EnableWatchers();
                    }

                }

            }
            catch
            {
                EnableWatchers();
                System.Windows.Forms.MessageBox.Show("Error - Writting C data to file failed.");
            }
        }

        /// <summary>
        /// Saves the C editor to the source file on demand. Watchers are off only for the write
        /// itself, and the catch turns them back on if the write throws.
        /// </summary>
        private void FontWriteToFile_Click(object sender, EventArgs e)
        {
            try
            {

                if (tFontSourceFile.Text.EndsWith(".c"))
                {
                    FileInfo sf_info = new FileInfo(tFontSourceFile.Text);
                    if (!sf_info.IsReadOnly)
                    {
                        DisableWatchers();
                        using (StreamWriter sw = new StreamWriter(tFontSourceFile.Text, false))
                            sw.Write(richFontCFile.Text.Replace("\n", "\r\n"));

                        EnableWatchers();
                        chFontEditHtext.SelectedIndex = 2;

                        // The success message names the full path of the file just written.
                        System.Windows.Forms.MessageBox.Show("Data were succesfully written into file: \n\n" + sf_info.FullName, " ",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("Remove write protection for file: \n\n" + sf_info.FullName, "Warning",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please specifie source file path.", "Warning",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
                EnableWatchers();
                System.Windows.Forms.MessageBox.Show("Error - Writting C data to file failed.");
            }
        }

        /// <summary>
        /// Saves the header editor with the guard placeholder filled in from the file name, in the
        /// same steps as undo and redo. Success, refusal and failure all end at the EnableWatchers
        /// call after the catch.
        /// </summary>
        private void bWriteFontHfile_Click(object sender, EventArgs e)
        {
            try
            {
                if (tFontHeaderFile.Text.EndsWith(".h"))
                {
                    DisableWatchers();
                    FileInfo H_info = new FileInfo(tFontHeaderFile.Text);
                    string GuardFileName = Path.GetFileNameWithoutExtension(H_info.Name).Replace(".", "_");

                    string H_template = richFontHFile.Text.Replace("filename".ToUpper(), GuardFileName.ToUpper());

                    if (!H_info.IsReadOnly)
                    {
                        string fileH = tFontHeaderFile.Text;

                        // Open it first, so it's watched.
                        StreamReader hs1 = new StreamReader(fileH);
                        string lines = hs1.ReadToEnd();
                        string hnewText = "";
                        hs1.Close();

                        // This "#endif"-free save is overwritten by the template write that
                        // follows.
                        hnewText = lines.Replace("#endif", string.Empty);

                        StreamWriter hsw1 = new StreamWriter(fileH);
                        hsw1.Write(hnewText);
                        hsw1.Close();

                        StreamWriter hsw2 = new StreamWriter(fileH, false);
                        hsw2.Write(H_template.Replace("\n", "\r\n"));
                        hsw2.Close();
                        // chFontEditHtext is set to index 1 after every header write in this file.
                        chFontEditHtext.SelectedIndex = 1;

                        System.Windows.Forms.MessageBox.Show("Data were succesfully written into file: \n\n" + H_info.FullName, " ",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Remove write protection for file: \n\n" + H_info.FullName, "Warning",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please specifie header file path.", "Warning",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch { System.Windows.Forms.MessageBox.Show("Error - Writting H data to file failed."); }
            EnableWatchers();
        }


        //////////////////////////////////////////////////////////////////////////////////

        private void chFontEditCtext_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the C editor becomes editable with a text cursor. When unchecked, it
            // is locked and shows an arrow cursor.
            if (chFontEditCtext.Checked == true)
            {
                richFontCFile.ReadOnly = false;
                richFontCFile.Cursor = Cursors.IBeam;
            }
            else
            {
                richFontCFile.ReadOnly = true;
                richFontCFile.Cursor = Cursors.Arrow;
            }
        }
        private void FontEditHtext_CheckedChanged(object sender, EventArgs e)
        {
            // The same toggle as for the C editor, applied to the header editor.
            if (FontEditHtext.Checked == true)
            {
                richFontHFile.ReadOnly = false;
                richFontHFile.Cursor = Cursors.IBeam;
            }
            else
            {
                richFontHFile.ReadOnly = true;
                richFontHFile.Cursor = Cursors.Arrow;
            }
        }

        // Search

        private void bSearchFontCfile_Click(object sender, EventArgs e)
        {
            // The search always starts at 0, so it finds the first match. The position is kept in
            // findFontCposs for Next and Prev.
            findFontCposs = findText(textFontCFind.Text, 0, richFontCFile, textFontCFind);
        }
        private void bSearchFontHfile_Click(object sender, EventArgs e)
        {
            // Finds the first match in the header editor and keeps its position for Next and Prev.
            findFontHposs = findText(textFontHFind.Text, 0, richFontHFile, textFontHFind);

        }


        /// <summary>
        /// Prev steps back through the positions that Next recorded. For example, with history [10,
        /// 45, 80], it selects the match at 45 and drops 80, leaving [10, 45].
        /// </summary>
        private void bPrevFontCfile_Click(object sender, EventArgs e)
        {
            int historyCount = prevFontCsearch.Count;
            // This needs a search term and at least two recorded positions. Otherwise it falls
            // back to the first match and empties the history.
            if (textFontCFind.Text.Length > 0 && (historyCount - 2) >= 0)
            {
                findFontCposs = (int)prevFontCsearch[historyCount - 2];
                richFontCFile.Select(findFontCposs, textFontCFind.Text.Length);

                richFontCFile.ScrollToCaret();
                richFontCFile.Focus();
                // The green back color marks the search box as having a match, as it does after a
                // Prev step.
                textFontCFind.BackColor = Color.FromArgb(189, 217, 190);
                prevFontCsearch.RemoveAt(historyCount - 1);
            }
            else
            {
                findFontCposs = findText(textFontCFind.Text, 0, richFontCFile, textFontCFind);
                prevFontCsearch.Clear();
            }
        }

        private void bNextFontCfile_Click(object sender, EventArgs e)
        {

            // The search starts just past the current match. For example, the term "abc" found at
            // 40 makes the next search start at 43.
            int nextMatch = findText(textFontCFind.Text, findFontCposs + textFontCFind.Text.Length, richFontCFile, textFontCFind);
            // A result of 0 is treated as no further match. The search is repeated from the
            // current position, and the history is not changed.
            if (nextMatch == 0)
            {
                findFontCposs = findText(textFontCFind.Text, findFontCposs, richFontCFile, textFontCFind);
            }
            else
            {
                findFontCposs = nextMatch;
                // Each new match position is pushed, so Prev can walk back through them in reverse
                // order.
                prevFontCsearch.Add(findFontCposs);
            }
        }
        /// <summary>
        /// Works the same as the C editor's Prev, on the header editor and its own history list.
        /// </summary>
        private void bPrevFontHfile_Click(object sender, EventArgs e)
        {
            int historyCount = prevFontHsearch.Count;
            if (textFontHFind.Text.Length > 0 && (historyCount - 2) >= 0)
            {
                findFontHposs = (int)prevFontHsearch[historyCount - 2];
                richFontHFile.Select(findFontHposs, textFontHFind.Text.Length);

                richFontHFile.ScrollToCaret();
                richFontHFile.Focus();
                textFontHFind.BackColor = Color.FromArgb(189, 217, 190);
                prevFontHsearch.RemoveAt(historyCount - 1);
            }
            else
            {
                findFontHposs = findText(textFontHFind.Text, 0, richFontHFile, textFontHFind);
                prevFontHsearch.Clear();
            }
        }
        /// <summary>
        /// Works the same as the C editor's Next, on the header editor and its own history list.
        /// </summary>
        private void bNextFontHfile_Click(object sender, EventArgs e)
        {


            int nextMatch = findText(textFontHFind.Text, findFontHposs + textFontHFind.Text.Length, richFontHFile, textFontHFind);
            if (nextMatch == 0)
            {
                findFontHposs = findText(textFontHFind.Text, findFontHposs, richFontHFile, textFontHFind);
            }
            else
            {
                findFontHposs = nextMatch;
                prevFontHsearch.Add(findFontHposs);
            }

        }

        //   Text Container

        private void richFontHFile_TextChanged(object sender, EventArgs e)
        {
            // Runs on every Text change, including the assignments made by undo, redo, drops and
            // conversion.
            ShowFontArrayMatch();
        }

        /// <summary>
        /// Rebuilds the character panel after a spacing toggle or an encoding change, using the
        /// current checkCutChar state. A change from comFontEncoding skips the question.
        /// </summary>
        private void checkCutChar_CheckedChanged(object sender, EventArgs e)
        {
            DialogResult dialogResult;

            // A new encoding rebuilds the panel here without the spacing question.
            if (sender == comFontEncoding)
                dialogResult = DialogResult.Yes;
            else if (!checkCutChar.Checked)
            {
                // The question follows the new Checked state: when unchecked it asks whether to
                // add vertical spacing, and when checked whether to remove it.
                dialogResult = System.Windows.Forms.MessageBox.Show("Add vertical spacing immediately ?", "Warning",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }
            else
            {
                dialogResult = System.Windows.Forms.MessageBox.Show("Remove vertical spacing immediately ?", "Warning",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            }
            // A No answer leaves the panel as it is. A table holding exactly one space is also
            // skipped.
            if (dialogResult == DialogResult.Yes)
                if (richFontEditTable.Text != " ")
                {
                    try
                    {
                        string Fonttable = null;
                        // Encodings 4 and 5 take the table either from a custom hex range or from
                        // the typed text after deduplication. Any other encoding uses the text as
                        // typed.
                        if (comFontEncoding.SelectedIndex == 4 || comFontEncoding.SelectedIndex == 5)
                        {
                            if (FontCustomAscii.Checked == true)
                            {
                                richFontEditTable.Clear();

                                // With the custom option checked, the table is generated from the
                                // start and end hex values in the two boxes, and it replaces the
                                // editor text.
                                Fonttable = GetStringForHexVal(textCustomUnicodeStartIndex.Text, textCustomUnicodeEndIndex.Text);

                                richFontEditTable.Text = Fonttable;

                                CreateCharPanelObj(FontContainer.Panel1.ClientSize.Width - 8, FontContainer.Panel1.ClientSize.Height, richFontEditTable.Font, Fonttable, isUnicodeText, checkCutChar.Checked, isCustomString);
                            }
                            else
                            {
                                Fonttable = richFontEditTable.Text;
                                string uniqueChars = null;

                                // Newlines and repeated characters are dropped, and the rest is
                                // sorted by char code. For example, "bab\nca" gives "abc".
                                if (Fonttable != string.Empty)
                                {
                                    foreach (char c in Fonttable)
                                    {
                                        if (c <= ushort.MaxValue && c != '\n')
                                        {
                                            if (uniqueChars == null)
                                                uniqueChars = c.ToString();
                                            else if (!uniqueChars.Contains(c.ToString()))
                                                uniqueChars += c.ToString();

                                        }
                                    }
                                    //Sort and add into a string
                                    char[] charArray = uniqueChars.ToCharArray();
                                    Array.Sort(charArray);

                                    Fonttable = null;

                                    foreach (char c in charArray)
                                    {
                                        if (Fonttable == null)
                                            Fonttable = c.ToString();
                                        else
                                            Fonttable += c.ToString();
                                    }
                                    // The editor shows the cleaned, sorted table, which is also
                                    // what the panel is built from.
                                    richFontEditTable.Text = Fonttable;

                                    CreateCharPanelObj(FontContainer.Panel1.ClientSize.Width - 8, FontContainer.Panel1.ClientSize.Height, richFontEditTable.Font, Fonttable, isUnicodeText, checkCutChar.Checked, isCustomString);
                                }
                            }
                        }
                        else
                        {
                            Fonttable = richFontEditTable.Text;

                            CreateCharPanelObj(FontContainer.Panel1.ClientSize.Width - 8, FontContainer.Panel1.ClientSize.Height, richFontEditTable.Font, Fonttable, isUnicodeText, checkCutChar.Checked, isCustomString);
                        }

                        // When the edit option is checked, editing is switched back on for the
                        // newly built grid.
                        if (charPanel != null)
                            if (checkFontAlEditChar.Checked == true)
                                charPanel.fontGrid.EnableEditting = true;
                    }
                    catch
                    {
                        // On failure charPanel is set to null, so later code that tests it for
                        // null skips the panel.
                        System.Windows.Forms.MessageBox.Show("Unable to load font", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        charPanel = null;
                    }
                }
        }

        private void FontTextDragPanel_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops show the copy effect, and anything else is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }
        private void FontTextDragPanel_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // At most two files are handled, for example one .c and one .h, and larger drops are
            // ignored. The extension test is lower-cased here, so ".C" is accepted, unlike the
            // case-sensitive checks used when saving.
            if (files.Length <= 2)
            {
                foreach (string droppedFile in files)
                {
                    if (droppedFile.ToLower().EndsWith(".c"))
                    {
                        FileInfo sf_info = new FileInfo(droppedFile);
                        if (!sf_info.IsReadOnly)
                        {
                            try
                            {
                                StreamReader sr = new StreamReader(droppedFile);
                                // A new watcher is set up only when the dropped path differs from
                                // the current one. It replaces the running one, which would keep
                                // its old Path and Filter under Mono.
                                if (tFontSourceFile.Text != droppedFile)
                                {
                                    fontCwatch.Dispose();
                                    fontCwatch = new FileSystemWatcher();
                                    WatcherInit(sf_info.Name, sf_info.DirectoryName, wFontC_Renamed, wFontC_Deleted, wFontC_Changed, fontCwatch);

                                }
                                richFontCFile.Clear();
                                // The text is stored with "\n" line ends, matching what each write
                                // converts back to "\r\n".
                                richFontCFile.Text = sr.ReadToEnd().Replace("\r\n", "\n");

                                // Loading a file restarts its history with a single snapshot, so
                                // undo and redo are both disabled.
                                prevFontCfile.Clear();
                                prevFontCfile.Add(richFontCFile.Text);
                                but_FontUndo.Enabled = false;
                                but_FontRedo.Enabled = false;

                                sr.Close();
                                chFontEditHtext.SelectedIndex = 1;

                                tFontSourceFile.Text = droppedFile;
                                fontToText.SourceFilePath = droppedFile;

                                // fontCfile and fontHfile record which halves are loaded. Once
                                // both are, writing into the files is enabled and checked, and the
                                // array match is refreshed.
                                fontCfile = true;
                                if (fontHfile && fontCfile)
                                {
                                    checkFontWriteInFiles.Checked = true;
                                    checkFontWriteInFiles.Enabled = true;
                                    ShowFontArrayMatch();
                                }

                            }
                            catch { System.Windows.Forms.MessageBox.Show("Error in reading file: \n\n " + droppedFile); }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Remove write protection for file: \n\n" + droppedFile, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // A write-protected .c file is not loaded, and tcPath_set is cleared.
                            tcPath_set.Clear();
                        }

                        //je .c
                    }
                    if (droppedFile.ToLower().EndsWith(".h"))
                    {
                        //je to .h
                        FileInfo H_info = new FileInfo(droppedFile);
                        if (!H_info.IsReadOnly)
                        {
                            try
                            {
                                StreamReader srh = new StreamReader(droppedFile);
                                // As for the C file, the watcher is replaced only when the dropped
                                // path differs from the current header path.
                                if (tFontHeaderFile.Text != droppedFile)
                                {
                                    fontHwatch.Dispose();
                                    fontHwatch = new FileSystemWatcher();
                                    WatcherInit(H_info.Name, H_info.DirectoryName, wFontH_Renamed, wFontH_Deleted, wFontH_Changed, fontHwatch);
                                }

                                // The path box is set before the text, so the TextChanged refresh
                                // already sees the new header path.
                                tFontHeaderFile.Text = droppedFile;
                                richFontHFile.Clear();
                                richFontHFile.Text = srh.ReadToEnd().Replace("\r\n", "\n");


                                // The header history restarts with one snapshot, so undo and redo
                                // are both disabled.
                                prevFontHfile.Clear();
                                prevFontHfile.Add(richFontHFile.Text);
                                but_FontUndo.Enabled = false;
                                but_FontRedo.Enabled = false;

                                srh.Close();
                                chFontEditHtext.SelectedIndex = 2;



                                fontToText.HeaderFilePath = droppedFile;
                                fontHfile = true;
                                if (fontHfile && fontCfile)
                                {
                                    checkFontWriteInFiles.Checked = true;
                                    checkFontWriteInFiles.Enabled = true;
                                    ShowFontArrayMatch();

                                }
                            }
                            catch { System.Windows.Forms.MessageBox.Show("Error in reading file: \n\n " + droppedFile); }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Remove write protection for file: \n\n" + droppedFile, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // A write-protected .h file is not loaded, and thPath_set is cleared.
                            thPath_set.Clear();
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Quantizes sourceImage with activeQuantizer, stores the result as the image of tab selTab
        /// and shows it in pBox. A NotSupportedException, such as one from an unsupported
        /// color-count choice, is shown as a message, and the stored and shown images are left
        /// unchanged.
        /// </summary>
        private void UpdateImages(int selTab)
        {
            // Clear the active quantizer
            // This allows reuse of the quantizer.
            activeQuantizer.Clear();

            try
            {
                // compute new quantized bitmap
                Image quantizedImage = GetQuantizedImage(sourceImage);
                images[selTab].myImage = (Bitmap)quantizedImage;
                // Show the image
                pBox.Image = quantizedImage;
            }
            catch (NotSupportedException ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        //set up a few helpers
        private void ChangeQuantizer()
        {
            // Maps the palette mode to a slot in quantizerList: mode 1 gives 2 (popularity), mode
            // 2 gives 3 (median cut), and any other value gives 0 (the HSB palette quantizer).
            // Slots 1 and 4 are never chosen here.
            int index = 0;

            switch (com_paletteMode.SelectedIndex)
            {
                case 1:
                    index = 2;
                    break;
                case 2:
                    index = 3;
                    break;

                default:
                    break;
            }
            activeQuantizer = quantizerList[index];
        }
        private void EnableChoices()
        {
            com_paletteMode.Enabled = true;
            // The color list is disabled in palette mode 1 and enabled in every other mode.
            listColors.Enabled = !(com_paletteMode.SelectedIndex == 1);
        }

        /// <summary>
        /// Encodes sourceImage as GIF, keeping the decoded result in gifImage and its encoded byte
        /// count in projectedGifSize.
        /// </summary>
        private void GenerateProjectedGif()
        {
            this.gifImage = MainForm.GetConvertedImage(
                this.sourceImage,
                ImageFormat.Gif,
                out this.projectedGifSize);
        }
        /// <summary>
        /// Saves the image into memory in the given format, reports the encoded length in bytes and
        /// returns an image decoded back from those bytes. The result therefore carries any loss
        /// the format causes.
        /// </summary>
        private static Image GetConvertedImage(
            Image image,
            ImageFormat newFormat,
            out int imageSize)
        {
            Image result;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                image.Save(memoryStream, newFormat);
                memoryStream.Flush();
                // The stream is rewound, but the decode below reads from a fresh copy made by
                // ToArray, which does not depend on this position.
                memoryStream.Seek(0L, SeekOrigin.Begin);
                imageSize = (int)memoryStream.Length;
                // The image reads its stream as long as it lives, so it gets a copy of its own.
                result = Image.FromStream(new MemoryStream(memoryStream.ToArray()));
            }
            return result;
        }



        // get color count based on user input
        private int GetColorCount()
        {
            // List index k gives 256 >> k colors, so index 3 gives 32. Any index outside 0 to 7,
            // including -1 when nothing is selected, throws.
            switch (listColors.SelectedIndex)
            {
                case 0:
                    return 256;
                case 1:
                    return 128;
                case 2:
                    return 64;
                case 3:
                    return 32;
                case 4:
                    return 16;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 2;
                default:
                    throw new NotSupportedException("Only 2, 4, 8, 16, 32, 64, 128 and 256 colors are supported.");
            }
        }




        //Quantization functions
        /// <summary>
        /// Quantizes the image
        /// </summary>
        private Image GetQuantizedImage(Image image)
        {
            // The method makes two passes over the pixels. The first feeds every pixel to
            // activeQuantizer, and the second writes each pixel's palette index into a new 8-bit
            // indexed bitmap of the same size. UpdateImages clears the quantizer before calling.
            if (image == null)
                throw new ArgumentNullException("Cannot quantize a null image.");

            // lock the original bitmap and get the data...
            Bitmap bitmap = (Bitmap)image;
            Rectangle imageRect = Rectangle.FromLTRB(0, 0, bitmap.Width, bitmap.Height);
            // Locking as 32bppArgb gives one int per pixel whatever the stored format, so one row
            // copies as image.Width ints.
            BitmapData bitmapData = bitmap.LockBits(imageRect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

            try
            {
                //used to turn an extremely time consuming process into a much shorter process...
                int[] data = new int[image.Width];
                // Rows are stepped by Stride, the row length in bytes including any padding, not
                // by Width times 4.
                long currentIntPtr = bitmapData.Scan0.ToInt64();

                //for each horizontal row...
                for (int row = 0; row < image.Height; row++)
                {
                    //copy the bytes into an array, once a row...
                    //bear in mind that it might contain some padding at times...
                    Marshal.Copy(new IntPtr(currentIntPtr), data, 0, image.Width);

                    //so we can cast those bytes to colors, and then add those colors to the quantizer
                    //which will then create our palette from that image...
                    foreach (Color color in data.Select(argb => Color.FromArgb(argb)))
                        activeQuantizer.AddColor(color);

                    //increment the pointer, so we read the next row...
                    currentIntPtr += bitmapData.Stride;
                }
            }
            catch
            {
                // The source stays locked across both passes, so each failure path unlocks it
                // before rethrowing.
                bitmap.UnlockBits(bitmapData);
                throw;
            }

            //now we can construct our new image...
            Bitmap target = new Bitmap(image.Width, image.Height, PixelFormat.Format8bppIndexed);
            {
                //create a palette with GetColorCount() colors in it.
                try
                {
                    // A NotSupportedException from an unsupported color count leaves the method
                    // through the catch below, after the source is unlocked.
                    int colors = GetColorCount();

                    List<Color> palette = activeQuantizer.GetPalette(colors);

                    //grab that palette from the target image for us to edit...
                    ColorPalette imagePalette = target.Palette;
                    // Only as many entries as the quantizer returned are set, and the rest keep
                    // the bitmap's defaults. Palette returns a copy, so the edited copy has to be
                    // assigned back.
                    for (int index = 0; index < palette.Count; index++)
                        imagePalette.Entries[index] = palette[index];

                    //put it back into the target image
                    target.Palette = imagePalette;
                }
                catch (Exception)
                {
                    bitmap.UnlockBits(bitmapData);
                    throw;
                }

                //lock the new target bitmap for writing...
                BitmapData targetData = target.LockBits(imageRect, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);

                // For each row, Width ARGB ints are copied from the source and each is looked up
                // as a palette index. Width bytes are then copied into the target row, and both
                // pointers advance by their own Stride.
                try
                {
                    //as before we'll write a row at a time, but this time our bytes
                    //only contain as much data as we need to store the indexed color...
                    byte[] row_bytes = new byte[target.Width];
                    int[] row_data = new int[image.Width];

                    //Get the pointers to the first byte data...
                    long sourcePointer = bitmapData.Scan0.ToInt64();
                    long targetPointer = targetData.Scan0.ToInt64();

                    //for each row...
                    for (int row = 0; row < image.Height; row++)
                    {
                        //copy the row from the source...
                        Marshal.Copy(new IntPtr(sourcePointer), row_data, 0, image.Width);

                        //loop through each pixel on that row...
                        for (int x = 0; x < image.Width; x++)
                        {
                            //convert the color to a Color structure
                            Color sourceColor = Color.FromArgb(row_data[x]);

                            //and use the quantizer to retrieve an Indexed color from it...
                            row_bytes[x] = (byte)activeQuantizer.GetPaletteIndex(sourceColor);
                        }

                        //copy our byte data to the target bitmap...
                        Marshal.Copy(row_bytes, 0, new IntPtr(targetPointer), target.Width);

                        //once done, increment our locks to read the next row...
                        sourcePointer += bitmapData.Stride;
                        targetPointer += targetData.Stride;
                    }
                }
                finally
                {
                    //before we finish, we should unlock both these images...
                    bitmap.UnlockBits(bitmapData);
                    // Both bitmaps are unlocked here on success and on failure of the mapping
                    // pass.
                    target.UnlockBits(targetData);
                }
                return target;
            }
        }


        //initialize quantizers after program is loaded

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The order of this list matters, because ChangeQuantizer picks entries by position.
            quantizerList = new List<SimplePaletteQuantizer.Quantizers.IColorQuantizer>
                {
                    new SimplePaletteQuantizer.Quantizers.HSB.PaletteQuantizer(),
                    new SimplePaletteQuantizer.Quantizers.Uniform.UniformQuantizer(),
                    new SimplePaletteQuantizer.Quantizers.Popularity.PopularityQuantizer(),
                    new SimplePaletteQuantizer.Quantizers.Median.MedianCutQuantizer(),
                    new SimplePaletteQuantizer.Quantizers.Octree.OctreeQuantizer()
                };


            // turnOnEvents is false only while the first quantizer is chosen.
            turnOnEvents = false;
            ChangeQuantizer();
            turnOnEvents = true;

        }
        // generate C font output, into the source and header files or the preview pair
        private void but_FontConv_Click(object sender, EventArgs e)
        {
            // An empty name stops the run and puts a default name in the box for the next attempt.
            if (tFontCarrayName.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Array name is missing.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                tFontCarrayName.Text = "ArrayName";
                return;
            }
            // When not writing into the user's files, output goes to the FileName.c and FileName.h
            // pair under pathView.
            string C_path = checkFontWriteInFiles.Checked ? tFontSourceFile.Text : pathView + "\\FileName.c";
            string H_path = checkFontWriteInFiles.Checked ? tFontHeaderFile.Text : pathView + "\\FileName.h";
            // The preview pair is created by the output when missing; the user's files must exist.
            if (checkFontWriteInFiles.Checked && !(C_path.EndsWith(".c") && H_path.EndsWith(".h") && fileExist(C_path) && fileExist(H_path)))
            {
                System.Windows.Forms.MessageBox.Show("Please specifie source file, header file paths.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            DisableWatchers();
            // Edited glyphs are copied out of the panel before the output step reads it.
            if (checkFontAlEditChar.Checked == true && charPanel != null)
                charPanel.StoreEditedBitmap();

            fontToText.SourceFilePath = tFontSourceFile.Text;
            fontToText.HeaderFilePath = tFontHeaderFile.Text;
            fontToText.ArrayName = tFontCarrayName.Text.Trim();
            fontToText.WriteInFiles = checkFontWriteInFiles.Checked;
            // comFontCompress 0 = On; comFontEndian 0 = big (2), 1 = little (1).
            fontToText.Compression = comFontCompress.SelectedIndex == 0;
            fontToText.SetFontEndianism = comFontEndian.SelectedIndex == 0 ? 2 : 1;
            fontToText.CodePage = GetFontScript(comFontScript.SelectedIndex);
            fontToText.SetBinaryOutput = false;
            // The editors are refreshed only when output reports success. Watchers and the cursor
            // are restored either way.
            if (fontToText.ExecuteFontTextOutput(charPanel))
            {
                // Editors and history hold "\n" line ends, which saves turn back into "\r\n".
                richFontCFile.Text = File.ReadAllText(C_path).Replace("\r\n", "\n");
                richFontHFile.Text = File.ReadAllText(H_path).Replace("\r\n", "\n");
                // Undo and redo work on the user's files only, as for images.
                if (checkFontWriteInFiles.Checked)
                {
                    prevFontCfile.Add(richFontCFile.Text);
                    prevFontHfile.Add(richFontHFile.Text);
                    but_FontUndo.Enabled = true;
                    // The index moves to the newest snapshot, so redo has nothing ahead of it.
                    undoRedoFontIndex = prevFontCfile.Count - 1;
                }
                ShowFontArrayMatch();
            }
            EnableWatchers();
            this.Cursor = Cursors.Default;

            // After output, the panel's Unicode page selector goes back to the first page.
            if (charPanel != null && charPanel.NeedUnicodePages)
                charPanel.comboPageUni.SelectedIndex = 0;
        }

        // generate binary font output files
        private void but_FontImgBinaryConv_Click(object sender, EventArgs e)
        {
            // Writes the font as binary files into binaryFolderFontPath, named from the output
            // name box plus an endian suffix. endian is 1 for little, 2 for big and 3 for both.
            int endian;
            //We need array name
            string fileLittle = tArrayNameFontOutFile_set.Text.Trim();
            string fileBig = fileLittle;


            // This needs a folder and a non-empty name. Otherwise the missing-name message, which
            // also fills in a default name, or the folder message is shown.
            if (binaryFolderFontPath != null && fileLittle != "")
            {
                // For example, the name "font" with Little checked gives "font" + LITTLE_ENDIAN
                // and endian 1. With neither radio checked, both files get their suffixes.
                if (radioFontEndiaLittle.Checked == true)
                {
                    //only one binary file is generated
                    endian = 1;
                    fileLittle = fileLittle + LITTLE_ENDIAN;
                }
                else if (radioFontEndiaBig.Checked == true)
                {
                    //only one binary file is generated
                    endian = 2;
                    fileBig = fileBig + BIG_ENDIAN;
                }
                else
                {
                    //two binary files are generated
                    endian = 3;
                    fileLittle = fileLittle + LITTLE_ENDIAN;
                    fileBig = fileBig + BIG_ENDIAN;
                }

                this.Cursor = Cursors.WaitCursor;
                if (tArrayNameFontOutFile_set.Text.Trim().Length > 0)
                {
                    DisableWatchers();
                    // Both paths are always set. With endian 1 the big path is the bare name, and
                    // with endian 2 the little path is the bare name.
                    fontToText.SourceBinLitFilePath = Path.Combine(binaryFolderFontPath, fileLittle);
                    fontToText.SourceBinBigFilePath = Path.Combine(binaryFolderFontPath, fileBig);

                    if (checkFontAlEditChar.Checked == true && charPanel != null)
                    {
                        charPanel.StoreEditedBitmap();
                    }

                    fontToText.SetFontEndianism = endian;
                    fontToText.Compression = comFontCompress.SelectedIndex == 0;
                    fontToText.CodePage = GetFontScript(comFontScript.SelectedIndex);
                    fontToText.SetBinaryOutput = true;
                    // Binary output is selected right before the run, and the C conversion sets it
                    // back to false.
                    fontToText.ExecuteFontTextOutput(charPanel);
                }
                EnableWatchers();
            }
            else if (tArrayNameFontOutFile_set.Text.Trim().Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Array name is missing.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                tArrayNameFontOutFile_set.Text = "ArrayName";
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please set a folder path.", "Error",
                                 MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.Cursor = Cursors.Default;

            // As after C output, the Unicode page selector returns to the first page.
            if (charPanel != null && charPanel.NeedUnicodePages)
                charPanel.comboPageUni.SelectedIndex = 0;
        }

        //Change name of Array
        private void tArrayNameOutFile_set_KeyUp(object sender, KeyEventArgs e)
        {
            // Spaces are removed on each key release. The name is stored on the image of the
            // current tab, whose Tag holds its index.
            tArrayNameOutFile_set.Text = tArrayNameOutFile_set.Text.Replace(" ", string.Empty);

            int curTab = Convert.ToInt16(infoTab.SelectedTab.Tag);
            images[curTab].arrayName = tArrayNameOutFile_set.Text;
        }


        //switch between binary and c-file output
        private void tabFileOutSett_Click(object sender, EventArgs e)
        {
            // Tab index 1 selects binary output, and every other tab selects C-file output.
            if (tabFontFileOutSett.SelectedIndex == 1) //binary
            {
                fontToText.binaryOutput = true;
            }
            else //c-file
            {
                fontToText.binaryOutput = false;
            }
        }

        ///
        ///  STRING
        ///

        public static string HexStr(char[] bytes)
        {
            // Two hex digits are written per char after the "0x" prefix, so an empty array gives
            // "0x".
            char[] hex = new char[bytes.Length * 2 + 2];
            hex[0] = '0';
            hex[1] = 'x';

            byte b;

            for (int bx = 0, hx = 2; bx < bytes.Length; ++bx, ++hx)
            {
                b = (byte)(bytes[bx] >> 4);
                // For values up to 0xFF, nibbles 0 to 9 add 0x30 ('0') and nibbles 10 to 15 add
                // 0x37, giving 'A' to 'F'. For example, {'A', 'z'} gives "0x417A".
                hex[hx] = (char)(b > 9 ? b + 0x37 : b + 0x30);

                b = (byte)(bytes[bx] & 0x0F);
                hex[++hx] = (char)(b > 9 ? b + 0x37 : b + 0x30);
            }
            return new string(hex);
        }


        //
        // CREATE NEW STRING

        private void but_Create_String_Click(object sender, EventArgs e)
        {
            // Builds one StringLanguage per checked language, all sharing the prefix with spaces
            // removed. It then fills the language picker with their names and resets the string
            // table, the ids and the counters.
            int size = chList_language_pick.CheckedItems.Count;
            string[] languageNames = new string[size];
            int i = 0;

            String PrefixText = text_String_Prefix.Text.Replace(" ", string.Empty);

            // With nothing checked, only a message is shown and the earlier languages stay in
            // place.
            if (size != 0)
            {
                comb_strChosseLanguage.Items.Clear();

                langArray = new StringLanguage[size];

                foreach (object item in chList_language_pick.CheckedItems)
                {
                    // i is incremented inside the index expression, so the language object below
                    // goes into slot i - 1, the same slot as its name.
                    languageNames[i++] = item.ToString();

                    //create language object
                    langArray[i - 1] = new StringLanguage(item.ToString(), PrefixText);
                }
                comb_strChosseLanguage.Items.AddRange(languageNames);
                dataG_stringTable.Rows.Clear();
                String_id = new ArrayList();

                // The first row's id cell is set to "0".
                dataG_stringTable.Rows[0].Cells[0].Value = 0.ToString();

                maxCountOfStrings = 0;
                // The picker was just cleared, so selecting the first language changes the index
                // and raises SelectedIndexChanged.
                comb_strChosseLanguage.SelectedIndex = 0;
                dataG_stringTable.Visible = true;

                but_Add_String.Enabled = true;
                lab_StringNumOfLang.Text = languageNames.Length.ToString();
                lab_StringNumOfString.Text = "0";
                lab_StringNumOAscii.Text = "0";
                lab_StringNumOfUnicode.Text = "0";

                //Output
                tabStringFileOutSett.Enabled = true;
                // Output settings and table saving become available only once a language set
                // exists.
                strGen_saveTable.Enabled = true;

            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Pick languages");
            }
        }

    }       //end of CLASS MAIN FORM

}       //end of namespace image converter
