using System.Drawing.Imaging;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;


namespace Image_Converter
{
    public partial class MainForm : Form
    {
        private void but_Add_String_Click(object sender, EventArgs e)
        {
            StringLanguage[] tempLanguageArray;
            string[] tempLanguageNameString;
            int i = 0;

            if (chList_language_pick.CheckedItems.Count != 0)
            {
                tempLanguageNameString = new string[chList_language_pick.CheckedItems.Count];
                tempLanguageArray = new StringLanguage[langArray.Length];

                for (int j = 0; j < langArray.Length; j++)
                {
                    tempLanguageArray[j] = langArray[j];
                }


                // Rebuild the language set from the checked items only. Languages that are no
                // longer checked are dropped, and their strings go with them.
                langArray = new StringLanguage[chList_language_pick.CheckedItems.Count];

                foreach (object item in chList_language_pick.CheckedItems)
                {
                    tempLanguageNameString[i] = item.ToString();
                    // Each checked language starts as a fresh table, and its index here matches
                    // its index in the combobox. Other handlers rely on langArray[i] and combobox
                    // item i being the same language.
                    langArray[i] = new StringLanguage(tempLanguageNameString[i], text_String_Prefix.Text);

                    // Pad every new table to maxCountOfStrings empty entries so it has as many
                    // strings as the tables that already exist.
                    for (int j = 0; j < maxCountOfStrings; j++)            // If maximum amount of strings in language is greater than amount of strings in new language string array, add new to make array bigger
                    {
                        langArray[i].STRING_AddStringToArray("");            // This way tables contain same amound of strings
                    }

                    i++;
                }

                comb_strChosseLanguage.Items.Clear();
                comb_strChosseLanguage.Items.AddRange(tempLanguageNameString);      // Add language names to language combobox

                // This part is for users to be able to add new languages to string table by specifying them from curret table
                for (int j = 0; j < langArray.Length; j++)
                {
                    // A language that was checked before keeps its old table object and its
                    // strings, replacing the fresh padded one. The match is on exact language name
                    // only.
                    for (int k = 0; k < tempLanguageArray.Length; k++)
                    {
                        if (langArray[j].STRING_Get_Language_Name == tempLanguageArray[k].STRING_Get_Language_Name)
                        {
                            langArray[j] = tempLanguageArray[k];
                        }
                    }
                }

                lab_StringNumOfLang.Text = tempLanguageNameString.Length.ToString();
                // Setting the index fires SelectedIndexChanged, which fills the grid from the
                // first language. The combobox is never empty here, because the branch needs at
                // least one checked item.
                comb_strChosseLanguage.SelectedIndex = 0;
                strGen_saveTable.Visible = true;
            }
            else
            {
                MessageBox.Show("Pick languages");
            }
        }

        private void comb_strChosseLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = comb_strChosseLanguage.SelectedIndex;                               // Store selected index of combobox
            // The index is -1 when the combobox has been cleared, and langArray[-1] would throw.
            // Items.Clear does not fire this handler, but any other path that leaves the selection
            // empty would reach this line.
            int stringCount = langArray[i].STRING_Get_CountOfAllString;                // Store count of strings from table of selected language


            // The grid only grows here and never shrinks. Rows beyond stringCount keep the text of
            // whichever language was shown before.
            if (dataG_stringTable.Rows.Count < stringCount)
                dataG_stringTable.Rows.Add(stringCount - dataG_stringTable.Rows.Count);    //If datagridview has less rows than count of strings from string table, add rows.

            for (int count = 0; count < stringCount; count++)
            {
                string str = langArray[i].STRING_GetStringFromArray(count);

                dataG_stringTable.Rows[count].Cells[0].Value = count.ToString();         // Add indexes to datagridview
                dataG_stringTable.Rows[count].Cells[2].Value = str;                         // Add strings to datagridview

                // An empty string marks its index cell red, the same marker CellEndEdit uses for a
                // present but empty string.
                if (str == "")
                {
                    dataG_stringTable.Rows[count].Cells[0].Style.BackColor = Color.OrangeRed;
                }
                else
                {
                    dataG_stringTable.Rows[count].Cells[0].Style.BackColor = Color.White;
                }
            }
        }

        private void dataG_stringTable_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Rows.Count includes the uncommitted new row at the end, so the row the user just
            // added is at Rows.Count - 1. With 5 rows the added row gets index "4".
            int rowIndex = dataG_stringTable.Rows.Count;

            dataG_stringTable.Rows[rowIndex - 1].Cells[0].Value = (rowIndex - 1).ToString();          // When adding a new row by user, add automatically value of index.
        }

        private void dataG_stringTable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Mono ends the edit of the new row before it commits the row, while the cell still
            // reads null: the work is done once the row is committed, and skipped if it never is.
            if (dataG_stringTable.Rows[e.RowIndex].IsNewRow)
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    if (!dataG_stringTable.Rows[e.RowIndex].IsNewRow)
                        dataG_stringTable_CellEndEdit(sender, e);
                }));
                return;
            }

            uint countOfAsciiCharacters = 0;
            uint countOfUnicodeCharacters = 0;
            string str;
            // The count is taken from the selected language before the edit. Everything below uses
            // it as the count before the edited string is added (raised first to the edited row
            // when rows above it hold no string). For example, 3 becomes 4 after an add.
            int countOfIDsInTable = langArray[comb_strChosseLanguage.SelectedIndex].STRING_Get_CountOfAllString;
            int countOfLanguages = langArray.Length;

            // Column 1 holds the string IDs and is mirrored in String_id by row index. Column 2
            // holds the string of the selected language.
            if (e.ColumnIndex == 1)              // Lets users label indexes of strings with "names". Use it in your program as a reference (Strings.h generates a numeric array of strings with specified names).
            {
				int tempCounter;
				// Pad String_id until it has RowCount - 1 entries, so RemoveAt and Insert at
				// e.RowIndex are always in range. For example, RowCount 6 and Count 2 adds 3 empty
				// IDs, giving 5.
				for(tempCounter = dataG_stringTable.RowCount - String_id.Count - 1 ; tempCounter > 0 ; tempCounter--)
                    String_id.Add("");      // Add empty cells to ID with available indexes of datagridview. If String_id has more arraylist_member than datagridview rows, we won't be able to 
                                            // delete rows from String_id when user deletes rows. Or user could mix up language strings.

                bool IsAsciiChar = true;        // IDs should contain only ASCII characters. If user uses Unicode, table will not be generated properly (for 8-bit strings or something).
                // Any char above 127 rejects the ID. Surrogate pairs are also above 127, so every
                // non-ASCII input is caught.
                if (dataG_stringTable.Rows[e.RowIndex].Cells[1].Value != null)
                {
                    str = dataG_stringTable.Rows[e.RowIndex].Cells[1].Value.ToString();                 // Store row value in string
                    foreach (char character in str.ToCharArray())
                        if (character > 127)                 // 127 - last character of ASCII table
                        {
                            IsAsciiChar = false;
                            break;
                        }
                }

                if (IsAsciiChar)
                {
                    // Remove then insert at the same index replaces the ID in place, so the list
                    // keeps its length and its row alignment.
                    String_id.RemoveAt(e.RowIndex);					// Remove old value of changed cell.

                    if (dataG_stringTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    {
                        str = "";
                    }
                    else
                    {
                        str = dataG_stringTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();  // Store new value in string.
                        // IDs become parts of C macro names, so spaces are removed and the text is
                        // upper-cased. Duplicate IDs are not rejected.
                        str = str.Replace(" ", string.Empty);   // Remove spaces from name (just in case)
                        str = str.ToUpper();

                        dataG_stringTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = str;     // Store the new value
                    }

                    String_id.Insert(e.RowIndex, str);				// Insert new value of cell
                }
                else
                {
                    MessageBox.Show("Invalid input. Use Ascii charecters up to 0x7f", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The cell is cleared, and so is this row's entry in String_id.
                    dataG_stringTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                    String_id[e.RowIndex] = "";
                }
            }

            if (e.ColumnIndex == 2)            // Lets users label actual string. If left empty cell will be filled with empty '' string.
            {
                if (dataG_stringTable.Rows[e.RowIndex].Cells[2].Value != null)
                    str = dataG_stringTable.Rows[e.RowIndex].Cells[2].Value.ToString();           // Store row value in string
                else str = "";

                // Replace when this index already holds a string. Adding instead would append, and
                // every later index would shift out of line with its ID.
                if (langArray[comb_strChosseLanguage.SelectedIndex].STRING_IsStringInArray(e.RowIndex))
                {                                                       // If String was already added before, replace it. if we don't do this, there might be more than one identical string, becasue it is ADDED, not REPLACED.
                    langArray[comb_strChosseLanguage.SelectedIndex].STRING_ReplaceStringInArray(e.RowIndex, str);

                    if (str == "")
                    {
                        dataG_stringTable.Rows[e.RowIndex].Cells[0].Style.BackColor = Color.OrangeRed;    // This is indicator of String is present, but empty. Right now it should stay red.
                    }
                    else
                    {
                        dataG_stringTable.Rows[e.RowIndex].Cells[0].Style.BackColor = Color.White;
                    }
                }
                else
                {
                    // Rows above the edited one that hold no string yet get an empty one first,
                    // so the string lands at its row's index.
                    for (; countOfIDsInTable < e.RowIndex; countOfIDsInTable++)
                        langArray[comb_strChosseLanguage.SelectedIndex].STRING_AddStringToArray("");
                    langArray[comb_strChosseLanguage.SelectedIndex].STRING_AddStringToArray(str);     // Add string to string array.

                    if (str == "")
                    {
                        dataG_stringTable.Rows[e.RowIndex].Cells[0].Style.BackColor = Color.OrangeRed;    // This is indicator of String is present, but empty. Right now it should stay red.
                    }
                    else
                    {
                        dataG_stringTable.Rows[e.RowIndex].Cells[0].Style.BackColor = Color.White;
                    }

                    // maxCountOfStrings only grows here. Other languages are padded up to it in
                    // the loop below.
                    if (maxCountOfStrings < (countOfIDsInTable + 1))      // If new string is added and maximum amount of strings in language is greater than amount of strings in new language string array, add new to make array bigger.
                    {                                                      // This way tables contain same amound of strings.
                        maxCountOfStrings = countOfIDsInTable + 1;
                    }

                    lab_StringNumOfString.Text = (countOfIDsInTable + 1).ToString();   // Show added string count.
                }

                // The loop covers every language of the table, even when the checklist has
                // changed since the last Add click.
                for (int i = 0; i < countOfLanguages; i++)                                                 // This is to show how many ascii and unicode strings are in tables.
                {
                    countOfUnicodeCharacters = countOfUnicodeCharacters + langArray[i].STRING_Get_CountOfUnicode_Strings;
                    countOfAsciiCharacters = countOfAsciiCharacters + langArray[i].STRING_Get_CountOfAscii_Strings;

                    // Bring shorter tables up to maxCountOfStrings by adding an empty string for
                    // every index they lack. This keeps all languages the same length.
                    if (langArray[i].STRING_Get_CountOfAllString < maxCountOfStrings)    // If new string is added and maximum amount of strings in language is greater than amount of strings in new language string array, add new to make array bigger.
                    {                                                                   // This way tables contain same amound of strings.
                        for (int k = 0; k < maxCountOfStrings; k++)
                        {
                            if (!langArray[i].STRING_IsStringInArray(k))
                            {
                                langArray[i].STRING_AddStringToArray("");      // Add strings to array, if index of a string has no index
                            }
                        }
                    }
                }
                lab_StringNumOfUnicode.Text = countOfUnicodeCharacters.ToString();     // Show appearing count of unicode characters
                lab_StringNumOAscii.Text = countOfAsciiCharacters.ToString();        // Show appearing count of ASCII characters

            }
        }



        private void dataG_stringTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            uint countOfAsciiCharacters = 0;
            uint countOfUnicodeCharacters = 0;
            bool wasStringDeleted = false;

            // Mono removes its new row when it rebinds the grid (as the grid's handle is made): a
            // row that String_id and the language tables never held is left alone.
            if (e.RowIndex >= String_id.Count && e.RowIndex >= maxCountOfStrings)
                return;

            // Every language drops the string at the removed row, so all tables shift together and
            // indexes stay aligned across languages.
            for (int i = 0; i < comb_strChosseLanguage.Items.Count; i++)
            {
                if (langArray[i].STRING_IsStringInArray(e.RowIndex))
                {
                    langArray[i].STRING_DeleteStringFromArray(e.RowIndex);
                    wasStringDeleted = true;
                }

                countOfAsciiCharacters = countOfAsciiCharacters + langArray[i].STRING_Get_CountOfAscii_Strings;
                countOfUnicodeCharacters = countOfUnicodeCharacters + langArray[i].STRING_Get_CountOfUnicode_Strings;
            }

            // The index column is renumbered from 0 after the delete, because the rows below the
            // removed one moved up by one.
            for (int i = 0; i < dataG_stringTable.Rows.Count; i++)                          // Change strings indexes (they are different from array ones, because right now user can change indexes).
            {
                dataG_stringTable.Rows[i].Cells[0].Value = i.ToString();
            }

            // String_id is shorter than the grid where the user never edited the ID column down to
            // the removed row, so only a row it holds is removed from it.
            if (e.RowIndex < String_id.Count)
            {                                            // Check first that String_id has deleted row.
                String_id.RemoveAt(e.RowIndex);

                lab_StringNumOfString.Text = String_id.Count.ToString();              // Users see amount of strings/ids
                lab_StringNumOAscii.Text = countOfAsciiCharacters.ToString();        // Users see appearing count of Ascii characters. Used to count how much ram by 8-b onbordwill occupy.
                lab_StringNumOfUnicode.Text = countOfUnicodeCharacters.ToString();      // Users see appearing count of unicode characters. Used to count how much ram by SimpleGUI or bigger MCU will occupy.
            }

            if (wasStringDeleted)
            {
                // The maximum is lowered by only one, and only when some table really held a
                // string at that row. A removed row that held no string in any language leaves
                // it unchanged.
                maxCountOfStrings = maxCountOfStrings - 1;
            }
        }

        private void butStringConvert_Click(object sender, EventArgs e)
        {
            String ErrorMessage = "StringIDs or Strings are not set: \n\n";
            String ErrorLanguage = "";
            bool makeErrorMessage = false;


            // Generation needs an ID for every string. It also needs no present but empty string
            // in any language, and each language that has one is named once in the message.
            if (maxCountOfStrings > 0)              // Users might try convert empty table.
            {
                if (String_id.Count < maxCountOfStrings)
                {
                    makeErrorMessage = true;
                }
                else
                {
                    for (int i = 0; i < String_id.Count; i++)
                    {
                        if (String_id[i] == "")
                        {
                            makeErrorMessage = true;
                            break;
                        }
                    }
                }

                for (int i = 0; i < langArray.Length; i++)               // If string is present but empty, warn user the name of language. Empty cell with present strings table index will be filled with empty string.
                {
                    for (int j = 0; j < langArray[i].STRING_Get_CountOfAllString; j++)
                    {
                        if (langArray[i].STRING_IsStringInArray(j) && langArray[i].STRING_GetStringFromArray(j) == "")
                        {
                            ErrorLanguage = ErrorLanguage + langArray[i].STRING_Get_Language_Name + "\n";    // Stack language names to error message. 
                            makeErrorMessage = true;
                            break;
                        }
                    }
                }

            }
            else if (maxCountOfStrings == 0)
            {
                makeErrorMessage = true;
            }

            // With no languages added yet there is no table to check, and the message is shown.
            if (langArray.Length == 0 || langArray[0].STRING_Get_CountOfAllString < String_id.Count)
            {
                makeErrorMessage = true;
            }

            if (!makeErrorMessage)
            {
                // In file mode, StringTextOutput writes both files and returns the text to show. A
                // null result leaves the previous text box content unchanged.
                if (checkStrWriteInFiles.Checked)       // If file writing is on, check, if files are writable.
                {
                    // Watchers are off during the write so the tool's own file changes do not fire
                    // the changed, renamed or deleted handlers.
                    DisableWatchers();

                    String tempOutput = StringTextOutput.StringWriteToHeaderFile(thStringPathHeader_set.Text, text_String_Prefix.Text, String_id, langArray);

                    if (tempOutput != null)
                        richStringH_File.Text = tempOutput;

                    tempOutput = StringTextOutput.StringWriteToSourceFile(thStringPathSource_set.Text, text_String_Prefix.Text, String_id, langArray);

                    if (tempOutput != null)
                        richStringC_File.Text = tempOutput;

                    EnableWatchers();

                }
                else
                {
                    richStringH_File.Text = "#ifndef __STRINGS_H\n#define __STRINGS_H\n\n";

                    richStringH_File.Text += "/******************************************************************************\n";
                    richStringH_File.Text += "* Includes\n";
                    richStringH_File.Text += "******************************************************************************/\n\n";

                    richStringH_File.Text += "/******************************************************************************\n";
                    richStringH_File.Text += "* Constants\n";
                    richStringH_File.Text += "******************************************************************************/\n";
                    richStringH_File.Text += "#define D4D_STRINGTABLE_PREFIX '@'\n\n";

                    richStringH_File.Text += "// String table names\n";

                    for (int i = 0; i < langArray.Length; i++)
                    {
                        // Each language gets a numeric define equal to its index in langArray, and
                        // that order must match the order of D4D_DECLARE_STRING entries below. For
                        // example, the second language becomes "STRING_LANG_<NAME> 1".
                        richStringH_File.Text += "#define STRING_LANG_" + langArray[i].STRING_Get_Language_Name.ToUpper().PadRight(25) + i.ToString() + "\n";
                    }

                    richStringH_File.Text += "\n// String names\n";
                    for (int i = 0; i < String_id.Count; i++)
                    {
                        // Indexes below 10 are written with a leading zero, so index 3 becomes
                        // "@03" and index 12 becomes "@12". From 100 on the string has three
                        // digits.
                        if (i < 10)
                        {
                            richStringH_File.Text += "#define " + text_String_Prefix.Text + "_" + String_id[i].ToString().PadRight(29) + " D4D_DEFSTR(" + "\"@0" + i.ToString() + "\")\n";
                        }
                        else
                        {
                            richStringH_File.Text += "#define " + text_String_Prefix.Text + "_" + String_id[i].ToString().PadRight(29) + " D4D_DEFSTR(" + "\"@" + i.ToString() + "\")\n";
                        }
                    }

                    richStringH_File.Text += "\n/******************************************************************************\n";
                    richStringH_File.Text += "* Macros\n";
                    richStringH_File.Text += "******************************************************************************/\n\n";

                    richStringH_File.Text += "/******************************************************************************\n";
                    richStringH_File.Text += "* Global variables\n";
                    richStringH_File.Text += "******************************************************************************/\n\n";

                    richStringH_File.Text += "/******************************************************************************\n";
                    richStringH_File.Text += "* Global functions\n";
                    richStringH_File.Text += "******************************************************************************/\n";
                    richStringH_File.Text += "\n\n#endif";

                    String definingTables = "";         // Make enums to define order of tables, when structure is defined to make string_tables_array list.

                    richStringC_File.Text = "/******************************************************************************\n";
                    richStringC_File.Text += "* Includes\n";
                    richStringC_File.Text += "******************************************************************************/\n";
                    richStringC_File.Text += "#include \"d4d.h\"\n#include \"strings.h\"\n\n";

                    for (int i = 0; i < langArray.Length; i++)
                    {
                        richStringC_File.Text += "/*******************************************\n";
                        richStringC_File.Text += "* String tables - " + langArray[i].STRING_Get_Language_Name + "\n";
                        richStringC_File.Text += "********************************************/\n";


                        // The Unicode strings are emitted first as separate zero-terminated arrays
                        // of UTF-16 code units. The pointer table below then refers to them by
                        // name.
                        for (int k = 0; k < langArray[i].STRING_Get_CountOfAllString; k++)
                            if (langArray[i].STRING_IsStringUnicode(k))
                            {
                                char[] tempChar = langArray[i].STRING_GetStringFromArray(k).ToCharArray();

                                // The array name is built from the lower-case language name, the
                                // upper-case prefix and the ID. This assumes String_id has at
                                // least as many entries as the table, and an empty ID gives a name
                                // ending in "_".
                                richStringC_File.Text += "static const D4D_WCHAR string_" + langArray[i].STRING_Get_Language_Name.ToLower() + "_" + text_String_Prefix.Text.ToUpper() + "_" + String_id[k] + "[] = {";

                                for (int j = 0; j < tempChar.Length; j++)
                                {
                                    // Each UTF-16 code unit is written as four hex digits. For
                                    // example, 'é' (U+00E9) becomes 0x00E9, and a surrogate pair
                                    // becomes two entries.
                                    richStringC_File.Text += "0x" + string.Format("{0:X4}, ", (UInt16)tempChar[j]);
                                }

                                // The terminating 0x0000 ends each wide string, as C code expects.
                                richStringC_File.Text += "0x" + string.Format("{0:X4}", 0);

                                richStringC_File.Text += "};\n";
                            }

                        richStringC_File.Text += "static const D4D_WCHAR* strings_" + langArray[i].STRING_Get_Language_Name.ToLower() + "[] = \n";

                        richStringC_File.Text += "{\n";

                        // This collects one table declaration per language in langArray order,
                        // which is the same order as the STRING_LANG_ numbers.
                        definingTables = definingTables + "    D4D_DECLARE_STRING(STRING_LANG_" + langArray[i].STRING_Get_Language_Name.ToUpper() + ", strings_" + langArray[i].STRING_Get_Language_Name.ToLower() + ")\n";

                        for (int k = 0; k < langArray[i].STRING_Get_CountOfAllString; k++)
                        {
                            if (!langArray[i].STRING_IsStringUnicode(k))
                            {
                                // The last entry gets no trailing comma. A backslash or quote in
                                // the text is escaped for the C literal.
                                if (k == langArray[i].STRING_Get_CountOfAllString - 1)
                                {
                                    richStringC_File.Text += ("    D4D_DEFSTR(" + "\"" + langArray[i].STRING_GetStringFromArray(k).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\") ").PadRight(60) + "// " + text_String_Prefix.Text + "_" + String_id[k] + "\n";
                                }
                                else
                                {
                                    richStringC_File.Text += ("    D4D_DEFSTR(" + "\"" + langArray[i].STRING_GetStringFromArray(k).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"),").PadRight(60) + "// " + text_String_Prefix.Text + "_" + String_id[k] + "\n";
                                }
                            }
                            else
                            {
                                richStringC_File.Text += "    string_" + langArray[i].STRING_Get_Language_Name.ToLower() + "_" + text_String_Prefix.Text.ToUpper() + "_" + String_id[k].ToString();

                                if (k != langArray[i].STRING_Get_CountOfAllString - 1)
                                {
                                    richStringC_File.Text += ",";
                                }

                                richStringC_File.Text += "     // " + text_String_Prefix.Text + "_" + String_id[k] + "\n";
                            }
                        }

                        richStringC_File.Text += "};\n\n";
                    }

                    richStringC_File.Text += "/*******************************************\n";
                    richStringC_File.Text += "* Table of string tables\n";
                    richStringC_File.Text += "********************************************/\n";
                    richStringC_File.Text += "D4D_DECLARE_STRING_TABLE_BEGIN\n";
                    richStringC_File.Text += definingTables;
                    richStringC_File.Text += "D4D_DECLARE_STRING_TABLE_END\n";
                }
            }
            else
            {
                MessageBox.Show(ErrorMessage + ErrorLanguage);
            }
        }



        private void but_StringH_Open_Click(object sender, EventArgs e)
        {
            StringFileDialogO.Filter = "Header files (*.h)|*.h";
            StringFileDialogO.Multiselect = false;
            StringFileDialogO.Title = "Header file browser";
            StringFileDialogO.FilterIndex = 0;
            StringFileDialogO.RestoreDirectory = false;

            if ((StringFileDialogO.ShowDialog() == DialogResult.OK))
            {
                // A read-only file is refused even for opening, because the tool writes generated
                // code back into this file later.
                FileInfo newFile = new FileInfo(StringFileDialogO.FileName);

                if (!newFile.IsReadOnly)
                {
                    try
                    {
                        DataSettings.hFile_path = newFile.DirectoryName;         // Store dir path and auto save for user to see previously selected if he re-opens app.
                        // A new watcher is made only when the path changes. Re-picking the same
                        // file keeps the current watcher.
                        if (thStringPathHeader_set.Text != StringFileDialogO.FileName) // Make watcher only if a new path is selected
                        {
                            stringHwatch.Dispose();
                            stringHwatch = new FileSystemWatcher();
                            WatcherInit(newFile.Name, newFile.DirectoryName, wStringH_Renamed, wStringH_Deleted, wStringH_Changed, stringHwatch);
                        }

                        thStringPathHeader_set.Text = StringFileDialogO.FileName;

                        StreamReader tempSR = new StreamReader(StringFileDialogO.FileName);

                        richStringH_File.Clear();

                        richStringH_File.Text = tempSR.ReadToEnd();

                        tempSR.Close();
                        // The shared dialog is disposed after each use, and later handlers keep
                        // using the same field afterwards.
                        StringFileDialogO.Dispose();
                        stringHfile = true;
                        // Writing into files is enabled only once both a header and a source file
                        // have been chosen, in either order.
                        if (stringHfile && stringCfile)
                        {
                            checkStrWriteInFiles.Checked = true;
                            checkStrWriteInFiles.Enabled = true;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Error in reading file: \n\n " + StringFileDialogO.FileName);
                    }
                }
                else
                {
                    MessageBox.Show("Remove write protection for file: \n\n" + StringFileDialogO.FileName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    thStringPathHeader_set.Clear();
                }
            }
        }

        private void but_StringC_Open_Click(object sender, EventArgs e)
        {
            StringFileDialogO.Filter = "Source files (*.c)|*.c";
            StringFileDialogO.Multiselect = false;
            StringFileDialogO.Title = "Source file browser";
            StringFileDialogO.InitialDirectory = DataSettings.cFile_path;    // Path to open default file dialog window is stored in settings.
            StringFileDialogO.FilterIndex = 0;
            StringFileDialogO.RestoreDirectory = false;


            if ((StringFileDialogO.ShowDialog() == DialogResult.OK))
            {
                FileInfo newFile = new FileInfo(StringFileDialogO.FileName);

                if (!newFile.IsReadOnly)
                {
                    try
                    {
                        richStringC_File.Clear();

                        DataSettings.cFile_path = newFile.DirectoryName;     // Store dir path and auto save for user to see previously selected if he re-opens app.
                        if (thStringPathSource_set.Text != StringFileDialogO.FileName) // Make watcher only if a new path is selected
                        {
                            stringCwatch.Dispose();
                            stringCwatch = new FileSystemWatcher();
                            WatcherInit(newFile.Name, newFile.DirectoryName, wStringC_Renamed, wStringC_Deleted, wStringC_Changed, stringCwatch);
                        }

                        // This saves the remembered directory. The header handler sets hFile_path
                        // without saving.
                        DataSettings.Save();
                        thStringPathSource_set.Text = StringFileDialogO.FileName;

                        StreamReader tempSR = new StreamReader(StringFileDialogO.FileName);

                        richStringC_File.Text = tempSR.ReadToEnd();

                        tempSR.Close();
                        StringFileDialogO.Dispose();

                        stringCfile = true;
                        if (stringHfile && stringCfile)
                        {
                            checkStrWriteInFiles.Checked = true;
                            checkStrWriteInFiles.Enabled = true;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Error in reading file: \n\n " + StringFileDialogO.FileName);
                    }
                }
                else
                {
                    MessageBox.Show("Remove write protection for file: \n\n" + StringFileDialogO.FileName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    thStringPathSource_set.Clear();
                }
            }
        }

        private void but_StringH_New_Click(object sender, EventArgs e)
        {
            StringFileDialogS.Filter = "Header files (*.h)|*.h";

            StringFileDialogS.Title = "New header file";

            StringFileDialogS.InitialDirectory = DataSettings.hFile_path;       // Path to save default file dialog window is stored in settings.

            StringFileDialogS.FilterIndex = 0;
            StringFileDialogS.RestoreDirectory = false;  //restores the current directory if the user changed it

            if (StringFileDialogS.ShowDialog() == DialogResult.OK)
            {
                FileInfo newFile = new FileInfo(StringFileDialogS.FileName);

                DataSettings.hFile_path = newFile.DirectoryName;       // Store dir path and auto save for user to see previously selected if he re-opens app.
                DataSettings.Save();
                thStringPathHeader_set.Text = StringFileDialogS.FileName;

                try
                {
                    DisableWatchers();

                    // StreamWriter creates the file, or overwrites it if it exists, and writes the
                    // include guard built from the file name. For example, "Text.h" gives
                    // __TEXT_H.
                    StreamWriter tempSW = new StreamWriter(thStringPathHeader_set.Text);    // create a file in the dir path writes in it, then dispose.


                    FileInfo tempFI = new FileInfo(thStringPathHeader_set.Text);
                    // Only the extension is cut off, and other dots become '_'.
                    string reqDefine = Path.GetFileNameWithoutExtension(tempFI.Name).Replace(".", "_");

                    tempSW.WriteLine("#ifndef __" + reqDefine.ToUpper() + "_H");
                    tempSW.WriteLine("#define __" + reqDefine.ToUpper() + "_H");
                    tempSW.Write("#endif");

                    tempSW.Close();

                    // The watcher is created after the file is written so the creation itself is
                    // not reported.
                    stringHwatch.Dispose();
                    stringHwatch = new FileSystemWatcher();
                    WatcherInit(newFile.Name, newFile.DirectoryName, wStringH_Renamed, wStringH_Deleted, wStringH_Changed, stringHwatch);

                    richStringH_File.Text = "#ifndef __" + reqDefine.ToUpper() + "_H\n#define __" + reqDefine.ToUpper() + "_H\n\n#endif";

                    StringFileDialogS.Dispose();
                    stringHfile = true;
                    if (stringHfile && stringCfile)
                    {
                        checkStrWriteInFiles.Checked = true;
                        checkStrWriteInFiles.Enabled = true;
                    }

                    EnableWatchers();
                }
                catch
                {
                    EnableWatchers();
                    MessageBox.Show("Cannot create a new header file");
                }
            }
        }

        private void but_StringC_New_Click(object sender, EventArgs e)
        {
            StringFileDialogS.Filter = "Source files (*.c)|*.c";

            StringFileDialogS.Title = "New source file";

            StringFileDialogS.InitialDirectory = DataSettings.cFile_path;       // Path to save default file dialog window is stored in settings.

            StringFileDialogS.FilterIndex = 0;
            StringFileDialogS.RestoreDirectory = false;  //restores the current directory if the user changed it

            if (StringFileDialogS.ShowDialog() == DialogResult.OK)
            {
                FileInfo newFile = new FileInfo(StringFileDialogS.FileName);

                DataSettings.cFile_path = newFile.DirectoryName;
                DataSettings.Save();
                thStringPathSource_set.Text = StringFileDialogS.FileName;

                try
                {
                    DisableWatchers();

                    // FileMode.Create empties an existing source file, and the file is left with
                    // zero length.
                    FileStream tempFS = new FileStream(StringFileDialogS.FileName, FileMode.Create, FileAccess.Write);      // create a file in the dir path writes in it, then dispose.
                    tempFS.Close();

                    stringCwatch.Dispose();
                    stringCwatch = new FileSystemWatcher();
                    WatcherInit(newFile.Name, newFile.DirectoryName, wStringC_Renamed, wStringC_Deleted, wStringC_Changed, stringCwatch);

                    richStringC_File.Clear();

                    StringFileDialogS.Dispose();
                    stringCfile = true;
                    if (stringHfile && stringCfile)
                    {
                        checkStrWriteInFiles.Checked = true;
                        checkStrWriteInFiles.Enabled = true;
                    }

                    EnableWatchers();
                }
                catch
                {
                    EnableWatchers();
                    MessageBox.Show("Cannot create a new source file");
                }
            }
        }

        private void but_String_ClearFiles_Click(object sender, EventArgs e)
        {
            FileInfo fileH;
            FileInfo fileC;
            bool clearToDefault = false;

            try
            {
                if (checkStrWriteInFiles.Checked)
                {
                    fileH = new FileInfo(thStringPathHeader_set.Text);
                    fileC = new FileInfo(thStringPathSource_set.Text);
                }
                else
                {
                    // Without file mode, the fixed FileName.h and FileName.c in pathView are
                    // cleared, and only to a bare include guard.
                    fileH = new FileInfo(pathView + "\\FileName.h");
                    fileC = new FileInfo(pathView + "\\FileName.c");
                    clearToDefault = true;
                }

                // Nothing happens, and no message is shown, unless both files exist.
                if (fileC.Exists && fileH.Exists)
                {
                    if (!fileH.IsReadOnly && !fileC.IsReadOnly)
                    {
                        // Watchers are disabled before the confirmation and enabled again
                        // after it, whatever the answer.
                        DisableWatchers();

                        if (MessageBox.Show("Files contents will be deleted!", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            string reqDefine = Path.GetFileNameWithoutExtension(fileH.Name).Replace(".", "_");

                            // Both files are truncated before anything is written. When
                            // clearToDefault is set, the source file stays empty.
                            StreamWriter headerWriter = new StreamWriter(fileH.FullName);       // Create new files (override old ones if needed).
                            StreamWriter sourceWriter = new StreamWriter(fileC.FullName);

                            if (!clearToDefault)
                            {
                                addHeaderForNewFiles(sourceWriter, fileC.Name, false);                     // Adds text the with defintions
                                addHeaderForNewFiles(headerWriter, fileH.Name, true);
                            }
                            else
                            {
                                headerWriter.WriteLine("#ifndef __" + reqDefine.ToUpper() + "_H");
                                headerWriter.WriteLine("#define __" + reqDefine.ToUpper() + "_H");            // Default
                                headerWriter.WriteLine();
                                headerWriter.Write("#endif");
                            }

                            headerWriter.Close();                // close stream
                            sourceWriter.Close();

                            StreamReader headerReader = new StreamReader(fileH.FullName);       // Read data from stream (loading it in textbox)
                            StreamReader sourceReader = new StreamReader(fileC.FullName);

                            richStringC_File.Text = sourceReader.ReadToEnd();

                            richStringH_File.Text = headerReader.ReadToEnd();

                            headerReader.Close();                 // Close
                            sourceReader.Close();
                        }

                        EnableWatchers();
                    }
                    else
                    {
                        if (fileH.IsReadOnly && !fileC.IsReadOnly)
                        {
                            MessageBox.Show("Remove write protection for file: \n\n" + fileH.FullName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        if (!fileH.IsReadOnly && fileC.IsReadOnly)
                        {
                            MessageBox.Show("Remove write protection for file: \n\n" + fileC.FullName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        if (fileH.IsReadOnly && fileC.IsReadOnly)
                        {
                            MessageBox.Show("Remove write protection for files: \n\n" + fileH.FullName + "\n\n" + fileC.FullName, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the start text of a cleared string file: a header gets the include guard made
        /// from its file name ("Text.h" gives __TEXT_H), a source file a comment with its name.
        /// </summary>
        private void addHeaderForNewFiles(StreamWriter sw, string fileName, bool isHeader)
        {
            if (isHeader)
            {
                string reqDefine = Path.GetFileNameWithoutExtension(fileName).Replace(".", "_").ToUpper();
                sw.WriteLine("#ifndef __" + reqDefine + "_H");
                sw.WriteLine("#define __" + reqDefine + "_H");
                sw.WriteLine();
                sw.Write("#endif");
            }
            else
            {
                sw.WriteLine("/* " + fileName + " */");
            }
        }

        private void but_String_Undo_Click(object sender, EventArgs e)
        {
        }

        private void but_String_Redo_Click(object sender, EventArgs e)
        {
        }

        private void text_String_Prefix_TextChanged(object sender, EventArgs e)
        {
        }

        private void but_CopyCharacters_Click(object sender, EventArgs e)
        {
            // The collected text starts with a space so the space character is always part of the
            // copied set. Characters repeat, and nothing removes duplicates.
            String characters = " ";

            // We need to copy all characters from all tables to store them in clipboard. We need this for Unicode fonts, since they don't have to contain all ASCII Alphabet.
            for (int i = 0; i < comb_strChosseLanguage.Items.Count; i++)
            {
                for (int j = 0; j < langArray[i].STRING_Get_CountOfAllString; j++)
                {
                    characters = characters + langArray[i].STRING_GetStringFromArray(j);
                }
            }

            // Clipboard.SetText throws on an empty string, and the leading space keeps the text from ever
            // being empty.
            Clipboard.SetText(characters);
        }
        private String GetCharactersFromStringBuilder()
        {
            String characters = " ";

            // We need to copy all characters from all tables. We need this for Unicode fonts, since they don't have to contain all ASCII Alphabet.
            for (int i = 0; i < comb_strChosseLanguage.Items.Count; i++)
            {
                for (int j = 0; j < langArray[i].STRING_Get_CountOfAllString; j++)
                {
                    characters = characters + langArray[i].STRING_GetStringFromArray(j);
                }
            }

            return characters;
        }

        private void strGen_saveTable_Click(object sender, EventArgs e)
        {
            StringTableFileDialogS = new SaveFileDialog();

            StringTableFileDialogS.Filter = "String Table files (*.d4d)|*.d4d";


            StringTableFileDialogS.Title = "Save String Table";

            StringTableFileDialogS.InitialDirectory = DataSettings.string_table_path;       // Path to save default file dialog window is stored in settings.

            StringTableFileDialogS.FilterIndex = 0;
            StringTableFileDialogS.RestoreDirectory = false;  //restores the current directory if the user changed it

            if (StringTableFileDialogS.ShowDialog() == DialogResult.OK)
            {
                FileInfo newFile = new FileInfo(StringTableFileDialogS.FileName);

                DataSettings.string_table_path = newFile.DirectoryName;       // Store dir path and auto save for user to see previously selected if he re-opens app.
                DataSettings.Save();

                try
                {
                    StreamWriter tempSW = new StreamWriter(StringTableFileDialogS.FileName);    // create a file in the dir path writes in it, then dispose.

                    int tempRowCount;                                   // We are going to use this variable to the language loop - we need to access all language tables in a massive.
                    int tempLanguageCount = langArray.Length;
                    // RowCount - 1 leaves out the grid's uncommitted new row. The saved count is
                    // the grid's row count, not the table's string count.
                    int tempStringCount = dataG_stringTable.RowCount - 1;

                    // File layout: revision, language count, string count, then one ID per row,
                    // then for each language its name followed by one string per row. Strings with
                    // line breaks would break this one-line-per-value layout.
                    tempSW.WriteLine(EGUI_REV);                     // File format revision

                    tempSW.WriteLine(tempLanguageCount);                         // Store the amount of languages.
                    tempSW.WriteLine(tempStringCount);                           // Load the amount of string IDs (each language table has to have the same amount of IDs).

                    for (tempRowCount = 0; tempRowCount < dataG_stringTable.RowCount - 1; tempRowCount++)
                    {
                        if (dataG_stringTable.Rows[tempRowCount].Cells[1].Value != null)
                        {
                            tempSW.WriteLine(dataG_stringTable.Rows[tempRowCount].Cells[1].Value.ToString());   // Load IDs of strings.
                        }
                        else
                        {
                            tempSW.WriteLine("");
                        }
                    }

                    for (tempRowCount = 0; tempRowCount < comb_strChosseLanguage.Items.Count; tempRowCount++)     // Loop adds language table and every index's Unicode/ASCII string to saved table, so we could open it and edit it again.
                    {
                        // Selecting each language refills the grid column 2 with that language's
                        // strings, and the loop then reads them from the grid. The language order
                        // is combobox order.
                        comb_strChosseLanguage.SelectedIndex = tempRowCount;
                        tempSW.WriteLine(langArray[tempRowCount].STRING_Get_Language_Name);

                        for (int g = 0; g < dataG_stringTable.RowCount - 1; g++)
                        {
                            if (dataG_stringTable.Rows[g].Cells[2].Value != null)
                            {
                                tempSW.WriteLine(dataG_stringTable.Rows[g].Cells[2].Value.ToString());
                            }
                            else
                            {
                                tempSW.WriteLine("");
                            }
                        }
                    }
                    StringTableFileDialogS.Dispose();
                    tempSW.Close();
                    tempSW.Dispose();

                    // Restores the view to the first language after the loop has switched through
                    // all of them. On an exception this is skipped and the last language stays
                    // shown.
                    comb_strChosseLanguage.SelectedIndex = 0;          // We need to set index manually, since comb_strChosseLanguage is changes when clicking on SaveTable button.
                }
                catch
                {
                    MessageBox.Show("Cannot save the String table");
                }
            }

        }
    }
}
