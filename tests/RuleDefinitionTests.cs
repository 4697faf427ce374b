/*
 * Drives the rule editor window against the per-test copy of Rules.xml. The data field is
 * initialised before the constructor body runs, so the fresh RuleDefinition shown for each test
 * loads the redirected rules path. The properties read the form's private tree and condition grid,
 * and tests act by selecting tree nodes and pressing the form's buttons. The tree has one root
 * with three category nodes, whose children are rules labelled as id, colon, name. RulesFile
 * rereads the file from disk, so saves are checked in the file and not only on screen.
 */
namespace DataValidator.UI.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using TORLATIX.ValvaRia.DataValidator.UI.Forms;
    using Xunit;

    /// <summary>
    /// The rule editor's jobs on a copy of the rules file.
    /// </summary>
    public class RuleDefinitionTests : IDisposable
    {
        private readonly TestData data = new TestData();

        /// <summary>
        /// Assigned in the constructor, after the data field initializer has already pointed the
        /// settings at the copy.
        /// </summary>
        private readonly RuleDefinition form;

        public RuleDefinitionTests()
        {
            form = new RuleDefinition();
            form.Show();
            // DoEvents lets the form finish its startup work before a test reads its tree.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Also disposes the form, since the data's Dispose closes every open window.
            data.Dispose();
        }

        private TreeView Tree
        {
            get { return TestData.Field<TreeView>(form, "trvRules"); }
        }

        private DataTable Conditions
        {
            // Read anew on each access, so it always reflects whichever rule is selected at that
            // moment.
            get { return (DataTable)TestData.Field<UltraGrid>(form, "ugvUserRule").DataSource; }
        }

        private TreeNode Category(int index)
        {
            // The categories sit at indexes 0, 1 and 2 under the single root.
            return Tree.Nodes[0].Nodes[index];
        }

        private DataSet RulesFile()
        {
            var rules = new DataSet();
            // Rereads the file on each call, so asserts see what Save actually wrote.
            rules.ReadXml(data.Folder + "/Rules.xml");
            return rules;
        }

        [Fact]
        public void TreeShowsTheCategoriesAndTheirRules()
        {
            Assert.Equal("Unveränderbar", Tree.Nodes[0].Text);
            Assert.Equal(new[] { "Vollständigkeit", "Plausibilität", "Einheitlichkeit" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text));
            Assert.Equal("R1100001: Feature name is filled", Category(0).Nodes[0].Text);
            // The image index follows the rule's execute flag. This rule shows 2 and R1200001
            // shows 1, and once the Save test checks Execute for R1200001, its image becomes 2.
            Assert.Equal(2, Category(0).Nodes[0].ImageIndex);
            Assert.Equal("R1200001: Feature length is positive", Category(1).Nodes[0].Text);
            Assert.Equal(1, Category(1).Nodes[0].ImageIndex);
            Assert.Single(Category(2).Nodes);
        }

        [Fact]
        public void SelectingARuleShowsItAndSelectingACategoryHidesTheEditor()
        {
            Tree.SelectedNode = Category(2).Nodes[0];
            Assert.Equal("R1300001", TestData.Field<Label>(form, "lblRule_Id").Text);
            Assert.Equal("Feature name is unique", TestData.Field<TextBox>(form, "txtRuleName").Text);
            Assert.True(TestData.Field<CheckBox>(form, "chbExecute").Checked);
            // The uniqueness rule has a single condition, on the Name attribute.
            Assert.Equal("Name", Conditions.Rows.Cast<DataRow>().Single()["tableAttribute"]);

            Tree.SelectedNode = Category(1);
            // Selecting a category node hides the condition grid.
            Assert.False(TestData.Field<UltraGrid>(form, "ugvUserRule").Visible);

            // A translated category is still a category.
            Tree.SelectedNode = Category(2).Nodes[0];
            // The category is renamed while a rule is selected, which checks that the form still
            // treats it as a category after its text changes.
            Category(2).Text = "Uniqueness";
            Tree.SelectedNode = Category(2);
            Assert.False(TestData.Field<UltraGrid>(form, "ugvUserRule").Visible);
        }

        [Fact]
        public void AddGivesANewRuleWithTheCategorysNextFreeId()
        {
            Tree.SelectedNode = Category(1);
            TestData.Field<Button>(form, "btnAddRule").PerformClick();
            // A new rule takes the next free number in its category. The only rule is R1200001, so
            // the new one is R1200002, named R99; it is selected, with an empty condition table.
            Assert.Equal("R1200002: R99", Category(1).Nodes[1].Text);
            Assert.Same(Category(1).Nodes[1], Tree.SelectedNode);
            Assert.Equal("R1200002", TestData.Field<Label>(form, "lblRule_Id").Text);
            Assert.Empty(Conditions.Rows);

            // The root takes no rule, and a category is found by its translated text too.
            Tree.Nodes[0].Text = "Immutable";
            Category(2).Text = "Uniqueness";
            // Adding with the root selected adds nothing, which is why Category(0) still holds
            // exactly one rule below.
            Tree.SelectedNode = Tree.Nodes[0];
            TestData.Field<Button>(form, "btnAddRule").PerformClick();
            Tree.SelectedNode = Category(2);
            TestData.Field<Button>(form, "btnAddRule").PerformClick();
            Assert.Single(Category(0).Nodes);
            Assert.Equal("R1300002: R99", Category(2).Nodes[1].Text);

            // A category without rules starts at its first id.
            Tree.SelectedNode = Category(0).Nodes[0];
            // After the category's only rule is deleted, numbering restarts at 0000001 rather than
            // counting on from the deleted id.
            TestData.Field<Button>(form, "btnDeleteRule").PerformClick();
            Tree.SelectedNode = Category(0);
            TestData.Field<Button>(form, "btnAddRule").PerformClick();
            Assert.Equal("R1100001: R99", Category(0).Nodes.Cast<TreeNode>().Single().Text);
        }

        [Fact]
        public void SaveWritesNewRulesWithTheirConditionsAndUpdatesAnExistingRule()
        {
            foreach (var id in new[] { "R1200002", "R1200003" })
            {
                Tree.SelectedNode = Category(1);
                TestData.Field<Button>(form, "btnAddRule").PerformClick();
                // Values follow the table's column order; the leading null is the ruleId column,
                // left for the table to fill.
                Conditions.Rows.Add(null, "Feature", "Length", "<", "100", "Length too long.");
                Conditions.Rows.Add(null, "Feature", "Code", "<>", "", "Code missing.");
                // Each save fixes the next id, so the loop's second pass expects R1200003.
                TestData.Field<Button>(form, "btnSave").PerformClick();
                Assert.Equal(id + ": R99", Category(1).Nodes.Cast<TreeNode>().Last().Text);
            }

            var rules = RulesFile();
            var ruleSet = rules.Tables["RuleSet"].Select("ruleId = 'R1200003'").Single();
            // Follows the file's chain from RuleSet to RuleItem to TableConditions to
            // AttributeConditions through the id columns, proving each condition was stored under
            // its own items in the order entered.
            var items = rules.Tables["RuleItem"].Select("ruleSetId = " + ruleSet["ruleSetId"]);
            Assert.Equal(2, items.Length);
            var attributes = items.SelectMany(item => rules.Tables["TableConditions"].Select("ruleItemId = " + item["ruleItemId"])).ToList();
            Assert.Equal(new[] { "Length", "Code" }, attributes.Select(row => row["tableAttribute"]));
            var conditions = attributes.SelectMany(row => rules.Tables["AttributeConditions"].Select("tableAttributeId = " + row["tableAttributeId"]));
            Assert.Equal(new[] { "Length too long.", "Code missing." }, conditions.Select(row => row["errormessage"]));

            // An existing rule keeps its id and takes the new name, flag and conditions.
            Tree.SelectedNode = Category(1).Nodes[0];
            // Flag, name and an extra condition change at once. The row keeps R1200001, and its
            // image turns to 2 because the flag is now set.
            TestData.Field<CheckBox>(form, "chbExecute").Checked = true;
            TestData.Field<TextBox>(form, "txtRuleName").Text = "Feature length is set";
            Conditions.Rows.Add(null, "Feature", "Code", "<>", "", "Code missing.");
            TestData.Field<Button>(form, "btnSave").PerformClick();
            var saved = RulesFile().Tables["RuleSet"].Select("ruleId = 'R1200001'").Single();
            Assert.Equal(true, saved["task"]);
            Assert.Equal("Feature length is set", saved["description"]);
            Assert.Equal("R1200001: Feature length is set", Category(1).Nodes[0].Text);
            Assert.Equal(2, Category(1).Nodes[0].ImageIndex);
            // Reselecting reloads the saved rule, showing the added condition was stored next to
            // the old one.
            Tree.SelectedNode = Category(1).Nodes[0];
            Assert.Equal(new[] { "Length", "Code" }, Conditions.Rows.Cast<DataRow>().Select(row => row["tableAttribute"]));

            // A new rule without conditions is saved too.
            Tree.SelectedNode = Category(0);
            TestData.Field<Button>(form, "btnAddRule").PerformClick();
            TestData.Field<Button>(form, "btnSave").PerformClick();
            // Even with no conditions, the new rule gets its RuleSet row.
            Assert.Single(RulesFile().Tables["RuleSet"].Select("ruleId = 'R1100002'"));
        }

        [Fact]
        public void DeleteRemovesTheSelectedNode()
        {
            Tree.SelectedNode = Category(0).Nodes[0];
            TestData.Field<Button>(form, "btnDeleteRule").PerformClick();
            // Deleting the category's only rule leaves the category empty.
            Assert.Empty(Category(0).Nodes);
        }

        [Fact]
        public void CancelClosesTheWindow()
        {
            TestData.Field<Button>(form, "btnCancel").PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
