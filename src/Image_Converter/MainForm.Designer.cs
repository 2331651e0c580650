namespace Image_Converter
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable. Dispose(bool) is in MainForm.StringTableLoad.cs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.cFileDialogO = new System.Windows.Forms.OpenFileDialog();
            this.cFileDialogS = new System.Windows.Forms.SaveFileDialog();
            this.hFileDialogO = new System.Windows.Forms.OpenFileDialog();
            this.hFileDialogS = new System.Windows.Forms.SaveFileDialog();
            this.FontFileDialogO = new System.Windows.Forms.OpenFileDialog();
            this.FontFileDialogS = new System.Windows.Forms.SaveFileDialog();
            this.StringFileDialogO = new System.Windows.Forms.OpenFileDialog();
            this.StringFileDialogS = new System.Windows.Forms.SaveFileDialog();
            this.StringTableFileDialogO = new System.Windows.Forms.OpenFileDialog();
            this.StringTableFileDialogS = new System.Windows.Forms.SaveFileDialog();
            this.binFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabMainImage = new System.Windows.Forms.TabPage();
            this.tabMainFont = new System.Windows.Forms.TabPage();
            this.tabMainString = new System.Windows.Forms.TabPage();
            this.info_panel = new System.Windows.Forms.Panel();
            this.infoTab = new System.Windows.Forms.TabControl();
            this.tabPageImage = new System.Windows.Forms.TabControl();
            this.imageToolStrip = new System.Windows.Forms.ToolStrip();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.tbut_addImage = new System.Windows.Forms.ToolStripButton();
            this.tool_delete = new System.Windows.Forms.ToolStripButton();
            this.tool_restorOrg = new System.Windows.Forms.ToolStripButton();
            this.toolRotFlip = new System.Windows.Forms.ToolStripDropDownButton();
            this.rotateLEftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turnRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flipHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.flipVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restZoom = new System.Windows.Forms.ToolStripButton();
            this.toPrevGif = new System.Windows.Forms.ToolStripButton();
            this.toNextGif = new System.Windows.Forms.ToolStripButton();
            this.imageContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabImageView = new System.Windows.Forms.TabPage();
            this.tabImageCfile = new System.Windows.Forms.TabPage();
            this.tabImageHfile = new System.Windows.Forms.TabPage();
            this.panImage = new System.Windows.Forms.Panel();
            this.picBoxLogo1 = new System.Windows.Forms.PictureBox();
            this.pBox = new System.Windows.Forms.PictureBox();
            this.textBoxCfile = new System.Windows.Forms.RichTextBox();
            this.panImageCtools = new System.Windows.Forms.Panel();
            this.checkCfile = new System.Windows.Forms.CheckBox();
            this.textCFind = new System.Windows.Forms.TextBox();
            this.bSearchCfile = new System.Windows.Forms.Button();
            this.bPrevCfile = new System.Windows.Forms.Button();
            this.bNextCfile = new System.Windows.Forms.Button();
            this.bWriteCfile = new System.Windows.Forms.Button();
            this.but_undo = new System.Windows.Forms.Button();
            this.but_redo = new System.Windows.Forms.Button();
            this.textBoxHfile = new System.Windows.Forms.RichTextBox();
            this.panImageHtools = new System.Windows.Forms.Panel();
            this.checkHfile = new System.Windows.Forms.CheckBox();
            this.textHFind = new System.Windows.Forms.TextBox();
            this.bSearchHfile = new System.Windows.Forms.Button();
            this.bPrevHfile = new System.Windows.Forms.Button();
            this.bNextHfile = new System.Windows.Forms.Button();
            this.bWriteHfile = new System.Windows.Forms.Button();
            this.grpImageInfo = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tInfo_fname = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tInfo_fcolors = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tInfo_fsize = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tInf_fwidth = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tInf_fheight = new System.Windows.Forms.TextBox();
            this.checkRatio = new System.Windows.Forms.CheckBox();
            this.butchangeSize = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.conSize = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tConRatio = new System.Windows.Forms.TextBox();
            this.checkSetForAll = new System.Windows.Forms.CheckBox();
            this.grpImageConv = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.com_ConvMode = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comb_colorMode = new System.Windows.Forms.ComboBox();
            this.comMonochrom = new System.Windows.Forms.ComboBox();
            this.listColors = new System.Windows.Forms.ComboBox();
            this.com_paletteMode = new System.Windows.Forms.ComboBox();
            this.textMon = new System.Windows.Forms.Label();
            this.trTreshold = new System.Windows.Forms.TrackBar();
            this.tBoxMon = new System.Windows.Forms.TextBox();
            this.but_colorFirst = new System.Windows.Forms.Button();
            this.but_colorSecond = new System.Windows.Forms.Button();
            this.tSet_pixPerByte = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.com_OutDataRep = new System.Windows.Forms.ComboBox();
            this.tolCustomize = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.com_PixTabType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.com_compress = new System.Windows.Forms.ComboBox();
            this.checkD4DBitmapStructs = new System.Windows.Forms.CheckBox();
            this.tabImageFileOutSett = new System.Windows.Forms.TabControl();
            this.tabImageCout = new System.Windows.Forms.TabPage();
            this.tabImageBinOut = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.tArrayName_set = new System.Windows.Forms.TextBox();
            this.headerMatch = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tcPath_set = new System.Windows.Forms.TextBox();
            this.but_cBrows = new System.Windows.Forms.Button();
            this.but_cNew = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.thPath_set = new System.Windows.Forms.TextBox();
            this.but_hBrows = new System.Windows.Forms.Button();
            this.but_hNew = new System.Windows.Forms.Button();
            this.checkWriteInFiles = new System.Windows.Forms.CheckBox();
            this.checkOverwriteAll = new System.Windows.Forms.CheckBox();
            this.but_imgConv = new System.Windows.Forms.Button();
            this.but_allImgConv = new System.Windows.Forms.Button();
            this.but_clearFiles = new System.Windows.Forms.Button();
            this.progBar = new System.Windows.Forms.ProgressBar();
            this.progLab = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.ImageTextDragPanel = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.thFolderPath_set = new System.Windows.Forms.TextBox();
            this.but_FolderBrows = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.tArrayNameOutFile_set = new System.Windows.Forms.TextBox();
            this.radioEndiaLittle = new System.Windows.Forms.RadioButton();
            this.radioEndiaBig = new System.Windows.Forms.RadioButton();
            this.radioEndiaBoth = new System.Windows.Forms.RadioButton();
            this.checkFoldOverwriteAll = new System.Windows.Forms.CheckBox();
            this.but_imgBinaryConv = new System.Windows.Forms.Button();
            this.but_allImgBinaryConv = new System.Windows.Forms.Button();
            this.progBarBinary = new System.Windows.Forms.ProgressBar();
            this.progLabBinary = new System.Windows.Forms.Label();
            this.panFontMain = new System.Windows.Forms.Panel();
            this.chFontEditHtext = new System.Windows.Forms.TabControl();
            this.fontToolStrip = new System.Windows.Forms.ToolStrip();
            this.openFont = new System.Windows.Forms.ToolStripButton();
            this.toolFontChangeFont = new System.Windows.Forms.ToolStripButton();
            this.tabFontChars = new System.Windows.Forms.TabPage();
            this.tabFontCfile = new System.Windows.Forms.TabPage();
            this.tabFontHfile = new System.Windows.Forms.TabPage();
            this.FontContainer = new System.Windows.Forms.SplitContainer();
            this.richFontCFile = new System.Windows.Forms.RichTextBox();
            this.panFontCtools = new System.Windows.Forms.Panel();
            this.chFontEditCtext = new System.Windows.Forms.CheckBox();
            this.textFontCFind = new System.Windows.Forms.TextBox();
            this.bSearchFontCfile = new System.Windows.Forms.Button();
            this.bPrevFontCfile = new System.Windows.Forms.Button();
            this.bNextFontCfile = new System.Windows.Forms.Button();
            this.FontWriteToFile = new System.Windows.Forms.Button();
            this.but_FontUndo = new System.Windows.Forms.Button();
            this.but_FontRedo = new System.Windows.Forms.Button();
            this.richFontHFile = new System.Windows.Forms.RichTextBox();
            this.panFontHtools = new System.Windows.Forms.Panel();
            this.FontEditHtext = new System.Windows.Forms.CheckBox();
            this.textFontHFind = new System.Windows.Forms.TextBox();
            this.bSearchFontHfile = new System.Windows.Forms.Button();
            this.bPrevFontHfile = new System.Windows.Forms.Button();
            this.bNextFontHfile = new System.Windows.Forms.Button();
            this.bWriteFontHfile = new System.Windows.Forms.Button();
            this.grpFontInfo = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.labFontName = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.labFontSize = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.labFontStyle = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.labFontEncoding = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.labFontScript = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.labFontMaxWidth = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.labFontMaxHeight = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.labFontBaseLine = new System.Windows.Forms.Label();
            this.picFontSettings = new System.Windows.Forms.PictureBox();
            this.grpFontChars = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.comFontEncoding = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.comFontScript = new System.Windows.Forms.ComboBox();
            this.FontCustomAscii = new System.Windows.Forms.CheckBox();
            this.textCustomUnicodeStartIndex = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textCustomUnicodeEndIndex = new System.Windows.Forms.TextBox();
            this.richFontEditTable = new System.Windows.Forms.RichTextBox();
            this.checkCutChar = new System.Windows.Forms.CheckBox();
            this.checkFontAlEditChar = new System.Windows.Forms.CheckBox();
            this.tabFontFileOutSett = new System.Windows.Forms.TabControl();
            this.tabFontCout = new System.Windows.Forms.TabPage();
            this.tabFontBinOut = new System.Windows.Forms.TabPage();
            this.label30 = new System.Windows.Forms.Label();
            this.tFontCarrayName = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.comFontOutputData = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.comFontCompress = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.comFontEndian = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tFontSourceFile = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tFontHeaderFile = new System.Windows.Forms.TextBox();
            this.checkFontWriteInFiles = new System.Windows.Forms.CheckBox();
            this.but_FontConv = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.FontTextDragPanel = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.thFontFolderPath_set = new System.Windows.Forms.TextBox();
            this.but_FontFolderBrows = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.tArrayNameFontOutFile_set = new System.Windows.Forms.TextBox();
            this.radioFontEndiaLittle = new System.Windows.Forms.RadioButton();
            this.radioFontEndiaBig = new System.Windows.Forms.RadioButton();
            this.radioFontEndiaBoth = new System.Windows.Forms.RadioButton();
            this.but_FontImgBinaryConv = new System.Windows.Forms.Button();
            this.panStringMain = new System.Windows.Forms.Panel();
            this.tabPageStr = new System.Windows.Forms.TabControl();
            this.tabStrTable = new System.Windows.Forms.TabPage();
            this.tabStrCfile = new System.Windows.Forms.TabPage();
            this.tabStrHfile = new System.Windows.Forms.TabPage();
            this.dataG_stringTable = new System.Windows.Forms.DataGridView();
            this.colStrIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStrId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.richStringC_File = new System.Windows.Forms.RichTextBox();
            this.richStringH_File = new System.Windows.Forms.RichTextBox();
            this.grpStrLanguages = new System.Windows.Forms.GroupBox();
            this.chList_language_pick = new System.Windows.Forms.CheckedListBox();
            this.label39 = new System.Windows.Forms.Label();
            this.text_String_Prefix = new System.Windows.Forms.TextBox();
            this.but_Create_String = new System.Windows.Forms.Button();
            this.but_Add_String = new System.Windows.Forms.Button();
            this.strGen_loadTable = new System.Windows.Forms.Button();
            this.strGen_saveTable = new System.Windows.Forms.Button();
            this.but_CopyCharacters = new System.Windows.Forms.Button();
            this.grpStrTable = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.comb_strChosseLanguage = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.lab_StringNumOfLang = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.lab_StringNumOfString = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.lab_StringNumOAscii = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lab_StringNumOfUnicode = new System.Windows.Forms.Label();
            this.tabStringFileOutSett = new System.Windows.Forms.TabControl();
            this.tabStrCout = new System.Windows.Forms.TabPage();
            this.label45 = new System.Windows.Forms.Label();
            this.thStringPathHeader_set = new System.Windows.Forms.TextBox();
            this.but_StringH_Open = new System.Windows.Forms.Button();
            this.but_StringH_New = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.thStringPathSource_set = new System.Windows.Forms.TextBox();
            this.but_StringC_Open = new System.Windows.Forms.Button();
            this.but_StringC_New = new System.Windows.Forms.Button();
            this.checkStrWriteInFiles = new System.Windows.Forms.CheckBox();
            this.butStringConvert = new System.Windows.Forms.Button();
            this.but_String_ClearFiles = new System.Windows.Forms.Button();
            this.but_String_Undo = new System.Windows.Forms.Button();
            this.but_String_Redo = new System.Windows.Forms.Button();
            this.label47 = new System.Windows.Forms.Label();
            this.StringGenDragPanel = new System.Windows.Forms.Panel();
            this.tabMain.SuspendLayout();
            this.tabMainImage.SuspendLayout();
            this.tabMainFont.SuspendLayout();
            this.tabMainString.SuspendLayout();
            this.info_panel.SuspendLayout();
            this.infoTab.SuspendLayout();
            this.tabPageImage.SuspendLayout();
            this.imageToolStrip.SuspendLayout();
            this.imageContextMenu.SuspendLayout();
            this.tabImageView.SuspendLayout();
            this.tabImageCfile.SuspendLayout();
            this.tabImageHfile.SuspendLayout();
            this.panImage.SuspendLayout();
            this.panImageCtools.SuspendLayout();
            this.panImageHtools.SuspendLayout();
            this.grpImageInfo.SuspendLayout();
            this.grpImageConv.SuspendLayout();
            this.tabImageFileOutSett.SuspendLayout();
            this.tabImageCout.SuspendLayout();
            this.tabImageBinOut.SuspendLayout();
            this.ImageTextDragPanel.SuspendLayout();
            this.panFontMain.SuspendLayout();
            this.chFontEditHtext.SuspendLayout();
            this.fontToolStrip.SuspendLayout();
            this.tabFontChars.SuspendLayout();
            this.tabFontCfile.SuspendLayout();
            this.tabFontHfile.SuspendLayout();
            this.FontContainer.Panel1.SuspendLayout();
            this.FontContainer.Panel2.SuspendLayout();
            this.FontContainer.SuspendLayout();
            this.panFontCtools.SuspendLayout();
            this.panFontHtools.SuspendLayout();
            this.grpFontInfo.SuspendLayout();
            this.grpFontChars.SuspendLayout();
            this.tabFontFileOutSett.SuspendLayout();
            this.tabFontCout.SuspendLayout();
            this.tabFontBinOut.SuspendLayout();
            this.FontTextDragPanel.SuspendLayout();
            this.panStringMain.SuspendLayout();
            this.tabPageStr.SuspendLayout();
            this.tabStrTable.SuspendLayout();
            this.tabStrCfile.SuspendLayout();
            this.tabStrHfile.SuspendLayout();
            this.grpStrLanguages.SuspendLayout();
            this.grpStrTable.SuspendLayout();
            this.tabStringFileOutSett.SuspendLayout();
            this.tabStrCout.SuspendLayout();
            this.StringGenDragPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabMainImage);
            this.tabMain.Controls.Add(this.tabMainFont);
            this.tabMain.Controls.Add(this.tabMainString);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(1000, 740);
            // 
            // tabMainImage
            // 
            this.tabMainImage.Controls.Add(this.info_panel);
            this.tabMainImage.Controls.Add(this.infoTab);
            this.tabMainImage.Controls.Add(this.tabPageImage);
            this.tabMainImage.Controls.Add(this.imageToolStrip);
            this.tabMainImage.Location = new System.Drawing.Point(4, 22);
            this.tabMainImage.Name = "tabMainImage";
            this.tabMainImage.Size = new System.Drawing.Size(992, 714);
            this.tabMainImage.Text = "Image";
            // 
            // info_panel
            // 
            this.info_panel.Controls.Add(this.grpImageInfo);
            this.info_panel.Controls.Add(this.grpImageConv);
            this.info_panel.Controls.Add(this.tabImageFileOutSett);
            this.info_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.info_panel.Location = new System.Drawing.Point(4, 496);
            this.info_panel.Name = "info_panel";
            this.info_panel.Size = new System.Drawing.Size(984, 207);
            // 
            // grpImageInfo
            // 
            this.grpImageInfo.Controls.Add(this.label1);
            this.grpImageInfo.Controls.Add(this.tInfo_fname);
            this.grpImageInfo.Controls.Add(this.label2);
            this.grpImageInfo.Controls.Add(this.tInfo_fcolors);
            this.grpImageInfo.Controls.Add(this.label3);
            this.grpImageInfo.Controls.Add(this.tInfo_fsize);
            this.grpImageInfo.Controls.Add(this.label4);
            this.grpImageInfo.Controls.Add(this.tInf_fwidth);
            this.grpImageInfo.Controls.Add(this.label5);
            this.grpImageInfo.Controls.Add(this.tInf_fheight);
            this.grpImageInfo.Controls.Add(this.checkRatio);
            this.grpImageInfo.Controls.Add(this.butchangeSize);
            this.grpImageInfo.Controls.Add(this.label6);
            this.grpImageInfo.Controls.Add(this.conSize);
            this.grpImageInfo.Controls.Add(this.label7);
            this.grpImageInfo.Controls.Add(this.tConRatio);
            this.grpImageInfo.Controls.Add(this.checkSetForAll);
            this.grpImageInfo.Location = new System.Drawing.Point(0, 0);
            this.grpImageInfo.Name = "grpImageInfo";
            this.grpImageInfo.Size = new System.Drawing.Size(250, 207);
            this.grpImageInfo.Text = "Image";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 21);
            this.label1.Name = "label1";
            this.label1.Text = "Name";
            // 
            // tInfo_fname
            // 
            this.tInfo_fname.Location = new System.Drawing.Point(60, 18);
            this.tInfo_fname.Name = "tInfo_fname";
            this.tInfo_fname.ReadOnly = true;
            this.tInfo_fname.Size = new System.Drawing.Size(182, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 47);
            this.label2.Name = "label2";
            this.label2.Text = "Colours";
            // 
            // tInfo_fcolors
            // 
            this.tInfo_fcolors.Location = new System.Drawing.Point(60, 44);
            this.tInfo_fcolors.Name = "tInfo_fcolors";
            this.tInfo_fcolors.ReadOnly = true;
            this.tInfo_fcolors.Size = new System.Drawing.Size(60, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(126, 47);
            this.label3.Name = "label3";
            this.label3.Text = "Size";
            // 
            // tInfo_fsize
            // 
            this.tInfo_fsize.Location = new System.Drawing.Point(160, 44);
            this.tInfo_fsize.Name = "tInfo_fsize";
            this.tInfo_fsize.ReadOnly = true;
            this.tInfo_fsize.Size = new System.Drawing.Size(82, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 73);
            this.label4.Name = "label4";
            this.label4.Text = "Width";
            // 
            // tInf_fwidth
            // 
            this.tInf_fwidth.Location = new System.Drawing.Point(60, 70);
            this.tInf_fwidth.Name = "tInf_fwidth";
            this.tInf_fwidth.Size = new System.Drawing.Size(50, 20);
            this.tInf_fwidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tInf_fwidth_KeyPress);
            this.tInf_fwidth.Leave += new System.EventHandler(this.tInf_fwidth_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(116, 73);
            this.label5.Name = "label5";
            this.label5.Text = "Height";
            // 
            // tInf_fheight
            // 
            this.tInf_fheight.Location = new System.Drawing.Point(160, 70);
            this.tInf_fheight.Name = "tInf_fheight";
            this.tInf_fheight.Size = new System.Drawing.Size(50, 20);
            this.tInf_fheight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tInf_fheight_KeyPress);
            this.tInf_fheight.Leave += new System.EventHandler(this.tInf_fheight_Leave);
            // 
            // checkRatio
            // 
            this.checkRatio.AutoSize = true;
            this.checkRatio.Checked = true;
            this.checkRatio.Location = new System.Drawing.Point(10, 98);
            this.checkRatio.Name = "checkRatio";
            this.checkRatio.Text = "Keep ratio";
            // 
            // butchangeSize
            // 
            this.butchangeSize.Location = new System.Drawing.Point(160, 95);
            this.butchangeSize.Name = "butchangeSize";
            this.butchangeSize.Size = new System.Drawing.Size(82, 23);
            this.butchangeSize.Text = "Resize";
            this.butchangeSize.Click += new System.EventHandler(this.butchangeSize_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 127);
            this.label6.Name = "label6";
            this.label6.Text = "Converted";
            // 
            // conSize
            // 
            this.conSize.AutoSize = true;
            this.conSize.Location = new System.Drawing.Point(70, 127);
            this.conSize.Name = "conSize";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 153);
            this.label7.Name = "label7";
            this.label7.Text = "Ratio";
            // 
            // tConRatio
            // 
            this.tConRatio.BackColor = System.Drawing.SystemColors.Control;
            this.tConRatio.Location = new System.Drawing.Point(70, 150);
            this.tConRatio.Name = "tConRatio";
            this.tConRatio.ReadOnly = true;
            this.tConRatio.Size = new System.Drawing.Size(80, 20);
            // 
            // checkSetForAll
            // 
            this.checkSetForAll.AutoSize = true;
            this.checkSetForAll.Location = new System.Drawing.Point(10, 178);
            this.checkSetForAll.Name = "checkSetForAll";
            this.checkSetForAll.Text = "Same settings for all images";
            // 
            // grpImageConv
            // 
            this.grpImageConv.Controls.Add(this.label8);
            this.grpImageConv.Controls.Add(this.com_ConvMode);
            this.grpImageConv.Controls.Add(this.label9);
            this.grpImageConv.Controls.Add(this.comb_colorMode);
            this.grpImageConv.Controls.Add(this.comMonochrom);
            this.grpImageConv.Controls.Add(this.listColors);
            this.grpImageConv.Controls.Add(this.com_paletteMode);
            this.grpImageConv.Controls.Add(this.textMon);
            this.grpImageConv.Controls.Add(this.trTreshold);
            this.grpImageConv.Controls.Add(this.tBoxMon);
            this.grpImageConv.Controls.Add(this.but_colorFirst);
            this.grpImageConv.Controls.Add(this.but_colorSecond);
            this.grpImageConv.Controls.Add(this.tSet_pixPerByte);
            this.grpImageConv.Controls.Add(this.label10);
            this.grpImageConv.Controls.Add(this.com_OutDataRep);
            this.grpImageConv.Controls.Add(this.tolCustomize);
            this.grpImageConv.Controls.Add(this.label11);
            this.grpImageConv.Controls.Add(this.com_PixTabType);
            this.grpImageConv.Controls.Add(this.label12);
            this.grpImageConv.Controls.Add(this.com_compress);
            this.grpImageConv.Controls.Add(this.checkD4DBitmapStructs);
            this.grpImageConv.Location = new System.Drawing.Point(256, 0);
            this.grpImageConv.Name = "grpImageConv";
            this.grpImageConv.Size = new System.Drawing.Size(330, 207);
            this.grpImageConv.Text = "Conversion";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 21);
            this.label8.Name = "label8";
            this.label8.Text = "Mode";
            // 
            // com_ConvMode
            // 
            this.com_ConvMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_ConvMode.Items.AddRange(new object[] {
            "Colour",
            "Grayscale",
            "Monochrome",
            "Palette"});
            this.com_ConvMode.Location = new System.Drawing.Point(90, 18);
            this.com_ConvMode.Name = "com_ConvMode";
            this.com_ConvMode.Size = new System.Drawing.Size(120, 21);
            this.com_ConvMode.SelectedIndex = 0;
            this.com_ConvMode.SelectedIndexChanged += new System.EventHandler(this.com_ConvMode_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 48);
            this.label9.Name = "label9";
            this.label9.Text = "Colours";
            // 
            // comb_colorMode
            // 
            this.comb_colorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_colorMode.Items.AddRange(new object[] {
            "RGB 8-8-8",
            "RGB 5-6-5",
            "RGB 4-4-4",
            "RGB 3-3-2"});
            this.comb_colorMode.Location = new System.Drawing.Point(90, 45);
            this.comb_colorMode.Name = "comb_colorMode";
            this.comb_colorMode.Size = new System.Drawing.Size(120, 21);
            this.comb_colorMode.SelectedIndex = 1;
            this.comb_colorMode.SelectedIndexChanged += new System.EventHandler(this.comb_colorMode_SelectedIndexChanged);
            // 
            // comMonochrom
            // 
            this.comMonochrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMonochrom.Location = new System.Drawing.Point(90, 45);
            this.comMonochrom.Name = "comMonochrom";
            this.comMonochrom.Size = new System.Drawing.Size(120, 21);
            this.comMonochrom.Visible = false;
            this.comMonochrom.SelectedIndexChanged += new System.EventHandler(this.comb_monoOrient_SelectedIndexChanged);
            // 
            // listColors
            // 
            this.listColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listColors.Items.AddRange(new object[] {
            "256",
            "128",
            "64",
            "32",
            "16",
            "8",
            "4",
            "2"});
            this.listColors.Location = new System.Drawing.Point(90, 45);
            this.listColors.Name = "listColors";
            this.listColors.Size = new System.Drawing.Size(60, 21);
            this.listColors.Visible = false;
            this.listColors.SelectedIndex = 0;
            this.listColors.SelectedIndexChanged += new System.EventHandler(this.listColors_SelectedIndexChanged);
            // 
            // com_paletteMode
            // 
            this.com_paletteMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_paletteMode.Items.AddRange(new object[] {
            "HSB",
            "Popularity",
            "Median cut",
            "Two colours"});
            this.com_paletteMode.Location = new System.Drawing.Point(156, 45);
            this.com_paletteMode.Name = "com_paletteMode";
            this.com_paletteMode.Size = new System.Drawing.Size(110, 21);
            this.com_paletteMode.Visible = false;
            this.com_paletteMode.SelectedIndex = 0;
            this.com_paletteMode.SelectedIndexChanged += new System.EventHandler(this.com_paletteMode_SelectedIndexChanged);
            // 
            // textMon
            // 
            this.textMon.AutoSize = true;
            this.textMon.Enabled = false;
            this.textMon.Location = new System.Drawing.Point(8, 75);
            this.textMon.Name = "textMon";
            this.textMon.Text = "Threshold";
            // 
            // trTreshold
            // 
            this.trTreshold.AutoSize = false;
            this.trTreshold.Enabled = false;
            this.trTreshold.Location = new System.Drawing.Point(84, 71);
            this.trTreshold.Maximum = 255;
            this.trTreshold.Name = "trTreshold";
            this.trTreshold.Size = new System.Drawing.Size(180, 24);
            this.trTreshold.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trTreshold.Value = 128;
            this.trTreshold.Scroll += new System.EventHandler(this.trTreshold_Scroll);
            // 
            // tBoxMon
            // 
            this.tBoxMon.Enabled = false;
            this.tBoxMon.Location = new System.Drawing.Point(270, 72);
            this.tBoxMon.Name = "tBoxMon";
            this.tBoxMon.ReadOnly = true;
            this.tBoxMon.Size = new System.Drawing.Size(44, 20);
            this.tBoxMon.Text = "128";
            // 
            // but_colorFirst
            // 
            this.but_colorFirst.BackColor = System.Drawing.Color.Black;
            this.but_colorFirst.Location = new System.Drawing.Point(90, 98);
            this.but_colorFirst.Name = "but_colorFirst";
            this.but_colorFirst.Size = new System.Drawing.Size(40, 23);
            this.but_colorFirst.Visible = false;
            this.but_colorFirst.Click += new System.EventHandler(this.but_colorFirst_Click);
            // 
            // but_colorSecond
            // 
            this.but_colorSecond.BackColor = System.Drawing.Color.White;
            this.but_colorSecond.Location = new System.Drawing.Point(136, 98);
            this.but_colorSecond.Name = "but_colorSecond";
            this.but_colorSecond.Size = new System.Drawing.Size(40, 23);
            this.but_colorSecond.Visible = false;
            this.but_colorSecond.Click += new System.EventHandler(this.but_colorSecond_Click);
            // 
            // tSet_pixPerByte
            // 
            this.tSet_pixPerByte.AutoSize = true;
            this.tSet_pixPerByte.Enabled = false;
            this.tSet_pixPerByte.Location = new System.Drawing.Point(190, 103);
            this.tSet_pixPerByte.Name = "tSet_pixPerByte";
            this.tSet_pixPerByte.Text = "8 pixels per byte";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 129);
            this.label10.Name = "label10";
            this.label10.Text = "Output data";
            // 
            // com_OutDataRep
            // 
            this.com_OutDataRep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_OutDataRep.Location = new System.Drawing.Point(90, 126);
            this.com_OutDataRep.Name = "com_OutDataRep";
            this.com_OutDataRep.Size = new System.Drawing.Size(120, 21);
            this.com_OutDataRep.SelectedIndexChanged += new System.EventHandler(this.com_OutDataRep_SelectedIndexChanged);
            // 
            // tolCustomize
            // 
            this.tolCustomize.Location = new System.Drawing.Point(216, 125);
            this.tolCustomize.Name = "tolCustomize";
            this.tolCustomize.Size = new System.Drawing.Size(90, 23);
            this.tolCustomize.Text = "Customize";
            this.tolCustomize.Click += new System.EventHandler(this.tolCustomize_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 156);
            this.label11.Name = "label11";
            this.label11.Text = "Pixel table";
            // 
            // com_PixTabType
            // 
            this.com_PixTabType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_PixTabType.Enabled = false;
            this.com_PixTabType.Location = new System.Drawing.Point(90, 153);
            this.com_PixTabType.Name = "com_PixTabType";
            this.com_PixTabType.Size = new System.Drawing.Size(120, 21);
            this.com_PixTabType.SelectedIndexChanged += new System.EventHandler(this.com_PixTabType_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 183);
            this.label12.Name = "label12";
            this.label12.Text = "Compression";
            // 
            // com_compress
            // 
            this.com_compress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_compress.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.com_compress.Location = new System.Drawing.Point(90, 180);
            this.com_compress.Name = "com_compress";
            this.com_compress.Size = new System.Drawing.Size(120, 21);
            this.com_compress.SelectedIndex = 0;
            this.com_compress.SelectedIndexChanged += new System.EventHandler(this.com_compress_SelectedIndexChanged);
            // 
            // checkD4DBitmapStructs
            // 
            this.checkD4DBitmapStructs.AutoSize = true;
            this.checkD4DBitmapStructs.Location = new System.Drawing.Point(216, 182);
            this.checkD4DBitmapStructs.Name = "checkD4DBitmapStructs";
            this.checkD4DBitmapStructs.Text = "D4D structs";
            this.checkD4DBitmapStructs.CheckedChanged += new System.EventHandler(this.checkD4DBitmapStructs_CheckedChanged);
            // 
            // tabImageFileOutSett
            // 
            this.tabImageFileOutSett.Controls.Add(this.tabImageCout);
            this.tabImageFileOutSett.Controls.Add(this.tabImageBinOut);
            this.tabImageFileOutSett.Location = new System.Drawing.Point(592, 0);
            this.tabImageFileOutSett.Name = "tabImageFileOutSett";
            this.tabImageFileOutSett.Size = new System.Drawing.Size(392, 207);
            // 
            // tabImageCout
            // 
            this.tabImageCout.Controls.Add(this.label13);
            this.tabImageCout.Controls.Add(this.tArrayName_set);
            this.tabImageCout.Controls.Add(this.headerMatch);
            this.tabImageCout.Controls.Add(this.label14);
            this.tabImageCout.Controls.Add(this.tcPath_set);
            this.tabImageCout.Controls.Add(this.but_cBrows);
            this.tabImageCout.Controls.Add(this.but_cNew);
            this.tabImageCout.Controls.Add(this.label15);
            this.tabImageCout.Controls.Add(this.thPath_set);
            this.tabImageCout.Controls.Add(this.but_hBrows);
            this.tabImageCout.Controls.Add(this.but_hNew);
            this.tabImageCout.Controls.Add(this.checkWriteInFiles);
            this.tabImageCout.Controls.Add(this.checkOverwriteAll);
            this.tabImageCout.Controls.Add(this.but_imgConv);
            this.tabImageCout.Controls.Add(this.but_allImgConv);
            this.tabImageCout.Controls.Add(this.but_clearFiles);
            this.tabImageCout.Controls.Add(this.progBar);
            this.tabImageCout.Controls.Add(this.progLab);
            this.tabImageCout.Controls.Add(this.label16);
            this.tabImageCout.Controls.Add(this.ImageTextDragPanel);
            this.tabImageCout.Location = new System.Drawing.Point(4, 22);
            this.tabImageCout.Name = "tabImageCout";
            this.tabImageCout.Size = new System.Drawing.Size(384, 181);
            this.tabImageCout.Text = "C file";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 9);
            this.label13.Name = "label13";
            this.label13.Text = "Array name";
            // 
            // tArrayName_set
            // 
            this.tArrayName_set.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tArrayName_set.Location = new System.Drawing.Point(76, 6);
            this.tArrayName_set.Name = "tArrayName_set";
            this.tArrayName_set.Size = new System.Drawing.Size(150, 20);
            this.tArrayName_set.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tArrayName_set_KeyUp);
            this.tArrayName_set.Leave += new System.EventHandler(this.tArrayName_set_Leave);
            this.tArrayName_set.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tArrayName_set_MouseUp);
            // 
            // headerMatch
            // 
            this.headerMatch.AutoSize = true;
            this.headerMatch.ForeColor = System.Drawing.Color.Red;
            this.headerMatch.Location = new System.Drawing.Point(232, 9);
            this.headerMatch.Name = "headerMatch";
            this.headerMatch.Text = "Name is in the header";
            this.headerMatch.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 35);
            this.label14.Name = "label14";
            this.label14.Text = ".c file";
            // 
            // tcPath_set
            // 
            this.tcPath_set.Location = new System.Drawing.Point(76, 32);
            this.tcPath_set.Name = "tcPath_set";
            this.tcPath_set.ReadOnly = true;
            this.tcPath_set.Size = new System.Drawing.Size(230, 20);
            // 
            // but_cBrows
            // 
            this.but_cBrows.Location = new System.Drawing.Point(310, 31);
            this.but_cBrows.Name = "but_cBrows";
            this.but_cBrows.Size = new System.Drawing.Size(32, 22);
            this.but_cBrows.Text = "...";
            this.but_cBrows.Click += new System.EventHandler(this.but_cBrows_Click);
            // 
            // but_cNew
            // 
            this.but_cNew.Location = new System.Drawing.Point(344, 31);
            this.but_cNew.Name = "but_cNew";
            this.but_cNew.Size = new System.Drawing.Size(36, 22);
            this.but_cNew.Text = "New";
            this.but_cNew.Click += new System.EventHandler(this.but_cNew_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 61);
            this.label15.Name = "label15";
            this.label15.Text = ".h file";
            // 
            // thPath_set
            // 
            this.thPath_set.Location = new System.Drawing.Point(76, 58);
            this.thPath_set.Name = "thPath_set";
            this.thPath_set.ReadOnly = true;
            this.thPath_set.Size = new System.Drawing.Size(230, 20);
            // 
            // but_hBrows
            // 
            this.but_hBrows.Location = new System.Drawing.Point(310, 57);
            this.but_hBrows.Name = "but_hBrows";
            this.but_hBrows.Size = new System.Drawing.Size(32, 22);
            this.but_hBrows.Text = "...";
            this.but_hBrows.Click += new System.EventHandler(this.but_hBrows_Click);
            // 
            // but_hNew
            // 
            this.but_hNew.Location = new System.Drawing.Point(344, 57);
            this.but_hNew.Name = "but_hNew";
            this.but_hNew.Size = new System.Drawing.Size(36, 22);
            this.but_hNew.Text = "New";
            this.but_hNew.Click += new System.EventHandler(this.but_hNew_Click);
            // 
            // checkWriteInFiles
            // 
            this.checkWriteInFiles.AutoSize = true;
            this.checkWriteInFiles.Enabled = false;
            this.checkWriteInFiles.Location = new System.Drawing.Point(8, 86);
            this.checkWriteInFiles.Name = "checkWriteInFiles";
            this.checkWriteInFiles.Text = "Write in files";
            this.checkWriteInFiles.CheckedChanged += new System.EventHandler(this.checkWriteInFiles_CheckedChanged);
            // 
            // checkOverwriteAll
            // 
            this.checkOverwriteAll.AutoSize = true;
            this.checkOverwriteAll.Location = new System.Drawing.Point(120, 86);
            this.checkOverwriteAll.Name = "checkOverwriteAll";
            this.checkOverwriteAll.Text = "Overwrite all";
            // 
            // but_imgConv
            // 
            this.but_imgConv.Location = new System.Drawing.Point(8, 110);
            this.but_imgConv.Name = "but_imgConv";
            this.but_imgConv.Size = new System.Drawing.Size(80, 23);
            this.but_imgConv.Text = "Convert";
            this.but_imgConv.Click += new System.EventHandler(this.but_imgConv_Click);
            // 
            // but_allImgConv
            // 
            this.but_allImgConv.Location = new System.Drawing.Point(92, 110);
            this.but_allImgConv.Name = "but_allImgConv";
            this.but_allImgConv.Size = new System.Drawing.Size(80, 23);
            this.but_allImgConv.Text = "Convert all";
            this.but_allImgConv.Click += new System.EventHandler(this.but_allImgConv_Click);
            // 
            // but_clearFiles
            // 
            this.but_clearFiles.Location = new System.Drawing.Point(176, 110);
            this.but_clearFiles.Name = "but_clearFiles";
            this.but_clearFiles.Size = new System.Drawing.Size(56, 23);
            this.but_clearFiles.Text = "Clear";
            this.but_clearFiles.Click += new System.EventHandler(this.but_clearFiles_Click);
            // 
            // progBar
            // 
            this.progBar.Location = new System.Drawing.Point(8, 140);
            this.progBar.Name = "progBar";
            this.progBar.Size = new System.Drawing.Size(224, 16);
            // 
            // progLab
            // 
            this.progLab.AutoSize = true;
            this.progLab.Location = new System.Drawing.Point(8, 160);
            this.progLab.Name = "progLab";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(238, 90);
            this.label16.Name = "label16";
            this.label16.Text = "Drop .c / .h files:";
            // 
            // ImageTextDragPanel
            // 
            this.ImageTextDragPanel.AllowDrop = true;
            this.ImageTextDragPanel.BackColor = System.Drawing.Color.White;
            this.ImageTextDragPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImageTextDragPanel.Location = new System.Drawing.Point(240, 108);
            this.ImageTextDragPanel.Name = "ImageTextDragPanel";
            this.ImageTextDragPanel.Size = new System.Drawing.Size(138, 66);
            this.ImageTextDragPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.ImageTextDragPanel_DragDrop);
            this.ImageTextDragPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.ImageTextDragPanel_DragEnter);
            // 
            // tabImageBinOut
            // 
            this.tabImageBinOut.Controls.Add(this.label17);
            this.tabImageBinOut.Controls.Add(this.thFolderPath_set);
            this.tabImageBinOut.Controls.Add(this.but_FolderBrows);
            this.tabImageBinOut.Controls.Add(this.label18);
            this.tabImageBinOut.Controls.Add(this.tArrayNameOutFile_set);
            this.tabImageBinOut.Controls.Add(this.radioEndiaLittle);
            this.tabImageBinOut.Controls.Add(this.radioEndiaBig);
            this.tabImageBinOut.Controls.Add(this.radioEndiaBoth);
            this.tabImageBinOut.Controls.Add(this.checkFoldOverwriteAll);
            this.tabImageBinOut.Controls.Add(this.but_imgBinaryConv);
            this.tabImageBinOut.Controls.Add(this.but_allImgBinaryConv);
            this.tabImageBinOut.Controls.Add(this.progBarBinary);
            this.tabImageBinOut.Controls.Add(this.progLabBinary);
            this.tabImageBinOut.Location = new System.Drawing.Point(4, 22);
            this.tabImageBinOut.Name = "tabImageBinOut";
            this.tabImageBinOut.Size = new System.Drawing.Size(384, 181);
            this.tabImageBinOut.Text = "Binary";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 9);
            this.label17.Name = "label17";
            this.label17.Text = "Folder";
            // 
            // thFolderPath_set
            // 
            this.thFolderPath_set.Location = new System.Drawing.Point(76, 6);
            this.thFolderPath_set.Name = "thFolderPath_set";
            this.thFolderPath_set.ReadOnly = true;
            this.thFolderPath_set.Size = new System.Drawing.Size(264, 20);
            // 
            // but_FolderBrows
            // 
            this.but_FolderBrows.Location = new System.Drawing.Point(344, 5);
            this.but_FolderBrows.Name = "but_FolderBrows";
            this.but_FolderBrows.Size = new System.Drawing.Size(36, 22);
            this.but_FolderBrows.Text = "...";
            this.but_FolderBrows.Click += new System.EventHandler(this.but_FolderBrows_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 35);
            this.label18.Name = "label18";
            this.label18.Text = "File name";
            // 
            // tArrayNameOutFile_set
            // 
            this.tArrayNameOutFile_set.Location = new System.Drawing.Point(76, 32);
            this.tArrayNameOutFile_set.Name = "tArrayNameOutFile_set";
            this.tArrayNameOutFile_set.Size = new System.Drawing.Size(150, 20);
            this.tArrayNameOutFile_set.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tArrayNameOutFile_set_KeyUp);
            // 
            // radioEndiaLittle
            // 
            this.radioEndiaLittle.AutoSize = true;
            this.radioEndiaLittle.Location = new System.Drawing.Point(8, 60);
            this.radioEndiaLittle.Name = "radioEndiaLittle";
            this.radioEndiaLittle.Text = "Little endian";
            // 
            // radioEndiaBig
            // 
            this.radioEndiaBig.AutoSize = true;
            this.radioEndiaBig.Location = new System.Drawing.Point(118, 60);
            this.radioEndiaBig.Name = "radioEndiaBig";
            this.radioEndiaBig.Text = "Big endian";
            // 
            // radioEndiaBoth
            // 
            this.radioEndiaBoth.AutoSize = true;
            this.radioEndiaBoth.Checked = true;
            this.radioEndiaBoth.Location = new System.Drawing.Point(228, 60);
            this.radioEndiaBoth.Name = "radioEndiaBoth";
            this.radioEndiaBoth.Text = "Both";
            // 
            // checkFoldOverwriteAll
            // 
            this.checkFoldOverwriteAll.AutoSize = true;
            this.checkFoldOverwriteAll.Location = new System.Drawing.Point(8, 86);
            this.checkFoldOverwriteAll.Name = "checkFoldOverwriteAll";
            this.checkFoldOverwriteAll.Text = "Overwrite all";
            // 
            // but_imgBinaryConv
            // 
            this.but_imgBinaryConv.Location = new System.Drawing.Point(8, 110);
            this.but_imgBinaryConv.Name = "but_imgBinaryConv";
            this.but_imgBinaryConv.Size = new System.Drawing.Size(80, 23);
            this.but_imgBinaryConv.Text = "Convert";
            this.but_imgBinaryConv.Click += new System.EventHandler(this.but_imgBinaryConv_Click);
            // 
            // but_allImgBinaryConv
            // 
            this.but_allImgBinaryConv.Location = new System.Drawing.Point(92, 110);
            this.but_allImgBinaryConv.Name = "but_allImgBinaryConv";
            this.but_allImgBinaryConv.Size = new System.Drawing.Size(80, 23);
            this.but_allImgBinaryConv.Text = "Convert all";
            this.but_allImgBinaryConv.Click += new System.EventHandler(this.but_allImgBinaryConv_Click);
            // 
            // progBarBinary
            // 
            this.progBarBinary.Location = new System.Drawing.Point(8, 140);
            this.progBarBinary.Name = "progBarBinary";
            this.progBarBinary.Size = new System.Drawing.Size(370, 16);
            // 
            // progLabBinary
            // 
            this.progLabBinary.AutoSize = true;
            this.progLabBinary.Location = new System.Drawing.Point(8, 160);
            this.progLabBinary.Name = "progLabBinary";
            // 
            // infoTab
            // 
            this.infoTab.Location = new System.Drawing.Point(0, 472);
            this.infoTab.Name = "infoTab";
            this.infoTab.Size = new System.Drawing.Size(992, 235);
            this.infoTab.Click += new System.EventHandler(this.infoTab_Click);
            this.infoTab.KeyUp += new System.Windows.Forms.KeyEventHandler(this.infoTab_KeyUp);
            // 
            // tabPageImage
            // 
            this.tabPageImage.Controls.Add(this.tabImageView);
            this.tabPageImage.Controls.Add(this.tabImageCfile);
            this.tabPageImage.Controls.Add(this.tabImageHfile);
            this.tabPageImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabPageImage.Location = new System.Drawing.Point(0, 25);
            this.tabPageImage.Name = "tabPageImage";
            this.tabPageImage.Size = new System.Drawing.Size(992, 443);
            // 
            // tabImageView
            // 
            this.tabImageView.Controls.Add(this.panImage);
            this.tabImageView.Location = new System.Drawing.Point(4, 22);
            this.tabImageView.Name = "tabImageView";
            this.tabImageView.Size = new System.Drawing.Size(984, 417);
            this.tabImageView.Text = "Image";
            // 
            // panImage
            // 
            this.panImage.Controls.Add(this.picBoxLogo1);
            this.panImage.Controls.Add(this.pBox);
            this.panImage.AllowDrop = true;
            this.panImage.AutoScroll = true;
            this.panImage.ContextMenuStrip = this.imageContextMenu;
            this.panImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panImage.Location = new System.Drawing.Point(0, 0);
            this.panImage.Name = "panImage";
            this.panImage.Size = new System.Drawing.Size(984, 417);
            this.panImage.DragDrop += new System.Windows.Forms.DragEventHandler(this.panImage_DragDrop);
            this.panImage.DragEnter += new System.Windows.Forms.DragEventHandler(this.panImage_DragEnter);
            this.panImage.MouseEnter += new System.EventHandler(this.panImage_MouseEnter);
            this.panImage.MouseLeave += new System.EventHandler(this.panImage_MouseLeave);
            // 
            // picBoxLogo1
            // 
            this.picBoxLogo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxLogo1.Image = Image_Converter.Properties.Resources.fLogo;
            this.picBoxLogo1.Location = new System.Drawing.Point(0, 0);
            this.picBoxLogo1.Name = "picBoxLogo1";
            this.picBoxLogo1.Size = new System.Drawing.Size(984, 417);
            this.picBoxLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // pBox
            // 
            this.pBox.Location = new System.Drawing.Point(0, 0);
            this.pBox.Name = "pBox";
            this.pBox.Size = new System.Drawing.Size(100, 50);
            this.pBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pBox.MouseEnter += new System.EventHandler(this.pBox_MouseEnter);
            // 
            // tabImageCfile
            // 
            this.tabImageCfile.Controls.Add(this.textBoxCfile);
            this.tabImageCfile.Controls.Add(this.panImageCtools);
            this.tabImageCfile.Location = new System.Drawing.Point(4, 22);
            this.tabImageCfile.Name = "tabImageCfile";
            this.tabImageCfile.Size = new System.Drawing.Size(984, 417);
            this.tabImageCfile.Text = "C file";
            // 
            // textBoxCfile
            // 
            this.textBoxCfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCfile.Font = new System.Drawing.Font("Courier New", 9F);
            this.textBoxCfile.Location = new System.Drawing.Point(0, 30);
            this.textBoxCfile.Name = "textBoxCfile";
            this.textBoxCfile.ReadOnly = true;
            this.textBoxCfile.Size = new System.Drawing.Size(984, 387);
            this.textBoxCfile.WordWrap = false;
            // 
            // panImageCtools
            // 
            this.panImageCtools.Controls.Add(this.checkCfile);
            this.panImageCtools.Controls.Add(this.textCFind);
            this.panImageCtools.Controls.Add(this.bSearchCfile);
            this.panImageCtools.Controls.Add(this.bPrevCfile);
            this.panImageCtools.Controls.Add(this.bNextCfile);
            this.panImageCtools.Controls.Add(this.bWriteCfile);
            this.panImageCtools.Controls.Add(this.but_undo);
            this.panImageCtools.Controls.Add(this.but_redo);
            this.panImageCtools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panImageCtools.Location = new System.Drawing.Point(0, 0);
            this.panImageCtools.Name = "panImageCtools";
            this.panImageCtools.Size = new System.Drawing.Size(984, 30);
            // 
            // checkCfile
            // 
            this.checkCfile.AutoSize = true;
            this.checkCfile.Location = new System.Drawing.Point(6, 7);
            this.checkCfile.Name = "checkCfile";
            this.checkCfile.Text = "Edit";
            this.checkCfile.CheckedChanged += new System.EventHandler(this.checkCfile_CheckedChanged);
            // 
            // textCFind
            // 
            this.textCFind.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textCFind.Location = new System.Drawing.Point(64, 5);
            this.textCFind.Name = "textCFind";
            this.textCFind.Size = new System.Drawing.Size(200, 20);
            // 
            // bSearchCfile
            // 
            this.bSearchCfile.Location = new System.Drawing.Point(270, 3);
            this.bSearchCfile.Name = "bSearchCfile";
            this.bSearchCfile.Size = new System.Drawing.Size(60, 23);
            this.bSearchCfile.Text = "Find";
            this.bSearchCfile.Click += new System.EventHandler(this.bSearchCfile_Click);
            // 
            // bPrevCfile
            // 
            this.bPrevCfile.Location = new System.Drawing.Point(334, 3);
            this.bPrevCfile.Name = "bPrevCfile";
            this.bPrevCfile.Size = new System.Drawing.Size(60, 23);
            this.bPrevCfile.Text = "Previous";
            this.bPrevCfile.Click += new System.EventHandler(this.bPrevCfile_Click);
            // 
            // bNextCfile
            // 
            this.bNextCfile.Location = new System.Drawing.Point(398, 3);
            this.bNextCfile.Name = "bNextCfile";
            this.bNextCfile.Size = new System.Drawing.Size(60, 23);
            this.bNextCfile.Text = "Next";
            this.bNextCfile.Click += new System.EventHandler(this.bNextCfile_Click);
            // 
            // bWriteCfile
            // 
            this.bWriteCfile.Location = new System.Drawing.Point(474, 3);
            this.bWriteCfile.Name = "bWriteCfile";
            this.bWriteCfile.Size = new System.Drawing.Size(80, 23);
            this.bWriteCfile.Text = "Write file";
            this.bWriteCfile.Click += new System.EventHandler(this.bWriteCfile_Click);
            // 
            // but_undo
            // 
            this.but_undo.Enabled = false;
            this.but_undo.Location = new System.Drawing.Point(570, 3);
            this.but_undo.Name = "but_undo";
            this.but_undo.Size = new System.Drawing.Size(60, 23);
            this.but_undo.Text = "Undo";
            this.but_undo.Click += new System.EventHandler(this.but_undo_Click);
            // 
            // but_redo
            // 
            this.but_redo.Enabled = false;
            this.but_redo.Location = new System.Drawing.Point(634, 3);
            this.but_redo.Name = "but_redo";
            this.but_redo.Size = new System.Drawing.Size(60, 23);
            this.but_redo.Text = "Redo";
            this.but_redo.Click += new System.EventHandler(this.but_redo_Click);
            // 
            // tabImageHfile
            // 
            this.tabImageHfile.Controls.Add(this.textBoxHfile);
            this.tabImageHfile.Controls.Add(this.panImageHtools);
            this.tabImageHfile.Location = new System.Drawing.Point(4, 22);
            this.tabImageHfile.Name = "tabImageHfile";
            this.tabImageHfile.Size = new System.Drawing.Size(984, 417);
            this.tabImageHfile.Text = "H file";
            // 
            // textBoxHfile
            // 
            this.textBoxHfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHfile.Font = new System.Drawing.Font("Courier New", 9F);
            this.textBoxHfile.Location = new System.Drawing.Point(0, 30);
            this.textBoxHfile.Name = "textBoxHfile";
            this.textBoxHfile.ReadOnly = true;
            this.textBoxHfile.Size = new System.Drawing.Size(984, 387);
            this.textBoxHfile.WordWrap = false;
            this.textBoxHfile.TextChanged += new System.EventHandler(this.textBoxHfile_TextChanged);
            // 
            // panImageHtools
            // 
            this.panImageHtools.Controls.Add(this.checkHfile);
            this.panImageHtools.Controls.Add(this.textHFind);
            this.panImageHtools.Controls.Add(this.bSearchHfile);
            this.panImageHtools.Controls.Add(this.bPrevHfile);
            this.panImageHtools.Controls.Add(this.bNextHfile);
            this.panImageHtools.Controls.Add(this.bWriteHfile);
            this.panImageHtools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panImageHtools.Location = new System.Drawing.Point(0, 0);
            this.panImageHtools.Name = "panImageHtools";
            this.panImageHtools.Size = new System.Drawing.Size(984, 30);
            // 
            // checkHfile
            // 
            this.checkHfile.AutoSize = true;
            this.checkHfile.Location = new System.Drawing.Point(6, 7);
            this.checkHfile.Name = "checkHfile";
            this.checkHfile.Text = "Edit";
            this.checkHfile.CheckedChanged += new System.EventHandler(this.checkHfile_CheckedChanged);
            // 
            // textHFind
            // 
            this.textHFind.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textHFind.Location = new System.Drawing.Point(64, 5);
            this.textHFind.Name = "textHFind";
            this.textHFind.Size = new System.Drawing.Size(200, 20);
            // 
            // bSearchHfile
            // 
            this.bSearchHfile.Location = new System.Drawing.Point(270, 3);
            this.bSearchHfile.Name = "bSearchHfile";
            this.bSearchHfile.Size = new System.Drawing.Size(60, 23);
            this.bSearchHfile.Text = "Find";
            this.bSearchHfile.Click += new System.EventHandler(this.bSearchHfile_Click);
            // 
            // bPrevHfile
            // 
            this.bPrevHfile.Location = new System.Drawing.Point(334, 3);
            this.bPrevHfile.Name = "bPrevHfile";
            this.bPrevHfile.Size = new System.Drawing.Size(60, 23);
            this.bPrevHfile.Text = "Previous";
            this.bPrevHfile.Click += new System.EventHandler(this.bPrevHfile_Click);
            // 
            // bNextHfile
            // 
            this.bNextHfile.Location = new System.Drawing.Point(398, 3);
            this.bNextHfile.Name = "bNextHfile";
            this.bNextHfile.Size = new System.Drawing.Size(60, 23);
            this.bNextHfile.Text = "Next";
            this.bNextHfile.Click += new System.EventHandler(this.bNextHfile_Click);
            // 
            // bWriteHfile
            // 
            this.bWriteHfile.Location = new System.Drawing.Point(474, 3);
            this.bWriteHfile.Name = "bWriteHfile";
            this.bWriteHfile.Size = new System.Drawing.Size(80, 23);
            this.bWriteHfile.Text = "Write file";
            this.bWriteHfile.Click += new System.EventHandler(this.bWriteHfile_Click);
            // 
            // imageToolStrip
            // 
            this.imageToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripButton,
            this.tbut_addImage,
            this.tool_delete,
            this.tool_restorOrg,
            this.toolRotFlip,
            this.restZoom,
            this.toPrevGif,
            this.toNextGif});
            this.imageToolStrip.Location = new System.Drawing.Point(0, 0);
            this.imageToolStrip.Name = "imageToolStrip";
            this.imageToolStrip.Size = new System.Drawing.Size(992, 25);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Text = "Open";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // tbut_addImage
            // 
            this.tbut_addImage.Name = "tbut_addImage";
            this.tbut_addImage.Text = "Add";
            this.tbut_addImage.Click += new System.EventHandler(this.tbut_addImage_Click);
            // 
            // tool_delete
            // 
            this.tool_delete.Name = "tool_delete";
            this.tool_delete.Text = "Delete";
            this.tool_delete.Click += new System.EventHandler(this.cutToolStripButton_Click);
            // 
            // tool_restorOrg
            // 
            this.tool_restorOrg.Name = "tool_restorOrg";
            this.tool_restorOrg.Text = "Restore original";
            this.tool_restorOrg.Click += new System.EventHandler(this.tool_restorOrg_Click);
            // 
            // toolRotFlip
            // 
            this.toolRotFlip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rotateLEftToolStripMenuItem,
            this.turnRightToolStripMenuItem,
            this.flipHorizontal,
            this.flipVerticalToolStripMenuItem});
            this.toolRotFlip.Name = "toolRotFlip";
            this.toolRotFlip.Text = "Rotate / flip";
            // 
            // rotateLEftToolStripMenuItem
            // 
            this.rotateLEftToolStripMenuItem.Name = "rotateLEftToolStripMenuItem";
            this.rotateLEftToolStripMenuItem.Text = "Rotate left";
            this.rotateLEftToolStripMenuItem.Click += new System.EventHandler(this.rotateLEftToolStripMenuItem_Click);
            // 
            // turnRightToolStripMenuItem
            // 
            this.turnRightToolStripMenuItem.Name = "turnRightToolStripMenuItem";
            this.turnRightToolStripMenuItem.Text = "Rotate right";
            this.turnRightToolStripMenuItem.Click += new System.EventHandler(this.turnRightToolStripMenuItem_Click);
            // 
            // flipHorizontal
            // 
            this.flipHorizontal.Name = "flipHorizontal";
            this.flipHorizontal.Text = "Flip horizontal";
            this.flipHorizontal.Click += new System.EventHandler(this.flipHorizontal_Click);
            // 
            // flipVerticalToolStripMenuItem
            // 
            this.flipVerticalToolStripMenuItem.Name = "flipVerticalToolStripMenuItem";
            this.flipVerticalToolStripMenuItem.Text = "Flip vertical";
            this.flipVerticalToolStripMenuItem.Click += new System.EventHandler(this.flipVerticalToolStripMenuItem_Click);
            // 
            // restZoom
            // 
            this.restZoom.Name = "restZoom";
            this.restZoom.Text = "Actual size";
            this.restZoom.Click += new System.EventHandler(this.restZoom_Click);
            // 
            // toPrevGif
            // 
            this.toPrevGif.Name = "toPrevGif";
            this.toPrevGif.Text = "Previous frame";
            this.toPrevGif.Click += new System.EventHandler(this.toPrevGif_Click);
            // 
            // toNextGif
            // 
            this.toNextGif.Name = "toNextGif";
            this.toNextGif.Text = "Next frame";
            this.toNextGif.Click += new System.EventHandler(this.toNextGif_Click);
            // 
            // tabMainFont
            // 
            this.tabMainFont.Controls.Add(this.panFontMain);
            this.tabMainFont.Controls.Add(this.chFontEditHtext);
            this.tabMainFont.Controls.Add(this.fontToolStrip);
            this.tabMainFont.Location = new System.Drawing.Point(4, 22);
            this.tabMainFont.Name = "tabMainFont";
            this.tabMainFont.Size = new System.Drawing.Size(992, 714);
            this.tabMainFont.Text = "Font";
            // 
            // panFontMain
            // 
            this.panFontMain.Controls.Add(this.grpFontInfo);
            this.panFontMain.Controls.Add(this.grpFontChars);
            this.panFontMain.Controls.Add(this.tabFontFileOutSett);
            this.panFontMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panFontMain.Enabled = false;
            this.panFontMain.Location = new System.Drawing.Point(0, 490);
            this.panFontMain.Name = "panFontMain";
            this.panFontMain.Size = new System.Drawing.Size(992, 224);
            // 
            // grpFontInfo
            // 
            this.grpFontInfo.Controls.Add(this.label19);
            this.grpFontInfo.Controls.Add(this.labFontName);
            this.grpFontInfo.Controls.Add(this.label20);
            this.grpFontInfo.Controls.Add(this.labFontSize);
            this.grpFontInfo.Controls.Add(this.label21);
            this.grpFontInfo.Controls.Add(this.labFontStyle);
            this.grpFontInfo.Controls.Add(this.label22);
            this.grpFontInfo.Controls.Add(this.labFontEncoding);
            this.grpFontInfo.Controls.Add(this.label23);
            this.grpFontInfo.Controls.Add(this.labFontScript);
            this.grpFontInfo.Controls.Add(this.label24);
            this.grpFontInfo.Controls.Add(this.labFontMaxWidth);
            this.grpFontInfo.Controls.Add(this.label25);
            this.grpFontInfo.Controls.Add(this.labFontMaxHeight);
            this.grpFontInfo.Controls.Add(this.label26);
            this.grpFontInfo.Controls.Add(this.labFontBaseLine);
            this.grpFontInfo.Controls.Add(this.picFontSettings);
            this.grpFontInfo.Location = new System.Drawing.Point(0, 0);
            this.grpFontInfo.Name = "grpFontInfo";
            this.grpFontInfo.Size = new System.Drawing.Size(300, 220);
            this.grpFontInfo.Text = "Font";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 20);
            this.label19.Name = "label19";
            this.label19.Text = "Name";
            // 
            // labFontName
            // 
            this.labFontName.AutoSize = true;
            this.labFontName.Location = new System.Drawing.Point(80, 20);
            this.labFontName.Name = "labFontName";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 42);
            this.label20.Name = "label20";
            this.label20.Text = "Size";
            // 
            // labFontSize
            // 
            this.labFontSize.AutoSize = true;
            this.labFontSize.Location = new System.Drawing.Point(80, 42);
            this.labFontSize.Name = "labFontSize";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 64);
            this.label21.Name = "label21";
            this.label21.Text = "Style";
            // 
            // labFontStyle
            // 
            this.labFontStyle.AutoSize = true;
            this.labFontStyle.Location = new System.Drawing.Point(80, 64);
            this.labFontStyle.Name = "labFontStyle";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 86);
            this.label22.Name = "label22";
            this.label22.Text = "Encoding";
            // 
            // labFontEncoding
            // 
            this.labFontEncoding.AutoSize = true;
            this.labFontEncoding.Location = new System.Drawing.Point(80, 86);
            this.labFontEncoding.Name = "labFontEncoding";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 108);
            this.label23.Name = "label23";
            this.label23.Text = "Script";
            // 
            // labFontScript
            // 
            this.labFontScript.AutoSize = true;
            this.labFontScript.Location = new System.Drawing.Point(80, 108);
            this.labFontScript.Name = "labFontScript";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(8, 130);
            this.label24.Name = "label24";
            this.label24.Text = "Max width";
            // 
            // labFontMaxWidth
            // 
            this.labFontMaxWidth.AutoSize = true;
            this.labFontMaxWidth.Location = new System.Drawing.Point(80, 130);
            this.labFontMaxWidth.Name = "labFontMaxWidth";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 152);
            this.label25.Name = "label25";
            this.label25.Text = "Max height";
            // 
            // labFontMaxHeight
            // 
            this.labFontMaxHeight.AutoSize = true;
            this.labFontMaxHeight.Location = new System.Drawing.Point(80, 152);
            this.labFontMaxHeight.Name = "labFontMaxHeight";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(8, 174);
            this.label26.Name = "label26";
            this.label26.Text = "Baseline";
            // 
            // labFontBaseLine
            // 
            this.labFontBaseLine.AutoSize = true;
            this.labFontBaseLine.Location = new System.Drawing.Point(80, 174);
            this.labFontBaseLine.Name = "labFontBaseLine";
            // 
            // picFontSettings
            // 
            this.picFontSettings.Location = new System.Drawing.Point(224, 20);
            this.picFontSettings.Name = "picFontSettings";
            this.picFontSettings.Size = new System.Drawing.Size(68, 68);
            // 
            // grpFontChars
            // 
            this.grpFontChars.Controls.Add(this.label27);
            this.grpFontChars.Controls.Add(this.comFontEncoding);
            this.grpFontChars.Controls.Add(this.label28);
            this.grpFontChars.Controls.Add(this.comFontScript);
            this.grpFontChars.Controls.Add(this.FontCustomAscii);
            this.grpFontChars.Controls.Add(this.textCustomUnicodeStartIndex);
            this.grpFontChars.Controls.Add(this.label29);
            this.grpFontChars.Controls.Add(this.textCustomUnicodeEndIndex);
            this.grpFontChars.Controls.Add(this.richFontEditTable);
            this.grpFontChars.Controls.Add(this.checkCutChar);
            this.grpFontChars.Controls.Add(this.checkFontAlEditChar);
            this.grpFontChars.Location = new System.Drawing.Point(306, 0);
            this.grpFontChars.Name = "grpFontChars";
            this.grpFontChars.Size = new System.Drawing.Size(330, 220);
            this.grpFontChars.Text = "Characters";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 21);
            this.label27.Name = "label27";
            this.label27.Text = "Encoding";
            // 
            // comFontEncoding
            // 
            this.comFontEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comFontEncoding.Items.AddRange(new object[] {
            "ASCII",
            "Code page",
            "Unicode",
            "Unicode block",
            "Custom ASCII",
            "Custom Unicode"});
            this.comFontEncoding.Location = new System.Drawing.Point(80, 18);
            this.comFontEncoding.Name = "comFontEncoding";
            this.comFontEncoding.Size = new System.Drawing.Size(150, 21);
            this.comFontEncoding.SelectedIndex = 0;
            this.comFontEncoding.SelectedIndexChanged += new System.EventHandler(this.comFontEncoding_SelectedIndexChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 48);
            this.label28.Name = "label28";
            this.label28.Text = "Script";
            // 
            // comFontScript
            // 
            this.comFontScript.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comFontScript.Items.AddRange(new object[] {
            "Central Europian",
            "Western",
            "Hebrev",
            "Arabic",
            "Greek",
            "Turkish",
            "Baltic",
            "Cyrillic",
            "Thai",
            "Vietnamese"});
            this.comFontScript.Location = new System.Drawing.Point(80, 45);
            this.comFontScript.Name = "comFontScript";
            this.comFontScript.Size = new System.Drawing.Size(150, 21);
            this.comFontScript.SelectedIndex = 1;
            this.comFontScript.SelectedIndexChanged += new System.EventHandler(this.comFontScript_SelectedIndexChanged);
            // 
            // FontCustomAscii
            // 
            this.FontCustomAscii.AutoSize = true;
            this.FontCustomAscii.Location = new System.Drawing.Point(10, 74);
            this.FontCustomAscii.Name = "FontCustomAscii";
            this.FontCustomAscii.Text = "Hex range";
            // 
            // textCustomUnicodeStartIndex
            // 
            this.textCustomUnicodeStartIndex.Location = new System.Drawing.Point(100, 72);
            this.textCustomUnicodeStartIndex.Name = "textCustomUnicodeStartIndex";
            this.textCustomUnicodeStartIndex.Size = new System.Drawing.Size(60, 20);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(166, 75);
            this.label29.Name = "label29";
            this.label29.Text = "to";
            // 
            // textCustomUnicodeEndIndex
            // 
            this.textCustomUnicodeEndIndex.Location = new System.Drawing.Point(186, 72);
            this.textCustomUnicodeEndIndex.Name = "textCustomUnicodeEndIndex";
            this.textCustomUnicodeEndIndex.Size = new System.Drawing.Size(60, 20);
            // 
            // richFontEditTable
            // 
            this.richFontEditTable.Location = new System.Drawing.Point(8, 98);
            this.richFontEditTable.Name = "richFontEditTable";
            this.richFontEditTable.Size = new System.Drawing.Size(314, 70);
            // 
            // checkCutChar
            // 
            this.checkCutChar.AutoSize = true;
            this.checkCutChar.Location = new System.Drawing.Point(10, 174);
            this.checkCutChar.Name = "checkCutChar";
            this.checkCutChar.Text = "Remove vertical spacing";
            this.checkCutChar.CheckedChanged += new System.EventHandler(this.checkCutChar_CheckedChanged);
            // 
            // checkFontAlEditChar
            // 
            this.checkFontAlEditChar.AutoSize = true;
            this.checkFontAlEditChar.Enabled = false;
            this.checkFontAlEditChar.Location = new System.Drawing.Point(10, 196);
            this.checkFontAlEditChar.Name = "checkFontAlEditChar";
            this.checkFontAlEditChar.Text = "Edit characters";
            this.checkFontAlEditChar.CheckedChanged += new System.EventHandler(this.checkFontAlEditChar_CheckedChanged);
            // 
            // tabFontFileOutSett
            // 
            this.tabFontFileOutSett.Controls.Add(this.tabFontCout);
            this.tabFontFileOutSett.Controls.Add(this.tabFontBinOut);
            this.tabFontFileOutSett.Location = new System.Drawing.Point(642, 0);
            this.tabFontFileOutSett.Name = "tabFontFileOutSett";
            this.tabFontFileOutSett.Size = new System.Drawing.Size(350, 220);
            this.tabFontFileOutSett.Click += new System.EventHandler(this.tabFileOutSett_Click);
            // 
            // tabFontCout
            // 
            this.tabFontCout.Controls.Add(this.label30);
            this.tabFontCout.Controls.Add(this.tFontCarrayName);
            this.tabFontCout.Controls.Add(this.label31);
            this.tabFontCout.Controls.Add(this.comFontOutputData);
            this.tabFontCout.Controls.Add(this.label32);
            this.tabFontCout.Controls.Add(this.comFontCompress);
            this.tabFontCout.Controls.Add(this.label33);
            this.tabFontCout.Controls.Add(this.comFontEndian);
            this.tabFontCout.Controls.Add(this.label34);
            this.tabFontCout.Controls.Add(this.tFontSourceFile);
            this.tabFontCout.Controls.Add(this.label35);
            this.tabFontCout.Controls.Add(this.tFontHeaderFile);
            this.tabFontCout.Controls.Add(this.checkFontWriteInFiles);
            this.tabFontCout.Controls.Add(this.but_FontConv);
            this.tabFontCout.Controls.Add(this.label36);
            this.tabFontCout.Controls.Add(this.FontTextDragPanel);
            this.tabFontCout.Location = new System.Drawing.Point(4, 22);
            this.tabFontCout.Name = "tabFontCout";
            this.tabFontCout.Size = new System.Drawing.Size(342, 194);
            this.tabFontCout.Text = "C file";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 9);
            this.label30.Name = "label30";
            this.label30.Text = "Array name";
            // 
            // tFontCarrayName
            // 
            this.tFontCarrayName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tFontCarrayName.Location = new System.Drawing.Point(80, 6);
            this.tFontCarrayName.Name = "tFontCarrayName";
            this.tFontCarrayName.Size = new System.Drawing.Size(150, 20);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 35);
            this.label31.Name = "label31";
            this.label31.Text = "Data type";
            // 
            // comFontOutputData
            // 
            this.comFontOutputData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comFontOutputData.Location = new System.Drawing.Point(80, 32);
            this.comFontOutputData.Name = "comFontOutputData";
            this.comFontOutputData.Size = new System.Drawing.Size(120, 21);
            this.comFontOutputData.SelectedIndexChanged += new System.EventHandler(this.comFontOutputData_SelectedIndexChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 61);
            this.label32.Name = "label32";
            this.label32.Text = "Compress";
            // 
            // comFontCompress
            // 
            this.comFontCompress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comFontCompress.Items.AddRange(new object[] {
            "On",
            "Off"});
            this.comFontCompress.Location = new System.Drawing.Point(80, 58);
            this.comFontCompress.Name = "comFontCompress";
            this.comFontCompress.Size = new System.Drawing.Size(60, 21);
            this.comFontCompress.SelectedIndex = 0;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(150, 61);
            this.label33.Name = "label33";
            this.label33.Text = "Endian";
            // 
            // comFontEndian
            // 
            this.comFontEndian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comFontEndian.Items.AddRange(new object[] {
            "Big",
            "Little"});
            this.comFontEndian.Location = new System.Drawing.Point(200, 58);
            this.comFontEndian.Name = "comFontEndian";
            this.comFontEndian.Size = new System.Drawing.Size(70, 21);
            this.comFontEndian.SelectedIndex = 0;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 87);
            this.label34.Name = "label34";
            this.label34.Text = ".c file";
            // 
            // tFontSourceFile
            // 
            this.tFontSourceFile.Location = new System.Drawing.Point(80, 84);
            this.tFontSourceFile.Name = "tFontSourceFile";
            this.tFontSourceFile.ReadOnly = true;
            this.tFontSourceFile.Size = new System.Drawing.Size(254, 20);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 113);
            this.label35.Name = "label35";
            this.label35.Text = ".h file";
            // 
            // tFontHeaderFile
            // 
            this.tFontHeaderFile.Location = new System.Drawing.Point(80, 110);
            this.tFontHeaderFile.Name = "tFontHeaderFile";
            this.tFontHeaderFile.ReadOnly = true;
            this.tFontHeaderFile.Size = new System.Drawing.Size(254, 20);
            // 
            // checkFontWriteInFiles
            // 
            this.checkFontWriteInFiles.AutoSize = true;
            this.checkFontWriteInFiles.Enabled = false;
            this.checkFontWriteInFiles.Location = new System.Drawing.Point(8, 140);
            this.checkFontWriteInFiles.Name = "checkFontWriteInFiles";
            this.checkFontWriteInFiles.Text = "Write in files";
            // 
            // but_FontConv
            // 
            this.but_FontConv.Location = new System.Drawing.Point(8, 162);
            this.but_FontConv.Name = "but_FontConv";
            this.but_FontConv.Size = new System.Drawing.Size(80, 23);
            this.but_FontConv.Text = "Convert";
            this.but_FontConv.Click += new System.EventHandler(this.but_FontConv_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(116, 140);
            this.label36.Name = "label36";
            this.label36.Text = "Drop .c / .h:";
            // 
            // FontTextDragPanel
            // 
            this.FontTextDragPanel.AllowDrop = true;
            this.FontTextDragPanel.BackColor = System.Drawing.Color.White;
            this.FontTextDragPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FontTextDragPanel.Location = new System.Drawing.Point(196, 136);
            this.FontTextDragPanel.Name = "FontTextDragPanel";
            this.FontTextDragPanel.Size = new System.Drawing.Size(138, 50);
            this.FontTextDragPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.FontTextDragPanel_DragDrop);
            this.FontTextDragPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.FontTextDragPanel_DragEnter);
            // 
            // tabFontBinOut
            // 
            this.tabFontBinOut.Controls.Add(this.label37);
            this.tabFontBinOut.Controls.Add(this.thFontFolderPath_set);
            this.tabFontBinOut.Controls.Add(this.but_FontFolderBrows);
            this.tabFontBinOut.Controls.Add(this.label38);
            this.tabFontBinOut.Controls.Add(this.tArrayNameFontOutFile_set);
            this.tabFontBinOut.Controls.Add(this.radioFontEndiaLittle);
            this.tabFontBinOut.Controls.Add(this.radioFontEndiaBig);
            this.tabFontBinOut.Controls.Add(this.radioFontEndiaBoth);
            this.tabFontBinOut.Controls.Add(this.but_FontImgBinaryConv);
            this.tabFontBinOut.Location = new System.Drawing.Point(4, 22);
            this.tabFontBinOut.Name = "tabFontBinOut";
            this.tabFontBinOut.Size = new System.Drawing.Size(342, 194);
            this.tabFontBinOut.Text = "Binary";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 9);
            this.label37.Name = "label37";
            this.label37.Text = "Folder";
            // 
            // thFontFolderPath_set
            // 
            this.thFontFolderPath_set.Location = new System.Drawing.Point(80, 6);
            this.thFontFolderPath_set.Name = "thFontFolderPath_set";
            this.thFontFolderPath_set.ReadOnly = true;
            this.thFontFolderPath_set.Size = new System.Drawing.Size(214, 20);
            // 
            // but_FontFolderBrows
            // 
            this.but_FontFolderBrows.Location = new System.Drawing.Point(298, 5);
            this.but_FontFolderBrows.Name = "but_FontFolderBrows";
            this.but_FontFolderBrows.Size = new System.Drawing.Size(36, 22);
            this.but_FontFolderBrows.Text = "...";
            this.but_FontFolderBrows.Click += new System.EventHandler(this.but_FontFolderBrows_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 35);
            this.label38.Name = "label38";
            this.label38.Text = "File name";
            // 
            // tArrayNameFontOutFile_set
            // 
            this.tArrayNameFontOutFile_set.Location = new System.Drawing.Point(80, 32);
            this.tArrayNameFontOutFile_set.Name = "tArrayNameFontOutFile_set";
            this.tArrayNameFontOutFile_set.Size = new System.Drawing.Size(150, 20);
            // 
            // radioFontEndiaLittle
            // 
            this.radioFontEndiaLittle.AutoSize = true;
            this.radioFontEndiaLittle.Location = new System.Drawing.Point(8, 60);
            this.radioFontEndiaLittle.Name = "radioFontEndiaLittle";
            this.radioFontEndiaLittle.Text = "Little endian";
            // 
            // radioFontEndiaBig
            // 
            this.radioFontEndiaBig.AutoSize = true;
            this.radioFontEndiaBig.Location = new System.Drawing.Point(118, 60);
            this.radioFontEndiaBig.Name = "radioFontEndiaBig";
            this.radioFontEndiaBig.Text = "Big endian";
            // 
            // radioFontEndiaBoth
            // 
            this.radioFontEndiaBoth.AutoSize = true;
            this.radioFontEndiaBoth.Checked = true;
            this.radioFontEndiaBoth.Location = new System.Drawing.Point(228, 60);
            this.radioFontEndiaBoth.Name = "radioFontEndiaBoth";
            this.radioFontEndiaBoth.Text = "Both";
            // 
            // but_FontImgBinaryConv
            // 
            this.but_FontImgBinaryConv.Enabled = false;
            this.but_FontImgBinaryConv.Location = new System.Drawing.Point(8, 88);
            this.but_FontImgBinaryConv.Name = "but_FontImgBinaryConv";
            this.but_FontImgBinaryConv.Size = new System.Drawing.Size(80, 23);
            this.but_FontImgBinaryConv.Text = "Convert";
            this.but_FontImgBinaryConv.Click += new System.EventHandler(this.but_FontImgBinaryConv_Click);
            // 
            // chFontEditHtext
            // 
            this.chFontEditHtext.Controls.Add(this.tabFontChars);
            this.chFontEditHtext.Controls.Add(this.tabFontCfile);
            this.chFontEditHtext.Controls.Add(this.tabFontHfile);
            this.chFontEditHtext.Dock = System.Windows.Forms.DockStyle.Top;
            this.chFontEditHtext.Location = new System.Drawing.Point(0, 25);
            this.chFontEditHtext.Name = "chFontEditHtext";
            this.chFontEditHtext.Size = new System.Drawing.Size(992, 465);
            // 
            // tabFontChars
            // 
            this.tabFontChars.Controls.Add(this.FontContainer);
            this.tabFontChars.Location = new System.Drawing.Point(4, 22);
            this.tabFontChars.Name = "tabFontChars";
            this.tabFontChars.Size = new System.Drawing.Size(984, 439);
            this.tabFontChars.Text = "Characters";
            // 
            // FontContainer
            // 
            this.FontContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FontContainer.Location = new System.Drawing.Point(0, 0);
            this.FontContainer.Name = "FontContainer";
            this.FontContainer.Panel1.AutoScroll = true;
            this.FontContainer.Panel2.AutoScroll = true;
            this.FontContainer.Size = new System.Drawing.Size(984, 439);
            this.FontContainer.SplitterDistance = 640;
            this.FontContainer.Panel1.ClientSizeChanged += new System.EventHandler(this.FontContainer_Panel1_ClientSizeChanged);
            this.FontContainer.Panel2.MouseEnter += new System.EventHandler(this.FontContainer_Panel2_MouseEnter);
            // 
            // tabFontCfile
            // 
            this.tabFontCfile.Controls.Add(this.richFontCFile);
            this.tabFontCfile.Controls.Add(this.panFontCtools);
            this.tabFontCfile.Location = new System.Drawing.Point(4, 22);
            this.tabFontCfile.Name = "tabFontCfile";
            this.tabFontCfile.Size = new System.Drawing.Size(984, 439);
            this.tabFontCfile.Text = "C file";
            // 
            // richFontCFile
            // 
            this.richFontCFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richFontCFile.Font = new System.Drawing.Font("Courier New", 9F);
            this.richFontCFile.Location = new System.Drawing.Point(0, 30);
            this.richFontCFile.Name = "richFontCFile";
            this.richFontCFile.ReadOnly = true;
            this.richFontCFile.Size = new System.Drawing.Size(984, 409);
            this.richFontCFile.WordWrap = false;
            // 
            // panFontCtools
            // 
            this.panFontCtools.Controls.Add(this.chFontEditCtext);
            this.panFontCtools.Controls.Add(this.textFontCFind);
            this.panFontCtools.Controls.Add(this.bSearchFontCfile);
            this.panFontCtools.Controls.Add(this.bPrevFontCfile);
            this.panFontCtools.Controls.Add(this.bNextFontCfile);
            this.panFontCtools.Controls.Add(this.FontWriteToFile);
            this.panFontCtools.Controls.Add(this.but_FontUndo);
            this.panFontCtools.Controls.Add(this.but_FontRedo);
            this.panFontCtools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panFontCtools.Location = new System.Drawing.Point(0, 0);
            this.panFontCtools.Name = "panFontCtools";
            this.panFontCtools.Size = new System.Drawing.Size(984, 30);
            // 
            // chFontEditCtext
            // 
            this.chFontEditCtext.AutoSize = true;
            this.chFontEditCtext.Location = new System.Drawing.Point(6, 7);
            this.chFontEditCtext.Name = "chFontEditCtext";
            this.chFontEditCtext.Text = "Edit";
            this.chFontEditCtext.CheckedChanged += new System.EventHandler(this.chFontEditCtext_CheckedChanged);
            // 
            // textFontCFind
            // 
            this.textFontCFind.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textFontCFind.Location = new System.Drawing.Point(64, 5);
            this.textFontCFind.Name = "textFontCFind";
            this.textFontCFind.Size = new System.Drawing.Size(200, 20);
            // 
            // bSearchFontCfile
            // 
            this.bSearchFontCfile.Location = new System.Drawing.Point(270, 3);
            this.bSearchFontCfile.Name = "bSearchFontCfile";
            this.bSearchFontCfile.Size = new System.Drawing.Size(60, 23);
            this.bSearchFontCfile.Text = "Find";
            this.bSearchFontCfile.Click += new System.EventHandler(this.bSearchFontCfile_Click);
            // 
            // bPrevFontCfile
            // 
            this.bPrevFontCfile.Location = new System.Drawing.Point(334, 3);
            this.bPrevFontCfile.Name = "bPrevFontCfile";
            this.bPrevFontCfile.Size = new System.Drawing.Size(60, 23);
            this.bPrevFontCfile.Text = "Previous";
            this.bPrevFontCfile.Click += new System.EventHandler(this.bPrevFontCfile_Click);
            // 
            // bNextFontCfile
            // 
            this.bNextFontCfile.Location = new System.Drawing.Point(398, 3);
            this.bNextFontCfile.Name = "bNextFontCfile";
            this.bNextFontCfile.Size = new System.Drawing.Size(60, 23);
            this.bNextFontCfile.Text = "Next";
            this.bNextFontCfile.Click += new System.EventHandler(this.bNextFontCfile_Click);
            // 
            // FontWriteToFile
            // 
            this.FontWriteToFile.Location = new System.Drawing.Point(474, 3);
            this.FontWriteToFile.Name = "FontWriteToFile";
            this.FontWriteToFile.Size = new System.Drawing.Size(80, 23);
            this.FontWriteToFile.Text = "Write file";
            this.FontWriteToFile.Click += new System.EventHandler(this.FontWriteToFile_Click);
            // 
            // but_FontUndo
            // 
            this.but_FontUndo.Enabled = false;
            this.but_FontUndo.Location = new System.Drawing.Point(570, 3);
            this.but_FontUndo.Name = "but_FontUndo";
            this.but_FontUndo.Size = new System.Drawing.Size(60, 23);
            this.but_FontUndo.Text = "Undo";
            this.but_FontUndo.Click += new System.EventHandler(this.but_FontUndo_Click);
            // 
            // but_FontRedo
            // 
            this.but_FontRedo.Enabled = false;
            this.but_FontRedo.Location = new System.Drawing.Point(634, 3);
            this.but_FontRedo.Name = "but_FontRedo";
            this.but_FontRedo.Size = new System.Drawing.Size(60, 23);
            this.but_FontRedo.Text = "Redo";
            this.but_FontRedo.Click += new System.EventHandler(this.but_FontRedo_Click);
            // 
            // tabFontHfile
            // 
            this.tabFontHfile.Controls.Add(this.richFontHFile);
            this.tabFontHfile.Controls.Add(this.panFontHtools);
            this.tabFontHfile.Location = new System.Drawing.Point(4, 22);
            this.tabFontHfile.Name = "tabFontHfile";
            this.tabFontHfile.Size = new System.Drawing.Size(984, 439);
            this.tabFontHfile.Text = "H file";
            // 
            // richFontHFile
            // 
            this.richFontHFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richFontHFile.Font = new System.Drawing.Font("Courier New", 9F);
            this.richFontHFile.Location = new System.Drawing.Point(0, 30);
            this.richFontHFile.Name = "richFontHFile";
            this.richFontHFile.ReadOnly = true;
            this.richFontHFile.Size = new System.Drawing.Size(984, 409);
            this.richFontHFile.WordWrap = false;
            this.richFontHFile.TextChanged += new System.EventHandler(this.richFontHFile_TextChanged);
            // 
            // panFontHtools
            // 
            this.panFontHtools.Controls.Add(this.FontEditHtext);
            this.panFontHtools.Controls.Add(this.textFontHFind);
            this.panFontHtools.Controls.Add(this.bSearchFontHfile);
            this.panFontHtools.Controls.Add(this.bPrevFontHfile);
            this.panFontHtools.Controls.Add(this.bNextFontHfile);
            this.panFontHtools.Controls.Add(this.bWriteFontHfile);
            this.panFontHtools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panFontHtools.Location = new System.Drawing.Point(0, 0);
            this.panFontHtools.Name = "panFontHtools";
            this.panFontHtools.Size = new System.Drawing.Size(984, 30);
            // 
            // FontEditHtext
            // 
            this.FontEditHtext.AutoSize = true;
            this.FontEditHtext.Location = new System.Drawing.Point(6, 7);
            this.FontEditHtext.Name = "FontEditHtext";
            this.FontEditHtext.Text = "Edit";
            this.FontEditHtext.CheckedChanged += new System.EventHandler(this.FontEditHtext_CheckedChanged);
            // 
            // textFontHFind
            // 
            this.textFontHFind.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textFontHFind.Location = new System.Drawing.Point(64, 5);
            this.textFontHFind.Name = "textFontHFind";
            this.textFontHFind.Size = new System.Drawing.Size(200, 20);
            // 
            // bSearchFontHfile
            // 
            this.bSearchFontHfile.Location = new System.Drawing.Point(270, 3);
            this.bSearchFontHfile.Name = "bSearchFontHfile";
            this.bSearchFontHfile.Size = new System.Drawing.Size(60, 23);
            this.bSearchFontHfile.Text = "Find";
            this.bSearchFontHfile.Click += new System.EventHandler(this.bSearchFontHfile_Click);
            // 
            // bPrevFontHfile
            // 
            this.bPrevFontHfile.Location = new System.Drawing.Point(334, 3);
            this.bPrevFontHfile.Name = "bPrevFontHfile";
            this.bPrevFontHfile.Size = new System.Drawing.Size(60, 23);
            this.bPrevFontHfile.Text = "Previous";
            this.bPrevFontHfile.Click += new System.EventHandler(this.bPrevFontHfile_Click);
            // 
            // bNextFontHfile
            // 
            this.bNextFontHfile.Location = new System.Drawing.Point(398, 3);
            this.bNextFontHfile.Name = "bNextFontHfile";
            this.bNextFontHfile.Size = new System.Drawing.Size(60, 23);
            this.bNextFontHfile.Text = "Next";
            this.bNextFontHfile.Click += new System.EventHandler(this.bNextFontHfile_Click);
            // 
            // bWriteFontHfile
            // 
            this.bWriteFontHfile.Location = new System.Drawing.Point(474, 3);
            this.bWriteFontHfile.Name = "bWriteFontHfile";
            this.bWriteFontHfile.Size = new System.Drawing.Size(80, 23);
            this.bWriteFontHfile.Text = "Write file";
            this.bWriteFontHfile.Click += new System.EventHandler(this.bWriteFontHfile_Click);
            // 
            // fontToolStrip
            // 
            this.fontToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFont,
            this.toolFontChangeFont});
            this.fontToolStrip.Location = new System.Drawing.Point(0, 0);
            this.fontToolStrip.Name = "fontToolStrip";
            this.fontToolStrip.Size = new System.Drawing.Size(992, 25);
            // 
            // openFont
            // 
            this.openFont.Name = "openFont";
            this.openFont.Text = "Open font";
            this.openFont.Click += new System.EventHandler(this.openFont_Click);
            // 
            // toolFontChangeFont
            // 
            this.toolFontChangeFont.Enabled = false;
            this.toolFontChangeFont.Name = "toolFontChangeFont";
            this.toolFontChangeFont.Text = "Change font";
            this.toolFontChangeFont.Click += new System.EventHandler(this.toolFontChangeFont_Click);
            // 
            // tabMainString
            // 
            this.tabMainString.Controls.Add(this.panStringMain);
            this.tabMainString.Controls.Add(this.tabPageStr);
            this.tabMainString.Location = new System.Drawing.Point(4, 22);
            this.tabMainString.Name = "tabMainString";
            this.tabMainString.Size = new System.Drawing.Size(992, 714);
            this.tabMainString.Text = "String table";
            // 
            // panStringMain
            // 
            this.panStringMain.Controls.Add(this.grpStrLanguages);
            this.panStringMain.Controls.Add(this.grpStrTable);
            this.panStringMain.Controls.Add(this.tabStringFileOutSett);
            this.panStringMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panStringMain.Location = new System.Drawing.Point(0, 472);
            this.panStringMain.Name = "panStringMain";
            this.panStringMain.Size = new System.Drawing.Size(992, 242);
            // 
            // grpStrLanguages
            // 
            this.grpStrLanguages.Controls.Add(this.chList_language_pick);
            this.grpStrLanguages.Controls.Add(this.label39);
            this.grpStrLanguages.Controls.Add(this.text_String_Prefix);
            this.grpStrLanguages.Controls.Add(this.but_Create_String);
            this.grpStrLanguages.Controls.Add(this.but_Add_String);
            this.grpStrLanguages.Controls.Add(this.strGen_loadTable);
            this.grpStrLanguages.Controls.Add(this.strGen_saveTable);
            this.grpStrLanguages.Controls.Add(this.but_CopyCharacters);
            this.grpStrLanguages.Location = new System.Drawing.Point(0, 0);
            this.grpStrLanguages.Name = "grpStrLanguages";
            this.grpStrLanguages.Size = new System.Drawing.Size(330, 238);
            this.grpStrLanguages.Text = "Languages";
            // 
            // chList_language_pick
            // 
            this.chList_language_pick.CheckOnClick = true;
            this.chList_language_pick.Items.AddRange(new object[] {
            "English",
            "German",
            "French",
            "Spanish",
            "Italian",
            "Portuguese",
            "Dutch",
            "Czech",
            "Slovak",
            "Polish",
            "Hungarian",
            "Russian",
            "Greek",
            "Turkish",
            "Chinese",
            "Japanese",
            "Korean"});
            this.chList_language_pick.Location = new System.Drawing.Point(8, 18);
            this.chList_language_pick.Name = "chList_language_pick";
            this.chList_language_pick.Size = new System.Drawing.Size(150, 214);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(166, 21);
            this.label39.Name = "label39";
            this.label39.Text = "Prefix";
            // 
            // text_String_Prefix
            // 
            this.text_String_Prefix.Location = new System.Drawing.Point(210, 18);
            this.text_String_Prefix.Name = "text_String_Prefix";
            this.text_String_Prefix.Size = new System.Drawing.Size(112, 20);
            this.text_String_Prefix.TextChanged += new System.EventHandler(this.text_String_Prefix_TextChanged);
            // 
            // but_Create_String
            // 
            this.but_Create_String.Location = new System.Drawing.Point(166, 46);
            this.but_Create_String.Name = "but_Create_String";
            this.but_Create_String.Size = new System.Drawing.Size(156, 23);
            this.but_Create_String.Text = "Create table";
            this.but_Create_String.Click += new System.EventHandler(this.but_Create_String_Click);
            // 
            // but_Add_String
            // 
            this.but_Add_String.Enabled = false;
            this.but_Add_String.Location = new System.Drawing.Point(166, 74);
            this.but_Add_String.Name = "but_Add_String";
            this.but_Add_String.Size = new System.Drawing.Size(156, 23);
            this.but_Add_String.Text = "Apply languages";
            this.but_Add_String.Click += new System.EventHandler(this.but_Add_String_Click);
            // 
            // strGen_loadTable
            // 
            this.strGen_loadTable.Location = new System.Drawing.Point(166, 102);
            this.strGen_loadTable.Name = "strGen_loadTable";
            this.strGen_loadTable.Size = new System.Drawing.Size(156, 23);
            this.strGen_loadTable.Text = "Load table";
            this.strGen_loadTable.Click += new System.EventHandler(this.strGen_loadTable_Click);
            // 
            // strGen_saveTable
            // 
            this.strGen_saveTable.Enabled = false;
            this.strGen_saveTable.Location = new System.Drawing.Point(166, 130);
            this.strGen_saveTable.Name = "strGen_saveTable";
            this.strGen_saveTable.Size = new System.Drawing.Size(156, 23);
            this.strGen_saveTable.Text = "Save table";
            this.strGen_saveTable.Click += new System.EventHandler(this.strGen_saveTable_Click);
            // 
            // but_CopyCharacters
            // 
            this.but_CopyCharacters.Location = new System.Drawing.Point(166, 158);
            this.but_CopyCharacters.Name = "but_CopyCharacters";
            this.but_CopyCharacters.Size = new System.Drawing.Size(156, 23);
            this.but_CopyCharacters.Text = "Copy characters";
            this.but_CopyCharacters.Click += new System.EventHandler(this.but_CopyCharacters_Click);
            // 
            // grpStrTable
            // 
            this.grpStrTable.Controls.Add(this.label40);
            this.grpStrTable.Controls.Add(this.comb_strChosseLanguage);
            this.grpStrTable.Controls.Add(this.label41);
            this.grpStrTable.Controls.Add(this.lab_StringNumOfLang);
            this.grpStrTable.Controls.Add(this.label42);
            this.grpStrTable.Controls.Add(this.lab_StringNumOfString);
            this.grpStrTable.Controls.Add(this.label43);
            this.grpStrTable.Controls.Add(this.lab_StringNumOAscii);
            this.grpStrTable.Controls.Add(this.label44);
            this.grpStrTable.Controls.Add(this.lab_StringNumOfUnicode);
            this.grpStrTable.Location = new System.Drawing.Point(336, 0);
            this.grpStrTable.Name = "grpStrTable";
            this.grpStrTable.Size = new System.Drawing.Size(250, 238);
            this.grpStrTable.Text = "Table";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 21);
            this.label40.Name = "label40";
            this.label40.Text = "Language";
            // 
            // comb_strChosseLanguage
            // 
            this.comb_strChosseLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comb_strChosseLanguage.Location = new System.Drawing.Point(80, 18);
            this.comb_strChosseLanguage.Name = "comb_strChosseLanguage";
            this.comb_strChosseLanguage.Size = new System.Drawing.Size(160, 21);
            this.comb_strChosseLanguage.SelectedIndexChanged += new System.EventHandler(this.comb_strChosseLanguage_SelectedIndexChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(8, 52);
            this.label41.Name = "label41";
            this.label41.Text = "Languages";
            // 
            // lab_StringNumOfLang
            // 
            this.lab_StringNumOfLang.AutoSize = true;
            this.lab_StringNumOfLang.Location = new System.Drawing.Point(110, 52);
            this.lab_StringNumOfLang.Name = "lab_StringNumOfLang";
            this.lab_StringNumOfLang.Text = "0";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(8, 76);
            this.label42.Name = "label42";
            this.label42.Text = "Strings";
            // 
            // lab_StringNumOfString
            // 
            this.lab_StringNumOfString.AutoSize = true;
            this.lab_StringNumOfString.Location = new System.Drawing.Point(110, 76);
            this.lab_StringNumOfString.Name = "lab_StringNumOfString";
            this.lab_StringNumOfString.Text = "0";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 100);
            this.label43.Name = "label43";
            this.label43.Text = "ASCII strings";
            // 
            // lab_StringNumOAscii
            // 
            this.lab_StringNumOAscii.AutoSize = true;
            this.lab_StringNumOAscii.Location = new System.Drawing.Point(110, 100);
            this.lab_StringNumOAscii.Name = "lab_StringNumOAscii";
            this.lab_StringNumOAscii.Text = "0";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(8, 124);
            this.label44.Name = "label44";
            this.label44.Text = "Unicode strings";
            // 
            // lab_StringNumOfUnicode
            // 
            this.lab_StringNumOfUnicode.AutoSize = true;
            this.lab_StringNumOfUnicode.Location = new System.Drawing.Point(110, 124);
            this.lab_StringNumOfUnicode.Name = "lab_StringNumOfUnicode";
            this.lab_StringNumOfUnicode.Text = "0";
            // 
            // tabStringFileOutSett
            // 
            this.tabStringFileOutSett.Controls.Add(this.tabStrCout);
            this.tabStringFileOutSett.Enabled = false;
            this.tabStringFileOutSett.Location = new System.Drawing.Point(592, 0);
            this.tabStringFileOutSett.Name = "tabStringFileOutSett";
            this.tabStringFileOutSett.Size = new System.Drawing.Size(400, 238);
            // 
            // tabStrCout
            // 
            this.tabStrCout.Controls.Add(this.label45);
            this.tabStrCout.Controls.Add(this.thStringPathHeader_set);
            this.tabStrCout.Controls.Add(this.but_StringH_Open);
            this.tabStrCout.Controls.Add(this.but_StringH_New);
            this.tabStrCout.Controls.Add(this.label46);
            this.tabStrCout.Controls.Add(this.thStringPathSource_set);
            this.tabStrCout.Controls.Add(this.but_StringC_Open);
            this.tabStrCout.Controls.Add(this.but_StringC_New);
            this.tabStrCout.Controls.Add(this.checkStrWriteInFiles);
            this.tabStrCout.Controls.Add(this.butStringConvert);
            this.tabStrCout.Controls.Add(this.but_String_ClearFiles);
            this.tabStrCout.Controls.Add(this.but_String_Undo);
            this.tabStrCout.Controls.Add(this.but_String_Redo);
            this.tabStrCout.Controls.Add(this.label47);
            this.tabStrCout.Controls.Add(this.StringGenDragPanel);
            this.tabStrCout.Location = new System.Drawing.Point(4, 22);
            this.tabStrCout.Name = "tabStrCout";
            this.tabStrCout.Size = new System.Drawing.Size(392, 212);
            this.tabStrCout.Text = "C file";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 9);
            this.label45.Name = "label45";
            this.label45.Text = ".h file";
            // 
            // thStringPathHeader_set
            // 
            this.thStringPathHeader_set.Location = new System.Drawing.Point(70, 6);
            this.thStringPathHeader_set.Name = "thStringPathHeader_set";
            this.thStringPathHeader_set.ReadOnly = true;
            this.thStringPathHeader_set.Size = new System.Drawing.Size(230, 20);
            // 
            // but_StringH_Open
            // 
            this.but_StringH_Open.Location = new System.Drawing.Point(304, 5);
            this.but_StringH_Open.Name = "but_StringH_Open";
            this.but_StringH_Open.Size = new System.Drawing.Size(36, 22);
            this.but_StringH_Open.Text = "...";
            this.but_StringH_Open.Click += new System.EventHandler(this.but_StringH_Open_Click);
            // 
            // but_StringH_New
            // 
            this.but_StringH_New.Location = new System.Drawing.Point(344, 5);
            this.but_StringH_New.Name = "but_StringH_New";
            this.but_StringH_New.Size = new System.Drawing.Size(40, 22);
            this.but_StringH_New.Text = "New";
            this.but_StringH_New.Click += new System.EventHandler(this.but_StringH_New_Click);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(6, 35);
            this.label46.Name = "label46";
            this.label46.Text = ".c file";
            // 
            // thStringPathSource_set
            // 
            this.thStringPathSource_set.Location = new System.Drawing.Point(70, 32);
            this.thStringPathSource_set.Name = "thStringPathSource_set";
            this.thStringPathSource_set.ReadOnly = true;
            this.thStringPathSource_set.Size = new System.Drawing.Size(230, 20);
            // 
            // but_StringC_Open
            // 
            this.but_StringC_Open.Location = new System.Drawing.Point(304, 31);
            this.but_StringC_Open.Name = "but_StringC_Open";
            this.but_StringC_Open.Size = new System.Drawing.Size(36, 22);
            this.but_StringC_Open.Text = "...";
            this.but_StringC_Open.Click += new System.EventHandler(this.but_StringC_Open_Click);
            // 
            // but_StringC_New
            // 
            this.but_StringC_New.Location = new System.Drawing.Point(344, 31);
            this.but_StringC_New.Name = "but_StringC_New";
            this.but_StringC_New.Size = new System.Drawing.Size(40, 22);
            this.but_StringC_New.Text = "New";
            this.but_StringC_New.Click += new System.EventHandler(this.but_StringC_New_Click);
            // 
            // checkStrWriteInFiles
            // 
            this.checkStrWriteInFiles.AutoSize = true;
            this.checkStrWriteInFiles.Enabled = false;
            this.checkStrWriteInFiles.Location = new System.Drawing.Point(8, 60);
            this.checkStrWriteInFiles.Name = "checkStrWriteInFiles";
            this.checkStrWriteInFiles.Text = "Write in files";
            // 
            // butStringConvert
            // 
            this.butStringConvert.Location = new System.Drawing.Point(8, 86);
            this.butStringConvert.Name = "butStringConvert";
            this.butStringConvert.Size = new System.Drawing.Size(80, 23);
            this.butStringConvert.Text = "Convert";
            this.butStringConvert.Click += new System.EventHandler(this.butStringConvert_Click);
            // 
            // but_String_ClearFiles
            // 
            this.but_String_ClearFiles.Location = new System.Drawing.Point(92, 86);
            this.but_String_ClearFiles.Name = "but_String_ClearFiles";
            this.but_String_ClearFiles.Size = new System.Drawing.Size(80, 23);
            this.but_String_ClearFiles.Text = "Clear files";
            this.but_String_ClearFiles.Click += new System.EventHandler(this.but_String_ClearFiles_Click);
            // 
            // but_String_Undo
            // 
            this.but_String_Undo.Enabled = false;
            this.but_String_Undo.Location = new System.Drawing.Point(176, 86);
            this.but_String_Undo.Name = "but_String_Undo";
            this.but_String_Undo.Size = new System.Drawing.Size(56, 23);
            this.but_String_Undo.Text = "Undo";
            this.but_String_Undo.Click += new System.EventHandler(this.but_String_Undo_Click);
            // 
            // but_String_Redo
            // 
            this.but_String_Redo.Enabled = false;
            this.but_String_Redo.Location = new System.Drawing.Point(236, 86);
            this.but_String_Redo.Name = "but_String_Redo";
            this.but_String_Redo.Size = new System.Drawing.Size(56, 23);
            this.but_String_Redo.Text = "Redo";
            this.but_String_Redo.Click += new System.EventHandler(this.but_String_Redo_Click);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(6, 118);
            this.label47.Name = "label47";
            this.label47.Text = "Drop .c / .h files:";
            // 
            // StringGenDragPanel
            // 
            this.StringGenDragPanel.AllowDrop = true;
            this.StringGenDragPanel.BackColor = System.Drawing.Color.White;
            this.StringGenDragPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StringGenDragPanel.Location = new System.Drawing.Point(8, 136);
            this.StringGenDragPanel.Name = "StringGenDragPanel";
            this.StringGenDragPanel.Size = new System.Drawing.Size(376, 60);
            this.StringGenDragPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.StringGenDragPanel_DragDrop);
            this.StringGenDragPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.StringGenDragPanel_DragEnter);
            // 
            // tabPageStr
            // 
            this.tabPageStr.Controls.Add(this.tabStrTable);
            this.tabPageStr.Controls.Add(this.tabStrCfile);
            this.tabPageStr.Controls.Add(this.tabStrHfile);
            this.tabPageStr.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabPageStr.Location = new System.Drawing.Point(0, 0);
            this.tabPageStr.Name = "tabPageStr";
            this.tabPageStr.Size = new System.Drawing.Size(992, 472);
            // 
            // tabStrTable
            // 
            this.tabStrTable.Controls.Add(this.dataG_stringTable);
            this.tabStrTable.Location = new System.Drawing.Point(4, 22);
            this.tabStrTable.Name = "tabStrTable";
            this.tabStrTable.Size = new System.Drawing.Size(984, 446);
            this.tabStrTable.Text = "String table";
            // 
            // dataG_stringTable
            // 
            this.dataG_stringTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataG_stringTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStrIndex,
            this.colStrId,
            this.colString});
            this.dataG_stringTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataG_stringTable.Location = new System.Drawing.Point(0, 0);
            this.dataG_stringTable.Name = "dataG_stringTable";
            this.dataG_stringTable.Size = new System.Drawing.Size(984, 446);
            this.dataG_stringTable.Visible = false;
            this.dataG_stringTable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataG_stringTable_CellEndEdit);
            this.dataG_stringTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataG_stringTable_RowsRemoved);
            this.dataG_stringTable.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataG_stringTable_UserAddedRow);
            // 
            // colStrIndex
            // 
            this.colStrIndex.HeaderText = "Index";
            this.colStrIndex.Name = "colStrIndex";
            this.colStrIndex.ReadOnly = true;
            this.colStrIndex.Width = 50;
            // 
            // colStrId
            // 
            this.colStrId.HeaderText = "ID";
            this.colStrId.Name = "colStrId";
            this.colStrId.Width = 180;
            // 
            // colString
            // 
            this.colString.HeaderText = "String";
            this.colString.Name = "colString";
            this.colString.Width = 716;
            // 
            // tabStrCfile
            // 
            this.tabStrCfile.Controls.Add(this.richStringC_File);
            this.tabStrCfile.Location = new System.Drawing.Point(4, 22);
            this.tabStrCfile.Name = "tabStrCfile";
            this.tabStrCfile.Size = new System.Drawing.Size(984, 446);
            this.tabStrCfile.Text = "C file";
            // 
            // richStringC_File
            // 
            this.richStringC_File.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richStringC_File.Font = new System.Drawing.Font("Courier New", 9F);
            this.richStringC_File.Location = new System.Drawing.Point(0, 0);
            this.richStringC_File.Name = "richStringC_File";
            this.richStringC_File.ReadOnly = true;
            this.richStringC_File.Size = new System.Drawing.Size(984, 446);
            this.richStringC_File.WordWrap = false;
            // 
            // tabStrHfile
            // 
            this.tabStrHfile.Controls.Add(this.richStringH_File);
            this.tabStrHfile.Location = new System.Drawing.Point(4, 22);
            this.tabStrHfile.Name = "tabStrHfile";
            this.tabStrHfile.Size = new System.Drawing.Size(984, 446);
            this.tabStrHfile.Text = "H file";
            // 
            // richStringH_File
            // 
            this.richStringH_File.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richStringH_File.Font = new System.Drawing.Font("Courier New", 9F);
            this.richStringH_File.Location = new System.Drawing.Point(0, 0);
            this.richStringH_File.Name = "richStringH_File";
            this.richStringH_File.ReadOnly = true;
            this.richStringH_File.Size = new System.Drawing.Size(984, 446);
            this.richStringH_File.WordWrap = false;
            // 
            // imageContextMenu
            // 
            this.imageContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem});
            this.imageContextMenu.Name = "imageContextMenu";
            this.imageContextMenu.Size = new System.Drawing.Size(150, 26);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "Open images...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 740);
            this.Controls.Add(this.tabMain);
            this.MinimumSize = new System.Drawing.Size(1016, 768);
            this.Name = "MainForm";
            this.Text = "Image Converter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ClientSizeChanged += new System.EventHandler(this.MainForm_ClientSizeChanged);
            this.tabMain.ResumeLayout(false);
            this.tabMainImage.ResumeLayout(false);
            this.tabMainImage.PerformLayout();
            this.tabMainFont.ResumeLayout(false);
            this.tabMainFont.PerformLayout();
            this.tabMainString.ResumeLayout(false);
            this.tabMainString.PerformLayout();
            this.info_panel.ResumeLayout(false);
            this.info_panel.PerformLayout();
            this.infoTab.ResumeLayout(false);
            this.tabPageImage.ResumeLayout(false);
            this.imageToolStrip.ResumeLayout(false);
            this.imageToolStrip.PerformLayout();
            this.imageContextMenu.ResumeLayout(false);
            this.imageContextMenu.PerformLayout();
            this.tabImageView.ResumeLayout(false);
            this.tabImageView.PerformLayout();
            this.tabImageCfile.ResumeLayout(false);
            this.tabImageCfile.PerformLayout();
            this.tabImageHfile.ResumeLayout(false);
            this.tabImageHfile.PerformLayout();
            this.panImage.ResumeLayout(false);
            this.panImage.PerformLayout();
            this.panImageCtools.ResumeLayout(false);
            this.panImageCtools.PerformLayout();
            this.panImageHtools.ResumeLayout(false);
            this.panImageHtools.PerformLayout();
            this.grpImageInfo.ResumeLayout(false);
            this.grpImageInfo.PerformLayout();
            this.grpImageConv.ResumeLayout(false);
            this.grpImageConv.PerformLayout();
            this.tabImageFileOutSett.ResumeLayout(false);
            this.tabImageCout.ResumeLayout(false);
            this.tabImageCout.PerformLayout();
            this.tabImageBinOut.ResumeLayout(false);
            this.tabImageBinOut.PerformLayout();
            this.ImageTextDragPanel.ResumeLayout(false);
            this.ImageTextDragPanel.PerformLayout();
            this.panFontMain.ResumeLayout(false);
            this.panFontMain.PerformLayout();
            this.chFontEditHtext.ResumeLayout(false);
            this.fontToolStrip.ResumeLayout(false);
            this.fontToolStrip.PerformLayout();
            this.tabFontChars.ResumeLayout(false);
            this.tabFontChars.PerformLayout();
            this.tabFontCfile.ResumeLayout(false);
            this.tabFontCfile.PerformLayout();
            this.tabFontHfile.ResumeLayout(false);
            this.tabFontHfile.PerformLayout();
            this.FontContainer.Panel1.ResumeLayout(false);
            this.FontContainer.Panel2.ResumeLayout(false);
            this.FontContainer.ResumeLayout(false);
            this.panFontCtools.ResumeLayout(false);
            this.panFontCtools.PerformLayout();
            this.panFontHtools.ResumeLayout(false);
            this.panFontHtools.PerformLayout();
            this.grpFontInfo.ResumeLayout(false);
            this.grpFontInfo.PerformLayout();
            this.grpFontChars.ResumeLayout(false);
            this.grpFontChars.PerformLayout();
            this.tabFontFileOutSett.ResumeLayout(false);
            this.tabFontCout.ResumeLayout(false);
            this.tabFontCout.PerformLayout();
            this.tabFontBinOut.ResumeLayout(false);
            this.tabFontBinOut.PerformLayout();
            this.FontTextDragPanel.ResumeLayout(false);
            this.FontTextDragPanel.PerformLayout();
            this.panStringMain.ResumeLayout(false);
            this.panStringMain.PerformLayout();
            this.tabPageStr.ResumeLayout(false);
            this.tabStrTable.ResumeLayout(false);
            this.tabStrTable.PerformLayout();
            this.tabStrCfile.ResumeLayout(false);
            this.tabStrCfile.PerformLayout();
            this.tabStrHfile.ResumeLayout(false);
            this.tabStrHfile.PerformLayout();
            this.grpStrLanguages.ResumeLayout(false);
            this.grpStrLanguages.PerformLayout();
            this.grpStrTable.ResumeLayout(false);
            this.grpStrTable.PerformLayout();
            this.tabStringFileOutSett.ResumeLayout(false);
            this.tabStrCout.ResumeLayout(false);
            this.tabStrCout.PerformLayout();
            this.StringGenDragPanel.ResumeLayout(false);
            this.StringGenDragPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog cFileDialogO;
        private System.Windows.Forms.SaveFileDialog cFileDialogS;
        private System.Windows.Forms.OpenFileDialog hFileDialogO;
        private System.Windows.Forms.SaveFileDialog hFileDialogS;
        private System.Windows.Forms.OpenFileDialog FontFileDialogO;
        private System.Windows.Forms.SaveFileDialog FontFileDialogS;
        private System.Windows.Forms.OpenFileDialog StringFileDialogO;
        private System.Windows.Forms.SaveFileDialog StringFileDialogS;
        private System.Windows.Forms.OpenFileDialog StringTableFileDialogO;
        private System.Windows.Forms.SaveFileDialog StringTableFileDialogS;
        private System.Windows.Forms.FolderBrowserDialog binFolderDialog;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabMainImage;
        private System.Windows.Forms.TabPage tabMainFont;
        private System.Windows.Forms.TabPage tabMainString;
        private System.Windows.Forms.Panel info_panel;
        private System.Windows.Forms.TabControl infoTab;
        private System.Windows.Forms.TabControl tabPageImage;
        private System.Windows.Forms.ToolStrip imageToolStrip;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton tbut_addImage;
        private System.Windows.Forms.ToolStripButton tool_delete;
        private System.Windows.Forms.ToolStripButton tool_restorOrg;
        private System.Windows.Forms.ToolStripDropDownButton toolRotFlip;
        private System.Windows.Forms.ToolStripMenuItem rotateLEftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem turnRightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flipHorizontal;
        private System.Windows.Forms.ToolStripMenuItem flipVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton restZoom;
        private System.Windows.Forms.ToolStripButton toPrevGif;
        private System.Windows.Forms.ToolStripButton toNextGif;
        private System.Windows.Forms.ContextMenuStrip imageContextMenu;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.TabPage tabImageView;
        private System.Windows.Forms.TabPage tabImageCfile;
        private System.Windows.Forms.TabPage tabImageHfile;
        private System.Windows.Forms.Panel panImage;
        private System.Windows.Forms.PictureBox picBoxLogo1;
        private System.Windows.Forms.PictureBox pBox;
        private System.Windows.Forms.RichTextBox textBoxCfile;
        private System.Windows.Forms.Panel panImageCtools;
        private System.Windows.Forms.CheckBox checkCfile;
        private System.Windows.Forms.TextBox textCFind;
        private System.Windows.Forms.Button bSearchCfile;
        private System.Windows.Forms.Button bPrevCfile;
        private System.Windows.Forms.Button bNextCfile;
        private System.Windows.Forms.Button bWriteCfile;
        private System.Windows.Forms.Button but_undo;
        private System.Windows.Forms.Button but_redo;
        private System.Windows.Forms.RichTextBox textBoxHfile;
        private System.Windows.Forms.Panel panImageHtools;
        private System.Windows.Forms.CheckBox checkHfile;
        private System.Windows.Forms.TextBox textHFind;
        private System.Windows.Forms.Button bSearchHfile;
        private System.Windows.Forms.Button bPrevHfile;
        private System.Windows.Forms.Button bNextHfile;
        private System.Windows.Forms.Button bWriteHfile;
        private System.Windows.Forms.GroupBox grpImageInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tInfo_fname;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tInfo_fcolors;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tInfo_fsize;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tInf_fwidth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tInf_fheight;
        private System.Windows.Forms.CheckBox checkRatio;
        private System.Windows.Forms.Button butchangeSize;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label conSize;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tConRatio;
        private System.Windows.Forms.CheckBox checkSetForAll;
        private System.Windows.Forms.GroupBox grpImageConv;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comMonochrom;
        private System.Windows.Forms.Label textMon;
        private System.Windows.Forms.TrackBar trTreshold;
        private System.Windows.Forms.TextBox tBoxMon;
        private System.Windows.Forms.Button but_colorFirst;
        private System.Windows.Forms.Button but_colorSecond;
        private System.Windows.Forms.Label tSet_pixPerByte;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox com_OutDataRep;
        private System.Windows.Forms.Button tolCustomize;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox com_compress;
        private System.Windows.Forms.CheckBox checkD4DBitmapStructs;
        private System.Windows.Forms.TabControl tabImageFileOutSett;
        private System.Windows.Forms.TabPage tabImageCout;
        private System.Windows.Forms.TabPage tabImageBinOut;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tArrayName_set;
        private System.Windows.Forms.Label headerMatch;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tcPath_set;
        private System.Windows.Forms.Button but_cBrows;
        private System.Windows.Forms.Button but_cNew;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox thPath_set;
        private System.Windows.Forms.Button but_hBrows;
        private System.Windows.Forms.Button but_hNew;
        private System.Windows.Forms.CheckBox checkWriteInFiles;
        private System.Windows.Forms.CheckBox checkOverwriteAll;
        private System.Windows.Forms.Button but_imgConv;
        private System.Windows.Forms.Button but_allImgConv;
        private System.Windows.Forms.Button but_clearFiles;
        private System.Windows.Forms.ProgressBar progBar;
        private System.Windows.Forms.Label progLab;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel ImageTextDragPanel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox thFolderPath_set;
        private System.Windows.Forms.Button but_FolderBrows;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.RadioButton radioEndiaBoth;
        private System.Windows.Forms.Button but_imgBinaryConv;
        private System.Windows.Forms.Button but_allImgBinaryConv;
        private System.Windows.Forms.Panel panFontMain;
        private System.Windows.Forms.TabControl chFontEditHtext;
        private System.Windows.Forms.ToolStrip fontToolStrip;
        private System.Windows.Forms.ToolStripButton openFont;
        private System.Windows.Forms.ToolStripButton toolFontChangeFont;
        private System.Windows.Forms.TabPage tabFontChars;
        private System.Windows.Forms.TabPage tabFontCfile;
        private System.Windows.Forms.TabPage tabFontHfile;
        private System.Windows.Forms.SplitContainer FontContainer;
        private System.Windows.Forms.RichTextBox richFontCFile;
        private System.Windows.Forms.Panel panFontCtools;
        private System.Windows.Forms.CheckBox chFontEditCtext;
        private System.Windows.Forms.TextBox textFontCFind;
        private System.Windows.Forms.Button bSearchFontCfile;
        private System.Windows.Forms.Button bPrevFontCfile;
        private System.Windows.Forms.Button bNextFontCfile;
        private System.Windows.Forms.Button FontWriteToFile;
        private System.Windows.Forms.Button but_FontUndo;
        private System.Windows.Forms.Button but_FontRedo;
        private System.Windows.Forms.RichTextBox richFontHFile;
        private System.Windows.Forms.Panel panFontHtools;
        private System.Windows.Forms.CheckBox FontEditHtext;
        private System.Windows.Forms.TextBox textFontHFind;
        private System.Windows.Forms.Button bSearchFontHfile;
        private System.Windows.Forms.Button bPrevFontHfile;
        private System.Windows.Forms.Button bNextFontHfile;
        private System.Windows.Forms.Button bWriteFontHfile;
        private System.Windows.Forms.GroupBox grpFontInfo;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label labFontName;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label labFontSize;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label labFontStyle;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label labFontEncoding;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label labFontScript;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label labFontMaxWidth;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label labFontMaxHeight;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label labFontBaseLine;
        private System.Windows.Forms.PictureBox picFontSettings;
        private System.Windows.Forms.GroupBox grpFontChars;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox comFontEncoding;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox comFontScript;
        private System.Windows.Forms.CheckBox FontCustomAscii;
        private System.Windows.Forms.TextBox textCustomUnicodeStartIndex;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textCustomUnicodeEndIndex;
        private System.Windows.Forms.RichTextBox richFontEditTable;
        private System.Windows.Forms.CheckBox checkCutChar;
        private System.Windows.Forms.CheckBox checkFontAlEditChar;
        private System.Windows.Forms.TabControl tabFontFileOutSett;
        private System.Windows.Forms.TabPage tabFontCout;
        private System.Windows.Forms.TabPage tabFontBinOut;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox tFontCarrayName;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox comFontOutputData;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox comFontCompress;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox comFontEndian;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox tFontSourceFile;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox tFontHeaderFile;
        private System.Windows.Forms.CheckBox checkFontWriteInFiles;
        private System.Windows.Forms.Button but_FontConv;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel FontTextDragPanel;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox thFontFolderPath_set;
        private System.Windows.Forms.Button but_FontFolderBrows;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox tArrayNameFontOutFile_set;
        private System.Windows.Forms.RadioButton radioFontEndiaLittle;
        private System.Windows.Forms.RadioButton radioFontEndiaBig;
        private System.Windows.Forms.RadioButton radioFontEndiaBoth;
        private System.Windows.Forms.Button but_FontImgBinaryConv;
        private System.Windows.Forms.Panel panStringMain;
        private System.Windows.Forms.TabControl tabPageStr;
        private System.Windows.Forms.TabPage tabStrTable;
        private System.Windows.Forms.TabPage tabStrCfile;
        private System.Windows.Forms.TabPage tabStrHfile;
        private System.Windows.Forms.DataGridView dataG_stringTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStrIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStrId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colString;
        private System.Windows.Forms.RichTextBox richStringC_File;
        private System.Windows.Forms.RichTextBox richStringH_File;
        private System.Windows.Forms.GroupBox grpStrLanguages;
        private System.Windows.Forms.CheckedListBox chList_language_pick;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox text_String_Prefix;
        private System.Windows.Forms.Button but_Create_String;
        private System.Windows.Forms.Button but_Add_String;
        private System.Windows.Forms.Button strGen_loadTable;
        private System.Windows.Forms.Button strGen_saveTable;
        private System.Windows.Forms.Button but_CopyCharacters;
        private System.Windows.Forms.GroupBox grpStrTable;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox comb_strChosseLanguage;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label lab_StringNumOfLang;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label lab_StringNumOfString;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lab_StringNumOAscii;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lab_StringNumOfUnicode;
        private System.Windows.Forms.TabControl tabStringFileOutSett;
        private System.Windows.Forms.TabPage tabStrCout;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox thStringPathHeader_set;
        private System.Windows.Forms.Button but_StringH_Open;
        private System.Windows.Forms.Button but_StringH_New;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox thStringPathSource_set;
        private System.Windows.Forms.Button but_StringC_Open;
        private System.Windows.Forms.Button but_StringC_New;
        private System.Windows.Forms.CheckBox checkStrWriteInFiles;
        private System.Windows.Forms.Button butStringConvert;
        private System.Windows.Forms.Button but_String_ClearFiles;
        private System.Windows.Forms.Button but_String_Undo;
        private System.Windows.Forms.Button but_String_Redo;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Panel StringGenDragPanel;
    }
}
