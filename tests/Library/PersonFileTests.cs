/*
 * Writes small person files through TestFiles: three persons with a blank one between them, plus
 * two items. It checks that s11PersonFile reads them with progress reports, saves in place or to a
 * new path, and groups persons into numbered folders.
 */
using System.Collections.Generic;
using System.IO;
using s11Editor.Common;
using s11Editor.PersonEditor;
using Xunit;

namespace s11Editor.Tests.Library
{
    public class PersonFileTests
    {
        private static string ThreePersonsTwoItems(TestFiles files, string name)
        {
            s11Item sword = new s11Item();
            sword.Name = "剣";
            // An owner of 852 points at the third person, since the combo list below numbers
            // persons from 850.
            sword.Person = 852;
            return files.PersonFile(name,
                new s11Person[] { TestFiles.Person("劉", "備"), new s11Person(), TestFiles.Person("関", "羽") },
                new s11Item[] { sword, new s11Item() });
        }

        [Fact]
        public void OpenReadsPersonsItemsAndReportsProgress()
        {
            using (TestFiles files = new TestFiles())
            {
                List<int> progress = new List<int>();
                // The callback gets a step and a maximum. With three persons and two items the
                // maximum is 5, and the steps run 1 to 5.
                s11PersonFile file = new s11PersonFile(ThreePersonsTwoItems(files, "a.s11"), (v, max) => { Assert.Equal(5, max); progress.Add(v); });

                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, progress);
                Assert.Equal(3, file.PersonList.Length);
                Assert.Equal(2, file.ItemFile.Length);
                Assert.Equal(852, file.ItemFile[0].Person);
                // The last person ID is 2, the index of the last record. The combo list skips the
                // blank second person and numbers the rest from 850.
                Assert.Equal(2, file.LastPersonID);
                ComboBoxItem[] names = file.GetPersonComboNames();
                Assert.Equal(new[] { 850, 852 }, System.Array.ConvertAll(names, n => n.ID));
                Assert.Equal("関羽", names[1].Name);
                Assert.False(file.Changed);
            }
        }

        [Fact]
        public void SaveWritesChangesInPlace()
        {
            using (TestFiles files = new TestFiles())
            {
                string path = ThreePersonsTwoItems(files, "a.s11");
                s11PersonFile file = new s11PersonFile(path, null);
                file.PersonList[1].LastName = "張";
                file.PersonList[1].FirstName = "飛";
                file.PersonList[1].History = "燕人。";
                file.ItemFile[1].Name = "蛇矛";
                // Changed is set by hand after the direct edits, and Save clears it.
                file.Changed = true;
                file.Save();
                Assert.False(file.Changed);

                s11PersonFile reopened = new s11PersonFile(path, null);
                Assert.Equal("張飛", reopened.PersonList[1].Name);
                Assert.Equal("燕人。", reopened.PersonList[1].History);
                Assert.Equal("関羽", reopened.PersonList[2].Name);
                Assert.Equal("蛇矛", reopened.ItemFile[1].Name);
                // The file keeps its size: 8 bytes plus 757 per person and 322 per item, 2923 in
                // all.
                Assert.Equal(8 + 3 * 757 + 2 * 322, new FileInfo(path).Length);
            }
        }

        [Fact]
        public void SaveAsWritesTheNewPathAndLeavesTheOldFile()
        {
            using (TestFiles files = new TestFiles())
            {
                string path = ThreePersonsTwoItems(files, "a.s11");
                string copy = files.PathOf("b.s11");
                s11PersonFile file = new s11PersonFile(path, null);
                file.PersonList[0].FirstName = "禅";
                file.SaveAs(copy);

                // SaveAs switches FilePath to the new file, and the original file still holds the
                // old first name.
                Assert.Equal(copy, file.FilePath);
                Assert.Equal("劉禅", new s11PersonFile(copy, null).PersonList[0].Name);
                Assert.Equal("劉備", new s11PersonFile(path, null).PersonList[0].Name);
            }
        }

        [Fact]
        public void PersonFoldersFilterAndReleaseOnDelete()
        {
            using (TestFiles files = new TestFiles())
            {
                s11PersonFile file = new s11PersonFile(ThreePersonsTwoItems(files, "a.s11"), null);
                // Folder numbers are handed out from 1, and a new folder is named after its
                // number.
                Assert.Equal(1, file.AddPersonDirectory());
                Assert.Equal(2, file.AddPersonDirectory());
                Assert.Equal("New 2", file.PersonDirectory[2]);
                file.PersonList[2].Directory = 2;

                Assert.Equal(new[] { file.PersonList[2] }, file.GetPersonInDirectory(2));
                Assert.Empty(file.GetPersonInDirectory(1));
                // Folder 0 lists all three persons, including the one placed in folder 2.
                Assert.Equal(3, file.GetPersonInDirectory(0).Length);

                Assert.True(file.DeletePersonDirectory(2));
                // A second delete of the same folder returns false, and the person it held is back
                // in folder 0.
                Assert.False(file.DeletePersonDirectory(2));
                Assert.Equal(0, file.PersonList[2].Directory);
                Assert.False(file.PersonDirectory.ContainsKey(2));
            }
        }
    }
}
