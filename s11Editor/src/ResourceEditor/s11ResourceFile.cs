/*
 * Loads a "LINK" container file into an array of resource objects, one per 8-byte table entry,
 * choosing image, music, hex or generic resource from the 8-byte signature at each entry's start
 * offset. Both constructors read the header and entry count, move the stream onto the first wanted
 * table entry, and call ReadOneResource once per entry. Each call relies on the stream sitting on
 * the next entry. Callers use resource IDs, which are array positions offset by _startID, so every
 * lookup subtracts it and bounds-checks against the array length. Image operations reopen the file
 * per call, and SaveFile writes every resource back into the same file in place.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;


namespace s11Editor.ResourceEditor
{
    /// <summary>
    /// リソースファイル（data/chip.dat, data/chip2.dat）
    /// </summary>
    public class s11ResourceFile
    {
        /// <summary>
        /// ID of the first loaded resource. The full-file constructor never sets it, so it stays 0
        /// there and IDs equal array positions.
        /// </summary>
        private int _startID;
        /// <summary>
        /// Number of entries to load. The partial constructor clamps it to what the file holds.
        /// </summary>
        private int _count;
        /// <summary>
        /// Set by ReplaceImage and cleared only by a SaveFile that finishes without an exception.
        /// </summary>
        private bool _change;
        /// <summary>
        /// Every per-call image method reopens the file at this path.
        /// </summary>
        private string _filepath = "";
        /// <summary>
        /// Starts empty, so lookups return null or false if loading fails or the header is not
        /// "LINK".
        /// </summary>
        private s11Resource[] _res = new s11Resource[0];

        /// <summary>
        /// リソースファイルの読み込み
        /// </summary>
        /// <param name="filepath">chip.datのパス</param>
        /// <param name="progress">プログレスバー</param>
        public s11ResourceFile(string filepath, ProgressPerform progress)
        {
            // Stored before the try, so FilePath still reports the path when opening or reading
            // fails.
            _filepath = filepath;
            // read chip.dat
            try
            {
                using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    byte[] data = new byte[4];
                    // データの存在
                    fs.Read(data, 0, 4);
                    // The four bytes are decoded with code page 932. If they are not "LINK", _res
                    // stays empty and _count stays 0.
                    string header = Encoding.GetEncoding(932).GetString(data);
                    if (header == "LINK")
                    {
                        // リソース数
                        fs.Read(data, 0, 4);
                        // Little-endian Int32. A negative count makes the array allocation below
                        // throw, and the catch at the end reports it.
                        _count = BitConverter.ToInt32(data, 0);
                        // Skips the 8 bytes after the count, so the stream is left on the first
                        // table entry.
                        fs.Position += 8;
                        if (progress != null)
                        {
                            // Progress is reported as (current, total), starting with 0 before any
                            // entry is read.
                            progress(0, _count);
                        }
                        // リソース
                        _res = new s11Resource[_count];
                        for (int i = 0; i < _count; i++)
                        {
                            // Each call consumes exactly one table entry. In this constructor the
                            // resource ID equals i.
                            ReadOneResource(fs, i);
                            if (progress != null)
                            {
                                // The progress value sent after the last resource is count - 1,
                                // not count.
                                progress(i, _count);
                            }
                        }
                        fs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends loading here, including one thrown inside a resource
                // constructor. Slots after the failing entry stay null, which the typed getters
                // check for.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// リソースファイルの部分読み込み
        /// </summary>
        /// <param name="filepath">リソースファイルのパス</param>
        /// <param name="start">読み込むリソースの開始番号</param>
        /// <param name="count">読み込むリソースの個数</param>
        /// <param name="progress">プログレスバー</param>
        public s11ResourceFile(string filepath, int start, int count, ProgressPerform progress)
        {
            _filepath = filepath;
            _startID = start;
            // If the header check below fails, Count keeps reporting this requested number while
            // _res stays empty.
            _count = count;
            try
            {
                using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    byte[] data = new byte[4];
                    // データの存在
                    fs.Read(data, 0, 4);
                    string header = Encoding.GetEncoding(932).GetString(data);
                    if (header == "LINK")
                    {
                        // リソース数
                        fs.Read(data, 0, 4);
                        int total = BitConverter.ToInt32(data, 0);
                        // Clamps the request to the entries that exist. For example, total 100,
                        // start 90 and count 20 give _count = 10. A start of 100 gives 0 and an
                        // empty array.
                        if (total - _startID < _count)
                        {
                            _count = total - _startID;
                        }
                        // Skips the 8 bytes after the count plus start table entries. For example,
                        // start = 10 gives 8 * 11 = 88 bytes past the count.
                        fs.Position += 8 * (_startID + 1);
                        if (progress != null)
                        {
                            // As in the full constructor, the first report is 0 before any entry
                            // is read.
                            progress(0, _count);
                        }
                        // リソース
                        _res = new s11Resource[_count];
                        for (int i = 0; i < _count; i++)
                        {
                            // The stored ID is _startID + i, so with start 10 the first entry read
                            // becomes resource 10.
                            ReadOneResource(fs, i);
                            if (progress != null)
                            {
                                progress(i, _count);
                            }
                        }
                        fs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // A read failure leaves the remaining slots null, as in the full constructor.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the next 8-byte table entry, peeks the 8-byte signature at its start offset to
        /// choose the class, then goes back to just after the entry so the next call reads the next
        /// entry.
        /// </summary>
        private void ReadOneResource(FileStream fs, int index)
        {
            // The same buffer holds the table entry first and then the signature peeked at the
            // resource start.
            byte[] data = new byte[8];
            fs.Read(data, 0, 8);
            // Start is an absolute file offset, since the stream is positioned to it directly.
            uint start = BitConverter.ToUInt32(data, 0);
            uint length = BitConverter.ToUInt32(data, 4);
            // Just after the entry just read, which is where the next table entry begins.
            long filestart = fs.Position;
            fs.Position = start;
            fs.Read(data, 0, 8);
            // An unrecognized signature yields ResourceType.NONE and falls through to the generic
            // class.
            ResourceType type = GetResourceType(data);
            if (type == ResourceType.WFTX)
            {
                // The image class reads its own headers from fs and moves the stream, which is why
                // the position is restored afterwards.
                _res[index] = new s11ImageResource(_filepath, _startID + index, start, length, fs);
            }
            else if (type == ResourceType.KOVS)
            {
                // Music and hex resources receive no stream, so nothing beyond the signature is
                // read for them here.
                _res[index] = new s11MusicResource(_filepath, _startID + index, start, length);
            }
            else if (type == ResourceType.SHEX)
            {
                _res[index] = new s11HexResource(_filepath, _startID + index, start, length);
            }
            else
            {
                // Every other signature, NONE included, is kept as a generic resource carrying the
                // detected type.
                _res[index] = new s11Resource(_filepath, _startID + index, type, start, length);
            }
            // Restoring the position is required. Without it, the next entry would be read from
            // inside resource data.
            fs.Position = filestart;
        }

        /// <summary>
        /// リソースファイル（chipXXX.dat）のパス
        /// </summary>
        public string FilePath
        {
            get { return _filepath; }
        }

        /// <summary>
        /// リソースファイルに含まれるリソースの開始番号
        /// </summary>
        public int StartID
        {
            // 0 when the whole file was loaded.
            get { return _startID; }
        }

        /// <summary>
        /// リソースファイルに含まれるリソースの個数
        /// </summary>
        public long Count
        {
            // Backed by the int _count. After a partial load it is the clamped number.
            get { return _count; }
        }

        /// <summary>
        /// 内容の変更
        /// </summary>
        public bool IsChange
        {
            get { return _change; }
            // Settable from outside, so callers can mark or clear unsaved changes themselves.
            set { _change = value; }
        }

        /// <summary>
        /// 有効なリソースID
        /// </summary>
        /// <param name="rid">リソースID</param>
        /// <returns>有効ならtrue、それ以外はfalse</returns>
        public bool IsValidResourceID(int rid)
        {
            // Converts an ID to an array position. For example, rid 15 with start 10 gives 5,
            // valid when _res holds at least 6 slots.
            int n = rid - _startID;
            return (0 <= n && n < _res.Length);
        }

        /// <summary>
        /// リソースの取得
        /// </summary>
        /// <param name="rid">リソースID</param>
        /// <returns>リソース</returns>
        public s11Resource GetResource(int rid)
        {
            int n = rid - _startID;
            if (0 <= n && n < _res.Length)
            {
                // May still be null if loading stopped at an earlier entry.
                return _res[n];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 画像リソースの取得
        /// </summary>
        /// <param name="rid">リソースID</param>
        /// <returns>リソース（指定したリソースの種類が違う場合はnull）</returns>
        public s11ImageResource GetImageResource(int rid)
        {
            int n = rid - _startID;
            // A slot a failed load left empty gives null, as a resource of another kind does.
            if (0 <= n && n < _res.Length && _res[n] != null && _res[rid - _startID].Type == ResourceType.WFTX)
            {
                // The cast holds because ReadOneResource creates every WFTX entry as
                // s11ImageResource, and _res is filled nowhere else.
                return (s11ImageResource)_res[rid - _startID];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 音楽リソースの取得
        /// </summary>
        /// <param name="rid">リソースID</param>
        /// <returns>リソース（指定したリソースの種類が違う場合はnull）</returns>
        public s11MusicResource GetMusicResource(int rid)
        {
            int n = rid - _startID;
            if (0 <= n && n < _res.Length && _res[n] != null && _res[rid - _startID].Type == ResourceType.KOVS)
            {
                return (s11MusicResource)_res[rid - _startID];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 戦闘データリソースの取得
        /// </summary>
        /// <param name="rid">リソースID</param>
        /// <returns>リソース（指定したリソースの種類が違う場合はnull）</returns>
        public s11HexResource GetHexResource(int rid)
        {
            int n = rid - _startID;
            if (0 <= n && n < _res.Length && _res[n] != null && _res[rid - _startID].Type == ResourceType.SHEX)
            {
                return (s11HexResource)_res[rid - _startID];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// リソースの種類の判定
        /// </summary>
        /// <param name="data">先頭データ（8バイト）</param>
        /// <returns>リソースの種類（判定できなかった場合はResourceType.NONE）</returns>
        public ResourceType GetResourceType(byte[] data)
        {
            // Fewer than 8 bytes can never match and gives NONE.
            if (data.Length > 7)
            {
                // The signatures are ASCII, which code page 932 decodes one character per byte.
                // Other bytes may decode to fewer characters, hence the length guards.
                string s = Encoding.GetEncoding(932).GetString(data);
                // The 8-character signatures include a version part, so a different version of the
                // same kind is not recognized.
                if (s.Length > 7 && s.Substring(0, 8) == "WFTX0010")
                {
                    return ResourceType.WFTX;
                }
                else if (s.Length > 7 && s.Substring(0, 8) == "KSEF0131")
                {
                    return ResourceType.KSEF;
                }
                else if (s.Length > 7 && s.Substring(0, 8) == "FCVD0022")
                {
                    return ResourceType.FCVD;
                }
                else if (s.Length > 7 && s.Substring(0, 8) == "NUNO0220")
                {
                    return ResourceType.NUNO;
                }
                else if (s.Length > 7 && s.Substring(0, 8) == "PAC02_00")
                {
                    return ResourceType.PAC;
                }
                else if (s.Length > 7 && s.Substring(0, 8) == "WKMD0010")
                {
                    return ResourceType.WKMD;
                }
                else if (s.Length > 7 && s.Substring(0, 8) == "TOD20053")
                {
                    return ResourceType.TOD;
                }
                else if (s.Length > 7 && s.Substring(0, 8) == "GCOL0001")
                {
                    return ResourceType.GCOL;
                }
                else if (s.Length > 7 && s.Substring(0, 8) == "SHEX0008")
                {
                    return ResourceType.SHEX;
                }
                else if (s.Length > 7 && s.Substring(0, 8) == "SEFF0001")
                {
                    return ResourceType.SEFF;
                }
                else if (s.Length > 7 && s.Substring(0, 8) == "K3ST0006")
                {
                    return ResourceType.K3ST;
                }
                else if (s.Length > 7 && s.Substring(0, 8) == "DIST0002")
                {
                    return ResourceType.DIST;
                }
                else if (s.Length > 7 && s.Substring(0, 8) == "SENV0002")
                {
                    return ResourceType.SENV;
                }
                else if (s.Length > 7 && s.Substring(0, 8) == "OBJS0004")
                {
                    return ResourceType.OBJS;
                }
                else if (s.Length > 3 && s.Substring(0, 4) == "LINK")
                {
                    // "LINK" and "KOVS" compare only the first four characters, so any four
                    // following bytes still match. They are tested after all 8-character
                    // signatures.
                    return ResourceType.LINK;
                }
                else if (s.Length > 3 && s.Substring(0, 4) == "KOVS")
                {
                    return ResourceType.KOVS;
                }
            }
            return ResourceType.NONE;
        }

        /// <summary>
        /// リソースの個数
        /// </summary>
        /// <param name="type">リソースの種類</param>
        /// <returns>リソースの個数</returns>
        public int GetResourceCount(ResourceType type)
        {
            // Null slots left by an interrupted load are skipped.
            int count = 0;
            for (int i = 0; i < _res.Length; i++)
            {
                if (_res[i] != null && _res[i].Type == type)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// リソース番号のリスト
        /// </summary>
        /// <param name="type">リソースの種類</param>
        /// <returns>リソースの種類に対するリソース番号のリスト</returns>
        public ArrayList GetResourceIndexList(ResourceType type)
        {
            // Collects array positions, not resource IDs. Add StartID to get IDs. For example,
            // position 2 with start 10 is resource 12.
            ArrayList al = new ArrayList();
            for (int i = 0; i < _res.Length; i++)
            {
                if (_res[i] != null && _res[i].Type == type)
                {
                    al.Add(i);
                }
            }
            return al;
        }

        /// <summary>
        /// ファイルの保存
        /// </summary>
        /// <returns>成功したらtrue、失敗したらfalse</returns>
        public bool SaveFile()
        {
            // The open happens outside try, so a missing or locked file throws to the caller
            // instead of showing the message box.
            using (FileStream fs = new FileStream(_filepath, FileMode.Open, FileAccess.Write))
            {
                // The file is opened for writing without truncation, so resources overwrite their
                // own regions in the existing file.
                try
                {
                    for (int i = 0; i < _res.Length; i++)
                    {
                        // Each resource decides what it writes. Image resources write only when
                        // marked changed. A null slot throws here and is reported by the catch.
                        _res[i].Save(fs);
                    }
                    fs.Close();
                    // The file is marked unchanged only after every resource saved without an
                    // exception.
                    _change = false;
                    return true;
                }
                catch (Exception ex)
                {
                    // After a failure, resources saved before it stay written, _change stays set,
                    // and the method returns false.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    fs.Close();
                }
            }
            return false;
        }

        /// <summary>
        /// 画像のロード
        /// </summary>
        /// <param name="rid">リソースID</param>
        /// <returns>true・・・成功、false・・・失敗</returns>
        public bool LoadImage(int rid)
        {
            int n = rid - _startID;
            // Same ID-to-position conversion and type check as GetImageResource.
            if (0 <= n && n < _res.Length && _res[n] != null && _res[n].Type == ResourceType.WFTX)
            {
                s11ImageResource r = (s11ImageResource)_res[n];
                // Opened only after the type check. It is outside the try, so a missing or locked
                // file throws to the caller.
                using (FileStream fs = new FileStream(_filepath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    try
                    {
                        // Returns false for an image resource that holds no images, which falls
                        // through to the final return.
                        if (r.LoadImage(fs))
                        {
                            fs.Close();
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        fs.Close();
                        // Errors are shown to the user and reported as false, not rethrown.
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// サムネール画像の取得
        /// </summary>
        /// <param name="rid">リソースID</param>
        /// <param name="thumbnailSize">サムネールサイズ</param>
        /// <returns>サムネール用画像</returns>
        public Bitmap GetThumbnail(int rid, Size thumbnailSize)
        {
            int n = rid - _startID;
            // Anything other than a loaded image resource gives null without opening the file.
            if (0 <= n && n < _res.Length && _res[n] != null && _res[n].Type == ResourceType.WFTX)
            {
                s11ImageResource r = (s11ImageResource)_res[n];
                using (FileStream fs = new FileStream(_filepath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    try
                    {
                        // Taken from the first level of the first image, or null when the resource
                        // holds no images.
                        Bitmap b = r.GetThumbnail(fs, thumbnailSize);
                        fs.Close();
                        return b;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        fs.Close();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 選択されているリソースの画像を保存
        /// </summary>
        /// <returns>成否</returns>
        public bool SaveImage(int rid, string savepath)
        {
            int n = rid - _startID;
            // Returns false for an out-of-range ID, an empty slot or a non-image resource.
            if (0 <= n && n < _res.Length && _res[n] != null && _res[n].Type == ResourceType.WFTX)
            {
                s11ImageResource r = (s11ImageResource)_res[n];
                return r.SaveImage(savepath);
            }
            return false;
        }

        /// <summary>
        /// 選択されているリソースの画像を差し替え
        /// </summary>
        /// <returns>成否</returns>
        public bool ReplaceImage(int rid, int imageID, Bitmap image)
        {
            int n = rid - _startID;
            if (0 <= n && n < _res.Length && _res[n] != null && _res[n].Type == ResourceType.WFTX)
            {
                s11ImageResource r = (s11ImageResource)_res[n];
                // imageID counts levels across all images in order. For example, with two images
                // of three levels each, imageID 4 is the second image at level 1.
                if (r.ReplaceImage(imageID, image))
                {
                    // Also marks the file, so IsChange reports an unsaved edit until SaveFile
                    // succeeds.
                    _change = true;
                    return true;
                }
            }
            return false;
        }
    }
}
