/*
 * Shows an exception to the user as an error message box owned by the given form and titled with
 * that form's caption.
 */
using System;
using System.Windows.Forms;

namespace BRITETO.Printer.FunctionSimple
{
    public static class CurrentProvider
    {
        public static class ExceptionHandler
        {
            /// <summary>
            /// Shows the error to the user.
            /// </summary>
            public static void ProcessException( Form owner, Exception exception )
            {
                // Only the exception's Message is shown, not inner exceptions or the stack.
                MessageBox.Show( owner, exception.Message, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
    }
}
