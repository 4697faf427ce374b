/*
 * A Windows Forms editor for data validation rules kept in the XML file named by
 * Settings.Default.Rules. LoadTreeView reads each rule's ruleId, description and task from that
 * file, and BuildTree places each rule under a fixed root and one of three category nodes,
 * choosing the category from the id. Selecting a rule fills the grid with its conditions through
 * RuleTable, and Add creates a node with the next free id in a category. Save writes the rule and
 * the grid's rows into the file's RuleSet, RuleItem, TableConditions and AttributeConditions
 * tables, then reloads the tree. The node text "id: description" is the shared key: the handlers
 * recover the id and name from it by fixed character positions.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TORLATIX.ValvaRia.DataExchange;
using Infragistics;
using System.Diagnostics;

namespace TORLATIX.ValvaRia.DataValidator.UI.Forms
{
    public class RuleDefinition : Form
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because LoadTreeView's result is placed into
        /// trvRules, which it creates.
        /// </summary>
        public RuleDefinition()
        {
            this.InitializeComponent();
            var mappingList = this.LoadTreeView();
            BuildTree(mappingList);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// initialization of the tree menu
        /// </summary>
        private void BuildTree(System.Collections.Generic.List<TORLATIX.ValvaRia.DataValidator.UI.Logic.Mapping> mappingList)
        {
            // Clearing first lets a save rebuild the tree without duplicating nodes.
            trvRules.Nodes.Clear();

            // The root and the three categories are added in a fixed order, so categories sit at
            // indexes 0, 1 and 2 under Nodes[0]; BuildTree, btnAddRule_Click and GetNextFreeRuleNr
            // all address them by that index.
            TreeNode immutableNode = new TreeNode(TORLATIX.Core.Translation.Txt("ValvaRia.DataValidator.UI"
                                                                            , "RuleDefinition.Immutable"
                                                                            , "Unveränderbar"));
            // Image indexes follow imgBoolean's key order: 0 root, 1 rule, 2 rule with task, 3 to
            // 5 the categories.
            immutableNode.ImageIndex = 0;
            immutableNode.SelectedImageIndex = 0;
            trvRules.Nodes.Add(immutableNode);

            TreeNode completenessNode = new TreeNode(TORLATIX.Core.Translation.Txt("ValvaRia.DataValidator.UI"
                                                                            , "RuleDefinition.Completeness"
                                                                            , "Vollständigkeit"));
            completenessNode.ImageIndex = 3;
            completenessNode.SelectedImageIndex = 3;
            trvRules.Nodes[0].Nodes.Add(completenessNode);

            TreeNode plausibilityNode = new TreeNode(TORLATIX.Core.Translation.Txt("ValvaRia.DataValidator.UI"
                                                                            , "RuleDefinition.Plausibility"
                                                                            , "Plausibilität"));
            plausibilityNode.ImageIndex = 4;
            plausibilityNode.SelectedImageIndex = 4;
            trvRules.Nodes[0].Nodes.Add(plausibilityNode);

            TreeNode uniquenessNode = new TreeNode(TORLATIX.Core.Translation.Txt("ValvaRia.DataValidator.UI"
                                                                            , "RuleDefinition.Uniqueness"
                                                                            , "Einheitlichkeit"));
            uniquenessNode.ImageIndex = 5;
            uniquenessNode.SelectedImageIndex = 5;
            trvRules.Nodes[0].Nodes.Add(uniquenessNode);

            foreach (var mapping in mappingList)
            {
                TreeNode t = new TreeNode();

                // A newly created TreeNode has empty text, so only the description check below
                // decides whether a rule is added.
                if (String.IsNullOrEmpty(t.Text))
                {
                    // Entries with no description are skipped, including any empty entry
                    // LoadTreeView reads after the last rule.
                    if (!String.IsNullOrEmpty(mapping._description))
                    {
                        // The third character of the id is the category number, e.g. "R1200001"
                        // gives 2, which after the minus one below is Nodes[1], the plausibility
                        // category; digits other than 1 to 3 give no valid index.
                        var s = mapping._ruleId.Substring(2, 1);
                        int nodeLevel = Int32.Parse(s);
                        int imageValue = 1;
                        // Convert.ToBoolean accepts "True" or "False" in any letter case and
                        // throws FormatException on other non-null text.
                        bool imageTask = Convert.ToBoolean(mapping._task);

                        if (imageTask == true)
                        {
                            imageValue = 2;
                        }

                        string ruleItem = mapping._ruleId + ": " + mapping._description;

                        t.ImageIndex = imageValue;
                        t.SelectedImageIndex = imageValue;
                        t.Text = ruleItem;
                        // Name is set as well as Text, so GetNextFreeRuleNr can read the id back
                        // from Name.
                        t.Name = ruleItem;

                        trvRules.Nodes[0].Nodes[nodeLevel - 1].Nodes.Add(t);
                    }
                }
            }

            trvRules.ExpandAll();
        }

        /// <summary>
        /// loads the rule mapping from the rules xml file
        /// </summary>
        private System.Collections.Generic.List<TORLATIX.ValvaRia.DataValidator.UI.Logic.Mapping> LoadTreeView()
        {
            System.Collections.Generic.List<TORLATIX.ValvaRia.DataValidator.UI.Logic.Mapping> ruleMapping = new System.Collections.Generic.List<TORLATIX.ValvaRia.DataValidator.UI.Logic.Mapping>();

            // XmlResolver is set to null so that external references in the file, such as DTDs,
            // are not resolved.
            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(TORLATIX.ValvaRia.DataValidator.UI.Properties.Settings.Default.Rules);
            reader.XmlResolver = null;

            // Each pass skips ahead to the next ruleId, description and task elements in document
            // order, so the file must list them in that order for each rule. Once none are left,
            // the reads return empty strings and one empty mapping is still added.
            while (reader.Read())
            {
                reader.ReadToFollowing("ruleId");
                string ruleId = reader.ReadString();

                reader.ReadToFollowing("description");
                string description = reader.ReadString();

                reader.ReadToFollowing("task");
                string task = reader.ReadString();

                ruleMapping.Add(new Logic.Mapping { _ruleId = ruleId, _description = description, _task = task });
            }

            reader.Close();

            return ruleMapping;
        }

        /// <summary>
        /// returns a new empty node
        /// </summary>
        private TreeNode FindNode(int index, string data, NodeType type)
        {
            return new TreeNode();
        }

        /// <summary>
        /// builds the nodes recursively from the child elements of the xml node
        /// </summary>
        private void AddNode(System.Xml.XmlNode inXmlNode, TreeNode inTreeNode)
        {
            System.Xml.XmlNode xNode;
            TreeNode tNode;
            System.Xml.XmlNodeList nodeList;
            int i = 0;

            if (inXmlNode.HasChildNodes)
            {
                nodeList = inXmlNode.ChildNodes;

                // Each child element becomes a node named after the element and is then expanded
                // recursively, so the tree mirrors the element structure; "#text" nodes, the text
                // values, are skipped.
                for (i = 0; (i <= nodeList.Count - 1); i++)
                {
                    xNode = inXmlNode.ChildNodes[i];

                    if (xNode.Name != "#text")
                    {
                        inTreeNode.Nodes.Add(new TreeNode(xNode.Name));
                        // The node just added is the last in the collection, so it is fetched by
                        // Count - 1 to recurse into.
                        tNode = inTreeNode.Nodes[inTreeNode.Nodes.Count - 1];
                        AddNode(xNode, tNode);
                    }
                }
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TORLATIX.ValvaRia.DataValidator.Model.Task task = new Model.Task();
            // FullPath joins node texts with a backslash, the TreeView default separator, so the
            // part after the last backslash is the selected node's own text.
            string ruleName = trvRules.SelectedNode.FullPath;
            ruleName = ruleName.Substring(ruleName.LastIndexOf('\\') + 1);
            DataSet dataSetRules = new DataSet();
            dataSetRules.ReadXml(TORLATIX.ValvaRia.DataValidator.UI.Properties.Settings.Default.Rules);

            // Selecting the root or a category hides the rule editor. Their texts come from
            // Translation.Txt, so they are told apart from rules by their level.
            if (trvRules.SelectedNode.Level < 2)
            {
                ugvUserRule.Visible = false;
                chbExecute.Visible = false;
                txtRuleName.Visible = false;
                lblRuleName.Visible = false;
                lblRuleId.Visible = false;
                lblRule_Id.Visible = false;
            }
            else
            {
                ugvUserRule.Visible = true;
                chbExecute.Visible = true;
                txtRuleName.Visible = true;
                lblRuleName.Visible = true;
                lblRuleId.Visible = true;
                lblRule_Id.Visible = true;

                TORLATIX.ValvaRia.DataValidator.Logic.RuleTable ruleTable = new TORLATIX.ValvaRia.DataValidator.Logic.RuleTable();
                // task is read for the checkbox only after this call has received it.
                ugvUserRule.DataSource = ruleTable.CreateTableWithRuleValues(ruleName, task, dataSetRules);
                ugvUserRule.DisplayLayout.Bands[0].Columns[7].Hidden = true;
                // Rule texts have the form "R1200001: name": the first 8 characters are the id,
                // and the name starts after the id and ": " at index 10.
                txtRuleName.Text = ruleName.Substring(10, ruleName.Length - 10);
                lblRule_Id.Text = ruleName.Substring(0, 8);

                chbExecute.Checked = task.Executable;
            }
        }

        private void btnAddRule_Click(object sender, EventArgs e)
        {
            TORLATIX.ValvaRia.DataValidator.Model.Task task = new Model.Task();
            TreeNode newNode = new TreeNode();

            int imageValue = 1;
            int nodePosition = 0;
            string ruleItem = "R99";
            string nodePath = string.Empty;
            string ruleNo = string.Empty;

            // e.g. "Root\Plausibility\R1200001: x" is cut below to "Plausibility" by dropping the
            // first segment and then the last, while a selected category "Root\Plausibility"
            // becomes "Plausibility" after the first cut.
            nodePath = trvRules.SelectedNode.FullPath;

            DataSet dataSetRules = new DataSet();
            dataSetRules.ReadXml(TORLATIX.ValvaRia.DataValidator.UI.Properties.Settings.Default.Rules);

            // Adding is refused only when the root itself is selected.
            if (nodePath != trvRules.Nodes[0].Text)
            {
                int index = nodePath.IndexOf('\\') + 1;
                nodePath = nodePath.Substring(index, nodePath.Length - index);

                if (!(nodePath.IndexOf('\\') == -1))
                {
                    nodePath = nodePath.Substring(0, nodePath.LastIndexOf('\\'));
                }

                // The category is found by its text as Translation.Txt gave it. A path that
                // matches no category keeps nodePosition 0.
                foreach (TreeNode categoryNode in trvRules.Nodes[0].Nodes)
                {
                    if (categoryNode.Text == nodePath)
                    {
                        nodePosition = categoryNode.Index;
                    }
                }

                ruleNo = GetNextFreeRuleNr(nodePosition);
                // "R99" is the placeholder description, numbered "R99 (1)", "R99 (2)" and so on if
                // a node with that name already exists at category level.
                ruleItem = CheckIfNodeExists(ruleItem);
                ruleItem = ruleNo + ": " + ruleItem;

                newNode.ImageIndex = imageValue;
                newNode.SelectedImageIndex = imageValue;
                newNode.Name = newNode.Text = ruleItem;

                trvRules.Nodes[0].Nodes[nodePosition].Nodes.Add(newNode);
                TreeNode lastNode = trvRules.Nodes[0].Nodes[nodePosition].Nodes[trvRules.Nodes[0].Nodes[nodePosition].Nodes.Count - 1];
                var nodeName = lastNode.Name;
                // Selecting the new node raises AfterSelect; the lines below then set the checkbox
                // to false and bind the grid to the new node's name.
                trvRules.SelectedNode = lastNode;

                ugvUserRule.Visible = true;
                chbExecute.Visible = true;
                txtRuleName.Visible = true;
                lblRuleName.Visible = true;
                lblRuleId.Visible = true;
                lblRule_Id.Visible = true;
                chbExecute.Checked = false;

                TORLATIX.ValvaRia.DataValidator.Logic.RuleTable ruleTable = new TORLATIX.ValvaRia.DataValidator.Logic.RuleTable();
                ugvUserRule.DataSource = ruleTable.CreateTableWithRuleValues(nodeName, task, dataSetRules);
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("Not possible to add any node at this level!");
            }
        }

        private string GetNextFreeRuleNr(int nodeLevel)
        {
            // A category without rules starts at its first id, "R1" and the category number
            // (as BuildTree reads it at index 2) followed by "00001".
            if (trvRules.Nodes[0].Nodes[nodeLevel].Nodes.Count == 0)
            {
                return string.Format("R1{0}00001", nodeLevel + 1);
            }

            TreeNode lastNode = trvRules.Nodes[0].Nodes[nodeLevel].Nodes[trvRules.Nodes[0].Nodes[nodeLevel].Nodes.Count - 1];
            // Reads the six characters after index 2 of the last rule's name in the category. The
            // result is the last rule's first two characters followed by that number plus one.
            var lastRuleNo = int.Parse(lastNode.Name.Substring(2, 6));
            // e.g. last name "R1200001: x" gives "200001", then 200002, and the new id "R1200002".
            var newRuleNo = string.Format("{0}{1}", lastNode.Name.Substring(0, 2), ++lastRuleNo);

            return newRuleNo;
        }

        /// <summary>
        /// checks if node exists, if so adds the nr after the nodename
        /// </summary>
        private string CheckIfNodeExists(string nodeText)
        {
            bool check = false;
            int count = 0;
            string newNodeName = nodeText;

            // count rises until a free name is found, so the loop ends after at most one more pass
            // than the number of names taken.
            while (!check)
            {
                if (trvRules.Nodes[0].Nodes.ContainsKey(newNodeName))
                {
                    count++;
                    newNodeName = nodeText + " (" + count + ")";
                }
                else
                {
                    check = true;
                }
            }
            return newNodeName;
        }

        private void btnDeleteRule_Click(object sender, EventArgs e)
        {
            // Only the tree node is removed here; the rules file is written only in
            // AddingRuleToXml.
            trvRules.SelectedNode.Remove();
        }

        private void btnSaveRule_Click(object sender, EventArgs e)
        {
            // The cast needs a selected rule, whose grid source AfterSelect or btnAddRule_Click
            // has set to a DataTable.
            DataTable dataTable = (DataTable)ugvUserRule.DataSource;

            AddingRuleToXml(txtRuleName.Text, chbExecute.Checked, dataTable);
        }

        /// <summary>
        /// saves the user defined rules
        /// </summary>
        private void AddingRuleToXml(string ruleName, bool executable, DataTable ruleTable)
        {
            // The ruleId column's default is the rule's ruleSetId, 0 for a new rule, also when the
            // grid has no rows. It is inserted unquoted and must read as a number in the filter.
            var ruleSetId = ruleTable.Columns["ruleId"].DefaultValue.ToString();
            // Single quotes are doubled so the name can sit inside a quoted DataTable filter
            // literal.
            string filterRuleName = (ruleName ?? string.Empty).Replace("'", "''");
            DataSet ruleSetXml = new DataSet();
            ruleSetXml.ReadXml(TORLATIX.ValvaRia.DataValidator.UI.Properties.Settings.Default.Rules);
            DataRow[] drRuleSet = ruleSetXml.Tables["RuleSet"].Select("ruleSetId = " + ruleSetId + "");
            int identityRuleSet = 0;

            if (drRuleSet.Length > 0)
            {
                System.Diagnostics.Trace.WriteLine("Rule exists already!");
                System.Diagnostics.Trace.WriteLine(drRuleSet[0][1].ToString());

                // Columns 1 and 2 of RuleSet are addressed by position. For an existing rule, the
                // name and the executable flag are updated, and its old conditions are removed so
                // that the grid's conditions are written in their place below.
                if (drRuleSet[0][1].ToString() != ruleName)
                {
                    drRuleSet[0][1] = ruleName;
                }
                if (drRuleSet[0][2].ToString() != executable.ToString())
                {
                    drRuleSet[0][2] = executable;
                }

                identityRuleSet = int.Parse(drRuleSet[0]["ruleSetId"].ToString());
                // Children are deleted before their parents: attribute conditions, then table
                // conditions, then rule items. Deleted rows are left out when WriteXml writes the
                // current data.
                foreach (DataRow oldRuleItem in ruleSetXml.Tables["RuleItem"].Select("ruleSetId = " + identityRuleSet + ""))
                {
                    foreach (DataRow oldTableCondition in ruleSetXml.Tables["TableConditions"].Select("ruleItemId = " + oldRuleItem["ruleItemId"] + ""))
                    {
                        foreach (DataRow oldAttributeCondition in ruleSetXml.Tables["AttributeConditions"].Select("tableAttributeId = " + oldTableCondition["tableAttributeId"] + ""))
                        {
                            oldAttributeCondition.Delete();
                        }
                        oldTableCondition.Delete();
                    }
                    oldRuleItem.Delete();
                }
            }
            else
            {
                // The new row's ruleSetId is not set here; it is read back after the add by
                // matching the description, and with duplicate names the last matching row's id is
                // kept.
                DataRow drRule = ruleSetXml.Tables["RuleSet"].NewRow();
                drRule["ruleId"] = lblRule_Id.Text;
                drRule["description"] = ruleName;
                drRule["task"] = executable;
                ruleSetXml.Tables["RuleSet"].Rows.Add(drRule);

                DataRow[] addedRuleSets = ruleSetXml.Tables["RuleSet"].Select("description = '" + filterRuleName + "'");
                foreach (DataRow addedRuleSet in addedRuleSets)
                {
                    identityRuleSet = int.Parse(addedRuleSet["ruleSetId"].ToString());
                }
            }

            // Each grid row adds one RuleItem with one TableConditions row and, under it, one
            // AttributeConditions row, all taken from that grid row.
            for (int i = 0; i < ruleTable.Rows.Count; i++)
            {
                DataRow drRuleItem = ruleSetXml.Tables["RuleItem"].NewRow();
                drRuleItem["ruleItemIndex"] = i;
                drRuleItem["tableName"] = ruleTable.Rows[i]["tableName"].ToString();
                drRuleItem["ruleSetId"] = identityRuleSet;
                ruleSetXml.Tables["RuleItem"].Rows.Add(drRuleItem);

                int identityRuleItem = 0;
                // The ruleItemId of the last row this Select returns is used as the parent of the
                // new table condition; the same is done for tableAttributeId below.
                DataRow[] ruleItems = ruleSetXml.Tables["RuleItem"].Select("ruleSetId = " + identityRuleSet + "");
                foreach (DataRow ruleItem in ruleItems)
                {
                    identityRuleItem = int.Parse(ruleItem["ruleItemId"].ToString());
                }

                DataRow drTableCondition = ruleSetXml.Tables["TableConditions"].NewRow();
                drTableCondition["tableAttribute"] = ruleTable.Rows[i]["tableAttribute"].ToString();
                drTableCondition["ruleItemId"] = identityRuleItem;
                ruleSetXml.Tables["TableConditions"].Rows.Add(drTableCondition);

                int identityTableAttribute = 0;
                DataRow[] tableConditions = ruleSetXml.Tables["TableConditions"].Select("ruleItemId = " + identityRuleItem + "");
                foreach (DataRow tableCondition in tableConditions)
                {
                    identityTableAttribute = int.Parse(tableCondition["tableAttributeId"].ToString());
                }

                DataRow drConditionTable = ruleSetXml.Tables["AttributeConditions"].NewRow();
                drConditionTable["operation"] = ruleTable.Rows[i]["operation"].ToString();
                drConditionTable["value"] = ruleTable.Rows[i]["value"].ToString();
                drConditionTable["errormessage"] = ruleTable.Rows[i]["errormessage"].ToString();
                drConditionTable["tableAttributeId"] = identityTableAttribute;
                ruleSetXml.Tables["AttributeConditions"].Rows.Add(drConditionTable);
            }

            // WriteSchema stores the schema with the data, so the next ReadXml gets the same
            // tables and column types.
            ruleSetXml.WriteXml(TORLATIX.ValvaRia.DataValidator.UI.Properties.Settings.Default.Rules, XmlWriteMode.WriteSchema);

            // The tree is rebuilt from the saved file, which also clears the current selection.
            System.Collections.Generic.List<TORLATIX.ValvaRia.DataValidator.UI.Logic.Mapping> mappingList = this.LoadTreeView();
            BuildTree(mappingList);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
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
        /// Sets up the form's controls. The grid allows new rows and row deletion but not editing
        /// of existing cells, and imgBoolean's image order gives the indexes BuildTree uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleDefinition));
            this.trvRules = new System.Windows.Forms.TreeView();
            this.imgBoolean = new System.Windows.Forms.ImageList(this.components);
            this.ugvUserRule = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlTreeView = new System.Windows.Forms.Panel();
            this.pnlRuleDefinition = new System.Windows.Forms.Panel();
            this.lblRule_Id = new System.Windows.Forms.Label();
            this.lblRuleId = new System.Windows.Forms.Label();
            this.chbExecute = new System.Windows.Forms.CheckBox();
            this.txtRuleName = new System.Windows.Forms.TextBox();
            this.lblRuleName = new System.Windows.Forms.Label();
            this.btnAddRule = new System.Windows.Forms.Button();
            this.btnDeleteRule = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ugvUserRule)).BeginInit();
            this.pnlTreeView.SuspendLayout();
            this.pnlRuleDefinition.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // trvRules
            // 
            this.trvRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvRules.ImageIndex = 0;
            this.trvRules.ImageList = this.imgBoolean;
            this.trvRules.Location = new System.Drawing.Point(0, 0);
            this.trvRules.Name = "trvRules";
            this.trvRules.SelectedImageIndex = 0;
            this.trvRules.Size = new System.Drawing.Size(124, 339);
            this.trvRules.TabIndex = 0;
            this.trvRules.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imgBoolean
            // 
            this.imgBoolean.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBoolean.ImageStream")));
            this.imgBoolean.TransparentColor = System.Drawing.Color.Transparent;
            this.imgBoolean.Images.SetKeyName(0, "immutable.png");
            this.imgBoolean.Images.SetKeyName(1, "rule.png");
            this.imgBoolean.Images.SetKeyName(2, "ruleTask.png");
            this.imgBoolean.Images.SetKeyName(3, "completeness.png");
            this.imgBoolean.Images.SetKeyName(4, "plausibility.png");
            this.imgBoolean.Images.SetKeyName(5, "uniqueness.png");
            // 
            // ugvUserRule
            // 
            this.ugvUserRule.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ugvUserRule.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugvUserRule.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.ugvUserRule.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.ugvUserRule.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ugvUserRule.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugvUserRule.Location = new System.Drawing.Point(0, 64);
            this.ugvUserRule.Name = "ugvUserRule";
            this.ugvUserRule.Size = new System.Drawing.Size(649, 273);
            this.ugvUserRule.TabIndex = 1;
            this.ugvUserRule.UseWaitCursor = true;
            // 
            // pnlTreeView
            // 
            this.pnlTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTreeView.AutoSize = true;
            this.pnlTreeView.Controls.Add(this.trvRules);
            this.pnlTreeView.Location = new System.Drawing.Point(12, 12);
            this.pnlTreeView.Name = "pnlTreeView";
            this.pnlTreeView.Size = new System.Drawing.Size(124, 339);
            this.pnlTreeView.TabIndex = 2;
            // 
            // pnlRuleDefinition
            // 
            this.pnlRuleDefinition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRuleDefinition.AutoSize = true;
            this.pnlRuleDefinition.Controls.Add(this.lblRule_Id);
            this.pnlRuleDefinition.Controls.Add(this.lblRuleId);
            this.pnlRuleDefinition.Controls.Add(this.chbExecute);
            this.pnlRuleDefinition.Controls.Add(this.txtRuleName);
            this.pnlRuleDefinition.Controls.Add(this.lblRuleName);
            this.pnlRuleDefinition.Controls.Add(this.ugvUserRule);
            this.pnlRuleDefinition.Location = new System.Drawing.Point(142, 12);
            this.pnlRuleDefinition.Name = "pnlRuleDefinition";
            this.pnlRuleDefinition.Size = new System.Drawing.Size(652, 341);
            this.pnlRuleDefinition.TabIndex = 3;
            // 
            // lblRule_Id
            // 
            this.lblRule_Id.Location = new System.Drawing.Point(76, 11);
            this.lblRule_Id.Name = "lblRule_Id";
            this.lblRule_Id.Size = new System.Drawing.Size(128, 19);
            this.lblRule_Id.TabIndex = 6;
            this.lblRule_Id.Text = "-";
            // 
            // lblRuleId
            // 
            this.lblRuleId.Location = new System.Drawing.Point(6, 11);
            this.lblRuleId.Name = "lblRuleId";
            this.lblRuleId.Size = new System.Drawing.Size(64, 19);
            this.lblRuleId.TabIndex = 5;
            this.lblRuleId.Text = "Rule Id:";
            // 
            // chbExecute
            // 
            this.chbExecute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbExecute.AutoSize = true;
            this.chbExecute.Location = new System.Drawing.Point(576, 35);
            this.chbExecute.Name = "chbExecute";
            this.chbExecute.Size = new System.Drawing.Size(65, 17);
            this.chbExecute.TabIndex = 4;
            this.chbExecute.Text = "Execute";
            this.chbExecute.UseVisualStyleBackColor = true;
            // 
            // txtRuleName
            // 
            this.txtRuleName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRuleName.Location = new System.Drawing.Point(76, 33);
            this.txtRuleName.Name = "txtRuleName";
            this.txtRuleName.Size = new System.Drawing.Size(491, 20);
            this.txtRuleName.TabIndex = 3;
            // 
            // lblRuleName
            // 
            this.lblRuleName.AutoSize = true;
            this.lblRuleName.Location = new System.Drawing.Point(6, 36);
            this.lblRuleName.Name = "lblRuleName";
            this.lblRuleName.Size = new System.Drawing.Size(64, 13);
            this.lblRuleName.TabIndex = 2;
            this.lblRuleName.Text = "Rule name:";
            // 
            // btnAddRule
            // 
            this.btnAddRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddRule.Location = new System.Drawing.Point(3, 15);
            this.btnAddRule.Name = "btnAddRule";
            this.btnAddRule.Size = new System.Drawing.Size(75, 23);
            this.btnAddRule.TabIndex = 4;
            this.btnAddRule.Text = "Add";
            this.btnAddRule.UseVisualStyleBackColor = true;
            this.btnAddRule.Click += new System.EventHandler(this.btnAddRule_Click);
            // 
            // btnDeleteRule
            // 
            this.btnDeleteRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteRule.Location = new System.Drawing.Point(84, 15);
            this.btnDeleteRule.Name = "btnDeleteRule";
            this.btnDeleteRule.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteRule.TabIndex = 5;
            this.btnDeleteRule.Text = "Delete";
            this.btnDeleteRule.UseVisualStyleBackColor = true;
            this.btnDeleteRule.Click += new System.EventHandler(this.btnDeleteRule_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(622, 15);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSaveRule_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(704, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlButtons.AutoSize = true;
            this.pnlButtons.Controls.Add(this.btnAddRule);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnDeleteRule);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Location = new System.Drawing.Point(12, 357);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(782, 50);
            this.pnlButtons.TabIndex = 14;
            // 
            // RuleDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 416);
            this.Controls.Add(this.pnlTreeView);
            this.Controls.Add(this.pnlRuleDefinition);
            this.Controls.Add(this.pnlButtons);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RuleDefinition";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "RuleDefinition";
            ((System.ComponentModel.ISupportInitialize)(this.ugvUserRule)).EndInit();
            this.pnlTreeView.ResumeLayout(false);
            this.pnlRuleDefinition.ResumeLayout(false);
            this.pnlRuleDefinition.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Methods

        #region Fields

        /// <summary>
        /// Holds the form's components, such as imgBoolean, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each node's text is the key between tree and file: "id: description" for rules,
        /// translated texts for the root and categories.
        /// </summary>
        private System.Windows.Forms.TreeView trvRules;
        /// <summary>
        /// Its DataSource is the DataTable from RuleTable, which btnSaveRule_Click reads back.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugvUserRule;
        private Panel pnlTreeView;
        private Panel pnlRuleDefinition;
        private Label lblRuleName;
        private TextBox txtRuleName;
        private ImageList imgBoolean;
        private CheckBox chbExecute;
        private Button btnAddRule;
        private Button btnDeleteRule;
        private Button btnSave;
        private Button btnCancel;
        private Panel pnlButtons;
        /// <summary>
        /// Holds the 8-character id of the selected rule, written as ruleId when a new RuleSet row
        /// is saved.
        /// </summary>
        private Label lblRule_Id;
        private Label lblRuleId;

        #endregion Fields
    }
}
