/*
 * Saves single person and item records to a file, reads them back field by field, and checks how
 * ReplacePersonID renumbers a person's references to others.
 */
using System.IO;
using System.Linq;
using s11Editor.PersonEditor;
using Xunit;

namespace s11Editor.Tests.Library
{
    public class PersonRecordTests
    {
        [Fact]
        public void PersonRecordRoundTripsThroughSave()
        {
            using (TestFiles files = new TestFiles())
            {
                s11Person p = TestFiles.Person("曹", "操");
                p.NickName = "孟徳";
                p.Kana = "そう そう";
                p.Father = 851;
                p.Friend6 = 852;
                p.Brother3 = 853;
                p.Power = 72;
                p.History = "魏の基礎を築いた。";
                string path = files.PathOf("person.bin");
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    // Saving with true writes a complete record to the new file.
                    p.Save(fs, true);
                }
                // One person record is 757 bytes, the per-person size PersonFileTests also counts.
                Assert.Equal(757, new FileInfo(path).Length);

                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    // Reading consumes exactly one record, leaving the stream at 757, and a
                    // freshly read record is not marked changed.
                    s11Person r = new s11Person(fs, path);
                    Assert.Equal(757, fs.Position);
                    Assert.Equal("曹操", r.Name);
                    Assert.Equal("孟徳", r.NickName);
                    Assert.Equal("そう そう", r.Kana);
                    Assert.Equal(851, r.Father);
                    Assert.Equal(852, r.Friend6);
                    Assert.Equal(853, r.Brother3);
                    Assert.Equal(72, r.Power);
                    Assert.Equal("魏の基礎を築いた。", r.History);
                    Assert.False(r.Changed);
                }

                // An existing record is rewritten up to its last read field: the three unread bytes after it stay.
                byte[] record = File.ReadAllBytes(path);
                record[149] = record[150] = record[151] = 7;
                File.WriteAllBytes(path, record);
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    p.Save(fs, false);
                }
                Assert.Equal(new byte[] { 7, 7, 7 }, File.ReadAllBytes(path).Skip(149).Take(3).ToArray());
            }
        }

        [Fact]
        public void ItemRecordRoundTripsThroughSave()
        {
            using (TestFiles files = new TestFiles())
            {
                s11Item item = new s11Item();
                item.Name = "青紅剣";
                item.Kana = "せいこうけん";
                item.Type = 3;
                item.Value = 80;
                item.ImageNumber = 5;
                item.Person = 850;
                item.Location = 12;
                item.Status = 1;
                item.Description = "名剣。";
                string path = files.PathOf("item.bin");
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    // The file is sized to one 322-byte record before the save, and the save must
                    // end at its last byte.
                    fs.SetLength(322);
                    item.Save(fs);
                    Assert.Equal(322, fs.Position);
                }
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    // Reading stops after one record. Numeric fields come back as ushort, hence
                    // the casts in the expected values.
                    s11Item r = new s11Item(fs);
                    Assert.Equal(322, fs.Position);
                    Assert.Equal(new object[] { "青紅剣", "せいこうけん", (ushort)3, (ushort)80, (ushort)5, (ushort)850, (ushort)12, (ushort)1, "名剣。" },
                        new object[] { r.Name, r.Kana, r.Type, r.Value, r.ImageNumber, r.Person, r.Location, r.Status, r.Description });
                }
            }
        }

        [Fact]
        public void ReplacePersonIDRemapsEachReferenceOnce()
        {
            s11Person p = TestFiles.Person("A", "B");
            p.Father = 850;
            p.Mother = 851;
            p.Hate2 = 852;
            p.Mate = 0xFFFF;
            // The array maps old index to new index, with IDs taken as 850 plus index. Father 850
            // is index 0 and becomes 852, Mother 851 becomes 850, and Hate2 852 becomes 851.
            p.ReplacePersonID(new int[] { 2, 0, 1 });
            // Father is not remapped a second time from 852 to 851, and 0xFFFF in Mate is left
            // alone.
            Assert.Equal(852, p.Father);
            Assert.Equal(850, p.Mother);
            Assert.Equal(851, p.Hate2);
            Assert.Equal(0xFFFF, p.Mate);
        }
    }
}
