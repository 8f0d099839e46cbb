// Stand-in printer (stubs/): a device that is not rebuilt here. It listens on 127.0.0.1, appends
// every print byte to a file, keeps the parameters that the commands read and write, and answers
// a real-time status request DLE EOT n (10 04 n) with one status byte.
// Commands: ESC 1F 1B 1F 'R' k (read parameter k) and 1F 1B 1F 'W' k text 00 (write it);
// TSPL "~!GET KEY\r\n" and "~!SET KEY \"text\"\r\n". A read is answered with the text and 00.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinterStub
{
    public class StandInPrinter
    {
        private static readonly byte[][] Leads = { new byte[] { 0x1F, 0x1B, 0x1F }, Encoding.ASCII.GetBytes( "~!" ), new byte[] { 0x10, 0x04 } };
        private static readonly Dictionary<string, int> TsplKeys = new Dictionary<string, int> { { "PRNAME", 1 }, { "MFNAME", 2 } };

        /// <summary>The parameters by number: 1 printer name, 2 manufacturer, 8 COM setting,
        /// 9 Bluetooth setting, 10 baud rate, 11 Bluetooth name.</summary>
        public readonly Dictionary<int, byte[]> Values = new Dictionary<int, byte[]>();
        public byte Status = 0x12;
        public int Port { get { return ( ( IPEndPoint )listener.LocalEndpoint ).Port; } }

        private readonly TcpListener listener;
        private readonly string printFile;

        public StandInPrinter( int port, string printFile )
        {
            listener = new TcpListener( IPAddress.Loopback, port );
            this.printFile = printFile;
        }

        public void Start()
        {
            listener.Start();
            new Thread( () =>
            {
                try
                {
                    while ( true )
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread( () => Serve( client ) ) { IsBackground = true }.Start();
                    }
                }
                catch ( SocketException ) { }
            } ) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Serve( TcpClient client )
        {
            using ( client )
            {
                NetworkStream stream = client.GetStream();
                List<byte> pending = new List<byte>();
                byte[] chunk = new byte[65536];
                int count;
                try
                {
                    while ( ( count = stream.Read( chunk, 0, chunk.Length ) ) > 0 )
                    {
                        for ( int i = 0; i < count; i++ ) pending.Add( chunk[i] );
                        lock ( this ) Process( pending, stream );
                    }
                }
                catch ( IOException ) { }
            }
        }

        /// <summary>
        /// Prints the bytes before the next command, then runs each whole command. What may be
        /// the start of a command stays pending until more bytes come.
        /// </summary>
        private void Process( List<byte> pending, NetworkStream stream )
        {
            while ( true )
            {
                int at = -1, lead = -1;
                for ( int l = 0; l < Leads.Length; l++ )
                {
                    int found = Find( pending, Leads[l], 0 );
                    if ( found >= 0 && ( at < 0 || found < at ) ) { at = found; lead = l; }
                }
                if ( at < 0 )
                {
                    int keep = 0;
                    for ( int k = 1; k <= 2 && k <= pending.Count; k++ )
                    {
                        foreach ( byte[] l in Leads )
                        {
                            if ( StartsWith( pending, pending.Count - k, l, k ) ) keep = k;
                        }
                    }
                    Print( pending, pending.Count - keep );
                    return;
                }
                Print( pending, at );
                int used = Run( pending, lead, stream );
                if ( used == 0 ) return;
                pending.RemoveRange( 0, used );
            }
        }

        /// <summary>
        /// Runs the command at the start of pending; returns the bytes it took, 0 when it is not
        /// whole yet.
        /// </summary>
        private int Run( List<byte> pending, int lead, NetworkStream stream )
        {
            if ( lead == 2 )
            {
                if ( pending.Count < 3 ) return 0;
                stream.Write( new byte[] { Status }, 0, 1 );
                return 3;
            }
            if ( lead == 0 )
            {
                if ( pending.Count < 5 ) return 0;
                int key = pending[4];
                if ( pending[3] == 'R' )
                {
                    Answer( stream, key );
                    return 5;
                }
                if ( pending[3] != 'W' )
                {
                    Print( pending, 3 );
                    return 3;
                }
                int end = pending.IndexOf( 0, 5 );
                if ( end < 0 ) return 0;
                Values[key] = pending.GetRange( 5, end - 5 ).ToArray();
                return end + 1;
            }
            int lineEnd = Find( pending, new byte[] { 0x0D, 0x0A }, 0 );
            if ( lineEnd < 0 ) return 0;
            byte[] line = pending.GetRange( 0, lineEnd ).ToArray();
            string text = Encoding.ASCII.GetString( line );
            int tsplKey;
            if ( text.Length >= 12 && TsplKeys.TryGetValue( text.Substring( 6, 6 ), out tsplKey ) )
            {
                if ( text.StartsWith( "~!GET " ) ) Answer( stream, tsplKey );
                int open = Array.IndexOf( line, ( byte )'"' ), close = Array.LastIndexOf( line, ( byte )'"' );
                if ( text.StartsWith( "~!SET " ) && close > open )
                {
                    Values[tsplKey] = pending.GetRange( open + 1, close - open - 1 ).ToArray();
                }
            }
            return lineEnd + 2;
        }

        private void Answer( NetworkStream stream, int key )
        {
            byte[] value;
            if ( !Values.TryGetValue( key, out value ) ) value = new byte[0];
            stream.Write( value, 0, value.Length );
            stream.WriteByte( 0 );
        }

        private void Print( List<byte> pending, int count )
        {
            if ( count <= 0 ) return;
            using ( FileStream file = new FileStream( printFile, FileMode.Append ) )
            {
                file.Write( pending.GetRange( 0, count ).ToArray(), 0, count );
            }
            pending.RemoveRange( 0, count );
        }

        private static int Find( List<byte> data, byte[] pattern, int from )
        {
            for ( int i = from; i <= data.Count - pattern.Length; i++ )
            {
                if ( StartsWith( data, i, pattern, pattern.Length ) ) return i;
            }
            return -1;
        }

        private static bool StartsWith( List<byte> data, int at, byte[] pattern, int length )
        {
            for ( int j = 0; j < length; j++ )
            {
                if ( data[at + j] != pattern[j] ) return false;
            }
            return true;
        }

        /// <summary>
        /// PrinterStub.exe --port N --out FILE [--name X] [--factory X] [--com 0|1] [--bt 0|1]
        /// [--baud N] [--btname X] [--status N] [--codepage NAME]
        /// </summary>
        public static void Main( string[] args )
        {
            Dictionary<string, string> opt = new Dictionary<string, string>();
            for ( int i = 0; i + 1 < args.Length; i += 2 ) opt[args[i]] = args[i + 1];
            string codePage;
            if ( !opt.TryGetValue( "--codepage", out codePage ) ) codePage = "GB18030";
            StandInPrinter printer = new StandInPrinter( int.Parse( opt["--port"] ), opt["--out"] );
            string[] names = { "--name", "--factory", "--com", "--bt", "--baud", "--btname" };
            int[] keys = { 1, 2, 8, 9, 10, 11 };
            string[] defaults = { "Printer", "Factory", "1", "1", "9600", "BT-Printer" };
            for ( int i = 0; i < names.Length; i++ )
            {
                string value;
                if ( !opt.TryGetValue( names[i], out value ) ) value = defaults[i];
                printer.Values[keys[i]] = Encoding.GetEncoding( codePage ).GetBytes( value );
            }
            string status;
            if ( opt.TryGetValue( "--status", out status ) ) printer.Status = byte.Parse( status );
            printer.Start();
            Console.WriteLine( "Stand-in printer on 127.0.0.1:" + printer.Port + ", printing to " + opt["--out"] );
            Thread.Sleep( Timeout.Infinite );
        }
    }
}
