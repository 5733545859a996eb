/*
 * Shows one notepad control in a fixed-size dialog that cannot be minimized or maximized. Nothing
 * in this form fills the notepad, so callers must set its text through the public ucNotepad2
 * field.
 */
namespace WordBase3
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmSearchResults : System.Windows.Forms.Form
    {
        public WordBase3.ucNotepad ucNotepad2;
        private System.ComponentModel.Container components = null;

        public frmSearchResults()
        {
            this.InitializeComponent();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WordBase3.frmSearchResults));
            this.ucNotepad2 = new WordBase3.ucNotepad();
            this.SuspendLayout();
            this.ucNotepad2.BackColor = System.Drawing.Color.LightBlue;
            this.ucNotepad2.Location = new System.Drawing.Point(8, 8);
            this.ucNotepad2.Name = "ucNotepad2";
            this.ucNotepad2.Size = new System.Drawing.Size(656, 424);
            this.ucNotepad2.TabIndex = 0;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(672, 438);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.ucNotepad2 });
            this.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchResults";
            this.Text = "Search results";
            this.ResumeLayout(false);
        }
    }
}
