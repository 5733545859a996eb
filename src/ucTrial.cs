/*
 * A user control that runs a flashcard quiz over the glossary held by the first ucGlossary and
 * collects missed cards in the second. One panel gathers the card range, how many correct answers
 * each card needs, the extra repeats after a wrong answer, and the translation direction.
 * StartTrial passes these settings to TrialPrepare and then swaps to the question panel. NextWord
 * draws a random card and fills the question and answer labels. The Right, Wrong and Pass buttons,
 * or Enter on the answer box, record the result and move on. Both glossary setters must be called
 * before PreparePnlTrial1 or StartTrial, because those methods read mucGlossary1 without a null
 * check.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wordbase3
{
	public class ucTrial : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Supplies the trial state, the current card and the statistics.
		/// </summary>
		private ucGlossary mucGlossary1;
		/// <summary>
		/// Receives each card answered wrong, through CopyIncoming.
		/// </summary>
		private ucGlossary mucGlossary2;
		private System.Windows.Forms.Panel pnlWordtrialSettings;
		private System.Windows.Forms.Label lblTranslate;
		private System.Windows.Forms.Label lblPunishment;
		private System.Windows.Forms.Label lblAnswerCorrectly;
		private System.Windows.Forms.TextBox txtTo;
		private System.Windows.Forms.TextBox txtFrom;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlWordTrial1;
		private System.Windows.Forms.Panel pnlWordTrial2;
		private Wordbase3.clsGreekTextBox txtAnswer;
		private System.Windows.Forms.Label lblTranslate2;
		private System.Windows.Forms.Label lblAsk;
		private System.Windows.Forms.Label lblProof;
		private System.Windows.Forms.ComboBox cmbTranslate;
		private System.Windows.Forms.ComboBox cmbBoxExtra;
		private System.Windows.Forms.ComboBox cmbBoxTimes;
		private System.Windows.Forms.Button cmdRight;
		private System.Windows.Forms.Button cmdStartTrial;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;
		private System.Windows.Forms.StatusBarPanel statusBarPanel3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button cmdPass;
		private System.Windows.Forms.Button cmdWrong;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Stores the font name last given to MyFont; the constructor sets the labels' font from a
		/// literal rather than from this field.
		/// </summary>
		string msFont = "Gentium";
		
		public ucTrial()
		{
			InitializeComponent();

			// Enter on a settings control moves focus to the next one; on the OK button it starts
			// the trial, as EnterOnControl shows.
			cmbTranslate.KeyDown += new KeyEventHandler(EnterOnControl);
			this.txtFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterOnControl);
			this.txtTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterOnControl);
			this.cmbBoxTimes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterOnControl);
			cmbBoxExtra.KeyDown += new KeyEventHandler(EnterOnControl);
			txtAnswer.EnterKeyStroke += new clsGreekTextBox.GreekTextBoxEvents(this.EnterKeyStroke_Event);
			cmdStartTrial.KeyDown += new KeyEventHandler(EnterOnControl);
			// Return on the three answer buttons goes through MyKeyPress_KeyPress, which calls the
			// same methods as a click.
			cmdRight.KeyPress +=new KeyPressEventHandler(MyKeyPress_KeyPress);
			cmdWrong.KeyPress+= new KeyPressEventHandler(this.MyKeyPress_KeyPress);
			cmdPass.KeyPress+= new KeyPressEventHandler(this.MyKeyPress_KeyPress);
			                       
			// Button_GotFocus and Button_LostFocus highlight the focused button in light green and
			// restore the Control colour when focus leaves.
			cmdRight.GotFocus +=new EventHandler(this.Button_GotFocus);
			cmdWrong.GotFocus +=new EventHandler(this.Button_GotFocus);
			cmdPass.GotFocus +=new EventHandler(this.Button_GotFocus);
			cmdStartTrial.GotFocus +=new EventHandler(this.Button_GotFocus);

			cmdRight.LostFocus +=new EventHandler(this.Button_LostFocus);
			cmdWrong.LostFocus +=new EventHandler(this.Button_LostFocus);
			cmdPass.LostFocus +=new EventHandler(this.Button_LostFocus);
			cmdStartTrial.LostFocus +=new EventHandler(this.Button_LostFocus);

			pnlWordTrial1.Dock = DockStyle.Fill;
			pnlWordTrial2.Dock = DockStyle.Fill;

			lblAsk.Font = new Font("Gentium",12);
			lblProof.Font = new Font("Gentium",12);
			
			// Defaults are one correct answer per card, one extra ask after a wrong answer, and
			// "from Greek".
			cmbBoxTimes.SelectedIndex = 0;
			cmbBoxExtra.SelectedIndex = 1;
			cmbTranslate.SelectedIndex = 0;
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
		private void InitializeComponent()
		{
			this.pnlWordTrial1 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlWordtrialSettings = new System.Windows.Forms.Panel();
			this.cmdStartTrial = new System.Windows.Forms.Button();
			this.cmbTranslate = new System.Windows.Forms.ComboBox();
			this.lblTranslate = new System.Windows.Forms.Label();
			this.cmbBoxExtra = new System.Windows.Forms.ComboBox();
			this.lblPunishment = new System.Windows.Forms.Label();
			this.cmbBoxTimes = new System.Windows.Forms.ComboBox();
			this.lblAnswerCorrectly = new System.Windows.Forms.Label();
			this.txtTo = new System.Windows.Forms.TextBox();
			this.txtFrom = new System.Windows.Forms.TextBox();
			this.lblTo = new System.Windows.Forms.Label();
			this.lblFrom = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlWordTrial2 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.cmdPass = new System.Windows.Forms.Button();
			this.cmdWrong = new System.Windows.Forms.Button();
			this.cmdRight = new System.Windows.Forms.Button();
			this.lblAsk = new System.Windows.Forms.Label();
			this.lblTranslate2 = new System.Windows.Forms.Label();
			this.txtAnswer = new Wordbase3.clsGreekTextBox();
			this.lblProof = new System.Windows.Forms.Label();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel3 = new System.Windows.Forms.StatusBarPanel();
			this.pnlWordTrial1.SuspendLayout();
			this.pnlWordtrialSettings.SuspendLayout();
			this.pnlWordTrial2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlWordTrial1
			// 
			this.pnlWordTrial1.BackColor = System.Drawing.Color.SkyBlue;
			this.pnlWordTrial1.Controls.Add(this.label2);
			this.pnlWordTrial1.Controls.Add(this.pnlWordtrialSettings);
			this.pnlWordTrial1.Controls.Add(this.label1);
			this.pnlWordTrial1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWordTrial1.Name = "pnlWordTrial1";
			this.pnlWordTrial1.Size = new System.Drawing.Size(600, 464);
			this.pnlWordTrial1.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.Desktop;
			this.label2.Dock = System.Windows.Forms.DockStyle.Top;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.label2.ForeColor = System.Drawing.SystemColors.Window;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(600, 23);
			this.label2.TabIndex = 20;
			this.label2.Text = "Trial (based on Glossary 1)";
			// 
			// pnlWordtrialSettings
			// 
			this.pnlWordtrialSettings.BackColor = System.Drawing.SystemColors.Menu;
			this.pnlWordtrialSettings.Controls.Add(this.cmdStartTrial);
			this.pnlWordtrialSettings.Controls.Add(this.cmbTranslate);
			this.pnlWordtrialSettings.Controls.Add(this.lblTranslate);
			this.pnlWordtrialSettings.Controls.Add(this.cmbBoxExtra);
			this.pnlWordtrialSettings.Controls.Add(this.lblPunishment);
			this.pnlWordtrialSettings.Controls.Add(this.cmbBoxTimes);
			this.pnlWordtrialSettings.Controls.Add(this.lblAnswerCorrectly);
			this.pnlWordtrialSettings.Controls.Add(this.txtTo);
			this.pnlWordtrialSettings.Controls.Add(this.txtFrom);
			this.pnlWordtrialSettings.Controls.Add(this.lblTo);
			this.pnlWordtrialSettings.Controls.Add(this.lblFrom);
			this.pnlWordtrialSettings.Location = new System.Drawing.Point(8, 32);
			this.pnlWordtrialSettings.Name = "pnlWordtrialSettings";
			this.pnlWordtrialSettings.Size = new System.Drawing.Size(456, 240);
			this.pnlWordtrialSettings.TabIndex = 14;
			// 
			// cmdStartTrial
			// 
			this.cmdStartTrial.BackColor = System.Drawing.SystemColors.Control;
			this.cmdStartTrial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdStartTrial.Location = new System.Drawing.Point(366, 208);
			this.cmdStartTrial.Name = "cmdStartTrial";
			this.cmdStartTrial.TabIndex = 5;
			this.cmdStartTrial.Text = "OK";
			this.cmdStartTrial.Click += new System.EventHandler(this.cmdStartTrial_Click);
			// 
			// cmbTranslate
			// 
			this.cmbTranslate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTranslate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbTranslate.ItemHeight = 16;
			this.cmbTranslate.Items.AddRange(new object[] {
															  "from Greek",
															  "to Greek"});
			this.cmbTranslate.Location = new System.Drawing.Point(152, 8);
			this.cmbTranslate.Name = "cmbTranslate";
			this.cmbTranslate.Size = new System.Drawing.Size(104, 24);
			this.cmbTranslate.TabIndex = 0;
			this.cmbTranslate.Text = "cmTranslate";
			// 
			// lblTranslate
			// 
			this.lblTranslate.BackColor = System.Drawing.SystemColors.Window;
			this.lblTranslate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTranslate.Location = new System.Drawing.Point(8, 8);
			this.lblTranslate.Name = "lblTranslate";
			this.lblTranslate.Size = new System.Drawing.Size(136, 23);
			this.lblTranslate.TabIndex = 21;
			this.lblTranslate.Text = "I want to translate";
			this.lblTranslate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbBoxExtra
			// 
			this.cmbBoxExtra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBoxExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbBoxExtra.ItemHeight = 16;
			this.cmbBoxExtra.Items.AddRange(new object[] {
															 "0 times extra",
															 "1 time extra",
															 "2 times extra"});
			this.cmbBoxExtra.Location = new System.Drawing.Point(320, 136);
			this.cmbBoxExtra.Name = "cmbBoxExtra";
			this.cmbBoxExtra.Size = new System.Drawing.Size(121, 24);
			this.cmbBoxExtra.TabIndex = 4;
			this.cmbBoxExtra.Text = "cmBoxExtra";
			// 
			// lblPunishment
			// 
			this.lblPunishment.BackColor = System.Drawing.SystemColors.Window;
			this.lblPunishment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPunishment.Location = new System.Drawing.Point(8, 136);
			this.lblPunishment.Name = "lblPunishment";
			this.lblPunishment.Size = new System.Drawing.Size(304, 23);
			this.lblPunishment.TabIndex = 19;
			this.lblPunishment.Text = "When I answer incorrectly I want to be asked ";
			this.lblPunishment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbBoxTimes
			// 
			this.cmbBoxTimes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBoxTimes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbBoxTimes.ItemHeight = 16;
			this.cmbBoxTimes.Items.AddRange(new object[] {
															 "1 time",
															 "2 times",
															 "3 times",
															 "4 times",
															 "5 times"});
			this.cmbBoxTimes.Location = new System.Drawing.Point(320, 104);
			this.cmbBoxTimes.Name = "cmbBoxTimes";
			this.cmbBoxTimes.Size = new System.Drawing.Size(121, 24);
			this.cmbBoxTimes.TabIndex = 3;
			this.cmbBoxTimes.Text = "cmBoxTimes";
			// 
			// lblAnswerCorrectly
			// 
			this.lblAnswerCorrectly.BackColor = System.Drawing.SystemColors.Window;
			this.lblAnswerCorrectly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAnswerCorrectly.Location = new System.Drawing.Point(8, 104);
			this.lblAnswerCorrectly.Name = "lblAnswerCorrectly";
			this.lblAnswerCorrectly.Size = new System.Drawing.Size(288, 23);
			this.lblAnswerCorrectly.TabIndex = 17;
			this.lblAnswerCorrectly.Text = "I want to answer every flashcard correctly";
			this.lblAnswerCorrectly.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTo
			// 
			this.txtTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTo.Location = new System.Drawing.Point(184, 72);
			this.txtTo.Name = "txtTo";
			this.txtTo.TabIndex = 2;
			this.txtTo.Text = "txtTo";
			// 
			// txtFrom
			// 
			this.txtFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFrom.Location = new System.Drawing.Point(184, 40);
			this.txtFrom.Name = "txtFrom";
			this.txtFrom.TabIndex = 1;
			this.txtFrom.Text = "txtFrom";
			// 
			// lblTo
			// 
			this.lblTo.BackColor = System.Drawing.SystemColors.Window;
			this.lblTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTo.Location = new System.Drawing.Point(8, 72);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(168, 23);
			this.lblTo.TabIndex = 14;
			this.lblTo.Text = "To flashcard number:";
			this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFrom
			// 
			this.lblFrom.BackColor = System.Drawing.SystemColors.Window;
			this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFrom.Location = new System.Drawing.Point(8, 40);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(168, 23);
			this.lblFrom.TabIndex = 13;
			this.lblFrom.Text = "From flashcard number:";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.Info;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(0, 328);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(640, 80);
			this.label1.TabIndex = 13;
			this.label1.Text = "For your convinience every flashcard which you do not translate correctly will be" +
				" copied to Glossary 2. If it is not empty the new flashcards will be added to th" +
				"e first empty flashcard. You can use this functionality to create a file which c" +
				"ontains the words you have found difficult. The program automatically stops doub" +
				"lets.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlWordTrial2
			// 
			this.pnlWordTrial2.BackColor = System.Drawing.Color.LightSkyBlue;
			this.pnlWordTrial2.Controls.Add(this.label3);
			this.pnlWordTrial2.Controls.Add(this.cmdPass);
			this.pnlWordTrial2.Controls.Add(this.cmdWrong);
			this.pnlWordTrial2.Controls.Add(this.cmdRight);
			this.pnlWordTrial2.Controls.Add(this.lblAsk);
			this.pnlWordTrial2.Controls.Add(this.lblTranslate2);
			this.pnlWordTrial2.Controls.Add(this.txtAnswer);
			this.pnlWordTrial2.Controls.Add(this.lblProof);
			this.pnlWordTrial2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWordTrial2.Name = "pnlWordTrial2";
			this.pnlWordTrial2.Size = new System.Drawing.Size(600, 464);
			this.pnlWordTrial2.TabIndex = 7;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.SystemColors.Desktop;
			this.label3.Dock = System.Windows.Forms.DockStyle.Top;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.label3.ForeColor = System.Drawing.SystemColors.Window;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(600, 23);
			this.label3.TabIndex = 28;
			this.label3.Text = "Trial (based on Glossary 1)";
			// 
			// cmdPass
			// 
			this.cmdPass.BackColor = System.Drawing.SystemColors.Control;
			this.cmdPass.Location = new System.Drawing.Point(200, 168);
			this.cmdPass.Name = "cmdPass";
			this.cmdPass.Size = new System.Drawing.Size(88, 23);
			this.cmdPass.TabIndex = 27;
			this.cmdPass.Text = "Pass";
			this.cmdPass.Click += new System.EventHandler(this.cmdPass_Click);
			// 
			// cmdWrong
			// 
			this.cmdWrong.BackColor = System.Drawing.SystemColors.Control;
			this.cmdWrong.Location = new System.Drawing.Point(104, 168);
			this.cmdWrong.Name = "cmdWrong";
			this.cmdWrong.Size = new System.Drawing.Size(88, 23);
			this.cmdWrong.TabIndex = 26;
			this.cmdWrong.Text = "Wrong";
			this.cmdWrong.Click += new System.EventHandler(this.cmdWrong_Click);
			// 
			// cmdRight
			// 
			this.cmdRight.BackColor = System.Drawing.SystemColors.Control;
			this.cmdRight.Location = new System.Drawing.Point(8, 168);
			this.cmdRight.Name = "cmdRight";
			this.cmdRight.Size = new System.Drawing.Size(88, 23);
			this.cmdRight.TabIndex = 25;
			this.cmdRight.Text = "Right";
			this.cmdRight.Click += new System.EventHandler(this.cmdRight_Click);
			// 
			// lblAsk
			// 
			this.lblAsk.BackColor = System.Drawing.SystemColors.Window;
			this.lblAsk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAsk.Location = new System.Drawing.Point(8, 56);
			this.lblAsk.Name = "lblAsk";
			this.lblAsk.Size = new System.Drawing.Size(616, 23);
			this.lblAsk.TabIndex = 21;
			this.lblAsk.Text = "lblAsk";
			this.lblAsk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTranslate2
			// 
			this.lblTranslate2.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lblTranslate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTranslate2.Location = new System.Drawing.Point(8, 32);
			this.lblTranslate2.Name = "lblTranslate2";
			this.lblTranslate2.Size = new System.Drawing.Size(304, 23);
			this.lblTranslate2.TabIndex = 20;
			this.lblTranslate2.Text = "Translate:";
			this.lblTranslate2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAnswer
			// 
			this.txtAnswer.AutoSize = false;
			this.txtAnswer.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.txtAnswer.Font = new System.Drawing.Font("Gentium", 12F);
			this.txtAnswer.Greek = false;
			this.txtAnswer.Location = new System.Drawing.Point(8, 88);
			this.txtAnswer.MaxLength = 75;
			this.txtAnswer.Multiline = true;
			this.txtAnswer.Name = "txtAnswer";
			this.txtAnswer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAnswer.Size = new System.Drawing.Size(616, 26);
			this.txtAnswer.TabIndex = 11;
			this.txtAnswer.Text = "";
			this.txtAnswer.WordWrap = false;
			// 
			// lblProof
			// 
			this.lblProof.BackColor = System.Drawing.SystemColors.Window;
			this.lblProof.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblProof.Location = new System.Drawing.Point(8, 128);
			this.lblProof.Name = "lblProof";
			this.lblProof.Size = new System.Drawing.Size(616, 23);
			this.lblProof.TabIndex = 24;
			this.lblProof.Text = "label2";
			this.lblProof.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 442);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanel1,
																						  this.statusBarPanel2,
																						  this.statusBarPanel3});
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Size = new System.Drawing.Size(600, 22);
			this.statusBar1.TabIndex = 8;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.Width = 150;
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 150;
			// 
			// statusBarPanel3
			// 
			this.statusBarPanel3.Width = 150;
			// 
			// ucTrial
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.pnlWordTrial2);
			this.Controls.Add(this.pnlWordTrial1);
			this.Name = "ucTrial";
			this.Size = new System.Drawing.Size(600, 464);
			this.pnlWordTrial1.ResumeLayout(false);
			this.pnlWordtrialSettings.ResumeLayout(false);
			this.pnlWordTrial2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// This property can only be set; it applies the named font at 12 points to the question
		/// label, the answer box and the answer label.
		/// </summary>
		public string MyFont
		{
			set 
			{
				msFont = value;
				lblAsk.Font = new Font(msFont,12);
				txtAnswer.Font = new Font(msFont,12);
				lblProof.Font = new Font(msFont,12);
			}
		}

		public ucGlossary ucGlossary1
		{
			set {mucGlossary1=value;}
		}
		public ucGlossary ucGlossary2
		{
			set {mucGlossary2=value;}
		}

		/// <summary>
		/// Fills the range with 1 up to one more than LastOccupied returns, so a return of 9 gives
		/// 10. It then shows only the settings panel and focuses the first setting.
		/// </summary>
		public void PreparePnlTrial1() 
		{
			int iLastOccupied;

			iLastOccupied = mucGlossary1.mobjGlossary.LastOccupied();
			iLastOccupied++;

			txtFrom.Text = "1";
			txtTo.Text = iLastOccupied.ToString();

			pnlWordTrial1.Visible = false;
			pnlWordTrial2.Visible = false;
			pnlWordTrial1.Dock = DockStyle.Fill;
			pnlWordTrial2.Dock = DockStyle.Fill;

			pnlWordTrial1.Visible = true;
			cmbTranslate.Focus();
		}

		private void cmdStartTrial_Click(object sender, System.EventArgs e)
		{
			StartTrial();
		}

		/// <summary>
		/// Does nothing more when TrialPrepare returns false, and the settings panel stays on
		/// screen.
		/// </summary>
		private void StartTrial() 
		{
			int iFrom, iTo, iTimes, iExtra;

			// int.Parse runs only after IsStringNumeric has accepted the text, so it cannot throw
			// a format or overflow error here.
			if(IsStringNumeric(txtFrom.Text))
				iFrom = int.Parse(txtFrom.Text);
			else 
			{
				MessageBox.Show("Trial from must be a number!", "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if(IsStringNumeric(txtTo.Text))
				iTo = int.Parse(txtTo.Text);
			else 
			{
				MessageBox.Show("Trial to must be a number!", "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Index 0 ("1 time") gives 1; index 2 ("3 times") gives 3.
			iTimes = cmbBoxTimes.SelectedIndex + 1;
			// The index itself is the number of extra asks: "1 time extra" is index 1.
			iExtra = cmbBoxExtra.SelectedIndex;

			if ( mucGlossary1.mobjGlossary.TrialPrepare(iFrom,iTo,iTimes,iExtra)) 
			{
				if (cmbTranslate.SelectedIndex == 0)
					 txtAnswer.Greek = false;
				else 
					 txtAnswer.Greek = true;

				// The question panel is made visible before NextWord because WinForms ignores
				// Focus on a hidden control, and NextWord focuses the answer box.
				pnlWordTrial2.Visible = true;
				NextWord();
				pnlWordTrial1.Visible = false;
				cmdRight.Text = "Show answer";
			}
		}

		/// <summary>
		/// Draws the next card, or reports that none are left, and refreshes the status bar in
		/// either case.
		/// </summary>
		private void NextWord()
		{
			int iWordsLeft, iNumberOfFlashCards, iErrors ;
			double dPercent;
			
			// The counters are read before FindRandomWord, so the status bar shows them as they
			// stood when NextWord was called.
			iWordsLeft = mucGlossary1.mobjGlossary.TrialWordsLeft;
			iNumberOfFlashCards = mucGlossary1.mobjGlossary.TrialNumberOfFlashCards;
			iErrors = mucGlossary1.mobjGlossary.TrialErrors;

			if (iWordsLeft > 0)	
			{
				mucGlossary1.mobjGlossary.FindRandomWord();
				mucGlossary1.DisplayFlashcard();
				// Index 0 is "from Greek": the Greek side is asked and the translation is held
				// back as the answer.
				if (cmbTranslate.SelectedIndex == 0) 
				{
					lblAsk.Text = mucGlossary1.mobjGlossary.Greek;
					lblProof.Text = mucGlossary1.mobjGlossary.Translation;
				}
				else 
				{
					lblAsk.Text = mucGlossary1.mobjGlossary.Translation;
					lblProof.Text = mucGlossary1.mobjGlossary.Greek;
				}
				txtAnswer.Text = "";
				cmdRight.Text = "Show answer";
			
				// Wrong, Pass and the answer stay hidden until RightAnswer reveals them.
				cmdWrong.Visible = false;
				cmdPass.Visible = false;
				lblProof.Visible = false;
				pnlWordTrial2.Focus();
				pnlWordTrial2.PerformLayout();
				txtAnswer.Focus();
			}
			else 
			{
				MessageBox.Show("No words left!", "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			statusBarPanel1.Text = "Flashcards in trial: " + iNumberOfFlashCards ;
			statusBarPanel2.Text = "Questions left: " + iWordsLeft;
			dPercent = (double) iErrors / iNumberOfFlashCards;
			// For example, 1 error in 3 cards gives 0.3333, which rounds to 0.33 and is shown as
			// 33%.
			dPercent = (int) (System.Math.Round(dPercent,2) * 100);
			statusBarPanel3.Text = "Errors: " + iErrors + " (" + dPercent + "%)";
		}

		#region is this numeric?
		/// <summary>
		/// Accepts only text that int.Parse accepts; text that overflows Int32 is refused.
		/// </summary>
		private bool IsStringNumeric (string sIn)
		{
			bool bValid;
			try 
			{
				int.Parse(sIn);
				bValid = true;
			}
			catch (System.FormatException)
			{
				bValid = false;
			}
			catch (System.OverflowException)
			{
				bValid = false;
			}
			return bValid;
		}
		#endregion

		/// <summary>
		/// Raised when Enter is pressed in the answer box. A correct typed answer sets the Right
		/// button's text to "Right", so RightAnswer records it at once. Any other answer blanks
		/// that text, so RightAnswer only reveals the answer. A non-empty wrong answer then puts
		/// focus on Wrong, and a further Enter there counts the card wrong.
		/// </summary>
		private void EnterKeyStroke_Event() 
		{
			if (mucGlossary1.mobjGlossary.TrialTestAnswer(txtAnswer.Text)) 
			{
				cmdRight.Text="Right";
				RightAnswer();
			}
			else 
			{
				if (txtAnswer.Text=="") 
				{
					cmdRight.Text="";
					RightAnswer();
				}
				else 
				{
					cmdRight.Text="";
					RightAnswer();
					cmdWrong.Focus();
				}
			}
		}

		private void cmdRight_Click(object sender, System.EventArgs e)
		{
			RightAnswer();
		}
		private void cmdWrong_Click(object sender, System.EventArgs e)
		{
			WrongAnswer();
		}
		/// <summary>
		/// Moves on without calling TrialRight or TrialWrong, so this control records nothing for
		/// the skipped card.
		/// </summary>
		private void cmdPass_Click(object sender, System.EventArgs e)
		{
			NextWord();
		}

		/// <summary>
		/// The Right button's text holds the state. While the text is "Right", a press records a
		/// correct answer and advances. With any other text, a press reveals the answer and the
		/// Wrong and Pass buttons and sets the text to "Right".
		/// </summary>
		private void RightAnswer()
		{
			if (cmdRight.Text == "Right")
			{
				mucGlossary1.mobjGlossary.TrialRight();
				NextWord();
			}
			else 
			{
				lblProof.Visible = true;
				cmdRight.Text = "Right";
				cmdWrong.Visible = true;
				cmdPass.Visible = true;
				cmdRight.Focus();
			}
		}

		private void WrongAnswer()
		{
			mucGlossary1.mobjGlossary.TrialWrong();
			// Copies the current card before NextWord replaces it with the next card.
			mucGlossary2.CopyIncoming(mucGlossary1.mobjGlossary.Greek,mucGlossary1.mobjGlossary.Translation, false);
			NextWord();
		}

		private void Button_GotFocus(object sender, System.EventArgs e)
		{
			Button cmdFocusedButton = DetermineButton(sender);
			cmdFocusedButton.BackColor = Color.LightGreen;
		}
		private void Button_LostFocus(object sender, System.EventArgs e)
		{
			Button cmdFocusedButton = DetermineButton(sender);
			cmdFocusedButton.BackColor = Color.FromKnownColor(KnownColor.Control);
		}
		/// <summary>
		/// Any sender other than Pass, Right or Wrong maps to the OK button; only these four
		/// buttons have the focus handlers attached.
		/// </summary>
		private System.Windows.Forms.Button DetermineButton (object sender) 
		{
			if (sender == cmdPass)
				return cmdPass;
			else 
			{
				if (sender == cmdRight) 
					return cmdRight;
				else 
				{
					if(sender == cmdWrong) 
						return cmdWrong;
					else 
						return cmdStartTrial;
				}
			}
		}

		/// <summary>
		/// Only Return does anything on the three answer buttons; other keys on them are ignored.
		/// </summary>
		private void MyKeyPress_KeyPress(object sender, KeyPressEventArgs ex)
		{
			if (sender.Equals(cmdRight))
			{
				if (ex.KeyChar == (char) Keys.Return)
					RightAnswer();
			}
			else 
			{
				if (sender.Equals(cmdWrong))
				{
					if (ex.KeyChar == (char) Keys.Return)
						WrongAnswer();
				}
				else 
				{
					if (sender.Equals(cmdPass)) 
					{
						if (ex.KeyChar == (char) Keys.Return)
							NextWord();
					}
					else 
					{
						MessageBox.Show("ej button");	
					}
				}
			}
		}

		/// <summary>
		/// Each Return moves focus in a fixed chain: direction, from, to, times, extra, then OK.
		/// Return on OK starts the trial. Other keys, and senders outside this chain, are ignored.
		/// </summary>
		private void EnterOnControl(object sender, System.Windows.Forms.KeyEventArgs ex)
		{
			if (ex.KeyCode == Keys.Return) 
			{
				if (sender.Equals(cmbTranslate)) 
				{
					txtFrom.Focus();
				}
				else {
					if (sender.Equals(txtFrom)) 
					{
						txtTo.Focus();
					}
					else 
					{
						if (sender.Equals(txtTo))
						{
							cmbBoxTimes.Focus();
						}
						else 
						{
							if (sender.Equals(cmbBoxTimes)) 
							{
								cmbBoxExtra.Focus();
							}
							else 
							{
								if (sender.Equals(cmbBoxExtra))
								{
									cmdStartTrial.Focus();
								}
								else 
								{
									if (sender.Equals(cmdStartTrial)) 
									{
										StartTrial();
									}
								}
							}
						}
					}
				}
			}
		}
	}
}
