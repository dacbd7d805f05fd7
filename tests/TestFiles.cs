using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using s11Editor.PersonEditor;

namespace s11Editor.Tests
{
    /// <summary>
    /// Builds the files the tests read, in a temp folder deleted with the object.
    /// </summary>
    public class TestFiles : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "s11test-" + Guid.NewGuid().ToString("N"));

        public TestFiles()
        {
            Directory.CreateDirectory(Dir);
        }

        public string PathOf(string name)
        {
            return Path.Combine(Dir, name);
        }

        public static s11Person Person(string last, string first)
        {
            s11Person p = new s11Person();
            p.LastName = last;
            p.FirstName = first;
            return p;
        }

        /// <summary>
        /// A person file as ../shared/NOTES.md lays it out, written as the stand-in writes MakeData.s11.
        /// </summary>
        public string PersonFile(string name, s11Person[] persons, s11Item[] items)
        {
            string path = PathOf(name);
            s11Editor.InstallStandIn.Program.PersonFile(path, persons, items);
            return path;
        }

        /// <summary>A 24-bit image of one colour.</summary>
        public static Bitmap Filled(int width, int height, Color color)
        {
            Bitmap image = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(color);
            }
            return image;
        }

        public void Dispose()
        {
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
