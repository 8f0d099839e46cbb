using System;
using BRITETO.Com;

namespace BRITETO.Printer
{
    /// <summary>
    /// Model lists of the printers' functions. Each list starts and ends with a comma, so a model
    /// is looked up as ",name,".
    /// </summary>
    public static class GlobalConst
    {
        #region GlobalPrintConst.xls
        public static readonly String FTN_XiaoChenXi_Type1 = ",HM-R300,HM-T260,HM-T360,HM-A300C," + GlobalPrintConst.GetMNBas_CModelName_1018() + ",";
        public static readonly String IsbtnSetBTFunctionSave = ",D31L,DL-886A,DL-886B,DL-886AW,DL-886BW,D21,D31,D21S,D31S,D31X,KPOS HY80,HM-R300,HM-T260,HM-T360,HM-A300C," + GlobalPrintConst.GetMNBas_CModelName_1018() + ",";
        public static readonly String FTN_BtOtaModeFwUpd_SupportStyle__02_IsN = ",HM-A300C," + GlobalPrintConst.GetMNBas_CModelName_1018() + ",";
        public static readonly String FTN_BtVer_CmdRStyle__02_IKey = "," + GlobalPrintConst.GetBas__CModelName_1057() + "," + GlobalPrintConst.GetBas__CModelName_1095() + "," + GlobalPrintConst.GetMNBas_CModelName_1018() + ",";
        public static readonly String FTN_BtRestorePara_SupportStyle__02_IsN = ",HM-A300S," + GlobalPrintConst.GetMNBas_CModelName_1018() + ",";
        #endregion

        #region FormAdvancedSettings
        /// <summary>
        /// The COM button follows the printer's answer for these models.
        /// </summary>
        public static readonly String FTN_btnBritetoComSet_Visible_CheckFromDevByCmd__01_IsY = ",D31,D31S,";
        public static readonly String FTN_btnBritetoComSet_Visible__01_IsY = ",D21,D21S,";
        /// <summary>
        /// The Bluetooth button in the factory, RAD and DQA editions.
        /// </summary>
        public static readonly String IsbtnSetBTFunction = ",D31,D21,";
        public static readonly String FTN_IsbtnSetBTFunctionVisible_CheckFromDevByCmd__01_IsY = ",D31,HM-A300S,";
        public static readonly String FTN_IsbtnSetBTFunctionVisibleWhenNotFactoryStyle__01_IsY = ",HM-A300S,HM-T260,";
        #endregion
    }
}
