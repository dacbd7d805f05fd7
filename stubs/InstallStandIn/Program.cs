// Stand-in for the game's install, which these machines lack. Run under Mono with HOME set to the
// folder to use as home: it writes the registry value DialogRegistry.GetInstallDirectory() reads,
// an install folder with a base face archive and a resource archive of blank placeholder images,
// and the save folder with MakeData.s11 and an empty FaceData folder.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Microsoft.Win32;
using s11Editor.Common;
using s11Editor.FaceEditor;
using s11Editor.PersonEditor;
using s11Editor.ResourceEditor;

namespace s11Editor.InstallStandIn
{
    public class Program
    {
        public static void Main()
        {
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string install = Path.Combine(home, "Game");
            Directory.CreateDirectory(Path.Combine(install, "Media/face"));
            Registry.CurrentUser.CreateSubKey("Software\\Koei\\SAN11\\Install").SetValue("InstallInfo", install);

            WriteFaceArchive(Path.Combine(install, "Media/face/San11Face00.fce"), 45);
            WriteResourceArchive(Path.Combine(install, "Media/san11res.bin"), 124);

            string local = Path.Combine(home, "Koei/San11");
            Directory.CreateDirectory(Path.Combine(local, "FaceData"));
            Directory.CreateDirectory(Path.Combine(local, "SaveData"));
            WritePersonFile(Path.Combine(local, "SaveData/MakeData.s11"));

            Console.WriteLine("install: " + DialogRegistry.GetInstallDirectory());
            Console.WriteLine("local: " + DialogRegistry.GetMyLocalDirectory());
            Console.WriteLine("resources: " + DialogRegistry.GetInstalledResourceFile().FullName);
        }

        static Bitmap Blank(int width, int height)
        {
            Bitmap image = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
            }
            return image;
        }

        /// <summary>
        /// A "FACE" archive starting at face 0, written by the project's own writer.
        /// </summary>
        static void WriteFaceArchive(string path, int count)
        {
            s11FaceFile file = new s11FaceFile();
            file.Type = S11FileType.FACE;
            file.SetStartID(0);
            for (int i = 0; i < count; i++)
            {
                s11Face face = file.AddFace();
                file.ReplaceLargeImage(face, Blank(240, 240));
                file.ReplaceSmallLImage(face, Blank(64, 80));
                file.ReplaceSmallRImage(face, Blank(64, 80));
            }
            file.SaveFile(path, null);
        }

        /// <summary>
        /// "LINK", resource count, 8 bytes, then an (offset, length) entry per resource; each
        /// resource is a one-image "WFTX0010" entry written by s11SingleImageResource.
        /// </summary>
        static void WriteResourceArchive(string path, int count)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                fs.Write(Encoding.ASCII.GetBytes("LINK"), 0, 4);
                fs.Write(BitConverter.GetBytes(count), 0, 4);
                byte[] table = new byte[8 * count];
                fs.Position = 16 + table.Length;
                for (int i = 0; i < count; i++)
                {
                    s11SingleImageResource res = new s11SingleImageResource();
                    res.StartAddress = (uint)fs.Position;
                    res.Image = Blank(64, 64);
                    res.SaveWithHeader(fs);
                    BitConverter.GetBytes(res.StartAddress).CopyTo(table, 8 * i);
                    BitConverter.GetBytes(res.Length).CopyTo(table, 8 * i + 4);
                }
                fs.Position = 16;
                fs.Write(table, 0, table.Length);
            }
        }

        static s11Person Person(string last, string first, ushort face, ushort power)
        {
            s11Person p = new s11Person();
            p.LastName = last;
            p.FirstName = first;
            p.FaceNumber = face;
            p.BirthOfYear = 160;
            p.AppearOfYear = 180;
            p.DeathOfYear = 220;
            p.Rection = power;
            p.Power = power;
            p.Brain = 60;
            p.Politics = 50;
            p.Charm = 70;
            return p;
        }

        /// <summary>
        /// The person file in the layout of s11PersonFile: 8 persons (3 empty slots) and 6 items
        /// (2 empty), relations and owners as 850 + index.
        /// </summary>
        static void WritePersonFile(string path)
        {
            s11Person[] persons = new s11Person[] {
                Person("山田", "一郎", 0, 80), Person("山田", "二郎", 1, 65), Person("川口", "花子", 2, 40),
                Person("森", "三郎", 3, 90), Person("林", "四郎", 4, 55),
                new s11Person(), new s11Person(), new s11Person() };
            persons[1].Father = 850;
            persons[1].Brother1 = 853;
            persons[2].Sex = 1;
            persons[2].Mate = 850;
            persons[0].Mate = 852;
            persons[0].Friend1 = 853;
            persons[3].Hate1 = 854;
            persons[0].History = "山田家の当主。";
            s11Item[] items = new s11Item[6];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new s11Item();
                if (i < 4)
                {
                    items[i].Name = "宝物" + (i + 1);
                    items[i].Type = (ushort)i;
                    items[i].ImageNumber = (ushort)i;
                    items[i].Person = (ushort)(850 + i);
                    items[i].Status = 1;
                    items[i].Location = (ushort)i;
                    items[i].Value = 50;
                    items[i].Description = "説明" + (i + 1);
                }
            }
            PersonFile(path, persons, items);
        }

        /// <summary>
        /// Writes persons and items in the layout of s11PersonFile, with the records' own Save.
        /// </summary>
        public static void PersonFile(string path, s11Person[] persons, s11Item[] items)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                fs.Write(BitConverter.GetBytes(persons.Length), 0, 4);
                fs.Write(BitConverter.GetBytes(items.Length), 0, 4);
                fs.SetLength(8 + persons.Length * 757 + items.Length * 322);
                foreach (s11Person p in persons)
                {
                    p.Save(fs, true);
                }
                foreach (s11Item item in items)
                {
                    item.Save(fs);
                }
            }
        }
    }
}
