/*
 * Drives the main validator window end to end in file mode. Each test builds its own TestData copy
 * of the shipped files and opens the window with Start or OpenSample. It then acts through ribbon
 * captions, private controls read by reflection and simulated file dialogs, and checks the grids,
 * text, tree and files on disk. Text, Grid and Errors turn private controls into plain values, so
 * the asserts compare strings and data rows. Dispose hands cleanup to the data field, which closes
 * every open form and removes the per-test folder, so tests share no files or windows.
 */
namespace DataValidator.UI.Tests
{
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using NPOI.HSSF.UserModel;
    using TORLATIX.ValvaRia.DataValidator.UI.Forms;
    using Xunit;

    /// <summary>
    /// The main window's jobs in file mode, through its ribbon, menus, grids and text.
    /// </summary>
    public class FileModeTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own folder and
        /// redirected settings, set before any form is built.
        /// </summary>
        private readonly TestData data = new TestData();

        /// <summary>
        /// Closes the windows the test left open and deletes this test's folder.
        /// </summary>
        public void Dispose()
        {
            data.Dispose();
        }

        private static DataValidatorUI Start()
        {
            var form = new DataValidatorUI();
            form.Show();
            // DoEvents lets the messages queued by Show be processed, so the window's startup work
            // is done before a test looks at its controls.
            Application.DoEvents();
            return form;
        }

        private DataValidatorUI OpenSample()
        {
            var form = Start();
            // The answer must be armed before the click: Open shows a modal dialog, and only the
            // timer started here can fill it in and press its button.
            TestData.AnswerFileDialog(data.Sample);
            TestData.Click(form, "Open");
            return form;
        }

        private static RichTextBox Text(Form form)
        {
            return TestData.Field<RichTextBox>(form, "rtbData");
        }

        private static DataTable Grid(Form form, string name)
        {
            // Grid returns null when nothing was bound, because the cast passes the null
            // DataSource through; the unknown-standard test relies on that.
            return (DataTable)TestData.Field<UltraGrid>(form, name).DataSource;
        }

        private static string[] Errors(Form form)
        {
            // Each error row becomes type, path, quoted value and id, e.g. C0000001 Feature/Code
            // 'XX' followed by the row's id, so one string comparison checks all four columns.
            return Grid(form, "ugvStructureValidator").Rows.Cast<DataRow>()
                .Select(row => row["Type"] + " " + row["Path"] + " '" + row["Value"] + "' " + row["ErrorID"]).ToArray();
        }

        [Fact]
        public void StartShowsRibbonPanesAndTabsAndWritesTheLog()
        {
            var form = Start();
            Assert.Equal("Data Validation", form.Text);
            foreach (var caption in new[] { "Open", "Save data", "Exit", "Meta rules", "User rules", "Rule definitions" })
            {
                Assert.NotNull(TestData.Item(form, caption));
            }
            // Before a file is open, the jobs that need data are disabled, while the rule editor
            // is available at once.
            Assert.False(TestData.Item(form, "Save").Enabled);
            Assert.False(TestData.Item(form, "Validate format").Enabled);
            Assert.False(TestData.Item(form, "Reload data").Enabled);
            Assert.True(TestData.Item(form, "Rule definitions").Enabled);
            var texts = TestData.All(form).Select(control => control.Text).ToList();
            Assert.Contains("Data structure", texts);
            Assert.Contains("Data", texts);
            var tabs = TestData.All(form).OfType<TabControl>().Single();
            Assert.Equal(new[] { "Schema errors", "Validation errors" }, tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
            // The log lands under the test folder because TestData points the log root there.
            Assert.True(File.Exists(Path.Combine(data.Folder, "Data Validation", "DataValidationLog.txt")));
        }

        [Fact]
        public void OpenShowsTextTreeAndSchemaErrorsAndEnablesTheJobs()
        {
            var form = OpenSample();
            Assert.Contains("<Code>XX</Code>", Text(form).Text);
            var root = TestData.Field<TreeView>(form, "trvDataStructure").Nodes[0];
            Assert.Equal("Task", root.Text);
            // The sample's Task root has five child nodes, and the first of them starts with a
            // Guid node.
            Assert.Equal(5, root.Nodes.Count);
            Assert.Equal("Guid", root.Nodes[0].Nodes[0].Text);
            var error = Grid(form, "ugvSchemaErrorList").Rows.Cast<DataRow>().Single();
            Assert.Equal(25, error["Line"]);
            Assert.True(TestData.Item(form, "Save").Enabled);
            Assert.True(TestData.Item(form, "Save data").Enabled);
            Assert.True(TestData.Item(form, "User rules").Enabled);
        }

        [Fact]
        public void OpeningAFileOfNoKnownStandardSkipsTheSchemaCheck()
        {
            var file = Path.Combine(data.Folder, "Other.xml");
            File.WriteAllText(file, "<Other>\n  <Item>1</Item>\n</Other>\n");
            var form = Start();
            TestData.AnswerFileDialog(file);
            TestData.Click(form, "Open");
            Assert.Equal("Other", TestData.Field<TreeView>(form, "trvDataStructure").Nodes[0].Text);
            // For a file that matches no known standard, no schema grid is bound, yet format
            // validation is still enabled.
            Assert.Null(Grid(form, "ugvSchemaErrorList"));
            Assert.True(TestData.Item(form, "Validate format").Enabled);
        }

        [Fact]
        public void SelectingATreeNodeSelectsItsLine()
        {
            var form = OpenSample();
            var tree = TestData.Field<TreeView>(form, "trvDataStructure");
            var node = tree.Nodes[0].Nodes[1];
            tree.SelectedNode = node;
            var text = Text(form);
            // Picks the text line from the node's on-screen position. Bounds.Y / 16 treats each
            // tree row as 16 pixels high, and the result is shifted by one line; e.g. Y 16 gives
            // row 1 and Lines[2].
            Assert.Equal(text.Lines[node.Bounds.Y / 16 + 1], text.SelectedText);
            Assert.NotEmpty(text.SelectedText);
        }

        [Fact]
        public void SelectingASchemaErrorSelectsItsLine()
        {
            var form = OpenSample();
            TestData.Field<UltraGrid>(form, "ugvSchemaErrorList").Rows[0].Selected = true;
            // The single schema error points at the decimal-comma length, and selecting its row
            // highlights that whole line.
            Assert.Equal("    <Length>7,5</Length>", Text(form).SelectedText);
        }

        [Fact]
        public void ReplicateChecksTheEditedText()
        {
            var form = OpenSample();
            // Replacing the comma with a point removes the only schema error, which shows
            // Replicate rechecks the edited text rather than the file.
            Text(form).Text = Text(form).Text.Replace("7,5", "7.5");
            TestData.Click(form, "Replicate");
            Assert.Equal("No schema errors.", Grid(form, "ugvSchemaErrorList").Rows.Cast<DataRow>().Single()["Data"]);
        }

        [Fact]
        public void SaveDataWritesTheEditedTextOverTheOpenedFile()
        {
            // The sample gets a non-ASCII name first, so the save is checked for keeping those
            // characters as well as the edit.
            File.WriteAllText(data.Sample, File.ReadAllText(data.Sample).Replace("Pipe 2", "Rohr ü"));
            var form = OpenSample();
            Text(form).Text = Text(form).Text.Replace("7,5", "7.5");
            TestData.Click(form, "Save data");
            Assert.Contains("<Length>7.5</Length>", File.ReadAllText(data.Sample));
            Assert.Contains("Rohr ü", File.ReadAllText(data.Sample));
        }

        [Fact]
        public void SaveWritesTheTextToTheChosenFile()
        {
            File.WriteAllText(data.Sample, File.ReadAllText(data.Sample).Replace("Pipe 1", "Rohr ü"));
            var form = OpenSample();
            Text(form).Text = Text(form).Text.Replace("Pipe 2", "Pipe 22");
            var file = Path.Combine(data.Folder, "Saved.xml");
            TestData.AnswerFileDialog(file);
            TestData.Click(form, "Save");
            Assert.Contains("Pipe 22", File.ReadAllText(file));
            Assert.Contains("Rohr ü", File.ReadAllText(file));
            // Save writes to the file chosen in the dialog and leaves the opened file unchanged.
            Assert.DoesNotContain("Pipe 22", File.ReadAllText(data.Sample));
        }

        [Fact]
        public void ValidateFormatListsTheBadCode()
        {
            var form = OpenSample();
            TestData.Click(form, "Validate format");
            Assert.Equal(new[] { "C0000001 Feature/Code 'XX' 3f2504e0-4f89-41d3-9a0c-0305e82c3302" }, Errors(form));
        }

        [Fact]
        public void MetaRulesAddMissingAttributesToTheFormatErrors()
        {
            var rules = new DataSet();
            rules.ReadXml(data.Folder + "/Rules.xml");
            // Pointing the second table condition at an attribute the sample lacks makes the meta
            // rules add a second error after the format error.
            rules.Tables["TableConditions"].Rows[1]["tableAttribute"] = "Diameter";
            rules.WriteXml(data.Folder + "/Rules.xml", XmlWriteMode.WriteSchema);
            var form = OpenSample();
            TestData.Click(form, "Validate format");
            TestData.Click(form, "Meta rules");
            var errors = Errors(form);
            Assert.Equal(2, errors.Length);
            Assert.StartsWith("R1200001 Feature/Diameter 'Diameter' ", errors[1]);
        }

        [Fact]
        public void UserRulesListTheEmptyAndTheRepeatedName()
        {
            var form = OpenSample();
            TestData.Click(form, "User rules");
            Assert.Equal(new[]
            {
                "R1100001 Feature/Name '' 3f2504e0-4f89-41d3-9a0c-0305e82c3303",
                "R1300001 Feature/Name 'Pipe 1' 3f2504e0-4f89-41d3-9a0c-0305e82c3305",
            }, Errors(form));
        }

        [Fact]
        public void ExcelAndPdfExportsAreWrittenToTheDocumentsFolder()
        {
            // The exports go to the user's Personal folder, not the test folder, so the folder
            // cleanup does not remove them.
            var documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var form = OpenSample();
            TestData.Click(form, "Validate format");
            TestData.Field<ToolStripMenuItem>(form, "excelToolStripMenuItem").PerformClick();
            TestData.Field<ToolStripMenuItem>(form, "pDFToolStripMenuItem1").PerformClick();
            using (var stream = File.OpenRead(Path.Combine(documents, "Schema.xls")))
            {
                var sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                Assert.Equal("Message", sheet.GetRow(0).GetCell(0).StringCellValue);
                // Row 0 holds the headers; row 1, column 2 carries the schema error's line number,
                // 25.
                Assert.Equal("25", sheet.GetRow(1).GetCell(2).ToString());
            }
            var pdf = File.ReadAllText(Path.Combine(documents, "Structure.pdf"));
            Assert.StartsWith("%PDF", pdf);
            // A MediaBox of 595.28 by 841.89 points is the A4 page size.
            Assert.Contains("/MediaBox[0 0 595.28 841.89]", pdf);
        }

        [Fact]
        public void RuleDefinitionsOpensTheRuleEditor()
        {
            var form = Start();
            TestData.Click(form, "Rule definitions");
            // The editor opens as exactly one RuleDefinition window, even with no file loaded.
            Assert.Single(Application.OpenForms.OfType<RuleDefinition>());
        }

        [Fact]
        public void ExitSavesTheLayoutDeletesTheTempFilesAndClosesAndTheLayoutIsRestored()
        {
            var form = OpenSample();
            // The tab index set here is what the last check expects a new window to restore from
            // the saved config.
            TestData.All(form).OfType<TabControl>().Single().SelectedIndex = 0;
            // Opening a file leaves working files in Temp, and Exit must clear them.
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(data.Folder, "Temp")));
            TestData.Click(form, "Exit");
            Assert.True(form.IsDisposed);
            Assert.True(File.Exists(Path.Combine(data.Folder, "DataValidatorConfig.xml")));
            Assert.Empty(Directory.GetFiles(Path.Combine(data.Folder, "Temp")));
            // A fresh window reads the layout config that Exit wrote.
            Assert.Equal(0, TestData.All(Start()).OfType<TabControl>().Single().SelectedIndex);
        }
    }
}
