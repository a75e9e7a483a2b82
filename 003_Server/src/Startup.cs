using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.IO;
using System.Runtime.InteropServices;


namespace Server
{
    public class Startup
    {
        private static Catalogue catalogue;
        /// <summary>
        /// The delegate is kept in a static field so it stays referenced while Windows holds it. A
        /// delegate that has been collected would crash the process when the console event arrives.
        /// </summary>
        static MyWin32.HandlerRoutine cr = null;
		    /// Creates the necessary objects for maintaining data,
		    /// then the console server and finally the RMI server.
		    public static void Main(string[] args)
		    {
		       
            // Data files are read and written in the directory the executable is in, not the
            // current working directory.
            Data.IPersistentData data = new Data.BinaryData(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

          
            if (cr == null)
                cr = new MyWin32.HandlerRoutine(Client_Event);

            // Sets the new CtrlHandler // When the program closes.
            try
            {
                MyWin32.SetConsoleCtrlHandler(cr, true);
            }
            catch (DllNotFoundException)
            {
                // Without Kernel32 (Mono on Linux) Ctrl+C comes as CancelKeyPress instead. Mono's
                // Environment.Exit hangs while a remoting channel still listens, so they close first.
                Console.CancelKeyPress += delegate
                {
                    foreach (IChannel channel in ChannelServices.RegisteredChannels)
                        ChannelServices.UnregisterChannel(channel);
                    Client_Event(MyWin32.CtrlTypes.CTRL_C_EVENT);
                };
            }

		        catalogue = new Catalogue(data);
		        ServerConsole console = new ServerConsole(catalogue);
		        Net.RMIServer server = new Server.Net.RMIServer(catalogue);
		        server.Start();
		        // StartConsole blocks until the operator ends the console. Data is saved only
		        // after that, on a normal exit.
		        console.StartConsole();
            catalogue.SaveData();
		    }
        /// <summary>
        /// This runs on a system thread for Ctrl+C, Ctrl+Break, window close, logoff and shutdown.
        /// It saves data and then ends the process, so the normal save in Main is never reached.
        /// </summary>
        private static bool Client_Event(MyWin32.CtrlTypes type)
        {
            if (catalogue != null)
                catalogue.SaveData();
            Environment.Exit(0);
            return true;
        }
    }


    public class MyWin32
    {
        /// <summary>
        /// These values must match the Win32 console control codes. Values 3 and 4 are skipped,
        /// which is why logoff is set explicitly to 5.
        /// </summary>
        public enum CtrlTypes
        {
            CTRL_C_EVENT = 0,
            CTRL_BREAK_EVENT,
            CTRL_CLOSE_EVENT,
            CTRL_LOGOFF_EVENT = 5,
            CTRL_SHUTDOWN_EVENT
        }
        public delegate bool HandlerRoutine(CtrlTypes CtrlType);

        [DllImport("Kernel32")]
        public static extern bool SetConsoleCtrlHandler(HandlerRoutine Handler, bool Add);
    }
}
