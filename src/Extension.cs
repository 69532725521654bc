/*
 * A fixed-size dialog with two actions. The online button saves the typed link into
 * ConfigIni.Promotion, builds an archive in the application folder, shows that archive in the file
 * explorer, and then writes the earlier Promotion value back. The offline button asks for two
 * confirmations and opens a save dialog. The dialog's FileOk handler copies the database to the
 * chosen path, calls QueryRecord.ClertData and Shops.ClertData, and then sets the WAL journal
 * mode.
 */
using MzServer;
using MzServer.Method;
using SqliteDataAccess;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRATEREX.Business;

namespace DRATEREX
{
    public class Extension : Form
    {
        private IContainer components;

        private Label lblLink;

        private TextBox txtLink;

        private Label lbText;

        private LinkLabel lkbPromotion;

        private Label lbAtualizacaoOnline;

        private Button btnAtualizarOnline;

        private Button btnAtualizacaoOffline;

        private SaveFileDialog sfdBackup;

        public Extension()
        {
            InitializeComponent();
        }

        private void btnAtualizarOnline_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty or whitespace-only input returns before ConfigIni is changed.
                if (string.IsNullOrWhiteSpace(txtLink.Text))
                {
                    Messagem.Warning(StringTable.Lookup.ctxNYoxrls(1634));
                    return;
                }
                // The earlier value is written back at the end only if no step before that throws;
                // on an exception the catch shows the message and the typed link stays saved.
                var previousPromotion = ConfigIni.Promotion;
                ConfigIni.Promotion = txtLink.Text;
                ConfigIni.Save();

                WinRar.RAR(AppStatic.AppPath + "Atualizações.rar", AppStatic.AppPath, "Atualizações.txt", "");

                Messagem.Asterisk(StringTable.Lookup.ctxNYoxrls(1694));

                LocationFile.ExplorerFile(AppStatic.AppPath + "Atualizações.rar");

                ConfigIni.Promotion = previousPromotion;
                ConfigIni.Save();
            }
            catch (Exception ex)
            {
                Messagem.Error(ex.Message);
            }
        }

        private void btnAtualizacaoOffline_Click(object sender, EventArgs e)
        {
            if (!Messagem.QuestionByBool("Antes de iniciar a atualização o melhor é fazer um backup do banco.Confirmar?")) return;

            // Declining either question returns without opening the dialog, so no copy or
            // ClertData call runs.
            if (Messagem.QuestionByBool("Feito!Começar a atualização?"))
                sfdBackup.ShowDialog();
        }

        private void sfdBackup_FileOk(object sender, CancelEventArgs e)
        {
            // The copy overwrites any file at the chosen path and runs before the ClertData calls.
            File.Copy(AppStatic.AppPath + @"Data\DRATEREXData.db", sfdBackup.FileName, true);
            Messagem.Asterisk(StringTable.Lookup.ctxNYoxrls(1846));
            QueryRecord.ClertData();
            Shops.ClertData();
            SqliteCommandRunner.TrySetWalJournalMode(ConnStr.DRATEREXData);
            Messagem.Asterisk("Feito!É recomendado desligar e abrir o sistema!");
        }

        private void lkbPromotion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://" + ConfigIni.Promotion);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblLink = new Label();
            txtLink = new TextBox();
            lbText = new Label();
            lkbPromotion = new LinkLabel();
            lbAtualizacaoOnline = new Label();
            btnAtualizarOnline = new Button();
            btnAtualizacaoOffline = new Button();
            sfdBackup = new SaveFileDialog();
            SuspendLayout();
            lblLink.AutoSize = true;
            lblLink.Location = new Point(12, 19);
            lblLink.Name = "lblLink";
            lblLink.Size = new Size(53, 12);
            lblLink.TabIndex = 0;
            lblLink.Text = "Link/Ip :";
            txtLink.Location = new Point(65, 15);
            txtLink.Name = "txtLink";
            txtLink.Size = new Size(264, 21);
            txtLink.TabIndex = 1;
            lbText.AutoSize = true;
            lbText.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lbText.Location = new Point(10, 87);
            lbText.Name = "lbText";
            lbText.Size = new Size(414, 187);
            lbText.TabIndex = 2;
            lbText.Text = "? -Retorna ao código,essa opção caso seja usado em um código e o código esteja desatualisado ira aparecer uma mensagem,caso não deseja que aparesca a messagem use como ?-\r\n! -Retorna ao código ignorando erros,Caso esteja desativado no seu código...\r\n@ -Pula a linha de desenportar IndLote e vai para a propria linha do IndLoore.\r\nX==Y -Confere caso x seja igual a y.\r\nX!=Y -Confere caso x seja diferente a y.\r\nX>Y -Confere caso x seja maior que y.\r\nX<Y -Confere caso x seja maior igual a y.\r\nX<=Y -Confere caso x seja menor igual a y.\r\nX>=Y -Confere caso x seja maior igual a y.";
            lkbPromotion.AutoSize = true;
            lkbPromotion.Font = new Font("新宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            lkbPromotion.Location = new Point(64, 87);
            lkbPromotion.Name = "lkbPromotion";
            lkbPromotion.Size = new Size(94, 17);
            lkbPromotion.TabIndex = 4;
            lkbPromotion.TabStop = true;
            lkbPromotion.Text = StringTable.Lookup.ctxNYoxrls(2354);
            lkbPromotion.LinkClicked += lkbPromotion_LinkClicked;
            lbAtualizacaoOnline.AutoSize = true;
            lbAtualizacaoOnline.Font = new Font("新宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lbAtualizacaoOnline.Location = new Point(11, 56);
            lbAtualizacaoOnline.Name = "lbAtualizaçãoOnline";
            lbAtualizacaoOnline.Size = new Size(79, 19);
            lbAtualizacaoOnline.TabIndex = 5;
            lbAtualizacaoOnline.Text = " 删1F";
            btnAtualizarOnline.Location = new Point(335, 8);
            btnAtualizarOnline.Name = "btnAtualizarOnline";
            btnAtualizarOnline.Size = new Size(92, 35);
            btnAtualizarOnline.TabIndex = 6;
            btnAtualizarOnline.Text = " sReLP";
            btnAtualizarOnline.UseVisualStyleBackColor = true;
            btnAtualizarOnline.Click += btnAtualizarOnline_Click;
            btnAtualizacaoOffline.Location = new Point(335, 50);
            btnAtualizacaoOffline.Name = "btnAtualizaçãoOffline";
            btnAtualizacaoOffline.Size = new Size(92, 35);
            btnAtualizacaoOffline.TabIndex = 7;
            btnAtualizacaoOffline.Text = "!esLP";
            btnAtualizacaoOffline.UseVisualStyleBackColor = true;
            btnAtualizacaoOffline.Click += btnAtualizacaoOffline_Click;
            sfdBackup.Filter = "DRATEREX DB作K(*.db)|*.dbK";
            sfdBackup.FileOk += sfdBackup_FileOk;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(433, 287);
            Controls.Add(btnAtualizacaoOffline);
            Controls.Add(btnAtualizarOnline);
            Controls.Add(lbAtualizacaoOnline);
            Controls.Add(lkbPromotion);
            Controls.Add(lbText);
            Controls.Add(txtLink);
            Controls.Add(lblLink);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAtualizaçaoSistema";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "A|TtPKO";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
