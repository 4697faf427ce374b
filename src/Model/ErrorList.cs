namespace DataValidator.Model
{
    using System;
    using System.Data;

    /// <summary>
    /// Creates the error tables shown in the "Schema errors" and "Validation errors" grids.
    /// </summary>
    public class ErrorList
    {
        /// <summary>
        /// Creates the table of schema errors.
        /// </summary>
        public DataTable CreateErrorList()
        {
            DataTable errors = new DataTable("Errors");
            errors.Columns.Add("Message");
            errors.Columns.Add("Type");
            errors.Columns.Add("Line", typeof(int));
            errors.Columns.Add("Position", typeof(int));
            errors.Columns.Add("Data");
            return errors;
        }

        /// <summary>
        /// Creates the table of format, meta and user rule errors.
        /// </summary>
        public DataTable CreateStructureErrorList()
        {
            DataTable errors = new DataTable("Errors");
            foreach (var name in new[] { "Type", "Path", "Value", "Data", "ErrorID" })
            {
                errors.Columns.Add(name);
            }
            return errors;
        }

        /// <summary>
        /// Adds one structure error. The error id is the checked row's Guid where its table has a
        /// Guid column, else a new Guid.
        /// </summary>
        internal static void AddStructureError(DataTable errors, string type, string path, object value, string data, DataRow row)
        {
            object errorId = row != null && row.Table.Columns.Contains("Guid") ? row["Guid"] : null;
            errors.Rows.Add(type, path, Convert.ToString(value), data, Convert.ToString(errorId ?? Guid.NewGuid()));
        }
    }
}
