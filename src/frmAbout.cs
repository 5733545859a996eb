using System;
using System.Drawing;
using System.Windows.Forms;

namespace Wordbase3
{
	/// <summary>
	/// Shows the program's name, version and homepage
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Label lblHomepage;
		private System.Windows.Forms.Button cmdOK;

		public frmAbout()
		{
			InitializeComponent();
			// The heading is built from the assembly's product name and version at run time, so it
			// follows each build without editing the label.
			this.lblProduct.Text = Application.ProductName + " " + Application.ProductVersion;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblHomepage = new System.Windows.Forms.Label();
			this.cmdOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lblProduct.Location = new System.Drawing.Point(8, 8);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(304, 24);
			// 
			// lblHomepage
			// 
			this.lblHomepage.Location = new System.Drawing.Point(8, 40);
			this.lblHomepage.Name = "lblHomepage";
			this.lblHomepage.Size = new System.Drawing.Size(304, 20);
			this.lblHomepage.Text = "Homepage: http://greek.wordbase.example";
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(237, 72);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 0;
			this.cmdOK.Text = "OK";
			// 
			// frmAbout
			// 
			this.AcceptButton = this.cmdOK;
			this.ClientSize = new System.Drawing.Size(320, 104);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblProduct,
																		  this.lblHomepage,
																		  this.cmdOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
