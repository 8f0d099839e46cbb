/*
 * Gives subclasses a small dialog tied to one parameter number. The combo box shows that
 * parameter's value as read from the printer, and Save sends the trimmed combo text back with the
 * matching write command. Subclasses fill the combo's choices and must set M_Printer before the
 * form loads, because Load reads the value at once.
 */
using System.Windows.Forms;
using BRITETO.Printer;

namespace BRITETO.Printer.Settings
{
    /// <summary>
    /// A dialog that reads one of the printer's parameters when it opens and on Read, and writes
    /// the value shown on Save.
    /// </summary>
    public class FormParaSet : Form
    {
        protected BasePrinter M_Printer = null;
        protected ComboBox cboValue = new ComboBox();
        protected Button btnRead = new Button();
        protected Button btnSave = new Button();
        private int paraKey;

        public FormParaSet( string title, string valueName, int paraKey )
        {
            this.paraKey = paraKey;
            this.Text = title;
            this.ClientSize = new System.Drawing.Size( 340, 100 );
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            Label labValue = new Label();
            labValue.Text = valueName;
            labValue.SetBounds( 12, 18, 110, 20 );
            cboValue.SetBounds( 125, 15, 200, 21 );
            btnRead.Text = "Read";
            btnRead.SetBounds( 125, 55, 95, 30 );
            btnRead.Click += ( sender, e ) => ReadValue();
            btnSave.Text = "Save";
            btnSave.SetBounds( 230, 55, 95, 30 );
            // SetDeviceAnyInfo encodes the text with the printer's code page and sends it after
            // the command, followed by a 00 byte.
            btnSave.Click += ( sender, e ) => M_Printer.SetDeviceAnyInfo( cboValue.Text.Trim(), Command.ESC_WRITE_PARA( this.paraKey ) );
            this.Controls.AddRange( new Control[] { labValue, cboValue, btnRead, btnSave } );
            this.Load += ( sender, e ) => ReadValue();
        }

        private void ReadValue()
        {
            // Replaces the combo text with whatever the printer answers, so an empty reply clears
            // the box.
            cboValue.Text = M_Printer.GetPrinterAnyInfo( Command.ESC_READ_PARA( paraKey ) );
        }
    }
}
