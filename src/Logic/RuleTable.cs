namespace TORLATIX.ValvaRia.DataValidator.Logic
{
    using System;
    using System.Data;

    /// <summary>
    /// Builds the conditions grid of the rule editor from the rules file.
    /// </summary>
    public class RuleTable
    {
        /// <summary>
        /// Returns one row per attribute condition of the rule whose node text is
        /// "&lt;ruleId&gt;: &lt;description&gt;", and sets <paramref name="task"/> from the rule's task flag.
        /// The ruleId column holds the rule's ruleSetId and defaults to it, 0 for a rule that is not
        /// in the file yet.
        /// </summary>
        public DataTable CreateTableWithRuleValues(string ruleName, Model.Task task, DataSet rules)
        {
            string ruleId = ruleName.Split(':')[0].Trim();
            int ruleSetId = 0;
            task.Executable = false;
            foreach (DataRow ruleSet in rules.Tables["RuleSet"].Select("ruleId = '" + ruleId.Replace("'", "''") + "'"))
            {
                ruleSetId = (int)ruleSet["ruleSetId"];
                task.Executable = ruleSet["task"] is bool && (bool)ruleSet["task"];
            }

            DataTable ruleTable = new DataTable("RuleValues");
            ruleTable.Columns.Add("ruleId", typeof(int)).DefaultValue = ruleSetId;
            foreach (var name in new[] { "tableName", "tableAttribute", "operation", "value", "errormessage" })
            {
                ruleTable.Columns.Add(name);
            }
            ruleTable.Columns.Add("ruleItemId", typeof(int));
            ruleTable.Columns.Add("tableAttributeId", typeof(int));

            foreach (DataRow item in rules.Tables["RuleItem"].Select("ruleSetId = " + ruleSetId))
            {
                foreach (DataRow attribute in rules.Tables["TableConditions"].Select("ruleItemId = " + item["ruleItemId"]))
                {
                    foreach (DataRow condition in rules.Tables["AttributeConditions"].Select("tableAttributeId = " + attribute["tableAttributeId"]))
                    {
                        ruleTable.Rows.Add(ruleSetId, item["tableName"], attribute["tableAttribute"], condition["operation"],
                            condition["value"], condition["errormessage"], item["ruleItemId"], attribute["tableAttributeId"]);
                    }
                }
            }

            return ruleTable;
        }
    }
}
