/*
 * Runs a TCP server that keeps a bounded number of background tasks waiting on one TcpListener and
 * hands each accepted client to a caller-supplied connection handler. Run blocks its thread,
 * calling ConnectionLooper over and over; each pass tops the task list up to
 * MaxConCurrentListeners and then waits up to AwaiterTimeoutInMS for one task to finish. Each task
 * accepts a client and runs ProcessMessagesFromClient, which raises ClientConnected, calls the
 * handler with the stream, disposes both and raises ClientDisconnected. Stop only sets the exit
 * flag, which Run checks between passes, and failures are reported through ErrorF.Show rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace DrataTec.Server
{
    using DrataTec.Constants;
    using DrataTec.Function;
    using System.Diagnostics;

    internal class IServer
    {
        #region Delegates

        /// <summary>
        /// The connection and stream are both disposed as soon as the handler returns, so all I/O
        /// on them must finish inside the handler.
        /// </summary>
        public delegate void ConnectionHandlerDelegate(TcpClient Connection, NetworkStream connectedAutoDisposedNetStream);

        public delegate void MessageDelegate(string Message);

        #endregion

        #region Fields

        /// <summary>
        /// This caps each Task.WaitAny in ConnectionLooper, and so bounds how long Run takes to
        /// notice ExitSignal when no client finishes.
        /// </summary>
        protected readonly int AwaiterTimeoutInMS;

        public readonly string Host;
        public readonly int Port;
        protected readonly int MaxConCurrentListeners;

        protected readonly TcpListener Listener;

        public bool IsRunning;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _ExitSignal;

        #endregion

        #region Props
        public bool ExitSignal
        {
            get
            {
                return _ExitSignal;
            }
            set
            {
                _ExitSignal = value;
            }
        }
        #endregion

        protected List<Task> TCPClientTasks = [];
        protected readonly ConnectionHandlerDelegate? OnHandleConnection;
        protected readonly MessageDelegate? OnMessage;

        #region Events
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler? ClientConnectedEvent;

        /// <summary>
        /// Client connection
        /// has been accept and connected
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler? ClientConnected
        {
            // This is a lock-free subscribe. It combines the new handler with a snapshot of the
            // field and stores the result only if the field still holds that snapshot. If another
            // thread changed the field in between, CompareExchange returns the newer value and the
            // loop retries with it, so no concurrent subscription is lost.
            add
            {
                EventHandler? handler2;
                EventHandler? handler = ClientConnectedEvent;
                do
                {
                    handler2 = handler;
                    EventHandler? handler3 = (EventHandler?)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ClientConnectedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
            // This uses the same retry loop with Delegate.Remove; removing a handler that is not
            // subscribed leaves the list unchanged.
            remove
            {
                EventHandler? handler2;
                EventHandler? handler = ClientConnectedEvent;
                do
                {
                    handler2 = handler;
                    EventHandler? handler3 = (EventHandler?)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ClientConnectedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ClientDisconnectEventHandler? ClientDisconnectedEvent;

        /// <summary>
        /// Client connection
        /// disconnected
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public event ClientDisconnectEventHandler? ClientDisconnected
        {
            add
            {
                ClientDisconnectEventHandler? handler2;
                ClientDisconnectEventHandler? handler = ClientDisconnectedEvent;
                do
                {
                    handler2 = handler;
                    ClientDisconnectEventHandler? handler3 = (ClientDisconnectEventHandler?)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ClientDisconnectedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                ClientDisconnectEventHandler? handler2;
                ClientDisconnectEventHandler? handler = ClientDisconnectedEvent;
                do
                {
                    handler2 = handler;
                    ClientDisconnectEventHandler? handler3 = (ClientDisconnectEventHandler?)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref ClientDisconnectedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        #endregion

        #region Triggern der Ereignisse
        internal void OnClientConnected(EventArgs e)
        {
            try
            {
                // When nobody has subscribed, the ?. call skips the raise. An exception from a
                // subscriber is caught and shown on the console, and any handlers after it in the
                // invocation list are not called.
                ClientConnectedEvent?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-MAINTAINER");
            }
        }

        internal void OnClientDisconnected(ClientDisconnectEventArgs e)
        {
            try
            {
                ClientDisconnectedEvent?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-MAINTAINER");
            }
        }

        #endregion

        /// <summary>
        /// This evaluates to "DrataTec.Server", because nameof yields only the identifier text.
        /// </summary>
        private const string cProjectName = nameof(DrataTec) + "." + nameof(Server);
        private const string cClassName = nameof(IServer);

        public IServer(MessageDelegate onMessage, ConnectionHandlerDelegate connectionHandler, string host = "0.0.0.0",
            int port = 8080, int maxConcurrentListeners = 10, int awaiterTimeoutInMS = 500)
        {
            try
            {
                OnMessage = onMessage;
                OnHandleConnection = connectionHandler;
                Host = host;
                Port = port;
                MaxConCurrentListeners = maxConcurrentListeners;
                AwaiterTimeoutInMS = awaiterTimeoutInMS;
                // The listener is only created here; Run starts it. A host that IPAddress.Parse
                // rejects is reported in a message box instead of being thrown.
                Listener = new(IPAddress.Parse(Host), Port);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-MAINTAINER");
            }
        }

        public void Run()
        {
            try
            {
                if (IsRunning)
                    return;

                IsRunning = true;
                Listener.Start();

                // The flag is reset so that a Stop from an earlier run does not end this one at
                // once. A Stop called before Run is ignored anyway, because IsRunning was false.
                _ExitSignal = false;
                while (!_ExitSignal)
                    ConnectionLooper();

                IsRunning = false;
                Listener.Stop();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-MAINTAINER");
            }
        }

        public void Stop()
        {
            try
            {
                if (IsRunning)
                    _ExitSignal = true;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-MAINTAINER");
            }
        }

        protected virtual void ConnectionLooper()
        {
            try
            {
                // With the default of 10, the first pass adds 10 tasks that each await a client.
                // Later passes add only as many tasks as were removed, so at most 10 clients are
                // accepted or served at once.
                while (TCPClientTasks.Count < MaxConCurrentListeners)
                {
                    Task healthcheck = Task.Run(async () =>
                    {
                        // Hier hole dir den Empfangenen ConnectingClient
                        var client = await Listener.AcceptTcpClientAsync();

                        // This runs synchronously inside the task, so the task and its slot stay
                        // busy until the client has been fully handled.
                        ProcessMessagesFromClient(client);
                    });
                    TCPClientTasks.Add(healthcheck);
                }


                // WaitAny returns the index of the first task that completed, faulted or not, or
                // -1 after the timeout. With 500 ms and no finished task, the pass returns after
                // half a second so Run can recheck ExitSignal, and at most one task is removed per
                // pass.
                var awaiterId = Task.WaitAny(TCPClientTasks.ToArray(), AwaiterTimeoutInMS);
                if (awaiterId >= 0)
                    TCPClientTasks.RemoveAt(awaiterId);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-MAINTAINER");
            }
        }

        protected virtual void ProcessMessagesFromClient(TcpClient Connection)
        {
            try
            {
                string EndPoint;
                using (Connection)
                {
                    // The endpoint is captured before disposal so it can still be reported after
                    // the using block closes the connection.
                    EndPoint = Connection.Client.RemoteEndPoint.ToString();
                    System.Console.WriteLine("Client-Verbunden: " + EndPoint);
                    // An already disconnected client makes the method return without raising
                    // either event or printing the disconnect line, while the using still disposes
                    // the connection.
                    if (!Connection.Connected)
                        return;

                    OnClientConnected(new EventArgs());

                    using (NetworkStream Nstream = Connection.GetStream())
                    {
                        // An exception from the handler jumps to the catch below, which skips the
                        // ClientDisconnected raise and its console line.
                        OnHandleConnection!(Connection, Nstream);
                    }
                }
                // This is raised after the connection is disposed, so subscribers receive only the
                // endpoint string.
                OnClientDisconnected(new ClientDisconnectEventArgs(EndPoint));
                System.Console.WriteLine("Client abgemeldet: " + EndPoint);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-MAINTAINER");
            }
        }
    }
}
