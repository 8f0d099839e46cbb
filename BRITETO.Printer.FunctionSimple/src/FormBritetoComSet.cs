using BRITETO.Printer;

namespace BRITETO.Printer.Settings
{
    /// <summary>
    /// The printer's serial port settings: reads its baud rate and sets another one.
    /// </summary>
    public class FormBritetoComSet : FormParaSet
    {
        public FormBritetoComSet()
            : base( "Printer serial port", "Baud rate:", Command.PARA_BAUDRATE )
        {
            cboValue.Items.AddRange( new object[] { "9600", "19200", "38400", "57600", "115200" } );
        }

        public void SetPrinter( BasePrinter tmpfPrint )
        {
            this.M_Printer = tmpfPrint;
        }
    }
}
