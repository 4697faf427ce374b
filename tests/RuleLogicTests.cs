/*
 * Checks the validation logic classes directly, without any window. Rules reads the shipped
 * Rules.xml from the build output, and Source builds a one-table Task data set with one Feature
 * row per given length. Each test passes these, with a fresh structure error table, to one logic
 * class and reads Type, Path, Value and ErrorID from the returned rows. Rules are edited only in
 * memory to switch a rule on or redirect a condition, and these tests never write the file back.
 */
namespace DataValidator.UI.Tests
{
    using System.Data;
    using System.IO;
    using System.Linq;
    using global::DataValidator.Logic;
    using global::DataValidator.Model;
    using TORLATIX.ValvaRia.DataExchange.Model;
    using TORLATIX.ValvaRia.DataValidator.Logic;
    using Xunit;

    /// <summary>
    /// The rules the validation jobs rest on: operations, categories, missing tables and
    /// attributes, control codes, and the rule editor's condition table.
    /// </summary>
    public class RuleLogicTests
    {
        private static DataSet Rules()
        {
            var rules = new DataSet();
            // Reads from the build output rather than a TestData copy, since only the in-memory
            // DataSet is changed.
            rules.ReadXml(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", "Rules.xml"));
            return rules;
        }

        private static DataSet Source(params object[] lengths)
        {
            var source = new DataSet("Task");
            var feature = source.Tables.Add("Feature");
            feature.Columns.Add("Guid");
            feature.Columns.Add("Name");
            feature.Columns.Add("Code");
            feature.Columns.Add("Length");
            for (int i = 0; i < lengths.Length; i++)
            {
                // Row i gets a guid ending in i, the name "Pipe i" and the code SW; e.g.
                // Source("1") gives one row whose guid ends in 0 and whose Length is "1".
                feature.Rows.Add("00000000-0000-0000-0000-00000000000" + i, "Pipe " + i, "SW", lengths[i]);
            }
            return source;
        }

        private static DataTable Errors()
        {
            // A fresh error table on each call, so no two runs share errors.
            return new ErrorList().CreateStructureErrorList();
        }

        /// <summary>
        /// The condition reads as the row's Length, then the operation, then the expected value;
        /// e.g. "&lt;" with 9 against 10 holds because 9 &lt; 10. When a side is not a number, the
        /// values are compared as text, so "10" &lt; "9x" holds because '1' sorts before '9'.
        /// </summary>
        [Theory]
        [InlineData("=", "10", "9", false)]
        [InlineData("<>", "10", "10", false)]
        [InlineData("<", "9", "10", true)]
        [InlineData(">", "10", "9", true)]
        [InlineData("<=", "10", "10", true)]
        [InlineData(">=", "9", "10", false)]
        [InlineData(">", "b", "a", true)]
        [InlineData("<", "10", "9x", true)]
        public void AttributeConditionsCompareNumbersAsNumbersElseAsText(string operation, string value, string expected, bool holds)
        {
            var rules = Rules();
            var plausibility = rules.Tables["RuleSet"].Select("ruleId = 'R1200001'")[0];
            // The rule is not executable in the shipped file, so it must be switched on for its
            // condition to run.
            plausibility["task"] = true;
            var condition = rules.Tables["AttributeConditions"].Select("errormessage = 'Length must be greater than 0.'")[0];
            condition["operation"] = operation;
            condition["value"] = expected;

            var errors = new UserDefinedValidationLogic().UserValidation(Source(value), Errors(), rules);

            var found = errors.Rows.Cast<DataRow>().Where(row => (string)row["Type"] == "R1200001").ToList();
            // A failing condition gives exactly one error row, carrying the row's path, raw value
            // and guid.
            Assert.Equal(holds ? 0 : 1, found.Count);
            if (!holds)
            {
                Assert.Equal("Feature/Length", found[0]["Path"]);
                Assert.Equal(value, found[0]["Value"]);
                Assert.Equal("00000000-0000-0000-0000-000000000000", found[0]["ErrorID"]);
            }
        }

        [Fact]
        public void UserRulesRunOnlyExecutableRulesAndSkipMissingTables()
        {
            var rules = Rules();
            var source = Source("-1");
            var errors = new UserDefinedValidationLogic().UserValidation(source, Errors(), rules);
            // Length -1 breaks the positive-length rule, yet no error appears because that rule is
            // not executable; the name rules pass because the one name is filled and unique.
            Assert.Empty(errors.Rows);

            // After the rename, the rules' Feature table is missing, and user rules skip it
            // without reporting an error.
            source.Tables["Feature"].TableName = "Pipe";
            errors = new UserDefinedValidationLogic().UserValidation(source, Errors(), rules);
            Assert.Empty(errors.Rows);
        }

        [Fact]
        public void MetaRulesNameMissingTablesAndAttributes()
        {
            var rules = Rules();
            // The second condition now names Diameter, which Source lacks, so exactly one R1200001
            // error results.
            rules.Tables["TableConditions"].Rows[1]["tableAttribute"] = "Diameter";
            var errors = new NormDataValidationLogic().NormDataRulesToDo(Source("1"), Errors(), rules);
            var error = Assert.Single(errors.Rows.Cast<DataRow>());
            Assert.Equal("R1200001", error["Type"]);
            Assert.Equal("Feature/Diameter", error["Path"]);
            Assert.Contains("Diameter", (string)error["Data"]);

            var noTable = Source("1");
            noTable.Tables["Feature"].TableName = "Pipe";
            errors = new NormDataValidationLogic().NormDataRulesToDo(noTable, Errors(), rules);
            // With no Feature table, the three errors all carry the table path Feature rather than
            // an attribute path.
            Assert.Equal(3, errors.Rows.Count);
            Assert.All(errors.Rows.Cast<DataRow>(), row => Assert.Equal("Feature", row["Path"]));
        }

        [Fact]
        public void ControlCodesCheckNonEmptyValuesAndNothingWithoutCodes()
        {
            var codes = new DataSet();
            var table = codes.Tables.Add("rules");
            foreach (var name in new[] { "rule", "description", "path", "codes" })
            {
                table.Columns.Add(name);
            }
            // A single code rule: Feature/Code must be SW or RW, given as a comma-and-space list.
            table.Rows.Add("C1", "Code of the feature", "Feature/Code", "SW, RW");
            var source = Source("1", "2", "3");
            source.Tables["Feature"].Rows[1]["Code"] = "RW";
            source.Tables["Feature"].Rows[2]["Code"] = "";
            var logic = new StructuralDataValidationLogic(new ConfigInfo());

            // SW and RW pass and the empty code is skipped, so no errors result; with null codes
            // nothing is checked at all.
            Assert.Empty(logic.StructureDataRulesToDo(source, Errors(), Rules(), codes).Rows);
            Assert.Empty(logic.StructureDataRulesToDo(source, Errors(), Rules(), null).Rows);

            source.Tables["Feature"].Rows[0]["Code"] = "MW";
            // MW is not in the list, so exactly one error names rule C1 and the bad value.
            var error = Assert.Single(logic.StructureDataRulesToDo(source, Errors(), Rules(), codes).Rows.Cast<DataRow>());
            Assert.Equal("C1", error["Type"]);
            Assert.Equal("MW", error["Value"]);
        }

        [Fact]
        public void RuleTableGivesTheRuleConditionsAndDefaultsNewRowsToItsRuleSet()
        {
            var task = new TORLATIX.ValvaRia.DataValidator.Model.Task();
            // Takes a node's "id: name" text and sets the passed Task's Executable from the rule's
            // execute flag.
            var table = new RuleTable().CreateTableWithRuleValues("R1300001: Feature name is unique", task, Rules());
            Assert.True(task.Executable);
            Assert.Equal(new[] { "ruleId", "tableName", "tableAttribute", "operation", "value", "errormessage", "ruleItemId", "tableAttributeId" },
                table.Columns.Cast<DataColumn>().Select(column => column.ColumnName));
            var row = Assert.Single(table.Rows.Cast<DataRow>());
            Assert.Equal("Name", row["tableAttribute"]);
            // New rows default ruleId to the rule set's key, here 3 for R1300001; for an id not in
            // the file, the default is 0.
            Assert.Equal(3, table.NewRow()["ruleId"]);

            table = new RuleTable().CreateTableWithRuleValues("R1100009: R99", task, Rules());
            Assert.False(task.Executable);
            Assert.Empty(table.Rows);
            Assert.Equal(0, table.NewRow()["ruleId"]);
        }
    }
}
