using System;
using System.Threading;
using System.Windows.Forms;

namespace VWinPayments
{
	/// <summary>
	/// Shows the steps of a card request while it runs: a line for each message, a bar that
	/// advances by each step and a button that closes the window after an error has been read.
	/// The request runs on the window's thread, so each change repaints the window at once.
	/// </summary>
	public partial class Progress : Form
	{
		private bool errorRead;

		public Progress()
		{
			InitializeComponent();
		}

		public void UpdateMessage(string message)
		{
			messageList.Items.Add(message);
			messageList.TopIndex = messageList.Items.Count - 1;
			Application.DoEvents();
		}

		public void UpdateProgress(int step)
		{
			progressBar.Increment(step);
			Application.DoEvents();
		}

		public void ChangeProgressStyle(ProgressBarStyle style)
		{
			progressBar.Style = style;
			Application.DoEvents();
		}

		/// <summary>
		/// Enables the button and keeps the window open until the user presses it or closes the
		/// window.
		/// </summary>
		public void WaitForErrorRead()
		{
			errorRead = false;
			okButton.Enabled = true;
			okButton.Focus();
			while (!errorRead && Visible)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			errorRead = true;
		}
	}
}
