/*
 * Starts the command layer in GlobalCmdsVar and copies the program's debug flag and debug path
 * into it; CmdsUnInit1 shuts that layer down.
 */
using System.IO;
using Common;

namespace BRITETO.Printer.FunctionSimple
{
    public class ProgramFuncVar
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public static void CmdsInit1()
        {
            string strLogFileTmp = "";

            //------------------------------------------------------------------------------------------------------------
            //初始化 Cmds

            GlobalCmdsVar.CmdsInit();

            GlobalCmdsVar.Cmds_SetIsDebug( GlobalUtilityVar.GIsDebug );
            GlobalCmdsVar.Cmds_SetBaseDbgPath( GlobalUtilityVar.GBaseDbgPath );
            strLogFileTmp = GlobalUtilityVar.GetLogFile();
            // A log file is handed over only in debug mode and only when it already exists.
            if ( GlobalUtilityVar.GIsDebug == true && File.Exists( strLogFileTmp ) == true )
            {
                GlobalCmdsVar.Cmds_SetLogFile( strLogFileTmp );
            }
        }

        public static void CmdsUnInit1()
        {
            GlobalCmdsVar.CmdsUnInit();
        }
    }
}
