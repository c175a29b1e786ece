using System.Windows.Forms;

namespace renriTia {
	/// <summary>
	/// Where the settings dialog was opened from.
	/// </summary>
	enum launchFrom {
		outlook
	}

	/// <summary>
	/// The add-in's settings dialog: its logo and an OK button that closes it.
	/// </summary>
	class SettingsForm : Form {
		readonly launchFrom launchedFrom;

		public SettingsForm(launchFrom from) {
			launchedFrom = from;
			Text = "dorbeLix Settings";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;

			var logo = new PictureBox { Image = cyviNex.Properties.Resources.dorbeLixLogo, SizeMode = PictureBoxSizeMode.AutoSize, Left = 12, Top = 12 };
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 12, Top = logo.Bottom + 12 };
			Controls.Add(logo);
			Controls.Add(ok);
			AcceptButton = ok;
			ClientSize = new System.Drawing.Size(ok.Right + 12, ok.Bottom + 12);
		}
	}
}
