namespace BRITETO.Printer
{
    /// <summary>
    /// The base of the OEM profiles: its defaults, which each profile's ResetPara overrides.
    /// </summary>
    public class CoBritetoOemBase
    {
        public bool CheckBritetoNameIs;
        public bool MitemSetting_Visible;
        public bool MitemCfgSet_Visible;
        public bool MitemCheckBriteto_Visible;

        public void ResetPara()
        {
            CheckBritetoNameIs = false;
            MitemSetting_Visible = false;
            MitemCfgSet_Visible = true;
            MitemCheckBriteto_Visible = false;
        }

        /// <summary>
        /// What the printer answers when its COM setting is on.
        /// </summary>
        public string Get_Com_BritetoCfgCom_ValueOn()
        {
            return "1";
        }

        /// <summary>
        /// What the printer answers when its Bluetooth setting is on.
        /// </summary>
        public string Get_Bt_BritetoCfgBt_ValueOn()
        {
            return "1";
        }
    }
}
