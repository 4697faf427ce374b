namespace DataValidator.Logic
{
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using global::DataValidator.Model;

    /// <summary>
    /// "User rules": runs the executable rules of the rules file over the data.
    /// </summary>
    public class UserDefinedValidationLogic
    {
        /// <summary>
        /// For every rule whose task is true, over the rows of its tables: category 1
        /// (completeness) needs a value, category 3 (uniqueness) no repeated value, and every
        /// attribute condition with an operation must hold. The category is the rule id's
        /// character at index 2.
        /// </summary>
        public DataTable UserValidation(DataSet source, DataTable errors, DataSet rules)
        {
            // Only rule sets whose task is true run; a false or null task skips the whole set.
            foreach (DataRow ruleSet in rules.Tables["RuleSet"].Select("task = true"))
            {
                string ruleId = ruleSet["ruleId"].ToString();
                // A rule id shorter than three characters gets a blank category, so only its
                // attribute conditions are checked.
                char category = ruleId.Length > 2 ? ruleId[2] : ' ';
                // The id goes into the filter unquoted, so it must be numeric for the expression
                // to parse.
                foreach (DataRow item in rules.Tables["RuleItem"].Select("ruleSetId = " + ruleSet["ruleSetId"]))
                {
                    string tableName = item["tableName"].ToString();
                    // A table missing from the data, or no data at all, skips the item without an
                    // error.
                    DataTable table = source == null ? null : source.Tables[tableName];
                    if (table == null)
                    {
                        continue;
                    }

                    foreach (DataRow attribute in rules.Tables["TableConditions"].Select("ruleItemId = " + item["ruleItemId"]))
                    {
                        string column = attribute["tableAttribute"].ToString();
                        if (!table.Columns.Contains(column))
                        {
                            continue;
                        }

                        string path = tableName + "/" + column;
                        DataRow[] conditions = rules.Tables["AttributeConditions"].Select("tableAttributeId = " + attribute["tableAttributeId"]);
                        // Completeness and uniqueness errors take the first condition's message,
                        // or the rule set's description when there are no conditions.
                        string message = conditions.Length > 0 ? conditions[0]["errormessage"].ToString() : ruleSet["description"].ToString();
                        // Per column: the first occurrence passes and each later repeat is
                        // reported, so "a", "b", "a" gives one error, on the third row. Empty
                        // values never count.
                        var values = new HashSet<string>();
                        foreach (DataRow row in table.Rows)
                        {
                            // DBNull gives an empty string, so a null cell counts as missing.
                            string value = row[column].ToString();
                            if ((category == '1' && value.Length == 0) || (category == '3' && value.Length > 0 && !values.Add(value)))
                            {
                                ErrorList.AddStructureError(errors, ruleId, path, value, message, row);
                            }

                            foreach (DataRow condition in conditions)
                            {
                                string operation = condition["operation"].ToString();
                                // Conditions run on every row whatever the category; an empty
                                // operation skips the condition.
                                if (operation.Length > 0 && !Holds(value, operation, condition["value"].ToString()))
                                {
                                    ErrorList.AddStructureError(errors, ruleId, path, value, condition["errormessage"].ToString(), row);
                                }
                            }
                        }
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Compares numbers as numbers, anything else as text.
        /// </summary>
        private static bool Holds(string value, string operation, string expected)
        {
            double left, right;
            // Numeric only when both parse as invariant numbers: "10" > "9", but "10a" < "9" by
            // ordinal text, and "1,5" stays text.
            int compare = double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out left)
                && double.TryParse(expected, NumberStyles.Float, CultureInfo.InvariantCulture, out right)
                ? left.CompareTo(right)
                : string.CompareOrdinal(value, expected);
            switch (operation)
            {
                case "=":
                    return compare == 0;
                case "<>":
                    return compare != 0;
                case "<":
                    return compare < 0;
                case ">":
                    return compare > 0;
                case "<=":
                    return compare <= 0;
                case ">=":
                    return compare >= 0;
                // An unknown operation always holds, so it never reports an error.
                default:
                    return true;
            }
        }
    }
}
