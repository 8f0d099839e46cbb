/*
 * Drives the program's forms through their controls against a printer device on a local port,
 * checking the bytes the device receives and the message boxes shown. PrintForm opens either
 * print-test form on a new printer, LoadFile feeds a file through the form's open dialog, Click
 * presses a button and returns the title and text of each box it raises, and Pump keeps the
 * message loop turning so form timers fire. The tests cover program start, hex and text sending,
 * repeated sending, block sending, send-and-receive, the clipboard menu, the printer-name dialog
 * and the text-to-hex helpers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRITETO.Printer;
using BRITETO.Printer.FunctionSimple;
using BRITETO.Printer.malg;
using Common;
using Xunit;

namespace BRITETO.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Expected bytes are built in GB18030, so these tests assume the default printer from
        /// standIn.Printer() encodes text in that code page.
        /// </summary>
        private static readonly Encoding GB18030 = Encoding.GetEncoding( "GB18030" );

        /// <summary>
        /// which 1 opens FormPrintText and any other value FormPrintText2; openPort false lets a
        /// test begin with the port closed.
        /// </summary>
        private static Form PrintForm( StandIn standIn, int which, bool openPort = true )
        {
            BasePrinter printer = standIn.Printer();
            if ( openPort ) printer.OpenPort();
            Form form;
            if ( which == 1 )
            {
                FormPrintText form1 = new FormPrintText();
                form1.SetPrinter( printer );
                form = form1;
            }
            else
            {
                FormPrintText2 form2 = new FormPrintText2( false );
                form2.SetPrinter( printer );
                form = form2;
            }
            form.Show();
            return form;
        }

        private static List<string> Click( Form form, string button )
        {
            return Dialogs.Closing( Dialogs.Get<Button>( form, button ).PerformClick );
        }

        private static void LoadFile( Form form, byte[] content )
        {
            // Each file gets a folder of its own, where the dialog opens: Mono's dialog can hang
            // when it is closed while it still reads a fuller folder.
            string folder = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
            Directory.CreateDirectory( folder );
            string path = Path.Combine( folder, "test.bin" );
            File.WriteAllBytes( path, content );
            OpenFileDialog dialog = Dialogs.Get<OpenFileDialog>( form, "ofdSelect" );
            dialog.InitialDirectory = folder;
            // The file stays open for writing elsewhere, as in an editor, while it loads.
            using ( new FileStream( path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite ) )
            {
                Dialogs.Closing( Dialogs.Get<Button>( form, "btnSelectPath" ).PerformClick, f =>
                {
                    // Types the path into the dialog's private file-name box and presses its open
                    // button, so no user input is needed.
                    Dialogs.Get<ComboBox>( dialog, "fileNameComboBox" ).Text = path;
                    Dialogs.Get<Button>( dialog, "openSaveButton" ).PerformClick();
                } );
            }
            // The folder is deleted only after the open stream is disposed.
            Directory.Delete( folder, true );
        }

        /// <summary>
        /// Thread.Sleep alone would block the UI thread and no timer would tick; calling DoEvents
        /// every 10 ms lets the form's timer and the Closing timer run while time passes.
        /// </summary>
        private static void Pump( int milliseconds )
        {
            Stopwatch watch = Stopwatch.StartNew();
            while ( watch.ElapsedMilliseconds < milliseconds )
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep( 10 );
            }
        }

        [Fact]
        public void Start_SetsUpFromSettings_AndMainWindowOpensEachDialogWithThePortOpen()
        {
            StandIn standIn = new StandIn( 9187 );
            using ( FormMain main = Program.Start( new[] { "-Factory" } ) )
            {
                // Start itself must install the HS_B profile and connect to a D31, since the test
                // sets neither.
                Assert.IsType<CoBritetoOemHS_B>( GlobalCmnDalnerixVar.CurrBriteto );
                Assert.Equal( "D31", GlobalDevBriteto.ModelName );
                main.Show();
                List<string> opened = new List<string>();
                bool portOpen = true, writeShown = true;
                // Each button on the main window is clicked in control order; the titles collected
                // must match the four dialogs in that order, each with an empty message part.
                foreach ( Button button in main.Controls )
                {
                    opened.AddRange( Dialogs.Closing( button.PerformClick, f =>
                    {
                        // The AND across every dialog means a single dialog opened on a closed
                        // port fails the test.
                        portOpen &= GlobalDevBriteto.Printer.IsPortOpen;
                        if ( f is FormSetingIDSN_Dealer ) writeShown = Dialogs.Get<Button>( f, "btnWrite" ).Visible;
                    } ) );
                }
                Assert.Equal( new[] { "Print test|", "Print test 2|", "Printer name and manufacturer|", "Advanced settings...|" }, opened );
                Assert.True( portOpen );
                Assert.False( writeShown );
            }
            // Ends the command log and stops the listener so the fixed port is free for the next
            // run.
            ProgramFuncVar.CmdsUnInit1();
            standIn.Device.Stop();
        }

        [Theory]
        [InlineData( 1 )]
        [InlineData( 2 )]
        public void PrintTest_LoadsHexFile_SendsIt_CtrlEnterSendsAgain_AndAutoClears( int which )
        {
            StandIn standIn = new StandIn();
            using ( Form form = PrintForm( standIn, which ) )
            {
                byte[] data = { 0x1B, 0x40, 0x41, 0x0A };
                LoadFile( form, data );
                TextBoxBase box = Dialogs.Get<TextBoxBase>( form, "txtBoxTest" );
                // In hex mode each file byte appears as 0x, two hex digits and a space.
                Assert.Equal( "0x1B 0x40 0x41 0x0A ", box.Text );
                Assert.Equal( new[] { "|" + MyResources.hexSendSuccess }, Click( form, "btnSending" ) );
                Dialogs.Get<CheckBox>( form, "checkBoxClear" ).Checked = true;
                // Char 10 is what Ctrl+Enter gives in KeyPress; the call sits inside Closing so
                // the success box is closed, and with checkBoxClear set the box ends empty after
                // this second send.
                Dialogs.Closing( () => Dialogs.Call( form, "FormPrintTextTest_KeyPress", form, new KeyPressEventArgs( ( char )10 ) ) );
                Assert.Equal( "", box.Text );
                // The device must hold the four bytes exactly twice: once from the button, once
                // from the key.
                Assert.Equal( data.Concat( data ), standIn.Printed() );
            }
        }

        [Theory]
        [InlineData( 1 )]
        [InlineData( 2 )]
        public void PrintTest_TextMode_SendsAChineseFileInThePrintersCodePage_ThenClearAndClose( int which )
        {
            StandIn standIn = new StandIn();
            Form form = PrintForm( standIn, which );
            // In text mode the file is decoded in the printer's code page, shown as characters and
            // sent back as the same bytes.
            Dialogs.Get<RadioButton>( form, "rbtnText" ).Checked = true;
            byte[] data = GB18030.GetBytes( "打印测试 ABC" );
            LoadFile( form, data );
            TextBoxBase box = Dialogs.Get<TextBoxBase>( form, "txtBoxTest" );
            Assert.Equal( "打印测试 ABC", box.Text );
            Assert.Equal( new[] { "|" + MyResources.textSendSuccess }, Click( form, "btnSending" ) );
            Assert.Equal( data, standIn.Printed() );

            // A character across the edge of the first block (409600 or 1024 bytes) is read whole.
            BasePrinter utf8 = standIn.Printer( codePage: "utf-8" );
            utf8.OpenPort();
            // SetPrinter is called on the open form to switch it to a UTF-8 printer without
            // rebuilding it.
            Dialogs.Call( form, "SetPrinter", utf8 );
            // Each '印' takes 3 bytes in UTF-8. For which 1, "AB" plus 136533 of them is 409601
            // bytes, and the last character starts at byte 409598 and ends at 409600, across the
            // 409600 edge; for which 2, 342 give 1028 bytes, with one character on bytes 1022 to
            // 1024.
            string text = "AB" + new string( '印', which == 1 ? 136533 : 342 );
            LoadFile( form, Encoding.UTF8.GetBytes( text ) );
            Assert.Equal( text, box.Text );
            Click( form, "btnClear" );
            // Clear must empty both the text box and the path box, so their joined text is checked
            // against empty.
            Assert.Equal( "", box.Text + Dialogs.Get<TextBox>( form, "txtPath" ).Text );
            Click( form, "btnClose" );
            Assert.True( form.IsDisposed || !form.Visible );
        }

        [Theory]
        [InlineData( 1 )]
        [InlineData( 2 )]
        public void PrintTest_RepeatSend_SendsOnTheTimerUntilStop_AndEndsOnABadIntervalOrAFailedSend( int which )
        {
            StandIn standIn = new StandIn();
            using ( Form form = PrintForm( standIn, which ) )
            {
                Dialogs.Get<TextBoxBase>( form, "txtBoxTest" ).Text = "0x41";
                Dialogs.Get<CheckBox>( form, "checkBoxRecycle" ).Checked = true;
                TextBox interval = Dialogs.Get<TextBox>( form, "txtTimeSet" );
                interval.Text = "abc";
                // A non-numeric interval gives exactly one box starting with the enter-numbers
                // text, leaves TimControl off and sends nothing.
                Assert.StartsWith( "|" + MyResources.enterNumbers, Click( form, "btnSending" ).Single() );
                Assert.False( Dialogs.Get<Timer>( form, "TimControl" ).Enabled );
                Assert.Empty( standIn.Printed() );
                interval.Text = "500";
                Assert.Empty( Click( form, "btnSending" ) );
                // At a 500 ms interval, 1300 ms of pumping allows at least two ticks, each sending
                // the single byte 0x41.
                Pump( 1300 );
                Button send = Dialogs.Get<Button>( form, "btnSending" );
                Assert.Equal( MyResources.btnStop, send.Text );
                send.PerformClick();
                Assert.Equal( MyResources.btnStart, send.Text );
                int sent = standIn.Printed().Length;
                Pump( 1000 );
                // No bytes arrive in the second after Stop, so the timer really ended.
                Assert.Equal( sent, standIn.Printed().Length );
                Assert.True( sent >= 2 );
                Assert.EndsWith( MyResources.times, Dialogs.Get<Label>( form, "lblCount" ).Text );

                // A send that fails, here on a port closed under the form, ends the repetition
                // with one message; in print test 1 a single send shows it too.
                Assert.Empty( Click( form, "btnSending" ) );
                // The port is closed from outside the form so the next timed send fails.
                Dialogs.Get<BasePrinter>( form, "printer" ).ClosePort();
                // Exactly one box must appear over the pumping: the failure ends the repetition
                // rather than raising a box on each tick.
                Assert.Single( Dialogs.Closing( () => Pump( 1300 ) ) );
                Assert.Equal( MyResources.btnStart, send.Text );
                Dialogs.Get<CheckBox>( form, "checkBoxRecycle" ).Checked = false;
                if ( which == 1 ) Assert.DoesNotContain( MyResources.hexSendSuccess, Click( form, "btnSending" ).Single() );
            }
        }

        [Fact]
        public void PrintTest_LargeFile_SendsEveryBlockOnceInOrder_OnTheClickAndOnEachTick()
        {
            StandIn standIn = new StandIn();
            using ( Form form = PrintForm( standIn, 1 ) )
            {
                // SendString holds the blocks as hex text; here each of the 22 blocks is one byte,
                // 0 to 21.
                ArrayList blocks = Dialogs.Get<ArrayList>( form, "SendString" );
                byte[] file = Enumerable.Range( 0, 22 ).Select( i => ( byte )i ).ToArray();
                foreach ( byte b in file ) blocks.Add( string.Format( "0x{0:X2} ", b ) );
                // isOutMemory is set through reflection to put the form in its large-file state,
                // where sending goes through the blocks in SendString.
                form.GetType().GetField( "isOutMemory", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic ).SetValue( form, true );
                Dialogs.Get<TextBoxBase>( form, "txtBoxTest" ).Text = string.Concat( blocks.ToArray() );
                Assert.Equal( new[] { "|" + MyResources.hexSendSuccess }, Click( form, "btnSending" ) );
                Assert.Equal( file, standIn.Printed() );

                Dialogs.Get<CheckBox>( form, "checkBoxRecycle" ).Checked = true;
                Dialogs.Get<TextBox>( form, "txtTimeSet" ).Text = "500";
                Click( form, "btnSending" );
                Pump( 1300 );
                Click( form, "btnSending" );
                byte[] printed = standIn.Printed();
                Assert.True( printed.Length >= 3 * file.Length );
                // Integer division counts whole copies, so the output must be complete repetitions
                // of bytes 0 to 21 in order; any block sent twice or skipped breaks the match. The
                // length check above guarantees at least three copies: one from the click and two
                // or more from ticks.
                Assert.Equal( Enumerable.Repeat( file, printed.Length / file.Length ).SelectMany( b => b ), printed );
            }
        }

        [Fact]
        public void PrintTest2_SendAndReceive_ShowsTheStatusByte_AndReopensAndClosesAClosedPort()
        {
            StandIn standIn = new StandIn();
            using ( Form form = PrintForm( standIn, 2, false ) )
            {
                BasePrinter printer = Dialogs.Get<BasePrinter>( form, "printer" );
                // Starts closed so the test can show the form opens the port only for the
                // exchange.
                printer.ClosePort();
                Dialogs.Get<TextBox>( form, "txtBoxTest" ).Text = "0x10 0x04 0x01";
                Dialogs.Get<CheckBox>( form, "chkSendAndReceive" ).Checked = true;
                Dialogs.Get<TextBox>( form, "txtReceiveDataLength" ).Text = "1";
                Assert.Equal( new[] { "|" + string.Format( MyResources.SendReceiveMessage, 1 ) }, Click( form, "btnSending" ) );
                // The one byte received is the device's status 0x12, shown in hex followed by a
                // space.
                Assert.Equal( "12 ", Dialogs.Get<TextBox>( form, "txtReceiveBuffer" ).Text );
                // The form closes the port again after the exchange, returning it to the state it
                // found.
                Assert.False( printer.IsPortOpen );
                // Read alone gets 0 bytes since nothing is pending, and again leaves the port
                // closed.
                Assert.Equal( new[] { "|" + string.Format( MyResources.ReceiveMessage, 0 ) }, Click( form, "btnRead" ) );
                Assert.False( printer.IsPortOpen );
            }
        }

        [Fact]
        public void PrintTest2_CopyAndPasteMenu()
        {
            StandIn standIn = new StandIn();
            using ( Form form = PrintForm( standIn, 2 ) )
            {
                TextBox box = Dialogs.Get<TextBox>( form, "txtBoxTest" );
                box.Text = "0x1B 0x40";
                box.SelectAll();
                // Copy and Paste go through the clipboard, so the text survives emptying the box
                // between them.
                Dialogs.Get<ToolStripMenuItem>( form, "tsmCopy" ).PerformClick();
                box.Text = "";
                Dialogs.Get<ToolStripMenuItem>( form, "tsmPaste" ).PerformClick();
                Assert.Equal( "0x1B 0x40", box.Text );
            }
        }

        [Theory]
        [InlineData( true )]
        [InlineData( false )]
        public void PrinterName_WrittenNameReadsBack_AndEmptyOrTooLongIsRefused( bool isESC )
        {
            StandIn standIn = new StandIn();
            BasePrinter printer = standIn.Printer( "D31", isESC );
            printer.OpenPort();
            using ( FormSetingIDSN_Dealer form = new FormSetingIDSN_Dealer() )
            {
                form.SetPrinter( printer );
                form.IsDealer = true;
                form.Show();
                TextBox name = Dialogs.Get<TextBox>( form, "txtPrinterName" ), factory = Dialogs.Get<TextBox>( form, "txtFactoryInfo" );
                name.Text = "P-58 打印机";
                factory.Text = "BRITETO";
                // Both fields are written and reported with one box; clearTextBox then empties
                // them so the values shown after Read come only from the device.
                Assert.Equal( new[] { "|Command is Send." }, Click( form, "btnWrite" ) );
                form.clearTextBox();
                Click( form, "btnRead" );
                Assert.Equal( "P-58 打印机|BRITETO", name.Text + "|" + factory.Text );

                name.Text = "";
                Assert.Equal( new[] { "|printerName" + MyResources.noEmpty }, Click( form, "btnWrite" ) );
                name.Text = new string( 'A', 33 );
                // 33 characters is one past the 32-character limit the message states.
                Assert.Equal( new[] { "|printerName" + MyResources.tooLong + "32！" }, Click( form, "btnWrite" ) );
                // Both refused writes left the device holding the first name, read here in
                // GB18030.
                Assert.Equal( "P-58 打印机", GB18030.GetString( standIn.Device.Values[Command.PARA_PRINTERNAME] ) );

                printer.ClosePort();
                name.Text = "P-80";
                // With the port closed, Write still shows one box, but not the success message.
                Assert.DoesNotContain( "|Command is Send.", Assert.Single( Click( form, "btnWrite" ) ) );
            }
        }

        [Theory]
        [InlineData( 1 )]
        [InlineData( 2 )]
        public void ConversionHelpers_RoundTripChineseTextInThePrintersCodePage( int which )
        {
            StandIn standIn = new StandIn();
            using ( Form form = PrintForm( standIn, which ) )
            {
                string text = "打印 A1";
                byte[] bytes = GB18030.GetBytes( text );
                // txtToHex must give the text's GB18030 bytes, ToHexString over those bytes must
                // equal txtToHexToString, and hexToTxt must turn that hex back into the original
                // text.
                Assert.Equal( bytes, Dialogs.Call( form, "txtToHex", text ) );
                string hex = ( string )Dialogs.Call( form, "txtToHexToString", text );
                Assert.Equal( hex, Dialogs.Call( form, "ToHexString", bytes, 0, bytes.Length ) );
                Assert.Equal( text, Dialogs.Call( form, "hexToTxt", hex ) );
            }
        }
    }
}
