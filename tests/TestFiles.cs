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
        /// A person file as ../shared/NOTES.md lays it out, written by the records' own Save.
        /// </summary>
        public string PersonFile(string name, s11Person[] persons, s11Item[] items)
        {
            string path = PathOf(name);
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                fs.Write(BitConverter.GetBytes(persons.Length), 0, 4);
                fs.Write(BitConverter.GetBytes(items.Length), 0, 4);
                fs.SetLength(8 + persons.Length * 757 + items.Length * 322);
                foreach (s11Person p in persons)
                {
                    p.Save(fs, true);
                }
                foreach (s11Item i in items)
                {
                    i.Save(fs);
                }
            }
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
