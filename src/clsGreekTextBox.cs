using System;
using System.Windows.Forms;

namespace Wordbase3
{
	/// <summary>
	/// Text box that types Greek letters from the Latin keys and tells its owner
	/// when it has been changed and left, or when Enter has been pressed
	/// </summary>
	public class clsGreekTextBox : System.Windows.Forms.TextBox
	{
		public delegate void GreekTextBoxEvents();

		// Raised when the box loses focus after the user has changed its text
		public event GreekTextBoxEvents SaveMePlease;

		// Raised when the user presses Enter
		public event GreekTextBoxEvents EnterKeyStroke;

		// The letter keys of the Greek keyboard and the letters they give
		private const string msLatinKeys = "abcdefghijklmnoprstuvwxyzABCDEFGHIJKLMNOPRSTUVWXYZ";
		/// <summary>
		/// These letters pair by position with msLatinKeys, so both strings must keep the same
		/// length and order. q has no entry and passes through, and W gives Σ.
		/// </summary>
		private const string msGreekKeys = "αβψδεφγηιξκλμνοπρστθωςχυζΑΒΨΔΕΦΓΗΙΞΚΛΜΝΟΠΡΣΤΘΩΣΧΥΖ";

		private bool mbGreek;

		public bool Greek
		{
			get
			{
				return this.mbGreek;
			}
			set
			{
				this.mbGreek = value;
			}
		}

		// Returns the Greek letter for a Latin letter key, every other character unchanged
		public int ParseToGreek(int iIn)
		{
			int iIndex = msLatinKeys.IndexOf((char)iIn);
			if (iIndex == -1)
			{
				return iIn;
			}
			return msGreekKeys[iIndex];
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Return)
			{
				if (this.EnterKeyStroke != null)
				{
					this.EnterKeyStroke();
				}
				// The Enter only goes into a box that accepts it (the notepad)
				e.Handled = !this.AcceptsReturn;
			}
			else if (this.mbGreek && this.ParseToGreek(e.KeyChar) != e.KeyChar)
			{
				// This replaces any selection with the Greek letter. Handled stops the Latin key
				// from going in as well.
				this.SelectedText = ((char)this.ParseToGreek(e.KeyChar)).ToString();
				// Modified is set here so that leaving the box still raises SaveMePlease.
				this.Modified = true;
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			if (this.Modified)
			{
				// Modified is cleared before raising, so one edit raises SaveMePlease only once.
				this.Modified = false;
				if (this.SaveMePlease != null)
				{
					this.SaveMePlease();
				}
			}
			base.OnLostFocus(e);
		}
	}
}
