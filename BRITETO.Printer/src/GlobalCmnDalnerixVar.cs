using BRITETO.Printer;

namespace Common
{
    public static class GlobalCmnDalnerixVar
    {
        /// <summary>
        /// The current OEM profile, set by the program at start.
        /// </summary>
        public static CoBritetoOemBase CurrBriteto = null;

        /// <summary>
        /// The name a model's functions are kept under: an OEM model's own base model.
        /// </summary>
        public static string ModelName2ModelName( string modelName )
        {
            if ( modelName == "PR-7120" ) return "TP808";
            return modelName;
        }
    }
}
