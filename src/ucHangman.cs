/*
 * Runs a hangman quiz over glossary entries inside a Windows Forms control. A settings panel
 * collects a range and options. Enter or Start calls StartHangman, which asks mobjGlossary to
 * prepare a trial, swaps to the play panel and calls NextWord. NextWord draws a random word, fills
 * msHangingWord with a key, shown text and status for each character, and resets the on-screen
 * letter keys. timer1_Tick handles typed guesses one at a time, revealing hits through ShowWord or
 * advancing the gallows through ShowPicture. The Next button then calls NextWordRightWrong, which
 * records the result and loops back to NextWord.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wordbase3
{
	/// <summary>
	/// Summary description for ucHangman.
	/// </summary>
	public partial class ucHangman : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cmbBoxExtra;
		private System.Windows.Forms.Label lblPunishment;
		private System.Windows.Forms.ComboBox cmbBoxTimes;
		private System.Windows.Forms.Label lblAnswerCorrectly;
		private System.Windows.Forms.TextBox txtTo;
		private System.Windows.Forms.TextBox txtFrom;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlHangman1;
		private System.Windows.Forms.CheckBox chkShowTranslations;
		private System.Windows.Forms.Button cmdStartHangman;
		private System.Windows.Forms.Panel pnlHangman2;
		private System.Windows.Forms.PictureBox pictHangMan8;
		private System.Windows.Forms.PictureBox pictHangMan7;
		private System.Windows.Forms.PictureBox pictHangMan6;
		private System.Windows.Forms.PictureBox pictHangMan5;
		private System.Windows.Forms.PictureBox pictHangMan4;
		private System.Windows.Forms.PictureBox pictHangMan3;
		private System.Windows.Forms.PictureBox pictHangMan2;
		private System.Windows.Forms.PictureBox pictHangMan1;
		private ucGlossary mucGlossary1;
		private ucGlossary mucGlossary2;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;
		private System.Windows.Forms.StatusBarPanel statusBarPanel3;
		private System.Windows.Forms.ComboBox cmStepsToHanging;
		private System.Windows.Forms.Label lblStepsToHanging;

		/// <summary>
		/// Index of the picture currently shown: 0 to 6 select pictures 1 to 7, and 7 or more shows
		/// the final picture, which marks the word as lost.
		/// </summary>
		private int miPicture;
		private int miCharactersInWord;
		private System.Windows.Forms.Label lblGreek;
		private System.Windows.Forms.Label lblTranslation;
		private System.Windows.Forms.Label lblHangman1;
		private System.Windows.Forms.Panel pnlHangingSettings;
		private System.Windows.Forms.Label lblHangman2;
		private Wordbase3.clsGreekTextBox textGreek;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Button cmdNextWord;

		/// <summary>
		/// One row per character of the current word plus a sentinel row. Column 0 holds the
		/// original character, 1 the key a guess must equal, and 2 the text shown. Column 3 holds
		/// the status: "1" hidden, "*" guessed, or "0" as the end marker that stops every scan.
		/// </summary>
		private string[,] msHangingWord;
		/// <summary>
		/// The 25 key labels built by DisplayKeys: indices 0 to 23 are letters and 24 is Space.
		/// Guessed keys turn LightGray.
		/// </summary>
		private ArrayList mcolKey;
		/// <summary>
		/// Font family for the word, translation, input box and key labels; changed through MyFont.
		/// </summary>
		private string msFont = "Gentium";
	

		public ucHangman()
		{
			InitializeComponent();
			this.miPicture = 0;
			this.cmbBoxTimes.SelectedIndex = 0;
  			this.cmbBoxExtra.SelectedIndex = 1;
			this.cmStepsToHanging.SelectedIndex = 0;
			// NextWord replaces this array with one sized to each drawn word.
			msHangingWord = new string[50,4];
			this.txtFrom.KeyDown += new KeyEventHandler(this.EnterOnControl);
			this.txtTo.KeyDown += new KeyEventHandler(this.EnterOnControl);
			this.cmbBoxTimes.KeyDown += new KeyEventHandler(this.EnterOnControl);
			this.cmbBoxExtra.KeyDown += new KeyEventHandler(this.EnterOnControl);
			this.cmStepsToHanging.KeyDown += new KeyEventHandler(this.EnterOnControl);
			this.chkShowTranslations.KeyDown += new KeyEventHandler(this.EnterOnControl);
			this.cmdStartHangman.KeyDown += new KeyEventHandler(this.EnterOnControl);
			this.cmdStartHangman.GotFocus += new EventHandler(this.Button_GotFocus);
			this.cmdStartHangman.LostFocus += new EventHandler(this.Button_LostFocus);
			this.cmdNextWord.KeyDown += new KeyEventHandler(this.EnterOnControl);
			this.cmdNextWord.GotFocus += new EventHandler(this.Button_GotFocus);
			this.cmdNextWord.LostFocus += new EventHandler(this.Button_LostFocus);
			
			this.textGreek.TextChanged += new EventHandler(this.textGreek_TextChanged);
			// Builds mcolKey, which MyFont, NextWord and timer1_Tick index, so it must run before
			// any of them.
			DisplayKeys();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public string MyFont
		{
			set
			{
				msFont = value;
				// Each control gets its own 12-point Font instance.
				textGreek.Font = new System.Drawing.Font(msFont, 12F);
				lblGreek.Font = new System.Drawing.Font(msFont, 12F);
				lblTranslation.Font = new System.Drawing.Font(msFont, 12F);
				UpdateKeys();
			}
		}
		
		public ucGlossary ucGlossary1
		{
			// Must be set before PrepareHangman or StartHangman, which dereference it.
			set{mucGlossary1 = value;}
		}
		public ucGlossary ucGlossary2
		{
			// Receives the entries the player failed on; see NextWordRightWrong.
			set{mucGlossary2 = value;}
		}
		/// <summary>
		/// On Return, moves focus down the settings fields in order: From, To, times, extra, steps,
		/// show translations, Start. Return on Start begins the game and on Next advances; other
		/// keys are left alone.
		/// </summary>
		private void EnterOnControl(System.Object sender, System.Windows.Forms.KeyEventArgs ex)
		{
			if (ex.KeyCode == Keys.Return) 
			{
				if (sender == txtFrom)
				{
					this.txtTo.Focus();
				}
				else 
				{
					if (sender == txtTo)
					{
						this.cmbBoxTimes.Focus();
					}
					else 
					{
						if (sender == cmbBoxTimes)
						{
							this.cmbBoxExtra.Focus();
						}
						else 
						{
							if (sender == cmbBoxExtra)
							{
								this.cmStepsToHanging.Focus();
							}
							else
							{
								if (sender == cmStepsToHanging)
								{
									this.chkShowTranslations.Focus();
								}
								else
								{
									if (sender == chkShowTranslations)
									{
										this.cmdStartHangman.Focus();
									}
									else 
									{
										if (sender == cmdStartHangman)
										{
											StartHangman();
										}
										else 
										{
											if (sender == cmdNextWord)
											{
												NextWordRightWrong();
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
		private void ShowPicture()
		{
			// Hide all first so exactly one picture is visible afterwards.
			this.pictHangMan1.Visible = false;
			this.pictHangMan2.Visible = false;
			this.pictHangMan3.Visible = false;
			this.pictHangMan4.Visible = false;
			this.pictHangMan5.Visible = false;
			this.pictHangMan6.Visible = false;
			this.pictHangMan7.Visible = false;
			this.pictHangMan8.Visible = false;
			switch (this.miPicture)
			{
				case 0:
					this.pictHangMan1.Visible = true;
					break;
				case 1:
					this.pictHangMan2.Visible = true;
					break;
				case 2:
					this.pictHangMan3.Visible = true;
					break;
				case 3:
					this.pictHangMan4.Visible = true;
					break;
				case 4:
					this.pictHangMan5.Visible = true;
					break;
				case 5:
					this.pictHangMan6.Visible = true;
					break;
				case 6:
					this.pictHangMan7.Visible = true;
					break;
				// Any index outside 0 to 6 lands here: reveal the whole word and translation and
				// offer Next. pictHangMan8.Visible then tells timer1_Tick and NextWordRightWrong
				// that the word was lost.
				default:
					this.pictHangMan8.Visible = true;
					lblGreek.Text = " " + mucGlossary1.mobjGlossary.Greek;
					lblTranslation.Visible = true;
					this.cmdNextWord.Visible = true;
					this.cmdNextWord.Focus();
					break;
			}
		}
		/// <summary>
		/// Shows an error and stays on the settings panel if either bound is not an integer.
		/// Switches panels and deals the first word only when TrialPrepare returns true.
		/// </summary>
		private void StartHangman()
		{

			int liFrom;
			int liTo;
			int liTimes;
			int liExtra;
			if (this.IsStringNumeric(txtFrom.Text) == true)
			{
				liFrom = int.Parse(txtFrom.Text);
			}
			else
			{
				MessageBox.Show("Trial from must be a number!", "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (this.IsStringNumeric(txtTo.Text) == true)
			{
				liTo = int.Parse(txtTo.Text);
			}
			else
			{
				MessageBox.Show("Trial to must be a number!", "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Times combo index 0 means 1; extra is passed as the raw index.
			liTimes = cmbBoxTimes.SelectedIndex + 1;
			liExtra = cmbBoxExtra.SelectedIndex;
			if (this.mucGlossary1.mobjGlossary.TrialPrepare(liFrom, liTo, liTimes, liExtra) == true)
			{
				this.pnlHangman1.Visible = false;
				this.pnlHangman2.Visible = true;
				// Both labels span the panel less 16 pixels and take the translation label's
				// current height.
				int liWidth = pnlHangman2.Width - 16;
				int liHeight = lblTranslation.Height;
				lblGreek.Size = new System.Drawing.Size(liWidth, liHeight);
				lblTranslation.Size = new System.Drawing.Size(liWidth, liHeight);
				if (chkShowTranslations.Checked)
				{
					lblTranslation.Visible = true;
				}
				else
				{
					lblTranslation.Visible = false;
				}

				this.NextWord();
			}
		}

		private void Button_GotFocus(object sender, System.EventArgs e)
		{
			Button lcmdButton = this.DetermineButton(sender);
			lcmdButton.BackColor = Color.LightGreen;
		}
		private void Button_LostFocus(object sender, System.EventArgs e)
		{
			Button lcmdButton = this.DetermineButton(sender);
			lcmdButton.BackColor = SystemColors.Control;
		}

		private void cmdStartHangman_Click(object sender, System.EventArgs e)
		{
			StartHangman();
		}
		/// <summary>
		/// Any sender other than the Start button is treated as the Next button.
		/// </summary>
		private Button DetermineButton(object sender)
		{
			Button lcmdButton;
			if (sender == this.cmdStartHangman)
			{
				lcmdButton = cmdStartHangman;
			}
			else
			{
				lcmdButton = this.cmdNextWord;
			}
			return lcmdButton;
		}

		/// <summary>
		/// Resets the settings panel: From becomes 1 and To becomes LastOccupied()+1, so 41 gives
		/// "42". Both panels fill the control, but only the settings panel is visible.
		/// </summary>
		public void PrepareHangman()
		{
			int liTo;
			liTo = this.mucGlossary1.mobjGlossary.LastOccupied();
			liTo = liTo + 1;
			this.txtFrom.Text = "1";
			this.txtTo.Text = liTo.ToString();
			
			pnlHangman1.Dock = DockStyle.Fill;
			pnlHangman2.Dock = DockStyle.Fill;
			this.pnlHangman2.Visible = false;
			this.pnlHangman1.Visible = true;
			this.txtFrom.Focus();

		}
		
		private bool IsStringNumeric(string sIn)
		{
			// return true if it is a whole number
			int i;
			// With default styles, TryParse accepts a leading sign and surrounding whitespace, and
			// returns false for values outside int range.
			return int.TryParse(sIn, out i);
		}

		/// <summary>
		/// Rebuilds the shown word from column 2 up to the "0" sentinel. The word counts as
		/// finished only when no position is still "1"; every position starts at "1", including
		/// characters displayed unchanged.
		/// </summary>
		private void ShowWord()
		{
			int liIndex;
			string lsWord = "";
			bool blIsFinished = true;
			for (liIndex = 0; msHangingWord[liIndex,3] != "0"; liIndex++)
			{
				if (msHangingWord[liIndex,3] == "1")
				{
					blIsFinished = false;
				}
				lsWord = lsWord + msHangingWord[liIndex,2];
			}
			lblGreek.Text = " " + lsWord; 
			if (blIsFinished == true)
			{
				this.cmdNextWord.Visible = true;
				// Shows TrialWordsLeft minus one, so 5 shows as 4.
				int liLeft = this.mucGlossary1.mobjGlossary.TrialWordsLeft - 1;
				statusBarPanel2.Text = "Questions left: " + liLeft.ToString();
				lblTranslation.Visible = true;
				this.cmdNextWord.Focus();
			}
		}
		/// <summary>
		/// Reads the trial counters before drawing, then rebuilds msHangingWord and resets the keys
		/// and picture. The status bar is written from those earlier counters at the end, even when
		/// no words remain.
		/// </summary>
		private void NextWord()
		{
			int liWordsLeft = this.mucGlossary1.mobjGlossary.TrialWordsLeft;
			int liCards = this.mucGlossary1.mobjGlossary.TrialNumberOfFlashCards;
			int liErrors = this.mucGlossary1.mobjGlossary.TrialErrors;
			if (liWordsLeft > 0)
			{
				mucGlossary1.mobjGlossary.FindRandomWord();
				mucGlossary1.DisplayFlashcard();
				string lsWord;
				lsWord = mucGlossary1.mobjGlossary.Greek;
				this.miCharactersInWord = lsWord.Length;
				// Adds one extra row for the sentinel: a 5-character word gets 6 rows, with rows 0
				// to 4 filled below and row 5 left at "0".
				msHangingWord = new string[this.miCharactersInWord + 1,4];
				int liIndex;
				for (liIndex = 0; liIndex <= this.miCharactersInWord; liIndex++)
				{
					msHangingWord[liIndex, 3] = "0";
				}
				for (liIndex = 0; liIndex < this.miCharactersInWord; liIndex++)
				{
					char lcChar;
					lcChar = lsWord[liIndex];
					int liCharNr;
					liCharNr = lcChar;
					msHangingWord[liIndex, 0] = lsWord.Substring(liIndex,1);
					// Greek?
					if (liCharNr > 256)
					{
						// convert to terminal sigma
						if (liCharNr == 963)
						{
							// Both sigma codes are looked up as 962, the same fold timer1_Tick
							// applies to typed input.
							liCharNr = 962;
						}
						// hide all greek!
						msHangingWord[liIndex, 1] = mucGlossary1.mobjGlossary.ConvertToSort(liCharNr);
						// Each hidden position shows "_ ", two characters wide.
						msHangingWord[liIndex, 2] = "_ ";
					}
					else
					{
						// A space is hidden too; its key " " is matched by the Space key,
						// mcolKey[24].
						if (liCharNr == 32)
						{
							msHangingWord[liIndex, 1] = " ";
							msHangingWord[liIndex, 2] = "_ ";
						}
						else
						{
							// Other characters (code 256 or less) are shown as they are and keyed
							// by themselves.
							msHangingWord[liIndex, 1] = msHangingWord[liIndex, 0];
							msHangingWord[liIndex, 2] = msHangingWord[liIndex, 0];
						}
					}
					msHangingWord[liIndex,3] = "1";
				}
				if (chkShowTranslations.Checked == false)
				{
					lblTranslation.Visible = false;
				}
				lblTranslation.Text = " " + this.mucGlossary1.mobjGlossary.Translation;
				// Resets all 25 keys, Space included.
				for (liIndex = 0; liIndex < 25; liIndex++)
				{
					Label lblKey;
					lblKey = (Label)mcolKey[liIndex];
					lblKey.BackColor = Color.White;
				}
				this.cmdNextWord.Visible = false;
				this.textGreek.Focus();
				ShowWord();
			}
			else
			{
				MessageBox.Show("No words left!", "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			statusBarPanel1.Text = "Flashcards in trial: " + liCards.ToString(); 
			statusBarPanel2.Text = "Questions left: " + liWordsLeft.ToString(); 
			double ldPercent;
			// Example: 1 error over 4 cards gives 0.25, which rounds to two places and scales to
			// 25.
			ldPercent = (double)liErrors / liCards;
			int liPercentageErrors = (int) ((Math.Round(ldPercent, 2) * 100));
			statusBarPanel3.Text = "Errors: " + liErrors.ToString() + " (" +  liPercentageErrors.ToString() + "%)";
			// The steps combo sets the starting picture, so index k leaves 7 - k misses before the
			// final picture; index 0 allows 7.
			this.miPicture = this.cmStepsToHanging.SelectedIndex;
			this.ShowPicture();
		}

		/// <summary>
		/// Typing only arms timer1, and the guess is handled on its tick. Clearing the box there
		/// fires this handler again with "" and disarms the timer.
		/// </summary>
		private void textGreek_TextChanged(object sender, System.EventArgs e)
		{
			if (this.textGreek.Text != "")
			{
				this.timer1.Enabled = true;
			}
			else
			{
				this.timer1.Enabled = false;
			}
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{ 
			// Stops the timer first so each guess is handled once.
			this.timer1.Enabled = false;
			// Once a word is lost, input is ignored and the box keeps its text.
			if (this.pictHangMan8.Visible == true)
			{
				// Hangman ready
				return;
			}
			int liIndex;
			bool blIsInWord = false;
			string lsSortDown;
			// the word's sigmas are hidden as terminal sigma, so a typed sigma is one too
			lsSortDown = this.textGreek.Text.Replace('σ', 'ς');
			// Only a lone space matches the Space key; any other text is compared with the 24
			// letter keys.
			if (lsSortDown == " ")
			{
				Label lblKey;
				lblKey = (Label)mcolKey[24];
				// A repeated guess is cleared with no penalty.
				if (lblKey.BackColor == Color.LightGray)
				{
					this.textGreek.Text = "";
					return;
				}
				else
				{
					lblKey.BackColor = Color.LightGray;
				}

			}
			else
			{
				Label lblKey;
				// Text matching no key label greys nothing but still goes on to the word check
				// below, where it counts as a miss unless some key in the word equals it.
				for (liIndex= 0; liIndex < 24; liIndex++)
				{
					lblKey = (Label)mcolKey[liIndex];
					if (lblKey.Text == lsSortDown)
					{
						if (lblKey.BackColor == Color.LightGray)
						{
							this.textGreek.Text = "";
							return;
						}
						else
						{
							lblKey.BackColor = Color.LightGray;
						}
					}
				}
			}
			// Reveals every position whose key equals the guess, so a letter occurring twice is
			// uncovered at once.
			for (liIndex = 0; msHangingWord[liIndex, 3] != "0"; liIndex++)
			{
				if (msHangingWord[liIndex,1] == lsSortDown)
				{
					blIsInWord = true;
					msHangingWord[liIndex,2] = msHangingWord[liIndex,0];
					msHangingWord[liIndex,3] = "*";
				}
			}
			if (blIsInWord == true)
			{
				this.ShowWord();
			}
			else
			{
				// A miss advances one picture; reaching index 7 shows the final picture.
				this.miPicture = this.miPicture + 1;
				ShowPicture();
			}
			// Fires textGreek_TextChanged with "", which disables the timer.
			this.textGreek.Text = "";
		}

		private void cmdNextWord_Click(object sender, System.EventArgs e)
		{
			NextWordRightWrong();
		}
		
		/// <summary>
		/// Runs from Next, which is made visible when a word is solved or lost. A lost word (final
		/// picture visible) is recorded with TrialWrong and copied into mucGlossary2; otherwise
		/// TrialRight is called. Then the next word is dealt unless TrialWordsLeft is zero.
		/// </summary>
		private void NextWordRightWrong()
		{
			if (this.pictHangMan8.Visible == true)
			{
				mucGlossary1.mobjGlossary.TrialWrong();
				mucGlossary2.CopyIncoming(mucGlossary1.mobjGlossary.Greek, mucGlossary1.mobjGlossary.Translation, false);
			}
			else
			{
				mucGlossary1.mobjGlossary.TrialRight();
			}
			if (this.mucGlossary1.mobjGlossary.TrialWordsLeft == 0)
			{
				MessageBox.Show("No more words left", "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				this.NextWord();
			}
		}
		/// <summary>
		/// Builds letter labels from character code 945 upward, with the counter jumping past 18 so
		/// code 963 gets no key. That gives 24 letters at list indices 0 to 23, then the Space key
		/// at 24, which is named lblKey25 because the counter ends at 25.
		/// </summary>
		private void DisplayKeys()
		{
			this.mcolKey = new ArrayList ();
			Label lblKey;

			int liIndex = 0;
			while (liIndex < 25)
			{
				lblKey = new Label();
				lblKey.Name = "lblKey" + liIndex.ToString();
				lblKey.TabIndex = liIndex;
				lblKey.TextAlign = ContentAlignment.MiddleCenter;
				lblKey.Size = new Size( 20, 20);
				char liChar;
				liChar = (char)(945 + liIndex);
				lblKey.Text = liChar.ToString();
				mcolKey.Add(lblKey);
				liIndex++;
				if (liIndex == 18)
				{
					liIndex++;
				}
			}
			lblKey = new Label();
			lblKey.Name = "lblKey" + liIndex.ToString();
			lblKey.TabIndex = liIndex;
			lblKey.TextAlign = ContentAlignment.MiddleCenter;
			lblKey.Size = new Size( 90, 20);
			lblKey.Text = "Space";
			mcolKey.Add(lblKey);

			for (liIndex = 0; liIndex < 25; liIndex++)
			{
				// Places seven keys per row, 24 pixels apart (20-pixel labels with a 4-pixel gap).
				// Index 24, the Space key, falls in row 3, column 3: x = 282 + 3*24 = 354 and y =
				// 32 + 3*24 = 104.
				int liRow = liIndex / 7;
				lblKey = (Label)mcolKey[liIndex];
				int liX = 282 + (liIndex - liRow * 7) * 24;
				int liY = 32 + liRow * 24;
				lblKey.Font = new System.Drawing.Font(msFont, 12F);
				lblKey.BackColor = Color.White;
				lblKey.Location = new Point(liX, liY);
				this.pnlHangman2.Controls.AddRange(new System.Windows.Forms.Control[] { lblKey});
			}
		}

		/// <summary>
		/// Applies the current font to all 25 key labels.
		/// </summary>
		private void UpdateKeys()
		{
			Label lblKey;

			for (int liIndex = 0; liIndex < 25; liIndex++)
			{
				lblKey = (Label)mcolKey[liIndex];
				lblKey.Font = new System.Drawing.Font(msFont, 12F);
			}
		}
	}
}
