/*
 * Appends timestamped entries to one log file per day, named by the date in yyyyMMdd form inside a
 * log folder under the application's base directory. Both CreateLog overloads build the same path
 * and create the folder when it is absent. The exception overload hands the formatting to
 * WriteLogInfo, while the string overload writes the text itself.
 */
using System;
using System.IO;
using System.Text;

namespace DcrWpf.tools;

public class WriteLog
{
    public static void CreateLog(Exception ex)
    {
        var text = AppDomain.CurrentDomain.BaseDirectory + "\\log";
        if (!Directory.Exists(text)) Directory.CreateDirectory(text);
        text = text + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".log";
        WriteLogInfo(ex, text);
    }

    public static void CreateLog(string info)
    {
        var text = AppDomain.CurrentDomain.BaseDirectory + "\\log";
        if (!Directory.Exists(text)) Directory.CreateDirectory(text);
        text = text + "\\" + DateTime.Now.ToString("yyyyMMdd") + ".log";
        // Opening in append mode adds to an existing day file instead of replacing it, and the
        // using declaration closes the file when the method returns.
        using var streamWriter = new StreamWriter(text, true, Encoding.Default);
        streamWriter.WriteLine("*****************************************【" + DateTime.Now.ToLongTimeString() +
                               "】*****************************************");
        streamWriter.WriteLine(info);
    }

    private static void WriteLogInfo(Exception ex, string path)
    {
        using var streamWriter = new StreamWriter(path, true, Encoding.Default);
        streamWriter.WriteLine("*****************************************【" + DateTime.Now.ToLongTimeString() +
                               "】*****************************************");
        // A null exception still produces a header and a marker line instead of throwing.
        if (ex != null)
        {
            streamWriter.WriteLine("【ErrorType】" + ex.GetType());
            streamWriter.WriteLine("【TargetSite】" + ex.TargetSite);
            streamWriter.WriteLine("【Message】" + ex.Message);
            streamWriter.WriteLine("【Source】" + ex.Source);
            streamWriter.WriteLine("【StackTrace】" + ex.StackTrace);
        }
        else
        {
            streamWriter.WriteLine("Exception is NULL");
        }

        // A blank line separates this entry from the next one appended to the same file.
        streamWriter.WriteLine();
    }
}
