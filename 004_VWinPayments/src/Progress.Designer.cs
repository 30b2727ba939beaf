namespace VWinPayments
{
	partial class Progress
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.messageList = new System.Windows.Forms.ListBox();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// messageList
			// 
			this.messageList.FormattingEnabled = true;
			this.messageList.HorizontalScrollbar = true;
			this.messageList.Location = new System.Drawing.Point(12, 12);
			this.messageList.Name = "messageList";
			this.messageList.Size = new System.Drawing.Size(400, 173);
			this.messageList.TabIndex = 0;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 195);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(400, 20);
			this.progressBar.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(337, 225);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// Progress
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(424, 285);
			this.ControlBox = false;
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.messageList);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Progress";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Card Payment";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListBox messageList;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button okButton;
	}
}
