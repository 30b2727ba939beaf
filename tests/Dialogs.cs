/*
 * A background thread answers message boxes on any thread: every 50 ms it scans the open forms for
 * the message box's internal form type, records each new box's text and posts the chosen answer to
 * it. Dispose stops and joins that thread, so tests wrap their work in a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Vista.Tests
{
	/// <summary>
	/// Answers, as a user would, every message box shown while it lives, on whatever thread shows it,
	/// and keeps the texts that they showed.
	/// </summary>
	public sealed class Dialogs : IDisposable
	{
		private static readonly Type boxType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
		private static readonly FieldInfo boxText = boxType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

		private readonly DialogResult answer;
		private readonly List<string> texts = new List<string>();
		private readonly Thread watcher;
		private volatile bool done;

		public Dialogs(DialogResult answer = DialogResult.OK)
		{
			this.answer = answer;
			watcher = new Thread(Watch) { IsBackground = true };
			watcher.Start();
		}

		public string[] Texts { get { lock (texts) return texts.ToArray(); } }

		private void Watch()
		{
			var answered = new HashSet<Form>();
			while (!done)
			{
				Form[] forms;
				// Another thread opening or closing a form while the list is enumerated throws
				// here; the scan is simply retried.
				try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
				catch (InvalidOperationException) { continue; }
				// The HashSet makes each box be recorded and answered once, and BeginInvoke needs
				// a created handle.
				foreach (Form box in forms.Where(f => boxType.IsInstanceOfType(f) && f.IsHandleCreated && answered.Add(f)))
				{
					lock (texts) texts.Add((string)boxText.GetValue(box));
					box.BeginInvoke((Action)(() => box.DialogResult = answer));
				}
				Thread.Sleep(50);
			}
		}

		public void Dispose()
		{
			done = true;
			watcher.Join();
		}
	}
}
