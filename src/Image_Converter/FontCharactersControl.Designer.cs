namespace Image_Converter
{
    partial class FontCharactersControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.CharactersBox = new System.Windows.Forms.PictureBox();
            this.panelUniContainer = new System.Windows.Forms.Panel();
            this.comboPageUni = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.CharactersBox)).BeginInit();
            this.panelUniContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // CharactersBox
            // 
            this.CharactersBox.BackColor = System.Drawing.Color.DimGray;
            this.CharactersBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CharactersBox.Location = new System.Drawing.Point(0, 0);
            this.CharactersBox.Name = "CharactersBox";
            this.CharactersBox.Size = new System.Drawing.Size(393, 842);
            this.CharactersBox.TabIndex = 0;
            this.CharactersBox.TabStop = false;
            // 
            // panelUniContainer
            // 
            this.panelUniContainer.BackColor = System.Drawing.Color.Transparent;
            this.panelUniContainer.Controls.Add(this.comboPageUni);
            this.panelUniContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUniContainer.Location = new System.Drawing.Point(0, 0);
            this.panelUniContainer.Name = "panelUniContainer";
            this.panelUniContainer.Size = new System.Drawing.Size(393, 24);
            this.panelUniContainer.TabIndex = 1;
            this.panelUniContainer.Visible = false;
            // 
            // comboPageUni
            // 
            this.comboPageUni.BackColor = System.Drawing.Color.Black;
            this.comboPageUni.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboPageUni.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.comboPageUni.Items.AddRange(new object[] {
            "page 0",
            "page 1",
            "page 2",
            "page 3",
            "page 4",
            "page 5",
            "page 6",
            "page 7",
            "page 8",
            "page 9",
            "page 10",
            "page 11",
            "page 12",
            "page 13",
            "page 14",
            "page 15"});
            this.comboPageUni.Location = new System.Drawing.Point(0, 0);
            this.comboPageUni.Name = "comboPageUni";
            this.comboPageUni.Size = new System.Drawing.Size(393, 21);
            this.comboPageUni.TabIndex = 0;
            this.comboPageUni.Text = "  UNICODE pages in given range";
            this.comboPageUni.SelectedIndexChanged += new System.EventHandler(this.comboPageUni_SelectedIndexChanged);
            // 
            // FontCharactersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.panelUniContainer);
            this.Controls.Add(this.CharactersBox);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FontCharactersControl";
            this.Size = new System.Drawing.Size(393, 842);
            ((System.ComponentModel.ISupportInitialize)(this.CharactersBox)).EndInit();
            this.panelUniContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.PictureBox CharactersBox;
        private System.Windows.Forms.Panel panelUniContainer;
        internal System.Windows.Forms.ComboBox comboPageUni;
    }
}
