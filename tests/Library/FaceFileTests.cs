/*
 * Builds face archives in memory, writes them to disk and reads them back to check face IDs,
 * header fields and image colours. Each test face gets one solid colour in all three images.
 * Reading the centre pixel of an image therefore shows which source face it came from after saves,
 * inserts, merges and change archives. In-place saving is checked in three forms, and one face
 * goes through binary serialization. The last test writes a name list beside the executable and
 * reads it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using s11Editor.FaceEditor;
using Xunit;

namespace s11Editor.Tests.Library
{
    public class FaceFileTests
    {
        /// <summary>
        /// Colour i marks face i of an archive made by Archive, so count can be at most four.
        /// </summary>
        private static readonly Color[] Colors = { Color.FromArgb(255, 0, 0), Color.FromArgb(0, 128, 0), Color.FromArgb(0, 0, 255), Color.FromArgb(255, 255, 0) };
        private static readonly Color White = Color.FromArgb(255, 255, 255), Black = Color.FromArgb(0, 0, 0);

        /// <summary>An archive of the given kind whose face i has large, right and left images of colour i.</summary>
        private static s11FaceFile Archive(S11FileType type, int start, int count)
        {
            s11FaceFile file = new s11FaceFile();
            file.Type = type;
            // Face IDs count up from start: start 100 with count 3 gives IDs 100, 101 and 102.
            file.SetStartID(start);
            for (int i = 0; i < count; i++)
            {
                s11Face face = file.AddFace();
                file.ReplaceLargeImage(face, TestFiles.Filled(240, 240, Colors[i]));
                file.ReplaceSmallRImage(face, TestFiles.Filled(64, 80, Colors[i]));
                file.ReplaceSmallLImage(face, TestFiles.Filled(64, 80, Colors[i]));
            }
            return file;
        }

        private static Color Pixel(Bitmap image)
        {
            // The centre pixel is rebuilt from its ARGB value so it compares with the Colors
            // entries by value alone.
            return Color.FromArgb(image.GetPixel(image.Width / 2, image.Height / 2).ToArgb());
        }

        private static Color[] ImageColors(s11Face face)
        {
            return new[] { Pixel(face.LargeImage.GetImage()), Pixel(face.SmallRImage.GetImage()), Pixel(face.SmallLImage.GetImage()) };
        }

        [Fact]
        public void AWrittenArchiveReopensWithItsFacesImagesAndHeader()
        {
            using (TestFiles files = new TestFiles())
            {
                s11FaceFile file = Archive(S11FileType.FACE, 100, 3);
                // ID 101 is the second face, filled with Colors[1]. Its position, cut-in number
                // and type are changed so these header fields can be checked after reopening.
                s11Face second = file.GetFace(101);
                file.ChangeMiddleLocation(second, new Point(12, 34));
                file.ChangeCutin(second, 7);
                file.ChangeType(second, FaceType.Right);
                string path = files.PathOf("face.fce");
                Assert.True(file.SaveFile(path, null));

                s11FaceFile read = new s11FaceFile(path, null);
                Assert.Equal(new object[] { S11FileType.FACE, 100, 3 }, new object[] { read.Type, read.StartNumber, read.Count });
                s11Face face = read.GetFace(101);
                Assert.Equal(new object[] { new Point(12, 34), 7, FaceType.Right, 101 }, new object[] { face.MiddleLocation, face.CutinNumber, face.Type, face.FaceID });
                Assert.Equal(new[] { Colors[1], Colors[1], Colors[1] }, ImageColors(face));
                Assert.Equal(new Size(240, 240), face.LargeImage.Size);
                // A 32 by 40 thumbnail, half the stored 64 by 80, comes back at the requested
                // size.
                Assert.Equal(new Size(32, 40), face.SmallLImage.GetThumbnail(new Size(32, 40)).Size);
                // 103 is one past the last ID, so no face is returned.
                Assert.Null(read.GetFace(103));
            }
        }

        [Fact]
        public void SavingInPlaceWritesTheHeaderTheSameSizeImagesOrTheWholeFile()
        {
            using (TestFiles files = new TestFiles())
            {
                string path = files.PathOf("face.fce");
                Archive(S11FileType.FACE, 0, 2).SaveFile(path, null);
                long length = new FileInfo(path).Length;

                s11FaceFile file = new s11FaceFile(path, null);
                // First case: only a header field changes, and saving with no path writes back to
                // the file that was opened.
                file.ChangeCutin(file.GetFace(0), 9);
                Assert.True(file.SaveFile(null));
                Assert.Equal(9, new s11FaceFile(path, null).GetFace(0).CutinNumber);

                file = new s11FaceFile(path, null);
                s11Face face = file.GetFace(1);
                face.LoadAllImage();
                face.IsChanged = true;
                file.ReplaceSmallRImage(face, TestFiles.Filled(64, 80, White));
                // Replacing a small image with one of the same 64 by 80 size leaves AllChanged
                // false. The save then rewrites in place, and the file length stays as it was.
                Assert.False(file.AllChanged);
                Assert.True(file.SaveFile(null));
                Assert.Equal(length, new FileInfo(path).Length);
                Assert.Equal(new[] { Colors[1], White, Colors[1] }, ImageColors(new s11FaceFile(path, null).GetFace(1)));

                file = new s11FaceFile(path, null);
                file.ReplaceLargeImage(file.GetFace(0), TestFiles.Filled(120, 120, Black));
                // A 120 by 120 large image differs from the stored 240 by 240, which sets
                // AllChanged. The whole file is then written, and face 1 keeps the white image
                // from the previous save.
                Assert.True(file.AllChanged);
                Assert.True(file.SaveFile(null));
                s11FaceFile read = new s11FaceFile(path, null);
                Assert.Equal(new Size(120, 120), read.GetFace(0).LargeImage.Size);
                Assert.Equal(Black, Pixel(read.GetFace(0).LargeImage.GetImage()));
                Assert.Equal(new[] { Colors[1], White, Colors[1] }, ImageColors(read.GetFace(1)));
            }
        }

        [Fact]
        public void FacesAreInsertedReplacedClearedDeletedAndRearrangedWithTheirIDs()
        {
            using (TestFiles files = new TestFiles())
            {
                s11FaceFile file = Archive(S11FileType.FACE, 10, 3);
                // Inserting at 11 shifts the old faces 11 and 12 up by one. This gives IDs 10 to
                // 13, with the new face, filled with Colors[3], at 11.
                s11Face inserted = file.InsertFace(11);
                file.ReplaceLargeImage(inserted, TestFiles.Filled(240, 240, Colors[3]));
                file.ReplaceSmallRImage(inserted, TestFiles.Filled(64, 80, Colors[3]));
                file.ReplaceSmallLImage(inserted, TestFiles.Filled(64, 80, Colors[3]));
                Assert.Equal(new[] { 10, 11, 12, 13 }, Array.ConvertAll(file.FaceList, f => f.FaceID));

                Assert.True(file.Rearrange(13, 10));
                Assert.False(file.Rearrange(12, 11));
                Assert.True(file.ReplaceFace(Archive(S11FileType.FACE, 0, 1).GetFace(0), 12));
                // ID 20 lies past the last ID, 13, so this call and ClearFace(20) both return
                // false.
                Assert.False(file.ReplaceFace(inserted, 20));
                Assert.True(file.DeleteFace(10));
                Assert.True(file.ClearFace(12));
                Assert.False(file.ClearFace(20));
                // Deleting one face brings the table back to three IDs, 10 to 12.
                Assert.Equal(new[] { 10, 11, 12 }, Array.ConvertAll(file.FaceList, f => f.FaceID));

                string path = files.PathOf("edited.fce");
                file.SaveFile(path, null);
                s11FaceFile read = new s11FaceFile(path, null);
                Assert.Equal(Colors[2], Pixel(read.GetFace(10).LargeImage.GetImage()));
                Assert.Equal(new[] { Colors[0], Colors[0], Colors[0] }, ImageColors(read.GetFace(11)));
                // A cleared face reads back as absent with type None, while its ID slot remains.
                Assert.False(read.GetFace(12).Exist);
                Assert.Equal(FaceType.None, read.GetFace(12).Type);
            }
        }

        [Fact]
        public void ArchivesMergeIntoOneTableAndAChangeArchiveReplacesOnlyWholeFaces()
        {
            using (TestFiles files = new TestFiles())
            {
                string first = files.PathOf("a.fce"), second = files.PathOf("b.fce"), change = files.PathOf("c.fce");
                // The two archives cover IDs 0 to 1 and 5 to 6, leaving 2 to 4 uncovered.
                Archive(S11FileType.FACE, 0, 2).SaveFile(first, null);
                Archive(S11FileType.FACE, 5, 2).SaveFile(second, null);
                s11FaceFile changes = Archive(S11FileType.CHGF, 0, 2);
                changes.ReplaceLargeImage(changes.GetFace(0), TestFiles.Filled(240, 240, White));
                changes.ReplaceSmallRImage(changes.GetFace(0), TestFiles.Filled(64, 80, White));
                changes.ReplaceSmallLImage(changes.GetFace(0), TestFiles.Filled(64, 80, White));
                // In the change archive, face 0 is all white and face 1 is cleared.
                changes.ClearFace(1);
                changes.SaveFile(change, null);

                // A null archive in the list is passed as well, and the merge still builds the
                // table.
                s11FaceFile merged = new s11FaceFile(new[] { new s11FaceFile(first, null), null, new s11FaceFile(second, null) });
                s11FaceFile read = new s11FaceFile(change, null);
                Assert.Equal(S11FileType.CHGF, read.Type);
                merged.ApplyChangeFaceFile(read);

                // The merged table reports 2400 slots, not the four faces loaded. ReadName also
                // returns 2400 names.
                Assert.Equal(2400, merged.Count);
                Assert.Equal(White, Pixel(merged.GetFace(0).LargeImage.GetImage()));
                // Face 1 keeps Colors[1] because the change archive's face 1 was cleared and only
                // whole faces replace. Face 6 is the second archive's second face.
                Assert.Equal(Colors[1], Pixel(merged.GetFace(1).LargeImage.GetImage()));
                Assert.Equal(Colors[1], Pixel(merged.GetFace(6).LargeImage.GetImage()));
                // ID 2 lies in the gap no archive covers, so no face is there.
                Assert.Null(merged.GetFace(2));
            }
        }

        [Fact]
        public void APortraitSerializedAndRebuiltKeepsItsImagesAndFields()
        {
            s11FaceFile file = Archive(S11FileType.FACE, 0, 1);
            s11Face face = file.GetFace(0);
            file.ChangeMiddleLocation(face, new Point(3, 4));
            file.ChangeCutin(face, 5);
            file.ChangeType(face, FaceType.CLeft);
            MemoryStream stream = new MemoryStream();
            // The face is wrapped in s11SerializedFace for BinaryFormatter. GetFace on the rebuilt
            // wrapper assigns the ID it is given, here 8, instead of the original 0.
            new BinaryFormatter().Serialize(stream, new s11SerializedFace(face));
            stream.Position = 0;

            s11Face rebuilt = ((s11SerializedFace)new BinaryFormatter().Deserialize(stream)).GetFace(8);
            Assert.Equal(new object[] { 8, new Point(3, 4), 5, FaceType.CLeft }, new object[] { rebuilt.FaceID, rebuilt.MiddleLocation, rebuilt.CutinNumber, rebuilt.Type });
            Assert.Equal(new[] { Colors[0], Colors[0], Colors[0] }, ImageColors(rebuilt));
        }

        [Fact]
        public void FaceNamesAreReadFromFaceTxtBesideTheExe()
        {
            string beside = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "face.txt");
            // Only the first line is expected to yield a name. One line has no equals sign, and
            // 2400 falls past the last index, 2399.
            File.WriteAllText(beside, "3=三番\nbad line\n2400=out of range\n");
            string[] names = s11FaceFile.ReadName();
            Assert.Equal(2400, names.Length);
            Assert.Equal("三番", names[3]);
            Assert.Null(names[4]);
            // The face.txt copied with the test output is put back beside the executable for later
            // runs.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "face.txt"), beside, true);
        }
    }
}
