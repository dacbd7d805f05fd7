/*
 * Checks the rules person and item records keep on their own: what CopyTo carries over, and what
 * Initialize blanks and keeps. It also checks how setters and reads treat out-of-range values and
 * over-long names, and how the item file renumbers owners and manages item folders.
 */
using System.IO;
using s11Editor.PersonEditor;
using Xunit;

namespace s11Editor.Tests.Library
{
    public class RecordRuleTests
    {
        [Fact]
        public void CopyToCopiesEveryEditableFieldThroughTheSetters()
        {
            s11Person from = TestFiles.Person("関", "羽");
            from.Mate = 851;
            from.Friend6 = 852;
            from.Shout = true;
            from.History = "義に厚い。";
            s11Person to = new s11Person();
            from.CopyTo(to);
            // The copy goes through the setters, so the target also ends with Changed set.
            Assert.Equal(new object[] { "関羽", 851, 852, true, "義に厚い。", true }, new object[] { to.Name, (int)to.Mate, (int)to.Friend6, to.Shout, to.History, to.Changed });

            s11Item sword = new s11Item();
            sword.Name = "剣";
            sword.Person = 851;
            sword.Directory = 2;
            s11Item copy = new s11Item();
            sword.CopyTo(copy);
            // An item copy carries its folder number as well as its name and owner.
            Assert.Equal(new object[] { "剣", 851, 2 }, new object[] { copy.Name, (int)copy.Person, copy.Directory });
        }

        [Fact]
        public void InitializeBlanksARecordButKeepsItsBrothersFriendsAndHates()
        {
            s11Person p = TestFiles.Person("張", "飛");
            p.Father = 851;
            p.Brother1 = 852;
            p.Friend6 = 853;
            p.Hate1 = 854;
            p.Power = 99;
            p.Initialize();
            Assert.False(p.Valid);
            // Father falls back to 0xFFFF, Power to 1, and the 3D fields take fixed values, while
            // the brother, friend and hate references survive.
            Assert.Equal(new int[] { 0xFFFF, 852, 853, 854, 1, 74, 0xFF }, new int[] { p.Father, p.Brother1, p.Friend6, p.Hate1, p.Power, p.Head3D, p.Horse3D });

            s11Item item = new s11Item();
            item.Name = "剣";
            item.Directory = 3;
            item.Initialize();
            // Initialize resets an item's folder to 0, unlike the person links that it kept.
            Assert.Equal(new object[] { false, 255, 65535, 0 }, new object[] { item.Valid, (int)item.Type, (int)item.Person, item.Directory });
        }

        [Fact]
        public void SettersKeepTheFieldsInTheirRangesAndByteWidths()
        {
            s11Person p = TestFiles.Person("諸葛", "亮");
            p.LastName = "ABCDEFG";
            p.NickName = "孔明";
            p.Sex = 2;
            p.Affinity = 150;
            p.BirthOfYear = -1;
            // Sex 2, Affinity 150 and a negative birth year are stored as 0, and the last name is
            // cut to five characters.
            Assert.Equal(new object[] { "ABCDE", "孔明", 0, 0, 0 }, new object[] { p.LastName, p.NickName, (int)p.Sex, (int)p.Affinity, (int)p.BirthOfYear });
            // Name is built from the cut last name and reads as ABCDE followed by a space.
            Assert.Equal("ABCDE ", p.Name);

            s11Item item = new s11Item();
            item.Type = 8;
            item.Status = 3;
            item.Location = 42;
            // Type 8 and Location 42 fall back to 255, and Status 3 is stored as 2. Type 7 and
            // Location 41 are then kept as given.
            Assert.Equal(new int[] { 255, 2, 255 }, new int[] { item.Type, item.Status, item.Location });
            item.Type = 7;
            item.Location = 41;
            item.Name = "一二三四五六七";
            // A seven-character item name is cut to six.
            Assert.Equal(new object[] { 7, 41, "一二三四五六" }, new object[] { (int)item.Type, (int)item.Location, item.Name });
        }

        [Fact]
        public void AStoredValueOutOfRangeReadsAsTheDefault()
        {
            using (TestFiles files = new TestFiles())
            {
                string path = files.PathOf("item.bin");
                byte[] record = new byte[322];
                record[0] = (byte)'A';
                // The bytes at offsets 50, 55 and 56 are set out of range. Type and Location read
                // back as 255 and Status as 2, matching what the setters store.
                record[13 + 37] = 9;
                record[13 + 37 + 5] = 50;
                record[13 + 37 + 6] = 7;
                File.WriteAllBytes(path, record);
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    s11Item item = new s11Item(fs);
                    Assert.Equal(new int[] { 255, 255, 2 }, new int[] { item.Type, item.Location, item.Status });
                }
            }
        }

        [Fact]
        public void TheItemFileRenumbersOwnersOfValidItemsAndKeepsItemFolders()
        {
            s11ItemFile file = new s11ItemFile(3, "");
            for (int i = 0; i < 3; i++)
            {
                file[i] = new s11Item();
                file[i].Person = (ushort)(850 + i);
            }
            file[0].Name = "剣";
            file[1].Name = "弓";
            // Only the two named items are renumbered: 850 becomes 852 and 851 becomes 850.
            // Unnamed item 2 keeps 852.
            file.ReplacePersonID(new int[] { 2, 0, 1 });
            Assert.Equal(new int[] { 852, 850, 852 }, new int[] { file[0].Person, file[1].Person, file[2].Person });

            Assert.Equal(1, file.AddItemDirectory());
            file[1].Directory = 1;
            Assert.Equal(new[] { file[1] }, file.GetItemInDirectory(1));
            Assert.Equal(3, file.GetItemInDirectory(0).Length);
            Assert.True(file.DeleteItemDirectory(1));
            Assert.False(file.DeleteItemDirectory(1));
            // Deleting the folder moved its item back to folder 0.
            Assert.Equal(0, file[1].Directory);
        }
    }
}
