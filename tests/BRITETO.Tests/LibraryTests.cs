/*
 * Tests library parts that need no form: the HS_B OEM profile's flags, the Bluetooth function
 * check, raw sending and status reading through BasePrinter, writing and reading the printer name
 * in both ESC and TSPL command sets, and the command log that records sends only while debugging
 * is on.
 */
using System.IO;
using System.Text;
using BRITETO.Printer;
using Common;
using Xunit;

namespace BRITETO.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void OemProfileHS_B_EndsWithItsOwnFlagsOverTheBaseDefaults()
        {
            CoBritetoOemHS_B profile = new CoBritetoOemHS_B();
            // The flags are compared in this fixed order: name check, settings item, configuration
            // item, check item.
            Assert.Equal( new[] { true, true, false, true },
                new[] { profile.CheckBritetoNameIs, profile.MitemSetting_Visible, profile.MitemCfgSet_Visible, profile.MitemCheckBriteto_Visible } );
        }

        [Fact]
        public void BtFunctionCheck_PassesWithTheShippedLists()
        {
            Assert.True( ChkFTN_FormSetBTFunction_01.DoChkFTN_FormSetBTFunction_01() );
        }

        [Fact]
        public void BasePrinter_SendsBytesUnchangedAndReadsTheStatusByte()
        {
            StandIn standIn = new StandIn();
            BasePrinter printer = standIn.Printer();
            printer.OpenPort();
            // The data includes 0x00 and 0xFF, so the check also shows that neither a zero nor a
            // high byte is dropped or altered on the way.
            byte[] data = { 0x1B, 0x40, 0x41, 0x0A, 0x00, 0xFF };
            printer.DirectIO( data, 0, data.Length );
            // None of these bytes starts a command the device recognizes, so all six land in the
            // printed output.
            Assert.Equal( data, standIn.Printed() );

            // DLE EOT 1 is answered by the device with its single status byte, 0x12 unless
            // changed.
            printer.DirectIO( new byte[] { 0x10, 0x04, 0x01 }, 0, 3 );
            byte[] reply = new byte[4];
            Assert.Equal( 1, printer.ReadDataS( ref reply, 0, 4 ) );
            Assert.Equal( 0x12, reply[0] );
            // A second read returns 0 because the one-byte answer was already consumed.
            Assert.Equal( 0, printer.ReadDataS( ref reply, 0, 4 ) );
            printer.ClosePort();
            Assert.False( printer.IsPortOpen );
        }

        [Theory]
        [InlineData( true )]
        [InlineData( false )]
        public void BasePrinter_WrittenNameReadsBackInEitherCommandSet( bool isESC )
        {
            StandIn standIn = new StandIn();
            BasePrinter printer = standIn.Printer( "D31", isESC );
            printer.OpenPort();
            if ( isESC ) printer.SetDeviceAnyInfo( "打印机 P1", Command.ESC_WRITE_PRINTNAME );
            else printer.SetDeviceAnyInfoTSPL( "打印机 P1", Command.TSPL_WRITE_PRINTNAME, 14 );
            // Reading back through the matching command set returns the same text, Chinese
            // characters included, so the printer encodes and decodes it consistently.
            Assert.Equal( "打印机 P1", printer.GetPrinterAnyInfo( isESC ? Command.ESC_READ_PRINTERNAME : Command.TSPL_READ_PRINTERNAME ) );
            // Writes and reads are consumed as commands, so nothing reaches the printed output.
            Assert.Empty( standIn.Printed() );
        }

        [Fact]
        public void CommandsLog_AppendsEachSentCommandOnlyWhileDebugIsOn()
        {
            StandIn standIn = new StandIn();
            BasePrinter printer = standIn.Printer();
            string log = Path.GetTempFileName();
            printer.OpenPort();
            GlobalCmdsVar.CmdsInit();
            GlobalCmdsVar.Cmds_SetLogFile( log );
            // Sent before debugging is on, so it is not logged.
            printer.DirectIO( new byte[] { 0x41 }, 0, 1 );
            GlobalCmdsVar.Cmds_SetIsDebug( true );
            printer.DirectIO( new byte[] { 0x1B, 0x40 }, 0, 2 );
            GlobalCmdsVar.CmdsUnInit();
            printer.DirectIO( new byte[] { 0x42 }, 0, 1 );
            // Only the middle send appears, as hex bytes separated by spaces and ended by CRLF;
            // the 0x41 before debugging and the 0x42 after CmdsUnInit are both absent.
            Assert.Equal( "1B 40\r\n", File.ReadAllText( log ) );
        }
    }
}
