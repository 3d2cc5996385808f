/*
 * Builds the form: a toolbar with report menus above a split of upper and lower tabbed grids, with
 * filters and search bars.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Resources;

namespace App.DataBrowser
{
    public partial class RenderOptions : ExControls.ExForm
    {
        #region Components

        /// <summary>
        /// Layout stays suspended and grid init stays open until every property is set, so controls
        /// are laid out once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RenderOptions));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mainToolStrip = new ExControls.ExToolStrip();
            this.attributesButton = new System.Windows.Forms.ToolStripButton();
            this.pointsButton = new System.Windows.Forms.ToolStripButton();
            this.registryButton = new System.Windows.Forms.ToolStripButton();
            this.mainSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.editAddressButton = new System.Windows.Forms.ToolStripButton();
            this.mainSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.searchButton = new System.Windows.Forms.ToolStripButton();
            this.mainSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.statisticsButton = new System.Windows.Forms.ToolStripButton();
            this.reportsDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.reportMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportSubMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.reportSubMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportSubMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportSubMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportSubMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.reportSubMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportsDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.batchReportMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportSubMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportSubMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportSubMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportSubMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportSubMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.batchReportSubMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.pinButton = new System.Windows.Forms.ToolStripButton();
            this.lockButton = new System.Windows.Forms.ToolStripButton();
            this.upperTabControl = new System.Windows.Forms.TabControl();
            this.upperTabPage1 = new System.Windows.Forms.TabPage();
            this.upperStatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.upperStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.upperGrid1 = new ExControls.ExDataGridView();
            this.upperTabPage2 = new System.Windows.Forms.TabPage();
            this.upperStatusStrip2 = new System.Windows.Forms.StatusStrip();
            this.upperStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.upperGrid2 = new ExControls.ExDataGridView();
            this.upperTabPage3 = new System.Windows.Forms.TabPage();
            this.upperStatusStrip3 = new System.Windows.Forms.StatusStrip();
            this.upperStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.upperGrid3 = new ExControls.ExDataGridView();
            this.lowerTabControl = new System.Windows.Forms.TabControl();
            this.lowerTabPage1 = new System.Windows.Forms.TabPage();
            this.lowerStatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lowerStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lowerGrid1 = new ExControls.ExDataGridView();
            this.lowerTabPage2 = new System.Windows.Forms.TabPage();
            this.lowerStatusStrip2 = new System.Windows.Forms.StatusStrip();
            this.lowerStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lowerGrid2 = new ExControls.ExDataGridView();
            this.lowerTabPage3 = new System.Windows.Forms.TabPage();
            this.lowerStatusStrip3 = new System.Windows.Forms.StatusStrip();
            this.lowerStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lowerGrid3 = new ExControls.ExDataGridView();
            this.filterLabel1 = new System.Windows.Forms.Label();
            this.filterLabel2 = new System.Windows.Forms.Label();
            this.filterLabel3 = new System.Windows.Forms.Label();
            this.filterLabel4 = new System.Windows.Forms.Label();
            this.filterLabel5 = new System.Windows.Forms.Label();
            this.filterComboBox1 = new System.Windows.Forms.ComboBox();
            this.filterComboBox2 = new System.Windows.Forms.ComboBox();
            this.filterComboBox3 = new System.Windows.Forms.ComboBox();
            this.filterComboBox4 = new System.Windows.Forms.ComboBox();
            this.filterComboBox5 = new System.Windows.Forms.ComboBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.filterLabel6 = new System.Windows.Forms.Label();
            this.filterComboBox6 = new System.Windows.Forms.ComboBox();
            this.upperSearchToolStrip = new ExControls.ExToolStrip();
            this.upperSearchTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.upperSearchButton = new System.Windows.Forms.ToolStripButton();
            this.upperSearchAddButton = new System.Windows.Forms.ToolStripButton();
            this.upperSearchSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.upperExportDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.upperExportMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.upperExportMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.upperExportMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.upperReportsDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.upperReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerSearchToolStrip = new ExControls.ExToolStrip();
            this.lowerSearchTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.lowerSearchButton = new System.Windows.Forms.ToolStripButton();
            this.lowerSearchAddButton = new System.Windows.Forms.ToolStripButton();
            this.lowerSearchSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowerExportDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.exportCsvMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportShpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDxfMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportGmlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportsDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.lowerReportMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerReportMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.mainToolStrip.SuspendLayout();
            this.upperTabControl.SuspendLayout();
            this.upperTabPage1.SuspendLayout();
            this.upperStatusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperGrid1)).BeginInit();
            this.upperTabPage2.SuspendLayout();
            this.upperStatusStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperGrid2)).BeginInit();
            this.upperTabPage3.SuspendLayout();
            this.upperStatusStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperGrid3)).BeginInit();
            this.lowerTabControl.SuspendLayout();
            this.lowerTabPage1.SuspendLayout();
            this.lowerStatusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerGrid1)).BeginInit();
            this.lowerTabPage2.SuspendLayout();
            this.lowerStatusStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerGrid2)).BeginInit();
            this.lowerTabPage3.SuspendLayout();
            this.lowerStatusStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerGrid3)).BeginInit();
            this.upperSearchToolStrip.SuspendLayout();
            this.lowerSearchToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = StringTable.CachedString716();
            this.openFileDialog.Title = StringTable.CachedString717();
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.attributesButton,
            this.pointsButton,
            this.registryButton,
            this.mainSeparator1,
            this.editAddressButton,
            this.mainSeparator2,
            this.searchButton,
            this.mainSeparator3,
            this.statisticsButton,
            this.reportsDropDownButton,
            this.batchReportsDropDownButton,
            this.pinButton,
            this.lockButton});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mainToolStrip.Name = StringTable.CachedString97();
            this.mainToolStrip.Size = new System.Drawing.Size(1056, 25);
            this.mainToolStrip.TabIndex = 1;
            this.mainToolStrip.Text = StringTable.CachedString98();
            // 
            // attributesButton
            // 
            this.attributesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.attributesButton.Image = ImageResources.attributes;
            this.attributesButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.attributesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.attributesButton.Name = StringTable.CachedString558();
            this.attributesButton.Size = new System.Drawing.Size(23, 22);
            this.attributesButton.Text = StringTable.CachedString14();
            this.attributesButton.ToolTipText = StringTable.CachedString559();
            this.attributesButton.Click += new System.EventHandler(this.AttributesButton_Click);
            // 
            // pointsButton
            // 
            this.pointsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pointsButton.Image = ImageResources.points;
            this.pointsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pointsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pointsButton.Name = StringTable.CachedString718();
            this.pointsButton.Size = new System.Drawing.Size(23, 22);
            this.pointsButton.Text = StringTable.CachedString650();
            this.pointsButton.ToolTipText = StringTable.CachedString719();
            this.pointsButton.Click += new System.EventHandler(this.PointsButton_Click);
            // 
            // registryButton
            // 
            this.registryButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.registryButton.Image = ImageResources.registry;
            this.registryButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.registryButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.registryButton.Name = StringTable.CachedString657();
            this.registryButton.Size = new System.Drawing.Size(23, 22);
            this.registryButton.Text = StringTable.CachedString643();
            this.registryButton.ToolTipText = StringTable.CachedString658();
            this.registryButton.Click += new System.EventHandler(this.RegistryButton_Click);
            // 
            // mainSeparator1
            // 
            this.mainSeparator1.Name = StringTable.CachedString139();
            this.mainSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // editAddressButton
            // 
            this.editAddressButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editAddressButton.Image = ImageResources.editaddress;
            this.editAddressButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editAddressButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editAddressButton.Name = StringTable.CachedString569();
            this.editAddressButton.Size = new System.Drawing.Size(23, 22);
            this.editAddressButton.Text = StringTable.CachedString720();
            this.editAddressButton.ToolTipText = componentResourceManager.GetString(StringTable.CachedString571());
            this.editAddressButton.Click += new System.EventHandler(this.EditAddressButton_Click);
            // 
            // mainSeparator2
            // 
            this.mainSeparator2.Name = StringTable.CachedString108();
            this.mainSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // searchButton
            // 
            this.searchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.searchButton.Image = ImageResources.search;
            this.searchButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.searchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.searchButton.Name = StringTable.CachedString721();
            this.searchButton.Size = new System.Drawing.Size(23, 22);
            this.searchButton.Text = StringTable.CachedString722();
            this.searchButton.ToolTipText = StringTable.CachedString723();
            this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // mainSeparator3
            // 
            this.mainSeparator3.Name = StringTable.CachedString104();
            this.mainSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // statisticsButton
            // 
            this.statisticsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.statisticsButton.Image = ImageResources.statistics;
            this.statisticsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.statisticsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.statisticsButton.Name = StringTable.CachedString724();
            this.statisticsButton.Size = new System.Drawing.Size(23, 22);
            this.statisticsButton.Text = StringTable.CachedString694();
            this.statisticsButton.Click += new System.EventHandler(this.StatisticsButton_Click);
            // 
            // reportsDropDownButton
            // 
            this.reportsDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.reportsDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reportMenuItem1,
            this.reportMenuItem2,
            this.reportMenuItem3,
            this.reportMenuItem4,
            this.reportMenuItem5,
            this.reportMenuItem6,
            this.reportMenuItem7,
            this.reportMenuItem8,
            this.reportMenuItem9,
            this.reportMenuItem10,
            this.reportMenuItem11,
            this.reportMenuItem12,
            this.reportSubMenu});
            this.reportsDropDownButton.Image = ImageResources.report;
            this.reportsDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportsDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.reportsDropDownButton.Name = StringTable.CachedString725();
            this.reportsDropDownButton.Size = new System.Drawing.Size(29, 22);
            this.reportsDropDownButton.Text = StringTable.CachedString726();
            this.reportsDropDownButton.ToolTipText = StringTable.CachedString727();
            // 
            // reportMenuItem1
            // 
            this.reportMenuItem1.Image = ImageResources.report;
            this.reportMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportMenuItem1.Name = StringTable.CachedString728();
            this.reportMenuItem1.Size = new System.Drawing.Size(316, 22);
            this.reportMenuItem1.Text = StringTable.CachedString602();
            this.reportMenuItem1.ToolTipText = StringTable.CachedString729();
            this.reportMenuItem1.Click += new System.EventHandler(this.ReportMenuItem1_Click);
            // 
            // reportMenuItem2
            // 
            this.reportMenuItem2.Image = ImageResources.report;
            this.reportMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportMenuItem2.Name = StringTable.CachedString730();
            this.reportMenuItem2.Size = new System.Drawing.Size(316, 22);
            this.reportMenuItem2.Text = StringTable.CachedString508();
            this.reportMenuItem2.ToolTipText = StringTable.CachedString731();
            this.reportMenuItem2.Click += new System.EventHandler(this.ReportMenuItem2_Click);
            // 
            // reportMenuItem3
            // 
            this.reportMenuItem3.Image = ImageResources.report;
            this.reportMenuItem3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportMenuItem3.Name = StringTable.CachedString732();
            this.reportMenuItem3.Size = new System.Drawing.Size(316, 22);
            this.reportMenuItem3.Text = StringTable.CachedString530();
            this.reportMenuItem3.ToolTipText = StringTable.CachedString733();
            this.reportMenuItem3.Click += new System.EventHandler(this.ReportMenuItem3_Click);
            // 
            // reportMenuItem4
            // 
            this.reportMenuItem4.Image = ImageResources.report;
            this.reportMenuItem4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportMenuItem4.Name = StringTable.CachedString734();
            this.reportMenuItem4.Size = new System.Drawing.Size(316, 22);
            this.reportMenuItem4.Text = StringTable.CachedString534();
            this.reportMenuItem4.ToolTipText = StringTable.CachedString735();
            this.reportMenuItem4.Click += new System.EventHandler(this.ReportMenuItem4_Click);
            // 
            // reportMenuItem5
            // 
            this.reportMenuItem5.Image = ImageResources.report;
            this.reportMenuItem5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportMenuItem5.Name = StringTable.CachedString736();
            this.reportMenuItem5.Size = new System.Drawing.Size(316, 22);
            this.reportMenuItem5.Text = StringTable.CachedString595();
            this.reportMenuItem5.ToolTipText = StringTable.CachedString737();
            this.reportMenuItem5.Click += new System.EventHandler(this.ReportMenuItem5_Click);
            // 
            // reportMenuItem6
            // 
            this.reportMenuItem6.Image = ImageResources.report;
            this.reportMenuItem6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportMenuItem6.Name = StringTable.CachedString738();
            this.reportMenuItem6.Size = new System.Drawing.Size(316, 22);
            this.reportMenuItem6.Text = StringTable.CachedString510();
            this.reportMenuItem6.ToolTipText = StringTable.CachedString739();
            this.reportMenuItem6.Click += new System.EventHandler(this.ReportMenuItem6_Click);
            // 
            // reportMenuItem7
            // 
            this.reportMenuItem7.Image = ImageResources.report;
            this.reportMenuItem7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportMenuItem7.Name = StringTable.CachedString740();
            this.reportMenuItem7.Size = new System.Drawing.Size(316, 22);
            this.reportMenuItem7.Text = StringTable.CachedString512();
            this.reportMenuItem7.ToolTipText = StringTable.CachedString741();
            this.reportMenuItem7.Click += new System.EventHandler(this.ReportMenuItem7_Click);
            // 
            // reportMenuItem8
            // 
            this.reportMenuItem8.Image = ImageResources.report;
            this.reportMenuItem8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportMenuItem8.Name = StringTable.CachedString742();
            this.reportMenuItem8.Size = new System.Drawing.Size(316, 22);
            this.reportMenuItem8.Text = StringTable.CachedString513();
            this.reportMenuItem8.ToolTipText = StringTable.CachedString743();
            this.reportMenuItem8.Click += new System.EventHandler(this.ReportMenuItem8_Click);
            // 
            // reportMenuItem9
            // 
            this.reportMenuItem9.Image = ImageResources.report;
            this.reportMenuItem9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportMenuItem9.Name = StringTable.CachedString744();
            this.reportMenuItem9.Size = new System.Drawing.Size(316, 22);
            this.reportMenuItem9.Text = StringTable.CachedString515();
            this.reportMenuItem9.ToolTipText = StringTable.CachedString745();
            this.reportMenuItem9.Click += new System.EventHandler(this.ReportMenuItem9_Click);
            // 
            // reportMenuItem10
            // 
            this.reportMenuItem10.Image = ImageResources.report;
            this.reportMenuItem10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportMenuItem10.Name = StringTable.CachedString746();
            this.reportMenuItem10.Size = new System.Drawing.Size(316, 22);
            this.reportMenuItem10.Text = StringTable.CachedString517();
            this.reportMenuItem10.ToolTipText = StringTable.CachedString517();
            this.reportMenuItem10.Click += new System.EventHandler(this.ReportMenuItem10_Click);
            // 
            // reportMenuItem11
            // 
            this.reportMenuItem11.Image = ImageResources.report;
            this.reportMenuItem11.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportMenuItem11.Name = StringTable.CachedString747();
            this.reportMenuItem11.Size = new System.Drawing.Size(316, 22);
            this.reportMenuItem11.Text = StringTable.CachedString538();
            this.reportMenuItem11.ToolTipText = StringTable.CachedString748();
            this.reportMenuItem11.Click += new System.EventHandler(this.ReportMenuItem11_Click);
            // 
            // reportMenuItem12
            // 
            this.reportMenuItem12.Image = ImageResources.report;
            this.reportMenuItem12.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportMenuItem12.Name = StringTable.CachedString749();
            this.reportMenuItem12.Size = new System.Drawing.Size(316, 22);
            this.reportMenuItem12.Text = StringTable.CachedString236();
            this.reportMenuItem12.ToolTipText = StringTable.CachedString750();
            this.reportMenuItem12.Click += new System.EventHandler(this.ReportMenuItem12_Click);
            // 
            // reportSubMenu
            // 
            this.reportSubMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reportSubMenuItem1,
            this.reportSubMenuItem2,
            this.reportSubMenuItem3,
            this.reportSubMenuItem4,
            this.reportSubMenuItem5});
            this.reportSubMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportSubMenu.Name = StringTable.CachedString751();
            this.reportSubMenu.Size = new System.Drawing.Size(316, 22);
            this.reportSubMenu.Text = StringTable.CachedString752();
            this.reportSubMenu.ToolTipText = StringTable.CachedString753();
            // 
            // reportSubMenuItem1
            // 
            this.reportSubMenuItem1.Image = ImageResources.report;
            this.reportSubMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportSubMenuItem1.Name = StringTable.CachedString754();
            this.reportSubMenuItem1.Size = new System.Drawing.Size(317, 22);
            this.reportSubMenuItem1.Text = StringTable.CachedString523();
            this.reportSubMenuItem1.ToolTipText = StringTable.CachedString755();
            this.reportSubMenuItem1.Click += new System.EventHandler(this.ReportSubMenuItem1_Click);
            // 
            // reportSubMenuItem2
            // 
            this.reportSubMenuItem2.Image = ImageResources.report;
            this.reportSubMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportSubMenuItem2.Name = StringTable.CachedString599();
            this.reportSubMenuItem2.Size = new System.Drawing.Size(317, 22);
            this.reportSubMenuItem2.Text = StringTable.CachedString525();
            this.reportSubMenuItem2.ToolTipText = StringTable.CachedString756();
            this.reportSubMenuItem2.Click += new System.EventHandler(this.ReportSubMenuItem2_Click);
            // 
            // reportSubMenuItem3
            // 
            this.reportSubMenuItem3.Image = ImageResources.report;
            this.reportSubMenuItem3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportSubMenuItem3.Name = StringTable.CachedString757();
            this.reportSubMenuItem3.Size = new System.Drawing.Size(317, 22);
            this.reportSubMenuItem3.Text = StringTable.CachedString532();
            this.reportSubMenuItem3.ToolTipText = StringTable.CachedString758();
            this.reportSubMenuItem3.Click += new System.EventHandler(this.ReportSubMenuItem3_Click);
            // 
            // reportSubMenuItem4
            // 
            this.reportSubMenuItem4.Image = ImageResources.report;
            this.reportSubMenuItem4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportSubMenuItem4.Name = StringTable.CachedString759();
            this.reportSubMenuItem4.Size = new System.Drawing.Size(317, 22);
            this.reportSubMenuItem4.Text = StringTable.CachedString536();
            this.reportSubMenuItem4.ToolTipText = StringTable.CachedString760();
            this.reportSubMenuItem4.Click += new System.EventHandler(this.ReportSubMenuItem4_Click);
            // 
            // reportSubMenuItem5
            // 
            this.reportSubMenuItem5.Image = ImageResources.report;
            this.reportSubMenuItem5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.reportSubMenuItem5.Name = StringTable.CachedString633();
            this.reportSubMenuItem5.Size = new System.Drawing.Size(317, 22);
            this.reportSubMenuItem5.Text = StringTable.CachedString761();
            this.reportSubMenuItem5.ToolTipText = StringTable.CachedString762();
            this.reportSubMenuItem5.Click += new System.EventHandler(this.ReportSubMenuItem5_Click);
            // 
            // batchReportsDropDownButton
            // 
            this.batchReportsDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.batchReportsDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.batchReportMenuItem1,
            this.batchReportMenuItem2,
            this.batchReportMenuItem3,
            this.batchReportMenuItem4,
            this.batchReportMenuItem5,
            this.batchReportMenuItem6,
            this.batchReportMenuItem7,
            this.batchReportMenuItem8,
            this.batchReportMenuItem9,
            this.batchReportMenuItem10,
            this.batchReportMenuItem11,
            this.batchReportMenuItem12,
            this.batchReportSubMenu});
            this.batchReportsDropDownButton.Image = ImageResources.reportall;
            this.batchReportsDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportsDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.batchReportsDropDownButton.Name = StringTable.CachedString763();
            this.batchReportsDropDownButton.Size = new System.Drawing.Size(29, 22);
            this.batchReportsDropDownButton.Text = StringTable.CachedString764();
            this.batchReportsDropDownButton.ToolTipText = StringTable.CachedString765();
            // 
            // batchReportMenuItem1
            // 
            this.batchReportMenuItem1.Image = ImageResources.reportall;
            this.batchReportMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportMenuItem1.Name = StringTable.CachedString766();
            this.batchReportMenuItem1.Size = new System.Drawing.Size(316, 22);
            this.batchReportMenuItem1.Text = StringTable.CachedString767();
            this.batchReportMenuItem1.ToolTipText = StringTable.CachedString768();
            this.batchReportMenuItem1.Click += new System.EventHandler(this.BatchReportMenuItem1_Click);
            // 
            // batchReportMenuItem2
            // 
            this.batchReportMenuItem2.Image = ImageResources.reportall;
            this.batchReportMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportMenuItem2.Name = StringTable.CachedString769();
            this.batchReportMenuItem2.Size = new System.Drawing.Size(316, 22);
            this.batchReportMenuItem2.Text = StringTable.CachedString696();
            this.batchReportMenuItem2.ToolTipText = StringTable.CachedString770();
            this.batchReportMenuItem2.Click += new System.EventHandler(this.BatchReportMenuItem2_Click);
            // 
            // batchReportMenuItem3
            // 
            this.batchReportMenuItem3.Image = ImageResources.reportall;
            this.batchReportMenuItem3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportMenuItem3.Name = StringTable.CachedString771();
            this.batchReportMenuItem3.Size = new System.Drawing.Size(316, 22);
            this.batchReportMenuItem3.Text = StringTable.CachedString697();
            this.batchReportMenuItem3.ToolTipText = StringTable.CachedString772();
            this.batchReportMenuItem3.Click += new System.EventHandler(this.BatchReportMenuItem3_Click);
            // 
            // batchReportMenuItem4
            // 
            this.batchReportMenuItem4.Image = ImageResources.reportall;
            this.batchReportMenuItem4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportMenuItem4.Name = StringTable.CachedString773();
            this.batchReportMenuItem4.Size = new System.Drawing.Size(316, 22);
            this.batchReportMenuItem4.Text = StringTable.CachedString698();
            this.batchReportMenuItem4.ToolTipText = StringTable.CachedString774();
            this.batchReportMenuItem4.Click += new System.EventHandler(this.BatchReportMenuItem4_Click);
            // 
            // batchReportMenuItem5
            // 
            this.batchReportMenuItem5.Image = ImageResources.reportall;
            this.batchReportMenuItem5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportMenuItem5.Name = StringTable.CachedString775();
            this.batchReportMenuItem5.Size = new System.Drawing.Size(316, 22);
            this.batchReportMenuItem5.Text = StringTable.CachedString595();
            this.batchReportMenuItem5.ToolTipText = StringTable.CachedString776();
            this.batchReportMenuItem5.Click += new System.EventHandler(this.BatchReportMenuItem5_Click);
            // 
            // batchReportMenuItem6
            // 
            this.batchReportMenuItem6.Image = ImageResources.reportall;
            this.batchReportMenuItem6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportMenuItem6.Name = StringTable.CachedString777();
            this.batchReportMenuItem6.Size = new System.Drawing.Size(316, 22);
            this.batchReportMenuItem6.Text = StringTable.CachedString705();
            this.batchReportMenuItem6.ToolTipText = StringTable.CachedString778();
            this.batchReportMenuItem6.Click += new System.EventHandler(this.BatchReportMenuItem6_Click);
            // 
            // batchReportMenuItem7
            // 
            this.batchReportMenuItem7.Image = ImageResources.reportall;
            this.batchReportMenuItem7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportMenuItem7.Name = StringTable.CachedString779();
            this.batchReportMenuItem7.Size = new System.Drawing.Size(316, 22);
            this.batchReportMenuItem7.Text = StringTable.CachedString512();
            this.batchReportMenuItem7.ToolTipText = StringTable.CachedString780();
            this.batchReportMenuItem7.Click += new System.EventHandler(this.BatchReportMenuItem7_Click);
            // 
            // batchReportMenuItem8
            // 
            this.batchReportMenuItem8.Image = ImageResources.reportall;
            this.batchReportMenuItem8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportMenuItem8.Name = StringTable.CachedString586();
            this.batchReportMenuItem8.Size = new System.Drawing.Size(316, 22);
            this.batchReportMenuItem8.Text = StringTable.CachedString513();
            this.batchReportMenuItem8.ToolTipText = StringTable.CachedString781();
            this.batchReportMenuItem8.Click += new System.EventHandler(this.BatchReportMenuItem8_Click);
            // 
            // batchReportMenuItem9
            // 
            this.batchReportMenuItem9.Image = ImageResources.reportall;
            this.batchReportMenuItem9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportMenuItem9.Name = StringTable.CachedString782();
            this.batchReportMenuItem9.Size = new System.Drawing.Size(316, 22);
            this.batchReportMenuItem9.Text = StringTable.CachedString706();
            this.batchReportMenuItem9.ToolTipText = StringTable.CachedString783();
            this.batchReportMenuItem9.Click += new System.EventHandler(this.BatchReportMenuItem9_Click);
            // 
            // batchReportMenuItem10
            // 
            this.batchReportMenuItem10.Image = ImageResources.reportall;
            this.batchReportMenuItem10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportMenuItem10.Name = StringTable.CachedString784();
            this.batchReportMenuItem10.Size = new System.Drawing.Size(316, 22);
            this.batchReportMenuItem10.Text = StringTable.CachedString785();
            this.batchReportMenuItem10.ToolTipText = StringTable.CachedString707();
            this.batchReportMenuItem10.Click += new System.EventHandler(this.BatchReportMenuItem10_Click);
            // 
            // batchReportMenuItem11
            // 
            this.batchReportMenuItem11.Image = ImageResources.reportall;
            this.batchReportMenuItem11.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportMenuItem11.Name = StringTable.CachedString786();
            this.batchReportMenuItem11.Size = new System.Drawing.Size(316, 22);
            this.batchReportMenuItem11.Text = StringTable.CachedString708();
            this.batchReportMenuItem11.ToolTipText = StringTable.CachedString787();
            this.batchReportMenuItem11.Click += new System.EventHandler(this.BatchReportMenuItem11_Click);
            // 
            // batchReportMenuItem12
            // 
            this.batchReportMenuItem12.Image = ImageResources.reportall;
            this.batchReportMenuItem12.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportMenuItem12.Name = StringTable.CachedString788();
            this.batchReportMenuItem12.Size = new System.Drawing.Size(316, 22);
            this.batchReportMenuItem12.Text = StringTable.CachedString236();
            this.batchReportMenuItem12.ToolTipText = StringTable.CachedString789();
            this.batchReportMenuItem12.Click += new System.EventHandler(this.BatchReportMenuItem12_Click);
            // 
            // batchReportSubMenu
            // 
            this.batchReportSubMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.batchReportSubMenuItem1,
            this.batchReportSubMenuItem2,
            this.batchReportSubMenuItem3,
            this.batchReportSubMenuItem4,
            this.batchReportSubMenuItem5});
            this.batchReportSubMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportSubMenu.Name = StringTable.CachedString790();
            this.batchReportSubMenu.Size = new System.Drawing.Size(316, 22);
            this.batchReportSubMenu.Text = StringTable.CachedString791();
            this.batchReportSubMenu.ToolTipText = StringTable.CachedString792();
            // 
            // batchReportSubMenuItem1
            // 
            this.batchReportSubMenuItem1.Image = ImageResources.reportall;
            this.batchReportSubMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportSubMenuItem1.Name = StringTable.CachedString793();
            this.batchReportSubMenuItem1.Size = new System.Drawing.Size(323, 22);
            this.batchReportSubMenuItem1.Text = StringTable.CachedString700();
            this.batchReportSubMenuItem1.ToolTipText = StringTable.CachedString794();
            this.batchReportSubMenuItem1.Click += new System.EventHandler(this.BatchReportSubMenuItem1_Click);
            // 
            // batchReportSubMenuItem2
            // 
            this.batchReportSubMenuItem2.Image = ImageResources.reportall;
            this.batchReportSubMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportSubMenuItem2.Name = StringTable.CachedString795();
            this.batchReportSubMenuItem2.Size = new System.Drawing.Size(323, 22);
            this.batchReportSubMenuItem2.Text = StringTable.CachedString701();
            this.batchReportSubMenuItem2.ToolTipText = StringTable.CachedString796();
            this.batchReportSubMenuItem2.Click += new System.EventHandler(this.BatchReportSubMenuItem2_Click);
            // 
            // batchReportSubMenuItem3
            // 
            this.batchReportSubMenuItem3.Image = ImageResources.reportall;
            this.batchReportSubMenuItem3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportSubMenuItem3.Name = StringTable.CachedString797();
            this.batchReportSubMenuItem3.Size = new System.Drawing.Size(323, 22);
            this.batchReportSubMenuItem3.Text = StringTable.CachedString702();
            this.batchReportSubMenuItem3.ToolTipText = StringTable.CachedString798();
            this.batchReportSubMenuItem3.Click += new System.EventHandler(this.BatchReportSubMenuItem3_Click);
            // 
            // batchReportSubMenuItem4
            // 
            this.batchReportSubMenuItem4.Image = ImageResources.reportall;
            this.batchReportSubMenuItem4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportSubMenuItem4.Name = StringTable.CachedString799();
            this.batchReportSubMenuItem4.Size = new System.Drawing.Size(323, 22);
            this.batchReportSubMenuItem4.Text = StringTable.CachedString703();
            this.batchReportSubMenuItem4.ToolTipText = StringTable.CachedString800();
            this.batchReportSubMenuItem4.Click += new System.EventHandler(this.BatchReportSubMenuItem4_Click);
            // 
            // batchReportSubMenuItem5
            // 
            this.batchReportSubMenuItem5.Image = ImageResources.reportall;
            this.batchReportSubMenuItem5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.batchReportSubMenuItem5.Name = StringTable.CachedString801();
            this.batchReportSubMenuItem5.Size = new System.Drawing.Size(323, 22);
            this.batchReportSubMenuItem5.Text = StringTable.CachedString527();
            this.batchReportSubMenuItem5.ToolTipText = StringTable.CachedString802();
            this.batchReportSubMenuItem5.Click += new System.EventHandler(this.BatchReportSubMenuItem5_Click);
            // 
            // pinButton
            // 
            this.pinButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.pinButton.CheckOnClick = true;
            this.pinButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pinButton.Image = ImageResources.unpinned;
            this.pinButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pinButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pinButton.Name = StringTable.CachedString129();
            this.pinButton.Size = new System.Drawing.Size(23, 22);
            this.pinButton.Text = StringTable.CachedString130();
            this.pinButton.ToolTipText = StringTable.CachedString131();
            this.pinButton.CheckedChanged += new System.EventHandler(this.PinButton_CheckedChanged);
            // 
            // lockButton
            // 
            this.lockButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lockButton.CheckOnClick = true;
            this.lockButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lockButton.Image = ImageResources.lockopen;
            this.lockButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lockButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lockButton.Name = StringTable.CachedString132();
            this.lockButton.Size = new System.Drawing.Size(23, 22);
            this.lockButton.Text = StringTable.CachedString133();
            this.lockButton.ToolTipText = StringTable.CachedString134();
            this.lockButton.CheckedChanged += new System.EventHandler(this.LockButton_CheckedChanged);
            // 
            // upperTabControl
            // 
            this.upperTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.upperTabControl.Controls.Add(this.upperTabPage1);
            this.upperTabControl.Controls.Add(this.upperTabPage2);
            this.upperTabControl.Controls.Add(this.upperTabPage3);
            this.upperTabControl.Location = new System.Drawing.Point(-1, 3);
            this.upperTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.upperTabControl.Name = StringTable.CachedString803();
            this.upperTabControl.SelectedIndex = 0;
            this.upperTabControl.Size = new System.Drawing.Size(853, 218);
            this.upperTabControl.TabIndex = 6;
            this.upperTabControl.SelectedIndexChanged += new System.EventHandler(this.UpperTabControl_SelectedIndexChanged);
            // 
            // upperTabPage1
            // 
            this.upperTabPage1.Controls.Add(this.upperStatusStrip1);
            this.upperTabPage1.Controls.Add(this.upperGrid1);
            this.upperTabPage1.Location = new System.Drawing.Point(4, 22);
            this.upperTabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.upperTabPage1.Name = StringTable.CachedString672();
            this.upperTabPage1.Size = new System.Drawing.Size(845, 192);
            this.upperTabPage1.TabIndex = 0;
            this.upperTabPage1.Text = StringTable.CachedString681();
            this.upperTabPage1.UseVisualStyleBackColor = true;
            // 
            // upperStatusStrip1
            // 
            this.upperStatusStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.upperStatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upperStatusLabel1});
            this.upperStatusStrip1.Location = new System.Drawing.Point(0, 170);
            this.upperStatusStrip1.Name = StringTable.CachedString804();
            this.upperStatusStrip1.Size = new System.Drawing.Size(845, 22);
            this.upperStatusStrip1.SizingGrip = false;
            this.upperStatusStrip1.TabIndex = 4;
            this.upperStatusStrip1.Text = StringTable.CachedString805();
            // 
            // upperStatusLabel1
            // 
            this.upperStatusLabel1.Name = StringTable.CachedString806();
            this.upperStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // upperGrid1
            // 
            this.upperGrid1.AllowUserToAddRows = false;
            this.upperGrid1.AllowUserToDeleteRows = false;
            this.upperGrid1.AllowUserToOrderColumns = true;
            this.upperGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.upperGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.upperGrid1.BackgroundColor = System.Drawing.Color.White;
            this.upperGrid1.ColumnHeaderCellHighlightBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(StringTable.CachedString171(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.upperGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.upperGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.upperGrid1.EnableHeadersVisualStyles = false;
            this.upperGrid1.Location = new System.Drawing.Point(3, 5);
            this.upperGrid1.Name = StringTable.CachedString807();
            this.upperGrid1.ReadOnly = true;
            this.upperGrid1.RowHeaderCellHighlightBackColor = System.Drawing.Color.DarkGray;
            this.upperGrid1.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.upperGrid1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.upperGrid1.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.upperGrid1.RowTemplate.ReadOnly = true;
            this.upperGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.upperGrid1.ShowCellErrors = false;
            this.upperGrid1.ShowEditingIcon = false;
            this.upperGrid1.ShowRowErrors = false;
            this.upperGrid1.Size = new System.Drawing.Size(837, 160);
            this.upperGrid1.StandardTab = true;
            this.upperGrid1.TabIndex = 3;
            this.upperGrid1.Title = StringTable.CachedString638();
            this.upperGrid1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.UpperGrid1_CellClick);
            this.upperGrid1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.UpperGrid1_RowPrePaint);
            this.upperGrid1.SelectionChanged += new System.EventHandler(this.UpperGrid1_SelectionChanged);
            this.upperGrid1.Paint += new System.Windows.Forms.PaintEventHandler(this.UpperGrid1_Paint);
            // 
            // upperTabPage2
            // 
            this.upperTabPage2.Controls.Add(this.upperStatusStrip2);
            this.upperTabPage2.Controls.Add(this.upperGrid2);
            this.upperTabPage2.Location = new System.Drawing.Point(4, 22);
            this.upperTabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.upperTabPage2.Name = StringTable.CachedString674();
            this.upperTabPage2.Size = new System.Drawing.Size(845, 192);
            this.upperTabPage2.TabIndex = 1;
            this.upperTabPage2.Text = StringTable.CachedString682();
            this.upperTabPage2.UseVisualStyleBackColor = true;
            // 
            // upperStatusStrip2
            // 
            this.upperStatusStrip2.GripMargin = new System.Windows.Forms.Padding(0);
            this.upperStatusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upperStatusLabel2});
            this.upperStatusStrip2.Location = new System.Drawing.Point(0, 170);
            this.upperStatusStrip2.Name = StringTable.CachedString808();
            this.upperStatusStrip2.Size = new System.Drawing.Size(845, 22);
            this.upperStatusStrip2.SizingGrip = false;
            this.upperStatusStrip2.TabIndex = 6;
            this.upperStatusStrip2.Text = StringTable.CachedString809();
            // 
            // upperStatusLabel2
            // 
            this.upperStatusLabel2.Name = StringTable.CachedString810();
            this.upperStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // upperGrid2
            // 
            this.upperGrid2.AllowUserToAddRows = false;
            this.upperGrid2.AllowUserToDeleteRows = false;
            this.upperGrid2.AllowUserToOrderColumns = true;
            this.upperGrid2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.upperGrid2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.upperGrid2.BackgroundColor = System.Drawing.Color.White;
            this.upperGrid2.ColumnHeaderCellHighlightBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(StringTable.CachedString171(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.upperGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.upperGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.upperGrid2.EnableHeadersVisualStyles = false;
            this.upperGrid2.Location = new System.Drawing.Point(3, 5);
            this.upperGrid2.Name = StringTable.CachedString811();
            this.upperGrid2.ReadOnly = true;
            this.upperGrid2.RowHeaderCellHighlightBackColor = System.Drawing.Color.DarkGray;
            this.upperGrid2.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.upperGrid2.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.upperGrid2.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.upperGrid2.RowTemplate.ReadOnly = true;
            this.upperGrid2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.upperGrid2.ShowCellErrors = false;
            this.upperGrid2.ShowEditingIcon = false;
            this.upperGrid2.ShowRowErrors = false;
            this.upperGrid2.Size = new System.Drawing.Size(837, 160);
            this.upperGrid2.StandardTab = true;
            this.upperGrid2.TabIndex = 5;
            this.upperGrid2.Title = StringTable.CachedString638();
            this.upperGrid2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.UpperGrid2_CellClick);
            this.upperGrid2.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.UpperGrid2_RowPrePaint);
            this.upperGrid2.SelectionChanged += new System.EventHandler(this.UpperGrid2_SelectionChanged);
            this.upperGrid2.Paint += new System.Windows.Forms.PaintEventHandler(this.UpperGrid2_Paint);
            // 
            // upperTabPage3
            // 
            this.upperTabPage3.Controls.Add(this.upperStatusStrip3);
            this.upperTabPage3.Controls.Add(this.upperGrid3);
            this.upperTabPage3.Location = new System.Drawing.Point(4, 22);
            this.upperTabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.upperTabPage3.Name = StringTable.CachedString676();
            this.upperTabPage3.Size = new System.Drawing.Size(845, 192);
            this.upperTabPage3.TabIndex = 2;
            this.upperTabPage3.Text = StringTable.CachedString683();
            this.upperTabPage3.UseVisualStyleBackColor = true;
            // 
            // upperStatusStrip3
            // 
            this.upperStatusStrip3.GripMargin = new System.Windows.Forms.Padding(0);
            this.upperStatusStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upperStatusLabel3});
            this.upperStatusStrip3.Location = new System.Drawing.Point(0, 170);
            this.upperStatusStrip3.Name = StringTable.CachedString812();
            this.upperStatusStrip3.Size = new System.Drawing.Size(845, 22);
            this.upperStatusStrip3.SizingGrip = false;
            this.upperStatusStrip3.TabIndex = 8;
            this.upperStatusStrip3.Text = StringTable.CachedString813();
            // 
            // upperStatusLabel3
            // 
            this.upperStatusLabel3.Name = StringTable.CachedString814();
            this.upperStatusLabel3.Size = new System.Drawing.Size(0, 17);
            // 
            // upperGrid3
            // 
            this.upperGrid3.AllowUserToAddRows = false;
            this.upperGrid3.AllowUserToDeleteRows = false;
            this.upperGrid3.AllowUserToOrderColumns = true;
            this.upperGrid3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.upperGrid3.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.upperGrid3.BackgroundColor = System.Drawing.Color.White;
            this.upperGrid3.ColumnHeaderCellHighlightBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle5.Font = new System.Drawing.Font(StringTable.CachedString171(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.upperGrid3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.upperGrid3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.upperGrid3.EnableHeadersVisualStyles = false;
            this.upperGrid3.Location = new System.Drawing.Point(3, 5);
            this.upperGrid3.Name = StringTable.CachedString815();
            this.upperGrid3.ReadOnly = true;
            this.upperGrid3.RowHeaderCellHighlightBackColor = System.Drawing.Color.DarkGray;
            this.upperGrid3.RowHeadersVisible = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.upperGrid3.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.upperGrid3.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.upperGrid3.RowTemplate.ReadOnly = true;
            this.upperGrid3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.upperGrid3.ShowCellErrors = false;
            this.upperGrid3.ShowEditingIcon = false;
            this.upperGrid3.ShowRowErrors = false;
            this.upperGrid3.Size = new System.Drawing.Size(837, 160);
            this.upperGrid3.StandardTab = true;
            this.upperGrid3.TabIndex = 7;
            this.upperGrid3.Title = StringTable.CachedString638();
            this.upperGrid3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.UpperGrid3_CellClick);
            this.upperGrid3.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.UpperGrid3_RowPrePaint);
            this.upperGrid3.SelectionChanged += new System.EventHandler(this.UpperGrid3_SelectionChanged);
            this.upperGrid3.Paint += new System.Windows.Forms.PaintEventHandler(this.UpperGrid3_Paint);
            // 
            // lowerTabControl
            // 
            this.lowerTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lowerTabControl.Controls.Add(this.lowerTabPage1);
            this.lowerTabControl.Controls.Add(this.lowerTabPage2);
            this.lowerTabControl.Controls.Add(this.lowerTabPage3);
            this.lowerTabControl.Location = new System.Drawing.Point(-1, 3);
            this.lowerTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.lowerTabControl.Name = StringTable.CachedString816();
            this.lowerTabControl.SelectedIndex = 0;
            this.lowerTabControl.Size = new System.Drawing.Size(1059, 377);
            this.lowerTabControl.TabIndex = 23;
            this.lowerTabControl.SelectedIndexChanged += new System.EventHandler(this.LowerTabControl_SelectedIndexChanged);
            // 
            // lowerTabPage1
            // 
            this.lowerTabPage1.Controls.Add(this.lowerStatusStrip1);
            this.lowerTabPage1.Controls.Add(this.lowerGrid1);
            this.lowerTabPage1.Location = new System.Drawing.Point(4, 22);
            this.lowerTabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.lowerTabPage1.Name = StringTable.CachedString666();
            this.lowerTabPage1.Size = new System.Drawing.Size(1051, 351);
            this.lowerTabPage1.TabIndex = 0;
            this.lowerTabPage1.Text = StringTable.CachedString678();
            this.lowerTabPage1.UseVisualStyleBackColor = true;
            // 
            // lowerStatusStrip1
            // 
            this.lowerStatusStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.lowerStatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lowerStatusLabel1});
            this.lowerStatusStrip1.Location = new System.Drawing.Point(0, 329);
            this.lowerStatusStrip1.Name = StringTable.CachedString817();
            this.lowerStatusStrip1.Size = new System.Drawing.Size(1051, 22);
            this.lowerStatusStrip1.TabIndex = 23;
            this.lowerStatusStrip1.Text = StringTable.CachedString818();
            // 
            // lowerStatusLabel1
            // 
            this.lowerStatusLabel1.Name = StringTable.CachedString819();
            this.lowerStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // lowerGrid1
            // 
            this.lowerGrid1.AllowUserToAddRows = false;
            this.lowerGrid1.AllowUserToDeleteRows = false;
            this.lowerGrid1.AllowUserToOrderColumns = true;
            this.lowerGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lowerGrid1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.lowerGrid1.BackgroundColor = System.Drawing.Color.White;
            this.lowerGrid1.ColumnHeaderCellHighlightBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle7.Font = new System.Drawing.Font(StringTable.CachedString171(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.lowerGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.lowerGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lowerGrid1.EnableHeadersVisualStyles = false;
            this.lowerGrid1.Location = new System.Drawing.Point(3, 5);
            this.lowerGrid1.Name = StringTable.CachedString820();
            this.lowerGrid1.ReadOnly = true;
            this.lowerGrid1.RowHeaderCellHighlightBackColor = System.Drawing.Color.DarkGray;
            this.lowerGrid1.RowHeadersVisible = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.lowerGrid1.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.lowerGrid1.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lowerGrid1.RowTemplate.ReadOnly = true;
            this.lowerGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lowerGrid1.ShowCellErrors = false;
            this.lowerGrid1.ShowEditingIcon = false;
            this.lowerGrid1.ShowRowErrors = false;
            this.lowerGrid1.Size = new System.Drawing.Size(1043, 319);
            this.lowerGrid1.StandardTab = true;
            this.lowerGrid1.TabIndex = 22;
            this.lowerGrid1.Title = StringTable.CachedString638();
            this.lowerGrid1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LowerGrid1_CellClick);
            this.lowerGrid1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.LowerGrid1_RowPrePaint);
            this.lowerGrid1.SelectionChanged += new System.EventHandler(this.LowerGrid1_SelectionChanged);
            this.lowerGrid1.Paint += new System.Windows.Forms.PaintEventHandler(this.LowerGrid1_Paint);
            // 
            // lowerTabPage2
            // 
            this.lowerTabPage2.Controls.Add(this.lowerStatusStrip2);
            this.lowerTabPage2.Controls.Add(this.lowerGrid2);
            this.lowerTabPage2.Location = new System.Drawing.Point(4, 22);
            this.lowerTabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.lowerTabPage2.Name = StringTable.CachedString668();
            this.lowerTabPage2.Size = new System.Drawing.Size(1051, 351);
            this.lowerTabPage2.TabIndex = 1;
            this.lowerTabPage2.Text = StringTable.CachedString679();
            this.lowerTabPage2.UseVisualStyleBackColor = true;
            // 
            // lowerStatusStrip2
            // 
            this.lowerStatusStrip2.GripMargin = new System.Windows.Forms.Padding(0);
            this.lowerStatusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lowerStatusLabel2});
            this.lowerStatusStrip2.Location = new System.Drawing.Point(0, 329);
            this.lowerStatusStrip2.Name = StringTable.CachedString821();
            this.lowerStatusStrip2.Size = new System.Drawing.Size(1051, 22);
            this.lowerStatusStrip2.SizingGrip = false;
            this.lowerStatusStrip2.TabIndex = 25;
            this.lowerStatusStrip2.Text = StringTable.CachedString822();
            // 
            // lowerStatusLabel2
            // 
            this.lowerStatusLabel2.Name = StringTable.CachedString823();
            this.lowerStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // lowerGrid2
            // 
            this.lowerGrid2.AllowUserToAddRows = false;
            this.lowerGrid2.AllowUserToDeleteRows = false;
            this.lowerGrid2.AllowUserToOrderColumns = true;
            this.lowerGrid2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lowerGrid2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.lowerGrid2.BackgroundColor = System.Drawing.Color.White;
            this.lowerGrid2.ColumnHeaderCellHighlightBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle9.Font = new System.Drawing.Font(StringTable.CachedString171(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.lowerGrid2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.lowerGrid2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lowerGrid2.EnableHeadersVisualStyles = false;
            this.lowerGrid2.Location = new System.Drawing.Point(3, 5);
            this.lowerGrid2.Name = StringTable.CachedString824();
            this.lowerGrid2.ReadOnly = true;
            this.lowerGrid2.RowHeaderCellHighlightBackColor = System.Drawing.Color.DarkGray;
            this.lowerGrid2.RowHeadersVisible = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.lowerGrid2.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.lowerGrid2.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lowerGrid2.RowTemplate.ReadOnly = true;
            this.lowerGrid2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lowerGrid2.ShowCellErrors = false;
            this.lowerGrid2.ShowEditingIcon = false;
            this.lowerGrid2.ShowRowErrors = false;
            this.lowerGrid2.Size = new System.Drawing.Size(1043, 319);
            this.lowerGrid2.StandardTab = true;
            this.lowerGrid2.TabIndex = 24;
            this.lowerGrid2.Title = StringTable.CachedString638();
            this.lowerGrid2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LowerGrid2_CellClick);
            this.lowerGrid2.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.LowerGrid2_RowPrePaint);
            this.lowerGrid2.SelectionChanged += new System.EventHandler(this.LowerGrid2_SelectionChanged);
            this.lowerGrid2.Paint += new System.Windows.Forms.PaintEventHandler(this.LowerGrid2_Paint);
            // 
            // lowerTabPage3
            // 
            this.lowerTabPage3.Controls.Add(this.lowerStatusStrip3);
            this.lowerTabPage3.Controls.Add(this.lowerGrid3);
            this.lowerTabPage3.Location = new System.Drawing.Point(4, 22);
            this.lowerTabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.lowerTabPage3.Name = StringTable.CachedString670();
            this.lowerTabPage3.Size = new System.Drawing.Size(1051, 351);
            this.lowerTabPage3.TabIndex = 2;
            this.lowerTabPage3.Text = StringTable.CachedString680();
            this.lowerTabPage3.UseVisualStyleBackColor = true;
            // 
            // lowerStatusStrip3
            // 
            this.lowerStatusStrip3.GripMargin = new System.Windows.Forms.Padding(0);
            this.lowerStatusStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lowerStatusLabel3});
            this.lowerStatusStrip3.Location = new System.Drawing.Point(0, 329);
            this.lowerStatusStrip3.Name = StringTable.CachedString825();
            this.lowerStatusStrip3.Size = new System.Drawing.Size(1051, 22);
            this.lowerStatusStrip3.SizingGrip = false;
            this.lowerStatusStrip3.TabIndex = 27;
            this.lowerStatusStrip3.Text = StringTable.CachedString826();
            // 
            // lowerStatusLabel3
            // 
            this.lowerStatusLabel3.Name = StringTable.CachedString827();
            this.lowerStatusLabel3.Size = new System.Drawing.Size(0, 17);
            // 
            // lowerGrid3
            // 
            this.lowerGrid3.AllowUserToAddRows = false;
            this.lowerGrid3.AllowUserToDeleteRows = false;
            this.lowerGrid3.AllowUserToOrderColumns = true;
            this.lowerGrid3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lowerGrid3.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.lowerGrid3.BackgroundColor = System.Drawing.Color.White;
            this.lowerGrid3.ColumnHeaderCellHighlightBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle11.Font = new System.Drawing.Font(StringTable.CachedString171(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.lowerGrid3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.lowerGrid3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.lowerGrid3.EnableHeadersVisualStyles = false;
            this.lowerGrid3.Location = new System.Drawing.Point(3, 5);
            this.lowerGrid3.Name = StringTable.CachedString828();
            this.lowerGrid3.ReadOnly = true;
            this.lowerGrid3.RowHeaderCellHighlightBackColor = System.Drawing.Color.DarkGray;
            this.lowerGrid3.RowHeadersVisible = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.lowerGrid3.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.lowerGrid3.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lowerGrid3.RowTemplate.ReadOnly = true;
            this.lowerGrid3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lowerGrid3.ShowCellErrors = false;
            this.lowerGrid3.ShowEditingIcon = false;
            this.lowerGrid3.ShowRowErrors = false;
            this.lowerGrid3.Size = new System.Drawing.Size(1043, 319);
            this.lowerGrid3.StandardTab = true;
            this.lowerGrid3.TabIndex = 26;
            this.lowerGrid3.Title = StringTable.CachedString638();
            this.lowerGrid3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LowerGrid3_CellClick);
            this.lowerGrid3.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.LowerGrid3_RowPrePaint);
            this.lowerGrid3.SelectionChanged += new System.EventHandler(this.LowerGrid3_SelectionChanged);
            this.lowerGrid3.Paint += new System.Windows.Forms.PaintEventHandler(this.LowerGrid3_Paint);
            // 
            // filterLabel1
            // 
            this.filterLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterLabel1.AutoSize = true;
            this.filterLabel1.BackColor = System.Drawing.Color.Transparent;
            this.filterLabel1.Location = new System.Drawing.Point(890, 9);
            this.filterLabel1.Name = StringTable.CachedString829();
            this.filterLabel1.Size = new System.Drawing.Size(121, 13);
            this.filterLabel1.TabIndex = 9;
            this.filterLabel1.Text = StringTable.CachedString830();
            // 
            // filterLabel2
            // 
            this.filterLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterLabel2.AutoSize = true;
            this.filterLabel2.BackColor = System.Drawing.Color.Transparent;
            this.filterLabel2.Location = new System.Drawing.Point(899, 58);
            this.filterLabel2.Name = StringTable.CachedString831();
            this.filterLabel2.Size = new System.Drawing.Size(100, 13);
            this.filterLabel2.TabIndex = 11;
            this.filterLabel2.Text = StringTable.CachedString832();
            // 
            // filterLabel3
            // 
            this.filterLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterLabel3.AutoSize = true;
            this.filterLabel3.BackColor = System.Drawing.Color.Transparent;
            this.filterLabel3.Location = new System.Drawing.Point(870, 108);
            this.filterLabel3.Name = StringTable.CachedString833();
            this.filterLabel3.Size = new System.Drawing.Size(31, 13);
            this.filterLabel3.TabIndex = 13;
            this.filterLabel3.Text = StringTable.CachedString834();
            // 
            // filterLabel4
            // 
            this.filterLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterLabel4.AutoSize = true;
            this.filterLabel4.BackColor = System.Drawing.Color.Transparent;
            this.filterLabel4.Location = new System.Drawing.Point(936, 108);
            this.filterLabel4.Name = StringTable.CachedString835();
            this.filterLabel4.Size = new System.Drawing.Size(30, 13);
            this.filterLabel4.TabIndex = 15;
            this.filterLabel4.Text = StringTable.CachedString836();
            // 
            // filterLabel5
            // 
            this.filterLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterLabel5.AutoSize = true;
            this.filterLabel5.BackColor = System.Drawing.Color.Transparent;
            this.filterLabel5.Location = new System.Drawing.Point(1004, 108);
            this.filterLabel5.Name = StringTable.CachedString837();
            this.filterLabel5.Size = new System.Drawing.Size(29, 13);
            this.filterLabel5.TabIndex = 17;
            this.filterLabel5.Text = StringTable.CachedString838();
            // 
            // filterComboBox1
            // 
            this.filterComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterComboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterComboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.filterComboBox1.BackColor = System.Drawing.Color.White;
            this.filterComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox1.FormattingEnabled = true;
            this.filterComboBox1.Location = new System.Drawing.Point(857, 27);
            this.filterComboBox1.Name = StringTable.CachedString839();
            this.filterComboBox1.Size = new System.Drawing.Size(192, 21);
            this.filterComboBox1.TabIndex = 10;
            this.filterComboBox1.SelectionChangeCommitted += new System.EventHandler(this.FilterComboBox1_SelectionChangeCommitted);
            // 
            // filterComboBox2
            // 
            this.filterComboBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterComboBox2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterComboBox2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.filterComboBox2.BackColor = System.Drawing.Color.White;
            this.filterComboBox2.DisplayMember = StringTable.CachedString840();
            this.filterComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox2.FormattingEnabled = true;
            this.filterComboBox2.Location = new System.Drawing.Point(857, 76);
            this.filterComboBox2.Name = StringTable.CachedString841();
            this.filterComboBox2.Size = new System.Drawing.Size(192, 21);
            this.filterComboBox2.TabIndex = 12;
            this.filterComboBox2.SelectionChangeCommitted += new System.EventHandler(this.FilterComboBox2_SelectionChangeCommitted);
            // 
            // filterComboBox3
            // 
            this.filterComboBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterComboBox3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterComboBox3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.filterComboBox3.BackColor = System.Drawing.Color.White;
            this.filterComboBox3.DisplayMember = StringTable.CachedString842();
            this.filterComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox3.FormattingEnabled = true;
            this.filterComboBox3.Location = new System.Drawing.Point(857, 124);
            this.filterComboBox3.Name = StringTable.CachedString843();
            this.filterComboBox3.Size = new System.Drawing.Size(58, 21);
            this.filterComboBox3.TabIndex = 14;
            this.filterComboBox3.SelectionChangeCommitted += new System.EventHandler(this.FilterComboBox3_SelectionChangeCommitted);
            // 
            // filterComboBox4
            // 
            this.filterComboBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterComboBox4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterComboBox4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.filterComboBox4.BackColor = System.Drawing.Color.White;
            this.filterComboBox4.DisplayMember = StringTable.CachedString844();
            this.filterComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox4.FormattingEnabled = true;
            this.filterComboBox4.Location = new System.Drawing.Point(924, 124);
            this.filterComboBox4.Name = StringTable.StringAt845();
            this.filterComboBox4.Size = new System.Drawing.Size(58, 21);
            this.filterComboBox4.TabIndex = 16;
            this.filterComboBox4.SelectionChangeCommitted += new System.EventHandler(this.FilterComboBox4_SelectionChangeCommitted);
            // 
            // filterComboBox5
            // 
            this.filterComboBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterComboBox5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterComboBox5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.filterComboBox5.BackColor = System.Drawing.Color.White;
            this.filterComboBox5.DisplayMember = StringTable.StringAt846();
            this.filterComboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox5.FormattingEnabled = true;
            this.filterComboBox5.Location = new System.Drawing.Point(991, 124);
            this.filterComboBox5.Name = StringTable.StringAt847();
            this.filterComboBox5.Size = new System.Drawing.Size(58, 21);
            this.filterComboBox5.TabIndex = 18;
            this.filterComboBox5.SelectionChangeCommitted += new System.EventHandler(this.FilterComboBox5_SelectionChangeCommitted);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = StringTable.StringAt848();
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = StringTable.StringAt849();
            this.saveFileDialog.FileName = StringTable.StringAt850();
            this.saveFileDialog.Filter = StringTable.StringAt851();
            this.saveFileDialog.Title = StringTable.StringAt852();
            // 
            // filterLabel6
            // 
            this.filterLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterLabel6.AutoSize = true;
            this.filterLabel6.BackColor = System.Drawing.Color.Transparent;
            this.filterLabel6.Location = new System.Drawing.Point(898, 156);
            this.filterLabel6.Name = StringTable.StringAt853();
            this.filterLabel6.Size = new System.Drawing.Size(109, 13);
            this.filterLabel6.TabIndex = 19;
            this.filterLabel6.Text = StringTable.CachedString652();
            // 
            // filterComboBox6
            // 
            this.filterComboBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.filterComboBox6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.filterComboBox6.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.filterComboBox6.BackColor = System.Drawing.Color.White;
            this.filterComboBox6.DisplayMember = StringTable.StringAt854();
            this.filterComboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterComboBox6.FormattingEnabled = true;
            this.filterComboBox6.Location = new System.Drawing.Point(856, 174);
            this.filterComboBox6.Name = StringTable.StringAt855();
            this.filterComboBox6.Size = new System.Drawing.Size(192, 21);
            this.filterComboBox6.TabIndex = 20;
            this.filterComboBox6.SelectionChangeCommitted += new System.EventHandler(this.FilterComboBox6_SelectionChangeCommitted);
            // 
            // upperSearchToolStrip
            // 
            this.upperSearchToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.upperSearchToolStrip.AutoSize = false;
            this.upperSearchToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.upperSearchToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.upperSearchToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upperSearchTextBox,
            this.upperSearchButton,
            this.upperSearchAddButton,
            this.upperSearchSeparator,
            this.upperExportDropDownButton,
            this.upperReportsDropDownButton});
            this.upperSearchToolStrip.Location = new System.Drawing.Point(361, 0);
            this.upperSearchToolStrip.Name = StringTable.StringAt856();
            this.upperSearchToolStrip.Size = new System.Drawing.Size(489, 25);
            this.upperSearchToolStrip.TabIndex = 8;
            this.upperSearchToolStrip.Text = StringTable.StringAt856();
            // 
            // upperSearchTextBox
            // 
            this.upperSearchTextBox.Font = new System.Drawing.Font(StringTable.CachedString99(), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.upperSearchTextBox.Name = StringTable.StringAt857();
            this.upperSearchTextBox.Size = new System.Drawing.Size(150, 25);
            this.upperSearchTextBox.ToolTipText = StringTable.StringAt858();
            this.upperSearchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpperSearchTextBox_KeyDown);
            // 
            // upperSearchButton
            // 
            this.upperSearchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.upperSearchButton.Image = ImageResources.search;
            this.upperSearchButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.upperSearchButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.upperSearchButton.Name = StringTable.StringAt859();
            this.upperSearchButton.Size = new System.Drawing.Size(23, 22);
            this.upperSearchButton.Text = StringTable.CachedString103();
            this.upperSearchButton.ToolTipText = StringTable.StringAt858();
            this.upperSearchButton.Click += new System.EventHandler(this.UpperSearchButton_Click);
            // 
            // upperSearchAddButton
            // 
            this.upperSearchAddButton.CheckOnClick = true;
            this.upperSearchAddButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.upperSearchAddButton.Image = ImageResources.searchadd;
            this.upperSearchAddButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.upperSearchAddButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.upperSearchAddButton.Name = StringTable.StringAt860();
            this.upperSearchAddButton.Size = new System.Drawing.Size(23, 22);
            this.upperSearchAddButton.Text = StringTable.CachedString551();
            this.upperSearchAddButton.ToolTipText = componentResourceManager.GetString(StringTable.StringAt861());
            // 
            // upperSearchSeparator
            // 
            this.upperSearchSeparator.Name = StringTable.StringAt862();
            this.upperSearchSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // upperExportDropDownButton
            // 
            this.upperExportDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.upperExportDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upperExportMenuItem1,
            this.upperExportMenuItem2,
            this.upperExportMenuItem3});
            this.upperExportDropDownButton.Image = ImageResources.export;
            this.upperExportDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.upperExportDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.upperExportDropDownButton.Name = StringTable.StringAt863();
            this.upperExportDropDownButton.Size = new System.Drawing.Size(29, 22);
            this.upperExportDropDownButton.ToolTipText = StringTable.StringAt864();
            // 
            // upperExportMenuItem1
            // 
            this.upperExportMenuItem1.Image = ImageResources.export;
            this.upperExportMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.upperExportMenuItem1.Name = StringTable.CachedString112();
            this.upperExportMenuItem1.Size = new System.Drawing.Size(158, 22);
            this.upperExportMenuItem1.Text = StringTable.CachedString113();
            this.upperExportMenuItem1.ToolTipText = StringTable.StringAt865();
            this.upperExportMenuItem1.Click += new System.EventHandler(this.UpperExportMenuItem1_Click);
            // 
            // upperExportMenuItem2
            // 
            this.upperExportMenuItem2.Image = ImageResources.export;
            this.upperExportMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.upperExportMenuItem2.Name = StringTable.CachedString115();
            this.upperExportMenuItem2.Size = new System.Drawing.Size(158, 22);
            this.upperExportMenuItem2.Text = StringTable.CachedString116();
            this.upperExportMenuItem2.ToolTipText = StringTable.StringAt866();
            this.upperExportMenuItem2.Click += new System.EventHandler(this.UpperExportMenuItem2_Click);
            // 
            // upperExportMenuItem3
            // 
            this.upperExportMenuItem3.Image = ImageResources.export;
            this.upperExportMenuItem3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.upperExportMenuItem3.Name = StringTable.CachedString121();
            this.upperExportMenuItem3.Size = new System.Drawing.Size(158, 22);
            this.upperExportMenuItem3.Text = StringTable.CachedString122();
            this.upperExportMenuItem3.ToolTipText = StringTable.StringAt867();
            this.upperExportMenuItem3.Click += new System.EventHandler(this.UpperExportMenuItem3_Click);
            // 
            // upperReportsDropDownButton
            // 
            this.upperReportsDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.upperReportsDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upperReportMenuItem});
            this.upperReportsDropDownButton.Image = ImageResources.report;
            this.upperReportsDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.upperReportsDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.upperReportsDropDownButton.Name = StringTable.StringAt868();
            this.upperReportsDropDownButton.Size = new System.Drawing.Size(29, 22);
            this.upperReportsDropDownButton.Text = StringTable.CachedString125();
            this.upperReportsDropDownButton.ToolTipText = StringTable.StringAt869();
            // 
            // upperReportMenuItem
            // 
            this.upperReportMenuItem.Image = ImageResources.report;
            this.upperReportMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.upperReportMenuItem.Name = StringTable.StringAt870();
            this.upperReportMenuItem.Size = new System.Drawing.Size(235, 22);
            this.upperReportMenuItem.Text = StringTable.CachedString685();
            this.upperReportMenuItem.ToolTipText = StringTable.StringAt871();
            this.upperReportMenuItem.Click += new System.EventHandler(this.UpperReportMenuItem_Click);
            // 
            // lowerSearchToolStrip
            // 
            this.lowerSearchToolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lowerSearchToolStrip.AutoSize = false;
            this.lowerSearchToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.lowerSearchToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.lowerSearchToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lowerSearchTextBox,
            this.lowerSearchButton,
            this.lowerSearchAddButton,
            this.lowerSearchSeparator,
            this.lowerExportDropDownButton,
            this.lowerReportsDropDownButton});
            this.lowerSearchToolStrip.Location = new System.Drawing.Point(202, -1);
            this.lowerSearchToolStrip.Name = StringTable.StringAt872();
            this.lowerSearchToolStrip.Size = new System.Drawing.Size(856, 25);
            this.lowerSearchToolStrip.TabIndex = 27;
            this.lowerSearchToolStrip.Text = StringTable.StringAt872();
            // 
            // lowerSearchTextBox
            // 
            this.lowerSearchTextBox.Font = new System.Drawing.Font(StringTable.CachedString99(), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lowerSearchTextBox.Name = StringTable.StringAt873();
            this.lowerSearchTextBox.Size = new System.Drawing.Size(150, 25);
            this.lowerSearchTextBox.ToolTipText = StringTable.StringAt874();
            this.lowerSearchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LowerSearchTextBox_KeyDown);
            // 
            // lowerSearchButton
            // 
            this.lowerSearchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lowerSearchButton.Image = ImageResources.search;
            this.lowerSearchButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerSearchButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.lowerSearchButton.Name = StringTable.StringAt875();
            this.lowerSearchButton.Size = new System.Drawing.Size(23, 22);
            this.lowerSearchButton.Text = StringTable.CachedString103();
            this.lowerSearchButton.ToolTipText = StringTable.StringAt874();
            this.lowerSearchButton.Click += new System.EventHandler(this.LowerSearchButton_Click);
            // 
            // lowerSearchAddButton
            // 
            this.lowerSearchAddButton.CheckOnClick = true;
            this.lowerSearchAddButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lowerSearchAddButton.Image = ImageResources.searchadd;
            this.lowerSearchAddButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerSearchAddButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lowerSearchAddButton.Name = StringTable.StringAt876();
            this.lowerSearchAddButton.Size = new System.Drawing.Size(23, 22);
            this.lowerSearchAddButton.Text = StringTable.CachedString551();
            this.lowerSearchAddButton.ToolTipText = componentResourceManager.GetString(StringTable.StringAt877());
            // 
            // lowerSearchSeparator
            // 
            this.lowerSearchSeparator.Name = StringTable.StringAt878();
            this.lowerSearchSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // lowerExportDropDownButton
            // 
            this.lowerExportDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lowerExportDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportCsvMenuItem,
            this.exportShpMenuItem,
            this.exportDxfMenuItem,
            this.exportGmlMenuItem});
            this.lowerExportDropDownButton.Image = ImageResources.export;
            this.lowerExportDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerExportDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lowerExportDropDownButton.Name = StringTable.StringAt879();
            this.lowerExportDropDownButton.Size = new System.Drawing.Size(29, 22);
            this.lowerExportDropDownButton.ToolTipText = componentResourceManager.GetString(StringTable.StringAt880());
            // 
            // exportCsvMenuItem
            // 
            this.exportCsvMenuItem.Image = ImageResources.exportcsv;
            this.exportCsvMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exportCsvMenuItem.Name = StringTable.StringAt881();
            this.exportCsvMenuItem.Size = new System.Drawing.Size(158, 22);
            this.exportCsvMenuItem.Text = StringTable.CachedString113();
            this.exportCsvMenuItem.ToolTipText = StringTable.StringAt882();
            this.exportCsvMenuItem.Click += new System.EventHandler(this.ExportCsvMenuItem_Click);
            // 
            // exportShpMenuItem
            // 
            this.exportShpMenuItem.Image = ImageResources.exportshp;
            this.exportShpMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exportShpMenuItem.Name = StringTable.StringAt883();
            this.exportShpMenuItem.Size = new System.Drawing.Size(158, 22);
            this.exportShpMenuItem.Text = StringTable.CachedString116();
            this.exportShpMenuItem.ToolTipText = StringTable.StringAt884();
            this.exportShpMenuItem.Click += new System.EventHandler(this.ExportShpMenuItem_Click);
            // 
            // exportDxfMenuItem
            // 
            this.exportDxfMenuItem.Image = ImageResources.exportdxf;
            this.exportDxfMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exportDxfMenuItem.Name = StringTable.StringAt885();
            this.exportDxfMenuItem.Size = new System.Drawing.Size(158, 22);
            this.exportDxfMenuItem.Text = StringTable.CachedString119();
            this.exportDxfMenuItem.ToolTipText = componentResourceManager.GetString(StringTable.StringAt886());
            this.exportDxfMenuItem.Click += new System.EventHandler(this.ExportDxfMenuItem_Click);
            // 
            // exportGmlMenuItem
            // 
            this.exportGmlMenuItem.Image = ImageResources.exportgml;
            this.exportGmlMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.exportGmlMenuItem.Name = StringTable.StringAt887();
            this.exportGmlMenuItem.Size = new System.Drawing.Size(158, 22);
            this.exportGmlMenuItem.Text = StringTable.CachedString122();
            this.exportGmlMenuItem.ToolTipText = StringTable.StringAt888();
            this.exportGmlMenuItem.Click += new System.EventHandler(this.ExportGmlMenuItem_Click);
            // 
            // lowerReportsDropDownButton
            // 
            this.lowerReportsDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lowerReportsDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lowerReportMenuItem1,
            this.lowerReportMenuItem2,
            this.lowerReportMenuItem3,
            this.lowerReportMenuItem4,
            this.lowerReportMenuItem5,
            this.lowerReportMenuItem6,
            this.lowerReportMenuItem7,
            this.lowerReportMenuItem8,
            this.lowerReportMenuItem9,
            this.lowerReportMenuItem10,
            this.lowerReportMenuItem11,
            this.lowerReportMenuItem12,
            this.lowerReportMenuItem13,
            this.lowerReportMenuItem14,
            this.lowerReportMenuItem15});
            this.lowerReportsDropDownButton.Image = ImageResources.report;
            this.lowerReportsDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportsDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lowerReportsDropDownButton.Name = StringTable.StringAt889();
            this.lowerReportsDropDownButton.Size = new System.Drawing.Size(29, 22);
            this.lowerReportsDropDownButton.Text = StringTable.CachedString125();
            this.lowerReportsDropDownButton.ToolTipText = StringTable.StringAt890();
            // 
            // lowerReportMenuItem1
            // 
            this.lowerReportMenuItem1.Image = ImageResources.report;
            this.lowerReportMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem1.Name = StringTable.StringAt891();
            this.lowerReportMenuItem1.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem1.Text = StringTable.CachedString508();
            this.lowerReportMenuItem1.ToolTipText = StringTable.StringAt892();
            this.lowerReportMenuItem1.Click += new System.EventHandler(this.LowerReportMenuItem1_Click);
            // 
            // lowerReportMenuItem2
            // 
            this.lowerReportMenuItem2.Image = ImageResources.report;
            this.lowerReportMenuItem2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem2.Name = StringTable.StringAt893();
            this.lowerReportMenuItem2.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem2.Text = StringTable.CachedString510();
            this.lowerReportMenuItem2.ToolTipText = StringTable.StringAt894();
            this.lowerReportMenuItem2.Click += new System.EventHandler(this.LowerReportMenuItem2_Click);
            // 
            // lowerReportMenuItem3
            // 
            this.lowerReportMenuItem3.Image = ImageResources.report;
            this.lowerReportMenuItem3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem3.Name = StringTable.StringAt895();
            this.lowerReportMenuItem3.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem3.Text = StringTable.CachedString512();
            this.lowerReportMenuItem3.ToolTipText = StringTable.StringAt896();
            this.lowerReportMenuItem3.Click += new System.EventHandler(this.LowerReportMenuItem3_Click);
            // 
            // lowerReportMenuItem4
            // 
            this.lowerReportMenuItem4.Image = ImageResources.report;
            this.lowerReportMenuItem4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem4.Name = StringTable.StringAt897();
            this.lowerReportMenuItem4.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem4.Text = StringTable.CachedString513();
            this.lowerReportMenuItem4.ToolTipText = StringTable.StringAt898();
            this.lowerReportMenuItem4.Click += new System.EventHandler(this.ReportMenuItem8_Click);
            // 
            // lowerReportMenuItem5
            // 
            this.lowerReportMenuItem5.Image = ImageResources.report;
            this.lowerReportMenuItem5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem5.Name = StringTable.StringAt899();
            this.lowerReportMenuItem5.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem5.Text = StringTable.CachedString515();
            this.lowerReportMenuItem5.ToolTipText = StringTable.CachedString745();
            this.lowerReportMenuItem5.Click += new System.EventHandler(this.ReportMenuItem9_Click);
            // 
            // lowerReportMenuItem6
            // 
            this.lowerReportMenuItem6.Image = ImageResources.report;
            this.lowerReportMenuItem6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem6.Name = StringTable.StringAt900();
            this.lowerReportMenuItem6.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem6.Text = StringTable.CachedString517();
            this.lowerReportMenuItem6.ToolTipText = StringTable.StringAt901();
            this.lowerReportMenuItem6.Click += new System.EventHandler(this.ReportMenuItem10_Click);
            // 
            // lowerReportMenuItem7
            // 
            this.lowerReportMenuItem7.Image = ImageResources.report;
            this.lowerReportMenuItem7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem7.Name = StringTable.StringAt902();
            this.lowerReportMenuItem7.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem7.Text = StringTable.CachedString595();
            this.lowerReportMenuItem7.ToolTipText = StringTable.StringAt903();
            this.lowerReportMenuItem7.Click += new System.EventHandler(this.LowerReportMenuItem7_Click);
            // 
            // lowerReportMenuItem8
            // 
            this.lowerReportMenuItem8.Image = ImageResources.report;
            this.lowerReportMenuItem8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem8.Name = StringTable.StringAt904();
            this.lowerReportMenuItem8.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem8.Text = StringTable.CachedString530();
            this.lowerReportMenuItem8.ToolTipText = StringTable.CachedString605();
            this.lowerReportMenuItem8.Visible = false;
            this.lowerReportMenuItem8.Click += new System.EventHandler(this.LowerReportMenuItem8_Click);
            // 
            // lowerReportMenuItem9
            // 
            this.lowerReportMenuItem9.Image = ImageResources.report;
            this.lowerReportMenuItem9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem9.Name = StringTable.StringAt905();
            this.lowerReportMenuItem9.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem9.Text = StringTable.CachedString534();
            this.lowerReportMenuItem9.ToolTipText = StringTable.CachedString610();
            this.lowerReportMenuItem9.Visible = false;
            this.lowerReportMenuItem9.Click += new System.EventHandler(this.LowerReportMenuItem9_Click);
            // 
            // lowerReportMenuItem10
            // 
            this.lowerReportMenuItem10.Image = ImageResources.report;
            this.lowerReportMenuItem10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem10.Name = StringTable.StringAt906();
            this.lowerReportMenuItem10.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem10.Text = StringTable.CachedString236();
            this.lowerReportMenuItem10.ToolTipText = StringTable.StringAt907();
            this.lowerReportMenuItem10.Click += new System.EventHandler(this.LowerReportMenuItem10_Click);
            // 
            // lowerReportMenuItem11
            // 
            this.lowerReportMenuItem11.Image = ImageResources.report;
            this.lowerReportMenuItem11.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem11.Name = StringTable.StringAt908();
            this.lowerReportMenuItem11.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem11.Text = StringTable.CachedString532();
            this.lowerReportMenuItem11.ToolTipText = StringTable.CachedString608();
            this.lowerReportMenuItem11.Visible = false;
            this.lowerReportMenuItem11.Click += new System.EventHandler(this.LowerReportMenuItem11_Click);
            // 
            // lowerReportMenuItem12
            // 
            this.lowerReportMenuItem12.Image = ImageResources.report;
            this.lowerReportMenuItem12.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem12.Name = StringTable.StringAt909();
            this.lowerReportMenuItem12.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem12.Text = StringTable.CachedString523();
            this.lowerReportMenuItem12.ToolTipText = StringTable.StringAt910();
            this.lowerReportMenuItem12.Click += new System.EventHandler(this.LowerReportMenuItem12_Click);
            // 
            // lowerReportMenuItem13
            // 
            this.lowerReportMenuItem13.Image = ImageResources.report;
            this.lowerReportMenuItem13.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem13.Name = StringTable.StringAt911();
            this.lowerReportMenuItem13.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem13.Text = StringTable.CachedString525();
            this.lowerReportMenuItem13.ToolTipText = StringTable.CachedString600();
            this.lowerReportMenuItem13.Click += new System.EventHandler(this.LowerReportMenuItem13_Click);
            // 
            // lowerReportMenuItem14
            // 
            this.lowerReportMenuItem14.Image = ImageResources.report;
            this.lowerReportMenuItem14.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem14.Name = StringTable.StringAt912();
            this.lowerReportMenuItem14.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem14.Text = StringTable.CachedString536();
            this.lowerReportMenuItem14.ToolTipText = StringTable.CachedString613();
            this.lowerReportMenuItem14.Visible = false;
            this.lowerReportMenuItem14.Click += new System.EventHandler(this.LowerReportMenuItem14_Click);
            // 
            // lowerReportMenuItem15
            // 
            this.lowerReportMenuItem15.Image = ImageResources.report;
            this.lowerReportMenuItem15.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lowerReportMenuItem15.Name = StringTable.StringAt913();
            this.lowerReportMenuItem15.Size = new System.Drawing.Size(317, 22);
            this.lowerReportMenuItem15.Text = StringTable.CachedString761();
            this.lowerReportMenuItem15.ToolTipText = StringTable.CachedString762();
            this.lowerReportMenuItem15.Click += new System.EventHandler(this.LowerReportMenuItem15_Click);
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 28);
            this.mainSplitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.mainSplitContainer.Name = StringTable.StringAt914();
            this.mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.mainSplitContainer.Panel1.Controls.Add(this.filterComboBox6);
            this.mainSplitContainer.Panel1.Controls.Add(this.upperSearchToolStrip);
            this.mainSplitContainer.Panel1.Controls.Add(this.filterLabel6);
            this.mainSplitContainer.Panel1.Controls.Add(this.upperTabControl);
            this.mainSplitContainer.Panel1.Controls.Add(this.filterComboBox5);
            this.mainSplitContainer.Panel1.Controls.Add(this.filterLabel1);
            this.mainSplitContainer.Panel1.Controls.Add(this.filterComboBox4);
            this.mainSplitContainer.Panel1.Controls.Add(this.filterLabel2);
            this.mainSplitContainer.Panel1.Controls.Add(this.filterComboBox3);
            this.mainSplitContainer.Panel1.Controls.Add(this.filterLabel3);
            this.mainSplitContainer.Panel1.Controls.Add(this.filterComboBox2);
            this.mainSplitContainer.Panel1.Controls.Add(this.filterLabel4);
            this.mainSplitContainer.Panel1.Controls.Add(this.filterComboBox1);
            this.mainSplitContainer.Panel1.Controls.Add(this.filterLabel5);
            this.mainSplitContainer.Panel1MinSize = 205;
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.mainSplitContainer.Panel2.Controls.Add(this.lowerSearchToolStrip);
            this.mainSplitContainer.Panel2.Controls.Add(this.lowerTabControl);
            this.mainSplitContainer.Panel2MinSize = 125;
            this.mainSplitContainer.Size = new System.Drawing.Size(1058, 604);
            this.mainSplitContainer.SplitterDistance = 220;
            this.mainSplitContainer.TabIndex = 18;
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1056, 631);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.mainSplitContainer);
            this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject(StringTable.CachedString143())));
            this.MinimumSize = new System.Drawing.Size(840, 440);
            this.Name = StringTable.StringAt915();
            this.Text = StringTable.StringAt916();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.upperTabControl.ResumeLayout(false);
            this.upperTabPage1.ResumeLayout(false);
            this.upperTabPage1.PerformLayout();
            this.upperStatusStrip1.ResumeLayout(false);
            this.upperStatusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperGrid1)).EndInit();
            this.upperTabPage2.ResumeLayout(false);
            this.upperTabPage2.PerformLayout();
            this.upperStatusStrip2.ResumeLayout(false);
            this.upperStatusStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperGrid2)).EndInit();
            this.upperTabPage3.ResumeLayout(false);
            this.upperTabPage3.PerformLayout();
            this.upperStatusStrip3.ResumeLayout(false);
            this.upperStatusStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upperGrid3)).EndInit();
            this.lowerTabControl.ResumeLayout(false);
            this.lowerTabPage1.ResumeLayout(false);
            this.lowerTabPage1.PerformLayout();
            this.lowerStatusStrip1.ResumeLayout(false);
            this.lowerStatusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerGrid1)).EndInit();
            this.lowerTabPage2.ResumeLayout(false);
            this.lowerTabPage2.PerformLayout();
            this.lowerStatusStrip2.ResumeLayout(false);
            this.lowerStatusStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerGrid2)).EndInit();
            this.lowerTabPage3.ResumeLayout(false);
            this.lowerTabPage3.PerformLayout();
            this.lowerStatusStrip3.ResumeLayout(false);
            this.lowerStatusStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerGrid3)).EndInit();
            this.upperSearchToolStrip.ResumeLayout(false);
            this.upperSearchToolStrip.PerformLayout();
            this.lowerSearchToolStrip.ResumeLayout(false);
            this.lowerSearchToolStrip.PerformLayout();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel1.PerformLayout();
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
