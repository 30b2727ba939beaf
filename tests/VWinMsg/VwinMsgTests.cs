/*
 * Runs the VWinMsg program in-process and checks how it handles the messages it receives. The
 * constructor points the program's settings at a free port and sends its log4net output to a
 * MemoryAppender. It then calls the assembly's entry point on an STA thread and waits until the
 * form is open and both listeners are logged. Tests send framed messages through VistaSend and
 * then check the registry, the log, the form's received-data box or files a started program
 * leaves. Calls into the form go through Invoke, since its controls belong to the entry point's
 * thread. Dispose closes the program from its menu and removes every key and folder the tests may
 * have made.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Config;
using Microsoft.Win32;
using Xunit;
using Send = VistaSend.Program;
using VwinMsgForm = VWinMsg.VwinMsg;

namespace Vista.Tests.VWinMsg
{
    // Each test starts VWinMsg as its Main does, on a free loopback port, and sends it framed messages.
    // Run inside a private network namespace, where the host's first IPv4 address is 127.0.0.1.
    public class VwinMsgTests : IDisposable
    {
        /// <summary>
        /// Client section that KV messages write to and that Dispose removes.
        /// </summary>
        private const string Section = "VWinMsgTest";
        private readonly int port;
        private readonly Thread main;
        private readonly MemoryAppender log = new MemoryAppender();
        private readonly VwinMsgForm form;
        /// <summary>
        /// A fresh Guid for each test keeps the copies of Vwin.exe apart.
        /// </summary>
        private readonly string vwinFolder = Path.Combine(Path.GetTempPath(), "vwinmsg-test-" + Guid.NewGuid().ToString("N"));

        public VwinMsgTests()
        {
            port = Loopback.FreePort();
            Assembly program = typeof(VwinMsgForm).Assembly;
            ((ApplicationSettingsBase)program.GetType("VWinMsg.Properties.Settings").GetProperty("Default").GetValue(null))["ListenPort"] = port;
            Registry.CurrentUser.CreateSubKey(@"Software\Vista\Client\" + Section).Close();
            // Points that assembly's log repository at the in-memory appender, which Logged then
            // searches.
            BasicConfigurator.Configure(LogManager.GetRepository(program), log);
            main = new Thread(() => program.EntryPoint.Invoke(null, null));
            // Windows Forms needs a single-threaded apartment for the message loop.
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            try
            {
                form = Wait(() => Application.OpenForms.OfType<VwinMsgForm>().FirstOrDefault());
                // Tests begin only after both listeners are logged as up, so no message is sent to
                // a closed port.
                Wait(() => Logged("using UDP") && Logged("using TCP"));
            }
            catch
            {
                Dispose(); // its listening threads would otherwise keep the test run alive
                throw;
            }
        }

        public void Dispose()
        {
            // Closed only if the program is running and its form was found; otherwise there is no
            // menu to click.
            if (main.IsAlive && form != null)
            {
                Click("closeToolStripMenuItem");
                main.Join(10000);
            }
            // Reset so the next test's appender is the only one attached.
            LogManager.GetRepository(typeof(VwinMsgForm).Assembly).ResetConfiguration();
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Vista\Client\" + Section, false);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Vista\VWINMSG", false);
            // CreateSubKey opens the key if it exists, and a missing value is ignored.
            Registry.CurrentUser.CreateSubKey(@"Software\Vista\Glue\Tasks").DeleteValue("VWTEST_Login", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\VISTA\Client\Vwin", false);
            if (Directory.Exists(vwinFolder)) Directory.Delete(vwinFolder, true);
        }

        private static T Wait<T>(Func<T> until)
        {
            // 200 tries 50 ms apart, about 10 s in all.
            for (int i = 0; i < 200; i++)
            {
                T value = default(T);
                try { value = until(); } catch (InvalidOperationException) { } // the open forms changed meanwhile
                // A false or null result counts as not ready yet, so a bool condition waits until
                // it holds.
                if (!Equals(value, default(T))) return value;
                Thread.Sleep(50);
            }
            throw new TimeoutException();
        }

        /// <summary>
        /// Also searches exception messages, since some failures are logged only as an exception.
        /// </summary>
        private bool Logged(string text) => log.GetEvents().Any(e => e.RenderedMessage.Contains(text) || (e.ExceptionObject?.Message.Contains(text) ?? false));

        private T Member<T>(string name) => (T)typeof(VwinMsgForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private void Click(string item) => form.Invoke((Action)(() => Member<ToolStripMenuItem>(item).PerformClick()));

        private string Received => (string)form.Invoke((Func<string>)(() => Member<TextBox>("txtDataRx").Text));

        /// <summary>
        /// The false flag sends over TCP; the UDP sends below pass true.
        /// </summary>
        private void Tcp(byte[] message) => Send.Send("127.0.0.1", port, false, message);

        private void Tcp(string opCode, string data) => Tcp(Send.Frame(opCode, data));

        private static object Value(string name) => Registry.CurrentUser.OpenSubKey(@"Software\Vista\Client\" + Section)?.GetValue(name);

        [Fact]
        public void StartListensOnTheSettingsPortOverTcpAndUdpAndLogsIt()
        {
            Assert.True(Logged("Waiting for a connection on port " + port + " using TCP"));
            Assert.True(Logged("Waiting for a connection on port " + port + " using UDP"));
        }

        [Fact]
        public void BmShowsTheTextInABoxTitledWithTheTimeAtItsLevel()
        {
            // Its sound plays while the box shows, and stops once it is closed: the data reaches the box only after that.
            Registry.CurrentUser.CreateSubKey(@"Software\Vista\VWINMSG\Sounds").SetValue("Warning", "2");
            // Sent on another task, because the send does not finish while the box is open.
            Task sent = Task.Run(() => Tcp("BM", "W Disk nearly full"));
            Form box = Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text.StartsWith("VISTA Message (Received ")));
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo icon = box.GetType().GetField("icon_image", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal("Disk nearly full", text.GetValue(box));
            Assert.Same(SystemIcons.Warning, icon.GetValue(box));
            // Skips the 24 characters of "VISTA Message (Received " and drops the closing ")";
            // Parse throws if the rest is not a time.
            DateTime.Parse(box.Text.Substring(24).TrimEnd(')'));
            box.Invoke((Action)box.Close);
            Assert.True(sent.Wait(10000));
            Assert.Equal("W Disk nearly full", Received);
        }

        [Fact]
        public void KvSetsTheValueInItsClientSectionCreatingItAndRefusesAnUnknownParameter()
        {
            // Removed so KV must create the section itself.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Vista\Client\" + Section);
            // The unknown COLOUR parameter makes the program refuse the whole message, so Printer
            // is not written.
            Tcp("KV", "SECTIONNAME=" + Section + ",KEYNAME=Printer,KEYVALUE=LPT9,COLOUR=red");
            Assert.Null(Value("Printer"));
            Assert.True(Logged("Invalid command line parameter"));
            Tcp("KV", "SECTIONNAME=" + Section + ",KEYNAME=Printer,KEYVALUE=LPT2");
            Assert.Equal("LPT2", Value("Printer"));
        }

        [Fact]
        public void LaStartsVwinWithTheJobsLoginOrTheCommandAndReportsAJobWithNoLogin()
        {
            Directory.CreateDirectory(vwinFolder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Vwin.exe"), Path.Combine(vwinFolder, "Vwin.exe"));
            // The program looks for Vwin.exe in the folder this HKLM value names.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\VISTA\Client\Vwin").SetValue("Path", vwinFolder);
            Registry.CurrentUser.CreateSubKey(@"Software\Vista\Glue\Tasks").SetValue("VWTEST_Login", "42");
            // Written by the copied Vwin.exe with the arguments it received.
            string started = Path.Combine(vwinFolder, "Vwin.log");

            Tcp("LA", "JOBNAME=NOJOB");
            Assert.True(Logged("JobName login not setup for NOJOB"));
            Tcp("LA", "JOBNAME=VWTEST,SECTIONNAME=" + Section + ",KEYNAME=Job,KEYVALUE=Payroll");
            Assert.Equal("Payroll", Value("Job"));
            // The login 42 set for VWTEST in the task key is what Vwin receives.
            Assert.Equal("login=42", Wait(() => File.Exists(started) ? File.ReadAllText(started) : null).Trim());
            // Removed so the next start is read from a fresh file.
            File.Delete(started);
            Thread.Sleep(1500); // under Mono, LA fails if a process (here that Vwin) ends while it lists them
            // COMMAND is passed to Vwin as it stands.
            Tcp("LA", "COMMAND=login=7 menu=AP");
            Assert.Equal("login=7 menu=AP", Wait(() => File.Exists(started) ? File.ReadAllText(started) : null).Trim());
        }

        [Fact]
        public void TcpDataIsAddedToTheDataReceivedBoxAndUdpIsActedOnTheSameWay()
        {
            Tcp("KV", "SECTIONNAME=" + Section + ",KEYNAME=Via,KEYVALUE=tcp");
            Assert.Equal("SECTIONNAME=" + Section + ",KEYNAME=Via,KEYVALUE=tcp", Received);
            // A datagram cut short of the length its header gives is refused, and the next one is acted on.
            byte[] udp = Send.Frame("KV", "SECTIONNAME=" + Section + ",KEYNAME=Via,KEYVALUE=udp");
            // Only the first 30 bytes are sent, fewer than the header's length; the full datagram
            // follows it.
            Send.Send("127.0.0.1", port, true, udp.Take(30).ToArray());
            Send.Send("127.0.0.1", port, true, udp);
            Wait(() => "udp".Equals(Value("Via")));
            Assert.True(Logged("do not fit the 30 bytes received"));

            // A message that arrives in two parts is read whole before it is acted on.
            byte[] split = Send.Frame("KV", "SECTIONNAME=" + Section + ",KEYNAME=Split,KEYVALUE=" + new string('y', 40));
            using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", port))
            {
                client.GetStream().Write(split, 0, 30);
                // The pause makes the two parts arrive as separate reads.
                Thread.Sleep(500);
                client.GetStream().Write(split, 30, split.Length - 30);
                // Blocks until the program answers or closes the connection, so the message has
                // been acted on before the value is read.
                client.GetStream().Read(new byte[1], 0, 1);
            }
            Assert.Equal(new string('y', 40), Value("Split"));
        }

        [Fact]
        public void MinimisedTheWindowIsHiddenTrayRestoreShowsItAndCloseEndsTheProgram()
        {
            // It starts minimised: read on its own thread, once its start has run there. (Minimising it again needs a
            // window manager, which the test run has not.)
            Wait(() => form.IsHandleCreated);
            // WindowState is read on the form's own thread.
            Assert.Equal(FormWindowState.Minimized, form.Invoke((Func<FormWindowState>)(() => form.WindowState)));
            Assert.False(form.Visible);
            Click("restoreToolStripMenuItem");
            Assert.True(form.Visible);
            Assert.Equal(FormWindowState.Normal, form.WindowState);
            bool iconRemoved = false;
            // Subscribed before the close, so the flag shows the icon was disposed during
            // shutdown.
            Member<NotifyIcon>("notifyIcon").Disposed += (sender, e) => iconRemoved = true;
            Click("closeToolStripMenuItem");
            Assert.True(main.Join(10000));
            // Both listener threads must end, or they would keep the test run alive.
            Assert.True(form.listeningTcpThread.Join(5000) && form.listeningUdpThread.Join(5000));
            // Left to its finalizer, the tray icon outlives the message loop: the program then hangs or dies on exit.
            Assert.True(iconRemoved);
        }

        [Fact]
        public void ProcessVistaMessageReadsTheLittleEndianHeaderAndTheDataAtItsOffset()
        {
            // A longer header (offset 16) and data past 255 bytes: the length and offset are read low byte first,
            // and the data runs from the offset to the length, not to the end of what arrived.
            string data = "SECTIONNAME=" + Section + ",KEYNAME=Long,KEYVALUE=" + new string('x', 300);
            byte[] header = { 86, 83, 0, 0, 0, 0, 16, 0, 2, 1, 75, 86, 112, 97, 100, 33 }; // VS, length, 16, version 258, KV, pad!
            // Overwrites the four bytes at offset 2 with the total length: 16 plus 346 data
            // characters (12 + 11 + 23 + 300) is 362, which needs a second byte.
            BitConverter.GetBytes(16 + data.Length).CopyTo(header, 2);
            // The NUL and the text after it lie past that length and must not reach the data.
            Tcp(header.Concat(Encoding.ASCII.GetBytes(data + "\0trailing")).ToArray());
            Assert.Equal(data, Received);
            Assert.Equal(new string('x', 300), Value("Long"));
        }

        [Fact]
        public void DumpbufWritesVisibleBytesAsTheyAreOthersInHexAndRunsOfFiveOrMoreCounted()
        {
            byte[] buffer = new byte[] { 45, 45, 72, 121 }.Concat(Enumerable.Repeat((byte)0xba, 17))
                .Concat(new byte[] { 4, 97, 97, 97, 97 }).Concat(Enumerable.Repeat((byte)1, 6)).Concat(new byte[] { 45 }).ToArray();
            // The buffer is 33 bytes; from offset 2 over 30 bytes: 72 and 121 are visible,
            // seventeen 0xba give "(17)\xba", 4 gives "\x4", four 97s stay as they are because a
            // run of four is not counted, and six 1s give "(6)\x1". The last byte is left out.
            Assert.Equal(@"Hy(17)\xba\x4aaaa(6)\x1", form.Dumpbuf(buffer, 2, buffer.Length - 3));
            // Five 0xba at offset 4: a run of exactly five is already counted.
            Assert.Equal(@"(5)\xba", form.Dumpbuf(buffer, 4, 5));
        }
    }
}
