using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.DirectoryServices;
using Dordetra.ExchangeWebServices;

namespace RalteTec
{
    /// <summary>
    /// Holds the log levels shared by the log classes. The numbers are the same as the numeric
    /// levels the callers pass: 1 for errors and 3 for information.
    /// </summary>
    public class LogClass
    {
        public enum LogLevel
        {
            Error = 1,
            Normal = 3
        }
    }

    /// <summary>
    /// Writes log lines to the file given to SetLogPath. A line is written only when its level is
    /// at or below the level given to the constructor. The last error is static, so it is shared
    /// by every instance and is kept even when no log object exists.
    /// </summary>
    public class SellazaLogClass : LogClass
    {
        public const int LOG_ERROR = 1;
        public const int LOG_INFO = 3;

        protected int mMaxLogLevel;
        protected string mLogPath;
        protected object mLock = new object();

        protected static string mLastErrorShort;
        protected static string mLastErrorLong;

        public SellazaLogClass(int maxLogLevel)
        {
            mMaxLogLevel = maxLogLevel;
        }

        /// <summary>
        /// Lines are appended to this file; it is created on the first line written.
        /// </summary>
        public void SetLogPath(string sLogPath)
        {
            mLogPath = sLogPath;
        }

        public void SellazaLog(LogClass.LogLevel level, string text)
        {
            SellazaLog((int)level, text);
        }

        /// <summary>
        /// Each line starts with the time and the level. Without a path, or above the constructor
        /// level, nothing is written.
        /// </summary>
        public void SellazaLog(int level, string text)
        {
            if ((level <= mMaxLogLevel) && (mLogPath != null) && (mLogPath.Length > 0))
            {
                string lineStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + text + Environment.NewLine;
                // A log file that cannot be written must not break the call being logged, so the
                // line is then dropped.
                try
                {
                    lock (mLock)
                    {
                        File.AppendAllText(mLogPath, lineStr);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Logs the message with the exception's message and, when it is not 0, the field id,
        /// followed by the exception's type and stack trace.
        /// </summary>
        public void SellazaLogError(int level, string text, Exception ex, int fieldId)
        {
            string msgStr = text + ex.Message;
            if (fieldId != 0)
            {
                msgStr = msgStr + " (fieldId: " + DordetraCodes.GetCodeStr(fieldId) + ")";
            }
            SellazaLog(level, msgStr);
            SellazaLog(level, ex.GetType().ToString() + Environment.NewLine + ex.StackTrace);
        }

        /// <summary>
        /// Writes the label and then the XML of each object given; null objects are skipped. The
        /// XML lines are written at information level.
        /// </summary>
        public void LogXmlMessage(string label, object request, object response, object item)
        {
            SellazaLog(LOG_INFO, label + ":");
            if (request != null)
            {
                SellazaLog(LOG_INFO, "Request:" + Environment.NewLine + ToXmlStr(request));
            }
            if (response != null)
            {
                SellazaLog(LOG_INFO, "Response:" + Environment.NewLine + ToXmlStr(response));
            }
            if (item != null)
            {
                SellazaLog(LOG_INFO, "Item:" + Environment.NewLine + ToXmlStr(item));
            }
        }

        /// <summary>
        /// With bSummaryOnly only the item type, subject and id are logged; otherwise the whole
        /// item is written as XML.
        /// </summary>
        public void DumpItem(string label, ItemType item, bool bSummaryOnly)
        {
            if (item == null)
            {
                SellazaLog(LOG_INFO, label + ": null item");
            }
            else if (bSummaryOnly)
            {
                SellazaLog(LOG_INFO, label + ": " + item.GetType().Name + " Subject: " + item.Subject + " Id: " + ((item.ItemId != null) ? item.ItemId.Id : ""));
            }
            else
            {
                SellazaLog(LOG_INFO, label + ":" + Environment.NewLine + ToXmlStr(item));
            }
        }

        /// <summary>
        /// Logs the search filter and, for each result, its path and the loaded properties.
        /// </summary>
        public void LogDumpSearch(string label, DirectorySearcher searcher, SearchResultCollection results)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(label + ": filter " + searcher.Filter);
            if (results != null)
            {
                sb.Append(", " + results.Count + " results");
                foreach (SearchResult result in results)
                {
                    sb.Append(Environment.NewLine + "  " + result.Path);
                    foreach (string propName in result.Properties.PropertyNames)
                    {
                        foreach (object value in result.Properties[propName])
                        {
                            sb.Append(Environment.NewLine + "    " + propName + ": " + value);
                        }
                    }
                }
            }
            SellazaLog(LOG_INFO, sb.ToString());
        }

        public static void SetLastError(string shortText, string longText)
        {
            mLastErrorShort = shortText;
            mLastErrorLong = longText;
        }

        /// <summary>
        /// Hands over the last recorded error and clears it. Returns 1 when there was an error and
        /// 0 when none was recorded since the last call; the strings are then empty.
        /// </summary>
        public static int GetLastErrorStr(out string sShortDescription, out string sLongDescription)
        {
            int retI = 0;
            sShortDescription = "";
            sLongDescription = "";
            if ((mLastErrorShort != null) || (mLastErrorLong != null))
            {
                retI = 1;
                sShortDescription = mLastErrorShort ?? "";
                sLongDescription = mLastErrorLong ?? "";
                mLastErrorShort = null;
                mLastErrorLong = null;
            }
            return retI;
        }

        protected static string ToXmlStr(object obj)
        {
            string retStr;
            try
            {
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                StringWriter writer = new StringWriter();
                serializer.Serialize(writer, obj);
                retStr = writer.ToString();
            }
            catch (Exception ex)
            {
                retStr = "(no XML for " + obj.GetType().Name + ": " + ex.Message + ")";
            }
            return retStr;
        }
    }
}
