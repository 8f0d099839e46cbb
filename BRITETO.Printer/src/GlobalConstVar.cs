namespace Common
{
    public static class GlobalConstVar
    {
        /// <summary>
        /// The parameter number of the printer's COM setting.
        /// </summary>
        public const int CV_NumKey_Int08 = 8;

        /// <summary>
        /// The function number: the Bluetooth settings button outside the factory editions.
        /// </summary>
        public const int CFTNNo_IsbtnDevicePara_NotFactory = 1;
    }
}
