/*
 * A fixed dialog that says a restart is needed to finish installing the update. Its single OK
 * button closes it with DialogResult.OK, and AcceptButton lets Enter press it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsUpdater
{
	class RestartDialog: Form
	{
		public RestartDialog ()
		{
			Text = "Restart Required";
			ClientSize = new Size (360, 110);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			var icon = new PictureBox { Image = Properties.Resources.install1, Location = new Point (12, 12), Size = new Size (48, 48), SizeMode = PictureBoxSizeMode.Zoom };
			var label = new Label { Text = "Your computer must be restarted to finish installing the update.", Location = new Point (72, 12), Size = new Size (276, 48) };
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point (273, 76) };
			Controls.AddRange (new Control [] { icon, label, ok });
			AcceptButton = ok;
		}
	}
}
