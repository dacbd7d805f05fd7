/*
 * Temporarily rewrites the current user's file-dialog places-bar policy so that dialogs offer the
 * program's folders, and later puts back what was there. SetPlaceBar saves into instance fields
 * whether the key existed and its five previous values. RestorePlaceBar reads those fields, so it
 * must be called on the same instance, after SetPlaceBar. The static helpers look up the install
 * folder in the registry and a folder under the user's documents, returning empty strings when
 * either is absent. GetInstalledResourceFile builds on the install lookup.
 */
using System;
using Microsoft.Win32;

namespace s11Editor.Common
{
	/// <summary>
	/// ÉåÉWÉXÉgÉäÇÃçÍÇ‹ÇËÅB
	/// </summary>
	public class DialogRegistry
	{
		#region ÉåÉWÉXÉgÉäÇì«Ç›èëÇ´ÇµÇƒÉ_ÉCÉAÉçÉOÇÃç∂ë§à íuÇïœçXÇÕÇ‹ÇŸÇÀ
		public void SetPlaceBar()
		{
			OperatingSystem os = System.Environment.OSVersion;
			// Acts only on Windows NT with major version 5; elsewhere nothing is read or written,
			// and RestorePlaceBar applies the same test so the two stay paired.
			if( os.Platform==PlatformID.Win32NT && os.Version.Major == 5 )
			{
				RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\ComDlg32\\PlacesBar", true);

				if( key==null )
				{
					key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\ComDlg32\\PlacesBar");
					// Records that the key was created here, so RestorePlaceBar deletes the whole
					// key instead of restoring values.
					_nothing = true;
				}
				else
				{
					_nothing = false;
					// GetValue returns null for a missing value, and that null later tells
					// RestorePlaceBar to delete the entry rather than write it back.
					_p0 = key.GetValue("Place0");
					_p1 = key.GetValue("Place1");
					_p2 = key.GetValue("Place2");
					_p3 = key.GetValue("Place3");
					_p4 = key.GetValue("Place4");
				}

				string installdir	= GetInstallDirectory();
				if( installdir!=string.Empty )
				{
					installdir += "\\Media";
				}
				string mylocaldir	= GetMyLocalDirectory();

				// When neither folder exists nothing is written, though a key created above stays
				// until RestorePlaceBar runs.
				if( installdir!=string.Empty || mylocaldir!=string.Empty )
				{
					// Place0 to Place2 get fixed DWord numbers. Place3 and Place4 get path strings
					// only for folders that exist, so a missing folder leaves that slot's earlier
					// value as it was.
					key.SetValue("Place0", 0, RegistryValueKind.DWord);
					key.SetValue("Place1", 5, RegistryValueKind.DWord);
					key.SetValue("Place2", 17, RegistryValueKind.DWord);
					if( installdir!=string.Empty )
					{
						key.SetValue("Place3", installdir, RegistryValueKind.String);
					}
					if( mylocaldir!=string.Empty )
					{
						key.SetValue("Place4", mylocaldir, RegistryValueKind.String);
					}
				}
				key.Close();
			}
		}

		public void RestorePlaceBar()
		{
			OperatingSystem os = System.Environment.OSVersion;
			if( os.Platform==PlatformID.Win32NT && os.Version.Major ==5 )
			{
				if( _nothing )
				{
					// Removes the key that SetPlaceBar created, along with every value written
					// under it.
					Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\ComDlg32\\PlacesBar");
				}
				else
				{
					RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\ComDlg32\\PlacesBar", true);

					if( key!=null )
					{
						if( _p0!=null )
						{
							// Without an explicit kind, SetValue infers the registry type from the
							// saved object, so an int goes back as a DWord and a string as a
							// String.
							key.SetValue("Place0", _p0);
						}
						else
						{
							// The false argument keeps DeleteValue from throwing when the value is
							// already absent.
							key.DeleteValue("Place0", false);
						}
						if( _p1!=null )
						{
							key.SetValue("Place1", _p1);
						}
						else
						{
							key.DeleteValue("Place1", false);
						}
						if( _p2!=null )
						{
							key.SetValue("Place2", _p2);
						}
						else
						{
							key.DeleteValue("Place2", false);
						}
						if( _p3!=null )
						{
							key.SetValue("Place3", _p3);
						}
						else
						{
							key.DeleteValue("Place3", false);
						}
						if( _p4!=null )
						{
							key.SetValue("Place4", _p4);
						}	
						else
						{
							key.DeleteValue("Place4", false);
						}
						key.Close();
					}
				}
			}
		}

        #endregion

        /// <summary>
        /// Tries three keys under the current user in a fixed order and uses the first that exists,
        /// then reads InstallInfo from its Install subkey. It returns the folder only if it exists
        /// on disk; otherwise it returns an empty string.
        /// </summary>
        public static string GetInstallDirectory()
		{
			RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Koei\\San11PK");

			if( regkey==null )
			{
				regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Koei\\SAN11");
				if( regkey==null )
				{
					regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Koei\\SAN11 TC");
				}
			}
			if( regkey!=null )
			{
				RegistryKey regkey2 = regkey.OpenSubKey("Install");
				regkey.Close();
				if( regkey2!=null )
				{
					string installdir = (string)regkey2.GetValue("InstallInfo", string.Empty);
					regkey2.Close();
					// A trailing backslash is trimmed so callers can append "\\Media" without
					// doubling it; an empty or missing value names no folder.
					if( installdir.EndsWith("\\") )
					{
						installdir = installdir.Substring(0, installdir.Length-1);
					}
					if( System.IO.Directory.Exists(installdir) )
					{
						return installdir;
					}
				}
			}
			return string.Empty;
		}

		public static string GetMyLocalDirectory()
		{
			// Appends a fixed subpath to the user's documents folder and returns it only if that
			// folder exists; otherwise it returns an empty string.
			string mylocaldir = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Koei\\San11";
			System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(mylocaldir);
			if( di.Exists )
			{
				return mylocaldir;
			}
			return string.Empty;
		}

		/// <summary>
		/// Under the install folder's Media subfolder, the first of the two file names that exists
		/// wins. The result is null when no install folder is found or when neither file exists.
		/// </summary>
		public static System.IO.FileInfo GetInstalledResourceFile()
		{
			string dir = GetInstallDirectory();
			if( dir!=string.Empty )
			{
				System.IO.FileInfo pkrestab	= new System.IO.FileInfo(dir + @"\Media\san11pkres.bin");
				System.IO.FileInfo restab	= new System.IO.FileInfo(dir + @"\Media\san11res.bin");
				if( pkrestab.Exists )
				{
					return pkrestab;
				}
				if( restab.Exists )
				{
					return restab;
				}
			}
			return null;
		}

		#region Constructor
		public DialogRegistry()
		{
		}
		#endregion

		#region out parameter
		/// <summary>
		/// _nothing is true when the places-bar key did not exist before SetPlaceBar; the five
		/// objects hold the earlier values, or null for those that were missing.
		/// </summary>
		private bool _nothing;
		private object _p0;
		private object _p1;
		private object _p2;
		private object _p3;
		private object _p4;
		#endregion
	}
}
