/*
 * Each change is made in a modal EditShops dialog or a confirmed delete, and the grid is then
 * reloaded from Shops.GetDataTable, so it shows the stored table and not leftover grid state. The
 * selected row's Sid cell names the shop to edit or delete.
 */
using MzServer.Method;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRATEREX.Business;

namespace DRATEREX
{
    /// <summary>
    /// Shop list: shows the shops and adds, edits and deletes them through EditShops and Shops.
    /// </summary>
    public class ShopsMan : Form
    {
        private DataGridView dataGridViewShops;
        private Button buttonAdd;
        private Button buttonEdit;
        private Button buttonDelete;

        public ShopsMan()
        {
            InitializeComponent();
        }
        private void ShopsMan_Load(object sender, EventArgs e)
        {
            LoadData();
        }
        private void LoadData()
        {
            dataGridViewShops.DataSource = Shops.GetDataTable();
        }
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            new EditShops().ShowDialog();
            // ShowDialog blocks until the dialog closes, so this reload runs after a save and also
            // after a cancel.
            LoadData();
        }
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // With AllowUserToAddRows off, an empty grid has no CurrentRow, so the button does
            // nothing.
            if (dataGridViewShops.CurrentRow == null)
            {
                return;
            }
            // Sid is converted to int for EditShops, but DelteData below gets it as text.
            new EditShops(Convert.ToInt32(dataGridViewShops.CurrentRow.Cells["Sid"].Value)).ShowDialog();
            LoadData();
        }
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // The || short-circuits, so with no selected row no question is asked.
            if (dataGridViewShops.CurrentRow == null || !Messagem.QuestionByBool("确定删除选中的店铺吗？"))
            {
                return;
            }
            Shops.DelteData(dataGridViewShops.CurrentRow.Cells["Sid"].Value.ToString());
            LoadData();
        }
        private void InitializeComponent()
        {
            dataGridViewShops = new DataGridView();
            buttonAdd = new Button();
            buttonEdit = new Button();
            buttonDelete = new Button();
            ((ISupportInitialize)dataGridViewShops).BeginInit();
            SuspendLayout();
            // dataGridViewShops
            dataGridViewShops.AllowUserToAddRows = false;
            dataGridViewShops.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewShops.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewShops.BackgroundColor = Color.White;
            dataGridViewShops.Location = new Point(8, 8);
            dataGridViewShops.MultiSelect = false;
            dataGridViewShops.Name = "dataGridViewShops";
            dataGridViewShops.ReadOnly = true;
            dataGridViewShops.RowHeadersVisible = false;
            dataGridViewShops.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewShops.Size = new Size(584, 300);
            dataGridViewShops.TabIndex = 0;
            // buttonAdd
            buttonAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonAdd.Location = new Point(8, 316);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new Size(86, 30);
            buttonAdd.TabIndex = 1;
            buttonAdd.Text = "添加";
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += new EventHandler(buttonAdd_Click);
            // buttonEdit
            buttonEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonEdit.Location = new Point(102, 316);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Size = new Size(86, 30);
            buttonEdit.TabIndex = 2;
            buttonEdit.Text = "修改";
            buttonEdit.UseVisualStyleBackColor = true;
            buttonEdit.Click += new EventHandler(buttonEdit_Click);
            // buttonDelete
            buttonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonDelete.Location = new Point(196, 316);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new Size(86, 30);
            buttonDelete.TabIndex = 3;
            buttonDelete.Text = "删除";
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += new EventHandler(buttonDelete_Click);
            // ShopsMan
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(600, 354);
            Controls.Add(dataGridViewShops);
            Controls.Add(buttonAdd);
            Controls.Add(buttonEdit);
            Controls.Add(buttonDelete);
            MinimizeBox = false;
            Name = "ShopsMan";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "店铺管理";
            Load += new EventHandler(ShopsMan_Load);
            ((ISupportInitialize)dataGridViewShops).EndInit();
            ResumeLayout(false);
        }
    }
}
