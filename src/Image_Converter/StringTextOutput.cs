/*
 * Generates a C header and a C source file describing a D4D string table, built from a list of
 * string ids and an array of StringLanguage objects; each method overwrites its target file and
 * then returns the file's new text. The header gives each language a STRING_LANG_ index and each
 * string id a prefixed macro holding an '@'-tagged index. The source emits per-language arrays and
 * a table of tables. The two methods share no state. Entry j of String_id names string j in every
 * language, so each language's string count must not exceed the id count.
 */
using System;
using System.Collections;
using System.IO;

namespace Image_Converter
{
    static class StringTextOutput
    {
        /// <summary>
        /// Returns the text read back from disk after writing, or null when the file is read-only
        /// or any exception occurs, since the catch swallows every error.
        /// </summary>
        static public string StringWriteToHeaderFile(string headerFilePath, string StringPrefix, ArrayList String_id, StringLanguage[] langArray)
        {
            try
            {
                String content;
                FileInfo FI = new FileInfo(headerFilePath);
                if (FI.IsReadOnly == false)
                {
                    // read the file content
                    StreamReader reader = new StreamReader(headerFilePath);
                    String str = reader.ReadToEnd();
                    reader.Close();
                    // find define
                    str.Replace("#endif", String.Empty);
                    // write header file
                    StreamWriter writer = new StreamWriter(headerFilePath);
                    // The StreamWriter is opened without append, so it truncates the file and
                    // everything written from here replaces the old header. The include guard
                    // opened here is closed by the final "#endif".
                    writer.Write("#ifndef __STRINGS_H\n");
                    writer.Write("#define __STRINGS_H\n");
                    writer.Write("\n");
                    writer.Write("/******************************************************************************\n");
                    writer.Write("* Includes\n");
                    writer.Write("******************************************************************************/\n");
                    writer.Write("\n");
                    writer.Write("/******************************************************************************\n");
                    writer.Write("* Constants\n");
                    writer.Write("******************************************************************************/\n");
                    writer.Write("#define D4D_STRINGTABLE_PREFIX '@'\n");
                    writer.Write("\n");
                    // language list
                    writer.Write("// String table names\n");
                    // The loop index is the language's value, e.g. languages English and German
                    // give STRING_LANG_ENGLISH as 0 and STRING_LANG_GERMAN as 1. The upper-cased
                    // name is padded to 25 characters so the numbers line up.
                    for (int i = 0; i < langArray.Length; i++)
                         writer.Write("#define STRING_LANG_" + ((langArray[i].STRING_Get_Language_Name.ToUpper()).PadRight(25) + i.ToString() + "\n"));					// define string language
                    writer.Write("\n");

                    // string id list
                    writer.Write("// String names\n");
                    for (int i = 0; i < String_id.Count; i++)
                    {
                        // Indices below 10 get a leading zero so every id has at least two digits
                        // after the '@' prefix declared above. Index 3 gives "@03" and index 12
                        // gives "@12"; index 100 and up gives three digits.
                        if (i < 10)
                            writer.Write("#define " + StringPrefix + "_" + String_id[i].ToString().PadRight(29) + " D4D_DEFSTR(\"@0" + (i.ToString()) + "\")\n");
                        else
                            writer.Write("#define " + StringPrefix + "_" + String_id[i].ToString().PadRight(29) + " D4D_DEFSTR(\"@" + (i.ToString()) + "\")\n");
                    }

                    writer.Write("\n");
                    writer.Write("/******************************************************************************\n");
                    writer.Write("* Macros\n");
                    writer.Write("******************************************************************************/\n");
                    writer.Write("\n");
                    writer.Write("/******************************************************************************\n");
                    writer.Write("* Global variables\n");
                    writer.Write("******************************************************************************/\n");
                    writer.Write("\n");
                    writer.Write("/******************************************************************************\n");
                    writer.Write("* Global functions\n");
                    writer.Write("******************************************************************************/\n");
                    writer.Write("\n");
                    writer.Write("\n#endif");
                    writer.Close();

                    // read the whole file
                    reader = new StreamReader(headerFilePath);
                    // Reading back after Close returns exactly what was flushed to disk.
                    content = reader.ReadToEnd();
                    reader.Close();

                    return content;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the source in a fixed order per language. First come standalone D4D_WCHAR arrays
        /// for Unicode strings, then the pointer table that names those arrays or inlines plain
        /// strings through D4D_DEFSTR. The table of all language tables comes last. Returns the
        /// written text, or null if the file is read-only or anything throws.
        /// </summary>
        static public string StringWriteToSourceFile(string sourceFilePath, string StringPrefix, ArrayList String_id, StringLanguage[] langArray)
        {
            String content;
            FileInfo FI;
            // Declared outside the try so the catch can close a partly written file.
            StreamWriter file = null;

            try
            {
                FI = new FileInfo(sourceFilePath);
                if (FI.IsReadOnly == false)
                {
                    file = new StreamWriter(sourceFilePath);
                    // Collects one D4D_DECLARE_STRING line per language during the loop, because
                    // the table of tables can only be written after every language's arrays.
                    string tableEntries = "";


                    file.Write("/******************************************************************************\n");
                    file.Write("* Includes\n");
                    file.Write("******************************************************************************/\n");
                    file.Write("#include \"d4d.h\"\n");
                    file.Write("#include \"strings.h\"\n\n");

                    // language
                    for (int i = 0; i < langArray.Length; i++)
                    {
                        // string tables
                        file.Write("/*******************************************\n");
                        file.Write("* String tables - " + langArray[i].STRING_Get_Language_Name + "\n");
                        file.Write("********************************************/\n");
                        // This first pass emits only Unicode strings, since C needs their arrays
                        // defined before the pointer table that refers to them.
                        for (int j = 0; j < langArray[i].STRING_Get_CountOfAllString; j++)
                        {
                            // write one-time
                            if (langArray[i].STRING_IsStringUnicode(j))
                            {
                                char[] array = new char[langArray[i].STRING_GetStringFromArray(j).Length];
                                array = langArray[i].STRING_GetStringFromArray(j).ToCharArray();

                                // The array name joins the lower-cased language, the upper-cased
                                // prefix and the id; language "English", prefix "str" and id
                                // "HELLO" give string_english_STR_HELLO. The reference at the
                                // later pointer-table step must build the same name.
                                file.Write("static const D4D_WCHAR string_" + langArray[i].STRING_Get_Language_Name.ToLower() + "_" + StringPrefix.ToUpper() + "_" + String_id[j].ToString() + "[] = {");
                                for (int k = 0; k < array.Length; k++)
                                {
                                    // Each UTF-16 code unit becomes four hex digits; "AB" becomes
                                    // 0x0041, 0x0042, followed by the 0x0000 terminator written
                                    // after the loop.
                                    file.Write("0x" + (String.Format("{0:X4}, ", (ushort)(array[k]))));
                                }
                                // null character
                                file.Write("0x" + (String.Format("{0:X4}", (ushort)(0))));
                                file.Write("};\n");
                            }
                        }
                        // Entries follow index j, so position j in this table matches the "@j"
                        // index defined for the same id in the header.
                        file.Write("static const D4D_WCHAR* strings_" + langArray[i].STRING_Get_Language_Name.ToLower() + "[] = \n");
                        file.Write("{\n");

                        // string table id
                        tableEntries += "    D4D_DECLARE_STRING(STRING_LANG_" + langArray[i].STRING_Get_Language_Name.ToUpper() + ", strings_" + langArray[i].STRING_Get_Language_Name.ToLower() + ")\n";
                        for (int j = 0; j < langArray[i].STRING_Get_CountOfAllString; j++)
                        {
                            // write one-time
                            if (langArray[i].STRING_IsStringUnicode(j) == false)
                            {
                                // Only the last entry omits the trailing comma. Backslashes are
                                // escaped before quotes so the backslashes added for quotes are
                                // not doubled: a"b\c becomes a\"b\\c. Padding to 60 characters
                                // aligns the id comment.
                                if (j == (langArray[i].STRING_Get_CountOfAllString - 1))
                                    file.Write(("    D4D_DEFSTR(\"" + langArray[i].STRING_GetStringFromArray(j).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\") ").PadRight(60) + "// " + StringPrefix + "_" + String_id[j] + "\n");
                                else
                                    file.Write(("    D4D_DEFSTR(\"" + langArray[i].STRING_GetStringFromArray(j).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"),").PadRight(60) + "// " + StringPrefix + "_" + String_id[j] + "\n");
                            }
                            else
                            {
                                char[] array = new char[langArray[i].STRING_GetStringFromArray(j).Length];
                                array = langArray[i].STRING_GetStringFromArray(j).ToCharArray();

                                file.Write("    string_" + langArray[i].STRING_Get_Language_Name.ToLower() + "_" + StringPrefix.ToUpper() + "_" + String_id[j].ToString());
                                // Applies the same rule to Unicode references: only the last entry
                                // has no comma.
                                if (j != (langArray[i].STRING_Get_CountOfAllString - 1))
                                    file.Write(",");
                                file.Write("     // " + StringPrefix + "_" + String_id[j] +"\n");
                            }
                        }
                        file.Write("};\n\n");
                    }


                    // table of string tables
                    file.Write("/*******************************************\n");
                    file.Write("* Table of string tables\n");
                    file.Write("********************************************/\n");
                    // The begin and end macros wrap the accumulated per-language entries, in the
                    // same order as the languages in langArray.
                    file.Write("D4D_DECLARE_STRING_TABLE_BEGIN\n");
                    file.Write(tableEntries);
                    file.Write("D4D_DECLARE_STRING_TABLE_END\n");


                    file.Close();


                    StreamReader reader = new StreamReader(sourceFilePath);
                    content = reader.ReadToEnd();
                    reader.Close();

                    return content;
                }
                else
                {
                    return null;
                }

            }
            catch
            {
                // Closes the writer so its handle is released; whatever was written before the
                // failure stays in the file.
                if (file != null)
                    file.Close();
                return null;
            }
        }
    }
}
