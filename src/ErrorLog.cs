/*
 * Records unhandled exceptions to a log file that the user turns on by editing the file.
 * Constructing an ErrorLog hooks the AppDomain's UnhandledException event. If the file is missing,
 * the constructor creates it with a Japanese explanatory header whose first line is "//SaveLog;".
 * On each unhandled exception, SaveLog reads that first line and appends an entry only when the
 * line begins with "SaveLog;", so logging stays off until the user deletes the leading slashes.
 * File errors in both the setup and the write are swallowed.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace IntroTunes
{
    class ErrorLog
    {
        /// <summary>
        /// Resolved on every access, so it follows the current value of
        /// StaticParameters.DirectoryToSaveLog.
        /// </summary>
        string LogFileFullPath
        {
            get { return Path.Combine(StaticParameters.DirectoryToSaveLog, LogFileName); }
        }
        string LogFileName = "ErrorLog.log";
        string asmName;

        public ErrorLog()
        {
            //CLRからの未ハンドル
            System.AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // Cached once here and written as the header line of every entry.
            asmName = Assembly.GetExecutingAssembly().FullName;

            //ログファイルがあるかを確認。なければ作る
            if (!File.Exists(LogFileFullPath))
            {
                AssemblyTitleAttribute asmTitle = (AssemblyTitleAttribute)
                    Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute));
                // The header starts with the commented-out marker, so a freshly created file
                // leaves logging disabled.
                string log = "//SaveLog;" +
                    Environment.NewLine +
                    "万が一、エラーによりアプリケーション " +
                    asmTitle.Title +
                    " が異常終了してしまったとき、あらかじめ設定することにより、このファイルにそのエラーのログを記録することができます。" +
                    Environment.NewLine +
                    "この機能を利用したい場合は、このファイルの先頭の\"//SaveLog;\"の\"//\"を消してください。" +
                    Environment.NewLine + 
                    Environment.NewLine + 
                    "このファイルが\"SaveLog;\"で始まっていればログが記録されます。" +
                    Environment.NewLine +
                    Environment.NewLine +
                    "ログがある程度いっぱいになった場合はこのファイルを削除するなどしてください。" +
                    Environment.NewLine +
                    Environment.NewLine +
                    "※このファイルを削除・名前変更等した場合、次回のアプリケーション起動時にこのファイルが再作成されます。" +
                    Environment.NewLine +
                    Environment.NewLine ;
                // The directory is created first because AppendAllText does not create missing
                // folders. Any failure leaves the application running without a log file.
                try
                {
                    StaticParameters.CreateLocalSettingDirectory();
                    File.AppendAllText(LogFileFullPath, log, System.Text.Encoding.UTF8);
                }
                catch
                {
                }
            }
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; the as cast then yields null, and SaveLog
            // returns without writing.
            SaveLog(e.ExceptionObject as Exception, "UnhandledException");
        }

        
        void SaveLog(Exception ex, String errorData)
        {
            if (ex == null) { return; }
            // The UTC offset is written as sign plus hhmm, e.g. a +09:00 zone gives "+0900" and a
            // -05:00 zone "-0500". Hours and Minutes are negative for negative offsets, so their
            // absolute values are printed after the sign.
            string errorString = "--------------------" +
                Environment.NewLine + 
                asmName +
                Environment.NewLine +
                System.DateTime.Now.ToString() +
                " " +
                (System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now) < TimeSpan.Zero ? "-" : "+") +
                string.Format("{0:D2}", Math.Abs(System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).Hours)) +
                string.Format("{0:D2}", Math.Abs(System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).Minutes)) +
                Environment.NewLine +
                errorData +
                Environment.NewLine +
                "[message]" +
                Environment.NewLine +
                ex.Message +
                Environment.NewLine +
                "[source]" +
                Environment.NewLine +
                ex.Source +
                Environment.NewLine +
                "[stacktrace]" +
                Environment.NewLine +
                ex.StackTrace +
                Environment.NewLine +
                Environment.NewLine;

            // Stays empty when the file is missing or unreadable. ReadLine returns null for an
            // empty file, and that null is mapped back to empty below so StartsWith always gets a
            // string.
            string firstLine = "";
            try
            {
                if (File.Exists(LogFileFullPath))
                {
                    using (StreamReader Rdr =
                        new StreamReader(LogFileFullPath, System.Text.Encoding.UTF8))
                    {
                        try
                        {
                            firstLine = Rdr.ReadLine();
                        }
                        catch { }
                    }
                }
            }
            catch { }

            if (firstLine == null)
            {
                firstLine = "";
            }

            // The check ignores case (a null culture means the current culture), so "savelog;"
            // also enables logging, while a first line still starting with "//" does not match.
            if (firstLine.StartsWith("SaveLog;", true, null))
            {
                try
                {
                    File.AppendAllText(LogFileFullPath, errorString, System.Text.Encoding.UTF8);
                }
                catch { }
            }
        }

    }
}
