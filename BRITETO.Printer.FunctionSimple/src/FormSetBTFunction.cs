using BRITETO.Printer;
using BRITETO.Printer.Settings;
using Common;

namespace BRITETO.PrinterSetting
{
    /// <summary>
    /// The printer's Bluetooth settings: reads its Bluetooth name and writes a new one. Save is
    /// shown for the models in GlobalConst.IsbtnSetBTFunctionSave.
    /// </summary>
    public class FormSetBTFunction : FormParaSet
    {
        public FormSetBTFunction( BasePrinter printer )
            : base( GlobalLangVar.SLang_All_00210091_16, "Bluetooth name:", Command.PARA_BTNAME )
        {
            this.M_Printer = printer;
            btnSave.Visible = GlobalConst.IsbtnSetBTFunctionSave.Contains( "," + printer.ModelName + "," );
        }
    }
}
