/*
 * Tests TiffUtil's page counting, page extraction, splitting, merging, multi-page saving and
 * bitonal conversion. It uses small TIFFs that it writes byte by byte into one temporary folder.
 * Each page is a single row of solid-coloured pixels, so a page is identified by its first pixel,
 * compared as ARGB. Tests that need image writing that libgdiplus lacks are skipped, with the
 * reason held in the constants.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using LorsaLin;
using Xunit;

namespace Tests
{
    /// <summary>TiffUtil on TIFF files the test writes, through System.Drawing under Mono (libgdiplus).</summary>
    public class TiffUtilTests
    {
        // libgdiplus 6.1 (Debian's, the only GDI+ of Mono) lacks what these jobs rest on.
        const string NoSaveAdd = "libgdiplus implements no Image.SaveAdd (GdipSaveAdd answers NotImplemented, mono/libgdiplus#709): no multi-page TIFF can be written";
        const string NoPageSave = "libgdiplus saves every page of a multi-page image, not the selected one, and into a stream as a broken TIFF: no page can be taken out";

        /// <summary>
        /// A folder named with a new GUID for each run, shared by every test and by Util.
        /// </summary>
        static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lorsalin-tiff-" + Guid.NewGuid().ToString("N"))).FullName;
        static readonly TiffUtil Util = new TiffUtil(Path.Combine(Dir, "temp"));
        /// <summary>
        /// Light sums 200 + 200 + 150 = 550 and Dark 180 + 160 + 150 = 490, so they fall on either
        /// side of the bitonal threshold of 500.
        /// </summary>
        static readonly Color Light = Color.FromArgb(200, 200, 150), Dark = Color.FromArgb(180, 160, 150);

        /// <summary>Writes a TIFF as a scanner does: uncompressed 8-bit RGB pages at 200 dpi (System.Drawing
        /// under Mono writes neither several pages nor a resolution), each page one row of pixels.</summary>
        static string WriteTiff(string name, params Color[][] pages)
        {
            string path = Path.Combine(Dir, name);
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // Written little-endian, this gives "II" and 42, the TIFF header. The four bytes
                // at link will hold the first IFD offset and are patched once that IFD's position
                // is known.
                w.Write(0x002A4949);
                long link = w.BaseStream.Position;
                w.Write(0);
                foreach (Color[] row in pages)
                {
                    uint pixels = (uint)w.BaseStream.Position;
                    foreach (Color c in row) { w.Write(c.R); w.Write(c.G); w.Write(c.B); }
                    // Keeps the next offset even, as TIFF expects word-aligned offsets.
                    if (w.BaseStream.Position % 2 == 1) w.Write((byte)0);
                    uint bits = (uint)w.BaseStream.Position;
                    // BitsPerSample is 8, 8, 8 as three SHORTs: the int carries two of them and
                    // the short carries the third.
                    w.Write(0x00080008); w.Write((short)8);
                    uint dpi = (uint)w.BaseStream.Position;
                    w.Write(200); w.Write(1);
                    uint ifd = (uint)w.BaseStream.Position;
                    // Points the previous next-IFD field (or the header's) at this IFD, then goes
                    // back to the end to write it.
                    w.Seek((int)link, SeekOrigin.Begin); w.Write(ifd); w.Seek(0, SeekOrigin.End);
                    // Tags ascend by number, as TIFF requires; type 3 is SHORT, 4 LONG and 5
                    // RATIONAL, and values longer than four bytes are given by offset. For a
                    // one-pixel page: pixels at 8, padded to 12, bits at 12, dpi (200/1) at 18,
                    // and the IFD at 26, taking 2 + 12 × 12 + 4 bytes.
                    uint[,] tags = { { 256, 3, 1, (uint)row.Length }, { 257, 3, 1, 1 }, { 258, 3, 3, bits }, { 259, 3, 1, 1 }, { 262, 3, 1, 2 },
                        { 273, 4, 1, pixels }, { 277, 3, 1, 3 }, { 278, 3, 1, 1 }, { 279, 4, 1, (uint)row.Length * 3 },
                        { 282, 5, 1, dpi }, { 283, 5, 1, dpi }, { 296, 3, 1, 2 } };
                    w.Write((short)tags.GetLength(0));
                    for (int i = 0; i < tags.GetLength(0); i++)
                    {
                        // A SHORT written as a uint lands in the field's first two bytes, where a
                        // little-endian reader takes it as the value.
                        w.Write((short)tags[i, 0]); w.Write((short)tags[i, 1]); w.Write(tags[i, 2]); w.Write(tags[i, 3]);
                    }
                    link = w.BaseStream.Position;
                    // Stays zero unless another page follows, which ends the IFD chain.
                    w.Write(0);
                }
            }
            return path;
        }

        static string RedGreenBlue(string name)
        {
            return WriteTiff(name, new[] { Color.Red }, new[] { Color.Lime }, new[] { Color.Blue });
        }

        /// <summary>The first pixel of each page.</summary>
        static Color[] Pages(Image image)
        {
            return Enumerable.Range(0, image.GetFrameCount(FrameDimension.Page))
                .Select(i => { image.SelectActiveFrame(FrameDimension.Page, i); return ((Bitmap)image).GetPixel(0, 0); }).ToArray();
        }

        /// <summary>
        /// Colours are compared as ARGB integers because Color equality also weighs whether a
        /// colour is named, so Color.Red would not equal a pixel read back.
        /// </summary>
        static int[] Argb(params Color[] colors) { return colors.Select(c => c.ToArgb()).ToArray(); }

        [Fact]
        public void PageCountReadsEveryPage()
        {
            Assert.Equal(3, Util.getPageCount(RedGreenBlue("count.tif")));
            // A missing file is expected to give -1, not an exception.
            Assert.Equal(-1, Util.getPageCount(Path.Combine(Dir, "missing.tif")));
        }

        [Fact(Skip = NoPageSave)]
        public void PagesAreExtractedAndSplitIntoFiles()
        {
            string source = RedGreenBlue("scan.tif");
            // Page indexes are zero-based, so 2 is the blue page; getTiffImages is expected to
            // keep the order it is asked for.
            Assert.Equal(Argb(Color.Blue), Argb(Pages(Util.getTiffImage(source, 2))));
            Assert.Equal(Argb(Color.Blue, Color.Red), Argb(Util.getTiffImages(source, new[] { 2, 0 }).SelectMany(Pages).ToArray()));
            string[] files = Util.splitTiffPages(source, Dir);
            // Split files take the source name plus a three-digit page number counted from 1;
            // files[1] is the green page.
            Assert.Equal(new[] { "scan_PAGE001.tif", "scan_PAGE002.tif", "scan_PAGE003.tif" }, files.Select(Path.GetFileName));
            Assert.True(((Bitmap)Image.FromFile(files[1])).GetPixel(0, 0).G > 200);
        }

        [Fact(Skip = NoSaveAdd)]
        public void FilesAndPageListsMergeIntoOneTiff()
        {
            string source = RedGreenBlue("merge.tif"), white = WriteTiff("white.tif", new[] { Color.White });
            string files = Path.Combine(Dir, "files.tif"), list = Path.Combine(Dir, "list.tif");
            Assert.True(Util.mergeTiffPages(new[] { source, white }, files));
            // Merging files is expected to take the first page of each file, so the three-page
            // source gives only red.
            Assert.Equal(Argb(Color.Red, Color.White), Argb(Pages(Image.FromFile(files))));
            Assert.True(Util.mergeTiffPages(source, list, new[] { 2, 0, 0 }));
            Assert.Equal(Argb(Color.Blue, Color.Red, Color.Red), Argb(Pages(Image.FromFile(list))));
        }

        [Fact(Skip = NoSaveAdd)]
        public void ImagesSaveAsOneMultiPageTiff()
        {
            string target = Path.Combine(Dir, "saved.tif");
            Image[] images = { Image.FromFile(WriteTiff("a.tif", new[] { Color.Red })), Image.FromFile(WriteTiff("b.tif", new[] { Color.Blue })) };
            Assert.True(Util.saveMultipage(images, target, "TIFF", EncoderValue.CompressionLZW));
            Assert.Equal(Argb(Color.Red, Color.Blue), Argb(Pages(Image.FromFile(target))));
        }

        [Fact]
        public void BitonalSetsPixelsWhoseRedGreenBlueSumPasses500()
        {
            var page = (Bitmap)Image.FromFile(WriteTiff("gray.tif", new[] { Light, Dark, Color.Blue, Color.White }));
            Bitmap bitonal = Util.ConvertToBitonal(page);
            Assert.Equal(PixelFormat.Format1bppIndexed, bitonal.PixelFormat);
            // Light (550) and white (765) become white, while Dark (490) and blue (255) become
            // black.
            Assert.Equal(Argb(Color.White, Color.Black, Color.Black, Color.White), Argb(Enumerable.Range(0, 4).Select(x => bitonal.GetPixel(x, 0)).ToArray()));
        }
    }
}
