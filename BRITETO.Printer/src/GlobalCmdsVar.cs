using System;
using System.IO;

namespace Common
{
    /// <summary>
    /// The commands layer's state: while debug is on and a log file is set, each command that
    /// BasePrinter sends is appended to that file as hex.
    /// </summary>
    public static class GlobalCmdsVar
    {
        private static bool isDebug = false;
        private static string baseDbgPath = "";
        private static string logFile = "";

        public static void CmdsInit()
        {
            isDebug = false;
            baseDbgPath = "";
            logFile = "";
        }

        public static void CmdsUnInit()
        {
            CmdsInit();
        }

        public static void Cmds_SetIsDebug( bool value )
        {
            isDebug = value;
        }

        public static void Cmds_SetBaseDbgPath( string value )
        {
            baseDbgPath = value;
        }

        public static void Cmds_SetLogFile( string value )
        {
            logFile = value;
        }

        public static void Cmds_Log( byte[] data, int offset, int count )
        {
            if ( isDebug == false || logFile == "" ) return;
            File.AppendAllText( Path.Combine( baseDbgPath, logFile ), BitConverter.ToString( data, offset, count ).Replace( '-', ' ' ) + "\r\n" );
        }
    }
}
