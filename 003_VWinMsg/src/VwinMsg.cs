/*
 * Runs a tray window that listens on one configured port over TCP and UDP, decodes a 12-byte
 * binary header on each message and acts on its two-letter operation code: show a message box with
 * a sound, write a registry string value, or bring forward or start a client program. One thread
 * per protocol loops, posting an asynchronous accept or receive and waiting on a static event that
 * the socket callback sets, so the next one is posted while the current one is handled. Callbacks
 * hand the bytes to ProcessVistaMessage, which raises MessageReceived synchronously on the
 * callback thread, off the UI thread. Closing the form aborts both threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Media;
using Microsoft.Win32;
using log4net;

using Caldaria.Utilities.Win32Api;
using Caldaria.Utilities.VWinMsgLibrary;
using VWinPayments;

namespace VWinMsg
{
    /// <summary>
    /// Form on the UI thread whose socket work runs on two listener threads and on thread-pool
    /// callbacks; only AddToTextBox and the activation calls are marshalled back to the UI thread.
    /// </summary>
    public class VwinMsg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used with Invoke to rerun AddToTextBox on the thread that owns the text box.
        /// </summary>
        private delegate void AddToTextBoxDelegate(object item);
        /// <summary>
        /// These two let the message handler, which runs on a socket callback thread, call Activate
        /// and BringToFront on the UI thread.
        /// </summary>
        private delegate void ActivateDelegate();
        private delegate void BringToFrontDelegate();

        /// <summary>
        /// Each runs one listening loop until the close handlers abort it.
        /// </summary>
        public Thread listeningTcpThread;
        public Thread listeningUdpThread;
        /// <summary>
        /// Bound inside StartListeningOnTcp and passed as the async state of each BeginAccept, so
        /// the callback can end that accept.
        /// </summary>
        private Socket listenerTcp;
        /// <summary>
        /// Static, so shared by all instances; each loop resets its event, posts one operation and
        /// blocks until the callback sets it, so each protocol has one pending accept or receive at
        /// a time.
        /// </summary>
        public static ManualResetEvent allDoneTcp = new ManualResetEvent(false);
        public static ManualResetEvent allDoneUdp = new ManualResetEvent(false);

        public delegate void ProcessMessage(object messageFromServer);
        /// <summary>
        /// Raised by ProcessVistaMessage on a socket callback thread; handlers run before it
        /// continues, so a TCP connection stays open until they return.
        /// </summary>
        public event ProcessMessage MessageReceived;

        /// <summary>
        /// Used to pick the owner of the message box while this form is minimized.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetForegroundWindow")]
        public static extern IntPtr GetForegroundWindow();
        /// <summary>
        /// Set from Handle in the Load handler and used as the message-box owner when the form is
        /// not minimized; it is IntPtr.Zero until Load runs, and the listening threads start before
        /// that.
        /// </summary>
        private IntPtr hHandle;
        private IContainer components;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem restoreToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private TextBox txtDataRx;
        private GroupBox groupBox3;

        public VwinMsg()
        {
            InitializeComponent();

            // InitializeComponent makes the icon visible; this line runs after it, so
            // Program.visibleIcon decides the shown state.
            notifyIcon.Visible = Program.visibleIcon;
            this.MessageReceived += new ProcessMessage(VwinMsg_MessageReceived);
            
            // A failure to start either thread is rethrown wrapped, so the form is not created;
            // the UDP thread starts only after the TCP one has started.
            try
            {
                listeningTcpThread = new Thread(new ThreadStart(StartListeningOnTcp));
                listeningTcpThread.Start();
                Program.Log.Debug("Started TCP Listening thread");
            }
            catch (Exception excep)
            {
                listeningTcpThread.Abort();
                throw new Exception("An TCP Exception has occurred!", excep);
            }

            try
            {
                listeningUdpThread = new Thread(new ThreadStart(StartListeningOnUdp));
                listeningUdpThread.Start();
                Program.Log.Debug("Started UDP Listening thread\n");
            }
            catch (Exception excep)
            {
                listeningUdpThread.Abort();
                throw new Exception("An UDP Exception has occurred!", excep);
            }
        }

        /// <summary>
        /// Acts on one decoded message by its header operation code. Every exception thrown here,
        /// including the one for an unknown code, goes back to ProcessVistaMessage, which logs it;
        /// nothing is sent back to the sender.
        /// </summary>
        private void VwinMsg_MessageReceived(object messageFromServer)
        {
            // Shared by the KV and LA cases; Add throws on a repeated name, so a message naming a
            // parameter twice is refused, but names differing only in case are both accepted,
            // since matching below upper-cases them.
            Dictionary<String, String> CommandLineParms = new Dictionary<String, String>();
            string jobName = string.Empty;
            string SectionName = string.Empty;
            string KeyName = string.Empty;
            string KeyValue = string.Empty;
            string CommandLine = string.Empty;
            VistaMessage message = (VistaMessage)messageFromServer;

            switch (message.headerOpCode)
            {
                // The data's first character picks icon and sound: W gives Warning, U gives Error
                // with the Urgent sound, anything else Information. The shown text starts at index
                // 2, e.g. "W:Disk full" shows "Disk full"; data shorter than two characters throws
                // and is logged.
                case "BM":
                    // Display Message
                    string Title = "VISTA Message (Received " + DateTime.Now.ToLongTimeString() + ")";
                    MessageBoxIcon MsgIcon = MessageBoxIcon.Information;

                    // A missing key leaves SoundsReg null and the sound at "0"; each severity
                    // reads its own value from the key, defaulting to "0".
                    RegistryKey SoundsReg = Registry.CurrentUser;
                    SoundsReg = SoundsReg.OpenSubKey("Software\\Vista\\VWINMSG\\Sounds");
                    string sound = "0";

                    if (SoundsReg != null)
                    {
                        sound = SoundsReg.GetValue("Information", "0").ToString();
                    }

                    switch (message.data.Substring(0, 1))
                    {
                        case "W":
                            MsgIcon = MessageBoxIcon.Warning;

                            if (SoundsReg != null)
                            {
                                sound = SoundsReg.GetValue("Warning", "0").ToString();
                            }
                            break;
                        case "U":
                            MsgIcon = MessageBoxIcon.Error;
                            if (SoundsReg != null)
                            {
                                sound = SoundsReg.GetValue("Urgent", "0").ToString();
                            }
                            break;
                    }
                    int SoundInt = 0;
                    SoundPlayer player = null;
                    // A value that is not a number leaves player null, so nothing is played or
                    // waited on.
                    if (Int32.TryParse(sound, out SoundInt))
                    {
                        player = Sounds.Play(SoundInt, false);
                    }

                    // Find the owner window: the foreground window when minimized, otherwise this form
                    IWin32Window owner = null;
                    
                    // The form starts minimized and Main_Resize hides it, so the owner is usually
                    // whichever window has the foreground, which keeps the box above it; a zero
                    // handle gives no owner.
                    if (WindowState == FormWindowState.Minimized)
                    {
                        IntPtr hWnd = GetForegroundWindow();
                        owner = hWnd == IntPtr.Zero ? null : new WindowWrapper(hWnd);
                    }
                    else
                    {

                        // This handler runs on a socket callback thread, so the form's own calls
                        // go through Invoke.
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new ActivateDelegate(Activate));
                            this.Invoke(new BringToFrontDelegate(BringToFront));
                        }
                        else
                        {
                            this.Activate();
                            this.BringToFront();
                        }
                        owner = new WindowWrapper(hHandle);
                    }

                    // Show blocks this callback thread until OK is pressed; a TCP connection is
                    // closed only after that and after Sounds.Wait returns.
                    MessageBox.Show(owner, message.data.Substring(2, message.data.Length - 2), Title, MessageBoxButtons.OK, MsgIcon);

                    if (player != null)
                    {
                        Sounds.Wait(player);
                    }
                    break;
                // Data is comma-separated NAME=VALUE pairs, e.g.
                // "SECTIONNAME=App,KEYNAME=Mode,KEYVALUE=1" writes Mode=1 in the App section. A
                // piece without '=' or with an unknown name throws; text after a second '=' in a
                // piece is dropped, and values cannot hold commas.
                case "KV":
                    // Create Registry KeyValue
                    string[] SetRegParms = message.data.Split(',');
                    foreach (string cmdparm in SetRegParms)
                    {
                        string[] parms = cmdparm.Split('=');
                        CommandLineParms.Add(parms[0], parms[1]);
                        // Each pass walks the whole dictionary again, so earlier pairs are
                        // reapplied and the unknown-name check runs as each pair is added.
                        foreach (KeyValuePair<string, string> pair in CommandLineParms)
                        {
                            switch (pair.Key.ToString().ToUpper())
                            {
                                case "SECTIONNAME":
                                    SectionName = pair.Value;
                                    break;
                                case "KEYNAME":
                                    KeyName = pair.Value;
                                    break;
                                case "KEYVALUE":
                                    KeyValue = pair.Value;
                                    break;
                                default:
                                    throw new Exception("Invalid command line parameter" + pair.Key + "=" + pair.Value + "");
                            }
                        }
                    }

                    // An empty or missing KEYVALUE skips the write, so a message naming only a
                    // section and key changes nothing.
                    if (KeyValue.Length > 0)
                    {
                        SetRegistryValue(SectionName, KeyName, KeyValue);
                    }
                    break;
                // Same pairs as KV plus JOBNAME, with COMMAND= allowed in any position and taken
                // whole rather than split at '=', so a command line may hold '=' but not commas.
                // Any registry value is written before launching; when JOBNAME is given,
                // LaunchClient uses its login number and ignores COMMAND.
                case "LA":
                    // Launch Application, optionally creating a registry value first

                    string[] text2 = message.data.Split(',');
                    if (text2.Length > 0)
                    {
                        string[] parms = text2;
                        foreach (string cmdparm in parms)
                        {
                            if (cmdparm.StartsWith("COMMAND="))
                            {
                                // COMMAND can be anywhere
                                CommandLine = cmdparm.Replace("COMMAND=", "");
                            }
                            else
                            {
                                string[] cmdParm = cmdparm.Split('=');

                                CommandLineParms.Add(cmdParm[0], cmdParm[1]);
                                foreach (KeyValuePair<string, string> pair in CommandLineParms)
                                {
                                    switch (pair.Key.ToString().ToUpper())
                                    {
                                        case "JOBNAME":
                                            jobName = pair.Value;
                                            break;
                                        case "SECTIONNAME":
                                            SectionName = pair.Value;
                                            break;
                                        case "KEYNAME":
                                            KeyName = pair.Value;
                                            break;
                                        case "KEYVALUE":
                                            KeyValue = pair.Value;
                                            break;
                                        default:
                                            throw new Exception("Invalid command line parameter" + pair.Key + "=" + pair.Value + "");
                                    }
                                }
                            }
                        }
                        if (KeyValue.Length != 0)
                        {
                            SetRegistryValue(SectionName, KeyName, KeyValue);
                        }
                    }
                    LaunchClient(jobName, CommandLine);
                    break;
                default:
                    throw new Exception("Unknown message " + message.headerOpCode);
            }
        }

        /// <summary>
        /// Writes keyValue as a string named keyName under the current user's client key plus
        /// sectionName, creating subkeys as needed. A section whose segments, split on either
        /// slash, include exactly ".." is refused before anything is opened, e.g. App\..\Other
        /// throws while App\Sub is created. Registry failures are rethrown with the key and value.
        /// </summary>
        private void SetRegistryValue(string sectionName, string keyName, string keyValue)
        {
            RegistryKey myReg = Registry.CurrentUser;
            if (Array.IndexOf(sectionName.Split('\\', '/'), "..") >= 0)
            {
                throw new Exception("Section " + sectionName + " is not one of the client's settings");
            }
            try
            {
                myReg = myReg.CreateSubKey("Software\\Vista\\Client\\" + sectionName);
                myReg.SetValue(keyName, keyValue);
            }
            catch (Exception e)
            {
                throw new Exception("Unable to create Registy key " + keyName + "=" + keyValue + "", e);
            }
        }

        /// <summary>
        /// Brings forward a running client whose shared-memory job name equals jobName; otherwise
        /// starts a new client with either the login number stored for the job or the raw command
        /// line.
        /// </summary>
        private void LaunchClient(string jobName, string commandLine)
        {
            string LoginNumber;
            bool ClientRunning = false;

            Process[] parentProcesses = System.Diagnostics.Process.GetProcesses();
            foreach (Process line in parentProcesses)
            {
                // Every matching process checked before the found one also gets ShowWindow with
                // command 5, whether or not its job name matches.
                if (line.ProcessName == "Vwin")
                {
                    NTKernel.ShowWindow(line.MainWindowHandle, 5);
                    //Check for the JobName match
                    string Hex = line.MainWindowHandle.ToString("X8");
                    if (TaskName("Vis_" + Hex.ToString(), 12) == jobName)
                    {
                        ClientRunning = true;
                        // Both show calls are asynchronous, so this thread does not wait on the
                        // target window.
                        NTKernel.ShowWindowAsync(line.MainWindowHandle, (int)NTKernel.ShowWindowCommand.SW_SHOWMINIMIZED);

                        NTKernel.ShowWindowAsync(line.MainWindowHandle, (int)NTKernel.ShowWindowCommand.SW_RESTORE);
                        Program.Log.Debug("Found running process " + jobName + "");
                        break;
                    }
                }
            }

            if (!ClientRunning)
            {
                // The install directory comes from the Path value under the local machine client
                // key, falling back to a fixed directory when the key or value is missing.
                string WwinPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\VISTA\Client\Vwin")?.GetValue("Path")?.ToString() ?? @"C:\Program Files\Northwind Systems\VISTA Client Services\";
                WwinPath = System.IO.Path.Combine(WwinPath, "Vwin.exe");
                Program.Log.Debug("WWin path= " + WwinPath + "\n");

                // Launch the Application specified by jobName
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = WwinPath;
                if (jobName.Length > 0)
                {
                    // A missing Tasks key or a missing "<jobName>_Login" value makes the lookup
                    // throw, which is rethrown as a setup error, so no process starts; e.g. job
                    // Payroll reads Payroll_Login and passes "login=" plus that value.
                    RegistryKey TasksReg = Registry.CurrentUser;
                    try
                    {
                        TasksReg = TasksReg.OpenSubKey("Software\\Vista\\Glue\\Tasks");
                        LoginNumber = TasksReg.GetValue(jobName + "_Login").ToString();
                    }
                    catch (Exception)
                    {
                        throw new Exception("JobName login not setup for " + jobName + "");
                    }
                    Program.Log.Debug("loginNumber= " + LoginNumber + "\n");
                    info.WindowStyle = ProcessWindowStyle.Normal;
                    info.Arguments = "login=" + LoginNumber + "";
                }
                else
                {
                    // With no job, the command line is passed through unchanged; an empty one
                    // starts the client with no arguments.
                    Program.Log.Debug("No Job Specified so launch with pass command line" + commandLine);
                    // No job so assume a command line was passed 
                    info.Arguments = commandLine;
                }
                info.WindowStyle = ProcessWindowStyle.Normal;
                Process.Start(info);
            }
        }

        /// <summary>
        /// Opens the named file mapping and returns the ASCII text in the bytes read into b, from
        /// index 6 up to the first zero byte after it, e.g. "PAY1" followed by a zero gives "PAY1".
        /// Returns null when no mapping of that name exists. The local hHandle shadows the form's
        /// field.
        /// </summary>
        public string TaskName(string SharedMemoryName, uint NumBytes)
        {

            IntPtr hHandle = NTKernel.OpenFileMapping(NTKernel.File_Map_All_Access,
            false, SharedMemoryName);

            if (IntPtr.Zero == hHandle)
            {
                return null;
            }

            MemoryMappedFile oMappedFile = new MemoryMappedFile(hHandle, 20,
                MemoryMappedFile.FileAccess.ReadOnly);

            MemoryMappedFileView oMappedFileView =
                oMappedFile.CreateView(0, 10,
                MemoryMappedFileView.ViewAccess.Read);

            byte[] b = new byte[50];
            oMappedFileView.ReadBytes(b);
            int z = 0;
            // The scan starts at 6, so z is the terminator's index and z - 6 the text length.
            for (int i = 6; i < b.Length; i++)
            {
                if (b[i] == (byte)0)
                {
                    z = i;
                    break;
                }
            }
            return Encoding.ASCII.GetString(b, 6, z - 6);
        }

        /// <summary>
        /// Hiding on minimize leaves only the tray icon; restoring must call Show before setting
        /// Normal, as the double-click and Restore handlers do.
        /// </summary>
        private void Main_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                this.Hide();
            }
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Binds to the first IPv4 address DNS returns for this host, not to every interface, on
        /// the configured port, then loops posting one BeginAccept at a time. Any exception,
        /// including the abort from the close handlers, is logged as a TCP error and ends the
        /// thread.
        /// </summary>
        public void StartListeningOnTcp()
        {
            // Resolve the local endpoint for the socket. Using the first IPv4 address and port # from settings
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress ipAddress = null;
            foreach (IPAddress address in host.AddressList)
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipAddress = address;
                    break;
                }
            }

            IPEndPoint localEndPoint = new IPEndPoint(ipAddress, VWinMsg.Properties.Settings.Default.ListenPort);

            // Create a TCP/IP socket.
            listenerTcp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // Bind the socket to the local endpoint and listen for incoming connections.
            try
            {
                listenerTcp.Bind(localEndPoint);
                // Up to 100 connections can wait to be accepted.
                listenerTcp.Listen(100);

                while (true)
                {
                    // Set the event to nonsignaled state.
                    allDoneTcp.Reset();

                    // Start an asynchronous socket to listen for connections.
                    Program.Log.Debug("Waiting for a connection on port " + VWinMsg.Properties.Settings.Default.ListenPort + " using TCP ..\n");
                    listenerTcp.BeginAccept(new AsyncCallback(AcceptCallbackTcp), listenerTcp);

                    // Wait until a connection is made before continuing.
                    allDoneTcp.WaitOne();
                }
            }
            catch (Exception e)
            {
                Program.Log.Error("Error on Tcp Connection", e);
            }
        }

        /// <summary>
        /// Sets the event first so the loop posts the next accept at once, then starts reading this
        /// connection into a fresh StateObject from offset 0; ReadCallback continues from there.
        /// </summary>
        public void AcceptCallbackTcp(IAsyncResult ar)
        {
            // Signal the main thread to continue.
            allDoneTcp.Set();

            // Get the socket that handles the client request.
            Socket listener = (Socket)ar.AsyncState;
            Socket handler = listener.EndAccept(ar);

            // Create the state object.
            StateObject state = new StateObject();
            state.workSocket = handler;
            handler.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0,
                new AsyncCallback(ReadCallback), state);
        }

        /// <summary>
        /// Handles one datagram as a whole message: sets the event so the loop posts the next
        /// receive, logs the bytes in dump form, and decodes them. The sender endpoint filled in by
        /// EndReceiveFrom is not used further, and UDP data is not shown in the text box.
        /// </summary>
        public void AcceptCallbackUdp(IAsyncResult ar)
        {
            string content = String.Empty;

            // Signal the main thread to continue. 
            allDoneUdp.Set();

            // Get the socket that handles the client request.
            StateObject state = (StateObject)ar.AsyncState;
            Socket s = state.workSocket;

            EndPoint epSender = new IPEndPoint(IPAddress.Any, VWinMsg.Properties.Settings.Default.ListenPort);
            int read = s.EndReceiveFrom(ar, ref epSender);
            Program.Log.Info(Dumpbuf(state.buffer, 0, read));

            if (read > 0)
            {
                ProcessVistaMessage(ref content, state, read);
            }
        }

        /// <summary>
        /// Collects one TCP message across receives in the same StateObject buffer, counting bytes
        /// in state.received, then decodes it, shows its data and closes the connection. A
        /// zero-byte read means the peer closed first, and the socket is closed without decoding.
        /// </summary>
        public void ReadCallback(IAsyncResult ar)
        {
            string content = String.Empty;

            // Retrieve the state object and the handler socket
            // from the asynchronous state object.
            StateObject state = (StateObject)ar.AsyncState;
            Socket handler = state.workSocket;

            // Read data from the client socket. 
            int bytesRead = handler.EndReceive(ar);

            if (bytesRead > 0)
            {
                state.received += bytesRead;

                // Check for the whole message: the length its header gives, or a full buffer. If it is not
                // there, read more data after what has arrived.
                if (state.received >= 12 && (state.received >= BitConverter.ToInt32(state.buffer, 2) || state.received == StateObject.BufferSize))
                {
                    Caldaria.Utilities.VWinMsgLibrary.VistaMessage message = ProcessVistaMessage(ref content, state, state.received);

                    // All the data has been read from the 
                    // client. Log it and show it in the text box.
                    Program.Log.Debug("Read " + content.Length + " bytes from socket. \n Data : " + content + "\n");
                    // Only TCP messages reach the text box; AddToTextBox marshals to the UI
                    // thread.
                    AddToTextBox(message.data);
                    handler.Shutdown(SocketShutdown.Both);
                    handler.Close();
                }
                else
                {
                    // Not all data received. Get more.
                    handler.BeginReceive(state.buffer, state.received, StateObject.BufferSize - state.received, 0,
                    new AsyncCallback(ReadCallback), state);
                }
            }
            else
            {
                handler.Close();
            }
        }

        /// <summary>
        /// Decodes the header: bytes 0-1 signature, 2-5 total length, 6-7 data offset, 8-9 version,
        /// all little-endian, and 10-11 the operation code; data runs from the offset to the total
        /// length. E.g. length 20 and offset 12 with 20 bytes received give 8 data bytes. Content
        /// receives every byte as ASCII whether or not the message was acted on.
        /// </summary>
        private VistaMessage ProcessVistaMessage(ref string content, StateObject state, int bytesRead)
        {
            VistaMessage message = new VistaMessage();

            message.signature = Encoding.ASCII.GetString(state.buffer, 0, 2);

            UInt32 number = 0;
            // Each loop builds its value from the highest byte down, e.g. bytes 2 to 5 holding 01
            // 02 00 00 give 0x0201, which is 513.
            for (int i = 5; i >= 2; i--)
            {
                number = (number << 8) + state.buffer[i];
            }
            message.messageLength = (int)number;

            number = 0;
            for (int i = 7; i >= 6; i--)
            {
                number = (number << 8) + state.buffer[i];
            }
            message.dataOffset = (short)number;

            number = 0;
            for (int i = 9; i >= 8; i--)
            {
                number = (number << 8) + state.buffer[i];
            }
            message.headerVersion = (int)number;

            message.headerOpCode = Encoding.ASCII.GetString(state.buffer, 10, 2);

            try
            {
                // A length beyond the bytes received, or an offset inside the header, is refused
                // before any data is read, and logged like any other failure.
                if (message.messageLength > bytesRead || message.dataOffset < 12)
                {
                    throw new Exception("Length " + message.messageLength + " and data offset " + message.dataOffset + " do not fit the " + bytesRead + " bytes received");
                }
                message.data = Encoding.ASCII.GetString(state.buffer, message.dataOffset, message.messageLength - message.dataOffset);
                // Runs the handlers on this thread; whatever they throw is caught below, so the
                // caller always gets the message back and can close the connection.
                this.MessageReceived(message);
            }
            catch (Exception e)
            {
                // A message refused, one whose header does not fit it, or one that could not be acted on, is reported in the log
                Program.Log.Error("Message " + message.headerOpCode + " not acted on", e);
            }


            // There  might be more data, so store the data received so far.
            state.sb.Append(Encoding.ASCII.GetString(state.buffer, 0, bytesRead));

            content = state.sb.ToString();

            return message;
        }

        /// <summary>
        /// Binds a datagram socket to the same first IPv4 address and port as TCP and loops posting
        /// one BeginReceiveFrom at a time, each with a new StateObject so a datagram still being
        /// handled keeps its own buffer. Only socket errors are caught, and they are rethrown
        /// wrapped with the error code.
        /// </summary>
        public void StartListeningOnUdp()
        {
            try
            {
                // Establish the local endpoint for the socket.
                IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
                IPAddress ipAddress = null;
                foreach (IPAddress address in host.AddressList)
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        ipAddress = address;
                        break;
                    }
                }
                IPEndPoint localEndPoint = new IPEndPoint(ipAddress, VWinMsg.Properties.Settings.Default.ListenPort);
                // Create a UDP/IP socket.
                Socket listener;
                listener = new Socket(localEndPoint.Address.AddressFamily, SocketType.Dgram, ProtocolType.Udp);

                // Any remote host can connect to us
                EndPoint remoteEndPoint = new IPEndPoint(IPAddress.Any, 0);

                // Bind the socket to the local endpoint and listen for incoming connections.
                listener.Bind(localEndPoint);
                while (true)
                {
                    // Set the event to nonsignaled state.
                    allDoneUdp.Reset();
                    StateObject state = new StateObject();
                    state.workSocket = listener;
                    listener.BeginReceiveFrom(state.buffer, 0, StateObject.BufferSize, 0, ref remoteEndPoint, new AsyncCallback(AcceptCallbackUdp), state);

                    Program.Log.Debug("Waiting for a connection on port " + VWinMsg.Properties.Settings.Default.ListenPort + " using UDP ..\n");

                    // Wait until a connection is made before continuing.
                    allDoneUdp.WaitOne();
                    // Logged once per datagram, after its callback has set the event.
                    Program.Log.Debug("Client is connected through UDP.");
                }
            }
            catch (SocketException sezaws)
            {
                throw new Exception("A Socket Exception has occurred!" + sezaws.ErrorCode, sezaws);
            }
        }

        /// <summary>
        /// Appends to the received-data box, calling itself again on the UI thread when reached
        /// from a socket callback; messages are appended with no separator between them.
        /// </summary>
        private void AddToTextBox(object item)
        {
            if (this.txtDataRx.InvokeRequired)
            {
                this.txtDataRx.Invoke(new AddToTextBoxDelegate(AddToTextBox), new object[] { item });
            }
            else
            {
                txtDataRx.Text += (string)item;
            }
        }

        /// <summary>
        /// Caches the window handle on the UI thread for the message handler, which runs on socket
        /// threads.
        /// </summary>
        private void VwinMsg_Load(object sender, EventArgs e)
        {
            hHandle = this.Handle;
        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The listening threads block on their events, so they are aborted after Exit is requested
        /// to let the process end.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
            listeningTcpThread.Abort();
            listeningUdpThread.Abort();
        }

        private void VwinMsg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The tray icon is removed here: left to its finalizer, it outlives the message loop and the program cannot end.
            notifyIcon.Dispose();
            // The TCP thread's catch block logs this abort as a TCP error on each close.
            listeningTcpThread.Abort();
            listeningUdpThread.Abort();
        }

        /// <summary>
        /// Appends a byte to the dump, run-length encoded when repeated 5 or more times.
        /// </summary>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="sb"></param>
        private void DumpChar(byte b, int c, StringBuilder sb)
        {
            // Bytes 32 to 127 print as themselves, others as \x with lowercase hex and no padding;
            // runs of 2 to 4 repeat the single form, while 5 or more get a (count) prefix. E.g.
            // 0x0A once gives \xa, three A bytes give AAA, seven give (7)A.
            if (c == 1)
            {
                if (b > 31 && b < 128) // 32 is the start of visible characters
                    sb.AppendFormat(@"{0}", (char)b);
                else
                    sb.AppendFormat(@"\x{0:x}", b);
            }
            else if (c < 5)
            {
                for (int j = 0; j < c; j++) DumpChar(b, 1, sb);
            }
            else
            {
                if (b > 31 && b < 128) // 32 is the start of visible characters
                    sb.AppendFormat(@"({0}){1}", c, (char)b);
                else
                    sb.AppendFormat(@"({0})\x{1:x}", c, b);
            }
        }

        /// <summary>
        /// Splits the bytes from offset into runs of equal bytes and hands each run to DumpChar,
        /// stopping at the buffer's end even if count asks for more.
        /// </summary>
        public string Dumpbuf(byte[] buffer, int offset, int count)
        {
            // Dump rows of data like this:
            // Hyder\x2\xba(17)\x4
            // \xb1\xae(4)Ch\xae(5)c
            StringBuilder dumped = new StringBuilder();

            // Lies outside the byte range, so the first byte always starts a new run.
            const int NONE = 257;

            int chr = NONE;
            int cnt = 1;

            for (int i = offset; i < buffer.Length && i < offset + count; i++)
            {
                if (buffer[i] != chr)
                {
                    if (chr != NONE)
                        DumpChar((byte)chr, cnt, dumped);
                    cnt = 1;
                    chr = buffer[i];
                }
                else
                    cnt += 1;
            }
            // Flushes the last run, which the loop only records.
            DumpChar((byte)chr, cnt, dumped);

            return (dumped.ToString());
        }

        /// <summary>
        /// Runs after FormClosing, so the threads are aborted again here.
        /// </summary>
        private void VwinMsg_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
            listeningTcpThread.Abort();
            listeningUdpThread.Abort();
        }

        /// <summary>
        /// The designer's container owns the tray icon and its menu, so disposing it removes both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tray icon with its Restore and Close menu, and one multiline text box that
        /// grows with the form; the form starts minimized and out of the taskbar, and its Load,
        /// Resize and closing events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VwinMsg));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtDataRx = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.contextMenuStrip.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "VWinMsg";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(114, 48);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.restoreToolStripMenuItem.Text = "Restore";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // txtDataRx
            // 
            this.txtDataRx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDataRx.Location = new System.Drawing.Point(8, 19);
            this.txtDataRx.Multiline = true;
            this.txtDataRx.Name = "txtDataRx";
            this.txtDataRx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDataRx.Size = new System.Drawing.Size(346, 454);
            this.txtDataRx.TabIndex = 5;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.txtDataRx);
            this.groupBox3.Location = new System.Drawing.Point(3, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(360, 479);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Data Received";
            // 
            // VwinMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 503);
            this.Controls.Add(this.groupBox3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VwinMsg";
            this.ShowInTaskbar = false;
            this.Text = "VWinMsg";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.VwinMsg_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VwinMsg_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VwinMsg_FormClosing);
            this.Resize += new System.EventHandler(this.Main_Resize);
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
