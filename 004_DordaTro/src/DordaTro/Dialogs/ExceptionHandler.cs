/*
 * Both unhandled-exception events end in HandleException, which shows the exception's message as
 * the main text and its full text as the details, in an error box owned by the active form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DordaTro.Common;
using DordaTro.Dialogs.InfoBoxDialogs;

namespace DordaTro.Dialogs
{
    /// <summary>Shows errors that no one caught (the program hooks both handlers) in an error box.</summary>
    public static class ExceptionHandler
    {
        public static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            HandleException(e.Exception);
        }

        public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception. The cast then gives null, and nothing is
            // shown.
            HandleException(e.ExceptionObject as Exception);
        }

        public static void HandleException(Exception exception)
        {
            if (exception != null)
                InfoBox.Show(Form.ActiveForm, Parameters.ApplicationName, exception.Message, exception.ToString(), InfoBoxIcon.Error);
        }
    }
}
