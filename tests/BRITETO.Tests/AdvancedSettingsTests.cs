/*
 * Tests that FormAdvancedSettings shows its COM and Bluetooth buttons by model, program edition
 * and the values the printer reports, and that each button's dialog reads, saves and rereads a
 * device parameter. Each test seeds parameter values on standIn.Device, then opens the form
 * through Open, which sets the global edition, OEM profile and printer before the form is built
 * and shown.
 */
using System.Text;
using System.Windows.Forms;
using BRITETO.Printer;
using BRITETO.Printer.FunctionSimple;
using Common;
using Xunit;

namespace BRITETO.Tests
{
    public class AdvancedSettingsTests
    {
        /// <summary>
        /// The globals are set in this order before the form is constructed, so whatever the form
        /// reads from them when it is built or shown already holds this test's values.
        /// </summary>
        private static FormAdvancedSettings Open( StandIn standIn, string model, string edition )
        {
            Program.ProgramType = edition;
            GlobalCmnDalnerixVar.CurrBriteto = new CoBritetoOemHS_B();
            GlobalDevBriteto.Printer = standIn.Printer( model );
            GlobalDevBriteto.Printer.OpenPort();
            FormAdvancedSettings form = new FormAdvancedSettings();
            form.SetPrinter( GlobalDevBriteto.Printer );
            form.Show();
            return form;
        }

        /// <summary>
        /// A null value leaves the device's parameter as it was, so a row can test a printer that
        /// was never given that setting.
        /// </summary>
        private static void SetValue( StandIn standIn, int key, string value )
        {
            if ( value != null ) standIn.Device.Values[key] = Encoding.ASCII.GetBytes( value );
        }

        /// <summary>
        /// Each row gives model, edition, the seeded COM and Bluetooth values (null for none) and
        /// the expected visibility of both buttons. For example, D31 is in GlobalConst's list of
        /// models whose COM button follows the printer's answer, so its rows with "1" and "0" in
        /// the normal edition expect shown and hidden.
        /// </summary>
        [Theory]
        [InlineData( "D31", "", "1", "1", true, false )]
        [InlineData( "D31", "", "0", "1", false, false )]
        [InlineData( "D31", "", null, "1", false, false )]
        [InlineData( "D21", "", null, null, true, false )]
        [InlineData( "D21", "-RAD", null, null, true, true )]
        [InlineData( "D31", "-Factory", "1", "0", true, false )]
        [InlineData( "HM-A300S", "", null, "1", false, true )]
        [InlineData( "HM-A300S", "-DQA", null, "0", false, false )]
        [InlineData( "HM-T260", "", null, null, false, true )]
        [InlineData( "PR-7120", "", null, null, false, true )]
        [InlineData( "R9", "-Factory", "1", "1", false, false )]
        public void Buttons_FollowModelEditionAndPrinterAnswer( string model, string edition, string com, string bt, bool comShown, bool btShown )
        {
            StandIn standIn = new StandIn();
            SetValue( standIn, 8, com );
            SetValue( standIn, Command.PARA_CFGBT, bt );
            using ( FormAdvancedSettings form = Open( standIn, model, edition ) )
            {
                Assert.Equal( comShown, Dialogs.Get<Button>( form, "btnBritetoComSet" ).Visible );
                Assert.Equal( btShown, Dialogs.Get<Button>( form, "btnSetBTFunction" ).Visible );
            }
        }

        [Fact]
        public void BothButtonsShown_TakeGridSlotsZeroAndOne()
        {
            StandIn standIn = new StandIn();
            SetValue( standIn, 8, "1" );
            SetValue( standIn, Command.PARA_CFGBT, "1" );
            using ( FormAdvancedSettings form = Open( standIn, "D31", "-Factory" ) )
            {
                Button com = Dialogs.Get<Button>( form, "btnBritetoComSet" ), bt = Dialogs.Get<Button>( form, "btnSetBTFunction" );
                Assert.True( com.Visible && bt.Visible );
                // Equal tops and the COM button ending left of the Bluetooth one mean both buttons
                // share one row in adjacent slots.
                Assert.Equal( com.Top, bt.Top );
                Assert.True( com.Right < bt.Left );
            }
        }

        /// <summary>
        /// Opens a dialog from its button; it shows the printer's value, saves another and reads
        /// it back. Returns the value shown, whether Save was shown, and the value read back.
        /// </summary>
        private static string RoundTrip( string model, string edition, string button, int key, string newValue )
        {
            StandIn standIn = new StandIn();
            // COM and Bluetooth are both set to "1" so the button under test is not hidden by a
            // model that checks the device.
            SetValue( standIn, 8, "1" );
            SetValue( standIn, Command.PARA_CFGBT, "1" );
            // Seeding "old" lets the first field of the result prove the dialog read the device
            // when it opened.
            SetValue( standIn, key, "old" );
            string seen = "";
            using ( FormAdvancedSettings form = Open( standIn, model, edition ) )
            {
                // Closing clicks the button and, once the dialog is visible, runs this body on it
                // and then closes it.
                Dialogs.Closing( Dialogs.Get<Button>( form, button ).PerformClick, f =>
                {
                    ComboBox value = Dialogs.Get<ComboBox>( f, "cboValue" );
                    Button save = Dialogs.Get<Button>( f, "btnSave" );
                    seen = value.Text + "|" + save.Visible;
                    value.Text = newValue;
                    save.PerformClick();
                    // Emptying the box before Read means the third field can only come from the
                    // reread, not from the text just typed.
                    value.Text = "";
                    Dialogs.Get<Button>( f, "btnRead" ).PerformClick();
                    seen += "|" + value.Text;
                } );
            }
            return seen;
        }

        [Fact]
        public void SerialSettings_ReadsTheBaudRate_SetsAnotherAndReadsItBack()
        {
            // D21 is in GlobalConst's list of models whose COM button is always shown, so its
            // dialog opens in the normal edition.
            Assert.Equal( "old|True|115200", RoundTrip( "D21", "", "btnBritetoComSet", Command.PARA_BAUDRATE, "115200" ) );
        }

        [Fact]
        public void BluetoothSettings_ReadTheName_WriteAnotherAndReadItBack_SaveShownByModel()
        {
            Assert.Equal( "old|True|BT-58", RoundTrip( "D21", "-Factory", "btnSetBTFunction", Command.PARA_BTNAME, "BT-58" ) );
            // D21 is in GlobalConst.IsbtnSetBTFunctionSave and HM-A300S is not, matching Save
            // shown as True and False; only the prefix is checked for HM-A300S, so its read-back
            // field is left open.
            Assert.StartsWith( "old|False|", RoundTrip( "HM-A300S", "", "btnSetBTFunction", Command.PARA_BTNAME, "BT-58" ) );
        }
    }
}
