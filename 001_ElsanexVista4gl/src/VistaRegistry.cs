using System;
using System.Security;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Elsanex.Vista4gl
{
	public class VistaRegistry
	{
		public bool HasLogins { get; private set; } = false;
		public string[] ProgramKeyNames { get; private set; }
	    public RegistryKey[] ProgramKeys { get; private set; }
		public string[][] SectionKeyNames { get; private set; }
	    public RegistryKey[][] SectionKeys { get; private set; }
	    public RegistryKey[] LoginKeys { get; private set; }

		private readonly string vistaKeyName = @"Software\Vista";
		public bool IsWriteable { get; private set; } = true;
		public bool IsValid { get; private set; } = true;
		private readonly RegistryKey vistaKey;
		private readonly RegistryKey loginsKey;

		public VistaRegistry(RegistryKey hive)
		{
			// OpenSubKey returns null rather than throwing when Software\Vista is absent, so that
			// case is caught only by the null check below.
			try
			{
				try
				{
					// Write access is tried first; a SecurityException drops to read-only, and
					// IsWriteable then makes every later OpenSubKey read-only too.
					vistaKey = hive.OpenSubKey(vistaKeyName, true);
				}
				catch (SecurityException)
				{
					IsWriteable = false;
					vistaKey = hive.OpenSubKey(vistaKeyName, false);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(
					"Error accessing registry key " + hive.Name + @"\" + vistaKeyName + ":" 
						+ Environment.NewLine 
						+ ex.Message,
					"Registry Error",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);

				IsValid = false;
			}

			if(vistaKey == null)
				IsValid = false;

			if (!IsValid)
				return;

			ProgramKeyNames = vistaKey.GetSubKeyNames();
			ProgramKeys = new RegistryKey[ProgramKeyNames.Length];
			SectionKeyNames = new string[ProgramKeyNames.Length][];
			SectionKeys = new RegistryKey[ProgramKeyNames.Length][];
			LoginKeys = new RegistryKey[100];

			for (var i = 0; i < ProgramKeyNames.Length; i++)
			{
				ProgramKeys[i] = vistaKey.OpenSubKey(ProgramKeyNames[i], IsWriteable);
				SectionKeyNames[i] = ProgramKeys[i].GetSubKeyNames();
				SectionKeys[i] = new RegistryKey[SectionKeyNames[i].Length];

				for (var j = 0; j < SectionKeyNames[i].Length; j++)
				{
					SectionKeys[i][j] = ProgramKeys[i].OpenSubKey(SectionKeyNames[i][j], IsWriteable);

					if (string.Equals(SectionKeyNames[i][j], "Logins", StringComparison.OrdinalIgnoreCase))
					{
						loginsKey = SectionKeys[i][j];
						for (int logKey = 0; logKey < 100; logKey++)
						{
							// Login subkeys are two-digit names "00" to "99", one slot per index;
							// a missing number leaves its slot null. If several programs have a
							// Logins section, the last one found wins, and the keys of the earlier ones are closed.
							LoginKeys[logKey]?.Close();
							LoginKeys[logKey] = loginsKey.OpenSubKey(logKey.ToString("D2"), IsWriteable);
						}
					}
				}
			}

			if (loginsKey != null)
				HasLogins = true;
		}

		public RegistryKey CreateLoginKey(string newLoginKeyNumber)
		{
			// The number is parsed to pick the slot, so it must be 0 to 99, or the array index
			// throws. With no Logins section there is nothing to create it in, and HasLogins stays as it is.
			RegistryKey loginKey = LoginKeys[Convert.ToInt32(newLoginKeyNumber)] = loginsKey.CreateSubKey(newLoginKeyNumber);
			HasLogins = true;
			return loginKey;
		}

		public void DeleteLoginKey(string loginKeyNumber)
		{
			// Passing false means a missing subkey is not an error. The slot's open key is closed first.
			LoginKeys[Convert.ToInt32(loginKeyNumber)]?.Close();
			loginsKey.DeleteSubKey(loginKeyNumber, false);
			LoginKeys[Convert.ToInt32(loginKeyNumber)] = null;
		}
	}
}
