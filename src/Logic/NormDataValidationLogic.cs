namespace DataValidator.Logic
{
    using System.Data;
    using global::DataValidator.Model;

    /// <summary>
    /// "Meta rules": checks that the tables and attributes the rules name are in the data.
    /// </summary>
    public class NormDataValidationLogic
    {
        /// <summary>
        /// For every rule, each rule item's table must be a table of the data and each of its
        /// table conditions' attributes a column of that table.
        /// </summary>
        public DataTable NormDataRulesToDo(DataSet source, DataTable errors, DataSet rules)
        {
            foreach (DataRow ruleSet in rules.Tables["RuleSet"].Rows)
            {
                string ruleId = ruleSet["ruleId"].ToString();
                foreach (DataRow item in rules.Tables["RuleItem"].Select("ruleSetId = " + ruleSet["ruleSetId"]))
                {
                    string tableName = item["tableName"].ToString();
                    DataTable table = source == null ? null : source.Tables[tableName];
                    if (table == null)
                    {
                        ErrorList.AddStructureError(errors, ruleId, tableName, tableName, string.Format("Table {0} is not in the data.", tableName), null);
                        continue;
                    }

                    foreach (DataRow attribute in rules.Tables["TableConditions"].Select("ruleItemId = " + item["ruleItemId"]))
                    {
                        string column = attribute["tableAttribute"].ToString();
                        if (!table.Columns.Contains(column))
                        {
                            ErrorList.AddStructureError(errors, ruleId, tableName + "/" + column, column, string.Format("Attribute {0} is not in table {1}.", column, tableName), null);
                        }
                    }
                }
            }

            return errors;
        }
    }
}
