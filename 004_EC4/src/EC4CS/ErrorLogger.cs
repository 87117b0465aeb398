/*
 * Writes unhandled exceptions to a per-run text file under the temp directory. The static
 * constructor builds and creates the log folder once, and both handlers append to it. Every step
 * swallows its own exceptions, so logging cannot throw out of a crash handler.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Threading;

namespace EC4CS
{
    public static class ErrorLogger
    {
        private static readonly string m_AppName;
        private static readonly string m_ErrorLogPath;

        static ErrorLogger()
        {
            // If a step throws, later fields keep their default of null; concatenation then treats
            // a null folder as empty, so the file name alone is used.
            try
            {
                m_AppName = Process.GetCurrentProcess().MainModule.FileName;
                m_AppName = Path.GetFileNameWithoutExtension( m_AppName );
                m_AppName = m_AppName.Replace(
                    " <"   ,
                    ""
                );

                // For an executable named Foo this gives the temp path followed by
                // Errors\Foo_Errors\.
                m_ErrorLogPath = Path.GetTempPath() + "Errors\\" + m_AppName + "_Errors\\";

                Directory.CreateDirectory( m_ErrorLogPath );
            }
            catch
            {
            }
        }

        public static void CurrentDispatcher_UnhandledException( object sender, DispatcherUnhandledExceptionEventArgs e )
        {
            try
            {
                string str = e.Exception + Environment.NewLine;

                // The name comes from the process start time rather than the current time, so
                // every error in one run goes to the same file.
                File.AppendAllText(

                    m_ErrorLogPath +
                    Process.GetCurrentProcess().StartTime.ToString(
                        "yyyy_MM_dd_HH_mm_ss_fff"
                    ) +
                    ".txt",

                    str
                );
            }
            catch
            {
            }
        }

        /// <summary>
        /// ExceptionObject is typed as object, and concatenating it with a string uses its ToString
        /// text.
        /// </summary>
        public static void CurrentDomain_UnhandledException( object sender, UnhandledExceptionEventArgs e )
        {
            try
            {
                string str = e.ExceptionObject + Environment.NewLine;

                File.AppendAllText(

                    m_ErrorLogPath +
                    Process.GetCurrentProcess().StartTime.ToString(
                        "yyyy_MM_dd_HH_mm_ss_fff"                            ) +
                    ".txt",
                    str );
            }
            catch
            {
            }
        }
    }
}
