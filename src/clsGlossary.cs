/*
 * Holds a glossary of up to 6000 flashcards in memory, each a row of Greek text, translation and a
 * sort key, and runs editing, searching, sorting, saving and a drill over them. Nearly every
 * member works on the row picked by the current card index, so callers select a card through
 * FlashCardNumber, a jump method or a search before reading Greek or Translation or writing
 * through the Save setters. Greek typed with digit-coded diacritics goes through
 * SaveAndConvertGreek, which swaps the codes for precomposed Unicode letters and passes the result
 * to SaveGreek. SaveGreek stores that text and derives an accent-free, lower-case key, which
 * sorting, doublet checks, searching and answer checking compare. A drill runs as TrialPrepare
 * once, then FindRandomWord, TrialTestAnswer, and TrialRight or TrialWrong, repeated, with
 * per-card counts of how many times each card must still be asked.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Wordbase3
{
	/// <summary>
	/// Class for managing the internal representation of the glossary
	/// </summary>
	public class clsGlossary
	{
		//This class doesn't know wether it is being used as shareware - to do this it needs to
		//be set at start time.  Default is true, to avoid any problems.
		public bool gbShareWare;

		//Variables for management of glossary editing
		private bool mbGlossaryChanged;

		//Variables for the glossary itself
		private int miMaxFlashCardNumber;

		/// <summary>
		/// Index of the current card, 0 to 5999; Greek, Translation, the Save setters,
		/// DeleteFlashcard, InsertFlashcard and the trial answer methods all act on this row.
		/// </summary>
		private int miFlashCard ;
		/// <summary>
		/// Fixed table of miMaxFlashCardNumber rows by three columns; most methods treat a row as
		/// empty when its Greek column is null or empty, and filled rows can have gaps between them
		/// until SortGreek compacts them.
		/// </summary>
		private string[,] msFlashCard ;
		//0 - Greek word
		//1 - Latin word
		//2 - Sort order created from the Greek word

		//Variables for search
		private string msSearchFor;

		//Variables for trial
		private int[] miTrialTimesToAskLeft;
		/// <summary>
		/// Trial range as zero-based inclusive indexes, set by TrialPrepare after it converts the
		/// caller's one-based bounds.
		/// </summary>
		private int miTrialBottom;
		private int miTrialErrors;
		/// <summary>
		/// Index of the card FindRandomWord drew last, used to avoid drawing the same card twice in
		/// a row.
		/// </summary>
		private int miTrialLastWord;
		private int miTrialTop;
		private int miTrialNumberOfFlashCards;
		private int miTrialNumberOfFlashCardsLeft;
		/// <summary>
		/// Extra askings added on top of miTrialTimesToAsk when TrialWrong marks a card wrong.
		/// </summary>
		private int miTrialPunishment;
		private int miTrialTimesToAsk;
		/// <summary>
		/// Total answers still needed to finish the trial: cards times askings at the start,
		/// lowered by TrialRight and raised by TrialWrong.
		/// </summary>
		private int miTrialQuestionsLeft;

		//A file that has been loaded/saved with this name
		private string msFileName;

		/// <summary>
		/// Allocates both arrays once at the fixed capacity of 6000; miTrialTimesToAskLeft is
		/// indexed by card number in parallel with msFlashCard, and no method grows either array.
		/// </summary>
		public clsGlossary()
		{
			miMaxFlashCardNumber = 6000;
			gbShareWare = true;
			msFlashCard = new string[miMaxFlashCardNumber,3];
			miTrialTimesToAskLeft = new int[miMaxFlashCardNumber];
			miFlashCard = 0;
			mbGlossaryChanged = false;
			msFileName = "";
		}

		public string FileName
		{
			get
			{
				return this.msFileName;
			}
			set
			{
				this.msFileName = value;
			}
		}

		public int FlashCardNumber
		{
			get
			{
				return this.miFlashCard;
			}
			set
			{
				// Accepts only 0 to miMaxFlashCardNumber-1; any other value shows a message and
				// leaves the current card unchanged, and the caller gets no return value or
				// exception to detect it.
				if (value < miMaxFlashCardNumber && value > -1)
				{
					this.miFlashCard = value;
				}
				else
				{
					MessageBox.Show("Enter a number between 1 and " + miMaxFlashCardNumber );
				}
			}
		}

		public int MaxFlashCardNumber
		{
			get
			{
				// Returns the highest valid index, 5999, not the capacity.
				return this.miMaxFlashCardNumber - 1;
			}
		}

		public bool GlossaryChanged
		{
			get
			{
				return this.mbGlossaryChanged;
			}
			set
			{
				this.mbGlossaryChanged  = value;
			}
		}

		public string Greek
		{
			get
			{
				// Column 0 of the current row; null for a row never written or cleared by
				// InsertFlashcard, NewGlossary or SortGreek.
				return this.msFlashCard[this.miFlashCard,0];
			}
		}

		public string SaveAndConvertGreek
		{
			set
			{
				//This method is passed a raw Greek string, with diacritics encoded.
				//The sort order needs to be altered to ignore diacritics
				//To do this, the diacritics need to be converted into Unicode characters
				//The sort order is still built up (in SaveGreek) on the Greek - and so
				//the sort order will work, and the actual word stored has the accents.
					string st = value;
					// Only plain lower-case base letters are matched, so each code must stand
					// directly before the letter it modifies.
					char caAlpha = 'α';
					char caEpsilon = 'ε';
					char caOmicron = 'ο';
					char caOmega = 'ω';
					char caEta = 'η';
					char caIota = 'ι';
					char cRho = 'ρ';
					char cSigma = 'σ';
					char cFinalSigma = 'ς';
					char cUpsilon = 'υ';
					char cLetter ;
					string sOld;
					int iLen;

					//Convert all the final sigma into sigma
					st = st.Replace( cFinalSigma, cSigma );
							
					//This gets multiple accents. Combcomb:
					cLetter = 'ᾅ';
					// Three-digit codes run first, then two-digit, then single digits, because a
					// shorter pattern can be the tail of a longer one: "16"+η is the end of
					// "516"+η, so running it first would leave "5" followed by ῄ instead of ᾔ;
					// likewise "1"+α sits inside "41"+α.
					sOld = "416" + caAlpha.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ᾄ';
					sOld = "516" + caAlpha.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ᾔ';
					sOld = "516" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ᾖ';
					sOld = "536" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					//comb
					cLetter = 'ἅ';
					// Each Replace rewrites every occurrence in the whole string, not only the
					// first, so one call covers a code repeated across several words.
					sOld = "41" + caAlpha.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἃ';
					sOld = "42" + caAlpha.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἇ';
					sOld = "43" + caAlpha.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἄ';
					sOld = "51" + caAlpha.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἂ';
					sOld = "52" + caAlpha.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἆ';
					sOld = "53" + caAlpha.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἕ';
					sOld = "41" + caEpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἓ';
					sOld = "42" + caEpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἔ';
					sOld = "51" + caEpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἒ';
					sOld = "52" + caEpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ῄ';
					sOld = "16" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ῂ';
					sOld = "26" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ῇ';
					sOld = "36" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἥ';
					sOld = "41" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἣ';
					sOld = "42" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἧ';
					sOld = "43" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἤ';
					sOld = "51" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἢ';
					sOld = "52" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἦ';
					sOld = "53" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἵ';
					sOld = "41" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἳ';
					sOld = "42" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἷ';
					sOld = "43" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἴ';
					sOld = "51" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἲ';
					sOld = "52" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἶ';
					sOld = "53" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ΐ';
					sOld = "71" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὕ';
					sOld = "41" + cUpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὓ';
					sOld = "42" + cUpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὗ';
					sOld = "43" + cUpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὔ';
					sOld = "51" + cUpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὒ';
					sOld = "52" + cUpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὖ';
					sOld = "53" + cUpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ΰ';
					sOld = "71" + cUpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὅ';
					sOld = "41" + caOmicron.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὃ';
					sOld = "42" + caOmicron.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὄ';
					sOld = "51" + caOmicron.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὂ';
					sOld = "52" + caOmicron.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ῴ';
					sOld = "16" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ῲ';
					sOld = "26" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ῷ';
					sOld = "36" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὥ';
					sOld = "41" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὣ';
					sOld = "42" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὧ';
					sOld = "43" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὤ';
					sOld = "51" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὢ';
					sOld = "52" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὦ';
					sOld = "53" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );

					//This gets single accents. Singsing:
					//caAlpha,caEpsilon,caOmicron,caOmega,caEta,caIota,cRho,cSigma,cFinalSigma,cUpsilon
					//αεοωηιρσςυ
					cLetter = 'ά';
					// Single-digit codes; every longer code has already become one character, so
					// any digit still standing before a listed vowel is read as a one-digit code.
					sOld = "1" + caAlpha.ToString();
					st = st.Replace( sOld, cLetter.ToString() ); //acute
					cLetter = 'ὰ';
					sOld = "2" + caAlpha.ToString();
					st = st.Replace( sOld, cLetter.ToString() ); //grave
					cLetter = 'ᾶ';
					sOld = "3" + caAlpha.ToString();
					st = st.Replace( sOld, cLetter.ToString() ); //circumflex
					cLetter = 'έ';
					sOld = "1" + caEpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὲ';
					sOld = "2" + caEpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἑ';
					sOld = "4" + caEpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἐ';
					sOld = "5" + caEpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ί';
					sOld = "1" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὶ';
					sOld = "2" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ῖ';
					sOld = "3" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ϊ';
					sOld = "7" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ό';
					sOld = "1" + caOmicron.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὸ';
					sOld = "2" + caOmicron.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὁ';
					sOld = "4" + caOmicron.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ῥ';
					sOld = "4" + cRho.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὀ';
					sOld = "5" + caOmicron.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ύ';
					sOld = "1" + cUpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὺ';
					sOld = "2" + cUpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ῦ';
					sOld = "3" + cUpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὑ';
					sOld = "4" + cUpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὐ';
					sOld = "5" + cUpsilon.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ώ';
					sOld = "1" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὼ';
					sOld = "2" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ῶ';
					sOld = "3" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὡ';
					sOld = "4" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὠ';
					sOld = "5" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ῳ';
					sOld = "6" + caOmega.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ή';
					sOld = "1" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὴ';
					sOld = "2" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ῆ';
					sOld = "3" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ῃ';
					sOld = "6" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἁ';
					sOld = "4" + caAlpha.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἀ';
					sOld = "5" + caAlpha.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὁ';
					sOld = "4" + caOmicron.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ὀ';
					sOld = "5" + caOmicron.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἡ';
					sOld = "4" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἱ';
					sOld = "4" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'Ἱ';
					sOld = "7" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἰ';
					sOld = "5" + caIota.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ἠ';
					sOld = "5" + caEta.ToString();
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = '῾';
					// After all letter pairs, any 4 or 5 still in the string, wherever it stands,
					// becomes the standalone mark character shown; other leftover digits stay as
					// they are.
					sOld = "4";
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = '᾽';
					sOld = "5";
					st = st.Replace( sOld, cLetter.ToString() );
					cLetter = 'ς';
					// Restores the final form for a sigma at a word end; only a following space
					// counts, so a sigma before punctuation stays σ. Example: "λογοσ μου" becomes
					// "λογος μου".
					sOld = cSigma.ToString() + " ";
					string sNew1 = cLetter.ToString() + " ";
					st = st.Replace( sOld, sNew1 );

					//Fix the last letter
					iLen = st.Length;
					// The guard keeps an empty input from calling Substring with a negative
					// length; otherwise only the last character gets σ turned into ς, e.g. "λογοσ"
					// splits into "λογο" and "σ" and rejoins as "λογος".
					if( iLen > 0 )
					{
						sOld = st.Substring( 0, iLen-1 );
						sNew1 = st.Substring( iLen-1, 1 );
						sNew1 = sNew1.Replace( cSigma, cFinalSigma );
						st = sOld + sNew1;
					}
					
					// Hands the converted text on so the stored word keeps its accents while
					// SaveGreek derives the key; the target row is whatever miFlashCard points at
					// when this runs.
					SaveGreek = st;

			}
		}

		public string SaveGreek
		{
			set
			{
				int iCounter;
				int iLength;
				string sTemp;

				// The text is stored exactly as given, accents and final sigmas included; only
				// column 2 is normalised.
				this.msFlashCard[this.miFlashCard,0] = value;
				
				//Insure that sigmas at the ends of words work properly
				if( value == null )
				{
					sTemp = "" ;
				}
				else
				{
					// The key uses plain σ throughout, so words ending in ς or σ sort and match
					// alike; a null value yields an empty key instead of a failing Replace call.
					sTemp = value.Replace( 'ς', 'σ' ) ;
				}
				// Example: "(λόγος)" maps to " λογοσ ": brackets become spaces, ό loses its
				// accent, ς was already turned into σ, and the Trim at the end leaves "λογοσ".
				string sOutput = "";
				for( 
					iCounter = 0, iLength = sTemp.Length; 
					iCounter < iLength; 
					iCounter++ 
				)
				{
					// ConvertToSort returns one character or an empty string per input character;
					// anything it does not map, such as Latin letters or most punctuation, is
					// dropped from the key.
					sOutput = sOutput + ConvertToSort( sTemp[iCounter] );
				}

				//Sort out the Greek for real
				//Need to remove whitespace
				this.msFlashCard[this.miFlashCard,2] = sOutput.Trim();
			}
		}

		public string SaveLatin
		{
			set
			{
				// Stores the translation unchanged and builds no key, so SortGreek ignores it,
				// while SearchFor and TrialTestAnswer compare against it directly.
				this.msFlashCard[this.miFlashCard,1] = value;
			}
		}

		public string SearchForString
		{
			get
			{
				return this.msSearchFor;
			}
			set
			{
				this.msSearchFor = value;
			}
		}

		public string Translation
		{
			get
			{
				// Column 1 of the current row; may be null for a row never given a translation.
				return this.msFlashCard[this.miFlashCard,1];
			}
		}

		public int TrialNumberOfFlashCards
		{
			get
			{
				return this.miTrialNumberOfFlashCards;
			}
		}

		public int TrialErrors
		{
			get
			{
				return this.miTrialErrors;
			}
		}

		public int TrialWordsLeft
		{
			get
			{
				// Counts cards in the trial range that still have askings left; TrialRight lowers
				// it when a card reaches zero.
				return this.miTrialNumberOfFlashCardsLeft;
			}
		}

		/// <summary>
		/// Maps one character code to its key character by Unicode code point: space, brackets and
		/// hyphen become a space, digits pass through, Greek capitals are lowered, plain lower-case
		/// letters pass through, and accented forms from the basic and extended Greek blocks reduce
		/// to their base letter; everything else returns an empty string.
		/// </summary>
		public string ConvertToSort(int iIn)
		{
			switch( iIn )
			{
				case 32 :
				case 40 :
				case 41 :
				case 45 :
					return ( " " );
			}
			//0-9
			if( iIn > 47  && iIn < 58  )
			{
				return ( IntToString( iIn ) );
			}
			//Capitals
			if( iIn > 912 && iIn < 938  )
			{
				// Capital Α (913) plus 32 gives α (945); the same offset holds for every capital
				// in this range, ending at 937 plus 32 giving 969.
				iIn = iIn + 32;
				return ( IntToString( iIn ) );
			}
			//alpha-omega
			if( iIn > 944 && iIn < 970  )
			{
				// This range includes ς (962), so a final sigma passed here directly stays ς;
				// SaveGreek swaps it for σ beforehand.
				return ( IntToString( iIn ) );
			}
			//Handle ι with diaeresis
			if( iIn == 970 )
			{
				return ( IntToString( 953 ) );
			}
			//Handle υ with diaeresis
			if( iIn == 971 )
			{
				return ( IntToString( 965 ) );
			}
			//Handle the letters with tonos, as SaveAndConvertGreek writes them
			int iTonos = "άέήίόύώΐΰ".IndexOf( (char) iIn );
			if( iTonos > -1 )
			{
				return ( "αεηιουωιυ".Substring( iTonos, 1 ) );
			}
				
			//Start from bottom
			//Alpha
			if( iIn > 7935 && iIn < 7952  )
			{
				return ( IntToString( 945 ) );
			}
			if( iIn > 8047 && iIn < 8050  )
			{
				return ( IntToString( 945 ) );
			}
			if( iIn > 8063 && iIn < 8080  )
			{
				return ( IntToString( 945 ) );
			}
			if( iIn > 8111 && iIn < 8125  )
			{
				return ( IntToString( 945 ) );
			}
			//Epsilon
			if( iIn > 7951 && iIn < 7968  )
			{
				return ( IntToString( 949 ) );
			}
			if( iIn > 8049 && iIn < 8052  )
			{
				return ( IntToString( 949 ) );
			}
			if( iIn > 8135 && iIn < 8138  )
			{
				return ( IntToString( 949 ) );
			}
			//Eta
			if( iIn > 7967 && iIn < 7984  )
			{
				return ( IntToString( 951 ) );
			}
			if( iIn > 8051 && iIn < 8054  )
			{
				return ( IntToString( 951 ) );
			}
			if( iIn > 8079 && iIn < 8096  )
			{
				return ( IntToString( 951 ) );
			}
			if( iIn > 8129 && iIn < 8136  )
			{
				return ( IntToString( 951 ) );
			}
			if( iIn > 8137 && iIn < 8141  )
			{
				return ( IntToString( 951 ) );
			}
			//Iota
			if( iIn > 7983 && iIn < 8000  )
			{
				return ( IntToString( 953 ) );
			}
			if( iIn > 8053 && iIn < 8056  )
			{
				return ( IntToString( 953 ) );
			}
			if( iIn > 8143 && iIn < 8156  )
			{
				return ( IntToString( 953 ) );
			}
			//Omicron
			if( iIn > 7999 && iIn < 8014  )
			{
				return ( IntToString( 959 ) );
			}
			if( iIn > 8055 && iIn < 8058  )
			{
				return ( IntToString( 959 ) );
			}
			if( iIn > 8183 && iIn < 8186  )
			{
				return ( IntToString( 959 ) );
			}

			//Upsilon Then rho
			if( iIn > 8015 && iIn < 8032  )
			{
				return ( IntToString( 965 ) );
			}
			if( iIn > 8057 && iIn < 8060  )
			{
				return ( IntToString( 965 ) );
			}
			if( iIn > 8159 && iIn < 8164  )
			{
				return ( IntToString( 965 ) );
			}
			if( iIn > 8165 && iIn < 8172  )
			{
				return ( IntToString( 965 ) );
			}
			//rho
			if( iIn > 8164 && iIn < 8166  )
			{
				return ( IntToString( 961 ) );
			}

			//Omega
			if( iIn > 8031 && iIn < 8048  )
			{
				return ( IntToString( 969 ) );
			}
			if( iIn > 8059 && iIn < 8062  )
			{
				return ( IntToString( 969 ) );
			}
			if( iIn > 8095 && iIn < 8112  )
			{
				return ( IntToString( 969 ) );
			}
			if( iIn > 8177 && iIn < 8184  )
			{
				return ( IntToString( 969 ) );
			}
			if( iIn > 8185 && iIn < 8189  )
			{
				return ( IntToString( 969 ) );
			}

			// Unmapped codes, including ASCII letters, add nothing to the key, so a Greek column
			// written only in Latin letters gets an empty key.
			return "";
		}

		private string IntToString( int iIn )
		{
			// Turns a code point under 65536 into a one-character string.
			return ( ((char) iIn).ToString() );
		}

		public void DeleteFlashcard()
		{
			// Shifts every row after the current one up by one, overwriting the current row, which
			// then shows the next card; the loop ends with iTemp at 5999, and that row is blanked
			// with empty strings rather than null.
			Int32 iTemp = this.FlashCardNumber;
			for( ;iTemp < this.miMaxFlashCardNumber-1;iTemp++ )
			{
				Int32 iTemp1 = iTemp + 1;
				this.msFlashCard[iTemp,0] = this.msFlashCard[iTemp1,0];
				this.msFlashCard[iTemp,1] = this.msFlashCard[iTemp1,1];
				this.msFlashCard[iTemp,2] = this.msFlashCard[iTemp1,2];
			}
			this.msFlashCard[iTemp,0] = "";
			this.msFlashCard[iTemp,1] = "";
			this.msFlashCard[iTemp,2] = "";
			this.mbGlossaryChanged = true;
		}

		private Int32 FirstEmpty()
		{
			//This function returns the first empty flashcard;
			Int32 iCounter = this.miFlashCard;
			// Starts one past the current card and wraps from 5999 to 0, checking all 6000 rows
			// with the current row last; e.g. from card 5999 the first row checked is 0. Returns
			// -1 when every row has Greek text.
			for( Int32 iTemp=0;iTemp<this.miMaxFlashCardNumber;iTemp++ )
			{
				iCounter ++;
				if( iCounter > this.miMaxFlashCardNumber-1 )
				{
					iCounter = 0;
				}
				if( this.msFlashCard[iCounter,0] == null || this.msFlashCard[iCounter,0] == "" )
				{
					return iCounter;
				}
			}
			return -1;
		}

		public Int32 LastOccupied()
		{
			//This function returns the last occupied flashcard
			for( Int32 iCounter=this.miMaxFlashCardNumber-1;iCounter>-1;iCounter-- )
			{
				if( this.msFlashCard[iCounter,0] != null && this.msFlashCard[iCounter,0] != "" )
				{
					return iCounter;
				}
			}
			// When no row has Greek text this returns 1, not -1 or 0.
			return 1;
		}

		public void InsertFlashcard()
		{
			// Copies from the bottom up so no row is overwritten before it is copied; the row at
			// 5999 is replaced by 5998 and its contents are lost, and the current row is then set
			// to null as a fresh card.
			for( Int32 iCounter=this.miMaxFlashCardNumber-1;iCounter>this.FlashCardNumber;iCounter-- )
			{
				Int32 iTemp1 = iCounter-1;
				this.msFlashCard[iCounter,0] = this.msFlashCard[iTemp1,0];
				this.msFlashCard[iCounter,1] = this.msFlashCard[iTemp1,1];
				this.msFlashCard[iCounter,2] = this.msFlashCard[iTemp1,2];
			}
			this.msFlashCard[this.FlashCardNumber,0] = null;
			this.msFlashCard[this.FlashCardNumber,1] = null;
			this.msFlashCard[this.FlashCardNumber,2] = null;
			this.mbGlossaryChanged = true;
		}

		public bool JumpToFirstEmpty()
		{
			// Setting the current card to the last index makes FirstEmpty begin at row 0, so this
			// finds the lowest empty row; on failure the current card stays at 5999.
			this.FlashCardNumber = this.miMaxFlashCardNumber - 1;
			if( this.JumpToNextEmpty() )
			{
				return true;
			}
			return false;
		}

		public bool JumpToNextEmpty()
		{
			// Scans onward from the current card, wrapping at the end, and leaves the current card
			// unchanged when no row is empty.
			Int32 iEmptyCounter = this.FirstEmpty() ;
			if( iEmptyCounter == -1 )
			{
				return false;
			}
			else
			{
				this.miFlashCard = iEmptyCounter;
				return true;
			}
		}

		public bool LookForDoublets()
		{
			//Very simple search, but speeded up by starting from where we are.  The reason
			//Why the speed up is needed is so that for a 1000 word glossary it responds fast
			//(and the same with a 100 word glossary...)
			Int32 iCounter = 0;

			// Compares each row's key with the previous row's, so only adjacent duplicates are
			// found, which relies on the glossary being sorted. The scan starts after the current
			// card and wraps to 1, not 0, because row 0 has no predecessor; 5999 steps cover each
			// pair once.
			Int32 iTempDoublets = this.FlashCardNumber;
			while( iCounter < this.miMaxFlashCardNumber-1 )
			{
				iTempDoublets ++;
				if( iTempDoublets > this.miMaxFlashCardNumber - 1 )
				{
					iTempDoublets = 1;
				}
				iCounter ++;
				if( this.msFlashCard[iTempDoublets,2] == this.msFlashCard[iTempDoublets-1,2] && !String.IsNullOrEmpty( this.msFlashCard[iTempDoublets, 2] ) )
				{
					// Moves to the second card of the pair, so the next call resumes after it.
					// Example: rows 4 and 5 share a key and the current card is 2: rows 3, 4 and 5
					// are checked in turn and the current card becomes 5.
					this.FlashCardNumber = iTempDoublets;
					return true;
				}
			}
			return false;
		}

		public void NewGlossary()
		{
			// Clears every row to null, resets the current card to 0, forgets the file name and
			// marks the glossary unchanged; the trial counters are not reset.
			for( Int32 iCounter=0;iCounter<this.miMaxFlashCardNumber;iCounter++ )
			{
				this.msFlashCard[iCounter,0] = null;
				this.msFlashCard[iCounter,1] = null;
				this.msFlashCard[iCounter,2] = null;
			}
			this.miFlashCard = 0;
			this.msFileName = "";
			this.mbGlossaryChanged = false;
		}

		public bool SaveFile( string sFileName )
		{
			// The file name is recorded before the write, so it stays set even if the write fails.
			this.msFileName = sFileName;
			try
			{
				// Writes two lines per card, Greek then translation, with no header or count; the
				// using block closes the file before the changed flag is cleared.
				using( StreamWriter swOut = new StreamWriter( sFileName ) )
				{
					for( Int32 iCounter=0;iCounter<this.miMaxFlashCardNumber;iCounter++ )
					{
						//Don't save empty cards and don't save without a translation
						//although right now there isn't any such thing as no translation
						if( this.msFlashCard[iCounter,0] != null && this.msFlashCard[iCounter,1] != "" )
						{
							// The test passes a row whose Greek is not null and whose translation
							// is not the empty string, so a row with a null translation is still
							// written, with an empty second line.
							swOut.WriteLine( this.msFlashCard[iCounter,0] );
							swOut.WriteLine( this.msFlashCard[iCounter,1] );
						}
					}
				}
				this.mbGlossaryChanged = false;
				return true;
			}
			catch
			{
				// Any exception while opening or writing returns false and leaves GlossaryChanged
				// as it was.
				return false;
			}
		}

		public bool SearchFor()
		{
			//Basically, search from where it is - nothing clever.
			//Search in the Greek, the translation and the sort order
			if( this.msSearchFor == "" || this.msSearchFor == null )
			{
				// An empty or null search string reports success without moving the current card.
				return true;
			}
			// Scans from the row after the current one and wraps, so repeated calls step through
			// successive matches with the current row checked last.
			Int32 iCounter = this.miFlashCard;
			for( Int32 iTemp=0;iTemp<this.miMaxFlashCardNumber;iTemp++ )
			{
				iCounter ++;
				if( iCounter > this.miMaxFlashCardNumber-1 )
				{
					iCounter = 0;
				}
				if( this.msFlashCard[iCounter,0] != null )
				{
					// Matches a substring of the Greek, the translation or the key; the key lets
					// an unaccented query such as "λογο" match "λογοσ", the key of λόγος. The key
					// column is read without a null check, so every row with Greek must have been
					// stored through SaveGreek.
					if( this.msFlashCard[iCounter,0].IndexOf( msSearchFor ) > -1 || 
						( this.msFlashCard[iCounter,1] != null && this.msFlashCard[iCounter,1].IndexOf( this.msSearchFor ) > -1 ) || 
						this.msFlashCard[iCounter,2].IndexOf( this.msSearchFor ) > -1 )
					{
						this.FlashCardNumber = iCounter;
						return true;
					}
				}
			}
			return false;
		}

		public void SortGreek()
		{
			Int32 iCounter;
			Int32 iCounter2;
			Int32 iMin;
			string[] sTemp = new string[4];

			//First find how many there are really
			//Need to compress the array as well here...
			iCounter = 0;
			Int32 iBlanks = 0;
			Int32 iNotBlanks = 0;
			// The first pass compacts: each non-empty row is copied to the next free slot, keeping
			// its order, and iNotBlanks ends as the card count. Example: rows 0 empty, 1 A, 2
			// empty, 3 B leave A at 0, B at 1 and a count of 2.
			for( ;iCounter<this.miMaxFlashCardNumber;iCounter++ )
			{
				if( this.msFlashCard[iCounter,0] == null || this.msFlashCard[iCounter,0] == "" )
				{
					iBlanks ++;
				}
				else
				{
					if( iCounter != iNotBlanks )
					{
						this.msFlashCard[iNotBlanks,0] = this.msFlashCard[iCounter,0];
						this.msFlashCard[iNotBlanks,1] = this.msFlashCard[iCounter,1];
						this.msFlashCard[iNotBlanks,2] = this.msFlashCard[iCounter,2];
					}
					iNotBlanks ++;
				}
			}
			// Everything past the compacted cards is nulled, including the old copies left behind
			// by the moves.
			for( iCounter = iNotBlanks; iCounter<this.miMaxFlashCardNumber;iCounter++ )
			{
				this.msFlashCard[iCounter,0] = null;
				this.msFlashCard[iCounter,1] = null;
				this.msFlashCard[iCounter,2] = null;
			}
				
			iCounter = 0;
			Int32 iMax;
			// Selection sort on the key column over the first iNotBlanks rows, swapping all three
			// columns together; it makes n(n-1)/2 comparisons, e.g. 499,500 for 1000 cards.
			for( iMax = iNotBlanks; iCounter< iMax -1; iCounter++ )
			{
				//Find the minimum by comparing the greek message
				iMin = iCounter;
				for( iCounter2=iCounter+1;iCounter2<iNotBlanks;iCounter2++ )
				{
					// string.Compare with two strings uses the current culture's rules, so the
					// order follows that culture's collation rather than raw code point order.
					if( string.Compare( this.msFlashCard[iCounter2,2], this.msFlashCard[iMin,2] ) < 0 )
					{
						iMin = iCounter2;
					}
				}

				if( iCounter != iMin )
				{
					//Swap the strings
					sTemp[0] = this.msFlashCard[iMin,0];
					sTemp[1] = this.msFlashCard[iMin,1];
					sTemp[2] = this.msFlashCard[iMin,2];
			
					this.msFlashCard[iMin,0] = this.msFlashCard[iCounter,0];
					this.msFlashCard[iMin,1] = this.msFlashCard[iCounter,1];
					this.msFlashCard[iMin,2] = this.msFlashCard[iCounter,2];
			
					this.msFlashCard[iCounter,0] = sTemp[0];
					this.msFlashCard[iCounter,1] = sTemp[1];
					this.msFlashCard[iCounter,2] = sTemp[2];
				}
			}
			// The current card index is left as it was, so it now points at whichever card the
			// sort moved there.
			this.mbGlossaryChanged = true;

			MessageBox.Show("The glossary has been sorted!\n\nIf you have merged two files\nit might be a good idea to look\nfor doublets!", "Finished sorting", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public bool IdenticalFlashCardExists( string sIn )
		{
			Int32 iCounter = 0;
			// Empty input never counts as a duplicate; otherwise the raw Greek column of every
			// row, the current one included, is compared exactly, so spellings that differ in any
			// character do not match.
			if( sIn == null || sIn == "" )
			{
				return false;
			}
			while( iCounter < this.miMaxFlashCardNumber )
			{
				if( this.msFlashCard[iCounter,0] == sIn )
				{
					//Then there is a flash card identical to the one you are trying to save
					return true;
				}
				iCounter ++;
			}
			return false;
		}

		public bool IsEmpty()
		{
			// True only when no row has Greek text; translations alone do not count.
			for( Int32 iCounter=0;iCounter<this.miMaxFlashCardNumber;iCounter++ )
			{
				if( this.msFlashCard[iCounter,0] != null && this.msFlashCard[iCounter,0] != "" )
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Bounds are one-based inclusive card numbers in either order; e.g. 10 and 3 become
		/// indexes 9 and 2, are swapped, and rows 2 to 9 form the trial.
		/// </summary>
		public bool TrialPrepare( Int32 iTrialBottom, Int32 iTrialTop, Int32 iAskTimes, Int32 iPunishment )
		{
			//Turn into relative numbering
			iTrialBottom--;
			iTrialTop--;
			//Swap around if needed.
			if( iTrialBottom > iTrialTop )
			{
				Int32 iTemp = iTrialBottom;
				iTrialBottom = iTrialTop;
				iTrialTop = iTemp;
			}

			//Check range is valid
			if( iTrialBottom < 0 || iTrialTop >= this.miMaxFlashCardNumber )
			{
				// Rejects a range reaching below card 1 or above card 6000 and keeps all trial
				// state from any earlier trial.
				string sMsg = "The range of flashcards must be between 1 and " + this.miMaxFlashCardNumber + "!";
				MessageBox.Show(sMsg, "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			
			//Set-up our internal variables based on these
			miTrialBottom = iTrialBottom;
			miTrialTop = iTrialTop;
			miTrialPunishment = iPunishment;
			miTrialTimesToAsk = iAskTimes;
			miTrialErrors = 0;

			//Initialize the trial
			Int32 i = miTrialBottom;
			miTrialNumberOfFlashCards = 0;
			// Each non-empty card in range gets the full number of askings; empty rows get 0, so
			// RandomWord never picks them.
			for( ;i <= miTrialTop;i++ )
			{
				if( msFlashCard[i,0] != null && msFlashCard[i,0] != "")
				{
					miTrialNumberOfFlashCards ++;
					miTrialTimesToAskLeft[i] = iAskTimes;
				}
				else
				{
					//Deal with the empty flashcard - ie not used in the trial.
					miTrialTimesToAskLeft[i] = 0;
				}
			}
			// Example: 8 usable cards asked 2 times each give 16 questions left; a range with no
			// usable cards gives 0 cards, and drawing from it ends in RandomWord's 2000-try
			// failure.
			miTrialNumberOfFlashCardsLeft = miTrialNumberOfFlashCards;
			//To work out how many flashcards have been completed
			miTrialQuestionsLeft = miTrialNumberOfFlashCardsLeft * iAskTimes;

			return true;
		}

		public void FindRandomWord()
		{
			int iTempMax = this.miMaxFlashCardNumber;
			bool bTry = true;
			int iRandom = 0;
			while( bTry )
			{
				// A draw equal to the previous card is rejected once and the previous card is then
				// forgotten, so a second consecutive draw of it is accepted and the loop cannot
				// spin forever when only that card has askings left. Example: only card 7 remains
				// and was last: the first 7 is rejected, the next is taken.
				iRandom = RandomWord();
				if( iRandom != this.miTrialLastWord && iRandom != iTempMax )
				{
					bTry = false;
				}
				if( iRandom == this.miTrialLastWord )
				{
					this.miTrialLastWord = -1;
				}
				if( iRandom == iTempMax )
				{
					iTempMax = -1;
				}
			}
			// Sets the current card through the range-checked property and remembers it for the
			// next call; TrialTestAnswer, TrialRight and TrialWrong then act on this card.
			FlashCardNumber = iRandom;
			miTrialLastWord = iRandom;
		}

		private int RandomWord()
		{
			// A new generator is created on every call, seeded from the clock's tick count cast to
			// int.
			Random rand = new Random( (int) DateTime.Now.Ticks ) ;

			//Find a random word between bottom and top of the trial range
			Boolean bFindWord = true;
			int iTrialCounter = 0;
			int iRandomNumber = 0;
			while( bFindWord )
			{
				// Random.Next excludes its upper bound, so top+1 makes the draw cover bottom to
				// top inclusive; e.g. bottom 2 and top 9 call Next(2, 10).
				iRandomNumber = rand.Next( miTrialBottom, miTrialTop+1 );
				//but only if the times to ask is supposed to be asked (ie not zero)
				if( miTrialTimesToAskLeft[iRandomNumber] > 0 )
				{
					bFindWord = false;
				}
				iTrialCounter ++;
				// After 2000 draws without a card that still has askings left, shows an error and
				// returns 0, which FindRandomWord then treats like any other draw.
				if( iTrialCounter == 2000 )
				{
					MessageBox.Show("Could not find a new Random Word!", "Wordbase", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return 0;
				}
			}
			return iRandomNumber;
		}

		public void TrialWrong()
		{
			//Need to make sure this word comes up the right number of times
			//If this word has NOT been asked again (ie equal to starting point)
			//then need to offset the "questions left" by the number of times it
			//will be asked.  If the flashcard has come back round, then there
			//will be another pass through this...
			int OldNumberToRequest = miTrialTimesToAskLeft[miFlashCard];
			// The card's remaining askings are reset to the full count plus the penalty, whatever
			// it had left, and questions left change by the difference. Example: 2 askings,
			// penalty 1, card had 1 left: it gets 3 and questions left rise by 2. The cards-left
			// count is untouched, since a drawn card still had askings left.
			miTrialTimesToAskLeft[miFlashCard] = miTrialTimesToAsk + miTrialPunishment;
			//Up the questions left by the new punishment
			//Need to subtract the old number first
			miTrialQuestionsLeft = miTrialQuestionsLeft +
				(miTrialTimesToAskLeft[miFlashCard] - OldNumberToRequest);
			miTrialErrors ++;
		}

		public void TrialRight()
		{
			//This word has been answered right, so it is asked one time less
			//When it has no times left it is finished, and RandomWord no longer draws it
			miTrialTimesToAskLeft[miFlashCard] --;
			miTrialQuestionsLeft --;
			// Only the step that reaches exactly zero lowers the cards-left count; e.g. a card
			// with 2 askings needs two TrialRight calls, and only the second lowers it.
			if( miTrialTimesToAskLeft[miFlashCard] == 0 )
			{
				miTrialNumberOfFlashCardsLeft --;
			}
		}

		public bool TrialTestAnswer( string sAnswer )
		{
			//Replace any final sigma with normal sigma, as done when typing it in - otherwise they don't match
			char charSigma = 'σ';
			char charFinalSigma = 'ς';
			// sAnswer must not be null, since Replace is called on it.
			string sAnswerNoFinalSigma = sAnswer.Replace(charFinalSigma, charSigma);
			// Accepts an exact match with the stored Greek, an exact match with the translation,
			// or a match with the key after ς is swapped for σ; the key is lower-case, unaccented
			// and trimmed, so "λογος" typed without accents becomes "λογοσ" and matches the key of
			// λόγος. The answer itself is neither trimmed nor lowered.
			if( ( sAnswer == this.msFlashCard[this.miFlashCard,0] ) ||
				( sAnswer == this.msFlashCard[this.miFlashCard,1] ) ||
				( sAnswerNoFinalSigma == this.msFlashCard[this.miFlashCard,2] ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
