/*
 * Checks the registry editor form against a registry that each test rebuilds in its constructor
 * and removes in Dispose. Private controls and the tree's click handler are reached through
 * reflection, and toolbar buttons are pressed with PerformClick. Open builds and shows the form
 * and selects a section. Values are then read back from the registry to see what a save, cancel,
 * copy, delete or exit wrote. Message boxes pass through Dialogs, which gives each one an answer
 * and records its text.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elsanex.Vista4gl;
using Microsoft.Win32;
using Xunit;

namespace Vista.Tests.RegEdit
{
	/// <summary>
	/// The Vista Registry Settings editor as Program starts it, on a registry that each test seeds:
	/// HKCU\Software\Vista\Client with logins 01, 02 and 04 and a Settings section, and
	/// HKLM\Software\Vista\Client\Settings.
	/// </summary>
	public class RegEditFormTests : IDisposable
	{
		/// <summary>
		/// Ends in a backslash so a login number can be appended directly.
		/// </summary>
		private const string Logins = @"Software\Vista\Client\Logins\";
		private RegEditForm form;

		public RegEditFormTests()
		{
			// Cleared first, so keys left by an earlier run that failed cannot show up in the
			// grid.
			Clear();
			Login("01", "Live", "1");
			Login("02", "Test", "0");
			// Numbers 01, 02 and 04 leave 03 as the first gap, which a new or copied login must
			// take.
			Login("04", "Train", "0");
			RegistryKey settings = Registry.CurrentUser.CreateSubKey(@"Software\Vista\Client\Settings");
			// An empty name sets the key's default value, which the grid lists as "(Default)".
			settings.SetValue("", "Vista client");
			settings.SetValue("Server", "vistasrv1");
			// An empty HKLM section is enough for the All User Settings node to list Client.
			Registry.LocalMachine.CreateSubKey(@"Software\Vista\Client\Settings");
		}

		public void Dispose()
		{
			if (form != null && !form.IsDisposed)
			{
				form.Dispose();
			}
			Clear();
		}

		private static void Clear()
		{
			// The false argument lets a missing tree pass without throwing.
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\Vista", false);
			Registry.LocalMachine.DeleteSubKeyTree(@"Software\Vista", false);
		}

		// Keys are left open: under Mono, closing one handle of a key breaks the form's other handles to it.
		private static void Login(string number, string window, string autoconnect)
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(Logins + number);
			key.SetValue("WindowName", window);
			key.SetValue("Nodename", "node" + number);
			key.SetValue("JobName", "JOB" + number);
			key.SetValue("Autoconnect", autoconnect);
			key.SetValue("Object", "70" + number);
		}

		/// <summary>
		/// Returns null when the login key or the value is missing.
		/// </summary>
		private static object Value(string login, string name) => Registry.CurrentUser.OpenSubKey(Logins + login)?.GetValue(name);

		/// <summary>
		/// Reads a private field by name; if the field is renamed, GetField returns null and the
		/// call fails.
		/// </summary>
		private T Get<T>(string field) => (T)typeof(RegEditForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

		private DataGridView Grid => Get<DataGridView>("LoginsGrid");

		private TreeView Tree => Get<TreeView>("SettingsTree");

		private void Click(string buttonField) => Get<ToolStripItem>(buttonField).PerformClick();

		private void Open(string section)
		{
			form = new RegEditForm();
			form.Show();
			// Nodes[0] is the User Settings hive, and below it Client holds the sections.
			TreeNode node = Tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Client").Nodes.Cast<TreeNode>().Single(n => n.Text == section);
			// The handler is called directly, since no real mouse click can reach the tree.
			typeof(RegEditForm).GetMethod("SettingsTree_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(form, new object[] { Tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
			// Lets the form handle the messages the click queued before the grid is read.
			Application.DoEvents();
		}

		/// <summary>
		/// The new-row placeholder is skipped; Convert.ToString turns a null cell into "".
		/// </summary>
		private string[] Column(DataGridView grid, int column) =>
			grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();

		[Fact]
		public void StartShowsEachProgramWithItsSectionsForBothHives()
		{
			form = new RegEditForm();

			Assert.True(form.IsRunnable);
			Assert.Equal(new[] { "User Settings", "All User Settings" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
			TreeNode client = Tree.Nodes[0].Nodes.Cast<TreeNode>().Single();
			Assert.Equal("Client", client.Text);
			// Sorted because the order of the child nodes is not fixed.
			Assert.Equal(new[] { "Logins", "settings" }, client.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
			Assert.Equal("Client", Tree.Nodes[1].Nodes[0].Text);
		}

		[Fact]
		public void StartWithoutLoginsSaysSoAndDoesNotRunAndNoLoginCanBeCreated()
		{
			// Removed before the form is built, so the form finds no logins when it starts.
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\Vista\Client\Logins");
			using (var dialogs = new Dialogs())
			{
				form = new RegEditForm();

				Assert.False(form.IsRunnable);
				// Exactly one message box is expected.
				Assert.Contains("expected registry keys do not exist", dialogs.Texts.Single());
			}

			// With no Logins section a login can't be created, and the registry still says it has none.
			VistaRegistry registry = new VistaRegistry(Registry.CurrentUser);
			Assert.ThrowsAny<Exception>(() => registry.CreateLoginKey("01"));
			Assert.False(registry.HasLogins);
		}

		[Fact]
		public void AnOrdinarySectionShowsItsValues()
		{
			Open("settings");

			DataGridView grid = Get<DataGridView>("GenericGrid");
			Assert.True(grid.Visible);
			Assert.Equal(new[] { "(Default)", "Server" }, Column(grid, 0).OrderBy(n => n));
			Assert.Contains("Vista client", Column(grid, 1));
		}

		[Fact]
		public void LoginsListEachLoginWithItsValues()
		{
			Open("Logins");

			Assert.True(Grid.Visible);
			Assert.Equal(new[] { "01", "02", "04" }, Column(Grid, 0));
			// Cells follow number, window, node, job, three empty cells, Autoconnect ("1" shows as
			// true) and Object.
			Assert.Equal(new object[] { "01", "Live", "node01", "JOB01", null, null, null, true, "7001" }, Grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
			Assert.Equal(false, Grid.Rows[1].Cells[7].Value);
		}

		[Fact]
		public void SaveWritesOnlyTheChangedValuesOfAModifiedLogin()
		{
			Open("Logins");
			Grid.Rows[1].Cells[1].Value = "Renamed";
			Grid.Rows[1].Cells[7].Value = true;
			// Written behind the form after it loaded, so the save must leave this value alone.
			Registry.CurrentUser.OpenSubKey(Logins + "02", true).SetValue("Nodename", "changed elsewhere");

			Click("loginSave");

			Assert.Equal("Renamed", Value("02", "WindowName"));
			Assert.Equal("1", Value("02", "Autoconnect"));
			Assert.Equal("changed elsewhere", Value("02", "Nodename"));
			// Once saved there is nothing left to save.
			Assert.False(Get<ToolStripItem>("loginSave").Enabled);
		}

		[Fact]
		public void CancelReloadsTheGridFromTheRegistry()
		{
			Open("Logins");
			Grid.Rows[0].Cells[1].Value = "Unsaved";

			// The question asked before reloading is answered Yes.
			using (new Dialogs(DialogResult.Yes))
			{
				Click("loginCancelChanges");
			}

			Assert.Equal("Live", Grid.Rows[0].Cells[1].Value);
			Assert.Equal("Live", Value("01", "WindowName"));
		}

		[Fact]
		public void ANewRowTakesTheFirstFreeNumberAndSaveCreatesItsKey()
		{
			Open("Logins");
			DataGridViewRow row = Grid.Rows[Grid.NewRowIndex];
			Grid.CurrentCell = row.Cells[1];
			// Typing through the editing control, rather than setting Value, makes the grid raise
			// its new-row and edit events.
			Grid.BeginEdit(false);
			Grid.EditingControl.Text = "Added";
			Grid.NotifyCurrentCellDirty(true);
			Grid.EndEdit();

			// 03 is the lowest number between 01 and 04 that is free.
			Assert.Equal("03", row.Cells[0].Value);
			Click("loginSave");

			Assert.Equal("Added", Value("03", "WindowName"));
			Assert.Equal("0", Value("03", "Autoconnect"));
			Assert.Equal("", Value("03", "Object"));
			// No key 00 was made for the placeholder row.
			Assert.Null(Value("00", "WindowName"));
		}

		[Fact]
		public void CopyMakesANewLoginFromTheSelectedOne()
		{
			Open("Logins");
			Grid.Rows[0].Selected = true;

			Click("loginCopy");
			Click("loginSave");

			// The copy is added as the fourth row and takes the free number 03.
			Assert.Equal("03", Grid.Rows[3].Cells[0].Value);
			Assert.Equal(new object[] { "Live", "node01", "JOB01", "1", "7001" },
				new[] { "WindowName", "Nodename", "JobName", "Autoconnect", "Object" }.Select(n => Value("03", n)));
		}

		[Fact]
		public void CopyNeedsASelectedSavedRow()
		{
			Open("Logins");
			// Nothing is selected, so the first copy is refused.
			Grid.ClearSelection();
			using (var dialogs = new Dialogs())
			{
				Click("loginCopy");
				Grid.CurrentCell = Grid.Rows[Grid.NewRowIndex].Cells[1];
				Grid.Rows[Grid.NewRowIndex].Selected = true;
				Click("loginCopy");

				// Mono leaves the new row out of SelectedRows, so its copy is refused as unselected.
				Assert.Equal("No row selected to copy from.", dialogs.Texts[0]);
				// One message for each press, and neither press added a row.
				Assert.Equal(2, dialogs.Texts.Length);
			}
			Assert.Equal(3, Column(Grid, 0).Length);
		}

		[Fact]
		public void DeleteRemovesTheSelectedLoginOnceConfirmed()
		{
			Open("Logins");
			Grid.Rows[1].Selected = true;

			using (new Dialogs(DialogResult.Yes))
			{
				Click("loginDelete");
			}

			Assert.Null(Registry.CurrentUser.OpenSubKey(Logins + "02"));
			Assert.Equal(new[] { "01", "04" }, Column(Grid, 0));
		}

		[Fact]
		public void ExitAsksToSaveOutstandingChangesAndCloses()
		{
			Open("Logins");
			// Cell 3 is the job name.
			Grid.Rows[2].Cells[3].Value = "NEWJOB";

			using (var dialogs = new Dialogs(DialogResult.Yes))
			{
				Get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();

				// Exit asks once, and the Yes answer saves before the form closes.
				Assert.Equal(new[] { "You have outstanding changes - save them?" }, dialogs.Texts);
			}
			Assert.True(form.IsDisposed);
			Assert.Equal("NEWJOB", Value("04", "JobName"));
		}
	}
}
