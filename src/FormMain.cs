/*
 * Hosts the program's main window, in which one panel at a time fills the client area: the linked
 * pair of glossaries, a notepad, hangman, trial or a keyboard layout. Switching between views
 * first hides every panel and clears the menu check marks, then docks and shows the chosen panel.
 * The dictionary path and font name are read from the application settings at construction. The
 * font is pushed to every hosted control, and both values are written back by rewriting the config
 * file. On load the form may start a background version check and ends the program once a trial
 * year has passed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Timers;
using System.Media;
using System.Resources;
using System.Configuration;
using System.Text;
using System.Diagnostics;
using System.Net;
using System.Threading;


namespace Wordbase3
{
    /// <summary>
    /// Main container for program
    /// </summary>
	public class formMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Both glossaries are created in the constructor rather than by the designer, because each
		/// takes its number and the two are wired to each other.
		/// </summary>
		private ucGlossary ucGlossary1;
		private ucGlossary ucGlossary2;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.Panel pnlGlossary;
		private System.Windows.Forms.Panel pnlGlossary1;
		private System.Windows.Forms.Panel pnlGlossary2;
		private System.Windows.Forms.Panel pnlTrial;
		private ucTrial ucTrial1;
        private ucKeys ucKeys1;
        private System.Windows.Forms.Panel pnlKeyBoardLayout;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button btnCloseKeyboard;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel pnlNotepad;
		private WordBase3.ucNotepad ucNotepad1;
		private System.Windows.Forms.Panel pnlHangman;
		private ucHangman ucHangman1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem9;
		/// <summary>
		/// Dictionary path and font face name, loaded by ReadSettings and persisted together by
		/// SaveConfiguration.
		/// </summary>
		private string msFont = null;
		private string msDictionary = null;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set only on the launches where the random draw in formMain_Load starts the version
		/// check.
		/// </summary>
		private Thread mthrMyThread;

        public formMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // InitializeComponent leaves the placeholder "Form1" in Text, so the title is replaced
            // afterwards.
            this.Text = this.ProductName;

			//
			// Create glossaries
			//
			ucGlossary1 = new ucGlossary(1);
			ucGlossary2 = new ucGlossary(2);
			// Each glossary keeps a reference to the other.
			ucGlossary1.OtherGlossary = ucGlossary2;
			ucGlossary2.OtherGlossary = ucGlossary1;

			//
			// Add user controls to panels
			//
			this.pnlGlossary1.Controls.AddRange(new System.Windows.Forms.Control[]{this.ucGlossary1});
			// The panels only exist once InitializeComponent has run, so this must follow it.
			this.pnlGlossary2.Controls.AddRange(new System.Windows.Forms.Control[]{this.ucGlossary2});

			//
			// Set positions
			//
			this.pnlGlossary.Visible = true;
			// Fill docking overrides the small designer location and size, so the panel covers the
			// whole client area.
			this.pnlGlossary.Dock = DockStyle.Fill;
			this.pnlTrial.Visible = false;
			this.pnlTrial.Dock = DockStyle.Fill;

			//
			// Read settings from file
			//
			this.ReadSettings();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        /// <summary>
        /// Initializes the form
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(formMain));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.pnlGlossary = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pnlGlossary1 = new System.Windows.Forms.Panel();
            this.pnlGlossary2 = new System.Windows.Forms.Panel();
            this.pnlTrial = new System.Windows.Forms.Panel();
            this.ucTrial1 = new Wordbase3.ucTrial();
            this.pnlKeyBoardLayout = new System.Windows.Forms.Panel();
            this.ucKeys1 = new Wordbase3.ucKeys();
            this.btnCloseKeyboard = new System.Windows.Forms.Button();
            this.pnlNotepad = new System.Windows.Forms.Panel();
            this.ucNotepad1 = new WordBase3.ucNotepad();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlHangman = new System.Windows.Forms.Panel();
            this.ucHangman1 = new Wordbase3.ucHangman();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.pnlGlossary.SuspendLayout();
            this.pnlTrial.SuspendLayout();
            this.pnlKeyBoardLayout.SuspendLayout();
            this.pnlNotepad.SuspendLayout();
            this.pnlHangman.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                    this.menuItem1,
                    this.menuItem3,
                    this.menuItem13});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                    this.menuItem2,
                    this.menuItem4,
                    this.menuItem5,
                    this.menuItem7,
                    this.menuItem8,
                    this.menuItem9});
            this.menuItem1.Text = "&Main menu";
            // 
            // menuItem2
            // 
            this.menuItem2.Checked = true;
            this.menuItem2.Index = 0;
            this.menuItem2.Text = "&Glossary";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 1;
            this.menuItem4.Text = "&Notepad";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 2;
            this.menuItem5.Text = "&Hangman";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 3;
            this.menuItem7.Text = "&Trial";
            this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 4;
            this.menuItem8.Text = "-";
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 5;
            this.menuItem9.Text = "E&xit";
            this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 1;
            this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                    this.menuItem6,
                    this.menuItem10,
                    this.menuItem11,
                    this.menuItem12});
            this.menuItem3.Text = "&Tools";
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 0;
            this.menuItem6.Text = "Set current Glossary 1 as default dictionary";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 1;
            this.menuItem10.Text = "Change font";
            this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Index = 2;
            this.menuItem11.Text = "Copy all flashcards in Glossary 2 to Glossary 1 but avoid doublets";
            this.menuItem11.Visible = false;
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 3;
            this.menuItem12.Text = "Change the translations in Glossary 2 to those used in Glossary 1";
            this.menuItem12.Visible = false;
            this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 2;
            this.menuItem13.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                    this.menuItem14,
                    this.menuItem15,
                    this.menuItem16});
            this.menuItem13.Text = "&Help";
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 0;
            this.menuItem14.Text = "Homepage";
            this.menuItem14.Click += new System.EventHandler(this.menuItem14_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 1;
            this.menuItem15.Text = "-";
            // 
            // menuItem16
            // 
            this.menuItem16.Index = 2;
            this.menuItem16.Text = "&About";
            this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
            // 
            // pnlGlossary
            // 
            this.pnlGlossary.Controls.AddRange(new System.Windows.Forms.Control[] {
                    this.linkLabel1,
                    this.pnlGlossary1,
                    this.pnlGlossary2});
            this.pnlGlossary.Location = new System.Drawing.Point(296, 200);
            this.pnlGlossary.Name = "pnlGlossary";
            this.pnlGlossary.Size = new System.Drawing.Size(104, 104);
            this.pnlGlossary.TabIndex = 2;
            this.pnlGlossary.Visible = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.linkLabel1.LinkColor = System.Drawing.SystemColors.HighlightText;
            this.linkLabel1.Location = new System.Drawing.Point(8, 344);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(192, 24);
            this.linkLabel1.TabIndex = 9;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Keyboard layout";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pnlGlossary1
            // 
            this.pnlGlossary1.Location = new System.Drawing.Point(8, 8);
            this.pnlGlossary1.Name = "pnlGlossary1";
            this.pnlGlossary1.Size = new System.Drawing.Size(640, 160);
            this.pnlGlossary1.TabIndex = 1;
            // 
            // pnlGlossary2
            // 
            this.pnlGlossary2.Location = new System.Drawing.Point(8, 176);
            this.pnlGlossary2.Name = "pnlGlossary2";
            this.pnlGlossary2.Size = new System.Drawing.Size(640, 160);
            this.pnlGlossary2.TabIndex = 2;
            // 
            // pnlTrial
            // 
            this.pnlTrial.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnlTrial.Controls.AddRange(new System.Windows.Forms.Control[] {
                    this.ucTrial1});
            this.pnlTrial.Location = new System.Drawing.Point(416, 216);
            this.pnlTrial.Name = "pnlTrial";
            this.pnlTrial.Size = new System.Drawing.Size(160, 152);
            this.pnlTrial.TabIndex = 5;
            // 
            // ucTrial1
            // 
            this.ucTrial1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
            this.ucTrial1.Location = new System.Drawing.Point(8, 8);
            this.ucTrial1.Name = "ucTrial1";
            this.ucTrial1.Size = new System.Drawing.Size(384, 192);
            this.ucTrial1.TabIndex = 6;
            // 
            // pnlKeyBoardLayout
            // 
            this.pnlKeyBoardLayout.Controls.AddRange(new System.Windows.Forms.Control[] {
                    this.ucKeys1,
                    this.btnCloseKeyboard});
            this.pnlKeyBoardLayout.Location = new System.Drawing.Point(296, -40);
            this.pnlKeyBoardLayout.Name = "pnlKeyBoardLayout";
            this.pnlKeyBoardLayout.Size = new System.Drawing.Size(344, 192);
            this.pnlKeyBoardLayout.TabIndex = 7;
            this.pnlKeyBoardLayout.Visible = false;
            // 
            // ucKeys1
            // 
            this.ucKeys1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ucKeys1.Location = new System.Drawing.Point(8, 8);
            this.ucKeys1.Name = "ucKeys1";
            this.ucKeys1.Size = new System.Drawing.Size(656, 376);
            this.ucKeys1.TabIndex = 10;
            this.ucKeys1.TabStop = false;
            // 
            // btnCloseKeyboard
            // 
            this.btnCloseKeyboard.BackColor = System.Drawing.SystemColors.Control;
            this.btnCloseKeyboard.Location = new System.Drawing.Point(570, 406);
            this.btnCloseKeyboard.Name = "btnCloseKeyboard";
            this.btnCloseKeyboard.TabIndex = 9;
            this.btnCloseKeyboard.Text = "Close";
            this.btnCloseKeyboard.Click += new System.EventHandler(this.btnCloseKeyboard_Click);
            // 
            // pnlNotepad
            // 
            this.pnlNotepad.Controls.AddRange(new System.Windows.Forms.Control[] {
                    this.ucNotepad1});
            this.pnlNotepad.Location = new System.Drawing.Point(128, 112);
            this.pnlNotepad.Name = "pnlNotepad";
            this.pnlNotepad.Size = new System.Drawing.Size(264, 344);
            this.pnlNotepad.TabIndex = 8;
            this.pnlNotepad.Visible = false;
            // 
            // ucNotepad1
            // 
            this.ucNotepad1.BackColor = System.Drawing.Color.LightBlue;
            this.ucNotepad1.Location = new System.Drawing.Point(8, 8);
            this.ucNotepad1.Name = "ucNotepad1";
            this.ucNotepad1.Size = new System.Drawing.Size(656, 424);
            this.ucNotepad1.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlHangman
            // 
            this.pnlHangman.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnlHangman.Controls.AddRange(new System.Windows.Forms.Control[] {
                    this.ucHangman1});
            this.pnlHangman.Name = "pnlHangman";
            this.pnlHangman.TabIndex = 9;
            this.pnlHangman.Visible = false;
            // 
            // ucHangman1
            // 
            this.ucHangman1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ucHangman1.Location = new System.Drawing.Point(8, 8);
            this.ucHangman1.Name = "ucHangman1";
            this.ucHangman1.Size = new System.Drawing.Size(440, 280);
            this.ucHangman1.TabIndex = 0;
            // 
            // formMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(656, 441);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                    this.pnlHangman,
                    this.pnlNotepad,
                    this.pnlKeyBoardLayout,
                    this.pnlGlossary,
                    this.pnlTrial});
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(664, 496);
            this.Menu = this.mainMenu1;
            this.Name = "formMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.formMain_Load);
            this.pnlGlossary.ResumeLayout(false);
            this.pnlTrial.ResumeLayout(false);
            this.pnlKeyBoardLayout.ResumeLayout(false);
            this.pnlNotepad.ResumeLayout(false);
            this.pnlHangman.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Main
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new formMain());
		}
		#endregion

		#region linkLabel1_LinkClicked
		/// <summary>
		/// Hides the glossary, hangman and notepad panels but leaves the trial panel's visibility
		/// as it is. BringToFront puts the keyboard layout on top of any other filled panel.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.pnlKeyBoardLayout.Dock = DockStyle.Fill;
			this.pnlKeyBoardLayout.Visible = true;
			this.pnlGlossary.Visible = false;
			this.pnlHangman.Visible = false;
			this.pnlNotepad.Visible = false;
			this.pnlKeyBoardLayout.BringToFront();
			this.btnCloseKeyboard.Focus();
		}
		#endregion

		#region btnCloseKeyboard_Click
		/// <summary>
		/// Always returns to the glossary view, whichever view opened the keyboard.
		/// </summary>
		private void btnCloseKeyboard_Click(object sender, System.EventArgs e)
		{
			this.pnlGlossary.Visible = true;
			this.pnlKeyBoardLayout.Visible = false;
		}
		#endregion

		#region ReadSettings
		/// <summary>
		/// AppSettingsReader.GetValue throws when a key is absent. Both keys match the ones
		/// SaveConfiguration writes.
		/// </summary>
		private void ReadSettings()
		{
			System.Configuration.AppSettingsReader appSettingReader = new System.Configuration.AppSettingsReader();
			msDictionary = (string)appSettingReader.GetValue("Dictionary",typeof(string));
			msFont = (string)appSettingReader.GetValue("Font",typeof(string));
			
			//
			// Open dictionary
			//
			this.ucGlossary1.OpenGlossary(msDictionary);

			//
			// Update settings
			//
			UpdateSettings();
		}
		#endregion

		#region UpdateSettings
		/// <summary>
		/// Sets the same six controls that menuItem10_Click updates after a font change.
		/// </summary>
		private void UpdateSettings()
		{
			ucGlossary1.MyFont = msFont;
			ucGlossary2.MyFont = msFont;
			ucHangman1.MyFont = msFont;
			ucNotepad1.MyFont = msFont;
			ucTrial1.MyFont = msFont;
			ucKeys1.MyFont = msFont;
		}
		#endregion

		#region Menuclicks
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			UncheckMenuItems();
			menuItem2.Checked = true;
			pnlGlossary.Visible = true;
		}

		/// <summary>
		/// Docking comes first so that Width and Height are the filled size. Subtracting 16 leaves
		/// an 8-pixel margin on each side, matching the control's (8,8) location. For example, a
		/// 656-wide panel gives a 640-wide notepad.
		/// </summary>
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			UncheckMenuItems();
			pnlNotepad.Dock = DockStyle.Fill;
			pnlNotepad.Visible = true;
			int h = pnlNotepad.Width - 16;
			int v = pnlNotepad.Height - 16;
			ucNotepad1.Size = new Size(h, v);
			menuItem4.Checked = true;
		}

		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			// The check runs before UncheckMenuItems, so a refusal leaves the current view
			// untouched.
			if (this.ucGlossary1.mobjGlossary.IsEmpty())
			{
				MessageBox.Show("Hangman is based on glossary 1.\nPlease open a glossary!","Wordbase",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			UncheckMenuItems();
			pnlHangman.Dock = DockStyle.Fill;
			pnlHangman.Visible = true;
			int h = pnlHangman.Width - 16;
			int v = pnlHangman.Height - 16;
			ucHangman1.Size = new Size(h, v);
			menuItem5.Checked = true;
			// Both glossary references must be assigned before PrepareHangman runs.
			ucHangman1.ucGlossary1 = ucGlossary1;
			ucHangman1.ucGlossary2 = ucGlossary2;
			ucHangman1.PrepareHangman();
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			// Same guard and sizing as hangman; the trial also reads both glossaries, set just
			// before PreparePnlTrial1.
			if (this.ucGlossary1.mobjGlossary.IsEmpty())
			{
				MessageBox.Show("Trial is based on glossary 1.\nPlease open a glossary!","Wordbase",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			UncheckMenuItems();
			this.pnlTrial.Dock = DockStyle.Fill;
			this.pnlTrial.Visible = true;
			int h = this.pnlTrial.Width - 16;
			int v = this.pnlTrial.Height - 16;
			ucTrial1.Size = new Size(h, v);
			menuItem7.Checked = true;
			ucTrial1.ucGlossary1 = this.ucGlossary1;
			ucTrial1.ucGlossary2 = this.ucGlossary2;
			ucTrial1.PreparePnlTrial1();
		}

		/// <summary>
		/// Each step can veto the exit by returning false, which leaves the window open. Glossaries
		/// closed before the veto stay closed.
		/// </summary>
		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			if (!ucGlossary1.CloseGlossary())
			{
				return;
			}
			if (!ucGlossary2.CloseGlossary())
			{
				return;
			}
			if (!ucNotepad1.SaveCurrent())
			{
				return;
			}
			Application.Exit();
		}
		#endregion

		#region UncheckMenuItems
		/// <summary>
		/// Every view switch starts here, so all five panels are hidden and only the handler's own
		/// panel is shown again.
		/// </summary>
		private void UncheckMenuItems()
		{
			menuItem2.Checked = false;
			menuItem3.Checked = false;
			menuItem4.Checked = false;
			menuItem5.Checked = false;
			menuItem6.Checked = false;
			menuItem7.Checked = false;
			menuItem9.Checked = false;
			pnlGlossary.Visible = false;
			pnlKeyBoardLayout.Visible = false;
			pnlTrial.Visible = false;
			pnlNotepad.Visible = false;
			pnlHangman.Visible = false;
		}
		#endregion

		private void menuItem12_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// A glossary with an empty FileName has no file to reopen at startup, so it is refused.
		/// </summary>
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			if (this.ucGlossary1.mobjGlossary.FileName != "")
			{
				this.msDictionary = this.ucGlossary1.mobjGlossary.FileName;
				SaveConfiguration();
			}
			else
			{
				MessageBox.Show("Only glossaries saved on the disc can be used!","Wordbase",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The path is relative to the current working directory, and the file is overwritten
		/// rather than appended. Only the two keys are written, replacing anything else in the
		/// file. SecurityElement.Escape turns XML-special characters into entities; for example
		/// "A&amp;B" is stored as "A&amp;amp;B".
		/// </summary>
		private void SaveConfiguration()
		{
			StreamWriter swConfig = new StreamWriter("Wordbase3.exe.config",false,Encoding.UTF8);
			swConfig.WriteLine("<configuration>");
			swConfig.WriteLine("  <appSettings>");
			swConfig.WriteLine("    <add key=\"Dictionary\" value=\"" + System.Security.SecurityElement.Escape(msDictionary) + "\"/>");
			swConfig.WriteLine("    <add key=\"Font\" value=\"" + System.Security.SecurityElement.Escape(msFont) + "\"/>");
			swConfig.WriteLine("  </appSettings>");
			swConfig.WriteLine("</configuration>");
			swConfig.Close(); 
		}

		/// <summary>
		/// Minimum and maximum are both 12, so only the face can change. The dialog is seeded with
		/// the current font, and the name is read back whatever button closes it.
		/// </summary>
		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			FontDialog dlgFont = new FontDialog();
			dlgFont.MaxSize = 12;
			dlgFont.MinSize = 12;
			dlgFont.ScriptsOnly = true;
			dlgFont.ShowEffects = false;
            dlgFont.ShowColor = false;
            dlgFont.FontMustExist = true;
            dlgFont.Font = new Font(msFont, 12.0F);
			dlgFont.ShowDialog(); 
			this.msFont = dlgFont.Font.Name;
			dlgFont.Dispose();
			this.ucGlossary1.MyFont = msFont;
			this.ucGlossary2.MyFont = msFont;
			this.ucNotepad1.MyFont = msFont;
			this.ucHangman1.MyFont = msFont;
			this.ucTrial1.MyFont = msFont;
			this.ucKeys1.MyFont = msFont;
			SaveConfiguration();
		}
		#region UseCounter
		private void UseCounter()
		{
			try
			{
				string strApplicationVersion = Application.ProductVersion;
				string[] strVersionParts;
				strVersionParts = strApplicationVersion.Split(new Char [] {'.'});
				string strVersion = strVersionParts[0] + "." + strVersionParts[1] + "." + strVersionParts[2];
				string strUrl = "http://updates.wordbase.example/wbversion.cgi?strTemp=" + strVersion;
				System.Net.WebRequest objRequest = System.Net.HttpWebRequest.Create(strUrl);
				System.Net.WebResponse objResponse = objRequest.GetResponse();
				Stream objStream;
				StreamReader objReader;

				objStream = objResponse.GetResponseStream();
				objReader = new StreamReader(objStream);
				string strServerVersion = objReader.ReadToEnd();
				objResponse.Close();
				if (new Version(strServerVersion) > new Version(strVersion))
				{
					DialogResult lResult = MessageBox.Show("A new version has been released! Do you want to go\nto the homepage and download the new version?","Wordbase Greek",MessageBoxButtons.YesNo,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
					if (lResult == DialogResult.Yes)
					{
						Process.Start("http://greek.wordbase.example");
					}
				}
			}
			catch
			{
				
			}
		}
		#endregion
		private void formMain_Load(object sender, System.EventArgs e)
		{
		
			// 
			// Check for new versions sometimes
			//
			Random rnd = new Random((int)System.DateTime.Now.Ticks);
			int rndValue = rnd.Next(0,5);
			if (rndValue == 4)
			{
				ThreadStart myThreadDelegate = new ThreadStart(UseCounter);
				mthrMyThread = new Thread(myThreadDelegate);
				// A foreground thread keeps the process alive until the check finishes, even after
				// the window closes.
				mthrMyThread.IsBackground = false;
				mthrMyThread.Start();
			}
			
			//
			// Check for trial
			//
			if(System.DateTime.Now.Year > 2008)
			{
				DialogResult lResult = MessageBox.Show("This is a trial version!\n\nPlease visit homepage to download new version!","Wordbase",MessageBoxButtons.OKCancel,MessageBoxIcon.Warning);
				if (lResult == DialogResult.OK)
				{
					try
					{
						Process.Start("http://greek.wordbase.example");
					}
					catch
					{
						
					}
				}
				// Removing the menu leaves no commands available while the exit is processed.
				this.Menu = null;
				Application.Exit();
			}
		}

		/// <summary>
		/// A failure to start the browser is ignored.
		/// </summary>
		private void menuItem14_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://greek.wordbase.example");
			}
			catch
			{
				
			}
		}

		/// <summary>
		/// Shown modally, so the main window waits until the About box closes.
		/// </summary>
		private void menuItem16_Click(object sender, System.EventArgs e)
		{
			frmAbout about = new frmAbout();
			about.ShowDialog();
		}
	}
}
