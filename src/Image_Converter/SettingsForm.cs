using System;
using System.Drawing;
using System.Windows.Forms;

namespace Image_Converter
{
    /// <summary>
    /// Dialog that edits the two C type names used in the output: the 8-bit one and the 16-bit
    /// one. After OK ret8bitVar/ret16bitVar give the edited names, after Cancel the names it was
    /// opened with.
    /// </summary>
    public class SettingsForm : Form
    {
        private string bit8Name;
        private string bit16Name;
        private TextBox tBit8;
        private TextBox tBit16;

        public SettingsForm(MainForm owner, string bit8, string bit16)
        {
            bit8Name = bit8;
            bit16Name = bit16;
            InitializeComponent();
            tBit8.Text = bit8;
            tBit16.Text = bit16;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Label lab8 = new Label();
            Label lab16 = new Label();
            Button butOk = new Button();
            Button butCancel = new Button();
            this.tBit8 = new TextBox();
            this.tBit16 = new TextBox();
            this.SuspendLayout();
            // 
            // lab8
            // 
            lab8.Location = new Point(12, 15);
            lab8.Size = new Size(90, 20);
            lab8.Text = "8-bit type:";
            // 
            // tBit8
            // 
            this.tBit8.Location = new Point(105, 12);
            this.tBit8.Name = "tBit8";
            this.tBit8.Size = new Size(150, 20);
            // 
            // lab16
            // 
            lab16.Location = new Point(12, 45);
            lab16.Size = new Size(90, 20);
            lab16.Text = "16-bit type:";
            // 
            // tBit16
            // 
            this.tBit16.Location = new Point(105, 42);
            this.tBit16.Name = "tBit16";
            this.tBit16.Size = new Size(150, 20);
            // 
            // butOk
            // 
            butOk.DialogResult = DialogResult.OK;
            butOk.Location = new Point(99, 75);
            butOk.Size = new Size(75, 23);
            butOk.Text = "OK";
            // 
            // butCancel
            // 
            butCancel.DialogResult = DialogResult.Cancel;
            butCancel.Location = new Point(180, 75);
            butCancel.Size = new Size(75, 23);
            butCancel.Text = "Cancel";
            // 
            // SettingsForm
            // 
            this.AcceptButton = butOk;
            this.CancelButton = butCancel;
            this.ClientSize = new Size(270, 110);
            this.Controls.AddRange(new Control[] { lab8, this.tBit8, lab16, this.tBit16, butOk, butCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Customize data types";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The 8-bit type name: the edited one after OK, the original one otherwise.
        /// </summary>
        public string ret8bitVar()
        {
            return (DialogResult == DialogResult.OK) ? tBit8.Text.Trim() : bit8Name;
        }

        /// <summary>
        /// The 16-bit type name: the edited one after OK, the original one otherwise.
        /// </summary>
        public string ret16bitVar()
        {
            return (DialogResult == DialogResult.OK) ? tBit16.Text.Trim() : bit16Name;
        }
    }
}
