/*
 * Runs the main window: a read-only grid showing records twenty per page on the first tab, and a
 * line chart on the second, both filled by LoadData from QueryRecord using the key, shop, product
 * id and date-range fields. The useFilter flag decides whether the grid query applies those
 * fields. The search button sets it and resets paging to page one, while a tab switch clears it
 * and reloads. Toolbar handlers open modal dialogs, delete or clear records and reload, or copy a
 * file to a chosen export path. Closing the window, by the exit button or otherwise, ends the
 * process through ExitApplication.
 */
using MzServer;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using DRATEREX.Business;
using MzServer.Method;
using MzServer.Control;
using System.Collections.Generic;
using SqliteDataAccess;

namespace DRATEREX
{
    /// <summary>
    /// Main window with a paged record list and a chart by day. Both views read the same
    /// filter fields.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// True only after Search is pressed; the grid query then passes the filter fields,
        /// otherwise it reads unfiltered pages. Each tab change sets it back to false.
        /// </summary>
        private bool useFilter;
        private IContainer components;
        private DataGridView dataGridViewRecords;
        private ToolStrip toolStripMain;
        private ToolStripButton toolStripButtonQuery;
        private ToolStripButton toolStripButtonChart;
        private ToolStripButton toolStripButtonList;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonShops;
        private ToolStripButton toolStripButtonExtension;
        private ToolStripButton toolStripButtonSetting;
        private ToolStripButton toolStripButtonLicense;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonLink1;
        private ToolStripButton toolStripButtonLink2;
        private ToolStripButton toolStripButtonLink3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonExit;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn column3;
        private DataGridViewTextBoxColumn column4;
        private DataGridViewTextBoxColumn column5;
        private DataGridViewTextBoxColumn column6;
        private DataGridViewTextBoxColumn column7;
        /// <summary>
        /// Starts at page 1 and is reset to 1 by each search; LoadData reads PageIndex and writes
        /// back page and record counts after each grid query.
        /// </summary>
        private PageControl pageControl;
        private GroupBox groupBoxFilter;
        private Button buttonSearch;
        private TextBox textBoxShopsName;
        private TextBox textBoxKeyName;
        private Label labelFilter;
        private DateTimePicker dateTimePickerStart;
        private TextBox textBoxProductId;
        private DateTimePicker dateTimePickerEnd;
        private TabControl tabControlMain;
        private TabPage tabPageList;
        private TabPage tabPageChart;
        private Chart chartRecords;
        private ToolStripButton toolStripButtonClear;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonExport;
        private ToolStripButton toolStripButtonDelete;
        private ToolTip toolTip;
        private SaveFileDialog saveFileDialogExport;

        public Form1()
        {
            InitializeComponent();
        }
        private void toolStripButtonExit_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }
        /// <summary>
        /// When AppStatic.LicenseState is 100 or below, starts a process with a value read from
        /// SoftInfo.JsonObj before exiting. Environment.Exit(0) ends the process at once, so
        /// nothing after a call to this method runs.
        /// </summary>
        private void ExitApplication()
        {
            if (AppStatic.LicenseState <= 100) {
                Process.Start(SoftInfo.JsonObj[StringTable.Lookup.ctxNYoxrls(2576)].ToString());
            }
            Environment.Exit(0);
        }
        private void toolStripButtonExtension_Click(object sender, EventArgs e)
        {
            Extension extension = new Extension();
            extension.ShowDialog();
        }
        private void toolStripButtonShops_Click(object sender, EventArgs e)
        {
            ShopsMan shopsMan = new ShopsMan();
            shopsMan.ShowDialog();
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Start defaults to one month back, and both pickers are capped at today's date. The
            // first LoadData runs with useFilter false, so the grid opens on unfiltered records.
            dateTimePickerStart.Value = DateTime.Now.AddMonths(-1);
            dateTimePickerStart.MaxDate = DateTime.Now.Date;
            dateTimePickerEnd.MaxDate = DateTime.Now.Date;
            LoadData();
        }
        /// <summary>
        /// Refills whichever tab is selected: index 0 fetches one page into the grid, and any other
        /// index rebuilds the chart from all rows matching the filter fields. The grid is cleared
        /// in both cases.
        /// </summary>
        private void LoadData()
        {
            int pageCount;
            int recordCount;
            dataGridViewRecords.Rows.Clear();
            if (tabControlMain.SelectedIndex == 0)
            {
                DataTable dataTable;
                if (useFilter)
                {
                    // Twenty rows per page; the out values feed the pager after the loop.
                    dataTable = QueryRecord.GetPageData(textBoxKeyName.Text, textBoxShopsName.Text, textBoxProductId.Text, dateTimePickerStart.Value, dateTimePickerEnd.Value, pageControl.PageIndex, 20, out pageCount, out recordCount);
                }
                else
                {
                    dataTable = QueryRecord.GetPageData(pageControl.PageIndex, 20, out pageCount, out recordCount);
                }
                for (int l = 0; l < dataTable.Rows.Count; l++)
                {
                    DataRow row = dataTable.Rows[l];
                    // The seven values must stay in the order of column1 to column7, whose Name
                    // properties use the same lookup keys as these row indexers.
                    dataGridViewRecords.Rows.Add(new object[]
                    {
                        row[StringTable.Lookup.ctxNYoxrls(2592)],
                        row[StringTable.Lookup.ctxNYoxrls(2610)],
                        row[StringTable.Lookup.ctxNYoxrls(2628)],
                        row[StringTable.Lookup.ctxNYoxrls(336)],
                        row[StringTable.Lookup.ctxNYoxrls(374)],
                        row[StringTable.Lookup.ctxNYoxrls(2650)],
                        row[StringTable.Lookup.ctxNYoxrls(2676)]
                    });
                }
                // Counts are set before RefreshControl so the pager redraws with the new totals.
                pageControl.PageCount = pageCount;
                pageControl.RecordCount = recordCount;
                pageControl.RefreshControl();
                return;
            }

            // Unlike the grid, the chart ignores useFilter and always applies the filter fields,
            // with no paging.
            DataTable data = QueryRecord.GetData(textBoxKeyName.Text, textBoxShopsName.Text, textBoxProductId.Text, dateTimePickerStart.Value, dateTimePickerEnd.Value);
            // Clearing also removes the series added in InitializeComponent, so only data series
            // remain.
            chartRecords.Series.Clear();
            for (int i = 0; i < data.Rows.Count; i++)
            {
                // One line series is created per distinct value of this column, and later rows
                // with the same value add points to it. Example: rows with values A, B, A give two
                // series, A holding two points.
                string seriesName = data.Rows[i][StringTable.Lookup.ctxNYoxrls(2592)].ToString();
                Series series = chartRecords.Series.FindByName(seriesName);
                if (series == null)
                {
                    series = new Series();
                    series.Name = seriesName;
                    series.ChartType = SeriesChartType.Line;
                    series.XAxisType = AxisType.Primary;
                    series.MarkerSize = 8;
                    series.MarkerStyle = MarkerStyle.Circle;
                    series.XValueType = ChartValueType.Date;
                    // Axis settings are reapplied whenever a series is created; the reversed Y
                    // axis draws smaller values higher.
                    chartRecords.ChartAreas[0].AxisX.Interval = 1d;
                    chartRecords.ChartAreas[0].AxisY.IsReversed = true;
                    chartRecords.ChartAreas[0].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Days;
                    chartRecords.Series.Add(series);
                }
                // Only the date part is plotted on X. Unboxing the Y value as int throws
                // InvalidCastException if the cell holds another type, and DateTime.Parse throws
                // FormatException on text it cannot read.
                DateTime date = DateTime.Parse(data.Rows[i][StringTable.Lookup.ctxNYoxrls(2628)].ToString()).Date;
                series.Points.AddXY(date, (int)data.Rows[i][StringTable.Lookup.ctxNYoxrls(2610)]);
            }
        }
        /// <summary>
        /// With no shops, warns and opens the shop dialog first; the query dialog opens afterwards
        /// in either case, and the view reloads after it closes.
        /// </summary>
        private void toolStripButtonQuery_Click(object sender, EventArgs e)
        {
            if (Shops.GetDataTable().Rows.Count <= 0)
            {
                MzServer.Method.Messagem.Warning(StringTable.Lookup.ctxNYoxrls(2698));
                ShopsMan shopsMan = new ShopsMan();
                shopsMan.ShowDialog();
            }
            QueryHandle queryHandle = new QueryHandle();
            queryHandle.ShowDialog();
            LoadData();
        }
        private void pageControl_PageIndexChange(object sender)
        {
            LoadData();
        }
        /// <summary>
        /// Returning to page 1 keeps a smaller filtered result from being shown past its last page.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            useFilter = true;
            pageControl.PageIndex = 1;
            LoadData();
        }
        private void toolStripButtonSetting_Click(object sender, EventArgs e)
        {
            Setting setting = new Setting();
            setting.ShowDialog();
        }
        private void toolStripButtonList_Click(object sender, EventArgs e)
        {
            // If the tab actually changes, SelectedIndexChanged clears useFilter and reloads. The
            // shop field is re-enabled because the chart button disables it.
            tabControlMain.SelectedIndex = 0;
            textBoxShopsName.Enabled = true;
        }
        private void toolStripButtonChart_Click(object sender, EventArgs e)
        {
            // The chart tab opens only when the product id text matches the pattern.
            if (!new Regex(StringTable.Lookup.ctxNYoxrls(2722)).IsMatch(textBoxProductId.Text))
            {
                MzServer.Method.Messagem.Warning(StringTable.Lookup.ctxNYoxrls(2738));
                return;
            }
            // The shop field is disabled while the chart shows, though the chart query still
            // passes its current text.
            tabControlMain.SelectedIndex = 1;
            textBoxShopsName.Enabled = false;
        }
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every tab switch drops the search flag, so the grid returns to unfiltered paging
            // until Search is pressed again.
            useFilter = false;
            LoadData();
        }
        /// <summary>
        /// Each link button starts a process on a lookup string joined with ConfigIni.Promotion;
        /// the third also inserts AppStatic.Ide between two lookup strings.
        /// </summary>
        private void toolStripButtonLink1_Click(object sender, EventArgs e)
        {
            Process.Start(StringTable.Lookup.ctxNYoxrls(2774) + ConfigIni.Promotion);
        }
        private void toolStripButtonLink2_Click(object sender, EventArgs e)
        {
            Process.Start(StringTable.Lookup.ctxNYoxrls(2826) + ConfigIni.Promotion);
        }
        private void toolStripButtonLink3_Click(object sender, EventArgs e)
        {
            Process.Start(StringTable.Lookup.ctxNYoxrls(2880) + AppStatic.Ide + StringTable.Lookup.ctxNYoxrls(2940) + ConfigIni.Promotion);
        }
        private void toolStripButtonLicense_Click(object sender, EventArgs e)
        {
            // The license dialog receives the contact timeout, application name and promotion
            // value from configuration.
            MzServer.Forms.License license = new MzServer.Forms.License(ConfigIni.ContactTimeout, AppStatic.AppName, ConfigIni.Promotion);
            license.ShowDialog();
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ExitApplication calls Environment.Exit, so the process ends inside this handler and
            // the close never completes normally.
            ExitApplication();
        }
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            // Reads the rows matching the filter fields, the same arguments later passed to
            // DeleteData, so the prompt can show how many rows will be removed. Nothing is deleted
            // when the count is zero or the user declines.
            DataTable data = QueryRecord.GetData(textBoxKeyName.Text, textBoxShopsName.Text, textBoxProductId.Text, dateTimePickerStart.Value, dateTimePickerEnd.Value);
            if (data.Rows.Count > 0)
            {
                if (MzServer.Method.Messagem.QuestionByBool(StringTable.Lookup.ctxNYoxrls(2962) + data.Rows.Count + StringTable.Lookup.ctxNYoxrls(2994)))
                {
                    int deleted = QueryRecord.DeleteData(textBoxKeyName.Text, textBoxShopsName.Text, textBoxProductId.Text, dateTimePickerStart.Value, dateTimePickerEnd.Value);
                    MzServer.Method.Messagem.Asterisk(StringTable.Lookup.ctxNYoxrls(3008) + deleted + StringTable.Lookup.ctxNYoxrls(3020));
                    // After deleting, SqliteCommandRunner.TrySetWalJournalMode is called on the
                    // database named by ConnStr.DRATEREXData, then the current view reloads.
                    SqliteCommandRunner.TrySetWalJournalMode(ConnStr.DRATEREXData);
                    LoadData();
                }
            }
            else
            {
                MzServer.Method.Messagem.Warning(StringTable.Lookup.ctxNYoxrls(3030));
            }
        }
        private void toolStripButtonClear_Click(object sender, EventArgs e)
        {
            // Unlike DeleteData, QueryRecord.ClertData takes no filter arguments. The same
            // journal-mode call and reload follow.
            if (MzServer.Method.Messagem.QuestionByBool(StringTable.Lookup.ctxNYoxrls(3060)))
            {
                QueryRecord.ClertData();
                MzServer.Method.Messagem.Asterisk(StringTable.Lookup.ctxNYoxrls(3096));
                SqliteCommandRunner.TrySetWalJournalMode(ConnStr.DRATEREXData);
                LoadData();
            }
        }
        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            // Suggests a name built from today's date plus a suffix. The copy happens in FileOk,
            // so cancelling the dialog copies nothing.
            saveFileDialogExport.FileName = DateTime.Now.Date.ToString(StringTable.Lookup.ctxNYoxrls(3116)) + StringTable.Lookup.ctxNYoxrls(3136);
            saveFileDialogExport.ShowDialog();
        }
        private void saveFileDialogExport_FileOk(object sender, CancelEventArgs e)
        {
            // The true argument lets File.Copy overwrite an existing file at the chosen path.
            File.Copy(AppStatic.AppPath + StringTable.Lookup.ctxNYoxrls(1800), saveFileDialogExport.FileName, true);
            MzServer.Method.Messagem.Asterisk(StringTable.Lookup.ctxNYoxrls(1846));
        }
        protected override void Dispose(bool disposing)
        {
            // The designer container owns the tooltip, so disposing it releases that component
            // too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds each control, wires the event handlers and sets layout. Each grid column's Name
        /// uses the same lookup key that LoadData reads from the matching row.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            dataGridViewRecords = new DataGridView();
            column1 = new DataGridViewTextBoxColumn();
            column2 = new DataGridViewTextBoxColumn();
            column3 = new DataGridViewTextBoxColumn();
            column4 = new DataGridViewTextBoxColumn();
            column5 = new DataGridViewTextBoxColumn();
            column6 = new DataGridViewTextBoxColumn();
            column7 = new DataGridViewTextBoxColumn();
            toolStripMain = new ToolStrip();
            toolStripButtonQuery = new ToolStripButton();
            toolStripButtonList = new ToolStripButton();
            toolStripButtonChart = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButtonShops = new ToolStripButton();
            toolStripButtonSetting = new ToolStripButton();
            toolStripButtonExtension = new ToolStripButton();
            toolStripButtonLicense = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripButtonLink1 = new ToolStripButton();
            toolStripButtonLink2 = new ToolStripButton();
            toolStripButtonLink3 = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripButtonExit = new ToolStripButton();
            pageControl = new PageControl();
            groupBoxFilter = new GroupBox();
            dateTimePickerEnd = new DateTimePicker();
            dateTimePickerStart = new DateTimePicker();
            textBoxProductId = new TextBox();
            buttonSearch = new Button();
            textBoxShopsName = new TextBox();
            textBoxKeyName = new TextBox();
            labelFilter = new Label();
            tabControlMain = new TabControl();
            tabPageList = new TabPage();
            tabPageChart = new TabPage();
            chartRecords = new Chart();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripButtonClear = new ToolStripButton();
            toolStripButtonDelete = new ToolStripButton();
            toolStripButtonExport = new ToolStripButton();
            toolTip = new ToolTip(components);
            saveFileDialogExport = new SaveFileDialog();
            ((ISupportInitialize)dataGridViewRecords).BeginInit();
            toolStripMain.SuspendLayout();
            groupBoxFilter.SuspendLayout();
            tabControlMain.SuspendLayout();
            tabPageList.SuspendLayout();
            tabPageChart.SuspendLayout();
            ((ISupportInitialize)chartRecords).BeginInit();
            SuspendLayout();
            // dataGridViewRecords
            dataGridViewRecords.AllowUserToAddRows = false;
            dataGridViewRecords.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewRecords.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewRecords.BackgroundColor = Color.White;
            dataGridViewRecords.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewRecords.Columns.AddRange(new DataGridViewColumn[] { column1, column2, column3, column4, column5, column6, column7 });
            dataGridViewRecords.Location = new Point(4, 10);
            dataGridViewRecords.Name = StringTable.Lookup.ctxNYoxrls(3146);
            dataGridViewRecords.ReadOnly = true;
            dataGridViewRecords.RowHeadersVisible = false;
            dataGridViewRecords.RowTemplate.Height = 23;
            dataGridViewRecords.Size = new Size(942, 428);
            dataGridViewRecords.TabIndex = 2;
            // column1
            column1.HeaderText = StringTable.Lookup.ctxNYoxrls(3176);
            column1.Name = StringTable.Lookup.ctxNYoxrls(2592);
            column1.ReadOnly = true;
            // column2
            column2.HeaderText = StringTable.Lookup.ctxNYoxrls(3186);
            column2.Name = StringTable.Lookup.ctxNYoxrls(2610);
            column2.ReadOnly = true;
            // column3
            column3.HeaderText = StringTable.Lookup.ctxNYoxrls(3194);
            column3.Name = StringTable.Lookup.ctxNYoxrls(2628);
            column3.ReadOnly = true;
            // column4
            column4.HeaderText = StringTable.Lookup.ctxNYoxrls(3206);
            column4.Name = StringTable.Lookup.ctxNYoxrls(336);
            column4.ReadOnly = true;
            // column5
            column5.HeaderText = StringTable.Lookup.ctxNYoxrls(3218);
            column5.Name = StringTable.Lookup.ctxNYoxrls(374);
            column5.ReadOnly = true;
            // column6
            column6.HeaderText = StringTable.Lookup.ctxNYoxrls(3226);
            column6.Name = StringTable.Lookup.ctxNYoxrls(2650);
            column6.ReadOnly = true;
            // column7
            column7.HeaderText = StringTable.Lookup.ctxNYoxrls(3238);
            column7.Name = StringTable.Lookup.ctxNYoxrls(2676);
            column7.ReadOnly = true;
            // toolStripMain
            toolStripMain.AutoSize = false;
            toolStripMain.GripStyle = ToolStripGripStyle.Hidden;
            toolStripMain.ImageScalingSize = new Size(32, 32);
            toolStripMain.Items.AddRange(new ToolStripItem[] { toolStripButtonQuery, toolStripButtonList, toolStripButtonChart, toolStripSeparator1, toolStripButtonExport, toolStripButtonDelete, toolStripButtonClear, toolStripSeparator2, toolStripButtonShops, toolStripButtonSetting, toolStripButtonExtension, toolStripButtonLicense, toolStripSeparator3, toolStripButtonLink1, toolStripButtonLink2, toolStripButtonLink3, toolStripSeparator4, toolStripButtonExit });
            toolStripMain.Location = new Point(0, 0);
            toolStripMain.Name = StringTable.Lookup.ctxNYoxrls(3250);
            toolStripMain.RenderMode = ToolStripRenderMode.Professional;
            toolStripMain.Size = new Size(965, 65);
            toolStripMain.TabIndex = 10;
            toolStripMain.Text = StringTable.Lookup.ctxNYoxrls(3250);
            // toolStripButtonQuery
            toolStripButtonQuery.AutoSize = false;
            toolStripButtonQuery.AutoToolTip = false;
            toolStripButtonQuery.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(3274));
            toolStripButtonQuery.ImageTransparentColor = Color.Maroon;
            toolStripButtonQuery.Name = StringTable.Lookup.ctxNYoxrls(3322);
            toolStripButtonQuery.Size = new Size(64, 64);
            toolStripButtonQuery.Text = StringTable.Lookup.ctxNYoxrls(3358);
            toolStripButtonQuery.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonQuery.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonQuery.Click += new EventHandler(toolStripButtonQuery_Click);
            // toolStripButtonList
            toolStripButtonList.AutoSize = false;
            toolStripButtonList.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(3370));
            toolStripButtonList.ImageTransparentColor = Color.Magenta;
            toolStripButtonList.Name = StringTable.Lookup.ctxNYoxrls(3418);
            toolStripButtonList.Size = new Size(64, 64);
            toolStripButtonList.Text = StringTable.Lookup.ctxNYoxrls(3454);
            toolStripButtonList.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonList.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonList.Click += new EventHandler(toolStripButtonList_Click);
            // toolStripButtonChart
            toolStripButtonChart.AutoSize = false;
            toolStripButtonChart.AutoToolTip = false;
            toolStripButtonChart.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(3466));
            toolStripButtonChart.ImageTransparentColor = Color.Magenta;
            toolStripButtonChart.Name = StringTable.Lookup.ctxNYoxrls(3514);
            toolStripButtonChart.Size = new Size(64, 64);
            toolStripButtonChart.Text = StringTable.Lookup.ctxNYoxrls(3550);
            toolStripButtonChart.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonChart.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonChart.Click += new EventHandler(toolStripButtonChart_Click);
            // toolStripSeparator1
            toolStripSeparator1.Name = StringTable.Lookup.ctxNYoxrls(3562);
            toolStripSeparator1.Size = new Size(6, 65);
            // toolStripButtonShops
            toolStripButtonShops.AutoSize = false;
            toolStripButtonShops.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(3604));
            toolStripButtonShops.ImageTransparentColor = Color.Magenta;
            toolStripButtonShops.Name = StringTable.Lookup.ctxNYoxrls(3654);
            toolStripButtonShops.Size = new Size(64, 64);
            toolStripButtonShops.Text = StringTable.Lookup.ctxNYoxrls(3692);
            toolStripButtonShops.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonShops.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonShops.Click += new EventHandler(toolStripButtonShops_Click);
            // toolStripButtonSetting
            toolStripButtonSetting.AutoSize = false;
            toolStripButtonSetting.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(3704));
            toolStripButtonSetting.ImageTransparentColor = Color.Magenta;
            toolStripButtonSetting.Name = StringTable.Lookup.ctxNYoxrls(3754);
            toolStripButtonSetting.Size = new Size(64, 64);
            toolStripButtonSetting.Text = StringTable.Lookup.ctxNYoxrls(3792);
            toolStripButtonSetting.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonSetting.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonSetting.Click += new EventHandler(toolStripButtonSetting_Click);
            // toolStripButtonExtension
            toolStripButtonExtension.AutoSize = false;
            toolStripButtonExtension.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(3804));
            toolStripButtonExtension.ImageTransparentColor = Color.Magenta;
            toolStripButtonExtension.Name = StringTable.Lookup.ctxNYoxrls(3854);
            toolStripButtonExtension.Size = new Size(64, 64);
            toolStripButtonExtension.Text = StringTable.Lookup.ctxNYoxrls(2484);
            toolStripButtonExtension.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonExtension.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonExtension.Click += new EventHandler(toolStripButtonExtension_Click);
            // toolStripButtonLicense
            toolStripButtonLicense.AutoSize = false;
            toolStripButtonLicense.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(3892));
            toolStripButtonLicense.ImageTransparentColor = Color.Magenta;
            toolStripButtonLicense.Name = StringTable.Lookup.ctxNYoxrls(3940);
            toolStripButtonLicense.Size = new Size(64, 64);
            toolStripButtonLicense.Text = StringTable.Lookup.ctxNYoxrls(3976);
            toolStripButtonLicense.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonLicense.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonLicense.Click += new EventHandler(toolStripButtonLicense_Click);
            // toolStripSeparator3
            toolStripSeparator3.Name = StringTable.Lookup.ctxNYoxrls(3988);
            toolStripSeparator3.Size = new Size(6, 65);
            // toolStripButtonLink1
            toolStripButtonLink1.AutoSize = false;
            toolStripButtonLink1.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(4030));
            toolStripButtonLink1.ImageTransparentColor = Color.Magenta;
            toolStripButtonLink1.Name = StringTable.Lookup.ctxNYoxrls(4078);
            toolStripButtonLink1.Size = new Size(64, 64);
            toolStripButtonLink1.Text = StringTable.Lookup.ctxNYoxrls(4114);
            toolStripButtonLink1.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonLink1.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonLink1.Click += new EventHandler(toolStripButtonLink1_Click);
            // toolStripButtonLink2
            toolStripButtonLink2.AutoSize = false;
            toolStripButtonLink2.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(4126));
            toolStripButtonLink2.ImageTransparentColor = Color.Magenta;
            toolStripButtonLink2.Name = StringTable.Lookup.ctxNYoxrls(4174);
            toolStripButtonLink2.Size = new Size(64, 64);
            toolStripButtonLink2.Text = StringTable.Lookup.ctxNYoxrls(4210);
            toolStripButtonLink2.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonLink2.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonLink2.Click += new EventHandler(toolStripButtonLink2_Click);
            // toolStripButtonLink3
            toolStripButtonLink3.AutoSize = false;
            toolStripButtonLink3.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(4222));
            toolStripButtonLink3.ImageTransparentColor = Color.Magenta;
            toolStripButtonLink3.Name = StringTable.Lookup.ctxNYoxrls(4270);
            toolStripButtonLink3.Size = new Size(64, 64);
            toolStripButtonLink3.Text = StringTable.Lookup.ctxNYoxrls(4306);
            toolStripButtonLink3.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonLink3.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonLink3.Click += new EventHandler(toolStripButtonLink3_Click);
            // toolStripSeparator4
            toolStripSeparator4.Name = StringTable.Lookup.ctxNYoxrls(4318);
            toolStripSeparator4.Size = new Size(6, 65);
            // toolStripButtonExit
            toolStripButtonExit.AutoSize = false;
            toolStripButtonExit.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(4360));
            toolStripButtonExit.ImageTransparentColor = Color.Magenta;
            toolStripButtonExit.Name = StringTable.Lookup.ctxNYoxrls(4408);
            toolStripButtonExit.Size = new Size(64, 64);
            toolStripButtonExit.Text = StringTable.Lookup.ctxNYoxrls(4444);
            toolStripButtonExit.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonExit.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonExit.Click += new EventHandler(toolStripButtonExit_Click);
            // pageControl
            pageControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pageControl.Location = new Point(4, 446);
            pageControl.Name = StringTable.Lookup.ctxNYoxrls(4456);
            pageControl.PageCount = 0;
            pageControl.PageIndex = 1;
            pageControl.RecordCount = 0;
            pageControl.Size = new Size(739, 23);
            pageControl.TabIndex = 11;
            pageControl.PageIndexChange += new PageControl.PageIndexChangedelegate(pageControl_PageIndexChange);
            // groupBoxFilter
            groupBoxFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBoxFilter.Controls.Add(dateTimePickerEnd);
            groupBoxFilter.Controls.Add(dateTimePickerStart);
            groupBoxFilter.Controls.Add(textBoxProductId);
            groupBoxFilter.Controls.Add(buttonSearch);
            groupBoxFilter.Controls.Add(textBoxShopsName);
            groupBoxFilter.Controls.Add(textBoxKeyName);
            groupBoxFilter.Controls.Add(labelFilter);
            groupBoxFilter.Location = new Point(4, 64);
            groupBoxFilter.Name = StringTable.Lookup.ctxNYoxrls(1312);
            groupBoxFilter.Size = new Size(957, 49);
            groupBoxFilter.TabIndex = 12;
            groupBoxFilter.TabStop = false;
            // dateTimePickerEnd
            dateTimePickerEnd.Location = new Point(727, 17);
            dateTimePickerEnd.Name = StringTable.Lookup.ctxNYoxrls(4484);
            dateTimePickerEnd.Size = new Size(107, 21);
            dateTimePickerEnd.TabIndex = 18;
            // dateTimePickerStart
            dateTimePickerStart.Location = new Point(597, 17);
            dateTimePickerStart.Name = StringTable.Lookup.ctxNYoxrls(4518);
            dateTimePickerStart.Size = new Size(107, 21);
            dateTimePickerStart.TabIndex = 17;
            // textBoxProductId
            textBoxProductId.Location = new Point(410, 17);
            textBoxProductId.Name = StringTable.Lookup.ctxNYoxrls(1480);
            textBoxProductId.Size = new Size(126, 21);
            textBoxProductId.TabIndex = 16;
            // buttonSearch
            buttonSearch.Location = new Point(841, 16);
            buttonSearch.Name = StringTable.Lookup.ctxNYoxrls(1454);
            buttonSearch.Size = new Size(75, 23);
            buttonSearch.TabIndex = 13;
            buttonSearch.Text = StringTable.Lookup.ctxNYoxrls(4552);
            buttonSearch.UseVisualStyleBackColor = true;
            buttonSearch.Click += new EventHandler(buttonSearch_Click);
            // textBoxShopsName
            textBoxShopsName.Location = new Point(234, 17);
            textBoxShopsName.Name = StringTable.Lookup.ctxNYoxrls(1500);
            textBoxShopsName.Size = new Size(126, 21);
            textBoxShopsName.TabIndex = 14;
            // textBoxKeyName
            textBoxKeyName.Location = new Point(48, 17);
            textBoxKeyName.Name = StringTable.Lookup.ctxNYoxrls(1520);
            textBoxKeyName.Size = new Size(126, 21);
            textBoxKeyName.TabIndex = 13;
            // labelFilter
            labelFilter.AutoSize = true;
            labelFilter.Location = new Point(6, 22);
            labelFilter.Name = StringTable.Lookup.ctxNYoxrls(1202);
            labelFilter.Size = new Size(719, 12);
            labelFilter.TabIndex = 15;
            labelFilter.Text = StringTable.Lookup.ctxNYoxrls(4560);
            // tabControlMain
            tabControlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControlMain.Controls.Add(tabPageList);
            tabControlMain.Controls.Add(tabPageChart);
            tabControlMain.Location = new Point(5, 92);
            tabControlMain.Name = StringTable.Lookup.ctxNYoxrls(4774);
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Size = new Size(957, 503);
            tabControlMain.TabIndex = 13;
            tabControlMain.SelectedIndexChanged += new EventHandler(tabControlMain_SelectedIndexChanged);
            // tabPageList
            tabPageList.Controls.Add(dataGridViewRecords);
            tabPageList.Controls.Add(pageControl);
            tabPageList.Location = new Point(4, 22);
            tabPageList.Name = StringTable.Lookup.ctxNYoxrls(4800);
            tabPageList.Padding = new Padding(3);
            tabPageList.Size = new Size(949, 477);
            tabPageList.TabIndex = 0;
            tabPageList.Text = StringTable.Lookup.ctxNYoxrls(4800);
            tabPageList.UseVisualStyleBackColor = true;
            // tabPageChart
            tabPageChart.Controls.Add(chartRecords);
            tabPageChart.Location = new Point(4, 22);
            tabPageChart.Name = StringTable.Lookup.ctxNYoxrls(4820);
            tabPageChart.Padding = new Padding(3);
            tabPageChart.Size = new Size(949, 477);
            tabPageChart.TabIndex = 1;
            tabPageChart.Text = StringTable.Lookup.ctxNYoxrls(4820);
            tabPageChart.UseVisualStyleBackColor = true;
            // chartRecords
            chartRecords.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            chartArea1.AxisX.Title = StringTable.Lookup.ctxNYoxrls(3194);
            chartArea1.AxisX.TitleFont = new Font(StringTable.Lookup.ctxNYoxrls(4840), 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            chartArea1.AxisX.TitleForeColor = Color.MediumSeaGreen;
            chartArea1.AxisY.Title = StringTable.Lookup.ctxNYoxrls(3186);
            chartArea1.AxisY.TitleFont = new Font(StringTable.Lookup.ctxNYoxrls(4840), 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            chartArea1.AxisY.TitleForeColor = Color.DarkRed;
            chartArea1.Name = StringTable.Lookup.ctxNYoxrls(4880);
            chartRecords.ChartAreas.Add(chartArea1);
            legend1.Name = StringTable.Lookup.ctxNYoxrls(4904);
            chartRecords.Legends.Add(legend1);
            chartRecords.Location = new Point(4, 6);
            chartRecords.Name = StringTable.Lookup.ctxNYoxrls(4922);
            series1.ChartArea = StringTable.Lookup.ctxNYoxrls(4880);
            series1.ChartType = SeriesChartType.Line;
            series1.Color = Color.Gold;
            series1.Legend = StringTable.Lookup.ctxNYoxrls(4904);
            series1.MarkerSize = 50;
            series1.Name = StringTable.Lookup.ctxNYoxrls(4938);
            series1.Palette = ChartColorPalette.Bright;
            series1.ShadowColor = Color.FromArgb(128, 255, 255);
            chartRecords.Series.Add(series1);
            chartRecords.Size = new Size(941, 465);
            chartRecords.TabIndex = 0;
            chartRecords.Text = StringTable.Lookup.ctxNYoxrls(4922);
            // toolStripSeparator2
            toolStripSeparator2.Name = StringTable.Lookup.ctxNYoxrls(4948);
            toolStripSeparator2.Size = new Size(6, 65);
            // toolStripButtonClear
            toolStripButtonClear.AutoSize = false;
            toolStripButtonClear.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(4990));
            toolStripButtonClear.ImageTransparentColor = Color.Magenta;
            toolStripButtonClear.Name = StringTable.Lookup.ctxNYoxrls(5038);
            toolStripButtonClear.Size = new Size(64, 64);
            toolStripButtonClear.Text = StringTable.Lookup.ctxNYoxrls(5074);
            toolStripButtonClear.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonClear.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonClear.Click += new EventHandler(toolStripButtonClear_Click);
            // toolStripButtonDelete
            toolStripButtonDelete.AutoSize = false;
            toolStripButtonDelete.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(5086));
            toolStripButtonDelete.ImageTransparentColor = Color.Magenta;
            toolStripButtonDelete.Name = StringTable.Lookup.ctxNYoxrls(5136);
            toolStripButtonDelete.Size = new Size(64, 64);
            toolStripButtonDelete.Text = StringTable.Lookup.ctxNYoxrls(5174);
            toolStripButtonDelete.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonDelete.ToolTipText = StringTable.Lookup.ctxNYoxrls(5190);
            toolStripButtonDelete.Click += new EventHandler(toolStripButtonDelete_Click);
            // toolStripButtonExport
            toolStripButtonExport.AutoSize = false;
            toolStripButtonExport.Image = (Image)resources.GetObject(StringTable.Lookup.ctxNYoxrls(5206));
            toolStripButtonExport.ImageTransparentColor = Color.Magenta;
            toolStripButtonExport.Name = StringTable.Lookup.ctxNYoxrls(5256);
            toolStripButtonExport.Size = new Size(64, 64);
            toolStripButtonExport.Text = StringTable.Lookup.ctxNYoxrls(5294);
            toolStripButtonExport.TextAlign = ContentAlignment.BottomCenter;
            toolStripButtonExport.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButtonExport.Click += new EventHandler(toolStripButtonExport_Click);
            // saveFileDialogExport
            saveFileDialogExport.FileOk += new CancelEventHandler(saveFileDialogExport_FileOk);
            // Form1
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(965, 599);
            Controls.Add(groupBoxFilter);
            Controls.Add(tabControlMain);
            Controls.Add(toolStripMain);
            Icon = (Icon)resources.GetObject(StringTable.Lookup.ctxNYoxrls(5306));
            MinimumSize = new Size(981, 638);
            Name = StringTable.Lookup.ctxNYoxrls(5330);
            Text = StringTable.Lookup.ctxNYoxrls(5344);
            FormClosing += new FormClosingEventHandler(Form1_FormClosing);
            Load += new EventHandler(Form1_Load);
            ((ISupportInitialize)dataGridViewRecords).EndInit();
            toolStripMain.ResumeLayout(false);
            toolStripMain.PerformLayout();
            groupBoxFilter.ResumeLayout(false);
            groupBoxFilter.PerformLayout();
            tabControlMain.ResumeLayout(false);
            tabPageList.ResumeLayout(false);
            tabPageChart.ResumeLayout(false);
            ((ISupportInitialize)chartRecords).EndInit();
            ResumeLayout(false);
        }
    }
}
