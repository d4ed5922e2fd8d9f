/*
 * A fixed-size window that shows the progress of installing updates and, on failure, shows the
 * error with Retry and Close buttons. The constructor builds the controls and then an Updater,
 * which is given this form and the launch arguments. Installing starts when the form is first
 * shown. Init, ShowProgressMessage, StepProgress and ReportError are the form's public ways to
 * report progress and errors. Retry hides the error controls and calls InstallUpdates again.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo ("Tests")]

namespace WindowsUpdater
{
	class ProgressForm: Form
	{
		Updater updater;
		Label titleLabel;
		Label messageLabel;
		ProgressBar progressBar;
		TextBox detailsBox;
		Button retryButton;
		Button closeButton;

		public ProgressForm (string mdPath, int mdpid, string indexFile, string logFile, string pipeName)
		{
			Text = "Installing Updates";
			ClientSize = new Size (460, 300);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;

			var header = new PictureBox { Image = Properties.Resources.XamarinStudio, Dock = DockStyle.Top, Height = 60, SizeMode = PictureBoxSizeMode.StretchImage };
			titleLabel = new Label { Name = "titleLabel", Location = new Point (12, 68), Size = new Size (436, 20), Font = new Font (Font, FontStyle.Bold) };
			messageLabel = new Label { Name = "messageLabel", Location = new Point (12, 88), Size = new Size (436, 24) };
			progressBar = new ProgressBar { Name = "progressBar", Location = new Point (12, 116), Size = new Size (436, 20) };
			detailsBox = new TextBox { Name = "detailsBox", Location = new Point (12, 144), Size = new Size (436, 110), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Visible = false };
			retryButton = new Button { Name = "retryButton", Text = "Retry", Location = new Point (292, 264), Visible = false };
			closeButton = new Button { Name = "closeButton", Text = "Close", Location = new Point (373, 264), Visible = false };
			retryButton.Click += delegate { RetryInstall (); };
			closeButton.Click += delegate { Close (); };
			Controls.AddRange (new Control [] { header, titleLabel, messageLabel, progressBar, detailsBox, retryButton, closeButton });

			updater = new Updater (this, mdPath, mdpid, indexFile, logFile, pipeName);
			// Installing waits for Shown, so it starts only once the window is on screen.
			Shown += delegate { updater.InstallUpdates (); };
		}

		public void Init (int updateCount, int totalSteps)
		{
			progressBar.Minimum = 0;
			// The maximum is at least 1, so the bar has a range even with no steps: Init(0, 0)
			// gives Maximum 1.
			progressBar.Maximum = Math.Max (totalSteps, 1);
			progressBar.Value = 0;
			ShowProgressMessage ("Installing " + updateCount + " update(s)");
		}

		public void ShowProgressMessage (string message)
		{
			messageLabel.Text = message;
		}

		public void StepProgress (int amount)
		{
			// Value is capped at Maximum because a larger Value throws; e.g. Value 9, Maximum 10
			// and a step of 3 give 10.
			progressBar.Value = Math.Min (progressBar.Value + amount, progressBar.Maximum);
		}

		public void ReportError (string title, string message, string details)
		{
			titleLabel.Text = title;
			messageLabel.Text = message;
			detailsBox.Text = details;
			// The chained assignment shows the details box and both buttons together.
			detailsBox.Visible = retryButton.Visible = closeButton.Visible = true;
		}

		void RetryInstall ()
		{
			detailsBox.Visible = retryButton.Visible = closeButton.Visible = false;
			// Only the error title is cleared; the message stays until the next progress message
			// replaces it.
			titleLabel.Text = "";
			updater.InstallUpdates ();
		}
	}
}
