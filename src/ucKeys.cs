using System;
using System.Drawing;
using System.Windows.Forms;

namespace Wordbase3
{
	/// <summary>
	/// Shows the keyboard layout that clsGreekTextBox types with: every letter key
	/// with its Latin key in the corner and the Greek letter it gives
	/// </summary>
	public class ucKeys : System.Windows.Forms.UserControl
	{
		public ucKeys()
		{
			DisplayKeys();
		}

		// This property sets the font of the Greek letters
		public string MyFont
		{
			set
			{
				// The cast to Label holds only while DisplayKeys adds nothing but Labels directly
				// to this control; any other child type would throw here.
				foreach (Label lblKey in this.Controls)
				{
					lblKey.Font = new System.Drawing.Font(value, 12F);
				}
			}
		}

		private void DisplayKeys()
		{
			string[] saRows = new string[] {"qwertyuiop", "asdfghjkl", "zxcvbnm"};
			clsGreekTextBox objParser = new clsGreekTextBox();

			for (int liRow = 0; liRow < saRows.Length; liRow++)
			{
				for (int liIndex = 0; liIndex < saRows[liRow].Length; liIndex++)
				{
					char lcLatin = saRows[liRow][liIndex];
					Label lblKey = new Label();
					lblKey.Name = "lblKey" + lcLatin.ToString();
					lblKey.BackColor = Color.White;
					lblKey.BorderStyle = BorderStyle.FixedSingle;
					lblKey.TextAlign = ContentAlignment.MiddleCenter;
					lblKey.Size = new Size(48, 48);
					// Each row shifts 24 px right of the one above and keys sit 56 px apart (48
					// wide plus an 8 px gap); for example row 1, key 2 lands at x = 24 + 24 + 112
					// = 160, y = 96.
					lblKey.Location = new Point(24 + liRow * 24 + liIndex * 56, 40 + liRow * 56);
					lblKey.Font = new System.Drawing.Font("Gentium", 12F);
					// The Greek letter comes from the same mapping the text box uses, so the
					// picture always matches what typing gives.
					lblKey.Text = ((char)objParser.ParseToGreek(lcLatin)).ToString();

					Label lblLatin = new Label();
					lblLatin.Location = new Point(1, 1);
					lblLatin.Size = new Size(16, 16);
					lblLatin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
					lblLatin.Text = lcLatin.ToString();
					lblKey.Controls.Add(lblLatin);

					this.Controls.Add(lblKey);
				}
			}
			// The parser only supplies the mapping and is released once every key is built.
			objParser.Dispose();
		}
	}
}
