/*
 * Sets up an OEM variant with the Briteto name check on, the settings and check menu items shown,
 * and the config item hidden.
 */
using System.Windows.Forms;

namespace BRITETO.Printer
{
    /// <summary>
    /// CoBritetoOemBase
    /// </summary>
    public class CoBritetoOemHS_B : CoBritetoOemBase
    {
        public CoBritetoOemHS_B()
        {
            ResetPara();
        }

        public void ResetPara()
        {
            // The base reset runs first so the assignments below override its values.
            base.ResetPara();
        
            CheckBritetoNameIs = true;

            MitemSetting_Visible = true;
            MitemCfgSet_Visible = false;
            MitemCheckBriteto_Visible = true;
        }
    }
}
