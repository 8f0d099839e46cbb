using System;
using System.Text;
using BRITETO.Printer;

namespace Common
{
    /// <summary>
    /// The connected printer, handed in by the program at start.
    /// </summary>
    public static class GlobalDevBriteto
    {
        public static BasePrinter Printer = null;

        public static string ModelName
        {
            get { return Printer.ModelName; }
        }

        /// <summary>
        /// Asks the printer for the COM setting kept under key. True with the value, and the
        /// answer's bytes as hex, when it answers.
        /// </summary>
        public static bool GetTheBritetoCfgCom( int key, ref string value, ref string answer )
        {
            return GetTheBritetoCfg( key, ref value, ref answer );
        }

        /// <summary>
        /// Asks the printer for its Bluetooth setting, as GetTheBritetoCfgCom does.
        /// </summary>
        public static bool GetTheBritetoCfgBt( ref string value, ref string answer )
        {
            return GetTheBritetoCfg( Command.PARA_CFGBT, ref value, ref answer );
        }

        private static bool GetTheBritetoCfg( int key, ref string value, ref string answer )
        {
            value = Printer.GetPrinterAnyInfo( Command.ESC_READ_PARA( key ) );
            if ( value == "" ) return false;
            answer = BitConverter.ToString( Encoding.GetEncoding( Printer.GetLanguageString() ).GetBytes( value ) ).Replace( '-', ' ' );
            return true;
        }
    }
}
