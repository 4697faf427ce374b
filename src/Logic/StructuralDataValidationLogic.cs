namespace DataValidator.Logic
{
    using System.Data;
    using System.Linq;
    using global::DataValidator.Model;
    using TORLATIX.ValvaRia.DataExchange.Model;

    /// <summary>
    /// "Validate format": checks the data against the control codes of the rules file.
    /// </summary>
    public class StructuralDataValidationLogic
    {
        private readonly ConfigInfo m_configInfo;

        public StructuralDataValidationLogic(ConfigInfo configInfo)
        {
            m_configInfo = configInfo;
        }

        /// <summary>
        /// For each control code rule (path "Table/Column", codes comma-separated) every non-empty
        /// value of that column must be one of the codes. A null code set checks nothing.
        /// </summary>
        public DataTable StructureDataRulesToDo(DataSet source, DataTable errors, DataSet rules, DataSet opCodeSet)
        {
            if (opCodeSet == null)
            {
                return errors;
            }

            foreach (DataRow rule in opCodeSet.Tables["rules"].Rows)
            {
                string path = rule["path"].ToString();
                string[] parts = path.Split('/');
                DataTable table = parts.Length == 2 ? source.Tables[parts[0]] : null;
                if (table == null || !table.Columns.Contains(parts[1]))
                {
                    continue;
                }

                var codes = rule["codes"].ToString().Split(',').Select(code => code.Trim()).ToList();
                foreach (DataRow row in table.Rows)
                {
                    string value = row[parts[1]].ToString();
                    if (value.Length > 0 && !codes.Contains(value))
                    {
                        ErrorList.AddStructureError(errors, rule["rule"].ToString(), path, value, rule["description"].ToString(), row);
                    }
                }
            }

            return errors;
        }
    }
}
