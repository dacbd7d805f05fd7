/*
 * Checks how DialogRegistry finds the game's install folder, the local save folder and the
 * resource file from a registry value and the folders under the home directory. Each lookup test
 * first runs s11Editor.InstallStandIn.Program.Main to write that value and layout. It then changes
 * the value or the folders and puts them back in finally, since the tests share one home and
 * registry.
 */
using System;
using System.IO;
using Microsoft.Win32;
using s11Editor.Common;
using Xunit;

namespace s11Editor.Tests.Common
{
    /// <summary>Runs against the test host's own home (test.runsettings), made by the stand-in for the game's install.</summary>
    public class DialogRegistryTests
    {
        private static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        private static void SetInstallInfo(string value)
        {
            Registry.CurrentUser.CreateSubKey("Software\\Koei\\SAN11\\Install").SetValue("InstallInfo", value);
        }

        [Fact]
        public void TheInstallAndLocalFoldersAndTheResourceFileAreFound()
        {
            s11Editor.InstallStandIn.Program.Main();
            string install = Path.Combine(Home, "Game");
            Assert.Equal(install, DialogRegistry.GetInstallDirectory());
            // The local folder is expected as the home joined with backslashes, not through
            // Path.Combine.
            Assert.Equal(Home + "\\Koei\\San11", DialogRegistry.GetMyLocalDirectory());
            Assert.Equal("san11res.bin", DialogRegistry.GetInstalledResourceFile().Name);

            string pk = Path.Combine(install, "Media/san11pkres.bin");
            File.WriteAllText(pk, "");
            // With a trailing backslash on the value and san11pkres.bin present, the folder is
            // expected without the backslash and the pk file is expected to be chosen.
            SetInstallInfo(install + "\\");
            try
            {
                Assert.Equal(install, DialogRegistry.GetInstallDirectory());
                Assert.Equal("san11pkres.bin", DialogRegistry.GetInstalledResourceFile().Name);
            }
            finally
            {
                File.Delete(pk);
                SetInstallInfo(install);
            }
        }

        [Fact]
        public void AMissingFolderIsNotFound()
        {
            s11Editor.InstallStandIn.Program.Main();
            SetInstallInfo(Path.Combine(Home, "nowhere"));
            string local = Path.Combine(Home, "Koei");
            // Moving Koei aside leaves the local folder missing, and the value now names a folder
            // that does not exist; the lookups are then expected to return empty strings and a
            // null resource file.
            Directory.Move(local, local + ".away");
            try
            {
                Assert.Equal("", DialogRegistry.GetInstallDirectory());
                Assert.Null(DialogRegistry.GetInstalledResourceFile());
                Assert.Equal("", DialogRegistry.GetMyLocalDirectory());
            }
            finally
            {
                Directory.Move(local + ".away", local);
                SetInstallInfo(Path.Combine(Home, "Game"));
            }
        }

        [Fact]
        public void ThePlaceBarIsLeftAloneOutsideWindowsNT5()
        {
            DialogRegistry registry = new DialogRegistry();
            registry.SetPlaceBar();
            Assert.Null(Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\ComDlg32\\PlacesBar"));
            registry.RestorePlaceBar();
        }
    }
}
