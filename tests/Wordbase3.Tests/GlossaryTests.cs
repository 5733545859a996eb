using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static Wordbase3.Tests.Wordbase;

namespace Wordbase3.Tests
{
	// The two glossaries of the main window, started on the shipped dictionary
	public class GlossaryTests : IDisposable
	{
		/// <summary>
		/// Each test opens its own main window on the shipped dictionary, so no state carries over
		/// between tests.
		/// </summary>
		readonly formMain main = Start();
		readonly ucGlossary glossary1;
		readonly ucGlossary glossary2;
		readonly TextBox greek1;

		public GlossaryTests()
		{
			glossary1 = Get<ucGlossary>(main, "ucGlossary1");
			glossary2 = Get<ucGlossary>(main, "ucGlossary2");
			greek1 = Get<TextBox>(glossary1, "textGreek");
		}

		public void Dispose()
		{
			main.Dispose();
		}

		static string Card(clsGlossary glossary, int number)
		{
			// This moves the glossary's current card as a side effect, so later asserts and edits
			// act on the card read last.
			glossary.FlashCardNumber = number;
			return glossary.Greek;
		}

		[Fact]
		public void StartShowsTheDictionaryInGlossary1AndGlossary2Empty()
		{
			Assert.Equal("Glossary 1: Dictionary.wbg", Get<Label>(glossary1, "lblGlossary").Text);
			Assert.Equal("λόγος", greek1.Text);
			Assert.Equal("word, speech, reason", Get<TextBox>(glossary1, "textTranslation").Text);
			Assert.Equal("Glossary 2: NewGlossary2.wbg", Get<Label>(glossary2, "lblGlossary").Text);
			Assert.True(glossary2.mobjGlossary.IsEmpty());
		}

		[Fact]
		public void TheStartSaysItIsATrialVersionAndEndsWhenAnswered()
		{
			MethodInfo start = typeof(formMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			Assert.Equal(new[] { "This is a trial version!\n\nPlease visit homepage to download new version!" }, Answer(DialogResult.Cancel, () => start.Invoke(null, null)));
		}

		[Fact]
		public void AGrwGlossaryOpensWithItsGreekConvertedAndAWbgMergesFromTheCurrentCard()
		{
			// A .WBG is a Wordbase 3 glossary too
			Answer(DialogResult.OK, () => Click(glossary2, "toolBarOpen"), Choose(TempFile(".WBG", "ὕδωρ\nwater\n", Encoding.UTF8)));
			Assert.Equal("ὕδωρ", Card(glossary2.mobjGlossary, 0));
			// The .grw file is written as UTF-7, and each line pair becomes one card with its text
			// converted to the Greek asserted below.
			Call(glossary2, "OpenOldFile", TempFile(".grw", "l1ogos\r\nword\r\n42h 42i 52y 53y 16v 26v\r\nwho\r\n", Encoding.UTF7));
			Assert.Equal("λόγος", Card(glossary2.mobjGlossary, 0));
			Assert.Equal("ἣ ἳ ὒ ὖ ῴ ῲ", Card(glossary2.mobjGlossary, 1));

			// The .wbg is merged starting at card 10, so card 0 must still hold the dictionary's
			// first word afterwards.
			glossary1.mobjGlossary.FlashCardNumber = 10;
			Call(glossary1, "OpenNewFile", TempFile(".wbg", "ὕδωρ\nwater\n", Encoding.UTF8));
			Assert.Equal("ὕδωρ", Card(glossary1.mobjGlossary, 10));
			Assert.Equal("λόγος", Card(glossary1.mobjGlossary, 0));
		}

		[Fact]
		public void ASavedGlossaryHoldsTheLinePairsItWasOpenedFrom()
		{
			string path = TempFile(".wbg", "", Encoding.UTF8);
			// The saved file must equal the dictionary's lines plus one pair, so this card sits
			// right after the last filled one.
			glossary1.mobjGlossary.FlashCardNumber = glossary1.mobjGlossary.MaxFlashCardNumber;
			glossary1.mobjGlossary.SaveGreek = "ὁ";
			glossary1.mobjGlossary.SaveLatin = "the";
			Assert.True(glossary1.mobjGlossary.SaveFile(path));
			Assert.Equal(File.ReadAllLines("Dictionary.wbg").Concat(new[] { "ὁ", "the" }), File.ReadAllLines(path));
			Assert.True(glossary2.OpenGlossary(path));
			Assert.Equal("λόγος", Get<TextBox>(glossary2, "textGreek").Text);
		}

		[Fact]
		public void NewAsksToSaveAChangedGlossaryAndCancelKeepsIt()
		{
			// Setting the flag directly stands in for an edit and is enough to raise the save
			// prompt.
			glossary1.mobjGlossary.GlossaryChanged = true;
			Assert.Equal(new[] { "Glossary 1 has been changed!\nDo you want to save it?" }, Answer(DialogResult.Cancel, () => Click(glossary1, "toolBarNew")));
			Assert.Equal("λόγος", greek1.Text);

			Answer(DialogResult.No, () => Click(glossary1, "toolBarNew"));
			Assert.True(glossary1.mobjGlossary.IsEmpty());
			Assert.Equal("", glossary1.mobjGlossary.FileName);
			Assert.Equal("Glossary 1: NewGlossary1.wbg", Get<Label>(glossary1, "lblGlossary").Text);
		}

		[Fact]
		public void TheDictionaryButtonOpensTheDictionary()
		{
			Click(glossary2, "toolBarDictionary");
			Assert.Equal("Glossary 2: Dictionary.wbg", Get<Label>(glossary2, "lblGlossary").Text);
			Assert.Equal("λόγος", Get<TextBox>(glossary2, "textGreek").Text);

			// Cancelled, the dictionary and Open leave the shown card the one that an edit goes to
			Call(glossary1, "scrollFlashCard_Scroll", null, new ScrollEventArgs(ScrollEventType.SmallIncrement, 2));
			glossary1.mobjGlossary.GlossaryChanged = true;
			Answer(DialogResult.Cancel, () => Click(glossary1, "toolBarDictionary"));
			Assert.Equal(2, glossary1.mobjGlossary.FlashCardNumber);
			glossary1.mobjGlossary.GlossaryChanged = false;
			// Open shows two dialogs here even though the glossary is unchanged, and answering
			// both No must leave card 2 in place.
			Assert.Equal(2, Answer(DialogResult.No, () => Click(glossary1, "toolBarOpen")).Count);
			Assert.Equal(2, glossary1.mobjGlossary.FlashCardNumber);
		}

		[Fact]
		public void AnEditedCardIsKeptWhenTheBoxLosesFocus()
		{
			greek1.Focus();
			greek1.Select(greek1.TextLength, 0);
			Type(greek1, "!");
			// Scrolling away is what stores the typed "!" into card 0; without it the edit would
			// stay only in the box.
			Call(glossary1, "scrollFlashCard_Scroll", null, new ScrollEventArgs(ScrollEventType.SmallIncrement, 1));
			Assert.Equal("ἄνθρωπος", greek1.Text);
			Assert.Equal("λόγος!", Card(glossary1.mobjGlossary, 0));
			Assert.True(glossary1.mobjGlossary.GlossaryChanged);
		}

		[Fact]
		public void TheCardNumberMovesToTheCardAndRefusesText()
		{
			TextBox number = Get<TextBox>(glossary1, "textFlashcardNumber");
			number.Text = "3";
			Call(glossary1, "textFlashcardNumber_KeyDown", number, new KeyEventArgs(Keys.Enter));
			Assert.Equal("θεός", greek1.Text);

			number.Text = "three";
			// The expected message has to match the shown text exactly, spelling included.
			Assert.Equal(new[] { "Please enter a numberic value!" }, Answer(DialogResult.OK, () => Call(glossary1, "textFlashcardNumber_KeyDown", number, new KeyEventArgs(Keys.Enter))));
			Assert.Equal("θεός", greek1.Text);
		}

		[Fact]
		public void FindMovesToTheCardFindNextToTheNextAndAMissingWordIsNotFound()
		{
			// The find dialog is filled by this callback, and the result it is closed with decides
			// whether the search runs.
			Action<Form> house = form => Get<TextBox>(form, "textSearch").Text = "house";
			Answer(DialogResult.Cancel, () => Click(glossary1, "toolBarFind"), house);
			Assert.Equal("λόγος", greek1.Text);

			Answer(DialogResult.OK, () => Click(glossary1, "toolBarFind"), house);
			Assert.Equal("οἶκος", greek1.Text);
			Click(glossary1, "toolBarFindNext");
			Assert.Equal("οἰκία", greek1.Text);

			glossary1.mobjGlossary.FlashCardNumber = 10;
			// This card has a Greek line and no translation line, and it is merged at card 10,
			// past the words already searched.
			Call(glossary1, "OpenNewFile", TempFile(".wbg", "ἵππος\n", Encoding.UTF8));
			// A failed find must leave the card from the last successful search shown.
			Assert.Equal(new[] { "Find", "Not found" }, Answer(DialogResult.OK, () => Click(glossary1, "toolBarFind"), form => Get<TextBox>(form, "textSearch").Text = "horse"));
			Assert.Equal("οἰκία", greek1.Text);
		}

		[Fact]
		public void CopyPutsTheCardInTheOtherGlossaryAndAsksAboutADoublet()
		{
			Click(glossary1, "toolBarCopy");
			Assert.Equal("λόγος", Get<TextBox>(glossary2, "textGreek").Text);

			Assert.Equal(new[] { "Identical Greek text already exists in the glossary!\nDo you want to copy anyway?" }, Answer(DialogResult.No, () => Click(glossary1, "toolBarCopy")));
			// Reading card 1 also moves glossary 2 there; null means the refused copy added
			// nothing.
			Assert.Null(Card(glossary2.mobjGlossary, 1));
		}

		[Fact]
		public void JumpFindsTheFirstEmptyCardAndLookTheNextDoublet()
		{
			Click(glossary1, "toolBarJump");
			Assert.Equal(10, glossary1.mobjGlossary.FlashCardNumber);

			glossary1.mobjGlossary.FlashCardNumber = 0;
			Assert.Equal(new[] { "No doublet found!" }, Answer(DialogResult.OK, () => Click(glossary1, "toolBarLook")));

			glossary1.mobjGlossary.FlashCardNumber = 10;
			// Card 10 gets the Greek of an existing card, making it the only doublet.
			glossary1.mobjGlossary.SaveGreek = "ἀγαθός";
			glossary1.mobjGlossary.FlashCardNumber = 0;
			Click(glossary1, "toolBarLook");
			Assert.Equal(10, glossary1.mobjGlossary.FlashCardNumber);

			Click(glossary1, "toolBarNew");
			Assert.Equal(new[] { "No doublet found!" }, Answer(DialogResult.OK, () => Click(glossary1, "toolBarLook")));
		}

		[Fact]
		public void DeleteInsertAndSortKeepEveryOtherCard()
		{
			Click(glossary1, "toolBarDelete");
			Assert.Equal("ἄνθρωπος", greek1.Text);
			Click(glossary1, "toolBarInsert");
			Assert.Equal("", greek1.Text);
			Assert.Equal("ἄνθρωπος", Card(glossary1.mobjGlossary, 1));

			glossary1.mobjGlossary.FlashCardNumber = 0;
			Assert.Equal(new[] { "The glossary has been sorted!\n\nIf you have merged two files\nit might be a good idea to look\nfor doublets!" }, Answer(DialogResult.OK, () => Click(glossary1, "toolBarSort")));
			// The order goes by base letters, with breathings and accents aside, and card 9 reads
			// null: λόγος was deleted and the inserted empty card holds no word.
			Assert.Equal(new[] { "ἀγαθός", "ἄνθρωπος", "βίβλος", "ἡμέρα", "θάλασσα", "θεός", "οἰκία", "οἶκος", "ὕδωρ", null },
				new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }.Select(number => Card(glossary1.mobjGlossary, number)));
		}
	}
}
