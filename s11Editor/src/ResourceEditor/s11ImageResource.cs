/*
 * Parses an image resource inside a larger data file: a 16-byte resource header at the start
 * address, followed by a run of images. Each image has an 8-byte header and one or more levels
 * whose width and height halve from level to level. The constructor only measures the levels and
 * records their offsets and sizes in s11Image objects. Pixel data is read later by LoadImage,
 * GetImage or GetThumbnail, each of which either opens the file or takes an open stream. Images
 * are addressed by one flat index that counts every level of every image in file order, and
 * SaveWithHeader writes the header back before the levels.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;


namespace s11Editor.ResourceEditor
{
    /// <summary>
    /// 画像リソース
    /// </summary>
    public class s11ImageResource: s11Resource
    {
        /// <summary>
        /// The outer index is the image and the inner index its level. An empty array stands for a
        /// resource with no images, so members can test Length instead of null.
        /// </summary>
        private s11Image[][] _imageList = new s11Image[0][];

        /// <summary>
        /// s11ImageResourceクラスのコンストラクタ
        /// </summary>
        /// <param name="filepath">リソースファイルパス</param>
        /// <param name="rid">リソース番号</param>
        /// <param name="start">リソースアドレス</param>
        /// <param name="length">リソースの長さ</param>
        /// <param name="fs">ファイルストリーム</param>
        public s11ImageResource(string filepath, int rid, uint start, uint length, FileStream fs)
            : base(filepath, rid, ResourceType.WFTX, start, length)
        {
            if (length > 0)
            {
                // Skips the 8 signature bytes; the next 8 bytes hold the resource length and, at
                // offset 4, the image count.
                fs.Position = start + 8;
                byte[] data = new byte[8];
                fs.Read(data, 0, data.Length);
                int count = BitConverter.ToInt32(data, 4);
                _imageList = new s11Image[count][];
                for (int i = 0; i < _imageList.Length; i++)
                {
                    // Start of this image's 8-byte header; level 0 is recorded from here, so its
                    // size includes that header.
                    uint filepos = (uint)fs.Position;
                    int w;
                    int h;
                    int colorbit;
                    int subimage;
                    int maxlevel;
                    fs.Read(data, 0, data.Length);
                    // Width and height are little-endian 16-bit values; byte 7 of the header is
                    // not used.
                    w = data[0] + 256 * data[1];
                    h = data[2] + 256 * data[3];
                    colorbit = data[4];
                    subimage = data[5];
                    maxlevel = data[6];
                    _imageList[i] = new s11Image[maxlevel + 1];
                    for (int lv = 0; lv <= maxlevel; lv++)
                    {
                        // A level's size is width times height times bits per pixel divided by 8,
                        // plus 1024 bytes when the subimage flag is 1; the flag applies to every
                        // level. Example: 64 by 32 at 8 bits with the flag set gives 2048 + 1024 =
                        // 3072 bytes, recorded as 3080 for level 0. Level 1, at 32 by 16, is then
                        // 512 + 1024 = 1536 bytes, starting 3080 bytes after the header.
                        uint datasize = (uint)(w * h * colorbit / 8);
                        bool bSubImage = false;
                        if (subimage == 1)
                        {
                            bSubImage = true;
                            datasize += 0x0400;
                        }
                        // The stream moves past the level data before the header bytes are added
                        // to the size, which leaves it at the next level or at the next image's
                        // header.
                        fs.Position += datasize;
                        bool bFirst = false;
                        if (lv == 0)
                        {
                            bFirst = true;
                            datasize += 8;
                        }
                        _imageList[i][lv] = new s11Image(filepos, datasize, new Size(w, h), colorbit, bSubImage, bFirst);
                        filepos += datasize;
                        // Integer halving: an odd width of 5 becomes 2.
                        w /= 2;
                        h /= 2;
                    }
                }
            }
        }

        /// <summary>
        /// 画像
        /// </summary>
        public s11Image this[int index]
        {
            // The index is flat over all levels of all images, as in GetImage.
            get
            {
                if (_imageList.Length == 0)
                {
                    return null;
                }
                else if (0 <= index && index < ImageCount)
                {
                    // Images may differ in their number of levels, so GetS11Image walks them.
                    return GetS11Image(index);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 複数の画像を含むかどうか
        /// </summary>
        public bool Directory
        {
            // Equivalent to ImageCount being above 1, since every image holds at least one level.
            get { return (_imageList.Length > 1 || (_imageList.Length == 1 && _imageList[0].Length > 1)) ? true : false; }
        }

        /// <summary>
        /// 画像の個数
        /// </summary>
        public int ImageCount
        {
            get
            {
                // Example: two images with 3 and 1 levels give 4.
                int n = 0;
                for (int i = 0; i < _imageList.Length; i++)
                {
                    n += _imageList[i].Length;
                }
                return n;
            }
        }

        /// <summary>
        /// 画像のロード
        /// </summary>
        public bool LoadImage()
        {
            // Opens the file read-only with shared read access. Returns false when the path is
            // empty, the file is missing, there are no images, or an exception occurs; an
            // exception is shown in a message box.
            if (_filepath != "")
            {
                FileInfo fi = new FileInfo(_filepath);
                if (fi.Exists)
                {
                    using (FileStream fs = new FileStream(_filepath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        try
                        {
                            if (LoadImage(fs))
                            {
                                fs.Close();
                                return true;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            fs.Close();
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 画像のロード
        /// </summary>
        /// <param name="fs">画像データ</param>
        public bool LoadImage(FileStream fs)
        {
            if (_imageList.Length > 0)
            {
                // Starts right after the 16-byte resource header and hands the stream to each
                // level in file order.
                fs.Position = _start + 16;
                for (int i = 0; i < _imageList.Length; i++)
                {
                    for (int j = 0; j < _imageList[i].Length; j++)
                    {
                        _imageList[i][j].LoadImage(fs);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 画像の取得
        /// </summary>
        /// <param name="index">画像番号</param>
        /// <returns>指定した番号の画像</returns>
        public Bitmap GetImage(int index)
        {
            // Same file opening and error handling as LoadImage; returns null when no image is
            // produced.
            if (index < ImageCount && _filepath != "")
            {
                FileInfo fi = new FileInfo(_filepath);
                if (fi.Exists)
                {
                    using (FileStream fs = new FileStream(_filepath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        try
                        {
                            return GetImage(fs, index);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            fs.Close();
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 画像の取得
        /// </summary>
        /// <param name="fs">画像データ</param>
        /// <param name="index">画像番号</param>
        /// <returns>指定した番号の画像</returns>
        public Bitmap GetImage(FileStream fs, int index)
        {
            if (_imageList != null && 0 <= index && index < ImageCount)
            {
                int n = 0;
                // Walks the levels in file order, counting n until it reaches the flat index. With
                // level counts {2, 3}, index 3 falls on image 1, level 1.
                for (int i = 0; i < _imageList.Length; i++)
                {
                    for (int j = 0; j < _imageList[i].Length; j++)
                    {
                        if (n == index)
                        {
                            return _imageList[i][j].GetImage(fs);
                        }
                        n++;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 画像の取得（GetImage関数との違いは返り値の型のみ）
        /// </summary>
        /// <param name="index">画像番号</param>
        /// <returns>指定した番号の画像</returns>
        public s11Image GetS11Image(int index)
        {
            // Same flat-index walk as GetImage(fs, index), but no stream is needed because the
            // stored level object itself is returned.
            if (_imageList != null && 0 <= index && index < ImageCount)
            {
                int n = 0;
                for (int i = 0; i < _imageList.Length; i++)
                {
                    for (int j = 0; j < _imageList[i].Length; j++)
                    {
                        if (n == index)
                        {
                            return _imageList[i][j];
                        }
                        n++;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// サムネール画像の取得
        /// </summary>
        /// <param name="fs">画像データ</param>
        /// <param name="thumbnailSize">サムネールサイズ</param>
        /// <returns>サムネール画像（フルカラー）</returns>
        public Bitmap GetThumbnail(FileStream fs, Size thumbnailSize)
        {
            if (_imageList.Length > 0)
            {
                // The thumbnail always comes from level 0 of the first image.
                return _imageList[0][0].GetThumbnail(fs, thumbnailSize);
            }
            return null;
        }

        /// <summary>
        /// サムネール画像の取得
        /// </summary>
        /// <param name="thumbnailSize">サムネールサイズ</param>
        /// <returns>サムネール画像（フルカラー）</returns>
        public Bitmap GetThumbnail(Size thumbnailSize)
        {
            if (_filepath != "")
            {
                FileInfo fi = new FileInfo(_filepath);
                if (fi.Exists)
                {
                    using (FileStream fs = new FileStream(_filepath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        try
                        {
                            return GetThumbnail(fs, thumbnailSize);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            fs.Close();
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 画像ファイルの保存
        /// </summary>
        /// <param name="filename">保存先</param>
        /// <returns>成否</returns>
        public bool SaveImage(string filename)
        {
            if (_imageList.Length > 0)
            {
                for (int i = 0; i < _imageList.Length; i++)
                {
                    string name = filename;
                    // Example: with two images, the first having two levels, the names are
                    // filename_0_0, filename_0_1 and filename_1. A single image with a single
                    // level keeps filename unchanged.
                    if (_imageList.Length > 1)
                    { // ディレクトリがある場合は連番
                        name += "_" + i.ToString();
                    }
                    for (int j = 0; j < _imageList[i].Length; j++)
                    {
                        string levelName = name;
                        if (_imageList[i].Length > 1)
                        { // ディレクトリがある場合は連番
                            levelName += "_" + j.ToString();
                        }
                        _imageList[i][j].SaveImage(levelName);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 画像の差し替え
        /// </summary>
        /// <param name="index">画像番号</param>
        /// <param name="image">差し替え用画像</param>
        /// <returns>成否</returns>
        public bool ReplaceImage(int index, Bitmap image)
        {
            // Same flat-index walk as GetImage; the change flag rises only when the level accepts
            // the replacement.
            if (_imageList != null && 0 <= index && index < ImageCount)
            {
                int n = 0;
                for (int i = 0; i < _imageList.Length; i++)
                {
                    for (int j = 0; j < _imageList[i].Length; j++)
                    {
                        if (n == index)
                        {
                            if (_imageList[i][j].ReplaceImage(image))
                            {
                                _change = true;
                                return true;
                            }
                            return false;
                        }
                        n++;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 画像のバッファのクリア（メモリ節約のため）
        /// </summary>
        public void ClearImage()
        {
            if (_imageList.Length > 0)
            {
                for (int i = 0; i < _imageList.Length; i++)
                {
                    for (int j = 0; j < _imageList[i].Length; j++)
                    {
                        _imageList[i][j].ClearImage();
                    }
                }
            }
        }

        /// <summary>
        /// 画像の保存
        /// </summary>
        /// <param name="fs">出力先</param>
        public override void Save(FileStream fs)
        {
            // Writes nothing unless a replacement was made. It writes at the stream's current
            // position, so the caller or SaveWithHeader must position it first; the flag is
            // cleared after writing.
            if (_imageList.Length > 0 && _change)
            {
                for (int i = 0; i < _imageList.Length; i++)
                {
                    for (int j = 0; j < _imageList[i].Length; j++)
                    {
                        _imageList[i][j].Save(fs);
                    }
                }
                _change = false;
            }
        }

        /// <summary>
        /// 画像リソースの保存（ヘッダ付）
        /// </summary>
        /// <param name="fs">出力先</param>
        public override void SaveWithHeader(FileStream fs)
        {
            fs.Position = _start;
            // The header layout matches what the constructor and LoadImage skip: 8 signature
            // bytes, a 4-byte length and a 4-byte image count, 16 bytes in all.
            byte[] data = new byte[] { 0x57, 0x46, 0x54, 0x58, 0x30, 0x30, 0x31, 0x30 };
            fs.Write(data, 0, data.Length);
            // _length is a uint, so this writes four bytes.
            data = BitConverter.GetBytes(_length);
            fs.Write(data, 0, data.Length);
            // The count field the constructor reads is the number of images, not of levels.
            data = BitConverter.GetBytes(_imageList.Length);
            fs.Write(data, 0, data.Length);
            // Save writes the levels only when the change flag is set; otherwise only the header
            // is rewritten.
            Save(fs);
        }
    }
}
