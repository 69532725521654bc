/*
 * A dialog for adding a shop record or editing one. With a positive id, Load copies row 0 of
 * Shops.GetDataTable into the fields, and Save then calls EditData instead of AddData. Search
 * fetches the page at the typed URL and fills the name, user id and platform from regex matches.
 * Save can stop at a license prompt, and otherwise reports the result and closes.
 */
using MzServer;
using MzServer.Forms;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRATEREX.Business;

namespace DRATEREX
{
	public class EditShops : Form
	{
		/// <summary>
		/// Zero means a new record. Only the int constructor sets it, before Load reads it.
		/// </summary>
		private int ID = 0;

		private System.ComponentModel.IContainer components;

		private Label label1;

		private GroupBox gbCreateDbSqlite;

		private Button btnSearch;

		private TextBox txtShopUrl;

		private TextBox txtUserId;

		private TextBox txtName;

		private Button btnSave;

		private Button btnCancel;

		private ComboBox cbPlatform;

		private Label lblTip;

		private TextBox txtKeyWords;

		public EditShops()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Chaining to the parameterless constructor builds the controls before ID is stored.
		/// </summary>
		public EditShops(int id) : this()
		{
			this.ID = id;
		}

		private void EditShops_Load(object sender, EventArgs e)
		{
			if (this.ID > 0)
			{
				// Rows[0] is read without a check, so the id must match at least one row.
				DataTable dataTable = Shops.GetDataTable(this.ID);
				this.txtName.Text = dataTable.Rows[0]["ShopsName"].ToString();
				this.txtUserId.Text = dataTable.Rows[0]["UserId"].ToString();
				this.cbPlatform.Text = dataTable.Rows[0]["Platform"].ToString();
				this.txtKeyWords.Text = dataTable.Rows[0]["KeyWords"].ToString();
			}
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			// The page is fetched from the address typed in txtShopUrl. If the placeholder text
			// was never replaced, that placeholder is what gets requested.
			string inneHtml = MzServer.Method.UrlHtml.GetHttpWebRequest(this.txtShopUrl.Text, StringTable.Lookup.ctxNYoxrls(414), StringTable.Lookup.ctxNYoxrls(430)).InneHtml;
			// An empty or whitespace response leaves every field unchanged and only shows a
			// warning.
			if (!string.IsNullOrWhiteSpace(inneHtml))
			{
				// The URL's content picks which pair of patterns is used, but both branches read
				// the same group names (598 and 680).
				if (!this.txtShopUrl.Text.Contains(StringTable.Lookup.ctxNYoxrls(468)))
				{
					this.txtName.Text = new System.Text.RegularExpressions.Regex(StringTable.Lookup.ctxNYoxrls(488)).Match(inneHtml).Groups[StringTable.Lookup.ctxNYoxrls(598)].Value;
					this.txtUserId.Text = new System.Text.RegularExpressions.Regex(StringTable.Lookup.ctxNYoxrls(618)).Match(inneHtml).Groups[StringTable.Lookup.ctxNYoxrls(680)].Value;
					// Both possible results must match items added to cbPlatform in
					// InitializeComponent, because the list is DropDownList.
					this.cbPlatform.Text = (new System.Text.RegularExpressions.Regex(StringTable.Lookup.ctxNYoxrls(696)).Match(inneHtml).Groups[StringTable.Lookup.ctxNYoxrls(802)].Value.Contains("tmall") ? "\u5929\u732b" : "\u6deb\u51E4");
				}
				else
				{
					// Only this branch trims the name.
					this.txtName.Text = new System.Text.RegularExpressions.Regex(StringTable.Lookup.ctxNYoxrls(852)).Match(inneHtml).Groups[StringTable.Lookup.ctxNYoxrls(598)].Value.Trim();
					this.txtUserId.Text = new System.Text.RegularExpressions.Regex(StringTable.Lookup.ctxNYoxrls(976)).Match(inneHtml).Groups[StringTable.Lookup.ctxNYoxrls(680)].Value;
					this.cbPlatform.Text = StringTable.Lookup.ctxNYoxrls(1040);
				}
			}
			else
			{
				MzServer.Method.Messagem.Warning("\u641c\u7d22\u9519\u8bef\uff0c\u8bf7\u91cd\u8bd5\u641c\u7d22\u6216\u8005\u624b\u52a8\u586b\u5199\u5185\u5bb9");
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Every comma adds an entry, so "a,b,c,d,e" gives 5 and passes, while "a,b,c,d,e,"
			// gives 6 and is flagged. Empty text gives 1.
			bool flag4 = this.txtKeyWords.Text.Split(new char[]
			{
				','
			}).Length > 5;
			// The prompt appears only when both conditions hold. The return skips saving and keeps
			// the form open.
			if (flag4 && AppStatic.LicenseState <= 100)
			{
				LicensePrompt licensePrompt = new LicensePrompt("\u5546\u6237\u4fe1\u606f\u5206\u6790", ConfigIni.ContactTimeout, AppStatic.AppName, ConfigIni.Promotion);
				licensePrompt.ShowDialog();
				return;
			}
			bool saved;
			if (this.ID > 0)
			{
				saved = Shops.EditData(this.txtName.Text, this.txtUserId.Text, this.cbPlatform.Text, this.txtKeyWords.Text, this.ID);
			}
			else
			{
				saved = Shops.AddData(this.txtName.Text, this.txtUserId.Text, this.cbPlatform.Text, this.txtKeyWords.Text);
			}
			if (saved)
			{
				MzServer.Method.Messagem.Asterisk(StringTable.Lookup.ctxNYoxrls(1128));
			}
			else
			{
				MzServer.Method.Messagem.Error(StringTable.Lookup.ctxNYoxrls(1142));
			}
			// The form closes after either the success or the error message.
			base.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void txtShopUrl_Click(object sender, EventArgs e)
		{
			this.txtShopUrl.Focus();
			// Selecting all lets typing replace the placeholder in one step.
			this.txtShopUrl.SelectAll();
		}

		private void txtShopUrl_TextChanged(object sender, EventArgs e)
		{
			// This must equal, character for character, the placeholder set in
			// InitializeComponent, or the gray styling never applies.
			if (this.txtShopUrl.Text != "http:// 或者 https://")
			{
				this.txtShopUrl.ForeColor = Color.Black;
			}
			else
			{
				this.txtShopUrl.ForeColor = SystemColors.ControlDarkDark;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Load is wired here, so the ID check runs only after all controls and their items exist.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.gbCreateDbSqlite = new GroupBox();
			this.lblTip = new Label();
			this.txtKeyWords = new TextBox();
			this.cbPlatform = new ComboBox();
			this.btnSearch = new Button();
			this.txtShopUrl = new TextBox();
			this.txtUserId = new TextBox();
			this.txtName = new TextBox();
			this.btnSave = new Button();
			this.btnCancel = new Button();
			this.gbCreateDbSqlite.SuspendLayout();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(8, 71);
			this.label1.Name = "label1";
			this.label1.Size = new Size(77, 156);
			this.label1.TabIndex = 0;
			this.label1.Text = "URL：";
			this.gbCreateDbSqlite.Controls.Add(this.lblTip);
			this.gbCreateDbSqlite.Controls.Add(this.txtKeyWords);
			this.gbCreateDbSqlite.Controls.Add(this.cbPlatform);
			this.gbCreateDbSqlite.Controls.Add(this.btnSearch);
			this.gbCreateDbSqlite.Controls.Add(this.txtShopUrl);
			this.gbCreateDbSqlite.Controls.Add(this.txtUserId);
			this.gbCreateDbSqlite.Controls.Add(this.txtName);
			this.gbCreateDbSqlite.Controls.Add(this.label1);
			this.gbCreateDbSqlite.ForeColor = SystemColors.ControlDarkDark;
			this.gbCreateDbSqlite.Location = new Point(7, 4);
			this.gbCreateDbSqlite.Name = "gbCreateDbSqlite";
			this.gbCreateDbSqlite.Size = new Size(397, 306);
			this.gbCreateDbSqlite.TabIndex = 1;
			this.gbCreateDbSqlite.TabStop = false;
			this.gbCreateDbSqlite.Text = "请输入要添加的地址：";
			this.lblTip.AutoSize = true;
			this.lblTip.ForeColor = Color.FromArgb(255, 128, 0);
			this.lblTip.Location = new Point(79, 285);
			this.lblTip.Name = StringTable.Lookup.ctxNYoxrls(1356);
			this.lblTip.Size = new Size(197, 12);
			this.lblTip.TabIndex = 4;
			this.lblTip.Text = StringTable.Lookup.ctxNYoxrls(1372);
			this.txtKeyWords.Location = new Point(81, 211);
			this.txtKeyWords.Multiline = true;
			this.txtKeyWords.Name = StringTable.Lookup.ctxNYoxrls(1412);
			this.txtKeyWords.Size = new Size(309, 69);
			this.txtKeyWords.TabIndex = 5;
			this.cbPlatform.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbPlatform.FormattingEnabled = true;
			this.cbPlatform.Items.AddRange(new object[]
			{
				"\u6deb\u51E4",
				"\u5929\u732b",
				StringTable.Lookup.ctxNYoxrls(1040)
			});
			this.cbPlatform.Location = new Point(81, 164);
			this.cbPlatform.Name = StringTable.Lookup.ctxNYoxrls(1432);
			this.cbPlatform.Size = new Size(111, 20);
			this.cbPlatform.TabIndex = 4;
			this.btnSearch.ForeColor = SystemColors.ControlText;
			this.btnSearch.Location = new Point(336, 22);
			this.btnSearch.Name = StringTable.Lookup.ctxNYoxrls(1454);
			this.btnSearch.Size = new Size(55, 23);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Text = StringTable.Lookup.ctxNYoxrls(1472);
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += this.btnSearch_Click;
			this.txtShopUrl.ForeColor = SystemColors.ControlDark;
			this.txtShopUrl.Location = new Point(8, 23);
			this.txtShopUrl.Name = "txtShopUrl";
			this.txtShopUrl.Size = new Size(322, 21);
			this.txtShopUrl.TabIndex = 0;
			this.txtShopUrl.Text = "http:// 或者 https://";
			this.txtShopUrl.Click += this.txtShopUrl_Click;
			this.txtShopUrl.TextChanged += this.txtShopUrl_TextChanged;
			this.txtUserId.Location = new Point(81, 115);
			this.txtUserId.Name = StringTable.Lookup.ctxNYoxrls(1500);
			this.txtUserId.Size = new Size(249, 21);
			this.txtUserId.TabIndex = 3;
			this.txtName.Location = new Point(81, 68);
			this.txtName.Name = StringTable.Lookup.ctxNYoxrls(1520);
			this.txtName.Size = new Size(249, 21);
			this.txtName.TabIndex = 2;
			this.btnSave.Location = new Point(24, 316);
			this.btnSave.Name = StringTable.Lookup.ctxNYoxrls(1540);
			this.btnSave.Size = new Size(86, 30);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = StringTable.Lookup.ctxNYoxrls(1558);
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += this.btnSave_Click;
			this.btnCancel.Location = new Point(309, 316);
			this.btnCancel.Name = StringTable.Lookup.ctxNYoxrls(1570);
			this.btnCancel.Size = new Size(75, 30);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = StringTable.Lookup.ctxNYoxrls(1588);
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += this.btnCancel_Click;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(409, 354);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnSave);
			base.Controls.Add(this.gbCreateDbSqlite);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.Name = "金顶蜘蛛系统";
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "添加要诊断的淘宝店铺588";
			base.Load += this.EditShops_Load;
			this.gbCreateDbSqlite.ResumeLayout(false);
			this.gbCreateDbSqlite.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
