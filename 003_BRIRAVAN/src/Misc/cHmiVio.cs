namespace BRIRAVAN.Misc
{
    /// <summary>
    /// Display format codes held in the low 12 bits of VIO.Param (the name carries the code).
    /// </summary>
    public static class cHmiVio
    {
        public const uint VISVAL_01__NUMBER_NRM = 0x01;
        public const uint VISVAL_05__TIME_STP = 0x05;
        public const uint VISVAL_06__PASSWORD_NRM = 0x06;
        public const uint VISVAL_09__COMBOBOX = 0x09;
        public const uint VISVAL_0A__VALUE_HEX = 0x0A;
    }
}
