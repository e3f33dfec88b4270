/*
 * Shows the main form after sending both unhandled-exception events to one handler, which displays
 * the exception's message, stack trace and type in an error box and then exits the application.
 */
using System;
using System.Windows.Forms;

namespace SV120Configurator
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both handlers are attached before Application.Run so that errors raised on the UI
            // thread and on other threads reach the same dialog.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            ShowUnhandledExceptionDialog((Exception)e.ExceptionObject);
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            ShowUnhandledExceptionDialog(e.Exception);
        }

        private static void ShowUnhandledExceptionDialog(Exception ex)
        {
            MessageBox.Show
            (
                ex.Message + "\n" + ex.StackTrace,
                ex.GetType().ToString(),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error
            );

            // Exits once the dialog closes, whichever of the two events reported the error.
            Application.Exit();
        }
    }
}
