/*
 * Appends tab-separated log lines to a text file whose parent folder the constructor creates up
 * front, so later writes need not check it.
 */
using System;
using System.IO;
using ImprovedSetup.Core.CommonTypes.Logger;

namespace ImprovedSetup.Core.Logger.WindowsLogger
{
    public class FileLogger : BaseLogger
    {
        private string m_filePath;

        public FileLogger(string filePath)
        {
            m_filePath = filePath;
            InitialiseLogger();
        }

        private void InitialiseLogger()
        {
            try
            {
                if (!Directory.Exists(Directory.GetParent(m_filePath).FullName))
                {
                    Directory.CreateDirectory(Directory.GetParent(m_filePath).FullName);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override void LogInner(
            object sender,
            string message,
            LogLevelType type)
        {
            // The file is reopened in append mode for every entry and closed at once, so each line
            // is flushed before LogInner returns.
            using (StreamWriter fileWriter = new StreamWriter(m_filePath, true))
            {
                // The sender must not be null, because its runtime type name is written; the level
                // is written as its enum name.
                fileWriter.WriteLine(DateTime.Now.ToString() + "\t" + sender.GetType().ToString() + "\t" + type.ToString() + "\t" + message);
            }
        }
    }
}
