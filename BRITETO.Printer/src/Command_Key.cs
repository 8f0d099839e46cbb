namespace BRITETO.Printer
{
    /// <summary>
    /// The printer's key commands, made with the printer they are sent to.
    /// </summary>
    public class Command_Key
    {
        private BasePrinter printer;

        public Command_Key( BasePrinter printer )
        {
            this.printer = printer;
        }
    }
}
