/*
 * Checks that settings using LocalDirectorySettingsProvider are saved to a .config file beside the
 * executable and read back by a new instance. It also checks that they fall back to their defaults
 * when that file is absent.
 */
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using s11Editor.Common.Properties;
using Xunit;

namespace s11Editor.Tests.Common
{
    public class SettingsProviderTests
    {
        [SettingsProvider(typeof(LocalDirectorySettingsProvider))]
        private class Sizes : ApplicationSettingsBase
        {
            /// <summary>
            /// The default string is turned into a Size, so a fresh instance reads 3 by 4.
            /// </summary>
            [UserScopedSetting, DefaultSettingValue("3, 4")]
            public Size Box
            {
                get { return (Size)this["Box"]; }
                set { this["Box"] = value; }
            }
        }

        [Fact]
        public void SettingsAreWrittenBesideTheExeAndReadBackAndAMissingFileGivesTheDefaults()
        {
            string file = Path.ChangeExtension(Application.ExecutablePath, ".config");
            // File.Delete does nothing for a missing file, so the run starts from the defaults
            // either way.
            File.Delete(file);
            try
            {
                Sizes settings = new Sizes();
                Assert.Equal(new Size(3, 4), settings.Box);
                settings.Box = new Size(5, 6);
                settings.Save();
                Assert.True(File.Exists(file));
                Assert.Equal(new Size(5, 6), new Sizes().Box);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
