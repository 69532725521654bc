// Stand-in for the dialogs of the maker's licence service, which can't be had here.
// License takes a key and always refuses it; LicensePrompt says that a feature needs a licence.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MzServer.Forms
{
    public class License : Form
    {
        private readonly TextBox txtKey = new TextBox();

        public License(int contactTimeout, string appName, string promotion)
        {
            Text = appName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 80);
            Controls.Add(new Label { Text = "Licence key:", Location = new Point(10, 14), AutoSize = true });
            txtKey.SetBounds(90, 10, 260, 21);
            Controls.Add(txtKey);
            Button btnActivate = new Button { Text = "Activate", Location = new Point(275, 45) };
            btnActivate.Click += btnActivate_Click;
            Controls.Add(btnActivate);
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            MessageBox.Show("The licence key was refused.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public class LicensePrompt : Form
    {
        public LicensePrompt(string feature, int contactTimeout, string appName, string promotion)
        {
            Text = appName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 80);
            Controls.Add(new Label { Text = feature + ": this feature needs a licence.", Location = new Point(10, 14), AutoSize = true });
            Button btnOk = new Button { Text = "OK", Location = new Point(275, 45), DialogResult = DialogResult.OK };
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }
    }
}
