/*
 * Keeps one language's strings, with its name and prefix, in an ArrayList alongside a parallel
 * list of flags that mark a string as Unicode when any character is above 127. Add, replace and
 * delete keep both lists aligned by index and update the string counters together. Any exception
 * inside them, such as a bad index or a null string, is caught and reported as false, or as null
 * from the getter.
 */
using System;

using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Collections;

namespace Image_Converter
{
    public class StringLanguage
    {
        //System Variables
        private string languageName = "";
        /// <summary>
        /// An entry here and the flag at the same index in the next list belong together, so every
        /// insert or removal must touch both lists.
        /// </summary>
        private ArrayList stringsArray = new System.Collections.ArrayList();
        private ArrayList stringsIsUnicodeArray = new System.Collections.ArrayList();
        private int countOfStrings = 0;
        private string prefix = "";

        //Header Variables
        private uint countOfAsciiCharacters = 0;
        private uint countOfUnicodeCharacters = 0;
        /// <summary>
        /// These two counters cover only non-empty strings; an empty string raises countOfStrings
        /// alone, so the two can sum to less than it.
        /// </summary>
        private uint countOfAsciiStrings = 0;
        private uint countOfUnicodeStrings = 0;

        //Public Functions
        public StringLanguage(string Language, string Prefix)
        {
            this.languageName = Language;
            this.prefix = Prefix;

        }

        public string STRING_Get_Prefix
        {
            get { return prefix; }
        }

        public string STRING_Get_Language_Name
        {
            get { return languageName; }
        }

        public UInt32 STRING_Get_CountOfUnicode_Strings
        {
            get { return countOfUnicodeStrings; }
        }

        public UInt32 STRING_Get_CountOfAscii_Strings
        {
            get { return countOfAsciiStrings; }
        }

        public int STRING_Get_CountOfAllString
        {
            get { return countOfStrings; }
        }

        public bool STRING_DeleteStringFromArray(int index)
        {
            try
            {
                // Empty strings were never counted as ASCII or Unicode, so they are removed
                // without touching those counters; an index out of range throws here, before
                // anything changes.
                if (stringsArray[index].ToString() != "")
                {
                    if ((bool)stringsIsUnicodeArray[index])
                    {
                        countOfUnicodeStrings--;
                    }
                    else
                    {
                        countOfAsciiStrings--;
                    }
                }

                stringsArray.RemoveAt(index);
                countOfStrings--;
                stringsIsUnicodeArray.RemoveAt(index);

                return true;

            }
            catch
            {
                return false;
            }
        }

        public bool STRING_AddStringToArray(string newString)
        {
            try
            {
                bool isUnicode = false;
                // Reading Length throws on a null string, so a null is never stored and the method
                // returns false.
                char[] nullCheck = new char[newString.Length];

                if (newString != "")
                {
                    foreach (char c in newString.ToCharArray())
                    {
                        // One character above 127 marks the whole string, e.g. "café" is counted
                        // as Unicode and "cafe" as ASCII.
                        if (c > 127)
                        {
                            isUnicode = true;
                            break;
                        }
                    }

                    if ((isUnicode == true) && (newString != ""))
                    {
                        countOfUnicodeStrings++;
                    }
                    else
                    {
                        countOfAsciiStrings++;
                    }
                }

                stringsArray.Add(newString);
                stringsIsUnicodeArray.Add(isUnicode);
                countOfStrings++;

                return true;

            }
            catch
            {
                return false;
            }
        }

        public bool STRING_ReplaceStringInArray(int index, string newString)
        {
            try
            {

                // A null string throws here, before anything is deleted. Deleting first keeps the
                // counters balanced, and inserting at the same index keeps the entry in its place;
                // an index with no entry to delete is no replace.
                char[] nullCheck = new char[newString.Length];
                if (!STRING_DeleteStringFromArray(index))
                    return false;

                bool isUnicode = false;

                if (newString != "")
                {
                    foreach (char c in newString.ToCharArray())
                    {
                        if (c > 127)
                        {
                            isUnicode = true;
                            break;
                        }
                    }

                    if (isUnicode == true)
                    {
                        countOfUnicodeStrings++;
                    }
                    else
                    {
                        countOfAsciiStrings++;
                    }
                }

                // The deletion shifted later entries down, so inserting at the same index restores
                // the order; replacing the last entry still works because Insert accepts an index
                // equal to the list's count.
                stringsArray.Insert (index,newString);
                stringsIsUnicodeArray.Insert(index,isUnicode);
                countOfStrings++;

                return true;

            }
            catch
            {
                return false;
            }
        }

        public string STRING_GetStringFromArray(int index)
        {
            try
            {
                // An index out of range returns null rather than throwing.
                return stringsArray[index].ToString ();
            }
            catch 
            {
                return null;
            }
        }

        public bool STRING_IsStringInArray(int index)
        {
            try
            {
                // Stored entries are never null, so this is true for any index in range and false
                // otherwise through the catch.
                if (stringsArray[index] != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch 
            {
                return false;
            }
        }

        public bool STRING_IsStringUnicode(int index)
        {
            try
            {
                // An index out of range gives false, the same answer as for an ASCII or empty
                // string.
                return (bool)stringsIsUnicodeArray[index];
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
