// Test helpers: reach the program's own controls as a user would, and answer its dialogs
// by pressing the dialog's own buttons from a timer that runs inside the dialog's message loop.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LT_8NS1.Tests
{
	static class Ui
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
		static readonly List<string> messages = new List<string>();
		static Timer timer;
		static DateTime waitSince = DateTime.Now;

		public static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, All).GetValue(o);
		}

		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, All).Invoke(o, args);
		}

		// Clicks a menu item or toolbar button of a form.
		public static void Click(Form f, string item)
		{
			Field<ToolStripItem>(f, item).PerformClick();
		}

		// Presses a button of a dialog.
		public static void Press(Form f, string button)
		{
			Field<Button>(f, button).PerformClick();
		}

		// Answers the next dialog of type T with act.
		public static void Answer<T>(Action<T> act) where T : Form
		{
			Answer(f => f is T, f => act((T)f));
		}

		// Answers the next message box by closing it; its text is kept in Messages.
		public static void AnswerMessage()
		{
			Answer(f => f.GetType().Name == "MessageBoxForm", f => f.Close());
		}

		// The texts of the message boxes seen since the last call.
		public static List<string> Messages()
		{
			List<string> l = new List<string>(messages);
			messages.Clear();
			return l;
		}

		static void Answer(Func<Form, bool> match, Action<Form> act)
		{
			answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, act));
			if (timer == null) {
				timer = new Timer();
				timer.Interval = 50;
				timer.Tick += Tick;
			}
			waitSince = DateTime.Now;
			timer.Start();
		}

		static void Tick(object sender, EventArgs e)
		{
			foreach (Form f in new List<Form>(CollectionOf(Application.OpenForms))) {
				if (!f.Visible || !f.Modal) continue;
				if (f.GetType().Name == "MessageBoxForm") {
					string txt = (string)f.GetType().GetField("msgbox_text", All).GetValue(f);
					if (!messages.Contains(txt) || answers.Count == 0 || !answers.Peek().Key(f)) messages.Add(txt);
				}
				if (answers.Count > 0 && answers.Peek().Key(f)) {
					waitSince = DateTime.Now;
					answers.Dequeue().Value(f);
					if (answers.Count == 0) timer.Stop();
					return;
				}
				if ((DateTime.Now - waitSince).TotalSeconds > 10) {   // nobody answers it: close it so the test ends
					waitSince = DateTime.Now;
					f.Close();
					return;
				}
			}
		}

		static IEnumerable<Form> CollectionOf(FormCollection fc)
		{
			foreach (Form f in fc) yield return f;
		}
	}
}
