using System;
using System.Configuration;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wordbase3 
{
	public class ucGlossary : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ImageList imageList1;
		private clsGreekTextBox textTranslation;
		private clsGreekTextBox textGreek;
		public clsGlossary mobjGlossary;
		int miGlossaryNumber;
		string msFileName;
		public ucGlossary mobjOtherUcGlossary;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton toolBarOpen;
		private System.Windows.Forms.ToolBarButton toolBarSave;
		private System.Windows.Forms.ToolBarButton toolBarNew;
		private System.Windows.Forms.ToolBarButton toolBarDictionary;
		private System.Windows.Forms.ToolBarButton toolBarSpace1;
		private System.Windows.Forms.ToolBarButton toolBarFind;
		private System.Windows.Forms.ToolBarButton toolBarFindNext;
		private System.Windows.Forms.ToolBarButton toolBarSpace2;
		private System.Windows.Forms.ToolBarButton toolBarCopy;
		private System.Windows.Forms.ToolBarButton toolBarJump;
		private System.Windows.Forms.ToolBarButton toolBarLook;
		private System.Windows.Forms.ToolBarButton toolBarSpace3;
		private System.Windows.Forms.ToolBarButton toolBarDelete;
		private System.Windows.Forms.Label lblGlossary;
		private System.Windows.Forms.TextBox textFlashcardNumber;
		private System.Windows.Forms.HScrollBar scrollFlashCard;
		private System.Windows.Forms.ToolBarButton toolBarInsert;
		private System.Windows.Forms.ToolBarButton toolBarSpace4;
		private System.Windows.Forms.ToolBarButton toolBarSort;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		string msFont = "Gentium";
		
		/// <summary>
		/// iGlossaryNumber 1 selects the "Glossary 1" heading and messages; any other value is
		/// treated as glossary 2.
		/// </summary>
		public ucGlossary(int iGlossaryNumber)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Load the glossary
			this.mobjGlossary = new clsGlossary();
			
			this.miGlossaryNumber = iGlossaryNumber;
			// Must follow the creation of mobjGlossary, since MyText reads its FileName to build
			// the heading.
			this.MyText();

			// This catches a key down event in the flashcard number text box
			this.textFlashcardNumber.KeyDown += 
				new KeyEventHandler(this.textFlashcardNumber_KeyDown);

			// This catches an event when one of the text boxes has lost focus
			this.textGreek.SaveMePlease += new clsGreekTextBox.GreekTextBoxEvents(SaveMePlease_Event);
			this.textTranslation.SaveMePlease += new clsGreekTextBox.GreekTextBoxEvents(SaveMePlease_Event);
			
			// Set scrollbar
			this.scrollFlashCard.Maximum = this.mobjGlossary.MaxFlashCardNumber + this.scrollFlashCard.LargeChange - 1;

			// Take care of keys special keys
			this.scrollFlashCard.Focus();

			// Display the current flashcard according to the flashcard number we got from the glossary class
			// When you open or create a glossary we give it the value 0
			DisplayFlashcard();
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucGlossary));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.textFlashcardNumber = new System.Windows.Forms.TextBox();
			this.scrollFlashCard = new System.Windows.Forms.HScrollBar();
			this.textTranslation = new clsGreekTextBox();
			this.textGreek = new clsGreekTextBox();
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.toolBarOpen = new System.Windows.Forms.ToolBarButton();
			this.toolBarSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarNew = new System.Windows.Forms.ToolBarButton();
			this.toolBarDictionary = new System.Windows.Forms.ToolBarButton();
			this.toolBarSpace1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarFind = new System.Windows.Forms.ToolBarButton();
			this.toolBarFindNext = new System.Windows.Forms.ToolBarButton();
			this.toolBarSpace2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarCopy = new System.Windows.Forms.ToolBarButton();
			this.toolBarJump = new System.Windows.Forms.ToolBarButton();
			this.toolBarLook = new System.Windows.Forms.ToolBarButton();
			this.toolBarSpace3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarDelete = new System.Windows.Forms.ToolBarButton();
			this.toolBarInsert = new System.Windows.Forms.ToolBarButton();
			this.toolBarSpace4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarSort = new System.Windows.Forms.ToolBarButton();
			this.lblGlossary = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Silver;
			// 
			// textFlashcardNumber
			// 
			this.textFlashcardNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.textFlashcardNumber.Location = new System.Drawing.Point(584, 127);
			this.textFlashcardNumber.MaxLength = 4;
			this.textFlashcardNumber.Name = "textFlashcardNumber";
			this.textFlashcardNumber.Size = new System.Drawing.Size(48, 26);
			this.textFlashcardNumber.TabIndex = 1;
			this.textFlashcardNumber.Text = "0";
			this.textFlashcardNumber.Enter += new System.EventHandler(this.textFlashcardNumber_Enter);
			// 
			// scrollFlashCard
			// 
			this.scrollFlashCard.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.scrollFlashCard.LargeChange = 20;
			this.scrollFlashCard.Location = new System.Drawing.Point(16, 136);
			this.scrollFlashCard.Name = "scrollFlashCard";
			this.scrollFlashCard.Size = new System.Drawing.Size(552, 17);
			this.scrollFlashCard.TabIndex = 0;
			this.scrollFlashCard.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollFlashCard_Scroll);
			// 
			// textTranslation
			// 
			this.textTranslation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.textTranslation.Font = new System.Drawing.Font("Gentium", 12F);
			this.textTranslation.Greek = false;
			this.textTranslation.Location = new System.Drawing.Point(16, 95);
			this.textTranslation.MaxLength = 256;
			this.textTranslation.Multiline = true;
			this.textTranslation.Name = "textTranslation";
			this.textTranslation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textTranslation.Size = new System.Drawing.Size(616, 26);
			this.textTranslation.TabIndex = 3;
			this.textTranslation.Text = "";
			// 
			// textGreek
			// 
			this.textGreek.AutoSize = false;
			this.textGreek.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.textGreek.Font = new System.Drawing.Font("Gentium", 12F);
			this.textGreek.Greek = false;
			this.textGreek.Location = new System.Drawing.Point(16, 64);
			this.textGreek.MaxLength = 75;
			this.textGreek.Multiline = true;
			this.textGreek.Name = "textGreek";
			this.textGreek.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textGreek.Size = new System.Drawing.Size(616, 26);
			this.textGreek.TabIndex = 2;
			this.textGreek.Text = "";
			this.textGreek.WordWrap = false;
			// 
			// toolBar1
			//
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						 this.toolBarOpen,
																						 this.toolBarSave,
																						 this.toolBarDictionary,
																						 this.toolBarNew,
																						 this.toolBarSpace1,
																						 this.toolBarFind,
																						 this.toolBarFindNext,
																						 this.toolBarSpace2,
																						 this.toolBarCopy,
																						 this.toolBarJump,
																						 this.toolBarLook,
																						 this.toolBarSpace3,
																						 this.toolBarDelete,
																						 this.toolBarInsert,
																						 this.toolBarSpace4,
																						 this.toolBarSort});
			this.toolBar1.ButtonSize = new System.Drawing.Size(16, 16);
			this.toolBar1.Divider = false;
			this.toolBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList1;
			this.toolBar1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.toolBar1.Location = new System.Drawing.Point(16, 31);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(312, 23);
			this.toolBar1.TabIndex = 8;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// toolBarOpen
			// 
			this.toolBarOpen.ImageIndex = 0;
			this.toolBarOpen.ToolTipText = "Open a glossary";
			// 
			// toolBarSave
			// 
			this.toolBarSave.ImageIndex = 1;
			this.toolBarSave.ToolTipText = "Save current glossary";
			// 
			// toolBarNew
			// 
			this.toolBarNew.ImageIndex = 2;
			this.toolBarNew.ToolTipText = "New glossary";
			// 
			// toolBarDictionary
			// 
			this.toolBarDictionary.ImageIndex = 11;
			this.toolBarDictionary.ToolTipText = "Open the dictionary";
			// 
			// toolBarSpace1
			// 
			this.toolBarSpace1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarFind
			// 
			this.toolBarFind.ImageIndex = 3;
			this.toolBarFind.ToolTipText = "Find";
			// 
			// toolBarFindNext
			// 
			this.toolBarFindNext.ImageIndex = 4;
			this.toolBarFindNext.ToolTipText = "Find next";
			// 
			// toolBarSpace2
			// 
			this.toolBarSpace2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarCopy
			// 
			this.toolBarCopy.ImageIndex = 5;
			// 
			// toolBarJump
			// 
			this.toolBarJump.ImageIndex = 6;
			this.toolBarJump.ToolTipText = "Jump to next empty flashcard";
			// 
			// toolBarLook
			// 
			this.toolBarLook.ImageIndex = 7;
			this.toolBarLook.ToolTipText = "Look for next doublet";
			// 
			// toolBarSpace3
			// 
			this.toolBarSpace3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarDelete
			// 
			this.toolBarDelete.ImageIndex = 8;
			this.toolBarDelete.ToolTipText = "Erase current flashcard";
			// 
			// toolBarInsert
			// 
			this.toolBarInsert.ImageIndex = 9;
			this.toolBarInsert.ToolTipText = "Insert a new flashcard";
			// 
			// toolBarSpace4
			// 
			this.toolBarSpace4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarSort
			// 
			this.toolBarSort.ImageIndex = 10;
			this.toolBarSort.ToolTipText = "Sort according to Greek";
			// 
			// lblGlossary
			// 
			this.lblGlossary.BackColor = System.Drawing.SystemColors.Desktop;
			this.lblGlossary.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblGlossary.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lblGlossary.ForeColor = System.Drawing.SystemColors.Window;
			this.lblGlossary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblGlossary.Name = "lblGlossary";
			this.lblGlossary.Size = new System.Drawing.Size(640, 23);
			this.lblGlossary.TabIndex = 7;
			this.lblGlossary.Text = "Glossary 1: diction";
			// 
			// ucGlossary
			// 
			this.BackColor = System.Drawing.Color.SkyBlue;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.textFlashcardNumber,
																		  this.scrollFlashCard,
																		  this.textTranslation,
																		  this.textGreek,
																		  this.toolBar1,
																		  this.lblGlossary});
			this.Name = "ucGlossary";
			this.Size = new System.Drawing.Size(640, 160);
			this.ResumeLayout(false);

		}
		#endregion

		// This property sets the font for both text boxes
		public string MyFont
		{
			set
			{
				this.msFont = value;
				this.textGreek.Font = new System.Drawing.Font(this.msFont, 12);
				this.textTranslation.Font = new System.Drawing.Font(this.msFont, 12);
			}
		}

		// This property sets the value for the other ucGlossary control in this 
		// program. It's needed when the Copy button is clicked
		public ucGlossary OtherGlossary
		{
			set
			{
				this.mobjOtherUcGlossary = value;
			}
		}
		
		/// <summary>
		/// Focus goes back to the scrollbar before any action, so the keys listed below keep
		/// reaching it after a dialog or the number box had focus.
		/// </summary>
		private void toolBar1_ButtonClick(object sender,System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// We ask for the first flashcard again, after having handled a button click
			// The problem before was that if you entered the flashcard text box then clicked
			// any button, then you no longer got the keys 38, 40, 34 and 33!
			this.scrollFlashCard.Focus();
			
			// Open...
			if(e.Button.Equals(this.toolBarOpen))
			{
				this.OpenFile();
			}
			// Save...
			if(e.Button.Equals(this.toolBarSave))
			{
				this.SaveFile();
			}

			// Sort
			if(e.Button.Equals(this.toolBarSort))
			{
				this.mobjGlossary.SortGreek();
				// Sorting reorders the cards, so the view restarts at the first card instead of a
				// card whose content has moved.
				this.mobjGlossary.FlashCardNumber = 0;
				DisplayFlashcard();
			}
			// New
			if(e.Button.Equals(this.toolBarNew))
			{
				// False means the user cancelled the save prompt or the save failed; the current
				// glossary is then left as it is.
				bool bOkToExit = CloseGlossary();
				if(bOkToExit)
				{
					this.mobjGlossary.NewGlossary();
					this.mobjGlossary.FlashCardNumber = 0;
					this.MyText();
					DisplayFlashcard();
				}
			}
			// Dictionary
			if(e.Button.Equals(this.toolBarDictionary))
			{
				// AppSettingsReader throws when the "Dictionary" key is missing from the
				// application configuration, so the key must be present for this button to work.
				AppSettingsReader objReader = new AppSettingsReader();
				string sDictionary = (string)objReader.GetValue("Dictionary", typeof(string));

				this.OpenGlossary(sDictionary);
			}
			// Jump to next empty
			if(e.Button.Equals(this.toolBarJump))
			{
				this.mobjGlossary.JumpToNextEmpty();
				this.DisplayFlashcard();
			}
			// Copy current flashcard
			if(e.Button.Equals(this.toolBarCopy))
			{
				this.CopyFlashCard();
			}
			// Delete current flashcard
			if(e.Button.Equals(this.toolBarDelete))
			{
				this.mobjGlossary.DeleteFlashcard();
				DisplayFlashcard();
			}
			// Insert a new flashcard
			if(e.Button.Equals(this.toolBarInsert))
			{
				this.mobjGlossary.InsertFlashcard();
				DisplayFlashcard();
			}
			// Seek for identical flashcards
			if(e.Button.Equals(this.toolBarLook))
			{
				bool bOk = this.mobjGlossary.LookForDoublets();
				if(bOk)
				{
					DisplayFlashcard();
				}
				else
				{
					MessageBox.Show("No doublet found!");
				}
			}
			// Find
			if(e.Button.Equals(this.toolBarFind))
			{
				this.Search(true);
			}
			// Find Next
			if(e.Button.Equals(this.toolBarFindNext))
			{
				this.Search(false);
			}

		}

		// The search method shows a form, frmSearch, if this is a new search or if the property
		// SearchForString is empty. Otherwise the previous string from SearchForString is taken
		// to be searched for.
		private void Search(bool bNewSearch)
		{
			// Find always prompts. Find next prompts only when no earlier search string exists,
			// null or empty alike.
			if(bNewSearch || this.mobjGlossary.SearchForString == null || this.mobjGlossary.SearchForString == "")
			{
				// A new search must take place or SearchForString is empty
				frmSearch frmFind = new frmSearch();
				frmFind.MyFont = this.msFont;
				frmFind.ShowDialog();
				
				// If an OK was returned then set the SearchForString to string in teh SearchFor variable
				if(frmFind.DialogResult == DialogResult.OK)
				{
					this.mobjGlossary.SearchForString = frmFind.SearchFor;
				}
				else  // or else exit
				{
					// Cancelling leaves the previous SearchForString in place, so a later Find
					// next still uses it.
					return;
				}
			}

			// By this point we know that we're gonna search. Either for a new string or the existing
			bool bFound = mobjGlossary.SearchFor();
			
			if(bFound)
			{
				// If found then display, otherwise show message
				DisplayFlashcard();
			}
			else
			{
				MessageBox.Show("Not found");
			}

		}

		// This procedure displays the current flashcard in the text boxes
		public void DisplayFlashcard()
		{
			// FlashCardNumber is zero-based while the number box is one-based: index 0 shows "1",
			// index 41 shows "42".
			int iFlashcardNumberForText = this.mobjGlossary.FlashCardNumber + 1;
			this.textGreek.Text = this.mobjGlossary.Greek;
			this.textTranslation.Text = this.mobjGlossary.Translation;
			this.textFlashcardNumber.Text = iFlashcardNumberForText.ToString();
			// Value is the zero-based index. The constructor set Maximum to MaxFlashCardNumber +
			// LargeChange - 1 (LargeChange is 20), so the highest value the user can scroll to is
			// exactly MaxFlashCardNumber.
			this.scrollFlashCard.Value = this.mobjGlossary.FlashCardNumber;
		}

		// This procedure takes care of the user pressing a key in the flashcard number text box
		private void textFlashcardNumber_KeyDown(object sender, KeyEventArgs ex)
		{
			if(ex.KeyCode == Keys.Return)
			{
				// They entered a return, so take the number they entered in this.textFlashcardNumber
				// and convert it to an index number by subtracting 1 from the number
				// Check for numeric value
				if(this.IsStringNumeric(this.textFlashcardNumber.Text))
				{
					// Typing 5 selects index 4. No range check is made here, so "0" or a negative
					// number reaches FlashCardNumber as -1 or lower.
					int iIndex = Int32.Parse(this.textFlashcardNumber.Text) - 1;
					this.mobjGlossary.FlashCardNumber = iIndex;
					DisplayFlashcard();
				}
				else
				{
					MessageBox.Show("Please enter a numberic value!", "Wrong value!");
				}
			}
		}

		// This procedure checks if a given string is numeric or not
		private bool IsStringNumeric(string sIn)
		{
			int iValue;
			// An empty box or any non-integer text gives false; MaxLength 4 limits typed input to
			// at most four characters.
			return Int32.TryParse(sIn, out iValue);
		}

		// This procedure converts a string in Grw (Wordbase 2) format to a string in Wordbase 3 format
		private string ConvertGrwToWbg(string sIn)
		{
			int cValueInString = 0;
			int lLengthOfString = sIn.Length;
			string sOut = "";

			while(cValueInString<lLengthOfString)
			{
				char cGiven = sIn[cValueInString];
				cValueInString = cValueInString + 1;

				// Characters with code 64 or below, such as space (32) or the digit 1 (49), pass
				// through unchanged; only codes above 64 go through ParseToGreek.
				int i = cGiven;

				if(i>64) // Greek character
				{
					i = textGreek.ParseToGreek(i);
					cGiven = (char)i;
				}
				sOut = sOut + cGiven.ToString();
			}

			return sOut;
		}

		/// <summary>
		/// e.NewValue is taken as the card index directly, which matches DisplayFlashcard setting
		/// Value to FlashCardNumber.
		/// </summary>
		private void scrollFlashCard_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// Take care of possible special keys
			this.scrollFlashCard.Focus();

			// Display flashcard according to scrollbar position when it has been dragged
			this.mobjGlossary.FlashCardNumber = e.NewValue;
			DisplayFlashcard();

			// Take special keys to heart
			this.scrollFlashCard.Focus();
		}

		// This procedure handles the event of the text box with flashcard number getting
		// the focus so that when you have typed a number and wants to enter a new one,
		// you automatically get rid of the existing number
		private void textFlashcardNumber_Enter(object sender, System.EventArgs e)
		{
			// Clearing on focus means a new number can be typed without deleting the old one
			// first.
			this.textFlashcardNumber.Text = "";
		}

		// The CopyFlashCard function sends the current flashcard to the other glossary
		// (mobjOtherUcGlossary), which jumps to its first empty flashcard and stores the
		// Greek and translation there.
		// When copying a flashcard the procedure asks if the Greek already exists. If that's the
		// case the user is asked if the flashcard should be copied anyway (as a doublet). Or
		// the flashcard isn't copied at all.
		// The user is told if the flashcard could not be copied because the other glossary is full.
		public bool CopyFlashCard()
		{
			// Passing true makes the other glossary ask before adding a doublet instead of
			// skipping it silently.
			this.mobjOtherUcGlossary.CopyIncoming(this.mobjGlossary.Greek, this.mobjGlossary.Translation, true);
			
			return false;
		}

		// This procedure is called when a given flashcard is sent here to be copied. The Boolean
		// variable "bAskAboutDoublets" determines if it's gonna ask about already
		// existing doublets or the procedure is to copy without asking.
		// Called from:	CopyFlashCard
		public void CopyIncoming(string sGreek, string sTranslation, bool bAskAboutDoublets)
		{
			DialogResult result;
			bool bPossible = true;

			// See if it already exists
			bool bExists = this.mobjGlossary.IdenticalFlashCardExists(sGreek);
			// With bAskAboutDoublets false, an existing identical Greek text means the card is
			// skipped without a message.
			if(bExists)
			{
				if(bAskAboutDoublets)
				{
					result = MessageBox.Show("Identical Greek text already exists in the glossary!\nDo you want to copy anyway?", "Wordbase", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (result == DialogResult.No)
					{
						bPossible = false;
					}
				}
				else
				{
					// Don't copy become it's a doublet
					bPossible = false;
				}
			}
			
			if(bPossible)
			{
				// If the jump operation is possible...
				bool bDone = this.mobjGlossary.JumpToFirstEmpty();
				// False means the target has no empty card. The order matters: SaveGreek and
				// SaveLatin write to the current card, so the jump must happen first.
				if(bDone)
				{
					// Is the other gloss empty? If so jump and copy
					this.mobjGlossary.SaveGreek = sGreek;
					this.mobjGlossary.SaveLatin = sTranslation;

					// Set glossary changed
					this.mobjGlossary.GlossaryChanged = true;
					this.DisplayFlashcard();
				}
				else
				{
					MessageBox.Show("Could not copy flashcard since target glossary is full", "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DisplayFlashcard();
				}
			}
		}

		// This procedure takes over the saving of the Greek and Translation flashcard when one
		// of the text boxes has lost focus and an event about that has been sent here
		private void SaveMePlease_Event()
		{
			// Runs on every focus loss, so the glossary is marked changed even when the text was
			// not edited.
			this.mobjGlossary.SaveGreek = this.textGreek.Text;
			this.mobjGlossary.SaveLatin = this.textTranslation.Text;

			// Set glossary changed
			this.mobjGlossary.GlossaryChanged = true;
		}

		#region File stuff

		// The OpenFile procedure checks to see if the current flashcard is 0. If it isn't then
		// it asks the user if he/she wants to merge or if a new glossary is to be opened. If
		// the answer is that the new glossary should be opened then the normal procedure resumes
		// (the normal is that you never asked about being at a value different from 0)
		public void OpenFile()
		{
			bool bMerge = false;
				
			// Find out if the current glossary is empty. If that's the case we don't want to
			// be asked if we should merge the new glossary!
			bool bEmpty = this.mobjGlossary.IsEmpty();
			int iFlashCardNumberCurrent = this.mobjGlossary.FlashCardNumber;

			// Take care of situation if the glossary is empty
			if(bEmpty)
			{
				// An empty glossary counts as standing on card 0, so no merge question is asked.
				iFlashCardNumberCurrent = 0;
			}
			
			// Can happen that they stand on a flashcard different from 0
			if(iFlashCardNumberCurrent != 0)
			{
				// The message is one-based: standing on index 4 tells the user that merging starts
				// at flashcard number 5.
				int iMergeFrom = iFlashCardNumberCurrent + 1;
				string sMessage = "Do you want to merge glossaries?\n\n" + 
					"Choose No if you want a new glossary. If you choose Yes the new flashcards\n" +
					"are added to flashcard number " + iMergeFrom.ToString() + " and forwards. The previous flashcards\n" +
					"remain unchanged.\n\n" +
					"You are asked this question since you are not standing on flashcard 1.";
			
				DialogResult drAnswer = MessageBox.Show(this, sMessage, 
					"Wordbase: Merge glossaries? ", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (drAnswer == DialogResult.No)
				{
					// New glossary - as per default on the glossary positioned on
					// flashcard 1
					iFlashCardNumberCurrent = 0;
				}
				else
				{
					// Merge
					bMerge = true;
				}
			}

			// Should the current be saved?
			if(bMerge == false && this.mobjGlossary.GlossaryChanged == true && bEmpty == false)
			{
				// Only asked when the current glossary is replaced, has changes and is not empty;
				// the question has no cancel, so the open goes on either way.
				this.SaveCurrent();
			}

			OpenFileDialog dlgFileOpen = new OpenFileDialog();
			dlgFileOpen.Filter = "Wordbase files (*.wbg;*.grw)|*.wbg;*.grw|" + 
				"Wordbase 2 files (*.grw)|*.grw|" +
				"Wordbase 3 files (*.wbg)|*.wbg";
			dlgFileOpen.FilterIndex = 1;
			dlgFileOpen.AddExtension = true;
			dlgFileOpen.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
			dlgFileOpen.RestoreDirectory = true;
			
			if (dlgFileOpen.ShowDialog() == DialogResult.OK)
			{
				// Get file name
				string sCompleteFileName = dlgFileOpen.FileName;
				// Both loaders start writing at the current FlashCardNumber, so it must be set
				// before they run: card 0 for a new glossary, the current card for a merge. The
				// derived names drop the last four characters, so "verbs.grw" becomes
				// "verbsNew.wbg" and a merged "verbs.wbg" becomes "verbsMerged.wbg".
				this.mobjGlossary.FlashCardNumber = iFlashCardNumberCurrent;

				// See if it's a .wbg file
				if(dlgFileOpen.FileName.EndsWith("wbg", StringComparison.OrdinalIgnoreCase))
				{
					// New format
					if(bMerge)
					{
						// Create a name like this: Filename + "Merged.wbg"
						this.mobjGlossary.FileName = sCompleteFileName.Substring(0, sCompleteFileName.Length-4) + "Merged.wbg";
					}
					else
					{
						this.mobjGlossary.FileName = sCompleteFileName;
					}
					// Open with this procedure
					this.OpenNewFile(sCompleteFileName);
				}
				else
				{
					// The current glossary is regarded as the new by default
					this.mobjGlossary.FileName = sCompleteFileName.Substring(0, sCompleteFileName.Length-4) + "New.wbg";

					// Open with this procedure
					this.OpenOldFile(sCompleteFileName);
				}
				
				// The loaders leave FlashCardNumber on the last card they wrote, so it is set
				// again before display.
				if(bMerge)
				{
					this.mobjGlossary.FlashCardNumber = iFlashCardNumberCurrent;
				}
				else
				{
					this.mobjGlossary.FlashCardNumber = 0;
				}
				
				this.MyText();
				DisplayFlashcard(); // Show the new file
				// Cleared last so the freshly loaded file starts out as unchanged.
				this.mobjGlossary.GlossaryChanged = false;
			}

		}

		// This is the procedure that other procedures can call in order to open a given
		// file. The file sent in has a complete path and filename and is passed on to the
		// OpenNewFile procedure.
		public bool OpenGlossary(string sFileName)
		{
			// Close the current so that it's closed properly (any merging is over and everything...)
			bool bOk = CloseGlossary();
			if(bOk == false)
			{
				// They choose to cancel the operation
				return false;
			}

			// Start at flashcard number 0 in the glossary to be loaded
			this.mobjGlossary.FlashCardNumber = 0;
			
			// Open glossary and set file name and flashcard to 0
			OpenNewFile(sFileName);
			// FileName and FlashCardNumber are set after loading, because OpenNewFile leaves the
			// number on the last card it wrote.
			this.mobjGlossary.FileName = sFileName;
			this.mobjGlossary.FlashCardNumber = 0;
			this.MyText();
			DisplayFlashcard();
			this.mobjGlossary.GlossaryChanged = false;

			return true;

		}

		// This procedure is called from the main procedure OpenFile
		private void OpenNewFile(string sFileName)
		{
			string sLine = null;
			// Loading starts at the current card, so when merging, the cards before it keep their
			// content.
			int cNext = this.mobjGlossary.FlashCardNumber;
			
			// Added try and catch statements - most because when you ^C from the Open dialog
			// then it crashes on the latin while about 218
			try
			{
			
				// The file holds pairs of lines, Greek first and then its translation, read as
				// UTF-8.
				StreamReader sr = new StreamReader(sFileName, System.Text.Encoding.UTF8, false, 512);

				while ((sLine = sr.ReadLine())!=null)
				{
					// Test if we're all filled - leave if full!
					if(cNext == (this.mobjGlossary.MaxFlashCardNumber + 1) )
					{
						// Reached only once every index from 0 through MaxFlashCardNumber has been
						// filled and lines remain.
						string sExtraMessage = "Glossary is full! The last flashcards could not be opened!";
						if(this.mobjGlossary.gbShareWare == true)
						{
							sExtraMessage = "Glossary is full! The last flashcards could not be opened!\n\n" +
								"This is a demo version. When you pay the registration fee you will be able to\n" +
								"handle up to 3000 flashcards. Go to the homepage for more information about\n" +
								"how to get the full version!";
						}

						// Reset to card 0 so the view starts at the beginning after a truncated
						// load.
						this.mobjGlossary.FlashCardNumber = 0;
						MessageBox.Show(sExtraMessage, "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;
					}

					this.mobjGlossary.FlashCardNumber = cNext;
					this.mobjGlossary.SaveGreek = sLine;
					// With an odd number of lines the last Greek text gets a null translation.
					sLine = sr.ReadLine();
					this.mobjGlossary.SaveLatin = sLine;
					cNext = cNext + 1;
				}

				// Now put the remaining emtpy flashcards into the rest of the glossary
				while(cNext < (this.mobjGlossary.MaxFlashCardNumber + 1) )
				{
					// Every card after the loaded ones is cleared up to MaxFlashCardNumber, so no
					// content from the previous glossary remains there, also when merging.
					this.mobjGlossary.FlashCardNumber = cNext;
					this.mobjGlossary.SaveGreek = null;
					this.mobjGlossary.SaveLatin = null;
					cNext = cNext + 1;
				}

				sr.Close();
			}
			catch
			{
				// Any exception ends up here, including a missing or unreadable file; cards
				// written before the failure stay in the glossary.
				MessageBox.Show("Could not open!", "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		// This procedure is called from the main procedure OpenFile
		private void OpenOldFile(string sFileName)
		{
			string sLine = null;
			int cNext = this.mobjGlossary.FlashCardNumber;

			// File is UTF7!
			StreamReader sr = new StreamReader(sFileName, System.Text.Encoding.UTF7, false, 512);
			
			// Added try and catch statements - most because when you ^C from the Open dialog
			// then it crashes on the latin while about 218

			try
			{
				// Same pairs of lines as a .wbg file, but each Greek line is converted from the
				// old character format before it is stored.
				while ((sLine = sr.ReadLine())!=null)
				{
					// Test if we're all filled - leave if full!
					if(cNext == (this.mobjGlossary.MaxFlashCardNumber + 1) )
					{
						this.mobjGlossary.FlashCardNumber = 0;
						MessageBox.Show("Glossary is full! The last flashcards could not be opened!", "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;
					}

					this.mobjGlossary.FlashCardNumber = cNext;
					// Need to convert this sLine
					this.mobjGlossary.SaveAndConvertGreek = this.ConvertGrwToWbg(sLine);
					sLine = sr.ReadLine();
					this.mobjGlossary.SaveLatin = sLine;

					cNext = cNext + 1;
				}
				// Now put the remaining emtpy flashcards into the rest of the glossary
				while(cNext < (this.mobjGlossary.MaxFlashCardNumber + 1) )
				{
					this.mobjGlossary.FlashCardNumber = cNext;
					this.mobjGlossary.SaveGreek = null;
					this.mobjGlossary.SaveLatin = null;
					cNext = cNext + 1;
				}
				
			}
			catch
			{
				MessageBox.Show("Could not open!", "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Close file
			sr.Close();

		}

		// This procedure is called if the user opens a new glossary and the current one has been
		// changed.
		private void SaveCurrent()
		{
			// First ask question to see if it should be saved
			string sMessage;
			
			// Only Yes and No are offered; the result of SaveFile is not checked, so the open
			// continues even if saving is cancelled.
			if (this.miGlossaryNumber == 1)
			{
				// Glossary 1
				sMessage = "The current Glossary 1 has been changed!\nDo you want to save it?";
			}
			else
			{
				// Glossary 2
				sMessage = "The current Glossary 2 has been changed!\nDo you want to save it?";
			}

			// Ask
			DialogResult drAnswer = MessageBox.Show(sMessage, "Wordbase", 
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1 );

			// Save current
			if(drAnswer == DialogResult.Yes)
			{
				this.SaveFile();
			}
		}

		// This procedure is used when a blank glossary, Glossary 1 and 2, has been changed
		// and the user wants to open a new. Or when the user is to save the glossary and
		// this has been no saved before or is called a new name because the "Save As" option
		// was found in the menu.
		private bool SaveFile()
		{
			SaveFileDialog dlgFileSave = new SaveFileDialog();
			
			dlgFileSave.Filter = "Wordbase Greek 3 files (*.wbg)|*.wbg";
			// Proposes the current name, which may be one of the derived "New.wbg" or "Merged.wbg"
			// names, so the user can confirm or change it.
			dlgFileSave.FileName = this.mobjGlossary.FileName;
			
			dlgFileSave.FilterIndex = 1;
			dlgFileSave.AddExtension = true;
			dlgFileSave.RestoreDirectory = true;
			dlgFileSave.OverwritePrompt = true;
			
			if (dlgFileSave.ShowDialog() == DialogResult.OK)
			{
				// Save glossary using the Glossary class
				bool bOk = this.mobjGlossary.SaveFile(dlgFileSave.FileName);

				if(bOk)
				{
					// This changes the label text for the corresponding glossary
					MyText();
					return true;
				}
				else
				{
					MessageBox.Show("Could not save!");
					return false;
				}
			}
			// Cancelling the dialog returns false, which CloseGlossary passes on as a cancel of
			// the caller's operation.
			return false;
		}

		#endregion File stuff

		
		// This handles the glossary headings changing
		private void MyText()
		{
			// The last segment after the final backslash is the bare file name; an empty FileName
			// gives "NewGlossary1.wbg" or "NewGlossary2.wbg" instead.
			string[] aListName = this.mobjGlossary.FileName.Split(new char[] {'\\'});
			
			// Test if the Filename is empty
			if(this.mobjGlossary.FileName == "")
			{
				// So this is an empty glossary
				this.msFileName = "NewGlossary" + this.miGlossaryNumber.ToString() + ".wbg";
			}
			else
			{
				// We have a filename - peel off the front
				this.msFileName = aListName[aListName.Length-1];
			}

			// Set the corresponding name for the heading
			if(this.miGlossaryNumber == 1)
			{
				// The copy tooltip names the other glossary, matching where CopyFlashCard sends
				// the card.
				this.lblGlossary.Text = "Glossary 1: " + this.msFileName;
				this.toolBarCopy.ToolTipText = "Copy flashcard to glossary 2";
			}
			else
			{
				this.lblGlossary.Text = "Glossary 2: " + this.msFileName;
				this.toolBarCopy.ToolTipText = "Copy flashcard to glossary 1";
			}

		}

		// This procedure and variable is used when the glossary checks to be cancelled before
		// opening a new glossary, a dictionary, creating a new file or exiting the program.
		// The functions then returns a true or false (a Boolean) value to the main part of the
		// program to give a green light to the operation
		public bool CloseGlossary()
		{
			// Take care of special keys
			this.scrollFlashCard.Focus();

			// An unchanged glossary gives the go-ahead without any prompt.
			if(this.mobjGlossary.GlossaryChanged == true)
			{
				// Give the message box asking about wether to save the current glossary and
				// create the variable with the message sendt to it depending on the glossary number

				string sMessage;

				if (this.miGlossaryNumber == 1)
				{
					// Glossary 1
					sMessage = "Glossary 1 has been changed!\nDo you want to save it?";
				}
				else
				{
					// Glossary 2
					sMessage = "Glossary 2 has been changed!\nDo you want to save it?";
				}

				// Ask
				switch (MessageBox.Show(sMessage, "Save changes?", 
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, 
					MessageBoxDefaultButton.Button1 ))
				{
					// Cancel operation
					case DialogResult.Cancel:
						// Tell caller to cancel it's operation
						return false;
					// Choosing Yes but then cancelling the save dialog, or a failed save, cancels
					// the caller's operation.
					case DialogResult.Yes:
						// Save file
						if(!this.SaveFile())
						{
							// Tell caller to cancel it's operation
							return false;
						}
						break;
					// Choosing No discards the changes and lets the caller go on.
					default: // No saving!
						// A click on the X (close button) in the dialog winds up here
						// since there's no option for this
						break;
				}
			}
			
			// If we get to this point there must have been no canceling and we can exit this
			return true;

		}

	}
}
