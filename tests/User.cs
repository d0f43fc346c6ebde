using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace _3dsMiiEditor.Tests
{
	/// <summary>
	/// Plays the user for the windows that a step opens. A message box with only OK is closed by
	/// itself; every other window takes the next answer in turn: for a question, the button to
	/// press ("Yes" or "No"); for a file dialog, the path to type (null cancels); for any other
	/// form, what to do with it. The texts of the message boxes are returned in order.
	/// </summary>
	internal static class User
	{
		public static List<string> Run(Action step, params object[] answers)
		{
			List<string> messages = new List<string>();
			Queue<object> queue = new Queue<object>(answers);
			HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			Exception failure = null;
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToList())
				{
					Button[] buttons = All(f).OfType<Button>().ToArray();
					bool message = f.GetType().Name == "MessageBoxForm";
					if (message)
						messages.Add((string)Get(f, "msgbox_text"));
					object answer = message && buttons.Length == 1 ? "OK" : queue.Count > 0 ? queue.Dequeue() : "unexpected";
					Form form = f;
					// Acting from the message loop, not from the tick, lets a window that the
					// answer opens get its own answer.
					f.BeginInvoke((MethodInvoker)delegate
					{
						try
						{
							Answer(form, buttons, answer);
						}
						catch (Exception e)
						{
							failure = failure ?? e;
							form.Close();
						}
					});
				}
			};
			timer.Start();
			try
			{
				step();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			if (failure != null)
				throw new InvalidOperationException("a window was answered wrongly", failure);
			Assert.Empty(queue);
			return messages;
		}

		private static void Answer(Form form, Button[] buttons, object answer)
		{
			if ("unexpected".Equals(answer))
				throw new InvalidOperationException("no answer left for the window " + form.Text);
			if (answer is Action<Form>)
			{
				((Action<Form>)answer)(form);
			}
			else if (form.GetType().Name == "MessageBoxForm")
			{
				buttons.Single(b => b.Text == (string)answer).PerformClick();
			}
			else if (answer == null)
			{
				buttons.Single(b => b.Text == "Cancel").PerformClick();
			}
			else
			{
				All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = (string)answer;
				buttons.Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
			}
		}

		private static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in All(c))
					yield return d;
			}
		}

		/// <summary>A private field of the program, as the forms hold it.</summary>
		public static object Get(object owner, string field)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return f.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, field);
		}

		public static T Get<T>(object owner, string field)
		{
			return (T)Get(owner, field);
		}

		public static void Click(object owner, string button)
		{
			Get<Button>(owner, button).PerformClick();
		}

		public static string TempFile(string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), "3dsMiiEditor.Tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return Path.Combine(dir, name);
		}
	}
}
