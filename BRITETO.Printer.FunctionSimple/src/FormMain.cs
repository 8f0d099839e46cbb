/*
 * Builds the main window as a column of buttons, each holding a factory that makes one dialog for
 * the shared printer. A click opens the printer's port if it is closed, then creates the dialog,
 * shows it modally and disposes it when it closes. An exception from opening the port or making
 * the dialog goes to the error box. The advanced settings button is hidden unless the current OEM
 * profile allows it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace BRITETO.Printer.FunctionSimple
{
    /// <summary>
    /// The main window: a button for each dialog, which it opens with the printer set and its
    /// port open.
    /// </summary>
    public class FormMain : Form
    {
        private BasePrinter printer;

        public FormMain( BasePrinter printer )
        {
            this.printer = printer;
            this.Text = "BRITETO Printer - " + printer.ModelName;
            this.ClientSize = new Size( 240, 176 );
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            AddButton( "Print test", () =>
            {
                FormPrintText form = new FormPrintText();
                form.SetPrinter( printer );
                return form;
            } );
            AddButton( "Print test 2", () =>
            {
                FormPrintText2 form = new FormPrintText2( false );
                form.SetPrinter( printer );
                return form;
            } );
            AddButton( "Printer name", () =>
            {
                FormSetingIDSN_Dealer form = new FormSetingIDSN_Dealer();
                form.SetPrinter( printer );
                // Any edition other than "-Factory", including no argument at all, gets dealer
                // mode with the Write button.
                form.IsDealer = Program.ProgramType != "-Factory";
                return form;
            } );
            Button btnAdvancedSettings = AddButton( GlobalLangVar.SLang_All_00210172_13, () =>
            {
                FormAdvancedSettings form = new FormAdvancedSettings();
                form.SetPrinter( printer );
                return form;
            } );
            // Reads GlobalCmnDalnerixVar.CurrBriteto, so the profile must be set before this form
            // is built, as Program.Start does.
            btnAdvancedSettings.Visible = GlobalCmnDalnerixVar.CurrBriteto.MitemSetting_Visible;
        }

        private Button AddButton( string text, Func<Form> makeDialog )
        {
            Button button = new Button();
            button.Text = text;
            // Stacks buttons by the current control count: the fourth button has three controls
            // above it, so it sits at 16 + 3 * 38 = 130, and its bottom at 160 fits the 176-pixel
            // client height.
            button.SetBounds( 20, 16 + this.Controls.Count * 38, 200, 30 );
            button.Click += ( sender, e ) => OpenDialog( makeDialog );
            this.Controls.Add( button );
            return button;
        }

        private void OpenDialog( Func<Form> makeDialog )
        {
            try
            {
                if ( printer.IsPortOpen == false ) printer.OpenPort();
                using ( Form dialog = makeDialog() )
                {
                    dialog.ShowDialog( this );
                }
            }
            catch ( Exception ex )
            {
                CurrentProvider.ExceptionHandler.ProcessException( this, ex );
            }
        }
    }
}
