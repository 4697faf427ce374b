// Part of a small replacement of the maker's library TORLATIX.ValvaRia.DataExchange: temp file
// handling, file standard lookup, schema validation and transformation into a DataSet
// (TORLATIX.ValvaRia.DataExchange.BLL).
namespace TORLATIX.ValvaRia.DataExchange.BLL
{
    using System;
    using System.Data;
    using System.IO;
    using System.Xml;
    using System.Xml.Schema;
    using TORLATIX.Core;
    using TORLATIX.ValvaRia.DataExchange.Model;

    /// <summary>
    /// Copies and creates files in the temp folder (ConfigInfo.TempFolder).
    /// </summary>
    public class ReadWrite
    {
        private readonly ErrorLogger m_errorLogger;
        private readonly string m_tempFolder;

        public ReadWrite(ConfigInfo cInfo, ErrorLogger errorLogger)
        {
            m_errorLogger = errorLogger;
            m_tempFolder = cInfo.TempFolder;
            Directory.CreateDirectory(m_tempFolder);
        }

        /// <summary>
        /// Copies file into the temp folder and returns the copy's path. The copy keeps the
        /// file's name if keepName is set, else gets a new unique name with the extension.
        /// </summary>
        public string Load(string file, string extension, bool keepName)
        {
            string copy = keepName ? Path.Combine(m_tempFolder, Path.GetFileName(file)) : NewName(extension);
            File.Copy(file, copy, true);
            return copy;
        }

        /// <summary>
        /// Copies file under its own name into the temp folder (e.g. a schema).
        /// </summary>
        public string Load(string file)
        {
            return Load(file, Path.GetExtension(file), true);
        }

        public string CreateTemporaryFile(string extension)
        {
            string file = NewName(extension);
            File.Create(file).Dispose();
            return file;
        }

        /// <summary>
        /// Deletes every file in the temp folder; a file in use is logged and left.
        /// </summary>
        public void DeleteTemporaryFiles(ConfigInfo cInfo)
        {
            if (!Directory.Exists(cInfo.TempFolder))
                return;
            foreach (string file in Directory.GetFiles(cInfo.TempFolder))
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    m_errorLogger?.WriteError("Cannot delete temp file " + file, ex);
                }
            }
        }

        private string NewName(string extension)
        {
            return Path.Combine(m_tempFolder, Guid.NewGuid().ToString("N") + (string.IsNullOrEmpty(extension) ? ".tmp" : extension));
        }
    }

    public class AdditionalInformation
    {
        /// <summary>
        /// Sets SchemaFilename and SchemaType from the config's file standard whose root is
        /// fileName.FileStandard; an unknown standard leaves SchemaFilename empty.
        /// </summary>
        public void GetFileInformation(FileName fileName, ConfigInfo cInfo, ErrorLogger errorLogger)
        {
            fileName.SchemaFilename = string.Empty;
            foreach (FileStandardInfo standard in cInfo.FileStandards)
            {
                if (standard.Root == fileName.FileStandard)
                {
                    fileName.SchemaFilename = Path.GetFullPath(Path.Combine(cInfo.ConfigPath, standard.Schema));
                    fileName.SchemaType = standard.Type;
                    return;
                }
            }
            errorLogger?.WriteError("Unknown file standard '" + fileName.FileStandard + "'.");
        }
    }

    public class Validation
    {
        /// <summary>
        /// Validates the temp data file against the schema (the temp copy if there is one) and
        /// puts a new error table into message. Warnings are reported if reportWarnings is set.
        /// </summary>
        public void Compare(FileName fileName, ValidateMessage message, bool reportWarnings)
        {
            DataTable errors = ValidateMessage.CreateTable();
            string schema = string.IsNullOrEmpty(fileName.TmpSchemaFilename) ? fileName.SchemaFilename : fileName.TmpSchemaFilename;
            try
            {
                if (!File.Exists(schema))
                    throw new FileNotFoundException("Schema file not found: " + schema, schema);

                var settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                if (reportWarnings)
                    settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
                settings.Schemas.Add(null, schema);
                settings.ValidationEventHandler += (sender, e) =>
                {
                    var reader = sender as XmlReader;
                    string data = reader == null ? null : reader.NodeType == XmlNodeType.Text ? reader.Value : reader.Name;
                    errors.Rows.Add(e.Message, e.Severity.ToString(), e.Exception.LineNumber, e.Exception.LinePosition, data);
                };
                using (XmlReader reader = XmlReader.Create(fileName.TmpDataFilename, settings))
                {
                    while (reader.Read())
                    {
                    }
                }
            }
            catch (XmlException ex)
            {
                errors.Rows.Add(ex.Message, XmlSeverityType.Error.ToString(), ex.LineNumber, ex.LinePosition, ex.SourceUri);
            }
            catch (XmlSchemaException ex)
            {
                errors.Rows.Add(ex.Message, XmlSeverityType.Error.ToString(), ex.LineNumber, ex.LinePosition, schema);
            }
            catch (IOException ex)
            {
                var missing = ex as FileNotFoundException;
                errors.Rows.Add(ex.Message, XmlSeverityType.Error.ToString(), 0, 0, missing == null ? null : missing.FileName);
            }
            message.DtValidationErrors = errors;
        }
    }

    public class Transformation
    {
        /// <summary>
        /// The data file already is XML, so the transformation needs nothing of the config.
        /// </summary>
        public Transformation(ConfigInfo cInfo)
        {
        }

        /// <summary>
        /// Reads the temp data file into fileName.ExportDataSet.
        /// </summary>
        public void StartTransformation(FileName fileName, ErrorLogger errorLogger)
        {
            try
            {
                var dataSet = new DataSet();
                dataSet.ReadXml(fileName.TmpDataFilename);
                fileName.ExportDataSet = dataSet;
            }
            catch (Exception ex)
            {
                errorLogger?.WriteError("Transformation of " + fileName.TmpDataFilename + " failed", ex);
            }
        }
    }
}
