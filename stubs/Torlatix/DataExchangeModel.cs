// A small replacement of the maker's library TORLATIX.ValvaRia.DataExchange: its node kinds and
// its model classes (TORLATIX.ValvaRia.DataExchange.Model).
namespace TORLATIX.ValvaRia.DataExchange
{
    /// <summary>
    /// Kinds of nodes in a rule tree.
    /// </summary>
    public enum NodeType
    {
        Root,
        Category,
        Rule
    }
}

namespace TORLATIX.ValvaRia.DataExchange.Model
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using TORLATIX.ValvaRia.Database;

    /// <summary>
    /// Where the data exchange config lives and what was loaded from it.
    /// </summary>
    public class ConfigInfo
    {
        public string ConfigPath { get; set; }

        public string ConfigFile { get; set; }

        public bool DatabaseValidation { get; set; }

        /// <summary>Full path of the folder for temporary copies.</summary>
        public string TempFolder { get; set; }

        public List<FileStandardInfo> FileStandards { get; set; } = new List<FileStandardInfo>();

        /// <summary>Connection to the system database holding the project registry.</summary>
        public DbConnectionProperties SystemDatabase { get; set; }
    }

    /// <summary>
    /// One file standard: a data file's root element, its schema file and schema type.
    /// </summary>
    public class FileStandardInfo
    {
        public string Root { get; set; }

        public string Schema { get; set; }

        public string Type { get; set; }
    }

    /// <summary>
    /// The files and data of the current validation.
    /// </summary>
    public class FileName
    {
        public string DatabaseName { get; set; }

        public string CurrentProject { get; set; }

        public DataTable ExistingDatabases { get; set; }

        public Version ValvaRiaVersion { get; set; }

        public string DataFilename { get; set; }

        public string OpenFilename { get; set; }

        public string ImportFileExtension { get; set; }

        public List<string> OriginalImportFileList { get; set; } = new List<string>();

        public string TmpDataFilename { get; set; } = string.Empty;

        public string TmpOriginDataFile { get; set; }

        public DataSet ExportDataSet { get; set; }

        /// <summary>Root element name of the data file.</summary>
        public string FileStandard { get; set; }

        public string SchemaFilename { get; set; } = string.Empty;

        public string TmpSchemaFilename { get; set; }

        public string SchemaType { get; set; }
    }

    /// <summary>
    /// Connection values of a database.
    /// </summary>
    public class DbConnectionProperties
    {
        public string WcuserKey { get; set; }

        public string WcuserDatabase { get; set; }

        public string WcuserServer { get; set; }

        public int WcuserPort { get; set; } = 5432;

        public string WcuserUsername { get; set; }

        public string WcuserPassword { get; set; }

        public DatabaseType WcuserDbType { get; set; }

        public AuthenticationType WcuserAutentication { get; set; }

        public string MetaDatabase { get; set; }

        /// <summary>Connection to the system database that registers this project.</summary>
        public DbConnectionProperties SystemDatabase { get; set; }
    }

    /// <summary>
    /// Result of a schema validation.
    /// </summary>
    public class ValidateMessage
    {
        public DataTable DtValidationErrors { get; set; } = CreateTable();

        public static DataTable CreateTable()
        {
            var table = new DataTable("ValidationErrors");
            table.Columns.Add("Message", typeof(string));
            table.Columns.Add("Type", typeof(string));
            table.Columns.Add("Line", typeof(int));
            table.Columns.Add("Position", typeof(int));
            table.Columns.Add("Data", typeof(string));
            return table;
        }
    }
}
