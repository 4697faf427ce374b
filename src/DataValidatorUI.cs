/*
 * Drives a docked data-validation window: it loads an XML data file from disk, or a project's data
 * from a database when a project name is given, shows the raw text and an element tree, and fills
 * two grids with schema errors and rule errors. The constructors build the logger, configuration
 * and connection state that every later handler reads through m_fileName, m_configInfo and
 * m_dbConnectionProperties. Opening a file copies it to a temp file, runs the schema comparison
 * and then enables the ribbon tools; the structural, meta and user rule passes each replace the
 * structure grid's data source. Edited text goes to new temp files tracked in m_tmpFileList, and
 * exit saves the dock layout and deletes temp files.
 */
namespace TORLATIX.ValvaRia.DataValidator.UI.Forms
{
    using Infragistics.Win.Misc;
    using global::DataValidator.Model;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Xml;

    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.DocumentExport;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using Infragistics.Win.UltraWinToolbars;

    using TORLATIX.Core;
    using TORLATIX.Core.LOGIC;
    using TORLATIX.Data;
    using TORLATIX.ValvaRia.DataExchange.BLL;
    using TORLATIX.ValvaRia.DataValidator.Logic;
    using TORLATIX.ValvaRia.Database;
    using TORLATIX.ValvaRia.RM;
    using TORLATIX.ValvaRia.DataExchange.Model;
    using global::DataValidator.Logic;
    using System.Xml.Schema;

    /// <summary>
    /// Main form of the data validation.
    /// </summary>
    ///
    /// <seealso cref="System.Windows.Forms.Form"/>
    public partial class DataValidatorUI : Form
    {
    #region Private Fields

        /// <summary>
        /// The error logger.
        /// </summary>
        private readonly ErrorLogger m_errorLogger;

        /// <summary>
        /// Full pathname of the module log file.
        /// </summary>
        private string m_moduleLogFile;

        /// <summary>
        /// The data exchange configuration.
        /// </summary>
        private ConfigInfo m_configInfo;

        /// <summary>
        /// Name of the file.
        /// </summary>
        private FileName m_fileName;

        /// <summary>
        /// Information describing the database connection properties.
        /// </summary>
        private DbConnectionProperties m_dbConnectionProperties;

        /// <summary>
        /// True if the data has been changed.
        /// </summary>
        private bool m_dataChanged;

        /// <summary>
        /// The operation code set.
        /// </summary>
        private System.Data.DataSet m_opCodeSet;

        /// <summary>
        /// The data table rules.
        /// </summary>
        private DataTable m_dataTableRules;

        /// <summary>
        /// True to open file.
        /// </summary>
        private bool m_openFile;

        /// <summary>
        /// The structure errors dt.
        /// </summary>
        private DataTable m_structureErrorsDt;

        /// <summary>
        /// The sw.
        /// </summary>
        private Stopwatch m_sw;

        /// <summary>
        /// List of tmp files.
        /// </summary>
        private readonly ArrayList m_tmpFileList;

        /// <summary>
        /// The validation errors dt.
        /// </summary>
        private DataTable m_validationErrorsDt;

        /// <summary>
        /// The parameter values.
        /// </summary>
        private readonly RMParameter m_parameterValues;

    #endregion

    #region Public Properties

        /// <summary>
        /// Gets or sets a List of parameters.
        /// </summary>
        ///
        /// <value>
        /// A list of parameters.
        /// </value>
        public string ParameterValues
        {
            // The getter serializes the current parameter entries to XML text through XmlTools;
            // the setter parses such text back into a list and replaces Entry wholesale, so
            // callers exchange all parameters as one string.
            get { return XmlTools.ToXml(m_parameterValues.Entry); }
            set { m_parameterValues.Entry = XmlTools.ToObject<List<RMParameterEntry>>(value); }
        }

    #endregion

    #region "Constructors"

        /// <summary>
        /// Initializes a new instance of the DataValidatorUI class.
        /// </summary>
        public DataValidatorUI()
        {
            // The readonly members are created before anything else because StartLogging, called
            // at the end, writes its header through m_errorLogger.
            m_errorLogger = new ErrorLogger();
            m_tmpFileList = new ArrayList();
            m_parameterValues = new RMParameter();

            // The splash form runs its own message loop on a separate thread through
            // Application.Run; the constructor waits half a second and then ends that thread with
            // Abort before it builds the form's controls.
            System.Threading.Thread t = new System.Threading.Thread(StartSplash);
            t.Start();

            System.Threading.Thread.Sleep(500);

            t.Abort();
            // Order matters here: InitializeComponent must run before SetToolBarEnable and
            // GetProperties touch the toolbar manager and dock manager, and GetConfigInfos must
            // create m_configInfo before the DatabaseValidation flag below is set.
            InitializeComponent();
            SetToolBarEnable();
            GetProperties();
            GetConfigInfos();
            LoadControlCodes();
            // File mode: with this flag cleared, the structure grid's selection handler searches
            // the text box instead of sending a cell-selection message.
            m_configInfo.DatabaseValidation = false;
            StartLogging(0);
        }

        /// <summary>
        /// Initializes a new instance of the DataValidatorUI class.
        /// </summary>
        ///
        /// <param name="projectName"> Name of the project. </param>
        public DataValidatorUI(string projectName)
        {
            m_errorLogger = new ErrorLogger();
            m_tmpFileList = new ArrayList();
            m_parameterValues = new RMParameter();

            System.Threading.Thread t = new System.Threading.Thread(StartSplash);
            t.Start();

            System.Threading.Thread.Sleep(500);

            t.Abort();

            InitializeComponent();
            SetToolBarEnable();
            GetProperties();
            GetConfigInfos();
            LoadControlCodes();
            StartLogging(0);

            // m_fileName is created inside GetConfigInfos, so the project name can only be stored
            // after that call. The following steps load application settings into the config and
            // connection objects and then resolve the project's connection through
            // SetDatabaseProperties.
            m_fileName.DatabaseName = projectName;
            DataExchange.config.LoadApplicationValues applicationValues = new DataExchange.config.LoadApplicationValues();
            applicationValues.LoadApplicationSettings(m_configInfo, m_dbConnectionProperties);
            SetDatabaseProperties(projectName, m_errorLogger);
            // Database mode makes structure-grid selections broadcast the row's ErrorID through
            // Messaging.SpreadMessage instead of searching the text. The status text written below
            // also raises TextChanged while m_openFile is false, which sets m_dataChanged.
            m_configInfo.DatabaseValidation = true;
            DataExchange.Database.ReadDataFromDatabase loadData = new DataExchange.Database.ReadDataFromDatabase();
            loadData.ReadForValidation(m_fileName, m_configInfo, m_dbConnectionProperties, m_errorLogger);

            // The three passes run only when ReadForValidation leaves a temp file name, and always
            // in the order format, meta, user. The meta and user passes are handed the
            // m_structureErrorsDt table the format pass created, and each pass assigns its result
            // to the same grid, so the user-rule result is what stays bound.
            if (!string.IsNullOrEmpty(m_fileName.TmpDataFilename))
            {
                ValidateValvaRiaFormatData();
                RunMetaRules();
                RunUserDefinedRules();
            }

            this.rtbData.Text = string.Format("Start data validation of project {0}.", projectName);

            // Re-enables the three Validation group buttons and the Database group's Reload button
            // that SetToolBarEnable disabled; the Save and Save data tools stay disabled in this
            // mode.
            this.utmDvToolbar.Ribbon.Tabs[0].Groups[0].Tools[0].SharedProps.Enabled = true;
            this.utmDvToolbar.Ribbon.Tabs[0].Groups[0].Tools[1].SharedProps.Enabled = true;
            this.utmDvToolbar.Ribbon.Tabs[0].Groups[0].Tools[2].SharedProps.Enabled = true;
            this.utmDvToolbar.Ribbon.Tabs[0].Groups[2].Tools[0].SharedProps.Enabled = true;
        }

    #endregion

        /// <summary>
        /// Resolves which registered database belongs to the project and copies its connection
        /// fields into m_dbConnectionProperties. After ReadAllProjectDatabase runs,
        /// m_fileName.ExistingDatabases is read as a table with ProjectKey, Type and Wcuser
        /// columns.
        /// </summary>
        private void SetDatabaseProperties(string projectName, ErrorLogger errorLogger)
        {
            var createDb = new DataExchange.Database.CreateDatabase();
            createDb.ReadAllProjectDatabase(m_configInfo, m_fileName, null);

            string existingMetadata = string.Empty;
            string wcuserKey = string.Empty;
            string wcuserDatabase = string.Empty;
            DatabaseType dbType = DatabaseType.None;
            string wcuserServer = string.Empty;
            string wcuserUsername = string.Empty;
            string wcuserPassword = string.Empty;
            string authentication = string.Empty;

            // Check registered databases.
            DataTable dataTable = m_fileName.ExistingDatabases;

            // With no current project, rows whose Type equals the project name choose it; single
            // quotes are doubled so the name cannot break the Select filter, for example O'Neil
            // becomes Type = 'O''Neil'. If several rows match, the last one's ProjectKey wins; if
            // none match, CurrentProject stays empty.
            if (string.IsNullOrEmpty(m_fileName.CurrentProject))
            {
                // Get system database.
                DataRow[] drow = dataTable.Select("Type = '" + (projectName ?? string.Empty).Replace("'", "''") + "'");
                foreach (DataRow row in drow)
                {
                    m_fileName.CurrentProject = row["ProjectKey"].ToString();
                    wcuserKey = row["WcuserKey"].ToString();
                }
            }

            // Column 0 is compared with CurrentProject, and each matching row overwrites the
            // collected values, so the last match in table order is the one used.
            foreach (DataRow row in dataTable.Rows)
            {
                if (m_fileName.CurrentProject == row[0].ToString())
                {
                    wcuserKey = row["WcuserKey"].ToString();
                    wcuserDatabase = row["WcuserDatabase"].ToString();
                    dbType = TypeConverter.SetDbType(row["WcuserDbType"].ToString());
                    wcuserServer = row["WcuserServer"].ToString();

                    existingMetadata = row["ProjectKey"].ToString();
                    wcuserUsername = row["WcuserUsername"].ToString();
                    wcuserPassword = row["WcuserPassword"].ToString();
                    authentication = row["WcuserAutentication"].ToString();
                }
            }

            // An empty WcuserDatabase, as when no row matched, leaves m_dbConnectionProperties
            // untouched and skips the metadata database lookup.
            if (!string.IsNullOrEmpty(wcuserDatabase))
            {
                m_dbConnectionProperties.WcuserKey = wcuserKey;
                m_dbConnectionProperties.WcuserDatabase = wcuserDatabase;
                m_dbConnectionProperties.WcuserServer = wcuserServer;
                m_dbConnectionProperties.WcuserUsername = wcuserUsername;
                m_dbConnectionProperties.WcuserPassword = wcuserPassword;
                m_dbConnectionProperties.WcuserDbType = dbType;
                m_dbConnectionProperties.WcuserAutentication = TypeConverter.GetAuthenticationType(authentication);

                createDb.GetMetaDatabaseName(existingMetadata, m_dbConnectionProperties, errorLogger);
            }
        }

        /// <summary>
        /// The indexes follow the add order in InitializeComponent: root Tools 1 and 2 are Save and
        /// Save data, ribbon group 0 holds the format, meta and user rule buttons, and group 2
        /// holds Reload. Reordering tools in the designer changes which buttons these lines
        /// disable.
        /// </summary>
        private void SetToolBarEnable()
        {
            this.utmDvToolbar.Tools[1].SharedProps.Enabled = false;
            this.utmDvToolbar.Tools[2].SharedProps.Enabled = false;
            this.utmDvToolbar.Ribbon.Tabs[0].Groups[0].Tools[0].SharedProps.Enabled = false;
            this.utmDvToolbar.Ribbon.Tabs[0].Groups[0].Tools[1].SharedProps.Enabled = false;
            this.utmDvToolbar.Ribbon.Tabs[0].Groups[0].Tools[2].SharedProps.Enabled = false;
            this.utmDvToolbar.Ribbon.Tabs[0].Groups[2].Tools[0].SharedProps.Enabled = false;
        }

        /// <summary>
        /// Restores a saved dock layout from DataValidatorConfig.xml in the current working
        /// directory; ExitDataValidation writes the same path, so pane positions carry over between
        /// runs. A missing file keeps the designer layout.
        /// </summary>
        private void GetProperties()
        {
            string configFile = Path.Combine(Directory.GetCurrentDirectory(), "DataValidatorConfig.xml");
            if (File.Exists(configFile))
            {
                this.udmMainForm.LoadFromXML(configFile);
            }
        }

        /// <summary>
        /// Builds fresh config, connection and file-name objects. The data-exchange config file is
        /// loaded into m_configInfo before m_fileName exists, and the Compatibility setting is
        /// applied only to the new FileName.
        /// </summary>
        private void GetConfigInfos()
        {
            m_configInfo = new ConfigInfo();
            m_configInfo.ConfigPath = Properties.Settings.Default.DataExchangePath;
            m_configInfo.ConfigFile = Properties.Settings.Default.DataValidatorConfig;

            m_dbConnectionProperties = new DbConnectionProperties();
            DataExchange.config.LoadConfigFile loadConfig = new DataExchange.config.LoadConfigFile();
            loadConfig.LoadFromDataExchangeConfigFile(m_configInfo);

            this.m_fileName = new FileName();
            Version outVersion;
            var compatibility = Properties.Settings.Default.Compatibility;
            // An unparsable Compatibility setting leaves ValvaRiaVersion at its default.
            if (Version.TryParse(compatibility, out outVersion))
                this.m_fileName.ValvaRiaVersion = outVersion;
        }

        /// <summary>
        /// Runs on the thread the constructors start; Application.Run blocks that thread until the
        /// splash form closes or the thread is ended.
        /// </summary>
        public void StartSplash()
        {
            Application.Run(new SplashScreen());
        }

        /// <summary>
        /// Add the given XmlNode to TreeView.
        /// </summary>
        private void AddNode(XmlNode inXmlNode, TreeNode inTreeNode)
        {
            // Recursively mirrors the child nodes of inXmlNode into the tree, depth first and in
            // document order, using each node's Name as the label. Nodes named z:Row and their
            // whole subtrees are skipped. Text children are child nodes too, so they appear with
            // the name #text.
            var xNodeCount = 0;
            // Start by checking if there's any child element.
            if (inXmlNode.HasChildNodes)
            {
                // Retrieve the list of children element (name of subnode)
                XmlNodeList nodeList = inXmlNode.ChildNodes;
                for (xNodeCount = 0; xNodeCount <= nodeList.Count - 1; xNodeCount++)
                {
                    XmlNode xNode = inXmlNode.ChildNodes[xNodeCount];
                    if (xNode.Name != "z:Row")
                    {
                        inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
                        // The node just added is the last in the collection, so it becomes the
                        // parent for the recursive call.
                        TreeNode tNode = inTreeNode.Nodes[inTreeNode.Nodes.Count - 1];
                        // If there's any child of xNode, we will add it to treeview as well.
                        AddNode(xNode, tNode);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the data file against its schema while the transformation runs in parallel, then
        /// binds the errors collected in validationMessage to the schema grid. DtValidationErrors
        /// is read only after both tasks have finished.
        /// </summary>
        private void CompareDataAgainstSchema(FileName fileName)
        {
            var validationMessage = new ValidateMessage();
            var errorList = new ErrorList();
            m_validationErrorsDt = errorList.CreateErrorList();

            SchemaDataValidationLogic schemaValidationLogic = new SchemaDataValidationLogic(m_validationErrorsDt);

            var transform = new Transformation(m_configInfo);
            var validate = new Validation();
            validate.Compare(m_fileName, validationMessage, true);

            // Task.WaitAll blocks the UI thread until both tasks complete and rethrows any task's
            // exception wrapped in an AggregateException, which is not caught here.
            System.Threading.Tasks.Task[] tasks = new System.Threading.Tasks.Task[2];
            tasks[0] = Task.Factory.StartNew(() => validate.Compare(m_fileName, validationMessage, true));
            tasks[1] = Task.Factory.StartNew(() => transform.StartTransformation(fileName, m_errorLogger));
            Task.WaitAll(tasks);

            m_validationErrorsDt = validationMessage.DtValidationErrors;
            // An empty result still gets one row so the grid is not blank; the values are
            // positional, with Data in the second column and the message in the fifth.
            if (m_validationErrorsDt.Rows.Count == 0)
            {
                m_validationErrorsDt.Rows.Add(null, "Data", null, null, "No schema errors.");
            }
            this.ugvSchemaErrorList.DataSource = m_validationErrorsDt;
            m_errorLogger.Flush();
        }

        /// <summary>
        /// Deletes the files from temporary folder.
        /// </summary>
        private void DeleteFilesFromTemp()
        {
            // Temp-file removal is delegated to ReadWrite.DeleteTemporaryFiles with the current
            // config.
            var readerWriter = new ReadWrite(m_configInfo, m_errorLogger);
            readerWriter.DeleteTemporaryFiles(m_configInfo);
        }

        /// <summary>
        /// Writes the schema-error grid as Schema.xls into the user's Personal folder and then
        /// starts EXCEL.exe with that path; export or start failures propagate to the caller.
        /// </summary>
        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.ultraGridExcelExporter1.Export(this.ugvSchemaErrorList, Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Schema.xls");
                Process.Start("EXCEL.exe", Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Schema.xls");
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same as the schema export, but for the structure grid and the file Structure.xls.
        /// </summary>
        private void excelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                this.ultraGridExcelExporter1.Export(this.ugvStructureValidator, Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Structure.xls");
                Process.Start("EXCEL.exe", Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Structure.xls");
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExitDataValidation();
        }

        /// <summary>
        /// The layout is saved before Close so the dock manager is still live, and GetProperties
        /// reads this file on the next start; temp files are removed before the form closes.
        /// </summary>
        private void ExitDataValidation()
        {
            string configFile = Path.Combine(Directory.GetCurrentDirectory(), "DataValidatorConfig.xml");
            this.udmMainForm.SaveAsXML(configFile);
            DeleteFilesFromTemp();
            this.Close();
        }

        /// <summary>
        /// Returns the zero-based index of txtToSearch in rtbData between searchStart and
        /// searchEnd, or -1. A searchEnd of -1 means search to the end; a negative searchStart or
        /// indexOfSearchText returns -1 without searching. When searchStart and searchEnd are both
        /// positive, the text box's last edit is undone first. Example: start 0, end 500, index 0
        /// runs no Undo and searches characters 0 to 500.
        /// </summary>
        private int FindMyText(string txtToSearch, int searchStart, int searchEnd, int indexOfSearchText)
        {
            if (searchStart > 0 && searchEnd > 0 && indexOfSearchText >= 0)
            {
                rtbData.Undo();
            }
            var retVal = -1; // Zero based character index of text found or -1 if not found.

            if (searchStart >= 0 && indexOfSearchText >= 0)
            {
                if (searchEnd > searchStart || searchEnd == -1) // Ensure a valid search range.
                {
                    indexOfSearchText = rtbData.Find(txtToSearch, searchStart, searchEnd, RichTextBoxFinds.None);
                    if (indexOfSearchText != -1)
                    {
                        retVal = indexOfSearchText;
                    }
                }
            }
            return retVal;
        }
        private void GetXmlForTreeView(string fileName)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                // With XmlResolver null, external DTDs and entities are not fetched during Load. A
                // load or parse failure is shown in a message box and leaves the previous tree in
                // place, because Clear only runs after a successful load.
                xDoc.XmlResolver = null;
                xDoc.Load(fileName);
                trvDataStructure.Nodes.Clear();
                // Add the root node to TreeView.
                trvDataStructure.Nodes.Add(new TreeNode(xDoc.DocumentElement.Name));
                TreeNode tNode = trvDataStructure.Nodes[0];
                // Add other nodes to TreeView, including attribute nodes, text nodes, CData, Comments etc.
                AddNode(xDoc.DocumentElement, tNode);
                // Let all the node of TreeView expanded.
                trvDataStructure.ExpandAll();
                // Highlight the root node of TreeView.
                trvDataStructure.SelectedNode = trvDataStructure.Nodes[0];

            }
            catch (XmlException xmlEx)
            {
                MessageBox.Show(xmlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds the rules table from each validation/schema/rules/rule element in the Rules
        /// settings file, copying the inner text of its rule, description, path and codes children
        /// into string columns, and stores it in m_opCodeSet for the structural pass. If the file
        /// is absent, m_opCodeSet stays null. A rule element missing any of the four children makes
        /// SelectSingleNode return null, and the InnerText access throws.
        /// </summary>
        private void LoadControlCodes()
        {
            if (System.IO.File.Exists(Properties.Settings.Default.Rules))
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(Properties.Settings.Default.Rules);

                m_opCodeSet = new System.Data.DataSet();
                m_dataTableRules = new DataTable("rules");

                DataRow drDataRow_ReferenceData;
                string[] columnNames = new string[] { "rule", "description", "path", "codes" };
                foreach (var item in columnNames)
                {
                    m_dataTableRules.Columns.Add(item);
                }

                XmlNodeList xNodeList_ReferenceValues = xDoc.SelectNodes("validation/schema/rules/rule");

                foreach (XmlNode node in xNodeList_ReferenceValues)
                {
                    drDataRow_ReferenceData = m_dataTableRules.NewRow();

                    foreach (var item in columnNames)
                    {
                        drDataRow_ReferenceData[item] = node.SelectSingleNode(item).InnerText;
                    }

                    m_dataTableRules.Rows.Add(drDataRow_ReferenceData);
                }
                m_opCodeSet.Tables.Add(m_dataTableRules);
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenNewFileToValidate();
        }

        /// <summary>
        /// Switches to file mode with a fresh FileName, so everything from a previous file or
        /// database load, ExportDataSet included, is discarded. m_openFile is set so the
        /// TextChanged raised when the text is loaded is not counted as an edit.
        /// </summary>
        private void OpenNewFileToValidate()
        {
            m_openFile = true;
            m_configInfo.DatabaseValidation = false;
            m_fileName = new FileName();

            var readerWriter = new ReadWrite(m_configInfo, m_errorLogger);
            OpenFileDialog openValvaRiaFile = new OpenFileDialog();
            openValvaRiaFile.Filter = @"ValvaRia XML-Dateien|*.xml|Alle Dateien|*.*";
            if (openValvaRiaFile.ShowDialog() == DialogResult.OK)
            {
                List<String> fileList = new List<string>();

                // Only a single selected file is taken; if several were selected, each one shows
                // the warning and none is recorded.
                foreach (var file in openValvaRiaFile.FileNames)
                {
                    if (openValvaRiaFile.FileNames.Length > 1)
                    {
                        MessageBox.Show("Please open only one file for validation.");
                    }
                    else
                    {
                        m_fileName.DataFilename = file;
                        m_fileName.OpenFilename = file;
                        m_fileName.ImportFileExtension = Path.GetExtension(file);
                        fileList.Add(file);
                    }
                }

                m_fileName.OriginalImportFileList = fileList;

                // ReadWrite.Load returns the temp copy's path. The origin and working temp names
                // both start as that path, and it becomes the first entry of m_tmpFileList, which
                // SaveDataFile later compares against.
                m_fileName.TmpOriginDataFile = m_fileName.TmpDataFilename = readerWriter.Load(m_fileName.DataFilename, m_fileName.ImportFileExtension, false);
                m_tmpFileList.Add(m_fileName.TmpOriginDataFile);

                // Code page 28591 is ISO-8859-1, so each byte maps to one character whatever the
                // file's declared encoding. The text is written back in it, so the bytes stay.
                this.rtbData.Text = File.ReadAllText(m_fileName.TmpDataFilename, Encoding.GetEncoding(28591));
                GetXmlForTreeView(m_fileName.TmpDataFilename);

                // The root element's name is recorded as FileStandard before GetFileInformation is
                // called with m_fileName; SchemaFilename is checked only after that call.
                if (m_fileName.TmpDataFilename != "")
                {
                    XmlReader reader = XmlReader.Create(m_fileName.TmpDataFilename);

                    using (reader)
                    {
                        if (reader.MoveToContent() == XmlNodeType.Element)
                        {
                            m_fileName.FileStandard = reader.Name;
                        }
                    }

                    var additional = new AdditionalInformation();
                    additional.GetFileInformation(m_fileName, m_configInfo, m_errorLogger);

                    // A schema path that does not exist only traces a message. Any non-empty path
                    // still leads to CompareDataAgainstSchema below, while an empty path skips it.
                    if (!File.Exists(m_fileName.SchemaFilename))
                    {
                        Trace.WriteLine("XSD schema not found. XSD validation will not be done.");
                    }
                    else
                    {
                        m_fileName.TmpSchemaFilename = readerWriter.Load(m_fileName.SchemaFilename);
                    }

                    //// XML schema validation.
                    if (m_fileName.SchemaFilename != "")
                    {
                        CompareDataAgainstSchema(m_fileName);
                    }
                    else
                    {
                        Trace.WriteLine("Error, The file doesn't match a ValvaRia standard.");
                    }
                }

                // These run after any OK from the dialog, even when no schema check ran; Reload
                // stays disabled in file mode.
                this.utmDvToolbar.Tools[1].SharedProps.Enabled = true;
                this.utmDvToolbar.Tools[2].SharedProps.Enabled = true;
                this.utmDvToolbar.Ribbon.Tabs[0].Groups[0].Tools[0].SharedProps.Enabled = true;
                this.utmDvToolbar.Ribbon.Tabs[0].Groups[0].Tools[1].SharedProps.Enabled = true;
                this.utmDvToolbar.Ribbon.Tabs[0].Groups[0].Tools[2].SharedProps.Enabled = true;
            }
        }

        private void pDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the schema grid as an A4 portrait PDF named Schema.pdf into the Personal
                // folder and then passes the path to Process.Start; failures propagate to the
                // caller.
                this.ultraGridDocumentExporter1.TargetPaperOrientation = Infragistics.Documents.Reports.Report.PageOrientation.Portrait;
                this.ultraGridDocumentExporter1.TargetPaperSize = Infragistics.Documents.Reports.Report.PageSizes.A4;
                this.ultraGridDocumentExporter1.Export(this.ugvSchemaErrorList, Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Schema.pdf", GridExportFileFormat.PDF);
                Process.Start("EXCEL.exe", Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Schema.pdf");
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void pDFToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // Same PDF export for the structure grid, written to Structure.pdf.
                this.ultraGridDocumentExporter1.TargetPaperOrientation = Infragistics.Documents.Reports.Report.PageOrientation.Portrait;
                this.ultraGridDocumentExporter1.TargetPaperSize = Infragistics.Documents.Reports.Report.PageSizes.A4;
                this.ultraGridDocumentExporter1.Export(this.ugvStructureValidator, Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Structure.pdf", GridExportFileFormat.PDF);
                Process.Start("EXCEL.exe", Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Structure.pdf");
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void replicateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Re-running the schema check uses a new temp copy of the edited text, written in the
            // code page it was read in. The file loaded at open is left untouched.
            if (m_dataChanged)
            {
                var readerWriter = new ReadWrite(m_configInfo, m_errorLogger);

                // Each re-run adds its temp file to m_tmpFileList, so SaveDataFile treats it as
                // the newest working copy; TmpOriginDataFile is not changed.
                var tmpFileName = readerWriter.CreateTemporaryFile(m_fileName.ImportFileExtension);
                Trace.WriteLine(tmpFileName);

                File.WriteAllText(tmpFileName, rtbData.Text, Encoding.GetEncoding(28591));

                m_fileName.TmpDataFilename = tmpFileName;
                m_tmpFileList.Add(tmpFileName);

                // Compare data against schema
                CompareDataAgainstSchema(m_fileName);
            }
        }

        /// <summary>
        /// The first TextChanged after a file opens only clears m_openFile; every later one marks
        /// the data as edited. m_dataChanged is only ever set to true in this class, so after a
        /// first edit every replicate and save writes a new temp copy.
        /// </summary>
        private void rtbData_TextChanged(object sender, EventArgs e)
        {
            if (m_openFile)
            {
                m_openFile = false;
            }
            else
            {
                m_dataChanged = true;
                Trace.WriteLine("Text has been changed.");
            }
        }

        private void ruleDefinitionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenRuleDefinition();
        }

        /// <summary>
        /// Each call creates and shows a new modeless rule-definition window, so several can be
        /// open at once.
        /// </summary>
        private void OpenRuleDefinition()
        {
            Forms.RuleDefinition ruleDefinition = new Forms.RuleDefinition();
            ruleDefinition.Show();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveDataToNewFile();
        }

        /// <summary>
        /// Writes the text box content to the chosen path in the encoding used when reading,
        /// whether or not m_dataChanged is set.
        /// </summary>
        private void SaveDataToNewFile()
        {
            SaveFileDialog saveDataToFile = new SaveFileDialog();
            saveDataToFile.Filter = @"ValvaRia XML-Dateien|*.xml|Alle Dateien|*.*";
            if (saveDataToFile.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllText(saveDataToFile.FileName, rtbData.Text, Encoding.GetEncoding(28591));
            }
        }

        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SaveDataFile();
        }

        /// <summary>
        /// Copies the newest working temp file over DataFilename only if it was written later than
        /// the previous copy. When there are edits, a fresh temp copy of the text is appended
        /// first. The baseline is the second-to-last list entry when the list has two or more,
        /// otherwise TmpOriginDataFile. Example: with [origin, edit1], edit1 is newer and is
        /// copied; with only [origin] and no edits, origin is compared with itself and nothing is
        /// copied. An empty list makes the last-entry lookup throw.
        /// </summary>
        private void SaveDataFile()
        {
            if (m_dataChanged)
            {
                var readerWriter = new ReadWrite(m_configInfo, m_errorLogger);
                var tmpFileName = readerWriter.CreateTemporaryFile(m_fileName.ImportFileExtension);
                Trace.WriteLine(tmpFileName);

                File.WriteAllText(tmpFileName, rtbData.Text, Encoding.GetEncoding(28591));

                m_tmpFileList.Add(tmpFileName);
            }

            var fileListCount = m_tmpFileList.Count;
            var sourceFileName = m_tmpFileList[fileListCount - 1].ToString();
            FileInfo fileInfoOrigin = new FileInfo(m_fileName.TmpOriginDataFile);
            if (fileListCount > 1)
                fileInfoOrigin = new FileInfo(m_tmpFileList[fileListCount - 2].ToString());

            FileInfo fileInfoWorking = new FileInfo(sourceFileName);
            if (fileInfoWorking.LastWriteTime > fileInfoOrigin.LastWriteTime)
            {
                File.Copy(sourceFileName, m_fileName.DataFilename, true);
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ValidateValvaRiaFormatData();
        }

        /// <summary>
        /// Runs the structural rules and binds their result to the structure grid. Each run starts
        /// a new structure error table, which RunMetaRules and RunUserDefinedRules then reuse. The
        /// source is m_fileName.ExportDataSet when set, otherwise the temp data file read into a
        /// DataSet.
        /// </summary>
        private void ValidateValvaRiaFormatData()
        {
            var errorList = new ErrorList();
            m_structureErrorsDt = errorList.CreateStructureErrorList();

            var fileName = Properties.Settings.Default.Rules;
            System.Data.DataSet dsRules = new System.Data.DataSet();
            dsRules.ReadXml(fileName);

            System.Data.DataSet dsSource = new System.Data.DataSet();
            if (m_fileName.ExportDataSet == null)
                dsSource.ReadXml(m_fileName.TmpDataFilename);
            else
                dsSource = m_fileName.ExportDataSet;

            var structuralLogic = new StructuralDataValidationLogic(m_configInfo);

            // m_sw only times this pass for debug output; Elapsed is read before Stop.
            m_sw = new Stopwatch();
            m_sw.Start();
            Debug.WriteLine("StartDataValidation");

            // ErrorID is hidden only after binding, because the column exists in the layout only
            // once the returned table is the data source; the database-mode selection handler
            // still reads it.
            this.ugvStructureValidator.DataSource = structuralLogic.StructureDataRulesToDo(dsSource, m_structureErrorsDt, dsRules,
                m_opCodeSet);
            this.ugvStructureValidator.DisplayLayout.Bands[0].Columns["ErrorID"].Hidden = true;
            this.ugvStructureValidator.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
           
            Debug.WriteLine("Finish Rule: " + this.m_sw.Elapsed + @" ---------------------------------");
            m_sw.Stop();
        }

        /// <summary>
        /// Maps the selected node's vertical pixel position to a text line by assuming each tree
        /// row is 16 pixels tall, then selects that whole line. Example: a node at Bounds.Y 48
        /// gives 48 / 16 + 1 = 4, so line index 4, the fifth line, is selected. A line index past
        /// the end of the text makes Lines[line] throw, and nothing here catches it.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var pos = this.trvDataStructure.SelectedNode.Bounds.Y;
            int line = pos / 16 + 1;

            rtbData.Focus();
            rtbData.SelectionStart = line;
            rtbData.ScrollToCaret();
            int start = rtbData.GetFirstCharIndexFromLine(line);
            int length = rtbData.Lines[line].Length;
            rtbData.Select(start, length);
        }

        private void ugvSchemaErrorList_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            try
            {
                this.ugvSchemaErrorList.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

                var pos = 0;
                if (this.ugvSchemaErrorList.Selected.Rows.Count > 0)
                {
                    foreach (var row in this.ugvSchemaErrorList.Selected.Rows)
                    {
                        pos = row.Index;
                    }
                }

                // If no row is selected, pos stays 0 and row 0 is used. If several rows are
                // selected, the last one in the loop wins. Column 2 must parse as an int line
                // number; a parse or range failure is only written to the debug output. The
                // error's line counts from 1, the text box's lines from 0.
                var selectedRow = this.ugvSchemaErrorList.Rows[pos];
                var lineColumn = this.ugvSchemaErrorList.DisplayLayout.Bands[0].Columns[2];
                var line = int.Parse(selectedRow.GetCellText(lineColumn)) - 1;

                rtbData.Focus();
                rtbData.SelectionStart = line;
                rtbData.ScrollToCaret();
                // Example: a Line cell of 12 gives index 11, so the selection runs from the first
                // character of the twelfth line to that line's end.
                int start = rtbData.GetFirstCharIndexFromLine(line);
                int length = rtbData.Lines[line].Length;
                rtbData.Select(start, length);
            }
            catch (Exception exc)
            {
                Debug.WriteLine(exc.Message);
            }
        }
        /// <summary>
        /// Row selection is set when the grid lays out, so a click selects the whole row and
        /// reaches AfterSelectChange.
        /// </summary>
        private void ugvSchemaErrorList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            this.ugvSchemaErrorList.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Jumps from a structure error to its source. In file mode it searches the text box for
        /// the element built from the row's third column; in database mode it broadcasts the row's
        /// ErrorID. As in the schema grid, the last selected row wins, and with no selection row 0
        /// is used.
        /// </summary>
        private void ugvStructureValidator_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            this.ugvStructureValidator.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            if (!m_configInfo.DatabaseValidation)
            {
                var pos = 0;
                if (this.ugvStructureValidator.Selected.Rows.Count > 0)
                    foreach (var row in this.ugvStructureValidator.Selected.Rows)
                        pos = row.Index;

                var rowValue = this.ugvStructureValidator.Rows[pos];
                var columnValue = this.ugvStructureValidator.DisplayLayout.Bands[0].Columns[2];
                var textPos = rowValue.GetCellText(columnValue);
                var textSelIndex = 0; // Keeps track of how long the next search will search through the text.
                var foundIndex = 0;
                var indexOfSearchText = 0;
                string nodeType = string.Empty;

                rtbData.Focus();

                // nodeType comes from the schema type: a type that reads Task once its last two
                // characters are dropped, such as Task01, uses Feature; Subsected uses SchMedium;
                // any other type leaves it empty. A SchemaType shorter than two characters makes
                // Substring throw.
                if (this.m_fileName.SchemaType.Substring(0, this.m_fileName.SchemaType.Length - 2).Equals("Task"))
                {
                    nodeType = "Feature";
                }
                else if (this.m_fileName.SchemaType.Equals("Subsected"))
                {
                    nodeType = "SchMedium";
                }
                // The pattern is trimmed before the search, so its leading spaces are not required
                // in the text. With textSelIndex at 0, FindMyText skips its Undo and searches from
                // the start to the text length. Example: nodeType Feature and cell text X give the
                // trimmed pattern <Feature>, line break, X.Feature>.
                var searchText = "                 <" + nodeType + ">\r\n" + textPos + "." + nodeType + ">\r\n";
                if (searchText.Length > 0)
                    foundIndex = FindMyText(searchText.Trim(), textSelIndex, rtbData.Text.Length, indexOfSearchText);
                if (!(foundIndex < 0))
                {
                    var length = searchText.Length;
                    rtbData.Select(foundIndex, length);
                    textSelIndex = foundIndex + length;
                }
            }
            else
            {
                var pos = 0;
                if (this.ugvStructureValidator.Selected.Rows.Count > 0)
                    foreach (var row in this.ugvStructureValidator.Selected.Rows)
                        pos = row.Index;

                var rowValue = this.ugvStructureValidator.Rows[pos];
                var columnValue = this.ugvStructureValidator.DisplayLayout.Bands[0].Columns["ErrorID"];
                
                // The ErrorID cell must hold GUID text; otherwise the Guid constructor throws, and
                // with no catch in this branch the exception leaves the handler.
                var guidValue = new Guid(rowValue.GetCellText(columnValue));

                Trace.WriteLine("Searching Data for attribute value.");

                // Other listeners receive the GUID and select the matching cell; this form only
                // sends the message.
                Messaging.SpreadMessage(this, Messages.SelectCell, new object[] { guidValue });
            }
        }

        private void ugvStructureValidator_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            this.ugvStructureValidator.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        private void userDefinedRulesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunUserDefinedRules();
        }

        /// <summary>
        /// Runs the user-defined rules and binds their result to the structure grid, reusing
        /// m_structureErrorsDt or creating an empty table when no earlier pass made one. Unlike the
        /// format pass, there is no fallback to reading the temp file when ExportDataSet is null,
        /// and the Rules file is read again on each call.
        /// </summary>
        private void RunUserDefinedRules()
        {
            var fileName = Properties.Settings.Default.Rules;
            System.Data.DataSet dsRules = new System.Data.DataSet();
            dsRules.ReadXml(fileName);

            if (m_structureErrorsDt == null)
            {
                var errorList = new ErrorList();
                m_structureErrorsDt = errorList.CreateStructureErrorList();
            }

            System.Data.DataSet dsSource = m_fileName.ExportDataSet;

            var userDefinedLogic = new UserDefinedValidationLogic();

            this.ugvStructureValidator.DataSource = userDefinedLogic.UserValidation(dsSource, m_structureErrorsDt, dsRules);
        }

        private void runMetaRulesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunMetaRules();
        }

        /// <summary>
        /// Takes the same inputs as the user-rule pass: ExportDataSet with no temp-file fallback,
        /// the shared structure table, and a fresh read of the Rules file. Its result replaces
        /// whatever the structure grid showed before.
        /// </summary>
        private void RunMetaRules()
        {
            if (m_structureErrorsDt == null)
            {
                var errorList = new ErrorList();
                m_structureErrorsDt = errorList.CreateStructureErrorList();
            }

            var fileName = Properties.Settings.Default.Rules;
            System.Data.DataSet dsRules = new System.Data.DataSet();
            dsRules.ReadXml(fileName);

            System.Data.DataSet dsSource = m_fileName.ExportDataSet;

            var normLogic = new NormDataValidationLogic();

            m_sw = new Stopwatch();
            m_sw.Start();
            Debug.WriteLine("StartDataValidation");

            this.ugvStructureValidator.DataSource = normLogic.NormDataRulesToDo(dsSource, m_structureErrorsDt, dsRules);

            Debug.WriteLine("Finish Rule: " + this.m_sw.Elapsed + @" ---------------------------------");
            m_sw.Stop();
        }

        /// <summary>
        /// TmpDataFilename is cleared first, so a non-empty value afterwards shows that
        /// ReadForValidation produced data; only then is the format pass rerun. Meta and user rules
        /// are not rerun here, unlike in the project constructor.
        /// </summary>
        private void ReloadDataFromDatabase()
        {
            m_fileName.TmpDataFilename = string.Empty;
            new DataExchange.Database.ReadDataFromDatabase().ReadForValidation(m_fileName, m_configInfo, m_dbConnectionProperties, m_errorLogger);
            if (!string.IsNullOrEmpty(m_fileName.TmpDataFilename))
            {
                ValidateValvaRiaFormatData();
            }
        }
        /// <summary>
        /// Dispatches on the tool's Key, which matches the ButtonTool keys created in
        /// InitializeComponent. Application-menu and ribbon instances carry the same keys as the
        /// root tools, so one case serves each of them; an unknown key only traces a message.
        /// </summary>
        private void utmDvToolbar_ToolClick(object sender, ToolClickEventArgs e)
        {
            Trace.WriteLine(e.Tool.Key);

            switch (e.Tool.Key)
            {
                case "OpenImportFile":
                    OpenNewFileToValidate();
                break;
                case "SaveExportFile":
                    SaveDataToNewFile();
                break;
                case "SaveDataFile":
                    SaveDataFile();
                break;
                case "ExitApplication":
                    ExitDataValidation();
                break;
                case "RuleDefinitions":
                    OpenRuleDefinition();
                break;
                case "ValidateValvaRiaDbFormat":
                    ValidateValvaRiaFormatData();
                break;
                case "RunMetaRules":
                    RunMetaRules();
                break;
                case "RunUserRules":
                    RunUserDefinedRules();
                break;
                case "ReloadData":
                    ReloadDataFromDatabase();
                break;
                default:
                    Trace.WriteLine("Tool key not defined.");
                break;
            }
        }

        private void validationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ValidateValvaRiaFormatData();
        }

        /// <summary>
        /// Opens the module log in the Data Validation folder under RootFolder. Type 0 names the
        /// file DataValidationLog.txt; for any other type the name stays empty and the path is the
        /// folder itself. An existing log is deleted first unless another handle holds it, so each
        /// start begins a new file when possible. The header lines are written only if OpenWriter
        /// reports success.
        /// </summary>
        private void StartLogging(int type)
        {
            string strFullName = string.Empty;
            string strModuleLogPath = Path.Combine(V9DataStructure.RootFolder, @"Data Validation\");
            Type formType = typeof(DataValidatorUI);
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            switch (type)
            {
                case 0:
                    strFullName = "DataValidationLog.txt";
                    break;

                case 1:
                    break;
            }
            m_moduleLogFile = Path.Combine(strModuleLogPath, strFullName);
            if (File.Exists(m_moduleLogFile))
            {
                if (!IsFileLocked(m_moduleLogFile))
                    File.Delete(m_moduleLogFile);
            }
            if (m_errorLogger.OpenWriter(m_moduleLogFile, true))
            {
                m_errorLogger.WriteContentInfo();
                m_errorLogger.WriteProgramInfo(null);
                m_errorLogger.WriteProcessInfo(formType.Namespace, formType.Module.ToString(), version.ToString(), "Start data import", null);
            }
        }

        /// <summary>
        /// Probes the file by opening it for read with FileShare.None. Any IOException,
        /// file-not-found included, counts as locked, and a successful open is closed in finally.
        /// Exceptions that are not IOExceptions, such as UnauthorizedAccessException, are not
        /// caught and reach the caller.
        /// </summary>
        public static bool IsFileLocked(string fileName)
        {
            var fileInfo = new FileInfo(fileName);

            FileStream stream = null;
            try
            {
                stream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return false;
        }
    }
}
