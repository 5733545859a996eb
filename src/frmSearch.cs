using System;
using System.Drawing;
using System.Windows.Forms;

namespace Wordbase3
{
	/// <summary>
	/// Asks for the text to find in a glossary
	/// </summary>
	public class frmSearch : System.Windows.Forms.Form
	{
		private Wordbase3.clsGreekTextBox textSearch;
		private System.Windows.Forms.Label lblSearch;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		public frmSearch()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblSearch = new System.Windows.Forms.Label();
			this.textSearch = new Wordbase3.clsGreekTextBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSearch
			// 
			this.lblSearch.Location = new System.Drawing.Point(8, 8);
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new System.Drawing.Size(304, 20);
			this.lblSearch.Text = "Find the Greek, the translation or a part of them:";
			// 
			// textSearch
			// 
			this.textSearch.Font = new System.Drawing.Font("Gentium", 12F);
			this.textSearch.Location = new System.Drawing.Point(8, 32);
			this.textSearch.Name = "textSearch";
			this.textSearch.Size = new System.Drawing.Size(304, 26);
			this.textSearch.TabIndex = 0;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(152, 72);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(237, 72);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			// 
			// frmSearch
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(320, 104);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblSearch,
																		  this.textSearch,
																		  this.cmdOK,
																		  this.cmdCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSearch";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Find";
			this.ResumeLayout(false);
		}
		#endregion

		// This property sets the font of the search text box
		public string MyFont
		{
			set
			{
				// Replaces the designer's font at size 12, so text typed here shows in the same
				// face as the glossary boxes.
				this.textSearch.Font = new System.Drawing.Font(value, 12);
			}
		}

		// The text to search for
		public string SearchFor
		{
			get
			{
				return this.textSearch.Text;
			}
		}
	}
}
