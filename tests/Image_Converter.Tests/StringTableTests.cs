/*
 * Drives the string table page of the form through FormHarness, which reads controls and fields by
 * name, calls event handlers by name, and supplies file paths, answers and callbacks to dialogs.
 * The helpers build a two-language table in different ways: through the handlers directly, or
 * through the grid's own edit. The tests then check where typed text lands, how the table loads
 * and saves, what conversion writes to previews and files, and how the source file's watcher
 * follows drops, renames and opens. Each test runs inside FormHarness.Run.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Image_Converter.Tests
{
    public class StringTableTests
    {
        /// <summary>Creates an empty table in English and German.</summary>
        private static void CreateTable(FormHarness h)
        {
            var languages = h.Get<CheckedListBox>("chList_language_pick");
            languages.SetItemChecked(languages.Items.IndexOf("English"), true);
            languages.SetItemChecked(languages.Items.IndexOf("German"), true);
            // This prefix is why the generated header is later expected to contain STR_GREET and
            // STR_LEAVE.
            h.Get<TextBox>("text_String_Prefix").Text = "STR";
            h.Call("but_Create_String_Click");
        }

        /// <summary>Creates a table in English and German with two strings, as a user types it.</summary>
        private static void MakeTable(FormHarness h)
        {
            CreateTable(h);

            var combo = h.Get<ComboBox>("comb_strChosseLanguage");
            var grid = h.Get<DataGridView>("dataG_stringTable");
            string[][] texts = { new[] { "Hello", "Bye" }, new[] { "Hallo", "Tschüss" } };
            for (int lang = 0; lang < 2; lang++)
            {
                // Choosing language 0 and then 1 makes the same text cells hold English on the
                // first pass and German on the second, which leaves German selected when the
                // method returns.
                combo.SelectedIndex = lang;
                for (int row = 0; row < 2; row++)
                {
                    // This keeps at least one row below the row being edited. After the English
                    // pass the grid has at least three rows, so the German pass finds 3 > 1 and 3
                    // > 2 and adds none.
                    if (grid.RowCount <= row + 1)
                        grid.Rows.Add();
                    // IDs are shared by all languages, so they are written only on the English
                    // pass.
                    if (lang == 0)
                    {
                        grid.Rows[row].Cells[1].Value = row == 0 ? "greet" : "leave";
                        // Writing Value directly does not end an edit, so CellEndEdit would not
                        // fire. The handler is called by hand with the column and row that were
                        // changed.
                        h.Call("dataG_stringTable_CellEndEdit", grid, new DataGridViewCellEventArgs(1, row));
                    }
                    grid.Rows[row].Cells[2].Value = texts[lang][row];
                    h.Call("dataG_stringTable_CellEndEdit", grid, new DataGridViewCellEventArgs(2, row));
                }
            }
        }

        /// <summary>Types into a cell through the grid's own edit, as keys and Tab do.</summary>
        private static void Type(DataGridView grid, int column, int row, string text)
        {
            // Unlike MakeTable, this path goes through BeginEdit and EndEdit, so the form's
            // handler is raised by the grid itself. DoEvents then runs any queued messages before
            // the test reads the result.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
            Application.DoEvents();
        }

        [Fact]
        public void TextTypedIntoNewRowsLandsAtItsRow()
        {
            FormHarness.Run(h =>
            {
                CreateTable(h);
                var grid = h.Get<DataGridView>("dataG_stringTable");
                Type(grid, 1, 0, "greet");      // the ID first
                Type(grid, 2, 0, "Hello");
                // Row 1 gets its text before its ID, the reverse of row 0, so both orders must end
                // up at the right row.
                Type(grid, 2, 1, "Bye");        // the string first
                Type(grid, 1, 1, "leave");
                // The IDs were typed in lower case and come back upper-cased.
                Assert.Equal(new object[] { "GREET", "LEAVE" }, h.Get<ArrayList>("String_id").ToArray());
                var english = h.Get<StringLanguage[]>("langArray")[0];
                Assert.Equal("Hello", english.STRING_GetStringFromArray(0));
                Assert.Equal("Bye", english.STRING_GetStringFromArray(1));
            });
        }

        [Fact]
        public void StringTypedBelowTheTableEndLandsAtItsRow()
        {
            FormHarness.Run(h =>
            {
                CreateTable(h);
                var languages = h.Get<CheckedListBox>("chList_language_pick");
                // Checking a language after the table exists does not add it, so langArray still
                // holds English at 0 and German at 1.
                languages.SetItemChecked(languages.Items.IndexOf("French"), true);     // not applied
                var grid = h.Get<DataGridView>("dataG_stringTable");
                // Only row 1 gets text while row 0 stays empty. English must be padded with "" at
                // index 0, and German must also grow to two strings.
                grid.Rows.Add(2);
                grid.Rows[1].Cells[2].Value = "Bye";
                h.Call("dataG_stringTable_CellEndEdit", grid, new DataGridViewCellEventArgs(2, 1));
                var langArray = h.Get<StringLanguage[]>("langArray");
                Assert.Equal("", langArray[0].STRING_GetStringFromArray(0));
                Assert.Equal("Bye", langArray[0].STRING_GetStringFromArray(1));
                Assert.Equal(2, langArray[1].STRING_Get_CountOfAllString);
            });
        }

        [Fact]
        public void TableLoadedFirstKeepsItsRows()
        {
            FormHarness.Run(h =>
            {
                h.DialogFile = Path.Combine(h.Dir, "table.d4d");
                // The text holds the two IDs and then each language name followed by its two
                // strings.
                File.WriteAllText(h.DialogFile, "1.0\n2\n2\nGREET\nLEAVE\nEnglish\nHello\nBye\nGerman\nHallo\nTschüss\n");
                // Mono's file dialog starts in the folder used last, else in a missing Desktop.
                using (var dialog = new OpenFileDialog { InitialDirectory = h.Dir })
                    dialog.ShowDialog();
                h.Get<TabControl>("tabMain").SelectedIndex = 2;     // the String page
                h.Call("strGen_loadTable_Click");
                Assert.Equal(2, h.Get<ArrayList>("String_id").Count);
                Assert.Equal("LEAVE", h.Get<DataGridView>("dataG_stringTable").Rows[1].Cells[1].Value);
                // The label shows the number of strings read from the file.
                Assert.Equal("2", h.Get<Label>("lab_StringNumOfString").Text);
            });
        }

        [Fact]
        public void TableConvertsIntoPreviewAndNewFiles()
        {
            FormHarness.Run(h =>
            {
                bool shown = false;
                // With no table yet, the convert click must raise a dialog. OnDialog records that
                // it appeared and is cleared again so later dialogs do not count.
                h.OnDialog = f => shown = true;
                h.Call("butStringConvert_Click");       // no table yet: the message
                Assert.True(shown);
                h.OnDialog = null;

                MakeTable(h);
                var grid = h.Get<DataGridView>("dataG_stringTable");
                // German is still selected after MakeTable, so this replaces the German text of
                // row 0.
                grid.Rows[0].Cells[2].Value = "Sag \"hi\" \\o/";      // German
                h.Call("dataG_stringTable_CellEndEdit", grid, new DataGridViewCellEventArgs(2, 0));
                // In the generated C literal each quote becomes \" and the backslash becomes \\,
                // so Sag "hi" \o/ turns into "Sag \"hi\" \\o/".
                const string literal = "D4D_DEFSTR(\"Sag \\\"hi\\\" \\\\o/\")";
                h.Call("butStringConvert_Click");
                Assert.Contains(literal, h.Get<RichTextBox>("richStringC_File").Text);
                string header = h.Get<RichTextBox>("richStringH_File").Text;
                Assert.Contains("STRING_LANG_ENGLISH", header);
                Assert.Contains("STR_GREET", header);
                Assert.Contains("strings_german", h.Get<RichTextBox>("richStringC_File").Text);

                h.DialogFile = Path.Combine(h.Dir, "texts.h");
                // Each New button takes its path from DialogFile. Once both files exist the
                // write-in-files box is expected to be on, so the next convert writes to disk as
                // well as to the previews.
                h.Call("but_StringH_New_Click");
                h.DialogFile = Path.Combine(h.Dir, "texts.c");
                h.Call("but_StringC_New_Click");
                Assert.True(h.Get<CheckBox>("checkStrWriteInFiles").Checked);
                h.Call("butStringConvert_Click");
                Assert.Contains("STR_LEAVE", h.Read("texts.h"));
                Assert.Contains("strings_german", h.Read("texts.c"));
                Assert.Contains(literal, h.Read("texts.c"));
            });
        }

        [Fact]
        public void RowRemovedPastTheIdsLeavesATableThatConverts()
        {
            FormHarness.Run(h =>
            {
                MakeTable(h);
                var grid = h.Get<DataGridView>("dataG_stringTable");
                grid.Rows.Add();
                // This row has text but no ID. Removing it must shrink the English strings back to
                // two, and conversion must still succeed.
                grid.Rows[2].Cells[2].Value = "More";       // no ID
                h.Call("dataG_stringTable_CellEndEdit", grid, new DataGridViewCellEventArgs(2, 2));
                grid.Rows.RemoveAt(2);
                Assert.Equal(2, h.Get<StringLanguage[]>("langArray")[0].STRING_Get_CountOfAllString);
                h.Call("butStringConvert_Click");
                Assert.Contains("STR_LEAVE", h.Get<RichTextBox>("richStringH_File").Text);
            });
        }

        [Fact]
        public void TableSavesAndLoadsBack()
        {
            FormHarness.Run(h =>
            {
                MakeTable(h);
                h.DialogFile = Path.Combine(h.Dir, "table.d4d");
                h.Call("strGen_saveTable_Click");
                string saved = h.Read("table.d4d");

                h.Get<TextBox>("text_String_Prefix").Text = "STR";
                h.Call("strGen_loadTable_Click");
                var langArray = h.Get<StringLanguage[]>("langArray");
                Assert.Equal(2, langArray.Length);
                Assert.Equal("Tschüss", langArray[1].STRING_GetStringFromArray(1));

                // The second save writes a fresh file, and its text must match the first save
                // exactly, so a load followed by a save loses nothing.
                File.Delete(h.Dir + "/table.d4d");
                h.Call("strGen_saveTable_Click");
                Assert.Equal(saved, h.Read("table.d4d"));
            });
        }

        [Fact]
        public void StringSourceFileKeepsItsOwnWatcher()
        {
            FormHarness.Run(h =>
            {
                string path = Path.Combine(h.Dir, "texts.c");
                File.WriteAllText(path, "");
                var imageWatch = h.Get<FileSystemWatcher>("imageCwatch");
                // Dropping a .c file on the string panel must set up the string watcher on that
                // file name while leaving the image watcher object unchanged.
                h.Call("StringGenDragPanel_DragDrop", h.Form, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }),
                    0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Same(imageWatch, h.Get<FileSystemWatcher>("imageCwatch"));
                Assert.Equal("texts.c", h.Get<FileSystemWatcher>("stringCwatch").Filter);

                // Renamed outside the program: the string watcher and path follow the new name.
                h.Call("wStringC_Renamed", h.Form, new RenamedEventArgs(WatcherChangeTypes.Renamed, h.Dir, "table.c", "texts.c"));
                Assert.Equal("table.c", h.Get<FileSystemWatcher>("stringCwatch").Filter);
                Assert.Equal(Path.Combine(h.Dir, "table.c"), h.Get<TextBox>("thStringPathSource_set").Text);

                // Opened through its button, and Clear files answered No: the watcher stays on.
                h.DialogFile = Path.Combine(h.Dir, "other.c");
                File.WriteAllText(h.DialogFile, "");
                h.Call("but_StringC_Open_Click");
                Assert.Same(imageWatch, h.Get<FileSystemWatcher>("imageCwatch"));
                Assert.Equal("other.c", h.Get<FileSystemWatcher>("stringCwatch").Filter);
                // With No as the answer to the clear prompt, the files are kept and the string
                // watcher goes on raising events.
                h.Answer = DialogResult.No;
                h.Call("but_String_ClearFiles_Click");
                Assert.True(h.Get<FileSystemWatcher>("stringCwatch").EnableRaisingEvents);
            });
        }
    }
}
