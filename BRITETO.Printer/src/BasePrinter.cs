using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Common;

namespace BRITETO.Printer
{
    /// <summary>
    /// A printer reached over a raw TCP port. The program hands in the host, the port, the model,
    /// the command set and the code page from its settings.
    /// </summary>
    public class BasePrinter
    {
        private string host;
        private int port;
        private bool isESC;
        private string languageString;
        private TcpClient client = null;

        /// <summary>
        /// How long a read waits for the printer's next byte, in milliseconds.
        /// </summary>
        public int ReadTimeout = 1000;

        public BasePrinter( string host, int port, string modelName, bool isESC, string languageString )
        {
            this.host = host;
            this.port = port;
            this.ModelName = modelName;
            this.isESC = isESC;
            this.languageString = languageString;
        }

        public string ModelName { get; set; }

        public bool IsPortOpen
        {
            get { return client != null && client.Connected; }
        }

        /// <summary>
        /// The value IsESCProtocol() gives for a printer that speaks TSPL.
        /// </summary>
        public bool TSPL_Protocol
        {
            get { return false; }
        }

        public bool IsESCProtocol()
        {
            return isESC;
        }

        /// <summary>
        /// The encoding name of the printer's code page.
        /// </summary>
        public string GetLanguageString()
        {
            return languageString;
        }

        public void OpenPort()
        {
            client = new TcpClient();
            client.Connect( host, port );
        }

        public void ClosePort()
        {
            if ( client != null ) client.Close();
            client = null;
        }

        public int DirectIO( byte[] data, int offset, int count )
        {
            GlobalCmdsVar.Cmds_Log( data, offset, count );
            client.GetStream().Write( data, offset, count );
            return count;
        }

        /// <summary>
        /// Reads up to count bytes that the printer sent back. Stops when the printer sends
        /// nothing for ReadTimeout, so it returns 0 when nothing came.
        /// </summary>
        public int ReadDataS( ref byte[] buffer, int offset, int count )
        {
            int total = 0;
            while ( total < count && client.Client.Poll( ReadTimeout * 1000, SelectMode.SelectRead ) )
            {
                int ret = client.GetStream().Read( buffer, offset + total, count - total );
                if ( ret == 0 ) break;
                total += ret;
            }
            return total;
        }

        /// <summary>
        /// Sends a read command and returns the printer's text answer, "" when it gives none.
        /// </summary>
        public string GetPrinterAnyInfo( byte[] command )
        {
            DirectIO( command, 0, command.Length );
            MemoryStream answer = new MemoryStream();
            byte[] one = new byte[1];
            while ( ReadDataS( ref one, 0, 1 ) == 1 && one[0] != 0 )
            {
                answer.WriteByte( one[0] );
            }
            return Encoding.GetEncoding( languageString ).GetString( answer.ToArray() );
        }

        /// <summary>
        /// Sends an ESC write command with the text after it, ended by 00.
        /// </summary>
        public void SetDeviceAnyInfo( string text, byte[] command )
        {
            byte[] ended = new byte[command.Length + 1];
            command.CopyTo( ended, 0 );
            SetDeviceAnyInfoTSPL( text, ended, command.Length );
        }

        /// <summary>
        /// Sends a TSPL write command with the text put in at the given index of the command.
        /// </summary>
        public void SetDeviceAnyInfoTSPL( string text, byte[] command, int textIndex )
        {
            MemoryStream data = new MemoryStream();
            data.Write( command, 0, textIndex );
            byte[] bytes = Encoding.GetEncoding( languageString ).GetBytes( text );
            data.Write( bytes, 0, bytes.Length );
            data.Write( command, textIndex, command.Length - textIndex );
            DirectIO( data.ToArray(), 0, ( int )data.Length );
        }
    }
}
