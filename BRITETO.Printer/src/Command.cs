using System.Text;

namespace BRITETO.Printer
{
    /// <summary>
    /// The read and write commands of the printer's parameters, in both command sets.
    /// ESC: 1F 1B 1F, then 'R' (read) or 'W' (write) and the parameter number; a write carries
    /// the text after it, ended by 00. TSPL: text lines "~!GET KEY" and "~!SET KEY "text"",
    /// ended by CR LF; the text of a write goes in at index 14, between the quotes.
    /// Either way the printer answers a read with the text, ended by 00.
    /// </summary>
    public static class Command
    {
        public const int PARA_PRINTERNAME = 1;
        public const int PARA_FACTORYNAME = 2;
        public const int PARA_CFGBT = 9;
        public const int PARA_BAUDRATE = 10;
        public const int PARA_BTNAME = 11;

        public static byte[] ESC_READ_PARA( int key )
        {
            return new byte[] { 0x1F, 0x1B, 0x1F, 0x52, ( byte )key };
        }

        public static byte[] ESC_WRITE_PARA( int key )
        {
            return new byte[] { 0x1F, 0x1B, 0x1F, 0x57, ( byte )key };
        }

        public static readonly byte[] ESC_READ_PRINTERNAME = ESC_READ_PARA( PARA_PRINTERNAME );
        public static readonly byte[] ESC_READ_FACTORYNAME = ESC_READ_PARA( PARA_FACTORYNAME );
        public static readonly byte[] ESC_WRITE_PRINTNAME = ESC_WRITE_PARA( PARA_PRINTERNAME );
        public static readonly byte[] ESC_WRITE_FATORY = ESC_WRITE_PARA( PARA_FACTORYNAME );

        public static readonly byte[] TSPL_READ_PRINTERNAME = Encoding.ASCII.GetBytes( "~!GET PRNAME\r\n" );
        public static readonly byte[] TSPL_READ_FACTORYNAME = Encoding.ASCII.GetBytes( "~!GET MFNAME\r\n" );
        public static readonly byte[] TSPL_WRITE_PRINTNAME = Encoding.ASCII.GetBytes( "~!SET PRNAME \"\"\r\n" );
        public static readonly byte[] TSPL_WRITE_FATORY = Encoding.ASCII.GetBytes( "~!SET MFNAME \"\"\r\n" );
    }
}
