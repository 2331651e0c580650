/*
 * Keeps the form's editor views and path boxes in step with the header and source files on disk,
 * and manages the loaded images, their tabs and the header and source file buttons. The watcher
 * handlers run off the UI thread, read the file through ReadWatchedFile and hand text to
 * UpdateRichTextBox and UpdatePathTextBox, which marshal it to the control's thread with Invoke.
 * Creating or opening a file replaces the matching watcher with a fresh one configured by
 * WatcherInit. The images and tabPage arrays share one index, stored in each tab's Tag, with
 * countPhotos counting filled slots. LoadImages fills these slots, DeletePage compacts them and
 * tabNavigation reads them to fill the info boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Image_Converter.Properties;

namespace Image_Converter
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region File watchers
        /// <summary>
        /// Runs when the watched font header file changes. If the image header path differs from
        /// the font header path, only the font header view is refreshed; if they match, the image
        /// header view textBoxHfile is refreshed too.
        /// </summary>
        private void wFontH_Changed(object sender, FileSystemEventArgs e)
        {
            if (thPath_set.Text != tFontHeaderFile.Text)
            {
                // The warning is shown before the read, so it still appears when the read fails
                // and nothing is refreshed.
                MessageBox.Show("The file \"" + e.Name +
                                "\" has been modified outside of the converter utility.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                //update only richTextBox
                string str = ReadWatchedFile(e.FullPath);
                // ReadWatchedFile returns null when the file cannot be opened yet, for example
                // while its writer still locks it; the views then keep their old text.
                if (str == null)
                    return;
                // Only this view gets "\r\n" reduced to "\n", so "a\r\nb" becomes "a\nb".
                UpdateRichTextBox(richFontHFile, str.Replace("\r\n", "\n"));
               
                UpdatePathTextBox(tFontHeaderFile, e.FullPath);
            }
            else
            {
                  MessageBox.Show("The file \"" + e.Name +
                                "\" has been modified outside of the converter utility.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              string str = ReadWatchedFile(e.FullPath);
              if (str == null)
                  return;
              // textBoxHfile receives the text as read, with its "\r\n" line endings kept.
              UpdateRichTextBox(textBoxHfile, str);
              UpdateRichTextBox(richFontHFile, str.Replace("\r\n", "\n"));
              UpdatePathTextBox(tFontHeaderFile, e.FullPath);
            }
        }
        /// <summary>
        /// Same pattern as wFontH_Changed for the font source file. Either branch refreshes only
        /// richFontCFile and the source path box; the comparison of image and font source paths
        /// only chooses which branch runs.
        /// </summary>
        private void wFontC_Changed(object sender, FileSystemEventArgs e)
        {
            if (tcPath_set.Text != tFontSourceFile.Text)
            {
                MessageBox.Show("The file \"" + e.Name +
                                "\" has been modified outside of the converter utility.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                //update only richFontCFile
                string str = ReadWatchedFile(e.FullPath);
                if (str == null)
                    return;
                UpdateRichTextBox(richFontCFile, str.Replace("\r\n", "\n"));
                UpdatePathTextBox(tFontSourceFile, e.FullPath);
                }
            else
            {
              MessageBox.Show("The file \"" + e.Name +
                                "\" has been modified outside of the converter utility.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              
              string str = ReadWatchedFile(e.FullPath);
              if (str == null)
                  return;
              UpdateRichTextBox(richFontCFile, str.Replace("\r\n", "\n"));
              UpdatePathTextBox(tFontSourceFile, e.FullPath);
            }
        }
        /// <summary>
        /// When the image header path differs from the string header path, only the string view
        /// is refreshed. When they match, the image header view textBoxHfile also gets the new text.
        /// </summary>
        private void wStringH_Changed(object sender, FileSystemEventArgs e)
        {
            // Compares the image header path with the string header path, so when both name one
            // file a single change refreshes both views.
            if (thPath_set.Text != thStringPathHeader_set.Text)
            {
                MessageBox.Show("The file \"" + e.Name +
                                "\" has been modified outside of the converter utility.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                //update only richTextBox
                string str = ReadWatchedFile(e.FullPath);
                if (str == null)
                    return;
                UpdateRichTextBox(richStringH_File, str);
                UpdatePathTextBox(thStringPathHeader_set, e.FullPath);
            }
            else // we neet to update all richTextBox
            {
               MessageBox.Show("The file \"" + e.Name +
                                "\" has been modified outside of the converter utility.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              string str = ReadWatchedFile(e.FullPath);
              if (str == null)
                  return;
              UpdateRichTextBox(textBoxHfile, str);
              UpdateRichTextBox(richStringH_File, str);
              UpdatePathTextBox(thStringPathHeader_set, e.FullPath);
            }
        }
        /// <summary>
        /// Either branch refreshes richStringC_File and the string source path box with the same
        /// calls. Unlike the font views, this text keeps its "\r\n" line endings.
        /// </summary>
        private void wStringC_Changed(object sender, FileSystemEventArgs e)
        {
            if (tcPath_set.Text != tFontSourceFile.Text)
            {
                MessageBox.Show("The file \"" + e.Name +
                                "\" has been modified outside of the converter utility.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                //update only richFontCFile
                string str = ReadWatchedFile(e.FullPath);
                if (str == null)
                    return;
                UpdateRichTextBox(richStringC_File, str);
                UpdatePathTextBox(thStringPathSource_set, e.FullPath);
            }
            else
            {
              MessageBox.Show("The file \"" + e.Name +
                                "\" has been modified outside of the converter utility.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              string str = ReadWatchedFile(e.FullPath);
              if (str == null)
                  return;
              UpdateRichTextBox(richStringC_File, str);
              UpdatePathTextBox(thStringPathSource_set, e.FullPath);
            }
        }
        /// <summary>
        /// A rename keeps the watcher on the file by making the new name its Filter; otherwise
        /// later changes to the renamed file would not match and would go unreported.
        /// </summary>
        private void wImageH_Renamed(object sender, RenamedEventArgs e)
        {
            // The notice appears only when the image header path differs from the font header
            // path. The filter and path box are updated either way.
            if (thPath_set.Text != tFontHeaderFile.Text)
            {
                MessageBox.Show("The file \"" + e.OldName +
                                "\" was renamed on \"" + e.Name +"\"", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);               
            }
            imageHwatch.Filter = e.Name;
           // Runs through Invoke because rename events arrive off the UI thread. A non-empty path
           // also enables and checks checkWriteInFiles.
           UpdatePathTextBox(thPath_set, e.FullPath);
        }
        private void wImageC_Renamed(object sender, RenamedEventArgs e)
        {
            MessageBox.Show("The file \"" + e.OldName +
                                "\" was renamed on \"" + e.Name + "\"", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Unlike the header case, this handler always shows the notice before following the
            // new name.
            imageCwatch.Filter = e.Name;
           UpdatePathTextBox(tcPath_set, e.FullPath);
        }
        private void wFontH_Renamed(object sender, RenamedEventArgs e)
        {
            MessageBox.Show("The file \"" + e.OldName +
                                "\" was renamed on \"" + e.Name +"\"", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);   
            fontHwatch.Filter = e.Name;
            UpdatePathTextBox(tFontHeaderFile,e.FullPath);
        }
        private void wFontC_Renamed(object sender, RenamedEventArgs e)
        {
            if (tcPath_set.Text != tFontSourceFile.Text)
            {
                MessageBox.Show("The file \"" + e.OldName +
                                "\" was renamed on \"" + e.Name +"\"", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // e.Name is relative to the watched folder, so it serves directly as the new
            // exact-name filter.
            fontCwatch.Filter = e.Name;
            UpdatePathTextBox(tFontSourceFile,e.FullPath);
        }
        private void wStringH_Renamed(object sender, RenamedEventArgs e)
        {
            MessageBox.Show("The file \"" + e.OldName +
                                "\" was renamed on \"" + e.Name + "\"", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            stringHwatch.Filter = e.Name;
           UpdatePathTextBox(thStringPathHeader_set, e.FullPath);
        }
        private void wStringC_Renamed(object sender, RenamedEventArgs e)
        {
            // The notice is shown only when the image source path differs from the string source
            // path.
            if (tcPath_set.Text != thStringPathSource_set.Text)
            {
                MessageBox.Show("The file \"" + e.OldName +
                                "\" was renamed on \"" + e.Name +"\"", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            stringCwatch.Filter = e.Name;
            UpdatePathTextBox(thStringPathSource_set, e.FullPath);
        }
          /// <summary>
          /// Sets up one watcher on a single file. Path is the folder and Filter is the exact file
          /// name. NotifyFilter Size and LastWrite mean Changed fires on any write, also one that
          /// keeps the length.
          /// </summary>
          private void WatcherInit(string name, string dirPath, RenamedEventHandler FunRenamed, FileSystemEventHandler FunDeleted, FileSystemEventHandler FunChanged, FileSystemWatcher watcher)
        {
            // Path is the folder and Filter the single file name in it, so a watcher created here
            // reports events only for that one file.
            watcher.Path = dirPath;
            watcher.Filter = name;
            // FileName lets renames and deletes of the file be reported; Size and LastWrite drive
            // Changed.
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Size | NotifyFilters.LastWrite;

            // Begin watching.
            watcher.EnableRaisingEvents = true;
            // Each handler is added once per call. Callers pass a freshly created watcher each
            // time, so handlers never pile up on one instance.
            watcher.Renamed += FunRenamed;
            watcher.Changed += FunChanged;
            watcher.Deleted += FunDeleted;
        }
          //Header and C for images string data
        private void UpdatePathTextBox(TextBox textBox, string text)
        {
            // Invoke runs UpPathTextBox on the thread that owns the box and waits for it to
            // finish. Any exception, such as the box having no window handle yet, is caught and
            // the update is dropped without notice.
            try
            {
                
                textBox.Invoke(new UpdatePathTextBoxCallback( this.UpPathTextBox), new object[] { textBox, text });
                
            }
            catch{}
           
        }
        /// <summary>
        /// Runs on the UI thread. The box's Name picks which write-to-files check box follows the
        /// path.
        /// </summary>
        private void UpPathTextBox(TextBox textBox, string text)
        {
            textBox.Text = text;
            // An empty path disables and unchecks writing to files on the box's own page, and any
            // non-empty path enables and checks it.
            if ((textBox.Name == "tcPath_set") || (textBox.Name == "thPath_set"))
            {
                if (text.Length == 0)
                {
                    checkWriteInFiles.Enabled = false;
                    checkWriteInFiles.Checked = false;
                }
                else { checkWriteInFiles.Enabled = true; checkWriteInFiles.Checked = true; }
            }
            else
            {
                // The two font path boxes map to checkFontWriteInFiles. Every other box reaching
                // this branch maps to checkStrWriteInFiles.
                CheckBox checkPageWriteInFiles = (textBox == tFontHeaderFile || textBox == tFontSourceFile) ? checkFontWriteInFiles : checkStrWriteInFiles;
                if (text.Length == 0)
                {
                    checkPageWriteInFiles.Enabled = false;
                    checkPageWriteInFiles.Checked = false;
                }
                else { checkPageWriteInFiles.Enabled = true; checkPageWriteInFiles.Checked = true;}
            }
        }
        /// <summary>
        /// Invoke blocks the watcher thread until the text has been set. Exceptions are swallowed
        /// as in UpdatePathTextBox.
        /// </summary>
        private void UpdateRichTextBox(RichTextBox textBox, string text)
        {
            
            try
            {
                // The same cross-thread marshalling as UpdatePathTextBox. text carries the file
                // contents.
                textBox.Invoke(new UpdateRichTextBoxCallback(this.UpRichTextBox), new object[] { textBox, text });
            }
            catch { }
        }
        private void UpRichTextBox(RichTextBox textBox, string text)
        {
            // The box is cleared before the new text is assigned, so no old text is left behind.
            textBox.Clear();
            textBox.Text = text;
        }
        /// <summary>
        /// Reads a watched file on the watcher thread. Its writer may still hold it, so it is
        /// shared for writing; null when the writer lets no one read it yet.
        /// </summary>
        private string ReadWatchedFile(string path)
        {
            try
            {
                // FileShare.ReadWrite lets the open succeed while another process still holds the
                // file open for writing or reading.
                using (StreamReader sr = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (IOException)
            {
                // FileNotFoundException is an IOException too, so a file that vanished between the
                // event and the read also yields null. Other exception types, such as
                // UnauthorizedAccessException, are not caught here.
                return null;
            }
        }
        #endregion
        #region Buttons for source and header file
        /// <summary>
        /// Creates a new header file holding only an include guard. It then points the image header
        /// watcher, the header view and its undo history at the new file.
        /// </summary>
        private void but_hNew_Click(object sender, EventArgs e)
        {
            short activePage = Convert.ToInt16(infoTab.SelectedTab.Tag);
            
            hFileDialogS.Filter = "Header files (*.h)|*.h";	
            hFileDialogS.Title = "New header file";
            hFileDialogS.InitialDirectory = DataSettings.hFile_path;
            hFileDialogS.FilterIndex = 0;
            hFileDialogS.RestoreDirectory = false;

            // Cancelling the dialog changes nothing. After OK, the folder is saved in DataSettings
            // and thPath_set is set before any write is tried.
            if (hFileDialogS.ShowDialog() == DialogResult.OK)
            {
                FileInfo newHname = new FileInfo(hFileDialogS.FileName);
                DataSettings.hFile_path = newHname.DirectoryName;
                DataSettings.Save();
                // Setting Text directly does not go through UpPathTextBox, so checkWriteInFiles is
                // set further down from the two file flags.
                thPath_set.Text = hFileDialogS.FileName;
                //should start watching the folder  the path of created file
                try
                {
                    // The writes happen between DisableWatchers and EnableWatchers. Both the
                    // success path and the catch path call EnableWatchers, so the two calls stay
                    // paired.
                    DisableWatchers();
                    // A StreamWriter opened on a path creates the file, or overwrites it if it
                    // already exists.
                    StreamWriter sw = new StreamWriter(thPath_set.Text);
                    //prepare logic for replacement
                    FileInfo fileNameH = new FileInfo(thPath_set.Text);

                    // Only the extension is cut off, and other dots become '_': "my.hdr.h" gives
                    // "my_hdr".
                    string fileName = Path.GetFileNameWithoutExtension(fileNameH.Name).Replace(".", "_"); //new file name
                    //write down the basic data in an empty file
                    sw.WriteLine("#ifndef __" + fileName.ToUpper() + "_H");
                    // Guard names are upper-cased with a "__" prefix and "_H" suffix: "lcd.h"
                    // gives "#ifndef __LCD_H".
                    sw.WriteLine("#define __" + fileName.ToUpper() + "_H");
                    // Write rather than WriteLine, so the file ends with "#endif" and no trailing
                    // newline.
                    sw.Write("#endif");

                    sw.Close();
                    // A new watcher is created on each new file and replaces the previous one.
                    imageHwatch.Dispose();
                    // The old watcher is disposed and a new one is built for the new folder and
                    // name. Nothing outside the new file is reported.
                    imageHwatch = new FileSystemWatcher();
                    WatcherInit(newHname.Name, newHname.DirectoryName, wImageH_Renamed, wImageH_Deleted, wImageH_Changed, imageHwatch);

                    prevHfile.Clear();
                    // The view is filled from a string rather than read back from the file; it has
                    // an empty line before "#endif" that the file on disk does not.
                    textBoxHfile.Text = "#ifndef __" + fileName.ToUpper() + "_H\n#define __" + fileName.ToUpper() + "_H\n\n#endif";
                    // The undo history restarts with one entry, the new text, so undo and redo are
                    // disabled.
                    prevHfile.Add(textBoxHfile.Text);
                    but_undo.Enabled = false; but_redo.Enabled = false;

                    hFileDialogS.Dispose();
                    imageHfile = true;
                    // checkWriteInFiles is turned on only once both an image header and an image
                    // source file have been set up.
                    if (imageHfile && imageCfile)
                    {
                        checkWriteInFiles.Checked = true; checkWriteInFiles.Enabled = true;
                    }
                    EnableWatchers();
                }
                catch
                {
                    // At this point thPath_set and DataSettings already hold the new path, even
                    // though the file was not created.
                    MessageBox.Show("Cannot create a new header file");
                    EnableWatchers();
                }
            }
        }
        /// <summary>
        /// Opens an existing source file into textBoxCfile and resets its undo history. The image
        /// source watcher is moved to the file only when a different file is picked.
        /// </summary>
        private void but_cBrows_Click(object sender, EventArgs e)
        {
            cFileDialogO.Filter = "Source files (*.c)|*.c";
            cFileDialogO.Multiselect = false;
            cFileDialogO.Title = "Source file browser";
            cFileDialogO.InitialDirectory = DataSettings.cFile_path;
            cFileDialogO.FilterIndex = 0;
            cFileDialogO.RestoreDirectory = false;

            // Cancelling the dialog leaves every setting as it was.
            if (cFileDialogO.ShowDialog() == DialogResult.OK)
            {
                // A read-only file is refused before anything is changed, apart from clearing the
                // source path box in the else branch.
                FileInfo newCname = new FileInfo(cFileDialogO.FileName);
                //if the file is readOnly stop the procedure
                if (newCname.IsReadOnly == false)
                {
                    try
                    {
                        textBoxCfile.Clear();
                        DataSettings.cFile_path = newCname.DirectoryName;
                        // Picking the file already shown keeps the existing watcher; any other
                        // pick replaces it.
                        if (tcPath_set.Text != cFileDialogO.FileName)
                        {
                            imageCwatch.Dispose();
                            imageCwatch = new FileSystemWatcher();
                            WatcherInit(newCname.Name, newCname.DirectoryName, this.wImageC_Renamed, this.wImageC_Deleted, this.wImageC_Changed, imageCwatch);
                        }
                        DataSettings.Save();
                        tcPath_set.Text = cFileDialogO.FileName;

                        // The whole file is read into the view, and the undo history restarts with
                        // that text as its one entry.
                        StreamReader sr = new StreamReader(cFileDialogO.FileName);
                        textBoxCfile.Text = sr.ReadToEnd();
                        prevCfile.Clear();
                        prevCfile.Add(textBoxCfile.Text);
                        but_undo.Enabled = false; but_redo.Enabled = false;
                        sr.Close();
                        // Switches the image tab control to page 1, the page on which
                        // tabNavigation searches textBoxCfile.
                        tabPageImage.SelectedIndex = 1;
                        cFileDialogO.Dispose();
                        imageCfile = true;
                        if (imageHfile && imageCfile)
                        {
                            checkWriteInFiles.Checked = true; checkWriteInFiles.Enabled = true;
                        }
                    }
                    catch
                    {
                        // A failure after textBoxCfile.Clear() leaves the view empty.
                        // DataSettings.cFile_path may already hold the new folder.
                        MessageBox.Show("Error in reading file: \n\n " + cFileDialogO.FileName);
                    }
                }
                else
                {
                    MessageBox.Show("Remove write protection for file: \n\n" +
                                    cFileDialogO.FileName, "Warning", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    // The view and the watcher keep their previous file; only the path box is
                    // emptied.
                    tcPath_set.Clear();
                }
            }
        }
        /// <summary>
        /// Creates an empty source file and points the image source watcher and view at it. The
        /// watcher is replaced even when the same name is picked again.
        /// </summary>
        private void but_cNew_Click(object sender, EventArgs e)
        {
            cFileDialogS.Filter = "Source files (*.c)|*.c";
            cFileDialogS.Title = "New source file";
            cFileDialogS.InitialDirectory = DataSettings.cFile_path;
            cFileDialogS.FilterIndex = 0;
            cFileDialogS.RestoreDirectory = false;

            if (cFileDialogS.ShowDialog() == DialogResult.OK)
            {
                FileInfo newCname = new FileInfo(cFileDialogS.FileName);
                DataSettings.cFile_path = newCname.DirectoryName;
                DataSettings.Save();
                // The path and folder are stored before the file exists. On failure they stay set.
                tcPath_set.Text = cFileDialogS.FileName;
                try
                {
                    DisableWatchers();
                    // FileMode.Create truncates an existing file to zero length, so choosing an
                    // existing file empties it.
                    FileStream fs = new FileStream(cFileDialogS.FileName, FileMode.Create, FileAccess.Write);
                    fs.Close();
                    imageCwatch.Dispose();
                    imageCwatch = new FileSystemWatcher();
                    WatcherInit(newCname.Name, newCname.DirectoryName, this.wImageC_Renamed, this.wImageC_Deleted, this.wImageC_Changed, imageCwatch);

                    textBoxCfile.Clear();
                    // The undo history restarts with one empty entry.
                    prevCfile.Clear();
                    prevCfile.Add(textBoxCfile.Text);
                    cFileDialogS.Dispose();
                    imageCfile = true;
                    if (imageHfile && imageCfile)
                    {
                        checkWriteInFiles.Checked = true; checkWriteInFiles.Enabled = true;
                    }
                    EnableWatchers();
                }
                catch
                {
                    // EnableWatchers is still called, matching the DisableWatchers above.
                    MessageBox.Show("Cannot create a new source file");
                    EnableWatchers();
                }
            }
        }
        /// <summary>
        /// An empty or all-whitespace array name turns the box reddish when focus leaves it.
        /// Nothing here restores the colour once the name is filled in.
        /// </summary>
        private void tArrayName_set_Leave(object sender, EventArgs e)
        {
            if (tArrayName_set.Text.Trim().Length == 0)
            {
                tArrayName_set.BackColor = Color.FromArgb(221, 151, 147);
            }
        }
        #endregion
        #region Tools for image conversion
        private void but_FontFolderBrows_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the dialog when it ends, whether or not a folder was
                // chosen.
                using (binFolderDialog = new System.Windows.Forms.FolderBrowserDialog())
                {
                    binFolderDialog.Description = "Open or create a folder which will contain a binary output";
                    binFolderDialog.ShowNewFolderButton = true;
                    binFolderDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;

                    if (binFolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The chosen folder is stored in both fontToText.binFileOutputPath and
                        // binaryFolderFontPath.
                        fontToText.binFileOutputPath = binFolderDialog.SelectedPath;
                        binaryFolderFontPath = binFolderDialog.SelectedPath;
                        thFontFolderPath_set.Text = fontToText.binFileOutputPath;
                        // The binary conversion button is enabled only after a folder has been
                        // chosen.
                        but_FontImgBinaryConv.Enabled = true;
                    }
                }
                binFolderDialog.Dispose();
            }
            catch (System.Exception exp)
            {

                MessageBox.Show("Openig folder failed:\n " + exp.Message);
            }
        }
        private void toPrevGif_Click(object sender, EventArgs e)
        {
             // The selected tab's Tag is its index into images.
             int activePage = Convert.ToInt16(infoTab.SelectedTab.Tag);
            // -1 and +1 tell NextGifFrame which way to step. The returned frame replaces the
            // picture shown.
            pBox.Image = images[activePage].NextGifFrame(-1);
        }
        private void toNextGif_Click(object sender, EventArgs e)
        {
            
             int activePage = Convert.ToInt16(infoTab.SelectedTab.Tag);
            pBox.Image = images[activePage].NextGifFrame(+1);
        }  
        #endregion
        #region Image processing logic
        /// <summary>
        /// With addImages false, all slots are emptied and loading starts again at slot 0. With
        /// true, new images go after the last filled slot. Each image gets a BitmapConv slot and a
        /// tab whose Tag is its slot index, and the last one loaded ends up selected.
        /// </summary>
        private void LoadImages(bool addImages)
        {
            openFileDialog1.Filter = "Image Files (JPEG,GIF,BMP,PNG)|*.jpg;*.jpeg;*.gif;*.bmp;*.png|JPEG Files(*.jpg;*.jpeg)|*.jpg;*.jpeg|GIF Files(*.gif)|*.gif|BMP Files(*.bmp)|*.bmp|PNG Files(*.png)|*.png";
            openFileDialog1.Multiselect = true;
            openFileDialog1.Title = "ImaConv image Browser";
            openFileDialog1.InitialDirectory = DataSettings.image_path;
            saveFileDialog.InitialDirectory = DataSettings.image_path;
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.RestoreDirectory = false;

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                try
                {

                    if (addImages == false)   //if we click the file rather than add file
                    {
                        // Every slot up to MAX_FOTOS is released, not only the first countPhotos,
                        // so no bitmaps from an earlier load stay held.
                        countPhotos = 0;
                        infoTab.TabPages.Clear();
                        // The view lets go of the old picture before its bitmaps are freed.
                        pBox.Image = null;
                        for (int i = 0; i < MAX_FOTOS; i++)
                        {
                            if (images[i] != null)
                                images[i].DisposeBitmaps();
                            images[i] = null;//dispose the old images data
                        }
                    }
                    foreach (string file in openFileDialog1.FileNames)
                    {
                        // Files past the last free slot are skipped: slots 0 to MAX_FOTOS - 1
                        // fill, and the rest of the selection is ignored.
                        if (countPhotos + 1 > MAX_FOTOS)
                        {
                            break;
                        }
                        FileInfo fileOpenPhoto = new FileInfo(file);
                        long photosize = fileOpenPhoto.Length;
                        //make the image in bitmap format
                        images[countPhotos] = new BitmapConv(file, DataSettings.bit16_type);
                        // The size on disk, in bytes, is stored before any conversion.
                        images[countPhotos].set_size(photosize); //set the inital file size
                        // Cuts the extension length off the file name and drops spaces to form the
                        // array name. The extension includes its dot, so "my logo.png" with
                        // extension ".png" gives "mylogo".
                        images[countPhotos].arrayName = fileOpenPhoto.Name.Substring(0, fileOpenPhoto.Name.Length - images[countPhotos].extension.Length).Replace(" ", String.Empty);
                        //Fill the infoTab
                        tabPage[countPhotos] = new TabPage();
                        tabPage[countPhotos].Text = fileOpenPhoto.Name;
                        images[countPhotos].set_name(fileOpenPhoto.Name);
                        tabPage[countPhotos].Name = "image" + countPhotos.ToString();
                        // Tabs are added in slot order, so each tab's position equals its Tag and
                        // its images index. DeletePage keeps that true when it shifts tabs.
                        tabPage[countPhotos].Tag = countPhotos;
                        infoTab.TabPages.Add(tabPage[countPhotos]);
                        // Saved once per file. With several files from one dialog, the last file's
                        // folder is stored.
                        DataSettings.image_path = fileOpenPhoto.Directory.ToString();
                        DataSettings.Save();
                        countPhotos++;

                    }
                    if (countPhotos != -1)
                    {
                        // countPhotos - 1 is the newest filled slot. Selecting it by position
                        // works because positions match slot indices.
                        infoTab.SelectTab(countPhotos - 1);
                        pBox.Height = images[countPhotos - 1].myImage.Height;
                        pBox.Width = images[countPhotos - 1].myImage.Width;
                        pBox.Image = images[countPhotos - 1].myImage;
                        //fill the attributes of image file info
                        tInfo_fname.Text = images[countPhotos - 1].name;
                        tInf_fwidth.Text = images[countPhotos - 1].myImage.Width.ToString();
                        tInf_fheight.Text = images[countPhotos - 1].myImage.Height.ToString();
                        tInfo_fcolors.Text = images[countPhotos - 1].numOfcolors;
                        tInfo_fsize.Text = images[countPhotos - 1].sizeStr;
                        tArrayName_set.Text = images[countPhotos - 1].arrayName;
                        tArrayNameOutFile_set.Text = images[countPhotos - 1].arrayName;
                    }

                }
                catch (Exception exp)
                {
                    // Any failure ends the loop. Images loaded before it keep their tabs and
                    // slots.
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + exp.Message);
                }
                // True whenever every slot is full, including when exactly MAX_FOTOS files were
                // chosen and none was skipped.
                if (countPhotos + 1 > MAX_FOTOS)
                {
                    MessageBox.Show("Maximum photos (" + MAX_FOTOS + ") is reached.");
                }
                if (this.infoTab.TabCount > 0)
                {
                    // Enables the image controls, then tabNavigation fills the info boxes from the
                    // selected tab.
                    EnableObj(); // enable the objects for image processing
                    // find out the attributes of the image
                    tabNavigation();
                    //set convert modes and output data representation
                    images[countPhotos - 1].fileView = FileView;
                    picBoxLogo1.Visible = false;
                    // Conversion modes 0 and 1 pick the output representation from the colour
                    // mode: colour mode 2 gives index 0, any other gives index 1.
                    if (com_ConvMode.SelectedIndex == 1 || com_ConvMode.SelectedIndex == 0 )
                    {
                        if (comb_colorMode.SelectedIndex == 2)
                        {
                          com_OutDataRep.SelectedIndex = 0;//ARGB conversion
                        }
                        else { com_OutDataRep.SelectedIndex = 1; }// rgb conversions
                    }
                    else
                    {
                        com_OutDataRep.SelectedIndex = 0; //argb conversion if we have , fill partially mode, or make transparency latter
                    }
                }
                else
                {
                    // A fresh load that read no picture leaves none: as after deleting the last.
                    DisableObj();
                    picBoxLogo1.Visible = true;
                }
            }

        }
        /// <summary>
        /// Saves the selected tab's image to path, choosing the encoder from the stored extension.
        /// </summary>
        private void SaveBitmap(string path)
        {
            int activePage = Convert.ToInt16(infoTab.SelectedTab.Tag);    
            System.Drawing.Imaging.ImageFormat imageFormat = null;
            // "jpg" and "jpeg" both map to JPEG, and any extension not listed also falls back to
            // JPEG.
            switch (images[activePage].extension)
            {
                case "bmp":
                    imageFormat = System.Drawing.Imaging.ImageFormat.Bmp;
                    break;
                case "gif":
                    imageFormat = System.Drawing.Imaging.ImageFormat.Gif;
                    break;
                case "jpg":
                    imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
                    break;
                case "jpeg":
                    imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
                    break;
                case "png":
                    imageFormat = System.Drawing.Imaging.ImageFormat.Png;
                    break;
                case "tiff":
                    imageFormat = System.Drawing.Imaging.ImageFormat.Tiff;
                    break;
                default:
                    imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
                    break;
            }
            images[activePage].myImage.Save(path, imageFormat);
        }
        /// <summary>
        /// Removes the selected tab and its image, then shifts later slots down so the slots stay
        /// packed from 0 and each Tag still equals its index. It then shows the image now at or
        /// before the removed position.
        /// </summary>
        private void DeletePage()
        {

            if (infoTab.TabCount > 0) //when delete tab
            {

               
                    //shift all pages
                    int active = Convert.ToInt16(infoTab.SelectedTab.Tag);
                    int tempAct = active;
                    // countPhotos drops by one so the next appended image lands just after the
                    // remaining ones.
                    countPhotos--;
                    infoTab.TabPages.Remove(infoTab.SelectedTab);  //remove selected tag
                    images[tempAct].DisposeBitmaps();
                    images[tempAct] = null;
                   

                    // Example with slots 0 to 3 filled and slot 1 deleted: slot 2 moves to 1 and
                    // slot 3 to 2, with their tabs re-tagged 1 and 2. The loop stops at the empty
                    // slot 4, leaving active at 3.
                    if (active < MAX_FOTOS - 1)
                    {
                        while (images[active + 1] != null)
                        {
                            tabPage[active] = tabPage[active + 1];
                            tabPage[active].Tag = active;
                            images[active] = images[active + 1];
                            active++;
                            // The loop stops once active passes 48, even if later slots are still
                            // filled.
                            if (active > 48)
                                break;
                        }
                    }
                    // Clears the last slot, which still holds the image that was moved down one
                    // place.
                    images[active] = null;
                    if (infoTab.TabCount == 0)
                    {
                        DisableObj();
                        //only show logo
                        picBoxLogo1.Visible = true;
                    }
                    else
                    {
                        // The removed slot is empty only when the last image was deleted. The
                        // selection then moves back one; for example, with slots 0 to 2 filled and
                        // slot 2 removed, tab 1 is chosen.
                        if (images[tempAct] == null)
                        {
                            // When the step back reaches 0, tab 0 is selected. Either way tempAct
                            // now names the slot shown below.
                            tempAct -= 1;
                            if (tempAct < 1)
                            {
                                infoTab.SelectTab(0);
                            }
                            else
                            {
                                infoTab.SelectTab(tempAct);
                            }
                        }
                        else
                        {
                            infoTab.SelectTab(tempAct);
                        }
                        pBox.Height = images[tempAct].myImage.Height;
                        pBox.Width = images[tempAct].myImage.Width;
                        pBox.Image = images[tempAct].myImage;
                        tInfo_fname.Text = images[tempAct].name;
                        tInf_fwidth.Text = images[tempAct].myImage.Width.ToString();
                        tInf_fheight.Text = images[tempAct].myImage.Height.ToString();
                        tInfo_fcolors.Text = images[tempAct].numOfcolors;
                        tInfo_fsize.Text = images[tempAct].sizeStr;
                    }
                

            }  
        }
        /// <summary>
        /// Fills the picture box and info fields from the image whose index is the selected tab's
        /// Tag. It then applies or loads conversion settings and searches the file views for the
        /// image's array name.
        /// </summary>
        private void tabNavigation()
        {
            try
            {
                int tabIndex = System.Convert.ToInt16(infoTab.SelectedTab.Tag.ToString());
                // Slot indices run from 0 to MAX_FOTOS - 1. An empty slot throws below and is
                // caught by the empty catch, leaving the controls partly updated.
                if (tabIndex > -1 && tabIndex < MAX_FOTOS + 1)
                {
                    pBox.Height = images[tabIndex].myImage.Height;
                    pBox.Width = images[tabIndex].myImage.Width;
                    pBox.Image = images[tabIndex].myImage;
                    tInfo_fname.Text = images[tabIndex].name;
                    tInf_fwidth.Text = images[tabIndex].myImage.Width.ToString();
                    tInf_fheight.Text = images[tabIndex].myImage.Height.ToString();
                    tInfo_fcolors.Text = images[tabIndex].numOfcolors;
                    tInfo_fsize.Text = images[tabIndex].sizeStr;
                    tArrayName_set.Text = images[tabIndex].arrayName;
                    tArrayNameOutFile_set.Text = images[tabIndex].arrayName;
                    conSize.Text = images[tabIndex].getConSize();

                    // A compression ratio of 100 or more is shown in red, and anything lower in
                    // black.
                    if (images[tabIndex].comRatio >= 100)
                    {
                        tConRatio.ForeColor = Color.Red;
                    }
                    else
                    {
                        tConRatio.ForeColor = Color.Black;
                    }
                    tConRatio.Text = images[tabIndex].getConRatio();
                    // When checkSetForAll is ticked, setConversionParam runs. Otherwise the tab's
                    // own parameters are loaded with getConversionParam(tabIndex).
                    if (checkSetForAll.Checked)
                    {
                        //we have to set all images for this conversion
                        setConversionParam();
                    }
                    else
                    {
                        getConversionParam(tabIndex);
                    }
                    showHeaderNameMatch(tabIndex);
                    //check if the image is animated gif
                    if (images[tabIndex].isAnimatedGif())
                    {
                        // The frame buttons are usable only for an animated GIF.
                        toNextGif.Enabled = true;
                        toPrevGif.Enabled = true;
                    }
                    else
                    {
                        toNextGif.Enabled = false;
                        toPrevGif.Enabled = false;
                    }
                    if (tabPageImage.SelectedIndex == 1)   //check text in the cFile
                    {
                        // In the source view the search is for the array definition, "name[]". In
                        // the header view it is for the bare name. Both searches start at position
                        // 0.
                        string find = (images[tabIndex].arrayName + "[]");
                        findCposs = findText(find, 0, textBoxCfile, textCFind); textCFind.Text = find;
                    }
                    if (tabPageImage.SelectedIndex == 2)   //check text in the hFile
                    {
                        findHposs = findText(images[tabIndex].arrayName, 0, textBoxHfile, textHFind); textHFind.Text = images[tabIndex].arrayName;
                    }
                }
            }
            catch 
            { 
               
            }
        }
        #endregion




        /// <summary>
        /// Applies the output representation chosen in com_OutDataRep to the selected image.
        /// </summary>
        private void tolCustomize_Click(object sender, EventArgs e)
        {
            int activePage = Convert.ToInt16(infoTab.SelectedTab.Tag);
            //for auto customozeSettings
            if (com_OutDataRep.SelectedIndex == 2)  //check if we have custom modes
            {
                string bit8;
                string bit16;
                // The handler is detached while SelectedIndex is set to 0 and then 1 just to read
                // their item texts, so those changes do not run
                // com_OutDataRep_SelectedIndexChanged. It is attached again once the settings
                // dialog closes.
                com_OutDataRep.SelectedIndexChanged -= this.com_OutDataRep_SelectedIndexChanged;
                com_OutDataRep.SelectedIndex = 0;
                bit8 = com_OutDataRep.Text;
                //choose next available mode
                com_OutDataRep.SelectedIndex = 1;
                bit16 = com_OutDataRep.Text;
                // ShowDialog(this) blocks until SettingsForm closes. It receives the texts of
                // items 0 and 1.
                settingsForm = new SettingsForm(this, bit8, bit16);
                settingsForm.ShowDialog(this);
                com_OutDataRep.SelectedIndexChanged += this.com_OutDataRep_SelectedIndexChanged;
            }

            // Index 0 sets OutdataType false and index 1 sets it true. Any other index leaves it
            // unchanged.
            switch (com_OutDataRep.SelectedIndex)
            {
                case 0://rgb
                    images[activePage].OutdataType = false;
                    break;
                case 1://rgb565
                    images[activePage].OutdataType = true;
                    break;
            }
            // The selected item's text is stored together with the form's current FileView.
            images[activePage].OutDataRep = com_OutDataRep.SelectedItem.ToString();
            images[activePage].fileView = FileView;
        }
        #region Clear tempory files
        /// <summary>
        /// Resets FileName.h and FileName.c in the pathView folder. Each file is rewritten only if
        /// it already exists; neither is created here.
        /// </summary>
        private void clearTemporeryStorage()
        {
            //reset the temporary files
            string fileHpath = pathView + "\\FileName.h";
            string fileCpath = pathView + "\\FileName.c";
            FileInfo fileHname = new FileInfo(fileHpath);
            FileInfo fileCname = new FileInfo(fileCpath);
            if (fileHname.Exists)
            {
                // The header is rewritten with just its include guard, "__FILENAME_H", and two
                // empty lines before "#endif".
                StreamWriter sw = new StreamWriter(fileHpath);
                //prepare logic for replacement
                string fileName = Path.GetFileNameWithoutExtension(fileHname.Name).Replace(".", "_");
                //write down the basic data in an empty file
                sw.WriteLine("#ifndef __" + fileName.ToUpper() + "_H");
                sw.WriteLine("#define __" + fileName.ToUpper() + "_H");
                sw.WriteLine();
                sw.WriteLine();
                sw.Write("#endif");
                sw.Close();
            }
            if (fileCname.Exists)
            {
                //clear the faleCname
                StreamWriter sw = new StreamWriter(fileCpath);
                // Opening a StreamWriter on the path already truncates the file, so the source
                // file ends up empty.
                sw.Write(String.Empty);
                sw.Close();
            }

         

        }
        #endregion


        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The files are reset on each FormClosing event, before the form is closed.
            clearTemporeryStorage();
        }

    }
}
