using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Elsanex.Vista4gl;
using Elsanex.Vista4gl.eAddress;
using Xunit;

namespace Vista.Tests.EAddress
{
	/// <summary>The address service stand-in on a free loopback port, for user "vista", password "secret".</summary>
	public sealed class AddressServiceFixture : IDisposable
	{
		public readonly string Url;
		private readonly ServiceHost host;

		public AddressServiceFixture()
		{
			// A fresh free port means the fixture does not collide with a service left over from
			// an earlier run.
			Url = "http://127.0.0.1:" + Loopback.FreePort() + "/AddressService";
			host = Stubs.AddressService.AddressService.Start(Url, "vista", "secret");
		}

		public void Dispose() => host.Close();
	}

	/// <summary>The stand-in's answers, the one for "park" given two seconds late.</summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
	public class SlowParkService : IAddressService
	{
		private readonly Stubs.AddressService.AddressService inner =
			new Stubs.AddressService.AddressService("vista", "secret", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "addresses.txt"));

		public SearchAddressResponse SearchAddress(SearchAddressRequest request)
		{
			if (request.Body.address == "park")
				Thread.Sleep(2000);
			return inner.SearchAddress(request);
		}
	}

	/// <summary>
	/// Vista eAddress in standalone mode against the stand-in. The test host's own command line would
	/// start pipe mode, so the form gets the library as InitializeAsync's standalone branch hands it on.
	/// </summary>
	public class MainFormTests : IClassFixture<AddressServiceFixture>, IDisposable
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		private readonly AddressServiceFixture service;
		/// <summary>
		/// The library is one instance shared by all tests, so the constructor resets every setting
		/// a test may have changed, such as Url, Password or MaxResults.
		/// </summary>
		private readonly eAddressLibrary library = eAddressLibrary.GetInstance();
		private readonly MainForm form;

		public MainFormTests(AddressServiceFixture service)
		{
			this.service = service;
			// Lets continuations of the form's awaited calls post back to this thread, where
			// Application.DoEvents in PumpUntil runs them.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			library.Url = service.Url;
			library.UserName = "vista";
			library.Password = "secret";
			library.MaxResults = 200;
			library.ResultsCase = eAddressLibrary.ResultsCaseOptions.Mixed;
			// Blocks until the client exists, so the first search does not race its creation.
			library.CreateClient().Wait();
			form = new MainForm();
			Set("eAddress", library);
			Set("requestedCountry", Get<ToolStripComboBox>("countryStandalone").Text);
			form.Show();
		}

		public void Dispose() => form.Dispose();

		private T Get<T>(string field) => (T)typeof(MainForm).GetField(field, Private).GetValue(form);

		private void Set(string field, object value) => typeof(MainForm).GetField(field, Private).SetValue(form, value);

		private object Call(string method, params object[] args) => typeof(MainForm).GetMethod(method, Private).Invoke(form, args);

		private string Matches => Get<TextBox>("numberOfMatches").Text;

		private TreeNodeCollection Tree => Get<TreeView>("resultsView").Nodes;

		private static string[] Texts(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

		private void Search(string address, string postcode)
		{
			Get<TextBox>("address").Text = address;
			Get<TextBox>("postalCode").Text = postcode;
			Call("search_Enter", null, EventArgs.Empty);
			Get<Button>("searchOrSelect").PerformClick();
		}

		private static void PumpUntil(Func<bool> done, int seconds = 10)
		{
			// Pumps the message loop every 20 ms until done holds or the time runs out, without
			// failing on timeout; the next assert then reports. With done always false, as in
			// PumpUntil(() => false, 1), it just pumps for one second.
			for (DateTime end = DateTime.Now.AddSeconds(seconds); !done() && DateTime.Now < end; Thread.Sleep(20))
				Application.DoEvents();
		}

		private static AddressPostalType Address(string postcode, string street, string line1, string company = "")
		{
			// Wraps a value in the element type the service's answers use.
			Func<string, AddressElementType> e = v => new AddressElementType { Value = v };
			return new AddressPostalType
			{
				AddressLine1 = line1, AddressLine2 = "Leeds " + postcode, AddressLine3 = "", AddressLine4 = "", AddressLine5 = "", Company = company,
				Country = e("United Kingdom"), Postcode = e(postcode), City = e("Leeds"), Region = e("West Yorkshire"), Street = e(street),
			};
		}

		[Fact]
		public void StandaloneStartTakesTheSettingsAndTheCountryList()
		{
			// The program as its user starts it, with the shipped settings: a start that fails ends it at once.
			using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VistaEAddress.exe") + "\"") { UseShellExecute = false, RedirectStandardError = true }))
			{
				// WaitForExit returning false means the program was still running after five
				// seconds; if it had ended, its standard error becomes the failure message.
				Assert.False(program.WaitForExit(5000), program.HasExited ? program.StandardError.ReadToEnd() : null);
				program.Kill();
			}

			// Under the default country this postcode finds nothing; after the combo is set to
			// France the same search finds Paris, so the search follows the combo's current text.
			Search("", "75001");
			Assert.Equal("0 matches", Matches);
			Get<ToolStripComboBox>("countryStandalone").Text = "France";
			Search("", "75001");
			Assert.Equal(new[] { "75001, Paris, Île-de-France" }, Texts(Tree));
		}

		[Fact]
		public void SingleLineSearchGroupsAndExpandsToTheFirstLevelWithSeveralEntries()
		{
			// One postcode holding one street is expanded down to the level with several
			// addresses, here the four on Park Row.
			Search("park row", "");

			Assert.Equal(new[] { "LS1 4AP, Leeds, West Yorkshire" }, Texts(Tree));
			Assert.True(Tree[0].IsExpanded);
			Assert.Equal(new[] { "Park Row" }, Texts(Tree[0].Nodes));
			Assert.True(Tree[0].Nodes[0].IsExpanded);
			Assert.Equal(new[] { "1 Park Row, Leeds LS1 4AP", "5 Park Row, Leeds LS1 4AP", "7 Park Row, Leeds LS1 4AP", "Park Row Chambers, 3 Park Row" },
				Texts(Tree[0].Nodes[0].Nodes));
			Assert.Equal("4 matches", Matches);
		}

		[Fact]
		public void TypedownSearchesAfterThePauseAndTheModeButtonsClearTheInput()
		{
			// After two clicks the form is still in typedown mode, as the next assert checks.
			Get<ToolStripButton>("typedownButton").PerformClick();
			Get<ToolStripButton>("typedownButton").PerformClick();
			Assert.Equal("Typedown mode", Get<ToolStripStatusLabel>("modeView").Text);
			// Two quick edits: only one search should follow the pause, and its count must be the
			// 2 matches for "bond".
			Get<TextBox>("address").Text = "bon";
			Get<TextBox>("address").Text = "bond";

			PumpUntil(() => Matches != "");
			Assert.Equal("2 matches", Matches);
			// Waits for the input timer to stop, so that the tree has been filled before it is
			// read.
			PumpUntil(() => !Get<System.Windows.Forms.Timer>("inputTimer").Enabled);
			Assert.Equal(new[] { "Bond Street" }, Texts(Tree[0].Nodes));

			Get<ToolStripButton>("singleLineButton").PerformClick();
			Assert.Equal("Single line mode", Get<ToolStripStatusLabel>("modeView").Text);
			Assert.Equal("", Get<TextBox>("address").Text);
			Assert.Empty(Tree);
			// In single line mode typing alone starts no search, so after a second of pumping the
			// tree is still empty.
			Get<TextBox>("address").Text = "bond";
			PumpUntil(() => false, 1);
			Assert.Empty(Tree);
		}

		[Fact]
		public void TypedownShowsTheAnswerToTheLatestTextWhenAnEarlierOneAnswersLater()
		{
			string url = "http://127.0.0.1:" + Loopback.FreePort() + "/AddressService";
			// Handing ServiceHost an instance requires InstanceContextMode.Single, which
			// SlowParkService declares.
			var host = new ServiceHost(new SlowParkService(), new Uri(url));
			host.AddServiceEndpoint(typeof(IAddressService), new BasicHttpBinding(), "");
			host.Open();
			try
			{
				library.Url = url;
				library.CreateClient().Wait();
				Get<ToolStripButton>("typedownButton").PerformClick();
				Get<TextBox>("address").Text = "park";
				// ProcessInput is called directly rather than waiting for the timer. The "park"
				// answer arrives about two seconds after the "bond" one, and after four seconds
				// the tree must still show "bond".
				Call("ProcessInput", null, EventArgs.Empty);
				Get<TextBox>("address").Text = "bond";
				Call("ProcessInput", null, EventArgs.Empty);

				PumpUntil(() => false, 4);
				Assert.Equal("2 matches", Matches);
				Assert.Equal(new[] { "Bond Street" }, Texts(Tree[0].Nodes));
			}
			finally
			{
				// The library keeps this Url, but the next test's constructor sets it back to the
				// fixture.
				host.Close();
			}
		}

		[Fact]
		public void PipeCommandsEndAtTheBytesReadAndAClosedPipeEndsTheServing()
		{
			// Message-mode pipes don't exist here: a byte-mode one carries the caller's commands, one write at a time.
			string name = "eAddressTest" + Guid.NewGuid().ToString("N");
			// A GUID keeps the pipe name unique across runs.
			using (var server = new NamedPipeServerStream(name, PipeDirection.InOut, 1, PipeTransmissionMode.Byte))
			using (var client = new NamedPipeClientStream(".", name, PipeDirection.InOut))
			{
				Set("pipeServer", server);
				Task caller = Task.Run(() =>
				{
					client.Connect();
					// Each command goes in one write. After SCFrance\0 and then SCUK, the country
					// must end as "UK", which shows that each command is taken only from the bytes
					// that one read returned.
					foreach (string command in new[] { "SCFrance\0", "SCUK", "SD" })
					{
						client.Write(Encoding.ASCII.GetBytes(command), 0, command.Length);
						if (command != "SD")
							client.Read(new byte[3], 0, 3);
					}
				});
				server.WaitForConnection();
				Call("ProcessPipe");
				Assert.True(caller.Wait(5000));
				Assert.Equal("UK", Get<ToolStripTextBox>("pipeCountry").Text);

				// Once the caller has closed the pipe, serving ends (on a thread of its own: it must not go on for ever).
				client.Dispose();
				// Reflection wraps what ProcessPipe throws in a TargetInvocationException, hence
				// the check on InnerException; the task and its timeout keep a serving loop that
				// never ends from hanging the test.
				Task<Exception> served = Task.Run(() => Record.Exception(() => Call("ProcessPipe")));
				Assert.True(served.Wait(5000));
				Assert.IsType<IOException>(served.Result.InnerException);
			}
		}

		[Fact]
		public void SelectingAnAddressShowsItsLinesAndSelectOrCopyPutsThemOnTheClipboard()
		{
			Search("", "ls1 5ab");
			// The second address under Bond Street in this postcode is Bond House.
			TreeNode bondHouse = Tree[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Bond Street").Nodes[1];

			Get<TreeView>("resultsView").SelectedNode = bondHouse;
			// Only the first three lines are compared; StartsWith below does the same for the
			// clipboard.
			Assert.Equal(new[] { "Bond House", "4 Bond Street", "Leeds LS1 5AB" }, Get<TextBox>("formattedResult").Lines.Take(3));
			Assert.Equal("Select", Get<Button>("searchOrSelect").Text);
			Get<Button>("searchOrSelect").PerformClick();
			Assert.StartsWith("Bond House" + Environment.NewLine + "4 Bond Street" + Environment.NewLine + "Leeds LS1 5AB", Clipboard.GetText());

			// A PO box has no street, so its node sits directly under the postcode.
			Get<TreeView>("resultsView").SelectedNode = Tree[0].Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith("PO Box"));
			Get<ToolStripButton>("copyToolStripButton").PerformClick();
			Assert.StartsWith("PO Box 42" + Environment.NewLine + "Leeds LS1 5AB", Clipboard.GetText());
		}

		[Fact]
		public void AnEmptySearchAsksForMoreAndAServiceFailureShowsTheErrorAndEnds()
		{
			Search("", "");
			Assert.Equal("Too many matches - please refine your search", Matches);

			// With the wrong password the service fails. Dialogs answers the error box with OK and
			// keeps its text, and the form must then no longer be visible.
			library.Password = "wrong";
			using (var dialogs = new Dialogs())
			{
				Search("park row", "");
				Assert.Contains("Invalid user name or password", dialogs.Texts.Single());
			}
			Assert.False(form.Visible);
		}

		[Fact]
		public void UpdateViewGroupsByPostcodeThenStreetAndCountsTheMatches()
		{
			var rows = new[]
			{
				Address("LS1 5AB", "", "PO Box 42"),
				Address("LS1 5AB", "Albion Street", "10 Albion Street"),
				Address("LS1 5AB", "Albion Street", "12 Albion Street"),
				Address("LS1 5AB", "Bond Street", "2 Bond Street"),
				Address("LS2 7HZ", "Woodhouse Lane", "1 Woodhouse Lane"),
			};

			// Streets come in alphabetical order with the street-less PO box after them, and with
			// two postcodes at the top nothing is expanded.
			Call("UpdateView", rows, false);
			Assert.Equal(new[] { "LS1 5AB, Leeds, West Yorkshire", "LS2 7HZ, Leeds, West Yorkshire" }, Texts(Tree));
			Assert.False(Tree[0].IsExpanded);
			Assert.Equal(new[] { "Albion Street", "Bond Street", "PO Box 42, Leeds LS1 5AB" }, Texts(Tree[0].Nodes));
			Assert.Equal(new[] { "10 Albion Street, Leeds LS1 5AB", "12 Albion Street, Leeds LS1 5AB" }, Texts(Tree[0].Nodes[0].Nodes));
			Assert.Equal(new[] { "Woodhouse Lane" }, Texts(Tree[1].Nodes));
			Assert.Equal("5 matches", Matches);

			// When the count reaches MaxResults, 5 of 5 here, the text warns that there may be
			// more; a single row uses the singular.
			library.MaxResults = 5;
			Call("UpdateView", rows, false);
			Assert.Equal("5 matches displayed but there may be more", Matches);
			Call("UpdateView", rows.Take(1).ToArray(), false);
			Assert.Equal("1 match", Matches);
		}

		[Fact]
		public void ProcessArgsTakesTheServiceSettingsWithMaxResultsAndCaseFallingBack()
		{
			// The process ID is taken from the suffix of "eAddress4711". Keys are matched
			// regardless of case, and a value is split at its first '=' only, so "a=b" survives.
			Call("ProcessArgs", (object)new[] { "VistaEAddress.exe", "eAddress4711", "France", "URL=http://127.0.0.1:1/x", "username=u", "PASSWORD=a=b", "MAXRESULTS=500", "CASE=upper" });
			Assert.Equal(new object[] { "http://127.0.0.1:1/x", "u", "a=b", 500u, eAddressLibrary.ResultsCaseOptions.Upper },
				new object[] { library.Url, library.UserName, library.Password, library.MaxResults, library.ResultsCase });
			Assert.Equal("Connected to France", Get<ToolStripStatusLabel>("operationMode").Text);
			Assert.Equal("Process ID 4711", Get<ToolStripStatusLabel>("operationMode").ToolTipText);

			// 20 and 500 are accepted, while 19, 5000 and a non-number fall back to 200. An
			// unknown case such as "title" falls back to Mixed, and "Lower" is matched regardless
			// of case.
			foreach (string max in new[] { "5000", "19", "many" })
			{
				library.MaxResults = 1;
				Call("ProcessArgs", (object)new[] { "VistaEAddress.exe", "eAddress1", "France", "MAXRESULTS=" + max, "CASE=title" });
				Assert.Equal(200u, library.MaxResults);
				Assert.Equal(eAddressLibrary.ResultsCaseOptions.Mixed, library.ResultsCase);
			}
			Call("ProcessArgs", (object)new[] { "VistaEAddress.exe", "eAddress1", "France", "MAXRESULTS=20", "CASE=Lower" });
			Assert.Equal(20u, library.MaxResults);
			Assert.Equal(eAddressLibrary.ResultsCaseOptions.Lower, library.ResultsCase);
		}

		[Fact]
		public void GetElementAnswersTheNamedFieldInTheRequestedCase()
		{
			Set("selectedAddress", Address("LS1 4AP", "Park Row", "5 Park Row"));
			library.ResultsCase = eAddressLibrary.ResultsCaseOptions.Upper;

			// The element is named as "name,number" with leading zeros allowed, and the answer is
			// "Field\value\" in the requested case. An unmapped pair gives an empty field name and
			// a message as the value.
			Assert.Equal(@"AddressLine1\5 PARK ROW\", Call("GetElement", "< Default >,1"));
			Assert.Equal(@"Postcode\LS1 4AP\", Call("GetElement", "vista,3"));
			Assert.Equal(@"City\LEEDS\", Call("GetElement", "EXTRACT,03"));
			Assert.Equal(@"Street\PARK ROW\", Call("GetElement", "extract,06"));
			Assert.Equal(@"Company\\", Call("GetElement", "EXTRACT,09"));
			Assert.Equal(@"\Element 'extract,99' not mapped\", Call("GetElement", "extract,99"));

			library.ResultsCase = eAddressLibrary.ResultsCaseOptions.Lower;
			Assert.Equal("west yorkshire", Call("SetCase", "West Yorkshire"));
			library.ResultsCase = eAddressLibrary.ResultsCaseOptions.Mixed;
			Assert.Equal("West Yorkshire", Call("SetCase", "West Yorkshire"));
			// Text that is only white space gives null rather than a case-changed string.
			Assert.Null(Call("SetCase", " "));
		}
	}
}
