/*
 * Exercises the notepad, the menu items that set the default dictionary and the font, the keyboard
 * layout panel, the About box, exit and the version check of the main window. Because these menu
 * items write Wordbase3.exe.config to the current directory, each test runs in a fresh temporary
 * directory made current. Dispose restores the previous directory and closes the window. Dialogs
 * are answered by Answer, which also collects their texts for the assertions, and Choose fills in
 * the file dialogs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Wordbase3.Tests.Wordbase;

namespace Wordbase3.Tests
{
	// The notepad, the menus and the keyboard panel of the main window
	public class WindowTests : IDisposable
	{
		readonly formMain main = Start();
		readonly ucGlossary glossary1;
		/// <summary>
		/// Captured before the constructor changes the current directory; Dispose restores it, and
		/// the version check finds its script relative to it.
		/// </summary>
		readonly string directory = Environment.CurrentDirectory;
		/// <summary>
		/// A new GUID for each test keeps the config files of different tests apart.
		/// </summary>
		readonly string temporary = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

		public WindowTests()
		{
			glossary1 = Get<ucGlossary>(main, "ucGlossary1");
			// Tools write Wordbase3.exe.config where the program runs
			Directory.CreateDirectory(temporary);
			Environment.CurrentDirectory = temporary;
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = directory;
			main.Dispose();
		}

		static string Config()
		{
			return File.ReadAllText("Wordbase3.exe.config");
		}

		[Fact]
		public void TheNotepadOpensATextAndAsksBeforeItsChangesAreLost()
		{
			WordBase3.ucNotepad notepad = Get<WordBase3.ucNotepad>(main, "ucNotepad1");
			clsGreekTextBox text = Get<clsGreekTextBox>(notepad, "textNotepad");
			// The file is loaded into the box; SaveCurrent then returns true, as unchanged text
			// needs no question.
			Assert.True((bool)Call(notepad, "OpenSpecifiedFile", TempFile(".txt", "ὁ λόγος", Encoding.UTF8)));
			Assert.Equal("ὁ λόγος", text.Text);
			Assert.True(notepad.SaveCurrent());

			text.Select(text.TextLength, 0);
			// Enter followed by x adds a second line and marks the text changed.
			Type(text, "\rx");
			Assert.Equal(2, text.Lines.Length);
			bool closed = true;
			// closed starts true, so the assertion proves that Cancel made SaveCurrent return
			// false and keep the changed text.
			Assert.Equal(new[] { "The current notepad text has been changed!\nDo you want to save it?" }, Answer(DialogResult.Cancel, () => closed = notepad.SaveCurrent()));
			Assert.False(closed);
			// Answering No discards the changes, so New empties the box and names it
			// NewDocument.txt.
			Answer(DialogResult.No, () => Click(notepad, "toolBarNew"));
			Assert.Equal("", text.Text);
			Assert.Equal("Document: NewDocument.txt", Get<Label>(notepad, "lblNotepad").Text);
		}

		[Fact]
		public void TheNotepadSavesAndOpensATextFileWhateverTheCaseOfItsExtensionAndSaysWhenItCannot()
		{
			WordBase3.ucNotepad notepad = Get<WordBase3.ucNotepad>(main, "ucNotepad1");
			clsGreekTextBox text = Get<clsGreekTextBox>(notepad, "textNotepad");
			text.Text = "ὁ λόγος";
			// The first path lies in a folder that does not exist, so the Save As dialog is
			// followed by a failure message; both texts are collected in order.
			Assert.Equal(new[] { "Save As", "Could not save!" }, Answer(DialogResult.OK, () => Click(notepad, "toolBarSave"), Choose(Path.Combine(temporary, "missing", "notes.txt"))));
			// An upper-case name checks that the case of the extension does not stop saving or
			// opening.
			string saved = Path.Combine(temporary, "NOTES.TXT");
			Answer(DialogResult.OK, () => Click(notepad, "toolBarSave"), Choose(saved));
			Assert.Equal("ὁ λόγος", File.ReadAllText(saved));

			Click(notepad, "toolBarNew");
			Answer(DialogResult.OK, () => Click(notepad, "toolBarOpen"), Choose(saved));
			Assert.Equal("ὁ λόγος", text.Text);
			Assert.Equal(new[] { "Could not open!" }, Answer(DialogResult.OK, () => Assert.False((bool)Call(notepad, "OpenSpecifiedFile", Path.Combine(temporary, "missing.txt")))));
		}

		[Fact]
		public void OnlyASavedGlossaryBecomesTheDefaultDictionary()
		{
			// A new glossary has no file on disc, so the menu item refuses it and writes no
			// config.
			Click(glossary1, "toolBarNew");
			Assert.Equal(new[] { "Only glossaries saved on the disc can be used!" }, Answer(DialogResult.OK, () => Call(main, "menuItem6_Click", null, EventArgs.Empty)));
			Assert.False(File.Exists("Wordbase3.exe.config"));

			string saved = Path.Combine(temporary, "Mine.wbg");
			// Once the glossary is saved, the same menu item writes its full path under the
			// Dictionary key.
			Assert.True(glossary1.mobjGlossary.SaveFile(saved));
			Call(main, "menuItem6_Click", null, EventArgs.Empty);
			Assert.Contains("<add key=\"Dictionary\" value=\"" + saved + "\"/>", Config());
		}

		[Fact]
		public void TheChosenFontGoesToEveryControlAndTheConfig()
		{
			// msFont is set directly; the dialog the menu item opens is answered OK, and the font
			// then reaches the glossary, the trial, the keys and the config.
			Set(main, "msFont", "DejaVu Serif");
			Answer(DialogResult.OK, () => Call(main, "menuItem10_Click", null, EventArgs.Empty));
			Assert.Contains("<add key=\"Font\" value=\"DejaVu Serif\"/>", Config());
			Assert.Equal("DejaVu Serif", Get<TextBox>(glossary1, "textGreek").Font.Name);
			Assert.Equal("DejaVu Serif", Get<TextBox>(Get<ucTrial>(main, "ucTrial1"), "txtAnswer").Font.Name);
			Assert.Equal("DejaVu Serif", Get<ucKeys>(main, "ucKeys1").Controls[0].Font.Name);
		}

		[Fact]
		public void TheKeyboardLayoutShowsTheGreekLetterOfEveryKeyUntilClosed()
		{
			Call(main, "linkLabel1_LinkClicked", null, new LinkLabelLinkClickedEventArgs(null));
			Assert.True(Get<Panel>(main, "pnlKeyBoardLayout").Visible);
			Assert.False(Get<Panel>(main, "pnlGlossary").Visible);

			Control[] keys = Get<ucKeys>(main, "ucKeys1").Controls.Cast<Control>().ToArray();
			clsGreekTextBox parser = new clsGreekTextBox();
			// There are 26 keys, each showing ParseToGreek of the Latin letter on its inner label;
			// for example w gives ς.
			Assert.Equal(26, keys.Length);
			Assert.All(keys, key => Assert.Equal(((char)parser.ParseToGreek(key.Controls[0].Text[0])).ToString(), key.Text));
			Assert.Equal("ς", keys.Single(key => key.Controls[0].Text == "w").Text);

			Call(main, "btnCloseKeyboard_Click", null, EventArgs.Empty);
			Assert.True(Get<Panel>(main, "pnlGlossary").Visible);
		}

		[Fact]
		public void AboutNamesTheProgramAndItsVersion()
		{
			using (frmAbout about = new frmAbout())
			{
				Assert.Equal("Wordbase 3 3.0.0.0", Get<Label>(about, "lblProduct").Text);
			}
		}

		[Fact]
		public void ExitAsksToSaveAChangedGlossaryAndCancelStays()
		{
			// Marking glossary 1 changed makes exit ask; Cancel must keep the window open.
			glossary1.mobjGlossary.GlossaryChanged = true;
			Assert.Equal(new[] { "Glossary 1 has been changed!\nDo you want to save it?" }, Answer(DialogResult.Cancel, () => Call(main, "menuItem9_Click", null, EventArgs.Empty)));
			Assert.True(main.Visible);
		}

		[Fact]
		public void TheVersionCheckOffersTheHomepageWhenTheServerNamesANewerVersion()
		{
			string offer = "A new version has been released! Do you want to go\nto the homepage and download the new version?";
			// As text, 10.0.0 would sort below 3.0.0, so the offer for it shows that the version
			// parts are compared as numbers.
			Assert.Equal(new[] { offer }, CheckForANewVersion("3.1.0"));
			Assert.Equal(new[] { offer }, CheckForANewVersion("10.0.0"));
		}

		// Runs the version check against the update-server stand-in naming the newest version
		List<string> CheckForANewVersion(string newest)
		{
			// Port 0 lets the system pick a free port; the listener is stopped so the server
			// process can bind that port.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			string stub = Path.Combine(directory, "../../../../../stubs/update_server.py");
			using (Process server = Process.Start(new ProcessStartInfo("python3", "\"" + stub + "\" " + newest + " " + port) { UseShellExecute = false }))
			{
				try
				{
					// Polls every 100 ms, at most 50 times, until the server accepts connections.
					for (int tries = 0; !Listening(port) && tries < 50; tries++)
					{
						Thread.Sleep(100);
					}
					// The system proxy is read again after http_proxy points at the local server,
					// so the program's web request goes there.
					Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
					WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
					// UseCounter runs the check; No declines the homepage, and the texts of the
					// dialogs shown are returned.
					return Answer(DialogResult.No, () => Call(main, "UseCounter"));
				}
				finally
				{
					// Placed in finally, so the server ends even when the check throws.
					server.Kill();
				}
			}
		}

		/// <summary>
		/// Tries one connection; a refused connection raises SocketException and reports false.
		/// </summary>
		static bool Listening(int port)
		{
			try
			{
				new TcpClient("127.0.0.1", port).Close();
				return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}
	}
}
