namespace Common
{
    public static class GlobalDalnerixFuncFTN
    {
        /// <summary>
        /// The functions of each model: model name, function number and its text.
        /// </summary>
        private static readonly string[,] FTNTable =
        {
            { "TP808", "1", "Y" },
        };

        /// <summary>
        /// Whether the model has the function; its text is handed back in tmpfPost.
        /// </summary>
        public static bool GetFTNIsByModelName( string modelName, int ftnNo, ref string tmpfPost )
        {
            for ( int i = 0; i < FTNTable.GetLength( 0 ); i++ )
            {
                if ( FTNTable[i, 0] == modelName && FTNTable[i, 1] == ftnNo.ToString() )
                {
                    tmpfPost = FTNTable[i, 2];
                    return true;
                }
            }
            return false;
        }
    }
}
