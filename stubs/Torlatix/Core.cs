// A small replacement of the maker's library TORLATIX.Core: translation lookup, the error log
// writer and XML (de)serialization helpers, as far as DataValidator.UI calls them.
namespace TORLATIX.Core
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml.Serialization;

    /// <summary>
    /// Text lookup. No translation tables ship, so every key yields its fallback text.
    /// </summary>
    public static class Translation
    {
        public static string Txt(string module, string key, string fallback)
        {
            return fallback;
        }
    }

    /// <summary>
    /// Writes a plain text log. All writes are serialized, since the form logs from tasks.
    /// </summary>
    public class ErrorLogger
    {
        private readonly object m_lock = new object();
        private StreamWriter m_writer;

        public bool OpenWriter(string file, bool append)
        {
            try
            {
                // Callers build paths with backslashes; make them real folders on Unix.
                file = Path.GetFullPath(file.Replace('\\', Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                lock (m_lock)
                {
                    if (m_writer != null)
                        m_writer.Dispose();
                    m_writer = new StreamWriter(file, append, Encoding.UTF8);
                }
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ErrorLogger: cannot open " + file + ": " + ex.Message);
                return false;
            }
        }

        public void WriteContentInfo()
        {
            Write(string.Format("==== Log started {0:yyyy-MM-dd HH:mm:ss} on {1} by {2} ====",
                DateTime.Now, Environment.MachineName, Environment.UserName));
        }

        public void WriteProgramInfo(string program)
        {
            if (program == null)
            {
                Assembly entry = Assembly.GetEntryAssembly();
                program = entry == null ? AppDomain.CurrentDomain.FriendlyName : entry.GetName().Name + " " + entry.GetName().Version;
            }
            Write(string.Format("Program: {0}; OS: {1}; CLR: {2}", program, Environment.OSVersion, Environment.Version));
        }

        public void WriteProcessInfo(string ns, string module, string version, string text, string extra)
        {
            Write(string.Format("{0} [{1}] {2} {3}: {4} {5}", Stamp(), ns, module, version, text, extra).TrimEnd());
        }

        public void WriteError(string text)
        {
            Trace.WriteLine("ERROR " + text);
            Write(Stamp() + " ERROR " + text);
        }

        public void WriteError(string text, Exception ex)
        {
            WriteError(text + ": " + ex.Message);
        }

        public void Flush()
        {
            lock (m_lock)
            {
                if (m_writer != null)
                    m_writer.Flush();
            }
        }

        private static string Stamp()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void Write(string line)
        {
            lock (m_lock)
            {
                if (m_writer != null)
                {
                    m_writer.WriteLine(line);
                    m_writer.Flush();
                }
            }
        }
    }

    /// <summary>
    /// Converts objects to and from XML text with the XmlSerializer.
    /// </summary>
    public static class XmlTools
    {
        public static string ToXml(object value)
        {
            if (value == null)
                return string.Empty;
            using (var writer = new StringWriter())
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        public static T ToObject<T>(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return default(T);
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
