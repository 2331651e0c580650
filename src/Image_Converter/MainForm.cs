/*
 * Keeps up to MAX_FOTOS pictures, each a BitmapConv stored in images and paired with a tab page,
 * and lets the user pick a conversion mode and rotate, flip, resize, zoom, restore or reload the
 * selected picture. Every handler finds the selected picture by reading the Tag of
 * infoTab.SelectedTab as an index into images, so that Tag must hold the picture's index. The
 * rotate, flip and resize handlers change myImage, show it in pBox at its own size, then call
 * EditImage on the picture. The two Replace methods remove a picture's declarations from the
 * user's .c and .h text by reading the whole file, cutting matching lines and blocks from the
 * string, writing it back and showing the result in the text boxes.
 */
using Drawing2D = System.Drawing.Drawing2D;

namespace Image_Converter
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using System.IO;
    using System.Drawing;
    using Image_Converter.Properties;
    
    public partial class MainForm : Form
    {
        #region data_form_app
        /// <summary>
        /// Shared default settings; the constructor reads folder paths and type choices from it.
        /// </summary>
        private Properties.Settings DataSettings = Properties.Settings.Default;
        private Properties.Resources ImageFontResource = new Properties.Resources();
        /// <summary>
        /// The last size text written by the other box's aspect-ratio update. A Leave handler skips
        /// its update when the box still holds that text. For example, leaving the width box fills
        /// in the height and stores it here, so leaving the height box next does not recompute the
        /// width.
        /// </summary>
        private string old_width = "";
        private string old_height = "";

        #region file_path
        /// <summary>
        /// Parallel arrays indexed by a tab's Tag value, with room for MAX_FOTOS pictures.
        /// </summary>
        public TabPage[] tabPage = new TabPage[MAX_FOTOS];
        public BitmapConv[] images = new BitmapConv[MAX_FOTOS];          
        private ArrayList prevCsearch = new ArrayList();
        private ArrayList prevHsearch = new ArrayList();
        private ArrayList prevHfile = new ArrayList();
        private ArrayList prevCfile = new ArrayList();
        private ArrayList prevFontCsearch = new ArrayList();
        private ArrayList prevFontHsearch = new ArrayList();
        private ArrayList prevFontHfile = new ArrayList();
        private ArrayList prevFontCfile = new ArrayList();
        private ArrayList prevStringHfile = new ArrayList();
        private ArrayList prevStringCfile = new ArrayList();
       
        //Watcher FontCreator
        private FileSystemWatcher fontHwatch = new FileSystemWatcher(); //Watcher for changes in hfile in FontCreator
        private FileSystemWatcher fontCwatch = new FileSystemWatcher(); //Watcher for changes in cfile in FontCreator
        //Watcher ImageConverter
        private FileSystemWatcher imageHwatch = new FileSystemWatcher(); //Watcher for changes in hfile in ImageConverter
        private FileSystemWatcher imageCwatch = new FileSystemWatcher(); //Watcher for changes in cfile in ImageConverter
        //Watcher StringTable
        private FileSystemWatcher stringHwatch = new FileSystemWatcher(); //Watcher for changes in hfile in StringTable
        private FileSystemWatcher stringCwatch = new FileSystemWatcher(); //Watcher for changes in cfile in StringTable
        #endregion

        #region SaveLoad        
        /// <summary>
        /// Starts as the working directory at startup; the constructor builds the font preview file
        /// paths from it.
        /// </summary>
        private string pathView = Environment.CurrentDirectory;
        #endregion

        #region form_state
        /// <summary>
        /// Largest width or height in px an image may be resized to; zooming stops at 3 times this.
        /// </summary>
        private const int MAX_SIZE = 2048;
        /// <summary>
        /// Sets the length of the tabPage and images arrays, so a picture index must be below 50.
        /// </summary>
        private const int MAX_FOTOS = 50;
        /// <summary>
        /// First line of a saved string table (.d4d) file.
        /// </summary>
        private const string EGUI_REV = "1.0";

        private int undoRedoIndex = 0;
        private int undoRedoFontIndex = 0;
        // Undo/redo button states kept while the image editors show the preview files.
        private bool undoState = false;
        private bool redoState = false;
        // True while the mouse is over the image view, so the wheel zooms.
        private bool wheelResize = false;
        private bool turnOnEvents = true;
        // Mirrors checkWriteInFiles: true writes into the user's .c/.h files.
        private bool FileView = false;

        private SimplePaletteQuantizer.Quantizers.IColorQuantizer activeQuantizer;
        private List<SimplePaletteQuantizer.Quantizers.IColorQuantizer> quantizerList;
        private Image gifImage;
        private int projectedGifSize;
        private SettingsForm settingsForm;
        // Selects the tab of the picture being converted, run through Invoke (set in the constructor).
        private TabClick imgIndexDelegate;

        // Set once the user's .h and .c files are chosen; both set enables writing into them.
        private bool imageHfile = false;
        private bool imageCfile = false;
        private bool fontHfile = false;
        private bool fontCfile = false;
        private bool stringHfile = false;
        private bool stringCfile = false;

        // Positions of the last match of each find box.
        private int findCposs = 0;
        private int findHposs = 0;
        private int findFontCposs = 0;
        private int findFontHposs = 0;

        private FontCharactersControl charPanel;
        private bool isUnicodeText = false;
        private bool isCustomString = false;
        // Output folder for binary font files; null until a folder is chosen.
        private string binaryFolderFontPath;

        /// <summary>
        /// Starts as an empty array rather than null.
        /// </summary>
        private StringLanguage[] langArray = new StringLanguage[0];
        private int maxCountOfStrings = 0;
        private string eGUI_revision;

        // Cross-thread updates of the path and file views.
        private delegate void UpdatePathTextBoxCallback(TextBox textBox, string text);
        private delegate void UpdateRichTextBoxCallback(RichTextBox textBox, string text);
        #endregion
        #endregion
        public MainForm()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            DisableObj();

            #region init_fileDialog_fields           
            // Each dialog is created here and opens in the folder stored in settings; the font and
            // string dialogs reuse cFile_path.
            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = DataSettings.image_path;

            cFileDialogS = new SaveFileDialog();
            cFileDialogS.InitialDirectory = DataSettings.cFile_path;

            hFileDialogS = new SaveFileDialog();
            hFileDialogS.InitialDirectory = DataSettings.hFile_path;

            cFileDialogO = new OpenFileDialog();
            cFileDialogO.InitialDirectory = DataSettings.cFile_path;

            hFileDialogO = new OpenFileDialog();
            hFileDialogO.InitialDirectory = DataSettings.hFile_path;

            FontFileDialogS = new SaveFileDialog();
            FontFileDialogS.InitialDirectory = DataSettings.cFile_path;

            FontFileDialogO = new OpenFileDialog();
            FontFileDialogO.InitialDirectory = DataSettings.cFile_path;

            StringFileDialogS = new SaveFileDialog();
            StringFileDialogS.InitialDirectory = DataSettings.cFile_path;

            StringFileDialogO = new OpenFileDialog();
            StringFileDialogO.InitialDirectory = DataSettings.cFile_path;

            saveFileDialog = new SaveFileDialog();
            #endregion
            // The wheel is handled on panImage, which the MouseEnter handlers focus so that it
            // receives wheel messages.
            panImage.MouseWheel += panImage_MouseWheel;
            // Raising OnTabClickEvent and invoking imgIndexDelegate both end in
            // UpdateTabPageTabClickEvent.
            this.OnTabClickEvent += this.UpdateTabPageTabClickEvent;
            imgIndexDelegate = this.UpdateTabPageTabClickEvent;

            changeDataVarImage(DataSettings.bit8_type, DataSettings.bit16_type);
            changeDataVarFont(DataSettings.bit8_type_font, DataSettings.bit16_type_font);

            //FontCreator
            fontToText.SourceFileViewPath = pathView + "\\FileName.c";
            fontToText.HeaderFileViewPath = pathView + "\\FileName.h";

            picFontSettings.SizeMode = PictureBoxSizeMode.CenterImage;           
            picFontSettings.Image = Properties.Resources.fLogo;
        }
        #region TABPAGES NAVIGACE OD PICTUREBOX
        private ArrayList String_id = new ArrayList();
        public FontTextOutput fontToText = new FontTextOutput();
        private FontUnicodeSelectionControl unicodeSelection = new FontUnicodeSelectionControl();

        public delegate void TabClick(object sender);
        /// <summary>
        /// The custom accessors add and remove handlers on tabClick, so subscribing here is the
        /// same as subscribing to that delegate.
        /// </summary>
        public event TabClick OnTabClickEvent
        {
            add { tabClick += value; }
            remove { tabClick -= value; }
        }

        /// <summary>
        /// sender carries a picture index as a boxed number. It is used both as the tab position
        /// and as the picture index, so the two must match. getConversionParam runs for that index
        /// only while checkSetForAll is unchecked, so with the box checked the current control
        /// values stay as they are. tabNavigation then runs last.
        /// </summary>
        public void UpdateTabPageTabClickEvent(object sender)
        {
            infoTab.SelectedIndex = Convert.ToInt16(sender);
            if (!checkSetForAll.Checked)
                getConversionParam(Convert.ToInt16(sender));
            tabNavigation();
        }
       #endregion        
        #region control_tab_images

        /// <summary>
        /// Runs tabNavigation after a mouse click on the tab strip.
        /// </summary>
        private void infoTab_Click(object sender, EventArgs e)
        {       
            tabNavigation();
        }
        /// <summary>
        /// Runs tabNavigation after a key release as well, so a tab change made with the keyboard
        /// is handled too.
        /// </summary>
        private void infoTab_KeyUp(object sender, KeyEventArgs e)
        {
            tabNavigation();
        }
        /// <summary>
        /// Stores the chosen mode on the selected picture and then shows or hides the controls that
        /// fit it. The switch maps combo positions 0 to 3 onto modes. The branches below compare
        /// the combo position with the enum values directly, so the item order and the enum
        /// numbering must agree.
        /// </summary>
        private void com_ConvMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nopage = Convert.ToInt16(infoTab.SelectedTab.Tag);         
            int convMode = com_ConvMode.SelectedIndex;
     
            switch (convMode)
            {
                case 0: // 16 bit RGB565
                    images[nopage].convertMode = (int)BitmapConv.ConvMode.RGB565;
                    break;
                case 1: //8bit 332
                    images[nopage].convertMode = (int)BitmapConv.ConvMode.RGB332;
                    break;
                case 2: // monochrom
                    images[nopage].convertMode = (int)BitmapConv.ConvMode.MONOCHROM;
                    break;
                case 3: //indexed
                    images[nopage].convertMode = (int)BitmapConv.ConvMode.INDEXED;
                    break;    
            }

            // Copies the current write-into-files choice onto the picture together with its mode.
            images[nopage].fileView = FileView;

            if (convMode == (int)BitmapConv.ConvMode.MONOCHROM) //monochrome
            {
                // Monochrome turns on the threshold slider and its boxes, and hides the
                // colour-mode and palette controls.
                com_OutDataRep.SelectedIndex = 0;
                comMonochrom.Visible = true;
                comb_colorMode.Visible = false;
                com_PixTabType.Enabled = false;
                com_paletteMode.Visible = false;
                trTreshold.Enabled = true;
                tBoxMon.Enabled = true;
                textMon.Enabled = true;
                tSet_pixPerByte.Enabled = false;
                listColors.Visible = false;
                but_colorFirst.Enabled = false;
                but_colorSecond.Enabled = false;
                but_colorFirst.Visible = false;
                but_colorSecond.Visible = false;
            }
            else if (convMode == (int)BitmapConv.ConvMode.INDEXED) //indexed
            {
                // Indexed mode shows the colour list and palette combo and fixes the pixel table
                // type at index 1 with its combo disabled.
                com_OutDataRep.SelectedIndex = 0;
                listColors.Visible = true;
                listColors.Enabled = true;
                com_paletteMode.Visible = true;                
                com_PixTabType.SelectedIndex = 1;
                com_PixTabType.Enabled = false;
                comb_colorMode.Visible = false;
                comMonochrom.Visible = false;
                trTreshold.Enabled = false;
                tBoxMon.Enabled = false;
                textMon.Enabled = false;
                tSet_pixPerByte.Enabled = false;  
            }
            else //RGB
            {
                // For RGB, colour-mode index 2 selects output representation 0; any other index
                // selects 1.
                if (comb_colorMode.SelectedIndex == 2)
                    com_OutDataRep.SelectedIndex = 0;
                else
                    com_OutDataRep.SelectedIndex = 1;
                comb_colorMode.Visible = true;
                listColors.Visible = false;
                com_PixTabType.Enabled = false;
                comMonochrom.Visible = false;
                com_paletteMode.Visible = false;
                trTreshold.Enabled = false;
                tBoxMon.Enabled = false;
                textMon.Enabled = false;
                tSet_pixPerByte.Enabled = false;
                but_colorFirst.Enabled = false;
                but_colorSecond.Enabled = false;
                trTreshold.Enabled = false;
                tBoxMon.Enabled = false;
                textMon.Enabled = false;
                but_colorFirst.Visible = false;
                but_colorSecond.Visible = false;
            }
        }
        #endregion        
        #region local_file_opening
        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            LoadImages(false); //false --> don't drop images
        }
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadImages(false); //false --> don't drop images
        }
        private void tbut_addImage_Click(object sender, EventArgs e)
        {
            LoadImages(true); //true --> drop previous images
        }
        #endregion
        #region tool_click_rotation
        private void cutToolStripButton_Click(object sender, EventArgs e)
        {
            DeletePage();
        }
        /// <summary>
        /// Rotate270 turns the picture 90 degrees counter-clockwise and swaps its sides, for
        /// example 200x100 to 100x200. pBox is resized to match, and the size boxes are refreshed
        /// with the new values.
        /// </summary>
        private void rotateLEftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CenterImage shows the picture at its own pixel size and undoes any wheel zoom.
            pBox.SizeMode = PictureBoxSizeMode.CenterImage;
            int aktual_index = Convert.ToInt16(infoTab.SelectedTab.Tag);

            images[aktual_index].myImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
            pBox.Height = images[aktual_index].myImage.Height;
            pBox.Width = images[aktual_index].myImage.Width;
            pBox.Image = images[aktual_index].myImage;

            tInf_fwidth.Text = pBox.Width.ToString();
            tInf_fheight.Text = pBox.Height.ToString();
            images[aktual_index].EditImage();
        }
        private void flipVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pBox.SizeMode = PictureBoxSizeMode.CenterImage;
            int aktual_index = Convert.ToInt16(infoTab.SelectedTab.Tag);

            // libgdiplus ignores a flip-only RotateFlip on a bitmap that has been drawn (pBox draws
            // the shown picture, new Bitmap(image) draws its copy), so a fresh Clone is flipped.
            images[aktual_index].myImage = (Bitmap)images[aktual_index].myImage.Clone();
            // Rotate180FlipX gives the same result as a flip about the horizontal axis, which
            // turns the picture upside down. The size does not change, so the size boxes are left
            // alone.
            images[aktual_index].myImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            pBox.Height = images[aktual_index].myImage.Height;
            pBox.Width = images[aktual_index].myImage.Width;
            pBox.Image = images[aktual_index].myImage;

            images[aktual_index].EditImage();
        }
        private void flipHorizontal_Click(object sender, EventArgs e)
        {
            pBox.SizeMode = PictureBoxSizeMode.CenterImage;
            int aktual_index = Convert.ToInt16(infoTab.SelectedTab.Tag);

            images[aktual_index].myImage = (Bitmap)images[aktual_index].myImage.Clone();  // a fresh Clone, as above
            // Mirrors left to right; as with the vertical flip, the size boxes stay as they are.
            images[aktual_index].myImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
            pBox.Height = images[aktual_index].myImage.Height;
            pBox.Width = images[aktual_index].myImage.Width;
            pBox.Image = images[aktual_index].myImage;

            images[aktual_index].EditImage();
        }
        private void turnRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pBox.SizeMode = PictureBoxSizeMode.CenterImage;
            int aktual_index = Convert.ToInt16(infoTab.SelectedTab.Tag);

            // Rotate90 turns clockwise and swaps width and height, so the size boxes are
            // refreshed.
            images[aktual_index].myImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
            pBox.Height = images[aktual_index].myImage.Height;
            pBox.Width = images[aktual_index].myImage.Width;
            pBox.Image = images[aktual_index].myImage;

            tInf_fwidth.Text = pBox.Width.ToString();
            tInf_fheight.Text = pBox.Height.ToString();
            images[aktual_index].EditImage();
        }
        /// <summary>
        /// Resets pBox to the picture's own size after wheel zooming without changing the picture
        /// itself.
        /// </summary>
        private void restZoom_Click(object sender, EventArgs e)
        {
            int aktual_index = Convert.ToInt16(infoTab.SelectedTab.Tag);

            pBox.Width = images[aktual_index].myImage.Width;
            pBox.Height = images[aktual_index].myImage.Height;
            pBox.SizeMode = PictureBoxSizeMode.CenterImage;
            pBox.Image = images[aktual_index].myImage;

        }
        #endregion
        #region tool_change_size
        /// <summary>
        /// Redraws the picture at the size typed in the boxes. For example, 400x300 with 200 and
        /// 150 entered becomes 200x150 through bicubic scaling. Both sides must lie in 5..MAX_SIZE
        /// inclusive, so 4 is rejected and 2048 is accepted. On rejection or a non-numeric width,
        /// the boxes go back to the current size.
        /// </summary>
        private void butchangeSize_Click(object sender, EventArgs e)
        {
            int aktual_index = Convert.ToInt16(infoTab.SelectedTab.Tag);
            // Only the width is checked as an integer here. A height that is not a number makes
            // Convert.ToInt32 throw.
            if (IsInteger(tInf_fwidth.Text))
            {
                int newWidth = 0, newHeight = 0;
                pBox.SizeMode = PictureBoxSizeMode.CenterImage;
                newWidth = Convert.ToInt32(tInf_fwidth.Text);
                newHeight = Convert.ToInt32(tInf_fheight.Text);
                if (newHeight <= MAX_SIZE && newHeight >= 5 && newWidth <= MAX_SIZE && newWidth >= 5)
                {
                    // A new Bitmap uses 32-bit ARGB and starts transparent, so the drawn picture
                    // covers the whole area.
                    Bitmap newImg = new Bitmap(newWidth, newHeight);
                    Graphics gph = Graphics.FromImage(newImg);
                    gph.InterpolationMode = Drawing2D.InterpolationMode.HighQualityBicubic;
                    gph.CompositingQuality = Drawing2D.CompositingQuality.HighQuality;
                    gph.SmoothingMode = Drawing2D.SmoothingMode.HighQuality;
                    gph.DrawImage(images[aktual_index].myImage, 0, 0, newWidth, newHeight);

                    // The image is copied before the Graphics object is disposed, and the copy
                    // becomes the current image; the drawn bitmap is then released.
                    images[aktual_index].myImage = new Bitmap(newImg);
                    gph.Dispose();
                    newImg.Dispose();

                    tInf_fwidth.Text = newWidth.ToString();
                    tInf_fheight.Text = newHeight.ToString();

                    pBox.Image = images[aktual_index].myImage;
                    pBox.Width = images[aktual_index].myImage.Width;
                    pBox.Height = images[aktual_index].myImage.Height;
                    images[aktual_index].EditImage();
                }
                else
                {
                    // Leaves the picture unchanged and only puts the current size back into the
                    // boxes.
                    MessageBox.Show("Resolution of the image must be between <" + 5.ToString() + "-" + MAX_SIZE.ToString() + "> px.");
                    tInf_fwidth.Text = images[aktual_index].myImage.Width.ToString();
                    tInf_fheight.Text = images[aktual_index].myImage.Height.ToString();
                }
            }
            else
            {
                tInf_fheight.Text = images[aktual_index].myImage.Height.ToString();
                tInf_fwidth.Text = images[aktual_index].myImage.Width.ToString();
            }
        }
        /// <summary>
        /// Enter runs the resize. Moving focus to the button first lets this box's Leave handler
        /// apply the aspect ratio before the resize reads both boxes.
        /// </summary>
        private void tInf_fwidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == "\r") //Enter
            {
                butchangeSize.Focus();
                butchangeSize_Click(sender, e);
            }
        }
        private void tInf_fheight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == "\r") //Enter
            {
                butchangeSize.Focus();
                butchangeSize_Click(sender, e);
            }
        }
        /// <summary>
        /// While checkRatio is on, the height is derived from the new width. The ratio is rounded
        /// to two decimals and the product is truncated: for a 640x480 picture, width 320 gives 0.5
        /// and height 240, but width 100 gives 0.15625, rounded to 0.16, so 76.8 becomes 76 rather
        /// than the exact 75.
        /// </summary>
        private void tInf_fwidth_Leave(object sender, EventArgs e)
        {
            int aktual_index = Convert.ToInt16(infoTab.SelectedTab.Tag);
            if (IsInteger(tInf_fwidth.Text))
            {
                if (checkRatio.Checked && old_width != tInf_fwidth.Text)
                {
                    double old_Wratio, txt_W;
                    int height_ratio;
                    // Held as a double so the division below is not integer division.
                    txt_W = Convert.ToInt32(tInf_fwidth.Text);
                    old_Wratio = Math.Round((txt_W / images[aktual_index].myImage.Width), 2);
                    height_ratio = (int)(old_Wratio * images[aktual_index].myImage.Height);
                    tInf_fheight.Text = height_ratio.ToString();
                    // Recorded so that leaving the height box next does not recompute the width
                    // from this derived value.
                    old_height = tInf_fheight.Text;
                }
            }
            else
            {
                tInf_fheight.Text = images[aktual_index].myImage.Height.ToString();
                tInf_fwidth.Text = images[aktual_index].myImage.Width.ToString();
            }
        }
        /// <summary>
        /// The counterpart of the width handler: the width is derived from the new height with the
        /// same two-decimal ratio and truncation, for example 480 to 240 on a 640x480 picture gives
        /// width 320.
        /// </summary>
        private void tInf_fheight_Leave(object sender, EventArgs e)
        {
            int aktual_index = Convert.ToInt16(infoTab.SelectedTab.Tag);           
            if (IsInteger(tInf_fheight.Text))
            {
                if (checkRatio.Checked && old_height != tInf_fheight.Text)
                {
                    double old_Hratio, txt_H;
                    int width_ratio;
                    txt_H = Convert.ToInt32(tInf_fheight.Text);
                    old_Hratio = Math.Round((txt_H / images[aktual_index].myImage.Height), 2);
                    width_ratio = (int)(old_Hratio * images[aktual_index].myImage.Width);
                    tInf_fwidth.Text = width_ratio.ToString();
                    old_width = tInf_fwidth.Text;
                }
            }
            else
            {
                tInf_fheight.Text = images[aktual_index].myImage.Height.ToString();
                tInf_fwidth.Text = images[aktual_index].myImage.Width.ToString();
            }
        }
        #endregion
        #region support_for_change_size
        /// <summary>
        /// Relies on Convert.ToInt32 throwing. An empty string, letters or values outside the int
        /// range give false, surrounding spaces and a sign are accepted, and null converts to 0, so
        /// it counts as an integer.
        /// </summary>
        public static bool IsInteger(string value)
        {
            try
            {
                Convert.ToInt32(value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Accepts hexadecimal text that fits in 16 bits, with or without a 0x prefix: FFFF passes
        /// and 10000 fails by overflow. null converts to 0 and passes.
        /// </summary>
        public static bool IsHexa16bitNum(string value)
        {
            try
            {
                Convert.ToUInt16(value, 16);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region image_restoration
        private void tool_restorOrg_Click(object sender, EventArgs e)
        {
            RestoreImage();            
        }
        /// <summary>
        /// After resOrgImage replaces myImage, pBox and the size boxes are set to match it.
        /// old_width and old_height are reset to the shown size, so the next Leave compares against
        /// the restored values.
        /// </summary>
        private void RestoreImage()
        {
            int aktual_index = Convert.ToInt16(infoTab.SelectedTab.Tag);

            images[aktual_index].resOrgImage();
            pBox.Width = images[aktual_index].myImage.Width;
            pBox.Height = images[aktual_index].myImage.Height;
            pBox.Image = images[aktual_index].myImage;

            tInf_fwidth.Text = pBox.Width.ToString();
            tInf_fheight.Text = pBox.Height.ToString();
            old_height = tInf_fheight.Text;
            old_width = tInf_fwidth.Text;
        }
        /// <summary>
        /// The same refresh as RestoreImage, but after resEditImage, so the picture shown is the
        /// one resEditImage leaves in myImage.
        /// </summary>
        private void ReloadImage()
        {
            int aktual_index = Convert.ToInt16(infoTab.SelectedTab.Tag);

            images[aktual_index].resEditImage();
            pBox.Width = images[aktual_index].myImage.Width;
            pBox.Height = images[aktual_index].myImage.Height;
            pBox.Image = images[aktual_index].myImage;

            tInf_fwidth.Text = pBox.Width.ToString();
            tInf_fheight.Text = pBox.Height.ToString();
            old_height = tInf_fheight.Text;
            old_width = tInf_fwidth.Text;
        }
        #endregion
        #region ZOOM
        /// <summary>
        /// Each wheel notch changes both sides by 20% of the current pBox size, and Zoom mode
        /// scales the picture to fit. Because the step is taken from the current size, in and out
        /// do not cancel: 500x400 grows to 600x480, then shrinks to 480x384. A step is skipped if
        /// either side would reach 3*MAX_SIZE (6144) or drop to 5 or below.
        /// </summary>
        private void panImage_MouseWheel(object sender, MouseEventArgs e)
        {
            if (wheelResize)
            {
                if (pBox.Enabled)
                {
                    int tabIndex = Convert.ToInt16(infoTab.SelectedTab.Tag);

                    double tmpwidth = pBox.Width, tmpheight = pBox.Height;
                    double scale_ratio = 0.2; //%

                    pBox.SizeMode = PictureBoxSizeMode.Zoom;
                    //Zoom In            
                    if (e.Delta > 0)
                        if (pBox.Size.Width + ((int)(tmpwidth * scale_ratio)) < MAX_SIZE*3)
                            if (pBox.Size.Height + ((int)(tmpheight * scale_ratio)) < MAX_SIZE*3)
                                pBox.Size = new Size(pBox.Size.Width + (int)(tmpwidth * scale_ratio), pBox.Size.Height + (int)(tmpheight * scale_ratio));
                    //Zoom Out
                    if (e.Delta < 0)
                        if (pBox.Size.Width - ((int)(tmpwidth * scale_ratio)) > 5)
                            if (pBox.Size.Height - ((int)(tmpheight * scale_ratio)) > 5)
                                pBox.Size = new Size(pBox.Size.Width - (int)(tmpwidth * scale_ratio), pBox.Size.Height - (int)(tmpheight * scale_ratio));
                }
            }
        }
        /// <summary>
        /// Entering the picture sets the flag again after panImage reported a leave as the pointer
        /// moved onto its child, so wheel zoom keeps working over the picture.
        /// </summary>
        private void pBox_MouseEnter(object sender, EventArgs e)
        {
            wheelResize = true;
            panImage.Focus();
        }
        private void panImage_MouseEnter(object sender, EventArgs e)
        {
            wheelResize = true;
            panImage.Focus();
        }
        /// <summary>
        /// Turns wheel zooming off once the pointer leaves the panel.
        /// </summary>
        private void panImage_MouseLeave(object sender, EventArgs e)
        {
            wheelResize = false;
        }
        #endregion        
        #region delete_from_sourceTable        

        /// <summary>
        /// Removes a picture's declarations from the .c file text in two stages: four single-line
        /// passes, then three multi-line blocks, and finally writes the file and shows it in
        /// textBoxCfile. Lines are removed together with a following "\r\n", so the file must use
        /// that line ending for a match to be cut. String.Replace drops every identical copy of the
        /// matched line text.
        /// </summary>
        private void ReplaceInSourceFile(string cPath, string nameToRemove)
        {
            String line = null;

            //remove from CFILE  
            StreamReader sr = new StreamReader(cPath);
            // A second reader of the same file loads the full text, while sr is used for the
            // line-by-line searches.
            StreamReader str = new StreamReader(cPath);

            String fileText = str.ReadToEnd();
            str.Close();
            // Each of the four passes drops only the first line holding its key. The reader is
            // then reopened so the next pass scans from the top of the file again. Each key
            // starts with what stands before the name, so a longer name ending in it (biglogo
            // for logo) does not match.
            if (fileText.Contains("bmp_" + nameToRemove + ";"))
            {
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("bmp_" + nameToRemove + ";"))
                    {
                        fileText = fileText.Replace(line + "\r\n", string.Empty);
                        sr.Close();
                        sr = new StreamReader(cPath);
                        break;
                    }
                }
            }
            if (fileText.Contains(" " + nameToRemove + "_data[];"))
            {
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains(" " + nameToRemove + "_data[];"))
                    {
                        fileText = fileText.Replace(line + "\r\n", string.Empty);
                        sr.Close();
                        sr = new StreamReader(cPath);
                        break;
                    }
                }
            }
            if (fileText.Contains("palette_" + nameToRemove + "[];"))
            {
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("palette_" + nameToRemove + "[];"))
                    {
                        fileText = fileText.Replace(line + "\r\n", string.Empty);
                        sr.Close();
                        sr = new StreamReader(cPath);
                        break;
                    }
                }
            }
            if (fileText.Contains("bmp_" + nameToRemove + ","))
            {
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("bmp_" + nameToRemove + ","))
                    {
                        fileText = fileText.Replace(line + "\r\n", string.Empty);
                        sr.Close();
                        sr = new StreamReader(cPath);
                        break;
                    }
                }
            }
            sr.Close();
            #region tmp  
            int nextCommentIndex = 0;
            int commentIndex = 0;
            int startIndex = 0;
            int endIndex = 0;
            int comment_first = 60;
            string comm_chars = "";
            startIndex = fileText.IndexOf("palette_" + nameToRemove + "[]", 0, StringComparison.Ordinal);
            if (startIndex >= 0)
            {
                if (startIndex - comment_first < 0)
                {
                    comment_first = comment_first + (startIndex - comment_first);
                    comm_chars = "";
                }
                commentIndex = fileText.IndexOf(comm_chars + "/*", startIndex - comment_first, StringComparison.Ordinal);
                if ((commentIndex < startIndex) && (commentIndex >= 0))
                {
                    nextCommentIndex = fileText.IndexOf(comm_chars + "/*", commentIndex + 2, StringComparison.Ordinal);
                    if ((nextCommentIndex > startIndex) || (commentIndex < 0))
                        startIndex = commentIndex;
                    else
                        startIndex = nextCommentIndex;
                }
                // The cut runs from the chosen start through the "};" and the two characters after
                // it, usually the line break.
                endIndex = fileText.IndexOf("};", startIndex, StringComparison.Ordinal);
                fileText = fileText.Remove(startIndex, endIndex + 4 - startIndex);
            }

            nextCommentIndex = 0;
            commentIndex = 0;
            startIndex = 0;
            endIndex = 0;
            // The header macro gets a longer look-back of 100 characters.
            comment_first = 100;
            comm_chars = "";
            startIndex = fileText.IndexOf("D4D_DECLARE_IMG_HEADER_2_D4DINT (" + nameToRemove + ",", 0, StringComparison.Ordinal);
            if (startIndex >= 0)
            {
                if (startIndex - comment_first < 0)
                {
                    comment_first = comment_first + (startIndex - comment_first);
                    comm_chars = "";
                }
                commentIndex = fileText.IndexOf(comm_chars + "/*", startIndex - comment_first, StringComparison.Ordinal);
                if ((commentIndex < startIndex) && (commentIndex >= 0))
                {
                    nextCommentIndex = fileText.IndexOf(comm_chars + "/*", commentIndex + 2, StringComparison.Ordinal);
                    if ((nextCommentIndex > startIndex) || (commentIndex < 0))
                        startIndex = commentIndex;
                    else
                        startIndex = nextCommentIndex;
                }
                endIndex = fileText.IndexOf("_data)", startIndex, StringComparison.Ordinal);
                // The cut starts 4 characters before the chosen start and ends 8 characters past
                // the start of "_data)", which covers that text and the 2 characters after it.
                fileText = fileText.Remove(startIndex - 4, endIndex + 8 - startIndex + 4);
            }

            nextCommentIndex = 0;
            commentIndex = 0;
            startIndex = 0;
            endIndex = 0;
            comment_first = 60;
            comm_chars = "";
            // The leading space keeps a longer name that ends in this one from matching.
            startIndex = fileText.IndexOf(" " + nameToRemove + "_data[]", 0, StringComparison.Ordinal);
            if (startIndex >= 0)
            {
                if (startIndex - comment_first < 0)
                {
                    comment_first = comment_first + (startIndex - comment_first);
                    comm_chars = "";
                }
                commentIndex = fileText.IndexOf(comm_chars + "/*", startIndex - comment_first, StringComparison.Ordinal);
                if ((commentIndex < startIndex) && (commentIndex >= 0))
                {
                    nextCommentIndex = fileText.IndexOf(comm_chars + "/*", commentIndex + 2, StringComparison.Ordinal);
                    if ((nextCommentIndex > startIndex) || (commentIndex < 0))
                        startIndex = commentIndex;
                    else
                        startIndex = nextCommentIndex;
                }
                endIndex = fileText.IndexOf("};", startIndex, StringComparison.Ordinal);
                fileText = fileText.Remove(startIndex, endIndex + 4 - startIndex);
            }
            #endregion
            // The whole edited text replaces the file, and the box is refreshed from the same
            // string so both show the same content.
            StreamWriter writer = new StreamWriter(cPath);
            writer.Write(fileText);
            writer.Close();
            textBoxCfile.Clear();
            textBoxCfile.Text = fileText;
        }
        /// <summary>
        /// One pass over the .h lines removes each line that defines or declares the picture. For a
        /// palette declaration, the line just before it is removed too, as a single "previous line,
        /// line" pair. The edited text is then written back and shown in textBoxHfile.
        /// </summary>
        private void ReplaceInHeadrFile(string hPath, string nameToRemove)
        {
            String line = null;
            //remove from HFILE 
            StreamReader str = new StreamReader(hPath);
            StreamReader sr = new StreamReader(hPath);
            String fileText = sr.ReadToEnd();
            sr.Close();
            string line_bef = "";
            while ((line = str.ReadLine()) != null)
            {
                // The " <name>[]" test needs the space before the name, so a longer name ending
                // in it is left alone; the palette extern has its own test.
                if (line.Contains("bmp_" + nameToRemove + ")") //#define bmp_xxx
                    || line.Contains(" " + nameToRemove + "[]")		            //extern xxx[]
                    || line.Contains("palette_" + nameToRemove + "[]"))
                {
                    if (line.Contains("palette_" + nameToRemove + "[]"))
                    { fileText = fileText.Replace(line_bef + "\r\n" + line + "\r\n", string.Empty); }else
                    { fileText = fileText.Replace(line + "\r\n", string.Empty); }
                }
                // Tracks the previous line so a palette match can take it along.
                line_bef = line;
            }
            str.Close();
            StreamWriter writer = new StreamWriter(hPath);
            writer.Write(fileText);
            writer.Close();
            textBoxHfile.Clear();
            textBoxHfile.Text = fileText;
        }
        #endregion
    }
}
