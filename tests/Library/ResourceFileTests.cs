/*
 * Tests for the resource archive reader, using archives built byte by byte in a temporary folder
 * that is removed when each test ends. Entry writes a signature and a head, Images builds a block
 * of 24-bit images with their levels, and Archive writes a table of contents in front of the
 * blocks. FourKinds combines these into a four-resource archive, which the tests open with
 * s11ResourceFile. The tests then check resource kinds and counts, image levels and thumbnails,
 * replacing and saving images, and archive ranges.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using s11Editor.ResourceEditor;
using Xunit;

namespace s11Editor.Tests.Library
{
    public class ResourceFileTests
    {
        /// <summary>The shade of image i at level j: every pixel (B, G, R) = (i, j, 200).</summary>
        private static Color Shade(int image, int level)
        {
            return Color.FromArgb(200, level, image);
        }

        /// <summary>A "WFTX0010" entry of 24-bit images, each of the given levels (halving the size).</summary>
        private static byte[] Images(int count, int levels, int width, int height)
        {
            MemoryStream body = new MemoryStream();
            for (int i = 0; i < count; i++)
            {
                // Each image header holds the width and height as 16-bit little-endian values,
                // then 24, then the level count minus one.
                body.Write(new byte[] { (byte)width, (byte)(width >> 8), (byte)height, (byte)(height >> 8), 24, 0, (byte)(levels - 1), 0 }, 0, 8);
                // Each level halves both sides with integer division, so an 8x4 image with two
                // levels is 8x4 and then 4x2.
                for (int j = 0, w = width, h = height; j < levels; j++, w /= 2, h /= 2)
                {
                    for (int p = 0; p < w * h; p++)
                    {
                        // Pixels are written as B, G, R, so every pixel matches Shade(i, j).
                        body.Write(new byte[] { (byte)i, (byte)j, 200 }, 0, 3);
                    }
                }
            }
            // An eight-character signature, four zero bytes and the 4-byte count make a 16-byte
            // head before the image data.
            return Entry("WFTX0010", BitConverter.GetBytes(count), body.ToArray());
        }

        private static byte[] Entry(string signature, byte[] head, byte[] body)
        {
            MemoryStream entry = new MemoryStream();
            entry.Write(Encoding.ASCII.GetBytes(signature), 0, signature.Length);
            entry.Write(new byte[4], 0, 4);
            entry.Write(head, 0, head.Length);
            entry.Write(body, 0, body.Length);
            return entry.ToArray();
        }

        /// <summary>"LINK", count, 8 bytes, an (offset, length) entry per resource, then the resources.</summary>
        private static string Archive(TestFiles files, params byte[][] resources)
        {
            string path = files.PathOf("res.bin");
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("LINK"));
                w.Write(resources.Length);
                w.Write(0L);
                // The table starts after 16 header bytes and holds 8 bytes per resource, so with
                // four resources the first one begins at offset 48.
                uint offset = (uint)(16 + 8 * resources.Length);
                foreach (byte[] r in resources)
                {
                    w.Write(offset);
                    w.Write((uint)r.Length);
                    offset += (uint)r.Length;
                }
                foreach (byte[] r in resources)
                {
                    w.Write(r);
                }
            }
            return path;
        }

        private static string FourKinds(TestFiles files)
        {
            // The first block is 16 + 3 * (8 + 96 + 24) = 400 bytes. The SHEX body size makes that
            // entry 200*200*11 + 8 bytes long in all.
            return Archive(files, Images(3, 2, 8, 4), Entry("KOVS", new byte[0], new byte[16]),
                Entry("SHEX0008", new byte[0], new byte[200 * 200 * 11 - 4]), Images(1, 1, 4, 4));
        }

        private static Color Pixel(Bitmap image)
        {
            // The pixel is rebuilt from its ARGB value, so comparing it with colours made by
            // Color.FromArgb depends only on the channel values.
            return Color.FromArgb(image.GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void AnArchiveOpensWithEachResourceOfItsKind()
        {
            using (TestFiles files = new TestFiles())
            {
                s11ResourceFile file = new s11ResourceFile(FourKinds(files), null);
                Assert.Equal(4, file.Count);
                Assert.Equal(new[] { ResourceType.WFTX, ResourceType.KOVS, ResourceType.SHEX, ResourceType.WFTX },
                    Array.ConvertAll(new[] { 0, 1, 2, 3 }, i => file.GetResource(i).Type));
                Assert.Equal(2, file.GetResourceCount(ResourceType.WFTX));
                Assert.NotNull(file.GetMusicResource(1));
                // An index whose resource is not an image gives null, and so does the index one
                // past the last resource.
                Assert.Null(file.GetImageResource(1));
                Assert.True(file.GetHexResource(2).LoadHexInfo());
                Assert.Null(file.GetResource(4));
            }
        }

        [Fact]
        public void ImagesAndLevelsAreReadByIndexAndAsThumbnails()
        {
            using (TestFiles files = new TestFiles())
            {
                s11ImageResource images = new s11ResourceFile(FourKinds(files), null).GetImageResource(0);
                // Images are indexed image by image, with the levels of each image in order, so
                // index i here is image i / 2 at level i % 2.
                Assert.Equal(6, images.ImageCount);
                Assert.True(images.Directory);
                int[] all = { 0, 1, 2, 3, 4, 5 };
                Assert.Equal(new[] { new Size(8, 4), new Size(4, 2), new Size(8, 4), new Size(4, 2), new Size(8, 4), new Size(4, 2) },
                    Array.ConvertAll(all, i => images[i].Size));
                Assert.Equal(new[] { Shade(0, 0), Shade(0, 1), Shade(1, 0), Shade(1, 1), Shade(2, 0), Shade(2, 1) },
                    Array.ConvertAll(all, i => Pixel(images.GetImage(i))));
                Assert.Null(images[6]);
                // The 8x4 first image, fitted into a 4x4 box, keeps its 2:1 ratio and becomes 4x2.
                Assert.Equal(new Size(4, 2), images.GetThumbnail(new Size(4, 4)).Size);
            }
        }

        [Fact]
        public void AReplacedImageIsSavedIntoTheArchiveAndImagesSaveToFiles()
        {
            using (TestFiles files = new TestFiles())
            {
                string path = FourKinds(files);
                s11ResourceFile file = new s11ResourceFile(path, null);
                // Index 3 is image 1 at level 1, which is 4x2, so an 8x4 replacement is refused.
                Assert.False(file.ReplaceImage(0, 3, TestFiles.Filled(8, 4, Color.White)));
                Assert.True(file.ReplaceImage(0, 3, TestFiles.Filled(4, 2, Color.FromArgb(10, 20, 30))));
                Assert.True(file.SaveFile());

                s11ResourceFile read = new s11ResourceFile(path, null);
                Assert.Equal(Color.FromArgb(10, 20, 30), Pixel(read.GetImageResource(0).GetImage(3)));
                // The neighbouring level-0 image must come back unchanged after the save.
                Assert.Equal(Shade(1, 0), Pixel(read.GetImageResource(0).GetImage(2)));

                Assert.True(read.LoadImage(0));
                // SaveImage names each file after the prefix, the image and the level, as
                // out_0_1.bmp.
                Assert.True(read.SaveImage(0, files.PathOf("out")));
                Assert.Equal(Shade(0, 1), Pixel(new Bitmap(files.PathOf("out_0_1.bmp"))));
                Assert.True(File.Exists(files.PathOf("out_1_1.bmp")));
            }
        }

        [Fact]
        public void ImagesOfOtherLevelCountsAndOddWidthsAreReadSavedAndCounted()
        {
            using (TestFiles files = new TestFiles())
            {
                // One 4x4 image of one level, then a 10x4 image of two levels (the second 5x2, rows of 15 bytes).
                byte[] body = Images(1, 1, 4, 4).Skip(16).Concat(Images(1, 2, 10, 4).Skip(16)).ToArray();
                string path = Archive(files, Entry("WFTX0010", BitConverter.GetBytes(2), body));
                s11ImageResource images = new s11ResourceFile(path, null).GetImageResource(0);
                // Index 2 is the second level of the 10x4 image. Pixel (4, 1) is the last pixel of
                // that 5x2 level.
                Assert.Equal(new Size(5, 2), images[2].Size);
                Assert.Equal(Shade(0, 1), Color.FromArgb(images.GetImage(2).GetPixel(4, 1).ToArgb()));

                s11ResourceFile file = new s11ResourceFile(path, null);
                Assert.True(file.ReplaceImage(0, 2, TestFiles.Filled(5, 2, Color.FromArgb(10, 20, 30))));
                Assert.True(file.SaveFile());
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Write))
                {
                    // FileMode.Open does not truncate, so this writes the resource read before the
                    // replacement over the start of the saved file. The assertions after it show
                    // that the count and the replaced pixel still read back.
                    images.SaveWithHeader(fs);
                }
                images = new s11ResourceFile(path, null).GetImageResource(0);
                Assert.Equal(3, images.ImageCount);
                Assert.Equal(Color.FromArgb(10, 20, 30), Color.FromArgb(images.GetImage(2).GetPixel(4, 1).ToArgb()));
                Assert.False(new s11ImageResource(path, 0, 0, 0, null).Directory);
            }
        }

        [Fact]
        public void ARangeOfAnArchiveEndsWithTheArchive()
        {
            using (TestFiles files = new TestFiles())
            {
                // Only resources 2 and 3 exist within 2..5, so the range stops at the end of the
                // archive. Its resources keep their archive indices.
                s11ResourceFile range = new s11ResourceFile(FourKinds(files), 2, 5, null);
                Assert.Equal(2, range.Count);
                Assert.NotNull(range.GetHexResource(2));
                Assert.Equal(Shade(0, 0), Pixel(range.GetImageResource(3).GetImage(0)));
                // Index 4 is past both the archive and the range.
                Assert.False(range.IsValidResourceID(4));
            }
        }
    }
}
