/*
 * Row for picking one named Unicode range: a check box labelled with the range name, and two text
 * boxes that hold the first and last code points as hex digits after fixed "0x" prefixes. The
 * constructor fills these in and keeps the starting texts as defaults. The getters parse the boxes
 * and fall back to those defaults when the typed text does not convert.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Image_Converter
{
	/// <summary>
	/// Summary description for FontUnicodeSelectionControl.
	/// </summary>
	public class FontUnicodeSelectionControl :  System.Windows.Forms.UserControl
	{
		private  System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkUnicodeLang;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.TextBox textUnicodeFirstIndex;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textUnicodeLastIndex;
		private System.Windows.Forms.Label label1;

        /// <summary>
        /// Starting values kept so the getters can fall back to them when a box's text fails to
        /// parse; the parameterless constructor leaves them as set here.
        /// </summary>
        private string defaultFirstValue = "";
        private string defaultLastValue = "";
        public FontUnicodeSelectionControl(string rangeName, string fistValue, string lastValue)
        {
            InitializeComponent();
            checkUnicodeLang.Text = rangeName;
            textUnicodeFirstIndex.Text = fistValue;
            defaultFirstValue = fistValue;
            textUnicodeLastIndex.Text = lastValue;
            defaultLastValue = lastValue;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.checkUnicodeLang = new System.Windows.Forms.CheckBox();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.textUnicodeFirstIndex = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textUnicodeLastIndex = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkUnicodeLang
            // 
            this.checkUnicodeLang.AutoSize = true;
            this.checkUnicodeLang.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkUnicodeLang.Location = new System.Drawing.Point(8, 5);
            this.checkUnicodeLang.Name = "checkUnicodeLang";
            this.checkUnicodeLang.Size = new System.Drawing.Size(141, 17);
            this.checkUnicodeLang.TabIndex = 0;
            this.checkUnicodeLang.Text = "Mathematical Operators";
            this.checkUnicodeLang.UseVisualStyleBackColor = true;
            // 
            // textBox18
            // 
            this.textBox18.BackColor = System.Drawing.Color.White;
            this.textBox18.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox18.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBox18.Enabled = false;
            this.textBox18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBox18.ForeColor = System.Drawing.Color.MediumBlue;
            this.textBox18.Location = new System.Drawing.Point(170, 5);
            this.textBox18.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textBox18.MaxLength = 4;
            this.textBox18.Name = "textBox18";
            this.textBox18.ReadOnly = true;
            this.textBox18.Size = new System.Drawing.Size(17, 15);
            this.textBox18.TabIndex = 47;
            this.textBox18.Text = "0x";
            this.textBox18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textUnicodeFirstIndex
            // 
            this.textUnicodeFirstIndex.BackColor = System.Drawing.Color.White;
            this.textUnicodeFirstIndex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textUnicodeFirstIndex.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textUnicodeFirstIndex.ForeColor = System.Drawing.Color.MediumBlue;
            this.textUnicodeFirstIndex.Location = new System.Drawing.Point(187, 5);
            this.textUnicodeFirstIndex.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textUnicodeFirstIndex.MaxLength = 4;
            this.textUnicodeFirstIndex.Name = "textUnicodeFirstIndex";
            this.textUnicodeFirstIndex.Size = new System.Drawing.Size(30, 15);
            this.textUnicodeFirstIndex.TabIndex = 46;
            this.textUnicodeFirstIndex.Text = "0020";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBox1.Enabled = false;
            this.textBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBox1.ForeColor = System.Drawing.Color.MediumBlue;
            this.textBox1.Location = new System.Drawing.Point(255, 5);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textBox1.MaxLength = 4;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(17, 15);
            this.textBox1.TabIndex = 49;
            this.textBox1.Text = "0x";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textUnicodeLastIndex
            // 
            this.textUnicodeLastIndex.BackColor = System.Drawing.Color.White;
            this.textUnicodeLastIndex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textUnicodeLastIndex.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textUnicodeLastIndex.ForeColor = System.Drawing.Color.MediumBlue;
            this.textUnicodeLastIndex.Location = new System.Drawing.Point(272, 5);
            this.textUnicodeLastIndex.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.textUnicodeLastIndex.MaxLength = 4;
            this.textUnicodeLastIndex.Name = "textUnicodeLastIndex";
            this.textUnicodeLastIndex.Size = new System.Drawing.Size(30, 15);
            this.textUnicodeLastIndex.TabIndex = 48;
            this.textUnicodeLastIndex.Text = "00FF";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(223, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 14);
            this.label1.TabIndex = 50;
            this.label1.Text = "-to-";
            // 
            // FontUnicodeSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textUnicodeLastIndex);
            this.Controls.Add(this.textBox18);
            this.Controls.Add(this.textUnicodeFirstIndex);
            this.Controls.Add(this.checkUnicodeLang);
            this.Name = "FontUnicodeSelectionControl";
            this.Size = new System.Drawing.Size(305, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public ushort getFirstUnicodeValue()
        {
            ushort value=0;
            try
            {
                // Base-16 parse: "00FF" gives 255. Non-hex text, or a value over FFFF, throws, and
                // the catch returns the value given to the constructor instead.
                value = Convert.ToUInt16(textUnicodeFirstIndex.Text, 16);
            }
            catch 
            {
                value = Convert.ToUInt16(defaultFirstValue, 16);
            }
            return value;
        }

        public ushort getLastUnicodeValue()
        {
            ushort value = 0;
            try
            {
                // Same fallback rule as the first value, applied to the upper end of the range.
                value = Convert.ToUInt16(textUnicodeLastIndex.Text, 16);
            }
            catch
            {
                value = Convert.ToUInt16(defaultLastValue, 16);
            }
            return value;
        }

        public FontUnicodeSelectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read-only views of the check box label and its tick state.
        /// </summary>
        public string GetCheckBoxText
        {
            get { return checkUnicodeLang.Text;}
        
        }
        public bool GetCheckBoxStatus
        {
            get { return checkUnicodeLang.Checked; }

        }
    }
}
