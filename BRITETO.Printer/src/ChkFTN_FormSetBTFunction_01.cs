/*
 * Checks that five comma-delimited model lists match the strings of the same names in GlobalConst
 * exactly. The lists are built here from literals and GlobalPrintConst lookups.
 * DoChkFTN_FormSetBTFunction_01 compares them in a fixed order and returns false at the first
 * mismatch. Because the comparison is exact string equality, any difference in model order,
 * spacing or case on either side fails the check.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

using BRITETO.Com;

namespace BRITETO.Printer
{
    /// <summary>
    /// ChkFTN_Base_BT01_FormSetBTFunction
    /// </summary>
    public class ChkFTN_FormSetBTFunction_01
    {
        #region 只有1個崁入式印表機同台要驗證所有型號的FTN (不用改FTNVer)
        private static String Briteto_Printer1400 = "Printer1400";
        private static String Briteto_ELGIN_i8 = "ELGIN i8";
        private static String Briteto_R9 = "R9";
        private static String Briteto_TP80BE__UNICOPOS = "TP80BE(UNICOPOS)";
        private static String Briteto_TP808 = "TP808";
        private static String Briteto_TP808__PR_7120 = "PR-7120";
        private static String Mdl_R42P = "R42P";
        private static String Mdl_VER92____Co_VeriFone = "VER92____Co_VeriFone";
        #endregion

        #region GlobalPrintConst.xls
        /// <summary>
        /// Each list has a leading and a trailing comma. The GlobalPrintConst value is appended
        /// once, when the class's static fields are first initialized.
        /// </summary>
        private static String FTN_XiaoChenXi_Type1 = ",HM-R300,HM-T260,HM-T360,HM-A300C," + GlobalPrintConst.GetMNBas_CModelName_1018() + ",";
        private static String IsbtnSetBTFunctionSave = ",D31L,DL-886A,DL-886B,DL-886AW,DL-886BW,D21,D31,D21S,D31S,D31X,KPOS HY80,HM-R300,HM-T260,HM-T360,HM-A300C," + GlobalPrintConst.GetMNBas_CModelName_1018() + ",";
        private static String FTN_BtOtaModeFwUpd_SupportStyle__02_IsN = ",HM-A300C," + GlobalPrintConst.GetMNBas_CModelName_1018() + ",";
        /// <summary>
        /// This list is made only of GlobalPrintConst lookups, so its content depends entirely on
        /// those values.
        /// </summary>
        private static String FTN_BtVer_CmdRStyle__02_IKey = "," + GlobalPrintConst.GetBas__CModelName_1057() + "," + GlobalPrintConst.GetBas__CModelName_1095() + "," + GlobalPrintConst.GetMNBas_CModelName_1018() + ",";
        private static String FTN_BtRestorePara_SupportStyle__02_IsN = ",HM-A300S," + GlobalPrintConst.GetMNBas_CModelName_1018() + ",";
        #endregion

        /// <summary>
        /// Coding Revision History : 檢查GlobalPrintConst.xls 
        /// </summary>
        /// <returns></returns>
        public static bool DoChkFTN_FormSetBTFunction_01()
        {
            //////////////
            if (FTN_XiaoChenXi_Type1 != GlobalConst.FTN_XiaoChenXi_Type1)
            {
                // C# string != is ordinal and case-sensitive, so ",hm-r300," against ",HM-R300,"
                // returns false here.
                return false;
            }
            //////////////
            if (IsbtnSetBTFunctionSave != GlobalConst.IsbtnSetBTFunctionSave)
            {
                return false;
            }
            //////////////
            if (FTN_BtOtaModeFwUpd_SupportStyle__02_IsN != GlobalConst.FTN_BtOtaModeFwUpd_SupportStyle__02_IsN)
            {
                return false;
            }
            //////////////
            if (FTN_BtVer_CmdRStyle__02_IKey != GlobalConst.FTN_BtVer_CmdRStyle__02_IKey)
            {
                return false;
            }
            //////////////
            if (FTN_BtRestorePara_SupportStyle__02_IsN != GlobalConst.FTN_BtRestorePara_SupportStyle__02_IsN)
            {
                return false;
            }

            // Reached only when all five lists match.
            return true;
        }

    }
}
