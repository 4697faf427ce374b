/*
 * Drives the main validator window end to end against the sample PostgreSQL project, in the way
 * the host program starts it. Each test builds the form with a project name, shows it and pumps
 * messages once, then reads its private controls through the TestData helpers. xUnit makes a new
 * instance of this class for every test and disposes it afterwards, so each test gets its own
 * TestData. Tests that change the shared database put the value back in a finally block.
 */
namespace DataValidator.UI.Tests
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using Npgsql;
    using TORLATIX.ValvaRia.DataValidator.UI.Forms;
    using Xunit;

    /// <summary>
    /// The main window started with a project name, as the host program starts it, against the
    /// sample project in PostgreSQL (stubs/db).
    /// </summary>
    public class DatabaseModeTests : IDisposable
    {
        /// <summary>
        /// Points at the same sample database the form reads. Only SetCode uses it, to change data
        /// underneath the running form.
        /// </summary>
        private const string SampleDatabase = "Host=127.0.0.1;Database=dv_sample;Username=dv;Password=dv";

        private readonly TestData data = new TestData();

        public void Dispose()
        {
            data.Dispose();
        }

        /// <summary>
        /// The assertions made right after Start rely on the form having read and validated the
        /// project by the time Show and one DoEvents pass return.
        /// </summary>
        private static DataValidatorUI Start(string project)
        {
            var form = new DataValidatorUI(project);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Formats each grid row as "Type 'Value' ErrorID", for example "C0000001 'XX' 3f25…3302".
        /// The cast requires the grid to be bound to a DataTable, so the unreachable-database test
        /// checks for a null DataSource directly instead of calling this.
        /// </summary>
        private static string[] Errors(Form form)
        {
            var table = (DataTable)TestData.Field<UltraGrid>(form, "ugvStructureValidator").DataSource;
            return table.Rows.Cast<DataRow>().Select(row => row["Type"] + " '" + row["Value"] + "' " + row["ErrorID"]).ToArray();
        }

        /// <summary>
        /// Changes the Code of the row named 'Pipe 4'. Because tests run one at a time, the restore
        /// in the reload test's finally block keeps other tests seeing the original data.
        /// </summary>
        private static void SetCode(string code)
        {
            using (var connection = new NpgsqlConnection(SampleDatabase))
            using (var command = new NpgsqlCommand("UPDATE \"Feature\" SET \"Code\" = @code WHERE \"Name\" = 'Pipe 4'", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("code", code);
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void StartReadsTheProjectAndRunsAllRules()
        {
            var form = Start("SampleProject");
            Assert.Equal("Start data validation of project SampleProject.", TestData.Field<RichTextBox>(form, "rtbData").Text);
            // Assert.Equal compares the arrays element by element, so both the order of the grid
            // rows and their count matter.
            Assert.Equal(new[]
            {
                "C0000001 'XX' 3f2504e0-4f89-41d3-9a0c-0305e82c3302",
                "R1100001 '' 3f2504e0-4f89-41d3-9a0c-0305e82c3303",
                "R1300001 'Pipe 1' 3f2504e0-4f89-41d3-9a0c-0305e82c3305",
            }, Errors(form));
            // The reload command is expected to be usable once the project has loaded.
            Assert.True(TestData.Item(form, "Reload data").Enabled);
        }

        [Fact]
        public void ReloadReadsTheDataAgainAndValidatesIt()
        {
            var form = Start("SampleProject");
            try
            {
                SetCode("YY");
                TestData.Click(form, "Reload data");
                // Only two rows are expected after the reload, so the grid must be replaced rather
                // than appended to.
                Assert.Equal(new[]
                {
                    "C0000001 'XX' 3f2504e0-4f89-41d3-9a0c-0305e82c3302",
                    "C0000001 'YY' 3f2504e0-4f89-41d3-9a0c-0305e82c3304",
                }, Errors(form));
            }
            finally
            {
                SetCode("SW");
            }
        }

        [Fact]
        public void SelectingAValidationErrorSendsSelectCellWithItsGuid()
        {
            var form = Start("SampleProject");
            // SpreadMessage writes "Message {name} ({args})" through Trace.WriteLine, so a
            // captured trace shows which message was sent and with which values.
            var trace = new StringWriter();
            var listener = new TextWriterTraceListener(trace);
            Trace.Listeners.Add(listener);
            try
            {
                // Row 1 is the R1100001 finding, whose GUID ends in 3303, the same GUID checked
                // below.
                TestData.Field<UltraGrid>(form, "ugvStructureValidator").Rows[1].Selected = true;
                listener.Flush();
            }
            finally
            {
                // The listener is removed even on failure so that it does not collect trace output
                // from later tests.
                Trace.Listeners.Remove(listener);
            }
            Assert.Contains("SelectCell", trace.ToString());
            Assert.Contains("3f2504e0-4f89-41d3-9a0c-0305e82c3303", trace.ToString());
        }

        [Fact]
        public void ParameterValuesAreSetAndReadBackAsXml()
        {
            var form = Start("SampleProject");
            // Contains rather than equality is used, so formatting differences in the XML that is
            // read back do not fail the test.
            form.ParameterValues = "<ArrayOfRMParameterEntry><RMParameterEntry><Name>Project</Name><Value>P0001</Value></RMParameterEntry></ArrayOfRMParameterEntry>";
            Assert.Contains("<Name>Project</Name>", form.ParameterValues);
            Assert.Contains("<Value>P0001</Value>", form.ParameterValues);
        }

        [Fact]
        public void AnUnreachableDatabaseLeavesOnlyTheStartNotice()
        {
            var config = Path.Combine(data.Folder, "DataValidator.config");
            // The port is rewritten before Start so the form reads the broken config when it
            // opens. If the text "port=\"5432\"" is not found, nothing changes and the null-grid
            // assertion fails.
            File.WriteAllText(config, File.ReadAllText(config).Replace("port=\"5432\"", "port=\"1\""));
            var form = Start("SampleProject");
            Assert.Null(TestData.Field<UltraGrid>(form, "ugvStructureValidator").DataSource);
            Assert.Equal("Start data validation of project SampleProject.", TestData.Field<RichTextBox>(form, "rtbData").Text);
        }
    }
}
