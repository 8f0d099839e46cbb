/*
 * Returns the fixed model names that GlobalConst splices between commas into its model lists.
 */
namespace BRITETO.Com
{
    public static class GlobalPrintConst
    {
        public static string GetMNBas_CModelName_1018()
        {
            return "HM-E1018";
        }

        public static string GetBas__CModelName_1057()
        {
            return "BT-1057";
        }

        public static string GetBas__CModelName_1095()
        {
            return "BT-1095";
        }
    }
}
