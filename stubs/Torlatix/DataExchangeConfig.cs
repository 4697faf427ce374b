// Part of a small replacement of the maker's library TORLATIX.ValvaRia.DataExchange: loading of
// the data exchange config file (TORLATIX.ValvaRia.DataExchange.config).
namespace TORLATIX.ValvaRia.DataExchange.config
{
    using System;
    using System.IO;
    using System.Xml;
    using TORLATIX.ValvaRia.Database;
    using TORLATIX.ValvaRia.DataExchange.Model;

    public class LoadConfigFile
    {
        /// <summary>
        /// Reads Path.Combine(ConfigPath, ConfigFile): temp folder, file standards and system
        /// database. Relative paths in it are relative to ConfigPath.
        /// </summary>
        public void LoadFromDataExchangeConfigFile(ConfigInfo cInfo)
        {
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Path.Combine(cInfo.ConfigPath, cInfo.ConfigFile));
            XmlElement root = doc.DocumentElement;

            XmlNode temp = root.SelectSingleNode("TempFolder");
            cInfo.TempFolder = Path.GetFullPath(Path.Combine(cInfo.ConfigPath, temp == null ? "Temp" : temp.InnerText.Trim()));

            cInfo.FileStandards.Clear();
            foreach (XmlElement standard in root.SelectNodes("FileStandards/FileStandard"))
            {
                cInfo.FileStandards.Add(new FileStandardInfo
                {
                    Root = standard.GetAttribute("root"),
                    Schema = standard.GetAttribute("schema"),
                    Type = standard.GetAttribute("type")
                });
            }

            XmlElement db = root["SystemDatabase"];
            if (db != null)
            {
                int port;
                cInfo.SystemDatabase = new DbConnectionProperties
                {
                    WcuserDbType = TypeConverter.SetDbType(db.GetAttribute("type")),
                    WcuserServer = db.GetAttribute("server"),
                    WcuserPort = int.TryParse(db.GetAttribute("port"), out port) ? port : 5432,
                    WcuserDatabase = db.GetAttribute("database"),
                    WcuserUsername = db.GetAttribute("username"),
                    WcuserPassword = db.GetAttribute("password"),
                    WcuserAutentication = TypeConverter.GetAuthenticationType(db.GetAttribute("authentication"))
                };
            }
        }
    }

    public class LoadApplicationValues
    {
        /// <summary>
        /// Takes the system database connection into cInfo (from the config file, if not there
        /// yet) and makes it the default connection of dbProperties.
        /// </summary>
        public void LoadApplicationSettings(ConfigInfo cInfo, DbConnectionProperties dbProperties)
        {
            if (cInfo.SystemDatabase == null)
                new LoadConfigFile().LoadFromDataExchangeConfigFile(cInfo);
            DbConnectionProperties system = cInfo.SystemDatabase;
            if (system == null)
                throw new InvalidOperationException("The config file names no SystemDatabase.");

            dbProperties.WcuserDatabase = system.WcuserDatabase;
            dbProperties.WcuserServer = system.WcuserServer;
            dbProperties.WcuserPort = system.WcuserPort;
            dbProperties.WcuserUsername = system.WcuserUsername;
            dbProperties.WcuserPassword = system.WcuserPassword;
            dbProperties.WcuserDbType = system.WcuserDbType;
            dbProperties.WcuserAutentication = system.WcuserAutentication;
            dbProperties.SystemDatabase = system;
        }
    }
}
