namespace TORLATIX.ValvaRia.DataValidator.UI.Forms
{
    partial class DataValidatorUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Errors", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Line");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Position");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Data");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Message", 0);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataValidatorUI));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Path");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Data");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Path");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Data");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Path");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Data");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Path");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Value");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Data");
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000001"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000002"), new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000003"), 0, new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000001"), 0);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000004"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000005"), new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000006"), 0, new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000004"), 0);
            Infragistics.Win.UltraWinDock.DockableGroupPane dockableGroupPane1 = new Infragistics.Win.UltraWinDock.DockableGroupPane(new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000007"), new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000008"), -1, new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000004"), -1);
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000009"), new System.Guid("5a1e0c3d-7b21-4f0e-9c11-00000000000a"), 0, new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000007"), 0);
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane4 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("5a1e0c3d-7b21-4f0e-9c11-00000000000b"), new System.Guid("5a1e0c3d-7b21-4f0e-9c11-00000000000a"), 1, new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000007"), 1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("5a1e0c3d-7b21-4f0e-9c11-00000000000a"));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000003"));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane5 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000006"));
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Data");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Path");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Value");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Data");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Path");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Value");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Data");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenImportFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveExportFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveDataFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitApplication");
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("tabValidation");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupValidation");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ValidateValvaRiaDbFormat");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunMetaRules");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunUserRules");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupRules");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RuleDefinitions");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup3 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("groupDatabase");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReloadData");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpenImportFile");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveExportFile");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveDataFile");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitApplication");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ValidateValvaRiaDbFormat");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunMetaRules");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunUserRules");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RuleDefinitions");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ReloadData");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.trvDataStructure = new System.Windows.Forms.TreeView();
            this.rtbData = new System.Windows.Forms.RichTextBox();
            this.panSchemaErrorList = new System.Windows.Forms.Panel();
            this.ugvSchemaErrorList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.replicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panErrorList = new System.Windows.Forms.Panel();
            this.ugvStructureValidator = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mspValdation = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraDataSource5 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.udmMainForm = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._DataValidatorUIUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._DataValidatorUIUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._DataValidatorUIUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._DataValidatorUIUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._DataValidatorUIAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.ultraGridDocumentExporter1 = new Infragistics.Win.UltraWinGrid.DocumentExport.UltraGridDocumentExporter(this.components);
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraDataSource4 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.MainForm_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this._DataValidatorUI_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utmDvToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._DataValidatorUI_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DataValidatorUI_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._DataValidatorUI_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea6 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea7 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.panSchemaErrorList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugvSchemaErrorList)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.panErrorList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugvStructureValidator)).BeginInit();
            this.mspValdation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udmMainForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.dockableWindow4.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).BeginInit();
            this.MainForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utmDvToolbar)).BeginInit();
            this.windowDockingArea3.SuspendLayout();
            this.windowDockingArea1.SuspendLayout();
            this.SuspendLayout();
            // 
            // trvDataStructure
            // 
            this.trvDataStructure.Location = new System.Drawing.Point(0, 18);
            this.trvDataStructure.Name = "trvDataStructure";
            this.trvDataStructure.Size = new System.Drawing.Size(240, 462);
            this.trvDataStructure.TabIndex = 1;
            this.trvDataStructure.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // rtbData
            // 
            this.rtbData.Location = new System.Drawing.Point(0, 18);
            this.rtbData.Name = "rtbData";
            this.rtbData.Size = new System.Drawing.Size(928, 178);
            this.rtbData.TabIndex = 0;
            this.rtbData.Text = "";
            this.rtbData.TextChanged += new System.EventHandler(this.rtbData_TextChanged);
            // 
            // panSchemaErrorList
            // 
            this.panSchemaErrorList.Controls.Add(this.ugvSchemaErrorList);
            this.panSchemaErrorList.Controls.Add(this.menuStrip1);
            this.panSchemaErrorList.Location = new System.Drawing.Point(0, 18);
            this.panSchemaErrorList.Name = "panSchemaErrorList";
            this.panSchemaErrorList.Size = new System.Drawing.Size(928, 176);
            this.panSchemaErrorList.TabIndex = 19;
            // 
            // ugvSchemaErrorList
            // 
            appearance1.TextHAlignAsString = "Left";
            this.ugvSchemaErrorList.DisplayLayout.Appearance = appearance1;
            this.ugvSchemaErrorList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance2.TextHAlignAsString = "Left";
            ultraGridColumn1.Header.Appearance = appearance2;
            ultraGridColumn1.Header.Fixed = true;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Width = 116;
            appearance3.TextHAlignAsString = "Left";
            ultraGridColumn2.Header.Appearance = appearance3;
            ultraGridColumn2.Header.Fixed = true;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 118;
            appearance4.TextHAlignAsString = "Left";
            ultraGridColumn3.Header.Appearance = appearance4;
            ultraGridColumn3.Header.Fixed = true;
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 103;
            appearance5.TextHAlignAsString = "Left";
            ultraGridColumn4.Header.Appearance = appearance5;
            ultraGridColumn4.Header.Fixed = true;
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Width = 457;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Width = 113;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            appearance6.TextHAlignAsString = "Left";
            ultraGridBand1.Header.Appearance = appearance6;
            this.ugvSchemaErrorList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugvSchemaErrorList.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinGroup;
            this.ugvSchemaErrorList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ugvSchemaErrorList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugvSchemaErrorList.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.ugvSchemaErrorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugvSchemaErrorList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugvSchemaErrorList.Location = new System.Drawing.Point(0, 24);
            this.ugvSchemaErrorList.Name = "ugvSchemaErrorList";
            this.ugvSchemaErrorList.Size = new System.Drawing.Size(928, 152);
            this.ugvSchemaErrorList.TabIndex = 16;
            this.ugvSchemaErrorList.UseWaitCursor = true;
            this.ugvSchemaErrorList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugvSchemaErrorList_InitializeLayout);
            this.ugvSchemaErrorList.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugvSchemaErrorList_AfterSelectChange);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.replicateToolStripMenuItem,
            this.excelToolStripMenuItem,
            this.pDFToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(928, 24);
            this.menuStrip1.TabIndex = 17;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // replicateToolStripMenuItem
            // 
            this.replicateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("replicateToolStripMenuItem.Image")));
            this.replicateToolStripMenuItem.Name = "replicateToolStripMenuItem";
            this.replicateToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.replicateToolStripMenuItem.ToolTipText = "Replicate";
            this.replicateToolStripMenuItem.Click += new System.EventHandler(this.replicateToolStripMenuItem_Click);
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("excelToolStripMenuItem.Image")));
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.excelToolStripMenuItem.ToolTipText = "Excel";
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.excelToolStripMenuItem_Click);
            // 
            // pDFToolStripMenuItem
            // 
            this.pDFToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pDFToolStripMenuItem.Image")));
            this.pDFToolStripMenuItem.Name = "pDFToolStripMenuItem";
            this.pDFToolStripMenuItem.Size = new System.Drawing.Size(28, 20);
            this.pDFToolStripMenuItem.ToolTipText = "PDF";
            this.pDFToolStripMenuItem.Click += new System.EventHandler(this.pDFToolStripMenuItem_Click);
            // 
            // panErrorList
            // 
            this.panErrorList.Controls.Add(this.ugvStructureValidator);
            this.panErrorList.Controls.Add(this.mspValdation);
            this.panErrorList.Location = new System.Drawing.Point(0, 18);
            this.panErrorList.Name = "panErrorList";
            this.panErrorList.Size = new System.Drawing.Size(928, 257);
            this.panErrorList.TabIndex = 20;
            // 
            // ugvStructureValidator
            // 
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn9.Header.VisiblePosition = 3;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            ultraGridColumn10.Header.VisiblePosition = 0;
            ultraGridColumn11.Header.VisiblePosition = 1;
            ultraGridColumn12.Header.VisiblePosition = 2;
            ultraGridColumn13.Header.VisiblePosition = 3;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
            ultraGridColumn14.Header.VisiblePosition = 0;
            ultraGridColumn15.Header.VisiblePosition = 1;
            ultraGridColumn16.Header.VisiblePosition = 2;
            ultraGridColumn17.Header.VisiblePosition = 3;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17});
            this.ugvStructureValidator.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugvStructureValidator.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ugvStructureValidator.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.ugvStructureValidator.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.ugvStructureValidator.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ugvStructureValidator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugvStructureValidator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugvStructureValidator.Location = new System.Drawing.Point(0, 24);
            this.ugvStructureValidator.Name = "ugvStructureValidator";
            this.ugvStructureValidator.Size = new System.Drawing.Size(928, 233);
            this.ugvStructureValidator.TabIndex = 1;
            this.ugvStructureValidator.UseWaitCursor = true;
            this.ugvStructureValidator.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugvStructureValidator_InitializeLayout);
            this.ugvStructureValidator.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugvStructureValidator_AfterSelectChange);
            // 
            // mspValdation
            // 
            this.mspValdation.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.mspValdation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.excelToolStripMenuItem1,
            this.pDFToolStripMenuItem1});
            this.mspValdation.Location = new System.Drawing.Point(0, 0);
            this.mspValdation.Name = "mspValdation";
            this.mspValdation.Size = new System.Drawing.Size(928, 24);
            this.mspValdation.TabIndex = 0;
            this.mspValdation.Text = "Validation menu";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem2.Image")));
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(28, 20);
            this.toolStripMenuItem2.ToolTipText = "Validate";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // excelToolStripMenuItem1
            // 
            this.excelToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("excelToolStripMenuItem1.Image")));
            this.excelToolStripMenuItem1.Name = "excelToolStripMenuItem1";
            this.excelToolStripMenuItem1.Size = new System.Drawing.Size(28, 20);
            this.excelToolStripMenuItem1.ToolTipText = "Excel";
            this.excelToolStripMenuItem1.Click += new System.EventHandler(this.excelToolStripMenuItem1_Click);
            // 
            // pDFToolStripMenuItem1
            // 
            this.pDFToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("pDFToolStripMenuItem1.Image")));
            this.pDFToolStripMenuItem1.Name = "pDFToolStripMenuItem1";
            this.pDFToolStripMenuItem1.Size = new System.Drawing.Size(28, 20);
            this.pDFToolStripMenuItem1.ToolTipText = "PDF";
            this.pDFToolStripMenuItem1.Click += new System.EventHandler(this.pDFToolStripMenuItem1_Click);
            // 
            // ultraDataSource5
            // 
            this.ultraDataSource5.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
            this.ultraDataSource5.Band.Key = "Band 0";
            // 
            // udmMainForm
            // 
            this.udmMainForm.CompressUnpinnedTabs = false;
            dockAreaPane1.DockedBefore = new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000004");
            dockAreaPane1.FloatingLocation = new System.Drawing.Point(56, 508);
            dockableControlPane1.Control = this.trvDataStructure;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(114, 53, 226, 337);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Data structure";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(240, 480);
            dockAreaPane2.DockedBefore = new System.Guid("5a1e0c3d-7b21-4f0e-9c11-00000000000a");
            dockAreaPane2.FloatingLocation = new System.Drawing.Point(395, 317);
            dockableControlPane2.Control = this.rtbData;
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(380, 53, 755, 95);
            dockableControlPane2.Size = new System.Drawing.Size(100, 110);
            dockableControlPane2.Text = "Data";
            dockableGroupPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableControlPane3.Control = this.panSchemaErrorList;
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(240, 103, 244, 204);
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            dockableControlPane3.Text = "Schema errors";
            dockableControlPane4.Control = this.panErrorList;
            dockableControlPane4.OriginalControlBounds = new System.Drawing.Rectangle(444, 180, 710, 174);
            dockableControlPane4.Size = new System.Drawing.Size(100, 101);
            dockableControlPane4.Text = "Validation errors";
            dockableGroupPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane3,
            dockableControlPane4});
            dockableGroupPane1.SelectedTabIndex = 1;
            dockableGroupPane1.Size = new System.Drawing.Size(1073, 168);
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2,
            dockableGroupPane1});
            dockAreaPane2.Size = new System.Drawing.Size(928, 500);
            dockAreaPane3.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane3.DockedBefore = new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000003");
            dockAreaPane3.FloatingLocation = new System.Drawing.Point(395, 317);
            dockAreaPane3.Size = new System.Drawing.Size(890, 230);
            dockAreaPane4.DockedBefore = new System.Guid("5a1e0c3d-7b21-4f0e-9c11-000000000006");
            dockAreaPane4.FloatingLocation = new System.Drawing.Point(56, 508);
            dockAreaPane4.Size = new System.Drawing.Size(95, 423);
            dockAreaPane5.FloatingLocation = new System.Drawing.Point(634, 335);
            dockAreaPane5.Size = new System.Drawing.Size(95, 213);
            this.udmMainForm.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2,
            dockAreaPane3,
            dockAreaPane4,
            dockAreaPane5});
            this.udmMainForm.DragIndicatorStyle = Infragistics.Win.UltraWinDock.DragIndicatorStyle.VisualStudio2008;
            this.udmMainForm.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.LayeredWindowWithIndicators;
            this.udmMainForm.HostControl = this;
            this.udmMainForm.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.FillContainer;
            this.udmMainForm.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2007;
            // 
            // _DataValidatorUIUnpinnedTabAreaLeft
            // 
            this._DataValidatorUIUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._DataValidatorUIUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DataValidatorUIUnpinnedTabAreaLeft.Location = new System.Drawing.Point(8, 176);
            this._DataValidatorUIUnpinnedTabAreaLeft.Name = "_DataValidatorUIUnpinnedTabAreaLeft";
            this._DataValidatorUIUnpinnedTabAreaLeft.Owner = this.udmMainForm;
            this._DataValidatorUIUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 480);
            this._DataValidatorUIUnpinnedTabAreaLeft.TabIndex = 7;
            // 
            // _DataValidatorUIUnpinnedTabAreaRight
            // 
            this._DataValidatorUIUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._DataValidatorUIUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DataValidatorUIUnpinnedTabAreaRight.Location = new System.Drawing.Point(1181, 176);
            this._DataValidatorUIUnpinnedTabAreaRight.Name = "_DataValidatorUIUnpinnedTabAreaRight";
            this._DataValidatorUIUnpinnedTabAreaRight.Owner = this.udmMainForm;
            this._DataValidatorUIUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 480);
            this._DataValidatorUIUnpinnedTabAreaRight.TabIndex = 8;
            // 
            // _DataValidatorUIUnpinnedTabAreaTop
            // 
            this._DataValidatorUIUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._DataValidatorUIUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DataValidatorUIUnpinnedTabAreaTop.Location = new System.Drawing.Point(8, 176);
            this._DataValidatorUIUnpinnedTabAreaTop.Name = "_DataValidatorUIUnpinnedTabAreaTop";
            this._DataValidatorUIUnpinnedTabAreaTop.Owner = this.udmMainForm;
            this._DataValidatorUIUnpinnedTabAreaTop.Size = new System.Drawing.Size(1173, 0);
            this._DataValidatorUIUnpinnedTabAreaTop.TabIndex = 9;
            // 
            // _DataValidatorUIUnpinnedTabAreaBottom
            // 
            this._DataValidatorUIUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._DataValidatorUIUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DataValidatorUIUnpinnedTabAreaBottom.Location = new System.Drawing.Point(8, 656);
            this._DataValidatorUIUnpinnedTabAreaBottom.Name = "_DataValidatorUIUnpinnedTabAreaBottom";
            this._DataValidatorUIUnpinnedTabAreaBottom.Owner = this.udmMainForm;
            this._DataValidatorUIUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1173, 0);
            this._DataValidatorUIUnpinnedTabAreaBottom.TabIndex = 10;
            // 
            // _DataValidatorUIAutoHideControl
            // 
            this._DataValidatorUIAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DataValidatorUIAutoHideControl.Location = new System.Drawing.Point(0, 24);
            this._DataValidatorUIAutoHideControl.Name = "_DataValidatorUIAutoHideControl";
            this._DataValidatorUIAutoHideControl.Owner = this.udmMainForm;
            this._DataValidatorUIAutoHideControl.Size = new System.Drawing.Size(0, 640);
            this._DataValidatorUIAutoHideControl.TabIndex = 11;
            // 
            // dockableWindow4
            // 
            this.dockableWindow4.Controls.Add(this.trvDataStructure);
            this.dockableWindow4.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow4.Name = "dockableWindow4";
            this.dockableWindow4.Owner = this.udmMainForm;
            this.dockableWindow4.Size = new System.Drawing.Size(240, 480);
            this.dockableWindow4.TabIndex = 26;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.rtbData);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.udmMainForm;
            this.dockableWindow1.Size = new System.Drawing.Size(928, 196);
            this.dockableWindow1.TabIndex = 27;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.panSchemaErrorList);
            this.dockableWindow2.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.udmMainForm;
            this.dockableWindow2.Size = new System.Drawing.Size(928, 196);
            this.dockableWindow2.TabIndex = 28;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.panErrorList);
            this.dockableWindow3.Location = new System.Drawing.Point(0, 201);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.udmMainForm;
            this.dockableWindow3.Size = new System.Drawing.Size(928, 277);
            this.dockableWindow3.TabIndex = 29;
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn5,
            ultraDataColumn6});
            this.ultraDataSource2.Band.Key = "Band 0";
            // 
            // ultraDataSource3
            // 
            this.ultraDataSource3.Band.Columns.AddRange(new object[] {
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10});
            this.ultraDataSource3.Band.Key = "Band 0";
            // 
            // ultraDataSource4
            // 
            this.ultraDataSource4.Band.Columns.AddRange(new object[] {
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14});
            this.ultraDataSource4.Band.Key = "Band 0";
            // 
            // MainForm_Fill_Panel
            // 
            this.MainForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MainForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainForm_Fill_Panel.Location = new System.Drawing.Point(253, 681);
            this.MainForm_Fill_Panel.Name = "MainForm_Fill_Panel";
            this.MainForm_Fill_Panel.Size = new System.Drawing.Size(928, 0);
            this.MainForm_Fill_Panel.TabIndex = 21;
            // 
            // _DataValidatorUI_Toolbars_Dock_Area_Left
            // 
            this._DataValidatorUI_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DataValidatorUI_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DataValidatorUI_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._DataValidatorUI_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DataValidatorUI_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._DataValidatorUI_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 176);
            this._DataValidatorUI_Toolbars_Dock_Area_Left.Name = "_DataValidatorUI_Toolbars_Dock_Area_Left";
            this._DataValidatorUI_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 480);
            this._DataValidatorUI_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmDvToolbar;
            // 
            // utmDvToolbar
            // 
            this.utmDvToolbar.DesignerFlags = 1;
            this.utmDvToolbar.DockWithinContainer = this;
            this.utmDvToolbar.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            this.utmDvToolbar.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
            this.utmDvToolbar.Ribbon.FileMenuButtonCaption = "File";
            ribbonTab1.Caption = "Validation";
            ribbonGroup1.Caption = "Validation";
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            buttonTool7});
            ribbonGroup2.Caption = "Rules";
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8});
            ribbonGroup3.Caption = "Database";
            ribbonGroup3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2,
            ribbonGroup3});
            this.utmDvToolbar.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.utmDvToolbar.Ribbon.Visible = true;
            this.utmDvToolbar.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2010;
            appearance7.Image = resources.GetObject("appearance7.Image");
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool10.SharedPropsInternal.Caption = "Open";
            buttonTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance8.Image = resources.GetObject("appearance8.Image");
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool11.SharedPropsInternal.Caption = "Save";
            buttonTool12.SharedPropsInternal.Caption = "Save data";
            buttonTool13.SharedPropsInternal.Caption = "Exit";
            appearance9.Image = resources.GetObject("appearance9.Image");
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool14.SharedPropsInternal.Caption = "Validate format";
            appearance10.Image = resources.GetObject("appearance10.Image");
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool15.SharedPropsInternal.Caption = "Meta rules";
            appearance11.Image = resources.GetObject("appearance11.Image");
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool16.SharedPropsInternal.Caption = "User rules";
            appearance12.Image = resources.GetObject("appearance12.Image");
            buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonTool17.SharedPropsInternal.Caption = "Rule definitions";
            appearance13.Image = resources.GetObject("appearance13.Image");
            buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool18.SharedPropsInternal.Caption = "Reload data";
            this.utmDvToolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18});
            this.utmDvToolbar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utmDvToolbar_ToolClick);
            // 
            // _DataValidatorUI_Toolbars_Dock_Area_Right
            // 
            this._DataValidatorUI_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DataValidatorUI_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DataValidatorUI_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._DataValidatorUI_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DataValidatorUI_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._DataValidatorUI_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1181, 176);
            this._DataValidatorUI_Toolbars_Dock_Area_Right.Name = "_DataValidatorUI_Toolbars_Dock_Area_Right";
            this._DataValidatorUI_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 480);
            this._DataValidatorUI_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmDvToolbar;
            // 
            // _DataValidatorUI_Toolbars_Dock_Area_Top
            // 
            this._DataValidatorUI_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DataValidatorUI_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DataValidatorUI_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._DataValidatorUI_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DataValidatorUI_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._DataValidatorUI_Toolbars_Dock_Area_Top.Name = "_DataValidatorUI_Toolbars_Dock_Area_Top";
            this._DataValidatorUI_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1189, 176);
            this._DataValidatorUI_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmDvToolbar;
            // 
            // _DataValidatorUI_Toolbars_Dock_Area_Bottom
            // 
            this._DataValidatorUI_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DataValidatorUI_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DataValidatorUI_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._DataValidatorUI_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DataValidatorUI_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._DataValidatorUI_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 656);
            this._DataValidatorUI_Toolbars_Dock_Area_Bottom.Name = "_DataValidatorUI_Toolbars_Dock_Area_Bottom";
            this._DataValidatorUI_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1189, 8);
            this._DataValidatorUI_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmDvToolbar;
            // 
            // windowDockingArea3
            // 
            this.windowDockingArea3.Controls.Add(this.dockableWindow4);
            this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea3.Location = new System.Drawing.Point(8, 176);
            this.windowDockingArea3.Name = "windowDockingArea3";
            this.windowDockingArea3.Owner = this.udmMainForm;
            this.windowDockingArea3.Size = new System.Drawing.Size(245, 480);
            this.windowDockingArea3.TabIndex = 0;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Controls.Add(this.dockableWindow2);
            this.windowDockingArea1.Controls.Add(this.dockableWindow3);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Top;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(253, 176);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.udmMainForm;
            this.windowDockingArea1.Size = new System.Drawing.Size(928, 505);
            this.windowDockingArea1.TabIndex = 0;
            // 
            // windowDockingArea6
            // 
            this.windowDockingArea6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea6.Location = new System.Drawing.Point(8, 176);
            this.windowDockingArea6.Name = "windowDockingArea6";
            this.windowDockingArea6.Owner = this.udmMainForm;
            this.windowDockingArea6.Size = new System.Drawing.Size(890, 230);
            this.windowDockingArea6.TabIndex = 30;
            // 
            // windowDockingArea7
            // 
            this.windowDockingArea7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea7.Location = new System.Drawing.Point(8, 8);
            this.windowDockingArea7.Name = "windowDockingArea7";
            this.windowDockingArea7.Owner = this.udmMainForm;
            this.windowDockingArea7.Size = new System.Drawing.Size(95, 423);
            this.windowDockingArea7.TabIndex = 0;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea2.Location = new System.Drawing.Point(253, 176);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.udmMainForm;
            this.windowDockingArea2.Size = new System.Drawing.Size(95, 213);
            this.windowDockingArea2.TabIndex = 31;
            // 
            // DataValidatorUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(1189, 664);
            this.Controls.Add(this._DataValidatorUIAutoHideControl);
            this.Controls.Add(this.MainForm_Fill_Panel);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this.windowDockingArea3);
            this.Controls.Add(this._DataValidatorUIUnpinnedTabAreaTop);
            this.Controls.Add(this._DataValidatorUIUnpinnedTabAreaBottom);
            this.Controls.Add(this._DataValidatorUIUnpinnedTabAreaLeft);
            this.Controls.Add(this._DataValidatorUIUnpinnedTabAreaRight);
            this.Controls.Add(this._DataValidatorUI_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._DataValidatorUI_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._DataValidatorUI_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._DataValidatorUI_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataValidatorUI";
            this.Text = "Data Validation";
            this.panSchemaErrorList.ResumeLayout(false);
            this.panSchemaErrorList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugvSchemaErrorList)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panErrorList.ResumeLayout(false);
            this.panErrorList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugvStructureValidator)).EndInit();
            this.mspValdation.ResumeLayout(false);
            this.mspValdation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udmMainForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.dockableWindow4.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).EndInit();
            this.MainForm_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utmDvToolbar)).EndInit();
            this.windowDockingArea3.ResumeLayout(false);
            this.windowDockingArea1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox rtbData;
        private System.Windows.Forms.TreeView trvDataStructure;
        private Infragistics.Win.UltraWinDock.UltraDockManager udmMainForm;
        private Infragistics.Win.UltraWinDock.AutoHideControl _DataValidatorUIAutoHideControl;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _DataValidatorUIUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _DataValidatorUIUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _DataValidatorUIUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _DataValidatorUIUnpinnedTabAreaLeft;
        private System.Windows.Forms.Panel panErrorList;
        private System.Windows.Forms.MenuStrip mspValdation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugvSchemaErrorList;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.Panel panSchemaErrorList;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pDFToolStripMenuItem;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private Infragistics.Win.UltraWinGrid.DocumentExport.UltraGridDocumentExporter ultraGridDocumentExporter1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugvStructureValidator;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource4;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource3;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource5;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pDFToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem replicateToolStripMenuItem;
        private Infragistics.Win.Misc.UltraPanel MainForm_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DataValidatorUI_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmDvToolbar;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DataValidatorUI_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DataValidatorUI_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DataValidatorUI_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea6;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea7;
    }
}
