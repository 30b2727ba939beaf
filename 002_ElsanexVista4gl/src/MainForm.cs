/*
 * Looks up postal addresses through eAddressLibrary and lets the user pick one from a tree grouped
 * by postcode, city and street. When started with arguments after the program name, it reads its
 * settings from those arguments, serves one named-pipe client and hands the chosen address back
 * field by field. With no such arguments, it reads settings from Properties.Settings, and the
 * chosen address can only be copied to the clipboard. InitializeAsync must run after construction
 * and before any search, because it creates the library instance, applies its settings and opens
 * the pipe. Searches start from the Search button or, in typedown mode, from a 300 ms timer that
 * each keystroke restarts; both paths end in UpdateView, whose leaf nodes carry the address record
 * that Select sends or copies.
 */
using System;
using System.Drawing;
using System.IO.Pipes;
using System.Text;
using System.Windows.Forms;

namespace Elsanex.Vista4gl
{
    /// <summary>
    /// Holds two independent switches: startMode (standalone or pipe), fixed once in
    /// InitializeAsync, and currentGuiMode (typedown or single line), changed by the toolbar
    /// buttons.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Pipe messages are converted with this single-byte encoding, so each character is one
        /// byte; that is why "OK0" becomes three bytes whose last byte can then be overwritten with
        /// NUL.
        /// </summary>
        private readonly Encoding encoder = Encoding.GetEncoding("iso-8859-15");
        /// <summary>
        /// Shared by all instances; every trace call in this form is followed by Flush, so entries
        /// are written at once.
        /// </summary>
        private static readonly System.Diagnostics.TraceSource tracer = new System.Diagnostics.TraceSource("MainForm", System.Diagnostics.SourceLevels.All);
        private eAddressLibrary eAddress;
        /// <summary>
        /// Address text and postal code text joined, as last searched by the timer; ProcessInput
        /// compares against it to skip repeats and to drop stale answers. ClearInput empties it, as
        /// does input falling under three characters, so the same text is searched again
        /// afterwards.
        /// </summary>
        private static string lastSearch;
        private enum GuiMode { Typedown, SingleLine }
        private GuiMode currentGuiMode;
        private enum StartMode { Standalone, Pipe }
        private StartMode startMode;
        /// <summary>
        /// Kept as one delegate instance so that -= in SetGuiMode removes exactly the handler that
        /// += attached.
        /// </summary>
        private EventHandler searchTextHandler;
        private string pipeName;
        private NamedPipeServerStream pipeServer;
        /// <summary>
        /// Country passed to every search: the combo box text in standalone mode, or the SC command
        /// token in pipe mode.
        /// </summary>
        private string requestedCountry;
        /// <summary>
        /// Set by SendResult before the answer goes back on the pipe; GetElement builds every GE
        /// reply from it.
        /// </summary>
        private eAddress.AddressPostalType selectedAddress;

        public MainForm()
        {
            this.InitializeComponent();

            this.numberOfMatches.Text = string.Empty;
            this.modeView.Alignment = ToolStripItemAlignment.Right;
            this.resultsView.Sorted = true;
            // The designer checks only singleLineButton, so the form starts in single line mode
            // and the handlers below are not attached.
            this.currentGuiMode = (this.typedownButton.Checked) ? GuiMode.Typedown : GuiMode.SingleLine;
            this.searchTextHandler = new EventHandler(this.search_TextChanged);
            if (this.currentGuiMode == GuiMode.Typedown)
            {
                this.address.TextChanged += this.searchTextHandler;
                this.postalCode.TextChanged += this.searchTextHandler;
            }
        }

        public async System.Threading.Tasks.Task InitializeAsync()
        {
            System.Threading.Tasks.Task startupPipeTask = null;
            // GetCommandLineArgs puts the executable name in element 0, so caller arguments start
            // at index 1.
            var args = System.Environment.GetCommandLineArgs();
            if (args.Length == 0)
                tracer.TraceInformation("No command line parameters.");
            else
            {
                tracer.TraceInformation("Command line parameters:");
                for (int index = 0; index < args.Length; index++)
                {
                    // Arguments starting with PASSWORD=, in any letter case, are logged masked.
                    var loggedArg = args[index].StartsWith("PASSWORD=", StringComparison.OrdinalIgnoreCase) ? "PASSWORD=****" : args[index];
                    tracer.TraceInformation(string.Format("{0} = {1}", index, loggedArg));
                }
            }
            tracer.Flush();

            {
                this.eAddress = eAddressLibrary.GetInstance();
                // Two command line parameters expected when programmatically started in pipe mode
                if (args.Length > 1)
                {
                    tracer.TraceInformation("Starting pipe mode.");
                    tracer.Flush();
                    this.startMode = StartMode.Pipe;
                    this.countryStandalone.Visible = false;
                    // ProcessArgs must run before StartupPipe because it sets pipeName, and before
                    // CreateClient because it sets the web service settings.
                    ProcessArgs(args);
                    // StartupPipe contains no await: it blocks here until a client connects and
                    // sends SD, then returns an already completed task. So every pipe command up
                    // to SD is handled, and the form shown, before the web service client is
                    // created below.
                    startupPipeTask = this.StartupPipe();
                }
                else
                {
                    tracer.TraceInformation("Starting standalone mode.");
                    tracer.Flush();
                    this.startMode = StartMode.Standalone;
                    // The combo box is read only once here; later edits reach requestedCountry
                    // through countryStandalone_TextChanged.
                    this.requestedCountry = this.countryStandalone.Text;
                    this.pipeCountry.Visible = false;
                    this.operationMode.Text = "Standalone mode";
                    // Get the web service config settings
                    this.eAddress.Url = Properties.Settings.Default.eAddressURL;
                    this.eAddress.UserName = Properties.Settings.Default.username;
                    this.eAddress.Password = Properties.Settings.Default.password;
                    this.eAddress.MaxResults = Properties.Settings.Default.maxResults;
                }
                await eAddress.CreateClient();  // Get everything ready to talk to the web service
                tracer.TraceInformation("Web service client created.");
                tracer.Flush();
                if (this.startMode == StartMode.Pipe)
                {
                    await startupPipeTask;
                    tracer.TraceInformation("Pipe mode startup complete.");
                    tracer.Flush();
                }
            }
        }

        /// <summary>
        /// Index 1 is the pipe name, index 2 is the caller's country label for the status bar, and
        /// from index 3 on come name=value settings matched without regard to letter case; unknown
        /// names are ignored. Blank arguments are skipped but keep their position, so indexes 1 and
        /// 2 keep their meaning.
        /// </summary>
        private void ProcessArgs(string[] args)
        {
            var argSplit = new char[] {'='};

            for (int i = 1; i < args.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace(args[i]))
                    if (i == 1)     // uniquifying string passed by caller
                    {
                        this.pipeName = args[1];
                        // Every "eAddress" is removed from the pipe name for the tooltip; for
                        // example "eAddress1234" gives "Process ID 1234".
                        this.operationMode.ToolTipText = "Process ID " + this.pipeName.Replace("eAddress", "");
                    }
                    else if (i == 2)  // country name passed by caller
                        this.operationMode.Text = "Connected to " + args[2];
                    else
                    {
                        // Splitting into at most two parts keeps any further '=' in the value, so
                        // PASSWORD=a=b sets the password to a=b.
                        string[] config = args[i].Split(argSplit, 2);   //Config items are space separated name=value pairs
                        switch (config[0].ToUpper())
                        {
                            case "URL":
                                this.eAddress.Url = config[1];
                                break;
                            case "USERNAME":
                                this.eAddress.UserName = config[1];
                                break;
                            case "PASSWORD":
                                this.eAddress.Password = config[1];
                                break;
                            case "MAXRESULTS":
                                uint result;
                                uint.TryParse(config[1], out result);
                                // A failed parse leaves result at 0, so it falls back to 200 like
                                // any value outside 20 to 2000: MAXRESULTS=abc or MAXRESULTS=5000
                                // give 200, while MAXRESULTS=500 gives 500.
                                if (result < 20 || result > 2000)
                                    this.eAddress.MaxResults = 200;
                                else
                                    this.eAddress.MaxResults = result;
                                break;
                            case "CASE":
                                eAddressLibrary.ResultsCaseOptions resultCase;
                                // Letter case is ignored, so case=upper matches Upper; when the
                                // text matches no member, resultCase keeps the enum's zero value
                                // and that value is stored.
                                Enum.TryParse<eAddressLibrary.ResultsCaseOptions>(config[1], true, out resultCase);
                                this.eAddress.ResultsCase = resultCase;
                                break;
                        }
                    }
            }
        }
        /// <summary>
        /// Creates a single-instance, message-mode, two-way pipe under pipeName, blocks until the
        /// caller connects, then serves commands through ProcessPipe until SD arrives. Everything
        /// runs synchronously, and the returned task is already complete.
        /// </summary>
        private System.Threading.Tasks.Task StartupPipe()
        {
            this.pipeServer = new NamedPipeServerStream(this.pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Message);
            this.pipeServer.WaitForConnection();
            tracer.TraceInformation("Connection received on pipe.");
            tracer.Flush();
            this.ProcessPipe();
            return System.Threading.Tasks.Task.CompletedTask;
        }
        /// <summary>
        /// Answers a chosen address by writing OK followed by NUL, then goes back to serving
        /// commands, so the caller can fetch fields with GE until it sends SD again. Runs on the
        /// thread that called SendResult and returns only after that SD.
        /// </summary>
        private void PipeResults()
        {
            var buffer = this.encoder.GetBytes("OK0");
            // Turns the trailing '0' into the NUL terminator that ends every reply on the pipe.
            buffer[2] = 0;
            try
            {
                this.pipeServer.Write(buffer, 0, 3);
                this.ProcessPipe();
            }
            catch (System.IO.IOException pipeReadErr) when (pipeReadErr.HResult == -2146232800)
            {
                // Only an IOException carrying this HResult ends the program here; any other
                // exception leaves the method unhandled.
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// Serves caller commands until SD arrives. Each message is a two-character command,
        /// optionally followed by a token, and ends at the first NUL byte or at the bytes read (32 at most). For
        /// example, "SCFrance\0" sets the country to "France".
        /// </summary>
        private void ProcessPipe()
        {
            var buffer = new byte[32];
            byte[] response;
            bool endOfPipe = false;

            {
                while (!endOfPipe)
                {
                    // The message ends at its first NUL or at the bytes read, so nothing of a longer
                    // earlier message is taken with it. Nothing read means the caller has closed the
                    // pipe: the IOException ends the program as a broken pipe does in PipeResults.
                    int read = this.pipeServer.Read(buffer, 0, buffer.Length);
                    if (read == 0)
                        throw new System.IO.IOException("The caller has closed the pipe.");
                    int length;

                    for (length = 0; length < read; length++)
                        if (buffer[length] == 0)
                            break;
                    string commandToken;
                    // The bytes after the two-character command form the token; for example
                    // "GEEXTRACT,03" followed by NUL gives length 12 and token "EXTRACT,03". A
                    // bare two-byte command gives null.
                    if (length > 2)
                        commandToken = this.encoder.GetString(buffer, 2, length - 2);
                    else
                        commandToken = null;
                    switch (this.encoder.GetString(buffer, 0, 2))
                    {
                        case "SC":
                            // The token also appears in the read-only toolbar box; SC with no
                            // token sets both to null.
                            this.requestedCountry = pipeCountry.Text = commandToken;
                            tracer.TraceInformation("Country set to " + this.requestedCountry + ".");
                            tracer.Flush();
                            // The reply is "OK" plus NUL: three bytes.
                            response = this.encoder.GetBytes("OK0");
                            response[2] = 0;
                            this.pipeServer.Write(response, 0, 3);
                            break;
                        case "SD":
                            tracer.TraceInformation("Show Dialog command received.");
                            tracer.Flush();
                            // Leaving the loop returns control to StartupPipe or PipeResults; the
                            // form is cleared and shown for a new search.
                            endOfPipe = true;
                            ClearInput();
                            this.Show();
                            break;
                        case "GE":
                            var elementValue = GetElement(commandToken);
                            tracer.TraceInformation("Element '" + commandToken + "' requested, response = '" + elementValue + "'.");
                            tracer.Flush();
                            // The reply is the element text followed by NUL; for example
                            // "City\Paris\" is sent as those eleven bytes and a zero.
                            response = this.encoder.GetBytes(elementValue + "0");
                            response[response.Length - 1] = 0;
                            this.pipeServer.Write(response, 0, response.Length);
                            break;
                        default:
                            // Unknown commands are only logged; no reply is written, so the caller
                            // gets nothing back for them.
                            tracer.TraceInformation("Unkown command " + this.encoder.GetString(buffer, 0, 2) + " received.");
                            tracer.Flush();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a GE token, compared in upper case, to "Name\value\" built from selectedAddress.
        /// Keys must match exactly, spaces included, so "&lt; default &gt;,1" works but
        /// "&lt;DEFAULT&gt;,1" falls through. EXTRACT,07, 12 and 19 all return Region, and VISTA,2
        /// and VISTA,3 share City and Postcode with EXTRACT,03 and 02.
        /// </summary>
        private string GetElement(string requestedElement)
        {
            switch (requestedElement.ToUpper())
            {
                // SetCase gives null for a blank field, and concatenation treats null as empty, so
                // an empty first line answers AddressLine1 followed by two backslashes.
                case "< DEFAULT >,1": return "AddressLine1\\" + SetCase(this.selectedAddress.AddressLine1) + "\\";
                case "< DEFAULT >,2": return "AddressLine2\\" + SetCase(this.selectedAddress.AddressLine2) + "\\";
                case "< DEFAULT >,3": return "AddressLine3\\" + SetCase(this.selectedAddress.AddressLine3) + "\\";
                case "< DEFAULT >,4": return "AddressLine4\\" + SetCase(this.selectedAddress.AddressLine4) + "\\";
                case "< DEFAULT >,5": return "AddressLine5\\" + SetCase(this.selectedAddress.AddressLine5) + "\\";
                case "EXTRACT,01":
                    return "Country\\" + SetCase(this.selectedAddress.Country.Value) + "\\";
                case "VISTA,3":
                case "EXTRACT,02":
                    return "Postcode\\" + SetCase(this.selectedAddress.Postcode.Value) + "\\";
                case "VISTA,2":
                case "EXTRACT,03":
                    return "City\\" + SetCase(this.selectedAddress.City.Value) + "\\";
                case "EXTRACT,04":
                    return "Premise\\" + SetCase(this.selectedAddress.Premise.Value) + "\\";
                case "EXTRACT,05":
                    return "Building\\" + SetCase(this.selectedAddress.Building) + "\\";
                case "EXTRACT,06":
                    return "Street\\" + SetCase(this.selectedAddress.Street.Value) + "\\";
                case "EXTRACT,07":
                    return "Region\\" + SetCase(this.selectedAddress.Region.Value) + "\\";
                case "EXTRACT,08":
                    return "POBox\\" + SetCase(this.selectedAddress.POBox) + "\\";
                case "EXTRACT,09":
                    return "Company\\" + SetCase(this.selectedAddress.Company) + "\\";
                case "EXTRACT,10":
                    return "SubCity\\" + SetCase(this.selectedAddress.SubCity.Value) + "\\";
                case "EXTRACT,11":
                    return "SubBuilding\\" + SetCase(this.selectedAddress.SubBuilding) + "\\";
                case "EXTRACT,12":
                    return "Region\\" + SetCase(this.selectedAddress.Region.Value) + "\\";
                case "EXTRACT,13":
                    return "DPS\\" + SetCase(this.selectedAddress.DPS) + "\\";
                case "EXTRACT,14":
                    return "SubStreet\\" + SetCase(this.selectedAddress.SubStreet) + "\\";
                case "EXTRACT,19":
                    return "Region\\" + SetCase(this.selectedAddress.Region.Value) + "\\";
                case "EXTRACT,20":
                    return "Cedex\\" + SetCase(this.selectedAddress.Cedex) + "\\";
            }
            // Unmapped keys answer with an empty name before the first backslash, and quote the
            // original, not upper-cased, token inside the message.
            return "\\Element '" + requestedElement + "' not mapped\\";
        }

        /// <summary>
        /// Applies the ResultsCase option using invariant-culture rules; Mixed and any unlisted
        /// option return the text unchanged. Null, empty or whitespace-only input returns null.
        /// </summary>
        private string SetCase(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;
            switch (this.eAddress.ResultsCase)
            {
                case eAddressLibrary.ResultsCaseOptions.Mixed:
                    return value;
                case eAddressLibrary.ResultsCaseOptions.Upper:
                    return value.ToUpperInvariant();
                case eAddressLibrary.ResultsCaseOptions.Lower:
                    return value.ToLowerInvariant();
                default:
                    return value;
            }
        }

        private void SetGuiMode(GuiMode mode)
        {
            this.currentGuiMode = mode;
            // Switching in either direction first clears the search text, the results and the
            // selection.
            ClearInput();
            if (mode == GuiMode.Typedown)
            {
                this.typedownButton.Checked = true;
                this.singleLineButton.Checked = false;
                this.modeView.Text = "Typedown mode";
                this.searchOrSelect.Text = "Select";
                // In typedown mode the button stays disabled until resultsView_AfterSelect picks a
                // leaf and enables it as Select.
                this.searchOrSelect.Enabled = false;
                // Removed first, so that choosing typedown again does not attach the handler twice.
                this.address.TextChanged -= this.searchTextHandler;
                this.postalCode.TextChanged -= this.searchTextHandler;
                this.address.TextChanged += this.searchTextHandler;
                this.postalCode.TextChanged += this.searchTextHandler;
            }
            else
            {
                this.singleLineButton.Checked = true;
                this.typedownButton.Checked = false;
                this.modeView.Text = "Single line mode";
                this.searchOrSelect.Text = "Search";
                this.searchOrSelect.Enabled = true;
                // Without the handler, typing no longer restarts inputTimer.
                this.address.TextChanged -= this.searchTextHandler;
                this.postalCode.TextChanged -= this.searchTextHandler;
            }
            // When focus moves to address, search_Enter fires, and in single line mode it
            // re-enables Search.
            this.address.Focus();
        }
        private void ClearInput()
        {
            // Single line mode turns the button back on through SetGuiMode or search_Enter.
            // Clearing non-empty boxes raises TextChanged, which in typedown mode reaches
            // search_TextChanged with fewer than three characters.
            this.searchOrSelect.Enabled = false;
            this.formattedResult.Clear();
            this.resultsView.Nodes.Clear();
            // Emptied so that the next timer search runs even for the same text as before.
            lastSearch = string.Empty;
            this.address.Clear();
            this.postalCode.Clear();
        }

        private void typedownButton_Click(object sender, EventArgs e) { SetGuiMode(GuiMode.Typedown); }

        private void singleLineButton_Click(object sender, EventArgs e) { SetGuiMode(GuiMode.SingleLine); }

        private void searchOrSelect_Click(object sender, EventArgs e)
        {
            // The button text, not a flag, chooses the action. Search queries the service. Select
            // sends the record kept in formattedResult.Tag in pipe mode, or copies the shown lines
            // in standalone mode.
            if (this.searchOrSelect.Text == "Search")
            {
                bool gotTimeoutError = false;
                this.searchOrSelect.Enabled = false;
                this.formattedResult.Clear();
                this.numberOfMatches.Text = string.Empty;
                eAddress.AddressPostalType[] result = null;
                var formCursor = Cursor.Current;
                // The search is synchronous: the UI waits under the wait cursor until the service
                // answers.
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    result = this.eAddress.Search(this.requestedCountry, this.postalCode.Text, this.address.Text);
                }
                catch (System.ServiceModel.FaultException serviceFaulted) when (serviceFaulted.Message == "Remote server has returned an error: SearchAddress: Operation timeout.")
                {
                    // A service fault with exactly this message is shown by UpdateView as too many
                    // matches rather than as an error. Any other exception ends the program after
                    // the message box, without restoring the cursor.
                    gotTimeoutError = true;
                }
                catch (Exception e1)
                {
                    MessageBox.Show("Error communicating with the eAddress service:" + Environment.NewLine + e1.InnerException?.Message
                        + Environment.NewLine + e1.Message, "Vista eAddress Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Application.Exit();
                    return;
                }
                UpdateView(result, gotTimeoutError);
                Cursor.Current = formCursor;
            }
            else
                if (this.startMode == StartMode.Pipe)
                    SendResult((eAddress.AddressPostalType) this.formattedResult.Tag);
                else
                    if (this.formattedResult.TextLength > 0)
                         Clipboard.SetText(string.Join(Environment.NewLine, this.formattedResult.Lines));
        }

        /// <summary>
        /// Stores the choice for GE, hides the form and, through PipeResults, serves the caller
        /// until its next SD, which shows the form again; only then do the steps after PipeResults
        /// run.
        /// </summary>
        private void SendResult(eAddress.AddressPostalType chosenAddress)
        {
            var formCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            this.selectedAddress = chosenAddress;
            this.Hide();
            PipeResults();
            Cursor.Current = formCursor;
            // If address already has focus, Enter will not fire again, so Search is restored here;
            // otherwise moving focus to address lets search_Enter do it in single line mode.
            if (this.address.ContainsFocus)
            {
                this.searchOrSelect.Text = "Search";
                this.searchOrSelect.Enabled = true;
            }
            else
                this.address.Focus();
        }

        /// <summary>
        /// Typedown handler for both boxes. Once the two texts hold at least three characters in
        /// total, for example address "Hi" plus postal code "1", the timer is restarted, so a
        /// search runs 300 ms after the last keystroke.
        /// </summary>
        private void search_TextChanged(object sender, EventArgs e)
        {
            this.formattedResult.Clear();
            this.numberOfMatches.Text = string.Empty;
            if (this.address.Text.Length + this.postalCode.Text.Length >= 3)
            {
                this.inputTimer.Stop();
                this.inputTimer.Start();
            }
            else
            {
                this.resultsView.Nodes.Clear();
                lastSearch = string.Empty;
            }
        }
        /// <summary>
        /// The inputTimer Tick handler. The timer is not stopped before searching, so it keeps
        /// ticking every 300 ms while the text changes; the first tick that finds the text
        /// unchanged since the last search stops it.
        /// </summary>
        private async void ProcessInput(object sender, EventArgs e)
        {
            eAddress.AddressPostalType[] result = null;
            bool gotTimeoutError = false;

            // Round-trip ISO 8601 timestamp, used only for the trace.
            var logtime = DateTime.Now.ToString("O");
            if (lastSearch == this.address.Text + this.postalCode.Text)
            {
                tracer.TraceInformation("Timer found " + lastSearch + " again at " + logtime + " - stopping");
                this.inputTimer.Stop();
                return;
            }
            lastSearch = this.address.Text + this.postalCode.Text;
            // Copied so that, after the await, the answer can be checked against whatever
            // lastSearch has become.
            var searched = lastSearch;
            tracer.TraceInformation("Timer calling search for " + lastSearch + " at " + logtime);
            try
            {
                result = await this.eAddress.SearchAsync(this.requestedCountry, this.postalCode.Text, this.address.Text);
            }
            catch (System.ServiceModel.FaultException serviceFaulted) when (serviceFaulted.Message == "Remote server has returned an error: SearchAddress: Operation timeout.")
            {
                gotTimeoutError = true;
            }
            catch (Exception e1)
            {
                MessageBox.Show("Error communicating with the eAddress service:" + Environment.NewLine + e1.InnerException?.Message
                    + Environment.NewLine + e1.Message, "Vista eAddress Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
                return;
            }

            // A later search, or cleared input, has replaced this one: its answer is not shown.
            if ((result != null || gotTimeoutError) && searched == lastSearch)
                UpdateView(result, gotTimeoutError);
        }

        /// <summary>
        /// Builds one top node for each run of consecutive results that share postcode, city and
        /// region, and one street node beneath it for each run of the same non-blank street. Each
        /// result becomes a leaf; a result without a street hangs its leaf straight under the city
        /// node. Every node's Tag is the result it was made from. Because only the previous result
        /// is compared, non-adjacent results with equal keys get separate nodes.
        /// </summary>
        private void UpdateView(eAddress.AddressPostalType[] result, bool gotTimeoutError)
        {
            // lastStreet starts at "~", and is reset to it for each city, so that the first
            // non-blank street always differs and opens a street node.
            string lastPostcode = null, lastStreet = "~";
            TreeNode cityNode = null, streetNode = null, currentNode = null;

            this.resultsView.BeginUpdate();
            this.resultsView.Nodes.Clear();
            // A timeout leaves the tree empty and shows a hint instead of a count.
            if (gotTimeoutError)
            {
                this.numberOfMatches.Text = "Too many matches - please refine your search";
                this.resultsView.EndUpdate();
                return;
            }
            for (int i = 0; i < result.Length; i++)
            {
                TreeNode newNode = null;
                // Example key: "75001, Paris, Ile-de-France"; any change from the previous
                // result's key starts a new city node.
                var postcode = result[i].Postcode.Value + ", " + result[i].City.Value + ", " + result[i].Region.Value;
                var street = result[i].Street.Value;
                if (postcode != lastPostcode)
                {
                    newNode = this.MakeNode(postcode, result[i]);
                    this.resultsView.Nodes.Add(newNode);
                    cityNode = newNode;
                    lastPostcode = postcode;
                    lastStreet = "~";
                }
                if (street != lastStreet && !string.IsNullOrWhiteSpace(street))
                {
                    newNode = this.MakeNode(street, result[i]);
                    cityNode.Nodes.Add(newNode);
                    streetNode = newNode;
                    lastStreet = street;
                }
                // The leaf text is the first two address lines, for example "10 High Street, Flat
                // 2".
                newNode = this.MakeNode(result[i].AddressLine1 + ", " + result[i].AddressLine2, result[i]);
                if (string.IsNullOrWhiteSpace(street))
                    cityNode.Nodes.Add(newNode);
                else
                    streetNode.Nodes.Add(newNode);
            }
            // Expand each level until first one with multiple results
            for (var nodeCollection = this.resultsView.Nodes; nodeCollection != null && nodeCollection.Count > 0; nodeCollection = nodeCollection[0].Nodes)
            {
                // Example: one city with one street holding three addresses expands the city and
                // the street, then stops at the three leaves.
                if (nodeCollection.Count > 1)
                    break;
                nodeCollection[0].Expand();
            }
            this.resultsView.EndUpdate();

            // Reaching exactly MaxResults means the service may have cut the list short: with 200
            // it shows "200 matches displayed but there may be more". Otherwise 1 shows "1 match"
            // and 0 shows "0 matches".
            if (result.Length == this.eAddress.MaxResults)
                this.numberOfMatches.Text = String.Format("{0} matches displayed but there may be more", result.Length);
            else
                this.numberOfMatches.Text = String.Format("{0} match{1}", result.Length, (result.Length == 1 ? "" : "es"));
        }
        private TreeNode MakeNode(string text, object tag)
        {
            return new TreeNode { Text = text, Tag = tag };
        }

        /// <summary>
        /// Only a leaf is an address that can be chosen. It shows the five address lines, keeps its
        /// record in formattedResult.Tag for searchOrSelect_Click and turns the button into Select;
        /// any node with children clears the preview and disables the button.
        /// </summary>
        private void resultsView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.GetNodeCount(false) > 0)     // Only nodes with no child nodes are still possible
            {
                this.searchOrSelect.Enabled = false;
                this.formattedResult.Clear();
            }
            else
            {
                this.formattedResult.Lines = new string[] {
                ((eAddress.AddressPostalType) e.Node.Tag).AddressLine1,
                ((eAddress.AddressPostalType) e.Node.Tag).AddressLine2,
                ((eAddress.AddressPostalType) e.Node.Tag).AddressLine3,
                ((eAddress.AddressPostalType) e.Node.Tag).AddressLine4,
                ((eAddress.AddressPostalType) e.Node.Tag).AddressLine5 };
                this.formattedResult.Tag = e.Node.Tag;
                this.searchOrSelect.Text = "Select";
                this.searchOrSelect.Enabled = true;
            }
        }

        /// <summary>
        /// Expanding a node selects the first leaf reached by following first children, as long as
        /// each step on the way is visible. The walk stops at a collapsed level, and the selection
        /// then runs resultsView_AfterSelect.
        /// </summary>
        private void resultsView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Follow first node down until first one with no children
            for (var nextNode = e.Node; nextNode != null && nextNode.IsVisible; nextNode = nextNode.FirstNode)
                if (nextNode.GetNodeCount(false) == 0)
                {
                    this.resultsView.SelectedNode = nextNode;
                    break;
                }
        }

        private void copyToolStripButton_Click(object sender, EventArgs e)
        {
            // Same copy as Select performs in standalone mode; an empty preview leaves the
            // clipboard untouched.
            if (this.formattedResult.TextLength > 0)
                Clipboard.SetText(string.Join(Environment.NewLine, this.formattedResult.Lines));
        }

        private void countryStandalone_TextChanged(object sender, EventArgs e)
        {
            // This box is shown only in standalone mode; in pipe mode SC sets requestedCountry
            // instead.
            this.requestedCountry = this.countryStandalone.Text;
        }

        private void resultsView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A double-click returns an address only in pipe mode and only from a leaf, without
            // going through the Select button.
            if ((this.startMode == StartMode.Standalone) || e.Node.GetNodeCount(false) > 0)
                return;
            SendResult((eAddress.AddressPostalType)e.Node.Tag);
        }

        private void search_Enter(object sender, EventArgs e)
        {
            // Entering either box in single line mode turns the button back into an enabled
            // Search, even after a leaf selection has made it Select.
            if (this.currentGuiMode == GuiMode.SingleLine)
            {
                this.searchOrSelect.Text = "Search";
                this.searchOrSelect.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            // The pipe server is disposed whenever Dispose runs, whatever the disposing flag,
            // after the designer components.
            this.pipeServer?.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox address;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.TreeView resultsView;
        /// <summary>
        /// Its 300 ms interval and its Tick handler, ProcessInput, are set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Timer inputTimer;
        private System.Windows.Forms.TextBox formattedResult;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton copyToolStripButton;
        private System.Windows.Forms.ToolStripButton typedownButton;
        private System.Windows.Forms.ToolStripButton singleLineButton;
        private System.Windows.Forms.ToolStripComboBox countryStandalone;
        private System.Windows.Forms.Button searchOrSelect;
        private System.Windows.Forms.ToolStripStatusLabel modeView;
        private System.Windows.Forms.ToolStripTextBox pipeCountry;
        private System.Windows.Forms.TextBox postalCode;
        private System.Windows.Forms.Label postalCodeLabel;
        private System.Windows.Forms.TextBox numberOfMatches;
        private System.Windows.Forms.ToolStripStatusLabel operationMode;

        /// <summary>
        /// Both text boxes share search_Enter, resultsView wires AfterExpand, AfterSelect and
        /// NodeMouseDoubleClick, and AcceptButton makes the Enter key press searchOrSelect.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.address = new System.Windows.Forms.TextBox();
            this.addressLabel = new System.Windows.Forms.Label();
            this.resultsView = new System.Windows.Forms.TreeView();
            this.inputTimer = new System.Windows.Forms.Timer(this.components);
            this.formattedResult = new System.Windows.Forms.TextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.operationMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.modeView = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.typedownButton = new System.Windows.Forms.ToolStripButton();
            this.singleLineButton = new System.Windows.Forms.ToolStripButton();
            this.countryStandalone = new System.Windows.Forms.ToolStripComboBox();
            this.pipeCountry = new System.Windows.Forms.ToolStripTextBox();
            this.searchOrSelect = new System.Windows.Forms.Button();
            this.postalCode = new System.Windows.Forms.TextBox();
            this.postalCodeLabel = new System.Windows.Forms.Label();
            this.numberOfMatches = new System.Windows.Forms.TextBox();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // address
            // 
            this.address.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.address.Location = new System.Drawing.Point(12, 53);
            this.address.Name = "address";
            this.address.Size = new System.Drawing.Size(202, 20);
            this.address.TabIndex = 0;
            this.address.Enter += new System.EventHandler(this.search_Enter);
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(9, 37);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(45, 13);
            this.addressLabel.TabIndex = 5;
            this.addressLabel.Text = "Address";
            // 
            // resultsView
            // 
            this.resultsView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resultsView.Location = new System.Drawing.Point(12, 79);
            this.resultsView.Name = "resultsView";
            this.resultsView.Size = new System.Drawing.Size(358, 322);
            this.resultsView.TabIndex = 3;
            this.resultsView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.resultsView_AfterExpand);
            this.resultsView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.resultsView_AfterSelect);
            this.resultsView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.resultsView_NodeMouseDoubleClick);
            // 
            // inputTimer
            // 
            this.inputTimer.Interval = 300;
            this.inputTimer.Tick += new System.EventHandler(this.ProcessInput);
            // 
            // formattedResult
            // 
            this.formattedResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.formattedResult.BackColor = System.Drawing.SystemColors.Info;
            this.formattedResult.Location = new System.Drawing.Point(12, 433);
            this.formattedResult.Multiline = true;
            this.formattedResult.Name = "formattedResult";
            this.formattedResult.ReadOnly = true;
            this.formattedResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.formattedResult.Size = new System.Drawing.Size(358, 61);
            this.formattedResult.TabIndex = 4;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {            this.operationMode,
            this.modeView});
            this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip.Location = new System.Drawing.Point(0, 497);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(382, 22);
            this.statusStrip.TabIndex = 7;
            // 
            // operationMode
            // 
            this.operationMode.Name = "operationMode";
            this.operationMode.Size = new System.Drawing.Size(141, 17);
            this.operationMode.Text = "Connected to Vista Client";
            // 
            // modeView
            // 
            this.modeView.Name = "modeView";
            this.modeView.Size = new System.Drawing.Size(95, 17);
            this.modeView.Text = "Single line mode";
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {            this.copyToolStripButton,
            this.typedownButton,
            this.singleLineButton,
            this.countryStandalone,
            this.pipeCountry});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(382, 25);
            this.toolStrip.TabIndex = 8;
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripButton.Image")));
            this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.copyToolStripButton.Text = "&Copy";
            this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripButton_Click);
            // 
            // typedownButton
            // 
            this.typedownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.typedownButton.Image = ((System.Drawing.Image)(resources.GetObject("typedownButton.Image")));
            this.typedownButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.typedownButton.Name = "typedownButton";
            this.typedownButton.Size = new System.Drawing.Size(23, 22);
            this.typedownButton.Text = "Typedown";
            this.typedownButton.Click += new System.EventHandler(this.typedownButton_Click);
            // 
            // singleLineButton
            // 
            this.singleLineButton.Checked = true;
            this.singleLineButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.singleLineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.singleLineButton.Image = ((System.Drawing.Image)(resources.GetObject("singleLineButton.Image")));
            this.singleLineButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.singleLineButton.Name = "singleLineButton";
            this.singleLineButton.Size = new System.Drawing.Size(23, 22);
            this.singleLineButton.Text = "Single Line";
            this.singleLineButton.Click += new System.EventHandler(this.singleLineButton_Click);
            // 
            // countryStandalone
            // 
            this.countryStandalone.Items.AddRange(new object[] {            "Australia",
            "Belgium",
            "Canada",
            "Denmark",
            "Finland",
            "France",
            "Germany",
            "Italy",
            "Luxembourg",
            "The Netherlands",
            "Norway",
            "Portugal",
            "Singapore",
            "Spain",
            "Sweden",
            "United Kingdom",
            "United States"});
            this.countryStandalone.Name = "countryStandalone";
            this.countryStandalone.Size = new System.Drawing.Size(121, 25);
            this.countryStandalone.Text = "United Kingdom";
            this.countryStandalone.TextChanged += new System.EventHandler(this.countryStandalone_TextChanged);
            // 
            // pipeCountry
            // 
            this.pipeCountry.Name = "pipeCountry";
            this.pipeCountry.ReadOnly = true;
            this.pipeCountry.Size = new System.Drawing.Size(100, 25);
            // 
            // searchOrSelect
            // 
            this.searchOrSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchOrSelect.Location = new System.Drawing.Point(295, 52);
            this.searchOrSelect.Name = "searchOrSelect";
            this.searchOrSelect.Size = new System.Drawing.Size(75, 22);
            this.searchOrSelect.TabIndex = 2;
            this.searchOrSelect.Text = "Search";
            this.searchOrSelect.UseVisualStyleBackColor = true;
            this.searchOrSelect.Click += new System.EventHandler(this.searchOrSelect_Click);
            // 
            // postalCode
            // 
            this.postalCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.postalCode.Location = new System.Drawing.Point(220, 53);
            this.postalCode.Name = "postalCode";
            this.postalCode.Size = new System.Drawing.Size(69, 20);
            this.postalCode.TabIndex = 1;
            this.postalCode.Enter += new System.EventHandler(this.search_Enter);
            // 
            // postalCodeLabel
            // 
            this.postalCodeLabel.AutoSize = true;
            this.postalCodeLabel.Location = new System.Drawing.Point(217, 36);
            this.postalCodeLabel.Name = "postalCodeLabel";
            this.postalCodeLabel.Size = new System.Drawing.Size(64, 13);
            this.postalCodeLabel.TabIndex = 6;
            this.postalCodeLabel.Text = "Postal Code";
            // 
            // numberOfMatches
            // 
            this.numberOfMatches.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numberOfMatches.BackColor = System.Drawing.SystemColors.Info;
            this.numberOfMatches.Location = new System.Drawing.Point(12, 407);
            this.numberOfMatches.Name = "numberOfMatches";
            this.numberOfMatches.ReadOnly = true;
            this.numberOfMatches.Size = new System.Drawing.Size(358, 20);
            this.numberOfMatches.TabIndex = 9;
            // 
            // MainForm
            // 
            this.AcceptButton = this.searchOrSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 519);
            this.Controls.Add(this.numberOfMatches);
            this.Controls.Add(this.postalCodeLabel);
            this.Controls.Add(this.postalCode);
            this.Controls.Add(this.searchOrSelect);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.formattedResult);
            this.Controls.Add(this.resultsView);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.address);
            this.Name = "MainForm";
            this.Text = "Vista eAddress";
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
