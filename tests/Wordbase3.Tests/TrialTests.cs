/*
 * Exercises the flash-card trial and the Hangman game, either on a clsGlossary built in the test
 * or through the controls' private handlers, reached by reflection with the Wordbase helpers.
 * xUnit makes a new instance for each test, so every test gets its own main window from Start and
 * disposes it afterwards. Glossary 1 supplies the words, and glossary 2 receives a word lost in
 * Hangman. Handlers are called in the order a user works: a menu item to show the panel, then the
 * settings boxes, then the start button, then typed keys.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Wordbase3.Tests.Wordbase;

namespace Wordbase3.Tests
{
	// The trial and Hangman, drawn from Glossary 1 (the shipped dictionary)
	public class TrialTests : IDisposable
	{
		/// <summary>
		/// A field initializer runs before the constructor body, so main already exists when the
		/// constructor looks up the two glossaries.
		/// </summary>
		readonly formMain main = Start();
		readonly ucGlossary glossary1;
		readonly ucGlossary glossary2;

		public TrialTests()
		{
			glossary1 = Get<ucGlossary>(main, "ucGlossary1");
			glossary2 = Get<ucGlossary>(main, "ucGlossary2");
		}

		public void Dispose()
		{
			main.Dispose();
		}

		/// <summary>
		/// Each word is saved on the current card before FlashCardNumber moves on, so the three
		/// words land on three consecutive cards.
		/// </summary>
		static clsGlossary ThreeCards()
		{
			clsGlossary glossary = new clsGlossary();
			foreach (string greek in new[] { "λόγος", "θεός", "ὕδωρ" })
			{
				glossary.SaveGreek = greek;
				glossary.FlashCardNumber++;
			}
			return glossary;
		}

		[Fact]
		public void EveryRightAnswerEndsACardAskedOneTime()
		{
			clsGlossary glossary = ThreeCards();
			// TrialPrepare must return true before FindRandomWord is used; with these arguments
			// each of the three cards is asked once, so three right answers count TrialWordsLeft
			// down 2, 1, 0.
			Assert.True(glossary.TrialPrepare(1, 3, 1, 0));
			foreach (int left in new[] { 2, 1, 0 })
			{
				glossary.FindRandomWord();
				glossary.TrialRight();
				Assert.Equal(left, glossary.TrialWordsLeft);
			}
		}

		[Fact]
		public void AWrongCardComesBackUntilAnsweredRightItsExtraTimes()
		{
			clsGlossary glossary = ThreeCards();
			// These arguments must leave θεός as the word drawn; one wrong answer then adds one
			// error and one more right answer, so TrialWordsLeft stays 1 after the first right
			// answer and reaches 0 after the second.
			Assert.True(glossary.TrialPrepare(2, 2, 1, 1));
			glossary.FindRandomWord();
			Assert.Equal("θεός", glossary.Greek);
			glossary.TrialWrong();
			Assert.Equal(1, glossary.TrialErrors);
			glossary.TrialRight();
			Assert.Equal(1, glossary.TrialWordsLeft);
			glossary.TrialRight();
			Assert.Equal(0, glossary.TrialWordsLeft);
		}

		[Fact]
		public void TheTrialTypesGreekAndEnterChecksTheAnswer()
		{
			ucTrial trial = Get<ucTrial>(main, "ucTrial1");
			// Glossary 1 is scrolled one card on first, so the final check on textGreek shows the
			// glossary returned to the asked card rather than staying where it was left.
			Call(glossary1, "scrollFlashCard_Scroll", null, new ScrollEventArgs(ScrollEventType.SmallIncrement, 1));
			Call(main, "menuItem7_Click", null, EventArgs.Empty);
			Get<ComboBox>(trial, "cmbTranslate").SelectedIndex = 1;
			// A To of 1 limits the trial to a single card, so one Enter ends it with the No words
			// left message.
			Get<TextBox>(trial, "txtTo").Text = "1";
			Call(trial, "cmdStartTrial_Click", null, EventArgs.Empty);
			Assert.Equal("word, speech, reason", Get<Label>(trial, "lblAsk").Text);

			clsGreekTextBox answer = Get<clsGreekTextBox>(trial, "txtAnswer");
			// Each key arrives as WM_CHAR, so the box converts as it is typed: Latin letters
			// become Greek, the digit passes unchanged, and a final s stays σ.
			Type(answer, "Wq1");
			Assert.Equal("Σq1", answer.Text);
			answer.Text = "";
			Type(answer, "logos");
			Assert.Equal("λογοσ", answer.Text);
			// Answer presses OK on the message box that Enter opens and returns its text.
			Assert.Equal(new[] { "No words left!" }, Answer(DialogResult.OK, () => Type(answer, "\r")));
			Assert.Equal(0, glossary1.mobjGlossary.TrialWordsLeft);

			// Back in the glossary, the card shown is the one that an edit goes to (the last one asked)
			Call(main, "menuItem2_Click", null, EventArgs.Empty);
			Assert.Equal("λόγος", Get<TextBox>(glossary1, "textGreek").Text);
		}

		[Fact]
		public void TheSettingsOfTheTrialAndHangmanTakeATypedKeyOnlyForOneOfTheirChoices()
		{
			ucTrial trial = Get<ucTrial>(main, "ucTrial1");
			ucHangman hangman = Get<ucHangman>(main, "ucHangman1");
			Call(main, "menuItem7_Click", null, EventArgs.Empty);
			ComboBox times = Get<ComboBox>(trial, "cmbBoxTimes");
			// 7 matches no choice, so the box keeps 1 time; the 2 typed next does pick a choice,
			// which Start passes on as miTrialTimesToAsk of 2.
			Type(times, "7");
			Assert.Equal("1 time", times.Text);
			Type(times, "2");
			Get<TextBox>(trial, "txtTo").Text = "1";
			Call(trial, "cmdStartTrial_Click", null, EventArgs.Empty);
			Assert.Equal(2, Get<int>(glossary1.mobjGlossary, "miTrialTimesToAsk"));

			// An unmatched key must never leave any of these boxes without a selection, that is
			// with SelectedIndex -1.
			foreach (ComboBox box in new[] { Get<ComboBox>(trial, "cmbTranslate"), Get<ComboBox>(trial, "cmbBoxExtra"), Get<ComboBox>(hangman, "cmbBoxTimes"), Get<ComboBox>(hangman, "cmbBoxExtra"), Get<ComboBox>(hangman, "cmStepsToHanging") })
			{
				Type(box, "x");
				Assert.NotEqual(-1, box.SelectedIndex);
			}
		}

		/// <summary>
		/// Opens Hangman on the first card of glossary 1, after checking that To defaults to 10,
		/// and checks that the five-letter word starts fully masked.
		/// </summary>
		ucHangman StartHangman(int stepsToHanging)
		{
			ucHangman hangman = Get<ucHangman>(main, "ucHangman1");
			Call(main, "menuItem5_Click", null, EventArgs.Empty);
			Assert.Equal("10", Get<TextBox>(hangman, "txtTo").Text);
			Get<TextBox>(hangman, "txtTo").Text = "1";
			// The tests use two indexes: with 0, one wrong key shows the second picture; with 6,
			// one wrong key shows the eighth and the word is lost.
			Get<ComboBox>(hangman, "cmStepsToHanging").SelectedIndex = stepsToHanging;
			Call(hangman, "cmdStartHangman_Click", null, EventArgs.Empty);
			Assert.Equal(" _ _ _ _ _ ", Get<Label>(hangman, "lblGreek").Text);
			return hangman;
		}

		/// <summary>
		/// The tick is raised by hand, so the game reacts to the key at once without waiting for
		/// its timer.
		/// </summary>
		static void Guess(ucHangman hangman, string key)
		{
			Type(Get<clsGreekTextBox>(hangman, "textGreek"), key);
			Call(hangman, "timer1_Tick", null, EventArgs.Empty);
		}

		[Fact]
		public void HangmanRevealsTheLettersOfAWonWord()
		{
			ucHangman hangman = Get<ucHangman>(main, "ucHangman1");
			Call(main, "menuItem5_Click", null, EventArgs.Empty);
			Get<TextBox>(hangman, "txtFrom").Text = "one";
			// A From that is not a number is refused with a message, and no game starts.
			Assert.Equal(new[] { "Trial from must be a number!" }, Answer(DialogResult.OK, () => Call(hangman, "cmdStartHangman_Click", null, EventArgs.Empty)));

			StartHangman(0);
			Guess(hangman, "l");
			// A right key opens its letter in the mask and greys its key label in mcolKey.
			Assert.Equal(" λ_ _ _ _ ", Get<Label>(hangman, "lblGreek").Text);
			Assert.Equal(Color.LightGray, Get<ArrayList>(hangman, "mcolKey").Cast<Label>().Single(key => key.Text == "λ").BackColor);
			// b is not in λόγος, so it counts as a wrong guess.
			Guess(hangman, "b");
			Assert.True(Get<PictureBox>(hangman, "pictHangMan2").Visible);
			foreach (string key in new[] { "o", "g", "s" })
			{
				Guess(hangman, key);
			}
			// Once o, g and s complete the word, it is shown with its accents, although none were
			// typed.
			Assert.Equal(" λόγος", Get<Label>(hangman, "lblGreek").Text);
			Assert.True(Get<Button>(hangman, "cmdNextWord").Visible);
			// With only one word chosen there is no next one, and a won word leaves glossary 2
			// empty.
			Assert.Equal(new[] { "No more words left" }, Answer(DialogResult.OK, () => Call(hangman, "cmdNextWord_Click", null, EventArgs.Empty)));
			Assert.True(glossary2.mobjGlossary.IsEmpty());
		}

		[Fact]
		public void HangmanTakesAWordOfFiftyLettersAndMore()
		{
			// Commas of a long entry stay visible in the mask; for example ἀγγέλλω, becomes seven
			// blanks followed by a comma.
			glossary1.mobjGlossary.SaveGreek = "ἀγγέλλω, ἀγγελῶ, ἤγγειλα, ἤγγελκα, ἤγγελμαι, ἠγγέλθην";
			ucHangman hangman = Get<ucHangman>(main, "ucHangman1");
			Call(main, "menuItem5_Click", null, EventArgs.Empty);
			Get<TextBox>(hangman, "txtTo").Text = "1";
			Call(hangman, "cmdStartHangman_Click", null, EventArgs.Empty);
			Assert.StartsWith(" _ _ _ _ _ _ _ ,_ _ _ _ _ _ _ ,", Get<Label>(hangman, "lblGreek").Text);
		}

		[Fact]
		public void HangmanCopiesALostWordToGlossary2()
		{
			Call(glossary1, "scrollFlashCard_Scroll", null, new ScrollEventArgs(ScrollEventType.SmallIncrement, 1));
			ucHangman hangman = StartHangman(6);
			// With index 6, one wrong guess hangs the man and reveals the word and its
			// translation.
			Guess(hangman, "b");
			Assert.True(Get<PictureBox>(hangman, "pictHangMan8").Visible);
			Assert.Equal(" λόγος", Get<Label>(hangman, "lblGreek").Text);
			Assert.True(Get<Label>(hangman, "lblTranslation").Visible);

			// Next word copies the lost word to glossary 2, counts one trial error in glossary 1
			// and brings glossary 1 back to that card.
			Call(hangman, "cmdNextWord_Click", null, EventArgs.Empty);
			Assert.Equal("λόγος", glossary2.mobjGlossary.Greek);
			Assert.Equal(1, glossary1.mobjGlossary.TrialErrors);
			Assert.Equal("λόγος", Get<TextBox>(glossary1, "textGreek").Text);
		}
	}
}
