/*
 * A settings dialog that shows three delay values and a search page count from ConfigIni, checks
 * the user's edits and writes them back. Setting_Load fills the text boxes when the form loads.
 * btnSave_Click checks the page count, then a license limit, then each delay, and writes to
 * ConfigIni only once every check passes. Cancel closes the form without writing anything.
 */
using MzServer;
using MzServer.Forms;
using MzServer.Method;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATEREX
{
	/// <summary>
	/// Plain holder of a URL string and an HTML string, with no validation on either property.
	/// </summary>
	public class WebBroClass
	{
		private string webUrl;

		private string innerHtml;

		public string WebUrl
		{
			get
			{
				return webUrl;
			}
			set
			{
				webUrl = value;
			}
		}

		public string InneHtml
		{
			get
			{
				return innerHtml;
			}
			set
			{
				innerHtml = value;
			}
		}
	}

	public class Setting : System.Windows.Forms.Form
	{
		private IContainer components;

		private System.Windows.Forms.TextBox txtTaobaoDelay;

		private System.Windows.Forms.Label lblTip;

		private System.Windows.Forms.TextBox txtTmallDelay;

		private System.Windows.Forms.TextBox txtAlibabaDelay;

		private System.Windows.Forms.GroupBox groupBox;

		private System.Windows.Forms.Button btnSave;

		private System.Windows.Forms.Button btnCancel;

		private System.Windows.Forms.TextBox txtSearchPage;

		public Setting()
		{
			InitializeComponent();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Accepts whole numbers 1 through 100 inclusive. On rejection nothing is saved and the
			// text is selected for retyping.
			if (!int.TryParse(txtSearchPage.Text, out int searchPage) || searchPage > 100 || searchPage < 1)
			{
				Messagem.Warning(StringTable.Lookup.ctxNYoxrls(6912));
				txtSearchPage.Focus();
				txtSearchPage.SelectAll();
				return;
			}
			// A count above 5 with AppStatic.LicenseState at 100 or lower opens a modal license
			// prompt and saves nothing. For example, 6 with state 100 is refused, while 5 passes.
			// The TryParse above guarantees this Parse succeeds.
			if (int.Parse(txtSearchPage.Text) > 5 && AppStatic.LicenseState <= 100)
			{
				MzServer.Forms.LicensePrompt licensePrompt = new MzServer.Forms.LicensePrompt(StringTable.Lookup.ctxNYoxrls(6940), ConfigIni.ContactTimeout, AppStatic.AppName,
					ConfigIni.Promotion);
				licensePrompt.ShowDialog();
				txtSearchPage.Focus();
				txtSearchPage.SelectAll();
				return;
			}
			// A delay that is not a whole number is selected for retyping, and nothing is set.
			foreach (System.Windows.Forms.TextBox delayBox in new[] { txtTaobaoDelay, txtTmallDelay, txtAlibabaDelay })
			{
				if (!int.TryParse(delayBox.Text, out _))
				{
					delayBox.Focus();
					delayBox.SelectAll();
					return;
				}
			}
			// These lines run only after every delay has parsed, so these Parse calls do not
			// throw. Delays have no range check, so zero or negative values are stored as typed.
			ConfigIni.TBPageDelayed = int.Parse(txtTaobaoDelay.Text);
			ConfigIni.TMPageDelayed = int.Parse(txtTmallDelay.Text);
			ConfigIni.AlibabaPageDelayed = int.Parse(txtAlibabaDelay.Text);
			ConfigIni.SearchPage = int.Parse(txtSearchPage.Text);
			ConfigIni.Save();
			Close();
		}

		private void Setting_Load(object sender, System.EventArgs e)
		{
			txtTaobaoDelay.Text = ConfigIni.TBPageDelayed.ToString();
			txtTmallDelay.Text = ConfigIni.TMPageDelayed.ToString();
			txtAlibabaDelay.Text = ConfigIni.AlibabaPageDelayed.ToString();
			// This is the same license test Save uses. A stored count above 5 under a low license
			// state is hidden, and the box gets a fixed table string instead.
			if (ConfigIni.SearchPage > 5 && AppStatic.LicenseState <= 100)
			{
				txtSearchPage.Text = StringTable.Lookup.ctxNYoxrls(7010);
			}
			else
			{
				txtSearchPage.Text = ConfigIni.SearchPage.ToString();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// MaxLength 3 limits typing to three characters, which still admits values up to 999.
		/// Save's 1–100 check is what enforces the range.
		/// </summary>
		private void InitializeComponent()
		{
			txtTaobaoDelay = new TextBox();
			lblTip = new Label();
			txtTmallDelay = new TextBox();
			txtAlibabaDelay = new TextBox();
			groupBox = new GroupBox();
			btnSave = new Button();
			btnCancel = new Button();
			txtSearchPage = new TextBox();
			groupBox.SuspendLayout();
			SuspendLayout();
			txtTaobaoDelay.Location = new Point(151, 24);
			txtTaobaoDelay.Name = StringTable.Lookup.ctxNYoxrls(1520);
			txtTaobaoDelay.Size = new Size(100, 21);
			txtTaobaoDelay.TabIndex = 0;
			txtTaobaoDelay.Text = StringTable.Lookup.ctxNYoxrls(7016);
			txtTaobaoDelay.TextAlign = HorizontalAlignment.Center;
			lblTip.AutoSize = true;
			lblTip.Location = new Point(34, 27);
			lblTip.Name = StringTable.Lookup.ctxNYoxrls(1202);
			lblTip.Size = new Size(251, 156);
			lblTip.TabIndex = 1;
			lblTip.Text = StringTable.Lookup.ctxNYoxrls(7028);
			txtTmallDelay.Location = new Point(151, 70);
			txtTmallDelay.Name = StringTable.Lookup.ctxNYoxrls(1500);
			txtTmallDelay.Size = new Size(100, 21);
			txtTmallDelay.TabIndex = 2;
			txtTmallDelay.Text = StringTable.Lookup.ctxNYoxrls(7016);
			txtTmallDelay.TextAlign = HorizontalAlignment.Center;
			txtAlibabaDelay.Location = new Point(151, 119);
			txtAlibabaDelay.Name = StringTable.Lookup.ctxNYoxrls(1480);
			txtAlibabaDelay.Size = new Size(100, 21);
			txtAlibabaDelay.TabIndex = 3;
			txtAlibabaDelay.Text = StringTable.Lookup.ctxNYoxrls(7016);
			txtAlibabaDelay.TextAlign = HorizontalAlignment.Center;
			groupBox.Controls.Add(txtSearchPage);
			groupBox.Controls.Add(txtAlibabaDelay);
			groupBox.Controls.Add(txtTaobaoDelay);
			groupBox.Controls.Add(txtTmallDelay);
			groupBox.Controls.Add(lblTip);
			groupBox.Location = new Point(12, 4);
			groupBox.Name = StringTable.Lookup.ctxNYoxrls(1312);
			groupBox.Size = new Size(325, 203);
			groupBox.TabIndex = 4;
			groupBox.TabStop = false;
			btnSave.Location = new Point(26, 213);
			btnSave.Name = StringTable.Lookup.ctxNYoxrls(1454);
			btnSave.Size = new Size(79, 30);
			btnSave.TabIndex = 5;
			btnSave.Text = StringTable.Lookup.ctxNYoxrls(7332);
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click += btnSave_Click;
			btnCancel.Location = new Point(246, 213);
			btnCancel.Name = StringTable.Lookup.ctxNYoxrls(1540);
			btnCancel.Size = new Size(79, 30);
			btnCancel.TabIndex = 6;
			btnCancel.Text = StringTable.Lookup.ctxNYoxrls(1588);
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += btnCancel_Click;
			txtSearchPage.Location = new Point(151, 166);
			txtSearchPage.MaxLength = 3;
			txtSearchPage.Name = StringTable.Lookup.ctxNYoxrls(1412);
			txtSearchPage.Size = new Size(100, 21);
			txtSearchPage.TabIndex = 4;
			txtSearchPage.Text = StringTable.Lookup.ctxNYoxrls(7010);
			txtSearchPage.TextAlign = HorizontalAlignment.Center;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(350, 251);
			Controls.Add(btnCancel);
			Controls.Add(btnSave);
			Controls.Add(groupBox);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = StringTable.Lookup.ctxNYoxrls(7340);
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = StringTable.Lookup.ctxNYoxrls(3792);
			Load += Setting_Load;
			groupBox.ResumeLayout(false);
			groupBox.PerformLayout();
			ResumeLayout(false);
		}
	}
}
