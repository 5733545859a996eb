namespace WordBase3
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using Wordbase3;

    public class ucNotepad : System.Windows.Forms.UserControl
    {
        private Wordbase3.clsGreekTextBox textNotepad;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ToolBarButton toolBarButton3;
        private System.ComponentModel.IContainer components;
        private string msStartText;
        private string msFileName;
        private System.Windows.Forms.Label lblNotepad;
        private string msFont = "Gentium";

        public ucNotepad()
        {
            this.InitializeComponent();
            this.msStartText = "";
            this.msFileName = "NewDocument.txt";
            this.MyText();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(typeof(WordBase3.ucNotepad));
            this.textNotepad = new Wordbase3.clsGreekTextBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.lblNotepad = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.textNotepad.AcceptsReturn = true;
            this.textNotepad.AcceptsTab = true;
            this.textNotepad.AutoSize = false;
            this.textNotepad.BackColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0xff);
            this.textNotepad.Font = new System.Drawing.Font("Gentium", 12f);
            this.textNotepad.Greek = false;
            this.textNotepad.Location = new System.Drawing.Point(8, 0x40);
            this.textNotepad.MaxLength = 0x7530;
            this.textNotepad.Multiline = true;
            this.textNotepad.Name = "textNotepad";
            this.textNotepad.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textNotepad.Size = new System.Drawing.Size(640, 0x160);
            this.textNotepad.TabIndex = 15;
            this.textNotepad.Text = "";
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(0x10, 0x10);
            this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer) manager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            System.Windows.Forms.ToolBar.ToolBarButtonCollection buttons = this.toolBar1.Buttons;
            System.Windows.Forms.ToolBarButton[] buttonArray1 = new System.Windows.Forms.ToolBarButton[] { this.toolBarButton1, this.toolBarButton2, this.toolBarButton3 };
            buttons.AddRange(buttonArray1);
            this.toolBar1.ButtonSize = new System.Drawing.Size(0x10, 0x10);
            this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageList1;
            this.toolBar1.Location = new System.Drawing.Point(8, 0x20);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(0x48, 0x19);
            this.toolBar1.TabIndex = 0x10;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            this.toolBarButton1.ImageIndex = 0;
            this.toolBarButton1.ToolTipText = "Open text document";
            this.toolBarButton2.ImageIndex = 1;
            this.toolBarButton2.ToolTipText = "Save";
            this.toolBarButton3.ImageIndex = 2;
            this.toolBarButton3.Text = "New document";
            this.lblNotepad.BackColor = System.Drawing.SystemColors.Desktop;
            this.lblNotepad.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNotepad.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold);
            this.lblNotepad.ForeColor = System.Drawing.SystemColors.Window;
            this.lblNotepad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNotepad.Name = "lblNotepad";
            this.lblNotepad.Size = new System.Drawing.Size(0x290, 0x17);
            this.lblNotepad.TabIndex = 0x11;
            this.lblNotepad.Text = "Wordbase notepad";
            base.BackColor = System.Drawing.Color.LightBlue;
            System.Windows.Forms.Control.ControlCollection controls = base.Controls;
            System.Windows.Forms.Control[] controlArray1 = new System.Windows.Forms.Control[] { this.lblNotepad, this.toolBar1, this.textNotepad };
            controls.AddRange(controlArray1);
            base.Name = "ucNotepad";
            base.Size = new System.Drawing.Size(0x290, 0x1a8);
            base.ResumeLayout(false);
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            int num = base.Width - 0x10;
            int num2 = base.Height - 0x48;
            this.textNotepad.Size = new System.Drawing.Size(num, num2);
        }

        public void OpenFile()
        {
            if (!this.SaveCurrent())
            {
                return;
            }
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "Text files (*.txt)|*.txt";
            dialog.FilterIndex = 1;
            dialog.AddExtension = true;
            dialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = dialog.FileName;
                if (dialog.FileName.EndsWith(".txt"))
                {
                    if (this.OpenSpecifiedFile(fileName))
                    {
                        this.msFileName = fileName;
                        this.MyText();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only textfiles can be opened", "Wordbase", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }

        private bool OpenSpecifiedFile(string sFileName)
        {
            System.IO.StreamReader reader = new System.IO.StreamReader(sFileName, System.Text.Encoding.UTF8, true);
            try
            {
                this.textNotepad.Text = reader.ReadToEnd();
                this.msStartText = this.textNotepad.Text;
                reader.Close();
                return true;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Could not open!", "Wordbase", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            reader.Close();
            return false;
        }

        private bool SaveFile()
        {
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = "Text files (*.txt)|*.txt";
            dialog.FileName = this.msFileName;
            dialog.FilterIndex = 1;
            dialog.AddExtension = true;
            dialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (dialog.FileName.EndsWith(".txt"))
                {
                    this.msFileName = dialog.FileName;
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(this.msFileName, false, System.Text.Encoding.UTF8);
                    writer.Write(this.textNotepad.Text);
                    writer.Close();
                    this.msStartText = this.textNotepad.Text;
                    this.MyText();
                    return true;
                }
                System.Windows.Forms.MessageBox.Show("Only textfiles can be saved!", "Wordbase", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            return false;
        }

        public bool SaveCurrent()
        {
            if (this.textNotepad.Text != this.msStartText)
            {
                string text = "The current notepad text has been changed!\nDo you want to save it?";
                switch (System.Windows.Forms.MessageBox.Show(text, "Wordbase?", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1))
                {
                    case System.Windows.Forms.DialogResult.Cancel:
                        return false;

                    case System.Windows.Forms.DialogResult.Yes:
                        if (!this.SaveFile())
                        {
                            return false;
                        }
                        break;
                }
            }
            return true;
        }

        private void MyText()
        {
            string[] strArray = this.msFileName.Split(new char[] { '\\' });
            int index = strArray.Length - 1;
            this.lblNotepad.Text = "Document: " + strArray[index];
        }

        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if (e.Button == this.toolBarButton1)
            {
                this.OpenFile();
            }
            else if (e.Button == this.toolBarButton2)
            {
                this.SaveFile();
            }
            else if ((e.Button == this.toolBarButton3) && this.SaveCurrent())
            {
                this.textNotepad.Text = "";
                this.msStartText = "";
                this.msFileName = "NewDocument.txt";
                this.MyText();
            }
        }

        public string MyFont
        {
            set
            {
                this.msFont = value;
                this.textNotepad.Font = new System.Drawing.Font(this.msFont, 12f);
            }
        }

        public string SetText
        {
            set
            {
                this.textNotepad.Text = value;
                this.textNotepad.SelectionStart = 0;
                this.textNotepad.SelectionLength = 0;
            }
        }
    }
}
