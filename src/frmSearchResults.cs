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
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(typeof(WordBase3.frmSearchResults));
            this.ucNotepad2 = new WordBase3.ucNotepad();
            this.SuspendLayout();
            this.ucNotepad2.BackColor = System.Drawing.Color.LightBlue;
            this.ucNotepad2.Location = new System.Drawing.Point(8, 8);
            this.ucNotepad2.Name = "ucNotepad2";
            this.ucNotepad2.Size = new System.Drawing.Size(0x290, 0x1a8);
            this.ucNotepad2.TabIndex = 0;
            base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            base.ClientSize = new System.Drawing.Size(0x2a0, 0x1b6);
            System.Windows.Forms.Control.ControlCollection controls = base.Controls;
            System.Windows.Forms.Control[] controlArray1 = new System.Windows.Forms.Control[] { this.ucNotepad2 };
            controls.AddRange(controlArray1);
            base.Icon = (System.Drawing.Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmSearchResults";
            this.Text = "Search results";
            base.ResumeLayout(false);
        }
    }
}
