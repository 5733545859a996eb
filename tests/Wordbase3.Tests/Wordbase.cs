using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Wordbase3.Tests
{
	// Drives the program's own forms and controls as a user would, behind the trial check
	static class Wordbase
	{
		/// <summary>
		/// Instance only, so static members are not found.
		/// </summary>
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		// The main window as Main creates it, shown without its Load handler (the trial check)
		public static formMain Start()
		{
			formMain form = new formMain();
			// A delegate with the same target and method equals the subscribed one, so -= removes
			// it. This must precede Show, which raises Load.
			form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "formMain_Load");
			form.Show();
			return form;
		}

		public static T Get<T>(object target, string field)
		{
			// Private fields declared in a base class are not found. A missing name throws
			// NullReferenceException.
			return (T)target.GetType().GetField(field, All).GetValue(target);
		}

		public static void Set(object target, string field, object value)
		{
			target.GetType().GetField(field, All).SetValue(target, value);
		}

		public static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, All).Invoke(target, args);
		}

		// Clicks a toolbar button of a glossary or the notepad
		public static void Click(UserControl control, string button)
		{
			Call(control, "toolBar1_ButtonClick", null, new ToolBarButtonClickEventArgs(Get<ToolBarButton>(control, button)));
		}

		// Sends each character to the box as a typed key (WM_CHAR)
		public static void Type(Control box, string keys)
		{
			foreach (char key in keys)
			{
				// Invoking the protected virtual WndProc through its MethodInfo runs the box's own
				// override.
				typeof(Control).GetMethod("WndProc", All).Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });
			}
		}

		// Runs the action, answering each dialog it opens (after fill) and keeping their texts
		public static List<string> Answer(DialogResult answer, Action action, Action<Form> fill = null)
		{
			List<string> texts = new List<string>();
			// A Windows Forms timer ticks on this thread's message loop, which a modal dialog
			// keeps running. The action must therefore open its dialogs modally on this thread.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// The forms are copied first, because answering one closes it and changes
				// OpenForms.
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					// This skips a form that is already answered but not yet closed, so its text
					// is not kept twice.
					if (form.Modal && form.DialogResult == DialogResult.None)
					{
						FieldInfo text = form.GetType().GetField("msgbox_text", All);
						texts.Add(text != null ? (string)text.GetValue(form) : form.Text);
						if (text == null && fill != null)
						{
							fill(form);
						}
						form.DialogResult = answer;
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				// Disposing stops the timer, so dialogs opened later are no longer answered.
				timer.Dispose();
			}
			return texts;
		}

		// Types the file name into a file dialog and presses its Open or Save button
		public static Action<Form> Choose(string fileName)
		{
			return dialog =>
			{
				// This takes the second ComboBox among the dialog's direct controls as the file
				// name box. It throws if there are fewer than two.
				dialog.Controls.OfType<ComboBox>().ElementAt(1).Text = fileName;
				((Button)dialog.AcceptButton).PerformClick();
			};
		}

		public static string TempFile(string extension, string text, Encoding encoding)
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
			File.WriteAllText(path, text, encoding);
			return path;
		}
	}
}
