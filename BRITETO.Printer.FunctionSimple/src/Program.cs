using System;
using System.Configuration;
using System.Windows.Forms;
using Common;

namespace BRITETO.Printer.FunctionSimple
{
    public static class Program
    {
        /// <summary>
        /// The edition from the command line, such as "-Factory", "-RAD" or "-DQA"; "" when none.
        /// </summary>
        public static string ProgramType = "";

        [STAThread]
        public static void Main( string[] args )
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );
            Application.Run( Start( args ) );
            ProgramFuncVar.CmdsUnInit1();
        }

        /// <summary>
        /// Sets up the commands layer, the OEM profile and the printer from the settings, and
        /// makes the main window.
        /// </summary>
        public static FormMain Start( string[] args )
        {
            ProgramType = args.Length > 0 ? args[0] : "";
            ProgramFuncVar.CmdsInit1();
            GlobalCmnDalnerixVar.CurrBriteto = new CoBritetoOemHS_B();
            var settings = ConfigurationManager.AppSettings;
            GlobalDevBriteto.Printer = new BasePrinter( settings["PrinterHost"], int.Parse( settings["PrinterPort"] ),
                settings["ModelName"], settings["CommandSet"] != "TSPL", settings["CodePage"] );
            return new FormMain( GlobalDevBriteto.Printer );
        }
    }
}
