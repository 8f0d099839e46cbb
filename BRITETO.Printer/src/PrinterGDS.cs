namespace BRITETO.Printer
{
    /// <summary>
    /// The printer's device settings, made with the printer they belong to.
    /// </summary>
    public class PrinterGDS
    {
        private BasePrinter printer;

        public PrinterGDS( BasePrinter printer )
        {
            this.printer = printer;
        }
    }
}
