/*
 * Shows a font's characters as a grid of cells in a picture box, lets the user pick one with the
 * mouse or the arrow keys, and hands the chosen glyph bitmap to a FontGridControl for editing.
 * drawControl builds a FontCharacter for each character of the current page, finds the largest
 * glyph and, when asked, the blank rows shared by every glyph, then paints all cells into
 * mainBitmap. reDrawControl only lays out the existing objects again for a new width, and the two
 * highlight methods draw the solid selection box and the dashed start-character box on a copy of
 * mainBitmap. Sets of 256 or more characters, and custom strings, are split into pages of up to
 * 256 chosen from comboPageUni, whose handler sets pageOffset and isLastPage before calling
 * drawControl again. The selection state (objIndex, objStartCharIndex, printChar and the box
 * coordinates) is shared by the drawing code and the mouse and key handlers, and grid edits are
 * copied back into CharObjectArray before the selection moves.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Image_Converter
{
    public partial class FontCharactersControl : UserControl
    {
        #region + + + VARIABLES + + +

        /// <summary>
        /// The characters of the set or of the current page. When custom pages are in use,
        /// drawControl and reDrawControl replace it with one slot of customUnicodeStringArray. On
        /// plain paged sets it holds every character, and pageOffset picks the slice.
        /// </summary>
        public char[] controlCharArray;
        /// <summary>
        /// Glyph objects for the cells on show, indexed by cell position. The length is the
        /// character count capped at 256 and is fixed in the constructor; entries are overwritten
        /// page by page.
        /// </summary>
        public FontCharacter[] CharObjectArray;
        /// <summary>
        /// Editor grid that receives the selected glyph. Only the first drawControl creates it, so
        /// page changes reuse it.
        /// </summary>
        public FontGridControl fontGrid;
        /// <summary>
        /// Cell index of the solid selection box. Key and mouse handlers move it, and every full
        /// drawControl resets it to the largest glyph.
        /// </summary>
        private int objIndex = 0;
        /// <summary>
        /// True when the start character's cell lies on the page drawn, so the dashed box is
        /// painted there.
        /// </summary>
        private bool isStartCharOnPage = true;
        /// <summary>
        /// Cell index of the start character chosen by Enter or double click. It is drawn only if
        /// the cell at that index still holds printChar.
        /// </summary>
        public int objStartCharIndex = 0;
        /// <summary>
        /// Top-left corners of the solid and dashed boxes, kept without the strip offset, except
        /// that both highlight methods leave coorYhighlight with the offset added. All four start
        /// at 0.
        /// </summary>
        private int coorXhighlight, coorYhighlight, coorXstartCh, coorYstartCh = 0;
        /// <summary>
        /// Grid image of all cells without boxes. Each highlight call draws on a fresh copy, so
        /// boxes never pile up.
        /// </summary>
        private Bitmap mainBitmap;
        /// <summary>
        /// The getter reports true whenever the strip offset is non-zero. The setter keeps the
        /// offset and the strip panel's visibility in step: 26 pixels and visible, or 0 and hidden.
        /// </summary>
        public bool NeedUnicodePages
        {
            get
            {
                if (unicode_pages_offset_Y == 0)
                    return false;
                else
                    return true;
            }
            set
            {
                if (value == true)
                {
                    unicode_pages_offset_Y = UNICODE_PAGES_OFFSET_Y;
                    panelUniContainer.Visible = true;
                }
                else
                {
                    unicode_pages_offset_Y = 0;
                    panelUniContainer.Visible = false;
                }
            }
        }
        /// <summary>
        /// Vertical space kept at the top of the box for the page combo: UNICODE_PAGES_OFFSET_Y
        /// when paging, else 0. It is added to drawing y and subtracted from mouse y.
        /// </summary>
        private int unicode_pages_offset_Y = 0;
        /// <summary>
        /// Label for the character set, set by CreateFontCharArray or through the GdiCharSet
        /// setter.
        /// </summary>
        private string gdiCharSet = "Western";
        /// <summary>
        /// Number of pages listed in the combo. The combo handler compares the selected index with
        /// it to detect the last page.
        /// </summary>
        public int unicodePagesCount = 0;
        /// <summary>
        /// Number of characters on the last, partial page of a plain paged set, or the length of
        /// the custom page loaded. It is 0 when the set is not paged.
        /// </summary>
        private int unicodePagesCountModulo = 0;
        private string fontEncoding = "UNICODE";
        /// <summary>
        /// Characters the control was created with, or the table picked by CreateFontCharArray;
        /// exposed through UserString.
        /// </summary>
        private string userString = "Galmevan Semiconductor";
        /// <summary>
        /// Set by the combo handler when the last list entry is chosen. Together with a non-zero
        /// modulo, it shortens the page to that many cells.
        /// </summary>
        private bool isLastPage = false;
        public MainForm form = null;
        public bool isUnicode = true;
        /// <summary>
        /// Character chosen as start character. It is kept as a value, so the dashed box reappears
        /// only where this character is drawn at objStartCharIndex.
        /// </summary>
        public char printChar = ' ';
        private int menuIndex = 0;
        /// <summary>
        /// False while glyph objects are being rebuilt and after a failed build. reDrawControl does
        /// nothing until a build has completed.
        /// </summary>
        private bool clientsizeFlag = false;

        /// <summary>
        /// True when the characters came as a custom string split into pages by high byte, rather
        /// than cut into runs of 256.
        /// </summary>
        public bool isUnicodeCustom = false;
        private int baseLine = 0;
        private int charMaxWidth = 0;
        private int charMaxHeight = 0;
        private Font userFont;
        /// <summary>
        /// Set during builds. Proportional means two neighbouring glyph bitmaps differ in width;
        /// non-linear means two neighbouring characters are not consecutive codes.
        /// </summary>
        private bool isProportional = false;
        private bool isNonLinear = false;
        /// <summary>
        /// Whether blank rows common to all glyphs are removed. It is kept so that page changes
        /// from the combo use the same setting.
        /// </summary>
        public bool remVerSpacing = false;
        Size initialSize;
        bool needPages = false;

        /// <summary>
        /// For plain paged sets, the index in controlCharArray of the first character on the
        /// current page, that is 256 times the page number. Both fields are reset to 0 whenever a
        /// custom page is loaded, since each such page is its own array.
        /// </summary>
        ushort pageOffset = 0;
        ushort pageStart = 0;
        /// <summary>
        /// Last width and height handed to drawControl or reDrawControl, reused when the page combo
        /// triggers a redraw.
        /// </summary>
        int clientWidth = 0;
        int clientHeight = 0;

        /// <summary>
        /// One slot per high byte of a character: slot n holds, in order, the custom characters
        /// from n*256 to n*256+255. Unused slots stay null, which is how filled pages are found.
        /// </summary>
        public string[] customUnicodeStringArray = new string[UNICODE_PAGING_CONSTANT];

        /// <summary>
        /// Character tables chosen by the font's GDI character set. In non-Unicode mode, a
        /// character's position in its table plus 32 becomes its code.
        /// </summary>
        const string UNICODE = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7f";
        const string UNICODE_EXTENDED = "  !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7f\x80\x81\x82\x83\x84\x86\x87\x88\x89\x8a\x8b\x8c\x8d\x8e\x8f\x90\x91\x92\x93\x94\x95\x96\x97\x98\x99\x9a\x9b\x9c\x9d\x9e\x9f\xa0¡¢£¤¥¦§¨©ª«¬\xad®¯°±²³´µ¶·¸¹º»¼½¾¿ÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏÐÑÒÓÔÕÖ×ØÙÚÛÜÝÞßàáâãäåæçèéêëìíîïðñòóôõö÷øùúûüýþÿ";
        const string ASCII = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7f";
        const string ASCII_EXTENDED = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7f€\x81‚\x83„…†‡\x88‰Š‹ŚŤŽŹ\x90‘’“”•–—\x98™š›śťžź\xa0ˇ˘Ł¤Ą¦§¨©Ş«¬\xad®Ż°±˛ł´µ¶·¸ąş»Ľ˝ľżŔÁÂĂÄĹĆÇČÉĘËĚÍÎĎĐŃŇÓÔŐÖ×ŘŮÚŰÜÝŢßŕáâăäĺćçčéęëěíîďđńňóôőö÷řůúűüýţ˙";
        const string CENTRAL_EUROPIAN = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7f€\x81‚\x83„…†‡\x88‰Š‹ŚŤŽŹ\x90‘’“”•–—\x98™š›śťžź\xa0ˇ˘Ł¤Ą¦§¨©Ş«¬\xad®Ż°±˛ł´µ¶·¸ąş»Ľ˝ľżŔÁÂĂÄĹĆÇČÉĘËĚÍÎĎĐŃŇÓÔŐÖ×ŘŮÚŰÜÝŢßŕáâăäĺćçčéęëěíîďđńňóôőö÷řůúűüýţ˙";
        const string CYRILLIC = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7fЂЃ‚ѓ„…†‡€‰Љ‹ЊЌЋЏђ‘’“”•–—\x98™љ›њќћџ\xa0ЎўЈ¤Ґ¦§Ё©Є«¬\xad®Ї°±Ііґµ¶·ё№є»јЅѕїАБВГДЕЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯабвгдежзийклмнопрстуфхцчшщъыьэюя";
        const string WESTERN = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7f";
        const string HEBREV = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7f€\x81‚ƒ„…†‡ˆ‰\x8a‹\x8c\x8d\x8e\x8f\x90‘’“”•–—˜™\x9a›\x9c\x9d\x9e\x9f\xa0¡¢£₪¥¦§¨©×«¬\xad®¯°±²³´µ¶·¸¹÷»¼½¾¿ְֱֲֳִֵֶַָֹֺֻּֽ־ֿ׀ׁׂ׃װױײ׳״\xf88d\xf88e\xf88f\xf890\xf891\xf892\xf893אבגדהוזחטיךכלםמןנסעףפץצקרשת\xf894\xf895";
        const string ARABIC = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7f€پ‚ƒ„…†‡ˆ‰ٹ‹Œچژڈگ‘’“”•–—ک™ڑ›œ\u200c\u200dں\xa0،¢£¤¥¦§¨©ھ«¬\xad®¯°±²³´µ¶·¸¹؛»¼½¾؟ہءآأؤإئابةتثجحخدذرزسشصض×طظعغـفقكàلâمنهوçèéêëىيîïًٌٍَôُِ÷ّùْûüے";
        const string GREEK = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7f€\x81‚ƒ„…†‡\x88‰\x8a‹\x8c\x8d\x8e\x8f\x90‘’“”•–—\x98™\x9a›\x9c\x9d\x9e\x9f\xa0΅Ά£¤¥¦§¨©\xf8f9«¬\xad®―°±²³΄µ¶·ΈΉΊ»Ό½ΎΏΐΑΒΓΔΕΖΗΘΙΚΛΜΝΞΟΠΡ\xf8faΣΤΥΦΧΨΩΪΫάέήίΰαβγδεζηθικλμνξοπρςστυφχψωϊϋόύώ\xf8fb";
        const string TURKISH = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7f€\x81‚ƒ„…†‡ˆ‰Š‹Œ\x8d\x8e\x8f\x90‘’“”•–—˜™š›œ\u009d\u009eŸ\xa0¡¢£¤¥¦§¨©ª«¬\xad®¯°±²³´µ¶·¸¹º»¼½¾¿ÀÁÂÃÄÅÆÇÈÉÊËÌÍÎÏĞÑÒÓÔÕÖ×ØÙÚÛÜİŞßàáâãäåæçèéêëìíîïğñòóôõö÷øùúûüışÿ";
        const string BALTIC = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7f€\x81‚\x83„…†‡\x88‰\x8a‹\x8c¨ˇ¸\x90‘’“”•–—\x98™\x9a›\x9c¯˛\x9f\xa0\xf8fc¢£¤\xf8fd¦§Ø©Ŗ«¬\xad®Æ°±²³´µ¶·ø¹ŗ»¼½¾æĄĮĀĆÄÅĘĒČÉŹĖĢĶĪĻŠŃŅÓŌÕÖ×ŲŁŚŪÜŻŽßąįāćäåęēčéźėģķīļšńņóōõö÷ųłśūüżž˙";
        const string THAI = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7f€\x81\x82\x83\x84…\x86\x87\x88\x89\x8a\x8b\x8c\x8d\x8e\x8f\x90‘’“”•–—\x98\x99\x9a\x9b\x9c\x9d\x9e\x9f\xa0กขฃคฅฆงจฉชซฌญฎฏฐฑฒณดตถทธนบปผฝพฟภมยรฤลฦวศษสหฬอฮฯะัาำิีึืฺุู\xf8c1\xf8c2\xf8c3\xf8c4฿เแโใไๅๆ็่้๊๋์ํ๎๏๐๑๒๓๔๕๖๗๘๙๚๛\xf8c5\xf8c6\xf8c7\xf8c8";
        const string VIETNAMESE = " !\"#$%&'()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\\]^_`abcdefghijklmnopqrstuvwxyz{|}~\x7f€\x81‚\x83„…†‡\x88‰Š‹ŚŤŽŹ\x90‘’“”•–—\x98™š›śťžź\xa0ˇ˘Ł¤Ą¦§¨©Ş«¬\xad®Ż°±˛ł´µ¶·¸ąş»Ľ˝ľżŔÁÂĂÄĹĆÇČÉĘËĚÍÎĎĐŃŇÓÔŐÖ×ŘŮÚŰÜÝŢßŕáâăäĺćçčéęëěíîďđńňóôőö÷řůúűüýţ˙";

        /// <summary>
        /// Nominal cell size in pixels. Mouse and key handlers map positions to indices with it,
        /// and the highlight boxes are drawn at this size.
        /// </summary>
        const int WIDTH_OF_CELL = 40;
        const int HEIGHT_OF_CELL = 50;
        /// <summary>
        /// Height of the page-combo strip kept free above the grid.
        /// </summary>
        const int UNICODE_PAGES_OFFSET_Y = 26;
        /// <summary>
        /// Page size in characters, and also the number of page slots, one per high byte of a char.
        /// </summary>
        const int UNICODE_PAGING_CONSTANT = 256;
        #endregion

        //===============================================================================

        #region + + + CONSTRUCTIONS/DESTRUCTIONS + + +
        public FontCharactersControl(int Width, int Height, Font font, string customStr, bool mode, bool remSpacing, bool customString)
        {
            // The designer controls must exist before drawControl touches CharactersBox and the
            // strip panel.
            InitializeComponent();

            isUnicode = mode;
            userFont = font;

            // Without a custom string, the table for mode 0 is used; CreateFontCharArray also sets
            // userString and clears gdiCharSet.
            if (customStr == null)
                controlCharArray = CreateFontCharArray(0);
            else
            {
                controlCharArray = customStr.ToCharArray();
                userString = customStr;
            }
            // Capacity is one page at most: a set of 600 characters gets 256 slots, and a set of
            // 96 gets 96.
            if (controlCharArray.Length >= UNICODE_PAGING_CONSTANT)
                CharObjectArray = new FontCharacter[UNICODE_PAGING_CONSTANT];
            else
                CharObjectArray = new FontCharacter[controlCharArray.Length];
            isUnicodeCustom = false;

            // Custom strings are grouped by high byte before the first draw, which then loads the
            // lowest filled group.
            if (customString)
            {
                isUnicodeCustom = true;
                CreateFontCustomCharArray(controlCharArray);
            }

            remVerSpacing = remSpacing;

            initialSize.Width = Width;
            initialSize.Height = Height;

            // With objStartCharIndex at 0, the dashed box appears on cell 0 when that cell holds
            // this character.
            printChar = controlCharArray[0];
            // newPage false means a full first draw, which also fills the page combo and creates
            // fontGrid.
            drawControl(Width, Height, remVerSpacing, false, false);

            //==================================================================
            CharactersBox.MouseEnter += CharactersBox_MouseEnter;
            CharactersBox.MouseLeave += CharactersBox_MouseLeave;
            CharactersBox.MouseClick += CharactersBox_MouseClick;
            CharactersBox.MouseDoubleClick += CharactersBox_MouseDoubleClick;
            CharactersBox.PreviewKeyDown += CharactersBox_PreviewKeyDown;

        }

        //================================================================================
        public int CharMaxWidth
        {
            get
            {
                return charMaxWidth;
            }
        }

        public int CharMaxHeight
        {
            get
            {
                return charMaxHeight;
            }
        }


        public int BaseLine
        {
            get
            {
                return baseLine;
            }
        }

        public Font UserFont
        {
            get
            {
                return userFont;
            }
        }

        public string GdiCharSet
        {
            get
            {
                return gdiCharSet;
            }
            set
            {
                gdiCharSet = value;
            }
        }

        public string FontEncoding
        {
            get
            {
                return fontEncoding;
            }
        }

        public string UserString
        {
            get
            {
                return userString;
            }
        }

        public bool IsUnicode
        {
            get
            {
                return isUnicode;
            }
            set
            {
                isUnicode = value;
            }
        }

        public char PrintChar
        {
            get
            {
                return printChar;
            }
        }

        public bool IsProportional
        {
            get
            {
                return isProportional;
            }
        }

        public bool IsNonLinear
        {
            get
            {
                return isNonLinear;
            }
        }
        #endregion

        //===============================================================================

        #region + + + CONTROL CHARACTERS ARRAY CREATION + + +
        private char[] CreateFontCharArray(byte mode)
        {
            char[] textCharArray = null;
            // Picks a table by GDI character set code and, as side effects, sets userString to
            // that table and gdiCharSet to its label. Code 0 gives the plain table with an empty
            // label; unlisted codes give the plain table labelled Western.
            switch (mode)
            {
                case 0://GdiCharSet.ANSI:
                    textCharArray = ASCII.ToCharArray();
                    userString = ASCII;
                    gdiCharSet = "";
                    break;
                default:
                    textCharArray = ASCII.ToCharArray();
                    userString = ASCII;
                    gdiCharSet = "Western";
                    break;
                case 177://GdiCharSet.HEBREW:
                    textCharArray = HEBREV.ToCharArray();
                    userString = HEBREV;
                    gdiCharSet = "Hebrev";
                    break;
                case 178:////GdiCharSet.ARABIC:
                    textCharArray = ARABIC.ToCharArray();
                    userString = ARABIC;
                    gdiCharSet = "Arabic";
                    break;
                case 161:////GdiCharSet.GREEK:
                    textCharArray = GREEK.ToCharArray();
                    userString = GREEK;
                    gdiCharSet = "Greek";
                    break;
                case 162:////GdiCharSet.TURKISH:
                    textCharArray = TURKISH.ToCharArray();
                    userString = TURKISH;
                    gdiCharSet = "Turkish";
                    break;
                case 163:////GdiCharSet.VIETNAMESE:
                    // Here code 163 takes ASCII_EXTENDED, as 238 does; GetAllCharactersString maps
                    // 163 to the VIETNAMESE table.
                    textCharArray = ASCII_EXTENDED.ToCharArray();
                    userString = ASCII_EXTENDED;
                    gdiCharSet = "Vietnamese";
                    break;
                case 204://GdiCharSet.RUSSIAN:
                    textCharArray = CYRILLIC.ToCharArray();
                    userString = CYRILLIC;
                    gdiCharSet = "Cyrillic";
                    break;
                case 238://GdiCharSet.EASTEUROPE:
                    textCharArray = ASCII_EXTENDED.ToCharArray();
                    userString = ASCII_EXTENDED;
                    gdiCharSet = "Central Europian";
                    break;
                case 186://GdiCharSet.BALTIC:
                    textCharArray = BALTIC.ToCharArray();
                    userString = BALTIC;
                    gdiCharSet = "Baltic";
                    break;
                case 222://GdiCharSet.THAI:
                    textCharArray = THAI.ToCharArray();
                    userString = THAI;
                    gdiCharSet = "Thai";
                    break;
            }
            return textCharArray;
        }

        //===============================================================================
        /// <summary>
        /// Splits the characters into the custom page slots: slot c >> 8 gets the characters of
        /// that Unicode page, in the order given.
        /// </summary>
        private void CreateFontCustomCharArray(char[] chars)
        {
            // Adding a char to a null slot yields a one-character string, so slots need no setup.
            // c >> 8 is at most 255, so it always falls inside the 256 slots; 'A' goes to slot 0
            // and U+0416 to slot 4.
            foreach (char c in chars)
                customUnicodeStringArray[c >> 8] += c;
        }

        //===============================================================================
        internal string GetAllCharactersString(byte mode)
        {
            string charString = null;
            // Returns only the table, with no side effects, for the code lookup in non-Unicode
            // mode. Code 0 and unlisted codes both give the plain table; callers pass
            // userFont.GdiCharSet.
            switch (mode)
            {
                case 0://GdiCharSet.ANSI:
                default:
                    charString = ASCII;
                    break;
                case 177://GdiCharSet.HEBREW:
                    charString = HEBREV;
                    break;
                case 178:////GdiCharSet.ARABIC:
                    charString = ARABIC;
                    break;
                case 161:////GdiCharSet.GREEK:
                    charString = GREEK;
                    break;
                case 162:////GdiCharSet.TURKISH:
                    charString = TURKISH;
                    break;
                case 163:////GdiCharSet.VIETNAMESE:
                    charString = VIETNAMESE;
                    break;
                case 204://GdiCharSet.RUSSIAN:
                    charString = CYRILLIC;
                    break;
                case 238://GdiCharSet.EASTEUROPE:
                    charString = ASCII_EXTENDED;
                    break;
                case 186://GdiCharSet.BALTIC:
                    charString = BALTIC;
                    break;
                case 222://GdiCharSet.THAI:
                    charString = THAI;
                    break;
            }
            return charString;
        }
        #endregion

        //=================================================================================

        #region + + + DRAW CHARACTERS CONTROL + + +
        public void refreshObjects(int index, bool removeVerSpacing)
        {
            // Rebuilds the glyph objects for custom page slot index without drawing them. Any
            // error ends in the message box, with clientsizeFlag left false.
            try
            {
                char charValue;
                uint offset = 0;
                int controlCharArrayLength = 0;
                ushort bitmapIndex = 0;
                int maxObjSize = 0;
                ushort charIndex = 0;
                string allEncodingCharString = null;
                uint totalLength = 0;
                int minRemWidth = 100;
                int minRemHeight = 100;
                Size size = new Size();

                // Cleared for the rebuild, so reDrawControl skips while the objects are half
                // replaced.
                clientsizeFlag = false;

                isProportional = false;
                isNonLinear = false;

                // Only non-Unicode mode needs the table, to turn each character into its
                // position-based code.
                if (!isUnicode)
                    allEncodingCharString = GetAllCharactersString(userFont.GdiCharSet);

                // A null slot throws here and ends in the error box. The whole slot becomes the
                // page, read from position 0.
                controlCharArray = customUnicodeStringArray[index].ToCharArray();
                controlCharArrayLength = controlCharArray.Length;
                pageStart = pageOffset = 0;

                // The page length doubles as the cell limit the mouse handlers use on custom
                // pages.
                unicodePagesCountModulo = controlCharArray.Length;
                // Clears every slot, so no glyph from a longer earlier page remains.
                for (int i = 0; i < CharObjectArray.Length; i++)
                {
                    CharObjectArray[i] = null;
                }

                bitmapIndex = 0;
                for (offset = pageStart; offset < controlCharArrayLength + pageOffset; offset++)
                {
                    charValue = controlCharArray[offset];

                    if (isUnicode)
                    {
                        // Unicode glyphs get code 0. RemVerSpacing measures the blank rows at
                        // bottom and top, and the minima over all glyphs are kept, so only rows
                        // blank in every glyph are removed.
                        CharObjectArray[bitmapIndex++] = new FontCharacter(userFont, charValue, 0);

                        if (removeVerSpacing)
                        {
                            size = RemVerSpacing(CharObjectArray[bitmapIndex - 1].CharBitmap);
                            if (size.Width < minRemWidth)
                                minRemWidth = size.Width;
                            if (size.Height < minRemHeight)
                                minRemHeight = size.Height;
                        }
                    }
                    else
                    {
                        // The code is the table position plus 32, masked to 16 bits. The first
                        // table entry gives 32, and a character missing from the table (IndexOf
                        // returns -1) gives 31.
                        charIndex = (ushort)((allEncodingCharString.IndexOf(charValue) +
                            32) & 0xFFFF);
                        CharObjectArray[bitmapIndex++] = new FontCharacter(userFont,
                            charValue, charIndex);

                        if (removeVerSpacing)
                        {
                            size = RemVerSpacing(CharObjectArray[bitmapIndex - 1].CharBitmap);
                            if (size.Width < minRemWidth)
                                minRemWidth = size.Width;
                            if (size.Height < minRemHeight)
                                minRemHeight = size.Height;
                        }
                    }
                    totalLength += (uint)(CharObjectArray[bitmapIndex - 1].
                        CharBitmap.Width);
                    // The largest bitmap by SizeOfCharBitmap wins, and ties keep the earlier one.
                    // The parameter index is reused to hold its position.
                    if (maxObjSize < (CharObjectArray[bitmapIndex - 1].
                        SizeOfCharBitmap))
                    {
                        maxObjSize = (CharObjectArray[bitmapIndex - 1].
                        SizeOfCharBitmap);
                        index = bitmapIndex - 1;
                    }

                    // Each glyph is compared with the one before it. Any width difference marks
                    // the font proportional, and any gap in character values marks it non-linear:
                    // 'A', 'B', 'D' is non-linear at 'D'.
                    if (bitmapIndex > 1)
                    {
                        if (CharObjectArray[bitmapIndex - 2].CharBitmap.Width !=
                            CharObjectArray[bitmapIndex - 1].CharBitmap.Width)
                            isProportional = true;

                        if (CharObjectArray[bitmapIndex - 2].charVal !=
                            CharObjectArray[bitmapIndex - 1].charVal - 1)
                            isNonLinear = true;
                    }
                }
                // Cell metrics come from the largest glyph.
                charMaxHeight = CharObjectArray[index].CharBitmap.Height;
                charMaxWidth = CharObjectArray[index].CharBitmap.Width;

                // A second pass rebuilds every glyph with the shared trim, because the trim sizes
                // are known only after the first pass.
                if (removeVerSpacing)
                {
                    size.Height = minRemHeight;
                    size.Width = minRemWidth;
                    // The height loses the blank rows cut at the top (Height) and at the bottom
                    // (Width): a 30-row glyph with 4 and 3 gives 23.
                    charMaxHeight -= (size.Height + size.Width);

                    bitmapIndex = 0;
                    for (offset = pageOffset; offset < controlCharArrayLength + pageOffset;
                        offset++)
                    {
                        charValue = controlCharArray[offset];
                        if (isUnicode)
                        {
                            CharObjectArray[offset] = new FontCharacter(userFont, charValue,
                                0, size);
                        }
                        else
                        {
                            charIndex = (ushort)((allEncodingCharString.IndexOf(charValue) +
                                32) & 0xFFFF);
                            CharObjectArray[offset] = new FontCharacter(userFont,
                                charValue, charIndex, size);
                        }
                        bitmapIndex++;
                    }
                }
                // Selection moves to the largest glyph.
                objIndex = index;
                clientsizeFlag = true;
            }
            catch
            {
                MessageBox.Show("Cannot import font!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //===============================================================================
        public void drawControl(int width, int height, bool removeVerSpacing, bool newPage,
            bool lastCustomPage)
        {
            // Builds glyph objects for the current page, sizes the control, paints the grid and
            // marks the selection. newPage false is the first draw, which fills the combo and
            // creates fontGrid; true is a page change from the combo.
            try
            {
                char charValue;
                uint offset = 0;
                int controlCharArrayLength = 0;
                ushort bitmapIndex = 0;
                int maxObjSize = 0;
                int maxObjIndex = 0;
                int pageCount = 0;
                ushort charIndex = 0;
                string allEncodingCharString = null;
                uint totalLength = 0;
                int minRemWidth = 100;
                int minRemHeight = 100;
                int idx = 0;
                // Same rebuild guard as in refreshObjects.
                clientsizeFlag = false;

                Size size = new Size();
                // Stored so that redraws triggered by the combo use the same size.
                clientWidth = width;
                clientHeight = height;

                if (!isUnicode)
                    allEncodingCharString = GetAllCharactersString(userFont.GdiCharSet);

                // Whole cells per row: 393 pixels give 9.
                int objsInWidth = width / WIDTH_OF_CELL;
                {
                    // Paging applies to sets of 256 or more characters and to every custom string.
                    if (controlCharArray.Length >= UNICODE_PAGING_CONSTANT || isUnicodeCustom)
                    {
                        unicode_pages_offset_Y = UNICODE_PAGES_OFFSET_Y;
                        needPages = true;
                        panelUniContainer.Visible = true;

                        // A full page of 256, or the remainder when the last page is chosen.
                        controlCharArrayLength = UNICODE_PAGING_CONSTANT;
                        if (isLastPage && unicodePagesCountModulo > 0)
                            controlCharArrayLength = unicodePagesCountModulo;

                        if (!newPage)
                        {
                            if (isUnicodeCustom)
                            {
                                // Finds the first non-null slot, the lowest page with characters,
                                // and shows it.
                                for (idx = 0; customUnicodeStringArray[idx] == null; idx++) ;
                                controlCharArray = customUnicodeStringArray[idx].ToCharArray();
                                controlCharArrayLength = controlCharArray.Length;
                                unicodePagesCountModulo = controlCharArray.Length;
                            }
                            else
                            {
                                // pageCount is the number of pages, a partial last page included,
                                // and the modulo is the size of that partial page. For 600
                                // characters that gives 3 pages, the last with 88.
                                pageCount = controlCharArray.Length / UNICODE_PAGING_CONSTANT;
                                unicodePagesCountModulo = controlCharArray.Length %
                                    UNICODE_PAGING_CONSTANT;
                                if (unicodePagesCountModulo > 0)
                                    pageCount++;
                                unicodePagesCount = pageCount;
                            }
                            // For custom sets pageCount stays 0, because the combo filler counts
                            // filled slots itself.
                            AddIntemsToComboPageUni(pageCount, controlCharArray[0]);
                        }
                        else
                        {
                            if (isUnicodeCustom)
                            {
                                int pagenum = 0;
                                // This equals SelectedIndex + 1, because the combo handler set
                                // pageOffset to SelectedIndex * 256.
                                int selectedPage = (pageOffset / UNICODE_PAGING_CONSTANT) + 1;

                                // Walks the slots counting the filled ones; the slot where the
                                // count reaches selectedPage is the one listed at that combo
                                // position. With slots 0, 4 and 30 filled, combo index 1 gives
                                // slot 4.
                                for (bitmapIndex = 0; bitmapIndex < UNICODE_PAGING_CONSTANT;
                                    bitmapIndex++)
                                {
                                    if (customUnicodeStringArray[bitmapIndex] != null)
                                        pagenum++;

                                    if (pagenum == selectedPage)
                                        break;
                                }

                                controlCharArray = customUnicodeStringArray[bitmapIndex].
                                    ToCharArray();
                                controlCharArrayLength = controlCharArray.Length;
                                // Custom pages are separate arrays, so reading starts at 0.
                                pageStart = pageOffset = 0;
                                unicodePagesCountModulo = controlCharArray.Length;
                            }
                        }
                    }
                    else
                    {
                        unicode_pages_offset_Y = 0;
                        needPages = false;
                        panelUniContainer.Visible = false;
                        // Unpaged sets show every character, since CharObjectArray is sized to the
                        // whole set.
                        controlCharArrayLength = CharObjectArray.Length;
                        unicodePagesCount = 0;
                        unicodePagesCountModulo = 0;
                    }
                }

                // Rows are rounded up: 100 cells at 9 per row give 11 full rows plus one, so 12
                // rows, and the control becomes 360 by 600 pixels, plus the strip when paged.
                int objsInHeight = controlCharArrayLength / objsInWidth;
                if (objsInWidth * objsInHeight != controlCharArrayLength)
                    objsInHeight++;

                this.Size = new Size(objsInWidth * WIDTH_OF_CELL,
                    objsInHeight * HEIGHT_OF_CELL + unicode_pages_offset_Y);

                bitmapIndex = 0;
                // Reads characters from pageOffset up to pageOffset + length into cells from 0.
                // For the last combo page of a 600-character set, that is positions 512 to 599, 88
                // cells.
                for (offset = pageStart; offset < controlCharArrayLength + pageOffset;
                    offset++)
                {
                    charValue = controlCharArray[offset];
                    if (isUnicode)
                    {
                        CharObjectArray[bitmapIndex++] = new FontCharacter(userFont, charValue, 0);

                        if (removeVerSpacing)
                        {
                            size = RemVerSpacing(CharObjectArray[bitmapIndex - 1].CharBitmap);
                            if (size.Width < minRemWidth)
                                minRemWidth = size.Width;
                            if (size.Height < minRemHeight)
                                minRemHeight = size.Height;
                        }
                    }
                    else
                    {
                        charIndex = (ushort)((allEncodingCharString.IndexOf(charValue) +
                            32) & 0xFFFF);
                        CharObjectArray[bitmapIndex++] = new FontCharacter(userFont,
                            charValue, charIndex);
                        if (removeVerSpacing)
                        {
                            size = RemVerSpacing(CharObjectArray[bitmapIndex - 1].CharBitmap);
                            if (size.Width < minRemWidth)
                                minRemWidth = size.Width;
                            if (size.Height < minRemHeight)
                                minRemHeight = size.Height;
                        }
                    }
                    totalLength += (uint)(CharObjectArray[bitmapIndex - 1].
                        CharBitmap.Width);
                    if (maxObjSize < (CharObjectArray[bitmapIndex - 1].
                        SizeOfCharBitmap))
                    {
                        maxObjSize = (CharObjectArray[bitmapIndex - 1].
                        SizeOfCharBitmap);
                        maxObjIndex = bitmapIndex - 1;
                    }

                    if (bitmapIndex > 1)
                    {
                        if (CharObjectArray[bitmapIndex - 2].CharBitmap.Width !=
                            CharObjectArray[bitmapIndex - 1].CharBitmap.Width)
                            isProportional = true;

                        if (CharObjectArray[bitmapIndex - 2].charVal !=
                            CharObjectArray[bitmapIndex - 1].charVal - 1)
                            isNonLinear = true;
                    }
                }
                // As in refreshObjects, the cell metrics come from the largest glyph found.
                charMaxHeight = CharObjectArray[maxObjIndex].CharBitmap.Height;
                charMaxWidth = CharObjectArray[maxObjIndex].CharBitmap.Width;

                if (removeVerSpacing)
                {
                    size.Height = minRemHeight;
                    size.Width = minRemWidth;
                    // Same trim arithmetic as in refreshObjects. The rebuilt glyphs all use the
                    // shared minima.
                    charMaxHeight -= (size.Height + size.Width);

                    bitmapIndex = 0;
                    for (offset = pageOffset; offset < controlCharArrayLength + pageOffset;
                        offset++)
                    {
                        charValue = controlCharArray[offset];
                        if (isUnicode)
                        {
                            CharObjectArray[bitmapIndex] = new FontCharacter(userFont, charValue,
                                0, size);
                        }
                        else
                        {
                            charIndex = (ushort)((allEncodingCharString.IndexOf(charValue) +
                                32) & 0xFFFF);
                            CharObjectArray[bitmapIndex] = new FontCharacter(userFont,
                                charValue, charIndex, size);
                        }
                        bitmapIndex++;
                    }
                }

                // Only the first draw creates the editor grid, from the largest glyph and the
                // baseline that setBaseLine finds with the trim sizes.
                if (!newPage)
                {
                    fontGrid = new FontGridControl(CharObjectArray[maxObjIndex].CharBitmap,
                        setBaseLine(size));
                }
                // Every full draw moves the solid selection to the largest glyph.
                objIndex = maxObjIndex;

                //==================================================================
                // draw the font os the char objects display area

                if (mainBitmap != null)
                    mainBitmap.Dispose();
                // CharactersBox is docked to fill the control, so after the Size change above it
                // spans the grid. The old mainBitmap is disposed first.
                mainBitmap = new Bitmap(CharactersBox.Width, CharactersBox.Height);
                Graphics charGraphics = Graphics.FromImage(mainBitmap);

                isStartCharOnPage = false;
                int coordX = 0;
                int coordY = unicode_pages_offset_Y;

                // Cells are laid out by each ControlBitmap's size. x advances by its width, and
                // once x reaches objsInWidth * 40 the row ends and y moves down by that cell's
                // height. y starts below the strip.
                for (int i = 0; i < controlCharArrayLength; i++)
                {
                    charGraphics.DrawImage(CharObjectArray[i].ControlBitmap, coordX, coordY,
                        CharObjectArray[i].ControlBitmap.Width,
                        CharObjectArray[i].ControlBitmap.Height);

                    // Stores the selected and start cells in strip-free coordinates for
                    // highlightCharCell and the key handler.
                    if (i == objIndex)
                    {
                        coorXhighlight = coordX;
                        coorYhighlight = coordY - unicode_pages_offset_Y;
                    }

                    // The dashed box needs both the index and the character to match, so on
                    // another page it shows only if that slot also holds printChar.
                    if ((i == objStartCharIndex) && (CharObjectArray[i].charVal == printChar))
                    {
                        coorXstartCh = coordX;
                        coorYstartCh = coordY - unicode_pages_offset_Y;
                        isStartCharOnPage = true;
                    }
                    coordX += CharObjectArray[i].ControlBitmap.Width;

                    if (coordX >= objsInWidth * WIDTH_OF_CELL)
                    {
                        coordX = 0;
                        coordY += CharObjectArray[i].ControlBitmap.Height;
                    }
                }
                charGraphics.Dispose();

                // highlightCharCell already sets the image; this assignment puts back the same
                // bitmap.
                CharactersBox.Image = highlightCharCell(coorXhighlight, coorYhighlight, isStartCharOnPage);
                clientsizeFlag = true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Cannot import font!" + e.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //===============================================================================
        public void reDrawControl(int width, int height)
        {
            // Lays out the existing glyph objects again for a new width, without rebuilding them.
            // It is skipped until a build has finished.
            try
            {
                if (clientsizeFlag)
                {
                    int controlCharArrayLength = 0;
                    uint bitmapIndex = 0;
                    int objsInWidth = width / WIDTH_OF_CELL;
                    clientWidth = width;
                    clientHeight = height;

                    {
                        // Same paging decision as in drawControl, but the pages are not recounted
                        // and the combo is left as it is.
                        if (controlCharArray.Length >= UNICODE_PAGING_CONSTANT || isUnicodeCustom)
                        {
                            unicode_pages_offset_Y = UNICODE_PAGES_OFFSET_Y;
                            needPages = true;
                            panelUniContainer.Visible = true;

                            controlCharArrayLength = UNICODE_PAGING_CONSTANT;
                            if (isLastPage && unicodePagesCountModulo > 0)
                                controlCharArrayLength = unicodePagesCountModulo;
                            if (isUnicodeCustom)
                            {
                                uint pagenum = 0;
                                // Uses the combo's own selection, treating no selection (-1) as
                                // the first page.
                                int selectedPage = Math.Max(comboPageUni.SelectedIndex, 0) + 1;

                                // The p-th filled slot holds page p, the one on show (the first
                                // while none is chosen). The search stops at slot 254; when it runs
                                // out there, slot 255 is the last page.
                                for (bitmapIndex = 0; bitmapIndex < 255; bitmapIndex++)
                                {
                                    if (customUnicodeStringArray[bitmapIndex] != null)
                                        pagenum++;

                                    if (pagenum == selectedPage)
                                        break;
                                }
                                controlCharArray = customUnicodeStringArray[bitmapIndex].
                                    ToCharArray();
                                controlCharArrayLength = controlCharArray.Length;
                                // The loaded array only sets the cell count; the glyphs already in
                                // CharObjectArray are reused.
                                pageStart = pageOffset = 0;
                            }
                        }
                        else
                        {
                            unicode_pages_offset_Y = 0;
                            needPages = false;
                            panelUniContainer.Visible = false;
                            controlCharArrayLength = CharObjectArray.Length;
                        }
                    }

                    int objsInHeight = controlCharArrayLength / objsInWidth;
                    if (objsInWidth * objsInHeight != controlCharArrayLength)
                        objsInHeight++;

                    this.Size = new Size(objsInWidth * WIDTH_OF_CELL,
                        objsInHeight * HEIGHT_OF_CELL + unicode_pages_offset_Y);

                    //==================================================================
                    // draw the font os the char objects display area

                    if (mainBitmap != null)
                        mainBitmap.Dispose();
                    mainBitmap = new Bitmap(CharactersBox.Width, CharactersBox.Height);
                    Graphics charGraphics = Graphics.FromImage(mainBitmap);

                    isStartCharOnPage = false;
                    int coordX = 0;
                    int coordY = unicode_pages_offset_Y;

                    // Same layout rules as in drawControl. Selection and start cell keep their
                    // indices, and only their coordinates are updated.
                    for (bitmapIndex = 0;
                        bitmapIndex < controlCharArrayLength; bitmapIndex++)
                    {
                        charGraphics.DrawImage(
                            CharObjectArray[bitmapIndex].ControlBitmap, coordX, coordY,
                            CharObjectArray[bitmapIndex].ControlBitmap.Width,
                            CharObjectArray[bitmapIndex].ControlBitmap.Height);

                        if (bitmapIndex == objIndex)
                        {
                            coorXhighlight = coordX;
                            coorYhighlight = coordY - unicode_pages_offset_Y;
                        }

                        if ((bitmapIndex == objStartCharIndex) && (
                            CharObjectArray[bitmapIndex].charVal == printChar))
                        {
                            coorXstartCh = coordX;
                            coorYstartCh = coordY - unicode_pages_offset_Y;
                            isStartCharOnPage = true;
                        }
                        coordX += CharObjectArray[bitmapIndex].ControlBitmap.Width;

                        if (coordX >= objsInWidth * WIDTH_OF_CELL)
                        {
                            coordX = 0;
                            coordY += CharObjectArray[bitmapIndex].ControlBitmap.Height;
                        }
                    }
                    charGraphics.Dispose();

                    CharactersBox.Image = highlightCharCell(coorXhighlight, coorYhighlight, isStartCharOnPage);
                }
            }
            catch
            {
                MessageBox.Show("Cannot import font!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //===============================================================================
        private Bitmap highlightCharCell(int corX, int corY, bool isStartCharOnPage)
        {
            coorXhighlight = corX;
            // Stored coordinates exclude the combo strip; it is added back here for drawing, so
            // coorYhighlight holds screen y afterwards. The key handler subtracts it again.
            coorYhighlight = corY + unicode_pages_offset_Y;
            // The box is drawn on a copy, so mainBitmap stays clean for the next highlight.
            Bitmap charBitmap = new Bitmap(mainBitmap);
            Graphics charBitmapGraphics = Graphics.FromImage(charBitmap);
            Pen charPen = new Pen(Color.Black, 3);

            charBitmapGraphics.DrawRectangle(charPen, coorXhighlight, coorYhighlight,
                WIDTH_OF_CELL - 1, HEIGHT_OF_CELL - 1);
            charBitmapGraphics.DrawLine(charPen, coorXhighlight, coorYhighlight + HEIGHT_OF_CELL - 15,
                coorXhighlight + WIDTH_OF_CELL, coorYhighlight + HEIGHT_OF_CELL - 15);

            // Dashed box at the start cell, its stored y also shifted down by the strip height.
            if (isStartCharOnPage)
            {
                charPen.Dispose();
                charPen = new Pen(Color.Black, 3);
                charPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                charBitmapGraphics.DrawRectangle(charPen, coorXstartCh, coorYstartCh +
                    unicode_pages_offset_Y, WIDTH_OF_CELL - 1, HEIGHT_OF_CELL - 1);
                charBitmapGraphics.DrawLine(charPen, coorXstartCh, coorYstartCh +
                    HEIGHT_OF_CELL - 15 + unicode_pages_offset_Y, coorXstartCh +
                    WIDTH_OF_CELL, coorYstartCh + HEIGHT_OF_CELL - 15 + unicode_pages_offset_Y);
            }
            charPen.Dispose();
            charBitmapGraphics.Dispose();
            // The new image is put on show here, so the one it replaces can be released.
            Image shown = CharactersBox.Image;
            CharactersBox.Image = charBitmap;
            if (shown != null)
                shown.Dispose();
            return charBitmap;
        }

        //===============================================================================
        private Bitmap highlightStartCharCell(int corX, int corY)
        {
            // Draws only the dashed start box. It also overwrites the solid selection coordinates
            // with the start cell, with y shifted down by the strip.
            coorXhighlight = corX;
            coorYhighlight = corY + unicode_pages_offset_Y;
            Bitmap charBitmap = new Bitmap(mainBitmap);
            Graphics charBitmapGraphics = Graphics.FromImage(charBitmap);

            Pen charPen = new Pen(Color.Black, 3);
            charPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            charBitmapGraphics.DrawRectangle(charPen, coorXhighlight, coorYhighlight,
                WIDTH_OF_CELL - 1, HEIGHT_OF_CELL - 1);
            charBitmapGraphics.DrawLine(charPen, coorXhighlight, coorYhighlight + HEIGHT_OF_CELL - 15,
                coorXhighlight + WIDTH_OF_CELL, coorYhighlight + HEIGHT_OF_CELL - 15);

            charPen.Dispose();
            charBitmapGraphics.Dispose();
            // The new image is put on show here, so the one it replaces can be released.
            Image shown = CharactersBox.Image;
            CharactersBox.Image = charBitmap;
            if (shown != null)
                shown.Dispose();
            return charBitmap;
        }

        //================================================================================
        private Boolean IsProportionalFont()
        {
            // Returns true without looking at the font; IsProportional is the flag set during
            // builds.
            return true;
        }

        //================================================================================
        public int setBaseLine(Size corr)
        {
            // Measures a rendered capital I, whose lowest inked row marks where glyphs sit.
            FontCharacter ch = new FontCharacter(userFont, 'I', 0);
            FontGridControl bitmapData = new FontGridControl(ch.CharBitmap);
            int sum = 0;
            // Scans rows from the bottom up to row 1. A row whose values sum to the bitmap width
            // counts as blank, so the first other row is the lowest with ink.
            for (int j = (ch.CharBitmap.Height - 1); j > 0; j--)
            {
                for (int i = 0; i < (ch.CharBitmap.Width); i++)
                {
                    sum += bitmapData.bitmapArray[i, j];
                }

                if (sum != (ch.CharBitmap.Width))
                {
                    // The baseline counts rows from the top through that row: lowest ink at row 15
                    // of a 20-row bitmap gives 16. If every scanned row is blank, baseLine keeps
                    // its previous value.
                    baseLine = j + 1;
                    break;
                }
                sum = 0;
            }

            // corr comes from RemVerSpacing minima: Width is the empty rows at the bottom and
            // Height the empty rows at the top. With no trimming, the raw baseline is returned;
            // otherwise the baseline is moved up by the top trim.
            if ((corr.Width == 0) && (corr.Height == 0))
                return baseLine;
            else if (corr.Width == corr.Height)
            {
                baseLine = baseLine - corr.Height;
                return baseLine;
            }
            else
            {
                baseLine = baseLine - corr.Height;
                return baseLine;
            }
        }

        //================================================================================
        public Size RemVerSpacing(Bitmap bmp)
        {
            // Returns two counts packed into a Size: Width is the number of blank rows at the
            // bottom and Height the number at the top.
            Size retSize = new Size();
            FontGridControl bitmapData = new FontGridControl(bmp);
            int sum = 0;
            // The bottom scan stops at the first inked row or at row 1. A 20-row bitmap inked down
            // to row 16 gives 20 - 17 = 3.
            for (int j = (bmp.Height - 1); j > 0; j--)
            {
                for (int i = 0; i < bmp.Width; i++)
                {
                    sum += bitmapData.bitmapArray[i, j];
                }

                if (sum != (bmp.Width) || j == 1)
                {
                    retSize.Width = (bmp.Height) - (j + 1);
                    break;
                }
                sum = 0;
            }

            sum = 0;
            // The top scan stops at the first inked row or at the last row, so ink starting at row
            // 4 gives 4. A fully blank bitmap gives Height - 2 bottom rows and Height - 1 top
            // rows.
            for (int j = 0; j < bmp.Height; j++)
            {
                for (int i = 0; i < bmp.Width; i++)
                {
                    sum += bitmapData.bitmapArray[i, j];
                }

                if (sum != bmp.Width || j == bmp.Height - 1)
                {
                    retSize.Height = j;
                    break;
                }
                sum = 0;
            }
            return retSize;
        }

        //================================================================================
        public void StoreEditedBitmap()
        {
            // Copies the grid's bitmap back into the selected glyph, only while editing is
            // enabled. new Bitmap makes a separate copy, so later grid edits do not change the
            // stored glyph. It must run before objIndex moves, or the edits land on the new cell.
            if (fontGrid.EnableEditting)
            {
                CharObjectArray[objIndex].CharBitmap = new Bitmap(fontGrid.FontBitmap);
            }
        }

        //===============================================================================
        public void StoreEditedBitmap(int index)
        {
            // Same, for a given cell. The key handler passes the index held before the key moved
            // the selection.
            if (fontGrid.EnableEditting)
            {
                CharObjectArray[index].CharBitmap = new Bitmap(fontGrid.FontBitmap);
            }
        }
        #endregion

        //===============================================================================

        #region + + + EVENT METHODS + + +
        public void CharactersBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Starts from the solid box. coorYhighlight holds screen y after a highlight call, so
            // the strip height is removed here.
            int coordX = coorXhighlight;
            int coordY = coorYhighlight - unicode_pages_offset_Y;
            int previous = objIndex;

            // Right moves one cell, wrapping to the start of the next row when the next cell would
            // pass the right edge.
            if ((e.KeyCode == Keys.Right) && (objIndex < CharObjectArray.Length - 1))
            {
                objIndex++;
                coordX += WIDTH_OF_CELL;
                if (coordX > (CharactersBox.Width - WIDTH_OF_CELL))
                {
                    coordX = 0;
                    coordY += HEIGHT_OF_CELL;
                }
            }

            // Left mirrors Right, wrapping to the last column of the row above.
            if ((e.KeyCode == Keys.Left) && (objIndex > 0))
            {
                objIndex--;
                coordX -= WIDTH_OF_CELL;
                if (coordX < 0)
                {
                    coordX = CharactersBox.Width - WIDTH_OF_CELL;
                    coordY -= HEIGHT_OF_CELL;
                }
            }

            // Up moves one row and maps the position back to an index with the fixed cell size:
            // column x / 40 plus row times columns per row. (y - 5 + 50) / 50 equals y / 50 for
            // row tops, so y 100 gives 145 / 50 = 2. At index 0 nothing moves.
            if ((e.KeyCode == Keys.Up))
            {
                int tmpObjIndex = objIndex;
                if ((objIndex <= CharObjectArray.Length - 1) && objIndex > 0)
                {
                    coordY -= HEIGHT_OF_CELL;
                    if (coordY < 0)
                    {
                        coordY = 0;
                    }
                    objIndex = coordX / WIDTH_OF_CELL +
                        ((coordY - 5 + HEIGHT_OF_CELL) / HEIGHT_OF_CELL)
                        * (CharactersBox.Width / WIDTH_OF_CELL);
                }
                else
                {
                    objIndex = tmpObjIndex;
                }
            }

            // Down moves one row, clamped to the last row. If the resulting index lies past the
            // glyph array, the old index is kept, and y is stepped back a row when it had been
            // clamped.
            if ((e.KeyCode == Keys.Down))
            {
                int tmpObjIndex = objIndex;
                if ((objIndex < (CharObjectArray.Length - 1)) && (objIndex >= 0))
                {
                    coordY += HEIGHT_OF_CELL;

                    if (coordY > CharactersBox.Height - HEIGHT_OF_CELL)
                    {
                        coordY = CharactersBox.Height - HEIGHT_OF_CELL;
                    }

                    objIndex = coordX / WIDTH_OF_CELL + ((coordY - 5 + HEIGHT_OF_CELL) /
                        HEIGHT_OF_CELL) * (CharactersBox.Width / WIDTH_OF_CELL);

                    if (objIndex > (CharObjectArray.Length - 1))
                    {
                        objIndex = tmpObjIndex;
                        if (coordY == CharactersBox.Height - HEIGHT_OF_CELL)
                        {
                            coordY -= HEIGHT_OF_CELL;
                        }
                    }
                }
                else
                {
                    objIndex = tmpObjIndex;
                }
            }

            // Enter makes the selected cell the start character: the grid is loaded, the dashed
            // box drawn, and printChar and objStartCharIndex recorded.
            if (e.KeyCode == Keys.Return)
            {
                if (objIndex < CharObjectArray.Length)
                {
                    fontGrid.SetData(
                        CharObjectArray[objIndex].CharBitmap);

                    coorXstartCh = coordX;
                    coorYstartCh = coordY;
                    CharactersBox.Image = highlightStartCharCell(coorXstartCh, coorYstartCh);
                    printChar = CharObjectArray[objIndex].charVal;
                    objStartCharIndex = objIndex;
                    isStartCharOnPage = true;
                }
            }
            else
                try
                {
                    // Any other key first stores edits into the cell selected before the key,
                    // except for Delete. It then loads the new cell and draws the dashed box, and
                    // highlightCharCell redraws from mainBitmap with both boxes, disposing the
                    // first image. Errors here are ignored.
                    if (e.KeyCode != Keys.Delete)
                        StoreEditedBitmap(previous);

                    if (objIndex < CharObjectArray.Length)
                    {
                        fontGrid.SetData(
                            CharObjectArray[objIndex].CharBitmap);
                        CharactersBox.Image = highlightStartCharCell(coorXstartCh, coorYstartCh);

                        CharactersBox.Image = highlightCharCell(coordX, coordY, isStartCharOnPage);
                    }
                }
                catch
                {
                }
            // Forces the box to repaint now.
            CharactersBox.Update();
            CharactersBox.FindForm();
        }

        //================================================================================
        private void CharactersBox_MouseEnter(object sender, EventArgs e)
        {
            // Taking focus on hover lets arrow keys reach PreviewKeyDown without a click.
            CharactersBox.Cursor = Cursors.Hand;
            CharactersBox.Focus();
        }

        //================================================================================
        private void CharactersBox_MouseLeave(object sender, EventArgs e)
        {
            CharactersBox.Cursor = Cursors.Hand;
        }

        //================================================================================
        private void CharactersBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Saves the edits of the cell selected so far. Windows Forms raises MouseClick
                // before MouseDoubleClick, so the click handler has already handled this cell.
                StoreEditedBitmap();
                int _y = e.Y - unicode_pages_offset_Y;
                // Cell index from the click, with box width / 40 columns. In a 360-pixel box there
                // are 9, and a click at x 95, 120 pixels below the strip, is column 2, row 2,
                // index 20.
                int arrIndex = e.X / WIDTH_OF_CELL + (_y / HEIGHT_OF_CELL) *
                    (CharactersBox.Width / WIDTH_OF_CELL);

                // Full pages of a plain set allow any index inside CharObjectArray. The last
                // partial page and custom pages allow only the unicodePagesCountModulo cells
                // shown.
                if (((!isLastPage) || (unicodePagesCountModulo == 0)) && (!isUnicodeCustom))
                {
                    if (arrIndex < CharObjectArray.Length)
                    {
                        fontGrid.SetData(CharObjectArray[arrIndex].CharBitmap);
                        // The dashed box snaps to the cell's corner; objIndex is not changed here.
                        coorXstartCh = e.X / WIDTH_OF_CELL * WIDTH_OF_CELL;
                        coorYstartCh = (_y / HEIGHT_OF_CELL) * HEIGHT_OF_CELL;
                        CharactersBox.Image = highlightStartCharCell(coorXstartCh, coorYstartCh);
                        printChar = CharObjectArray[arrIndex].charVal;
                        objStartCharIndex = arrIndex;
                        isStartCharOnPage = true;
                    }
                }
                else
                {
                    if (arrIndex < unicodePagesCountModulo)
                    {
                        fontGrid.SetData(CharObjectArray[arrIndex].CharBitmap);
                        coorXstartCh = e.X / WIDTH_OF_CELL * WIDTH_OF_CELL;
                        coorYstartCh = (_y / HEIGHT_OF_CELL) * HEIGHT_OF_CELL;
                        CharactersBox.Image = highlightStartCharCell(coorXstartCh, coorYstartCh);
                        printChar = CharObjectArray[arrIndex].charVal;
                        objStartCharIndex = arrIndex;
                        isStartCharOnPage = true;
                    }
                }
            }
            catch
            {
            }
        }

        //================================================================================
        public void CharactersBox_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Edits go to the previous cell before objIndex changes below.
                StoreEditedBitmap();
                int _y = e.Y - unicode_pages_offset_Y;
                int arrIndex = e.X / WIDTH_OF_CELL + (_y /
                    HEIGHT_OF_CELL) * (CharactersBox.Width / WIDTH_OF_CELL);

                if (((!isLastPage) || (unicodePagesCountModulo == 0)) && (!isUnicodeCustom))
                {
                    if (arrIndex < CharObjectArray.Length)
                    {
                        fontGrid.SetData(CharObjectArray[arrIndex].CharBitmap);
                        // The box is drawn at the cell corner in strip-free y. objIndex follows,
                        // so the next save and key move use this cell.
                        CharactersBox.Image = highlightCharCell(e.X / WIDTH_OF_CELL *
                            WIDTH_OF_CELL, (_y / HEIGHT_OF_CELL) * HEIGHT_OF_CELL,
                            isStartCharOnPage);
                        objIndex = arrIndex;
                    }
                }
                else
                {
                    if (arrIndex < unicodePagesCountModulo)
                    {
                        fontGrid.SetData(CharObjectArray[arrIndex].CharBitmap);
                        CharactersBox.Image = highlightCharCell(e.X / WIDTH_OF_CELL *
                            WIDTH_OF_CELL, (_y / HEIGHT_OF_CELL) * HEIGHT_OF_CELL,
                            isStartCharOnPage);
                        objIndex = arrIndex;
                    }
                }
            }
            catch
            {
            }
            // Keeps keyboard focus for arrow navigation after the click.
            CharactersBox.Focus();
        }

        //================================================================================
        private void comboPageUni_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            char firsChar = controlCharArray[0];

            // For plain sets this is the start of the page in controlCharArray: index 2 gives 512.
            // For custom sets, drawControl turns it back into the list position.
            pageOffset = (ushort)(comboPageUni.SelectedIndex * UNICODE_PAGING_CONSTANT);
            pageStart = pageOffset;

            // The last list entry marks the last page, so drawControl shortens it to
            // unicodePagesCountModulo cells when that is non-zero.
            if (comboPageUni.SelectedIndex == unicodePagesCount - 1)
            {
                isLastPage = true;
            }
            else
            {
                isLastPage = false;
            }
            // newPage true keeps the combo items and fontGrid, and the stored client size is
            // reused.
            drawControl(clientWidth, clientHeight, remVerSpacing, true, isLastPage);

            this.Cursor = Cursors.Default;
        }

        //================================================================================
        private bool AddIntemsToComboPageUni(int count, char startChar)
        {
            try
            {
                // The list is rebuilt from scratch each time.
                comboPageUni.Items.Clear();
                if (isUnicodeCustom)
                {
                    // Custom sets list each filled slot, labelled with its slot number, and count
                    // it into unicodePagesCount, which this branch only increases. Filled slots 0
                    // and 4 give "Page 0" and "Page 4".
                    for (ushort counter = 0; counter < UNICODE_PAGING_CONSTANT; counter++)
                    {
                        if (customUnicodeStringArray[counter] != null)
                        {
                            comboPageUni.Items.Add("Page " + counter.ToString());
                            unicodePagesCount++;
                        }
                    }
                    return true;
                }
                else
                {
                    // Plain sets list count entries numbered from startChar / 255, so a set
                    // starting below 255 reads Page 0, Page 1 and so on.
                    UInt16 index = (UInt16)(startChar / 255);
                    for (ushort counter = 0; counter < count; counter++)
                    {
                        comboPageUni.Items.Add("Page " + (counter + index).ToString());
                    }
                    return true;
                }
            }
            catch
            {
                // A failure keeps whatever items were already added and returns false.
                return false;
            }
        }
        #endregion
    }
}
