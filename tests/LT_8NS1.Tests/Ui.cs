// Test helpers: reach the program's own controls as a user would, and answer its dialogs
// by pressing the dialog's own buttons from a timer that runs inside the dialog's message loop.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LT_8NS1.Tests
{
	static class Ui
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
		static readonly List<string> messages = new List<string>();
		static readonly HashSet<Form> seen = new HashSet<Form>();   // message boxes whose text is kept
		static readonly HashSet<Form> busy = new HashSet<Form>();   // dialogs whose answer has not yet returned
		static Timer timer;
		static Thread timerThread;
		static Form waiting;
		static DateTime waitSince = DateTime.Now;
		static Exception failed;   // thrown by an answer; rethrown to the test by its next call of Ui

		public static T Field<T>(object o, string name)
		{
			Check();
			return (T)o.GetType().GetField(name, All).GetValue(o);
		}

		public static object Call(object o, string name, params object[] args)
		{
			Check();
			return o.GetType().GetMethod(name, All).Invoke(o, args);
		}

		// Calls the program's RegistryCon (internal) method by name and argument types.
		public static object Reg(string method, params object[] args)
		{
			Check();
			Type reg = typeof(LT_8NS1Parent).Assembly.GetType("LT_8NS1.RegistryCon");
			return reg.GetMethod(method, Array.ConvertAll(args, a => a.GetType())).Invoke(null, args);
		}

		// Clicks a menu item or toolbar button of a form.
		public static void Click(Form f, string item)
		{
			Watch();
			Field<ToolStripItem>(f, item).PerformClick();
			Check();
		}

		// Presses a button of a dialog.
		public static void Press(Form f, string button)
		{
			Watch();
			Field<Button>(f, button).PerformClick();
			Check();
		}

		// Runs the message loop until done or ms have passed; whether done.
		public static bool Until(Func<bool> done, int ms)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (!done() && DateTime.Now < end) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Check();
			return done();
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

		// Answers the next file dialog (under Mono a DialogForm whose owner is the FileDialog)
		// with path, of file type itype if given, and its Open/Save button.
		public static void AnswerFile(string path, int itype = -1)
		{
			Answer(f => f.GetType().Name == "DialogForm", f => {
				object fd = Field<object>(f, "owner");
				Func<string, object> get = n => typeof(FileDialog).GetField(n, All).GetValue(fd);
				if (itype >= 0) ((ComboBox)get("fileTypeComboBox")).SelectedIndex = itype;
				((ComboBox)get("fileNameComboBox")).Text = path;
				((Button)get("openSaveButton")).PerformClick();
			});
		}

		// The texts of the message boxes seen since the last call.
		public static List<string> Messages()
		{
			Check();
			List<string> l = new List<string>(messages);
			messages.Clear();
			return l;
		}

		// Drops the answers a test left queued.
		public static void Forget()
		{
			answers.Clear();
			Check();
		}

		// Answers the next modal form that match accepts with act.
		public static void Answer(Func<Form, bool> match, Action<Form> act)
		{
			Check();
			answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, act));
			waitSince = DateTime.Now;
			Watch();
		}

		// Keeps the timer running in this thread's message loops (a timer ticks only in the thread
		// that started it), so that even a dialog nobody answers is closed.
		static void Watch()
		{
			if (timer != null && timerThread == Thread.CurrentThread) return;
			if (timer != null) timer.Dispose();
			timer = new Timer();
			timer.Interval = 50;
			timer.Tick += Tick;
			timerThread = Thread.CurrentThread;
			timer.Start();
		}

		static void Check()
		{
			Exception e = failed;
			failed = null;
			if (e != null) ExceptionDispatchInfo.Capture(e).Throw();
		}

		static void Tick(object sender, EventArgs e)
		{
			List<Form> open = new List<Form>();
			foreach (Form f in Application.OpenForms)
				if (f.Visible && f.Modal) open.Add(f);
			seen.RemoveWhere(f => !open.Contains(f));
			if (open.Count == 0) return;
			Form top = open[open.Count - 1];
			if (top != waiting) {
				waiting = top;
				waitSince = DateTime.Now;
			}
			foreach (Form f in open) {
				bool match = answers.Count > 0 && !busy.Contains(f) && answers.Peek().Key(f);
				if (f.GetType().Name == "MessageBoxForm" && seen.Add(f)) {   // its text once (an answered one once until read)
					string txt = (string)f.GetType().GetField("msgbox_text", All).GetValue(f);
					if (!match || !messages.Contains(txt)) messages.Add(txt);
				}
				if (match) {
					// The answer runs after this tick, as the timer does not tick again while a tick runs:
					// the dialogs the answer opens are answered in turn.
					Action<Form> act = answers.Dequeue().Value;
					busy.Add(f);
					waitSince = DateTime.Now;
					f.BeginInvoke((Action)(() => Run(f, act)));
					return;
				}
			}
			if ((DateTime.Now - waitSince).TotalSeconds > 10) {   // nobody answers it: close it so the test ends
				waitSince = DateTime.Now;
				top.Close();
			}
		}

		// An exception would be lost in BeginInvoke: it is kept for the test, and the dialog closed.
		static void Run(Form f, Action<Form> act)
		{
			try {
				act(f);
			} catch (Exception e) {
				if (failed == null) failed = e;
				if (!f.IsDisposed) f.Close();
			} finally {
				busy.Remove(f);
			}
		}
	}
}
