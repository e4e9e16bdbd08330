/*
 * Decides at startup whether this process is the first copy for the current user, using a named
 * mutex built from the given name and the user name. The first copy starts a background thread
 * that serves a named pipe one connection at a time. Each argument list it receives is posted to
 * the UI thread through SignalExternalCommandLineArgs. A later copy writes its own command line to
 * that pipe, one argument per line, and gets false back. Cleanup releases the mutex the first copy
 * holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows;

namespace Microsoft.Shell
{
    /// <summary>
    /// Keeps one running copy per user. The first launch owns a named mutex and listens on a named
    /// pipe; a later launch sends its command line down the pipe to the first one and returns false.
    /// (The named pipe takes the place of the .NET Remoting channel, which .NET 10 lacks.)
    /// </summary>
    public static class SingleInstance<TApplication> where TApplication : Application, ISingleInstanceApp
    {
        private const string ChannelNameSuffix = "SingleInstanceIPCChannel";

        private static Mutex singleInstanceMutex;
        private static string channelName;

        public static bool InitializeAsFirstInstance(string uniqueName)
        {
            // For uniqueName "MD" and user "op", the mutex is named "MDop" and the pipe
            // "MDopSingleInstanceIPCChannel".
            string applicationIdentifier = uniqueName + Environment.UserName;
            channelName = applicationIdentifier + ChannelNameSuffix;

            bool firstInstance;
            // Asking for initial ownership makes the creating thread own the mutex; firstInstance
            // is false when another process created it first.
            singleInstanceMutex = new Mutex(true, applicationIdentifier, out firstInstance);
            if (firstInstance)
            {
                // A background thread does not keep the process alive once the application ends.
                Thread listener = new Thread(ListenForArguments) { IsBackground = true };
                listener.Start();
            }
            else
            {
                SignalFirstInstance(Environment.GetCommandLineArgs());
            }
            return firstInstance;
        }

        public static void Cleanup()
        {
            if (singleInstanceMutex != null)
            {
                singleInstanceMutex.ReleaseMutex();
                singleInstanceMutex.Close();
                singleInstanceMutex = null;
            }
        }

        private static void SignalFirstInstance(string[] args)
        {
            try
            {
                using (NamedPipeClientStream client = new NamedPipeClientStream(".", channelName, PipeDirection.Out))
                {
                    // Waits at most 3000 ms for the listener; a timeout or pipe error is
                    // swallowed, so the later copy still just returns false.
                    client.Connect(3000);
                    // Disposing the writer flushes the lines and closes the pipe, and that ends
                    // the listener's read loop.
                    using (StreamWriter writer = new StreamWriter(client))
                    {
                        foreach (string arg in args)
                        {
                            writer.WriteLine(arg);
                        }
                    }
                }
            }
            catch (TimeoutException) { }
            catch (IOException) { }
        }

        private static void ListenForArguments()
        {
            while (true)
            {
                List<string> args = new List<string>();
                using (NamedPipeServerStream server = new NamedPipeServerStream(channelName, PipeDirection.In))
                {
                    server.WaitForConnection();
                    using (StreamReader reader = new StreamReader(server))
                    {
                        string line;
                        // ReadLine returns null once the sender closes its end, so all lines of
                        // one connection form one list.
                        while ((line = reader.ReadLine()) != null)
                        {
                            args.Add(line);
                        }
                    }
                }

                // With no current application, such as during shutdown, the received list is
                // dropped.
                Application application = Application.Current;
                if (application != null)
                {
                    application.Dispatcher.BeginInvoke(new Action(() => ((TApplication)application).SignalExternalCommandLineArgs(args)));
                }
            }
        }
    }
}
