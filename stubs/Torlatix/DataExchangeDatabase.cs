// Part of a small replacement of the maker's library TORLATIX.ValvaRia.DataExchange: the project
// registry and reading project data from PostgreSQL (TORLATIX.ValvaRia.DataExchange.Database).
namespace TORLATIX.ValvaRia.DataExchange.Database
{
    using System;
    using System.Data;
    using Npgsql;
    using TORLATIX.Core;
    using TORLATIX.ValvaRia.Database;
    using TORLATIX.ValvaRia.DataExchange.BLL;
    using TORLATIX.ValvaRia.DataExchange.Model;

    internal static class Connection
    {
        /// <summary>
        /// Name of the project registry table in the system database.
        /// </summary>
        public const string RegistryTable = "ProjectRegistry";

        public static NpgsqlConnection Open(DbConnectionProperties properties, string database)
        {
            if (properties == null)
                throw new InvalidOperationException("No database connection is configured.");
            if (properties.WcuserDbType != DatabaseType.PostgreSQL)
                throw new NotSupportedException("Database type " + properties.WcuserDbType + " is not supported.");
            var builder = new NpgsqlConnectionStringBuilder
            {
                Host = properties.WcuserServer,
                Port = properties.WcuserPort,
                Database = database,
                Username = properties.WcuserUsername,
                Password = properties.WcuserPassword,
                IntegratedSecurity = properties.WcuserAutentication == AuthenticationType.Windows
            };
            var connection = new NpgsqlConnection(builder.ConnectionString);
            connection.Open();
            return connection;
        }

        public static string Quote(string identifier)
        {
            return "\"" + identifier.Replace("\"", "\"\"") + "\"";
        }
    }

    public class CreateDatabase
    {
        private static readonly string[] s_registryColumns =
        {
            "ProjectKey", "Type", "WcuserKey", "WcuserDatabase", "WcuserDbType", "WcuserServer",
            "WcuserUsername", "WcuserPassword", "WcuserAutentication"
        };

        /// <summary>
        /// Fills fileName.ExistingDatabases from the project registry of the system database. On
        /// failure the table stays empty and the error is logged.
        /// </summary>
        public void ReadAllProjectDatabase(ConfigInfo cInfo, FileName fileName, ErrorLogger errorLogger)
        {
            var table = new DataTable(Connection.RegistryTable);
            foreach (string column in s_registryColumns)
                table.Columns.Add(column, typeof(string));
            fileName.ExistingDatabases = table;
            try
            {
                DbConnectionProperties system = cInfo.SystemDatabase;
                using (NpgsqlConnection connection = Connection.Open(system, system == null ? null : system.WcuserDatabase))
                using (var command = new NpgsqlCommand("SELECT " + string.Join(", ", Array.ConvertAll(s_registryColumns, Connection.Quote)) +
                    " FROM " + Connection.Quote(Connection.RegistryTable) + " ORDER BY \"ProjectKey\"", connection))
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }
            }
            catch (Exception ex)
            {
                errorLogger?.WriteError("Reading the project registry failed", ex);
            }
        }

        /// <summary>
        /// Sets properties.MetaDatabase to the meta database registered for projectKey.
        /// </summary>
        public void GetMetaDatabaseName(string projectKey, DbConnectionProperties properties, ErrorLogger errorLogger)
        {
            try
            {
                DbConnectionProperties system = properties.SystemDatabase;
                using (NpgsqlConnection connection = Connection.Open(system, system == null ? null : system.WcuserDatabase))
                using (var command = new NpgsqlCommand("SELECT \"MetaDatabase\" FROM " + Connection.Quote(Connection.RegistryTable) +
                    " WHERE \"ProjectKey\" = @key", connection))
                {
                    command.Parameters.AddWithValue("key", projectKey ?? string.Empty);
                    properties.MetaDatabase = Convert.ToString(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                errorLogger?.WriteError("Reading the meta database name of " + projectKey + " failed", ex);
            }
        }
    }

    public class ReadDataFromDatabase
    {
        /// <summary>
        /// Reads every table of schema public of the project database into
        /// fileName.ExportDataSet and writes it as XML to a new temp file (TmpDataFilename). If
        /// nothing can be read, the error is logged and TmpDataFilename is left as it is.
        /// </summary>
        public void ReadForValidation(FileName fileName, ConfigInfo cInfo, DbConnectionProperties properties, ErrorLogger errorLogger)
        {
            try
            {
                var dataSet = new DataSet();
                using (NpgsqlConnection connection = Connection.Open(properties, properties.WcuserDatabase))
                {
                    dataSet.DataSetName = properties.WcuserDatabase;
                    var tables = new DataTable();
                    using (var command = new NpgsqlCommand("SELECT table_name::text FROM information_schema.tables" +
                        " WHERE table_schema = @schema AND table_type = 'BASE TABLE' ORDER BY table_name", connection))
                    {
                        command.Parameters.AddWithValue("schema", "public");
                        using (NpgsqlDataReader reader = command.ExecuteReader())
                            tables.Load(reader);
                    }
                    foreach (DataRow row in tables.Rows)
                    {
                        string name = (string)row[0];
                        using (var adapter = new NpgsqlDataAdapter("SELECT * FROM public." + Connection.Quote(name), connection))
                            adapter.Fill(dataSet, name);
                    }
                }
                if (dataSet.Tables.Count == 0)
                {
                    errorLogger?.WriteError("Project database " + properties.WcuserDatabase + " has no tables.");
                    return;
                }

                string file = new ReadWrite(cInfo, errorLogger).CreateTemporaryFile(".xml");
                dataSet.WriteXml(file, XmlWriteMode.IgnoreSchema);
                fileName.ExportDataSet = dataSet;
                fileName.TmpDataFilename = file;
            }
            catch (Exception ex)
            {
                errorLogger?.WriteError("Reading project database " + properties.WcuserDatabase + " failed", ex);
            }
        }
    }
}
