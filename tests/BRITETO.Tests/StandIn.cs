using System.IO;
using BRITETO.Printer;
using PrinterStub;

[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

namespace BRITETO.Tests
{
    /// <summary>
    /// Starts the stand-in printer on a free port of 127.0.0.1 with its own print file.
    /// </summary>
    public class StandIn
    {
        public readonly StandInPrinter Device;
        public readonly string PrintFile = Path.GetTempFileName();

        public StandIn( int port = 0 )
        {
            Device = new StandInPrinter( port, PrintFile );
            Device.Start();
        }

        public BasePrinter Printer( string model = "D31", bool isESC = true, string codePage = "GB18030" )
        {
            BasePrinter printer = new BasePrinter( "127.0.0.1", Device.Port, model, isESC, codePage );
            printer.ReadTimeout = 300;
            return printer;
        }

        /// <summary>
        /// The print file once the stand-in has had time to write it.
        /// </summary>
        public byte[] Printed()
        {
            System.Threading.Thread.Sleep( 300 );
            return File.ReadAllBytes( PrintFile );
        }
    }
}
