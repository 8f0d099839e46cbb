/*
 * Holds English captions for buttons and titles in public fields that can be reassigned.
 */
namespace Common
{
    public static class GlobalLangVar
    {
        public static string SLang_All_00210172_13 = "Advanced settings...";
        public static string SLang_All_00210091_16 = "Set BT function";
        public static string SLang_All_00210191_11 = "Printer parameters";
    }
}
