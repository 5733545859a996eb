/*
 * Provides a notepad control that opens and saves UTF-8 .txt files from a toolbar and watches for
 * unsaved edits. msStartText holds the text as it was last loaded, saved or cleared. SaveCurrent
 * compares it with the box to decide whether to prompt before opening or clearing. msFileName
 * supplies both the save dialog's default name and the header label, which MyText refreshes after
 * each name change. Hosts can replace the text through SetText and the font through MyFont.
 */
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
        private System.Windows.Forms.ToolBarButton toolBarOpen;
        private System.Windows.Forms.ToolBarButton toolBarSave;
        private System.Windows.Forms.ToolBarButton toolBarNew;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Baseline for change detection; it is reset on open, on save and on New so that
        /// SaveCurrent prompts only for real edits.
        /// </summary>
        private string msStartText;
        private string msFileName;
        private System.Windows.Forms.Label lblNotepad;
        private string msFont = "Gentium";

        public ucNotepad()
        {
            this.InitializeComponent();
            this.msStartText = "";
            // Default name until a file is opened or saved; the save dialog offers it.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WordBase3.ucNotepad));
            this.textNotepad = new Wordbase3.clsGreekTextBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarOpen = new System.Windows.Forms.ToolBarButton();
            this.toolBarSave = new System.Windows.Forms.ToolBarButton();
            this.toolBarNew = new System.Windows.Forms.ToolBarButton();
            this.lblNotepad = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.textNotepad.AcceptsReturn = true;
            this.textNotepad.AcceptsTab = true;
            this.textNotepad.AutoSize = false;
            this.textNotepad.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.textNotepad.Font = new System.Drawing.Font("Gentium", 12f);
            this.textNotepad.Greek = false;
            this.textNotepad.Location = new System.Drawing.Point(8, 64);
            this.textNotepad.MaxLength = 30000;
            this.textNotepad.Multiline = true;
            this.textNotepad.Name = "textNotepad";
            this.textNotepad.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textNotepad.Size = new System.Drawing.Size(640, 352);
            this.textNotepad.TabIndex = 15;
            this.textNotepad.Text = "";
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer) resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] { this.toolBarOpen, this.toolBarSave, this.toolBarNew });
            this.toolBar1.ButtonSize = new System.Drawing.Size(16, 16);
            this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageList1;
            this.toolBar1.Location = new System.Drawing.Point(8, 32);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(72, 25);
            this.toolBar1.TabIndex = 16;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            this.toolBarOpen.ImageIndex = 0;
            this.toolBarOpen.ToolTipText = "Open text document";
            this.toolBarSave.ImageIndex = 1;
            this.toolBarSave.ToolTipText = "Save";
            this.toolBarNew.ImageIndex = 2;
            this.toolBarNew.Text = "New document";
            this.lblNotepad.BackColor = System.Drawing.SystemColors.Desktop;
            this.lblNotepad.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNotepad.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold);
            this.lblNotepad.ForeColor = System.Drawing.SystemColors.Window;
            this.lblNotepad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNotepad.Name = "lblNotepad";
            this.lblNotepad.Size = new System.Drawing.Size(656, 23);
            this.lblNotepad.TabIndex = 17;
            this.lblNotepad.Text = "Wordbase notepad";
            this.BackColor = System.Drawing.Color.LightBlue;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblNotepad, this.toolBar1, this.textNotepad });
            this.Name = "ucNotepad";
            this.Size = new System.Drawing.Size(656, 424);
            this.ResumeLayout(false);
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // Keeps an 8-pixel margin on each side and leaves 72 pixels for the label and toolbar:
            // a 656x424 control gives a 640x352 box, matching the designer layout.
            this.textNotepad.Size = new System.Drawing.Size(this.Width - 16, this.Height - 72);
        }

        public void OpenFile()
        {
            // Unsaved edits are offered for saving first; Cancel or a failed save aborts the open,
            // so the edits stay in the box.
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
                // Case-insensitive check, so NOTES.TXT is accepted and notes.rtf is refused.
                if (dialog.FileName.EndsWith(".txt", System.StringComparison.OrdinalIgnoreCase))
                {
                    // The name and label change only after a successful read, so a failed open
                    // keeps the previous document's name.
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
            System.IO.StreamReader reader = null;
            try
            {
                // UTF-8 is the fallback; the true flag lets a byte order mark select another
                // Unicode encoding instead.
                reader = new System.IO.StreamReader(sFileName, System.Text.Encoding.UTF8, true);
                this.textNotepad.Text = reader.ReadToEnd();
                // Loaded text becomes the baseline, so an unedited file never triggers a save
                // prompt.
                this.msStartText = this.textNotepad.Text;
                reader.Close();
                return true;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Could not open!", "Wordbase", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            // Reached only after a failed read; the reader is closed if it was created before the
            // failure.
            if (reader != null)
            {
                reader.Close();
            }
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
                if (dialog.FileName.EndsWith(".txt", System.StringComparison.OrdinalIgnoreCase))
                {
                    this.msFileName = dialog.FileName;
                    try
                    {
                        // false overwrites any existing file rather than appending to it.
                        using (System.IO.StreamWriter writer = new System.IO.StreamWriter(this.msFileName, false, System.Text.Encoding.UTF8))
                        {
                            writer.Write(this.textNotepad.Text);
                        }
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("Could not save!", "Wordbase", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }
                    // Saved text becomes the new baseline, so SaveCurrent stops prompting until
                    // the next edit.
                    this.msStartText = this.textNotepad.Text;
                    this.MyText();
                    return true;
                }
                // A non-.txt name was chosen; returning false tells SaveCurrent that nothing was
                // saved.
                System.Windows.Forms.MessageBox.Show("Only textfiles can be saved!", "Wordbase", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            // Cancelling the dialog also ends here with false.
            return false;
        }

        public bool SaveCurrent()
        {
            // Exact string comparison: edits that restore the original text count as unchanged.
            if (this.textNotepad.Text != this.msStartText)
            {
                string text = "The current notepad text has been changed!\nDo you want to save it?";
                // No falls through and returns true, so the caller goes on and the edits are
                // dropped; Yes returns true only if SaveFile succeeded.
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
            // Keeps the part after the last backslash: C:\docs\a.txt shows as a.txt, and a name
            // without a backslash shows whole.
            string[] aListName = this.msFileName.Split(new char[] { '\\' });
            this.lblNotepad.Text = "Document: " + aListName[aListName.Length - 1];
        }

        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if (e.Button == this.toolBarOpen)
            {
                this.OpenFile();
            }
            else if (e.Button == this.toolBarSave)
            {
                // Save always shows the dialog, even for a file that already has a name; its
                // result is ignored here.
                this.SaveFile();
            }
            else if ((e.Button == this.toolBarNew) && this.SaveCurrent())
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
                // Always 12 points; only the family name comes from the caller.
                this.textNotepad.Font = new System.Drawing.Font(this.msFont, 12f);
            }
        }

        /// <summary>
        /// Text set here is not copied to msStartText, so SaveCurrent treats it as changed and
        /// offers to save it.
        /// </summary>
        public string SetText
        {
            set
            {
                this.textNotepad.Text = value;
                // Puts the caret at the start with nothing selected.
                this.textNotepad.SelectionStart = 0;
                this.textNotepad.SelectionLength = 0;
            }
        }
    }
}
