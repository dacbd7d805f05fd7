/*
 * Loads, edits and writes a binary face file, and keeps its faces in an array where each face's
 * index equals its ID minus the file's start number. On disk the file holds a fixed header, one
 * 4-byte record per face, an offset table and then the image data. The path constructor parses the
 * header and tables. It hands each table entry, with the open stream, to s11Face, which wraps the
 * large, small-left and small-right images in s11SingleImageResource objects. Editing methods keep
 * the IDs contiguous and raise one of three dirty flags, depending on how much of the file must be
 * rewritten. SaveFile then picks a route: a full rebuild through a temporary file, a header
 * rewrite in place, or an in-place rewrite of the changed faces' images.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using s11Editor.ResourceEditor;

namespace s11Editor.FaceEditor
{
    /// <summary>
    /// Holds one face file: the start ID, the face array and the dirty flags that decide how
    /// SaveFile writes it back.
    /// </summary>
    public class s11FaceFile
    {
        /// <summary>
        /// Set when faces are added, inserted, deleted, moved or cleared, or when an image no
        /// longer fits its old size. Offsets then shift, so SaveFile must rebuild the whole file.
        /// </summary>
        private bool _allChanged = false;
        /// <summary>
        /// Set when only the start ID or per-face record fields change. SaveFile then rewrites just
        /// the header region over the existing file.
        /// </summary>
        private bool _headerChanged = false;
        /// <summary>
        /// Set when image data changed but still fits its old size. SaveFile can then rewrite only
        /// the flagged faces inside the existing file.
        /// </summary>
        private bool _changed = false;
        /// <summary>
        /// The face at index i has ID _start + i. Every method that moves faces renumbers FaceID to
        /// keep this true.
        /// </summary>
        private s11Face[] _face = new s11Face[0];
        private string _filepath = "";
        private int _start = 2200;
        private int _icount = 600;
        /// <summary>
        /// Chooses the signature and the face-type folding used on save. It stays NONE when the
        /// signature read from disk is not recognized.
        /// </summary>
        private S11FileType _type = S11FileType.NONE;

        #region s11FaceFileコンストラクタ

        public s11FaceFile() { }

        /// <summary>
        /// Merges several files into one 2400-slot array that starts at ID 0, copying each file's
        /// faces to the index equal to its StartNumber. Example: a file starting at 100 with 50
        /// faces fills slots 100–149. Null entries are skipped, later files overwrite earlier ones
        /// where ranges overlap, and uncovered slots stay null. StartNumber + Count must stay
        /// within 2400, or Array.Copy throws. Type stays NONE and the path stays empty.
        /// </summary>
        public s11FaceFile(s11FaceFile[] files)
        {
            _start = 0;
            _face = new s11Face[2400];
            for (int i = 0; i < files.Length; i++)
            {
                if (files[i] != null)
                {
                    Array.Copy(files[i].FaceList, 0, _face, (int)files[i].StartNumber, files[i].Count);
                }
            }
        }

        /// <summary>
        /// Parses a file: a 4-byte signature, then at 0x8 the start ID, the face count and a third
        /// value. Three tables follow back to back: count 4-byte records, count 8-byte large-image
        /// entries and count 16-byte small-image entries. An unrecognized signature returns early
        /// with an empty list and type NONE.
        /// </summary>
        public s11FaceFile(string filepath, ProgressPerform progress)
        {
            _filepath = filepath;
            using (FileStream fs = new FileStream(_filepath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                try
                {
                    byte[] tmp = new byte[4];
                    fs.Read(tmp, 0, tmp.Length);
                    // The signature is compared as Shift-JIS text, and any value other than the
                    // two accepted ones ends construction.
                    if (Encoding.GetEncoding("SHIFT-JIS").GetString(tmp) == "FACE")
                    {
                        _type = S11FileType.FACE;
                    }
                    else if (Encoding.GetEncoding("SHIFT-JIS").GetString(tmp) == "CHGF")
                    {
                        _type = S11FileType.CHGF;
                    }
                    else
                    {
                        fs.Close();
                        return;
                    }
                    // The start ID is at 0x8, the count at 0xC and the third value at 0x10, so the
                    // per-face records begin at 0x14.
                    fs.Position = 0x8;
                    fs.Read(tmp, 0, 4);
                    _start = BitConverter.ToInt32(tmp, 0);
                    fs.Read(tmp, 0, 4);
                    int count = BitConverter.ToInt32(tmp, 0);
                    fs.Read(tmp, 0, 4);
                    _icount = BitConverter.ToInt32(tmp, 0);
                    if (progress != null)
                    {
                        // Progress spans three passes over the faces, and i keeps counting across
                        // all three. Example: 10 faces report a total of 30.
                        progress(0, count * 3);
                    }
                    int i = 0;
                    _face = new s11Face[count];
                    for (int j = 0; j < _face.Length; j++)
                    {
                        fs.Read(tmp, 0, 4);
                        _face[j] = new s11Face(_start + j, _filepath);
                        // Each record holds X in byte 0, Y in byte 1, the cutin number in byte 2
                        // and the type in byte 3.
                        _face[j].MiddleLocation = new Point((int)tmp[0], (int)tmp[1]);
                        _face[j].CutinNumber = (int)tmp[2];
                        _face[j].Type = (FaceType)tmp[3];
                        if (progress != null)
                        {
                            progress(i, count * 3);
                            i++;
                        }
                    }
                    tmp = new byte[8];
                    for (int j = 0; j < _face.Length; j++)
                    {
                        fs.Read(tmp, 0, 8);
                        // The stream is handed to the resource constructor, which may move it
                        // while reading image data. Saving the position just after the entry and
                        // restoring it keeps the next table read aligned.
                        long now = fs.Position;
                        uint start = BitConverter.ToUInt32(tmp, 0);
                        uint length = BitConverter.ToUInt32(tmp, 4);
                        _face[j].GetLargeImageInformation(start, length, filepath, fs);
                        fs.Position = now;
                        if (progress != null)
                        {
                            progress(i, count * 3);
                            i++;
                        }
                    }
                    tmp = new byte[16];
                    for (int j = 0; j < _face.Length; j++)
                    {
                        // Each 16-byte entry holds the small-left start and length, then the
                        // small-right start and length. This is the same order the save methods
                        // write.
                        fs.Read(tmp, 0, 16);
                        long now = fs.Position;
                        uint start = BitConverter.ToUInt32(tmp, 0);
                        uint length = BitConverter.ToUInt32(tmp, 4);
                        _face[j].GetSmallLImageInformation(start, length, filepath, fs);
                        start = BitConverter.ToUInt32(tmp, 8);
                        length = BitConverter.ToUInt32(tmp, 12);
                        _face[j].GetSmallRImageInformation(start, length, filepath, fs);
                        fs.Position = now;
                        if (progress != null)
                        {
                            progress(i, count * 3);
                            i++;
                        }
                    }
                    fs.Close();
                }
                catch (Exception e)
                {
                    // Errors are shown in a message box rather than rethrown, and the object keeps
                    // whatever was parsed before the failure.
                    System.Windows.Forms.MessageBox.Show(e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    fs.Close();
                }
            }
        }
        #endregion

        #region プロパティ

        public string FilePath
        {
            get { return _filepath; }
            // Setting the path also repoints all three image resources of every face to the new
            // path.
            set
            {
                _filepath = value;
                foreach (s11Face face in _face) 
                {
                    face.SetFilePath(_filepath);
                }
            }
        }

        public int StartNumber
        {
            get { return _start; }
        }

        public int Count
        {
            get { return _face.Length; }
        }
        
        public S11FileType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public s11Face[] FaceList
        {
            get { return _face; }
        }

        public bool AnyChanged
        {
            // True when any of the three save routes has pending work.
            get { return _changed || _allChanged || _headerChanged; }
        }

        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        public bool AllChanged
        {
            get { return _allChanged; }
            set { _allChanged = value; }
        }
        #endregion
        
        #region 変更
        
        /// <summary>
        /// Copies faces from a change file into the slots with the same face ID, where index =
        /// changeFace.StartNumber + i - _start. Example: this start 2200, change start 2250, i = 3
        /// gives index 53. Only faces whose three images all exist replace a slot, and IDs outside
        /// this file are skipped. The same s11Face object is stored rather than a copy, and no
        /// dirty flag is set here.
        /// </summary>
        public void ApplyChangeFaceFile(s11FaceFile changeFace)
        {
            for (int i = 0; i < changeFace.Count; i++)
            {
                int index = changeFace.StartNumber + i - _start;
                if (0 <= index && index < _face.Length)
                {
                    s11Face face = changeFace.FaceList[i];
                    if (face.Exist)
                    {
                        _face[index] = changeFace.FaceList[i];
                    }
                }
            }
        }

        /// <summary>
        /// Appends an empty face numbered _start + Count. Example: start 2200 with 5 faces gives ID
        /// 2205. The file size changes, so a full rebuild is flagged.
        /// </summary>
        public s11Face AddFace()
        {
            s11Face[] tmp = new s11Face[_face.Length + 1];
            Array.Copy(_face, tmp, _face.Length);
            tmp[_face.Length] = new s11Face(_start + _face.Length, _filepath);
            _face = tmp;
            _allChanged = true;
            return _face[_face.Length - 1];
        }

        /// <summary>
        /// Appends the given face and points its images at this file's path. Its FaceID is left as
        /// the caller set it. Always returns true.
        /// </summary>
        public bool AddFace(s11Face face)
        {
            s11Face[] tmp = new s11Face[_face.Length + 1];
            Array.Copy(_face, tmp, _face.Length);
            face.SetFilePath(_filepath);
            tmp[_face.Length] = face;
            _face = tmp;
            _allChanged = true;
            return true;
        }

        /// <summary>
        /// Inserts a new face with ID fid and shifts the faces after it up by one ID. There is no
        /// range check: index must lie between 0 and Count, or Array.Copy throws, and index ==
        /// Count appends. Example: start 2200, 3 faces, fid 2201 gives index 1; the old faces 1 and
        /// 2 move to indexes 2 and 3 and become 2202 and 2203.
        /// </summary>
        public s11Face InsertFace(int fid)
        {
            int index = fid - _start;
            s11Face[] tmp = new s11Face[_face.Length + 1];
            Array.Copy(_face, tmp, index);
            Array.Copy(_face, index, tmp, index + 1, _face.Length - index);
            tmp[index] = new s11Face(fid, _filepath);
            _face = tmp;
            for (int i = index + 1; i < _face.Length; i++)
            {
                _face[i].FaceID = _start + i;
            }
            _allChanged = true;
            return _face[index];
        }

        /// <summary>
        /// Works like InsertFace(int) with a supplied face. Only the faces after it are renumbered,
        /// so the inserted face keeps its own FaceID.
        /// </summary>
        public bool InsertFace(s11Face face, int fid)
        {
            int index = fid - _start;
            s11Face[] tmp = new s11Face[_face.Length + 1];
            Array.Copy(_face, tmp, index);
            Array.Copy(_face, index, tmp, index + 1, _face.Length - index);
            face.SetFilePath(_filepath);
            tmp[index] = face;
            _face = tmp;
            for (int i = index + 1; i < _face.Length; i++)
            {
                _face[i].FaceID = _start + i;
            }
            _allChanged = true;
            return true;
        }

        /// <summary>
        /// Copies the images and record fields of face into the existing slot object at fid. If
        /// every new image matches the old size and bit depth, only _changed is set; otherwise
        /// _allChanged is. Returns false when fid is outside the file.
        /// </summary>
        public bool ReplaceFace(s11Face face, int fid)
        {
            int index = fid - _start;
            if (0 <= index && index < _face.Length)
            {
                // This check must run before the Replace calls, because those overwrite the very
                // resources it compares against.
                if (_face[index].CheckLength(face))
                {
                    _changed = true;
                }
                else
                {
                    _allChanged = true;
                }
                _face[index].ReplaceLargeImage(face.LargeImage.Image);
                _face[index].ReplaceSmallRImage(face.SmallRImage.Image);
                _face[index].ReplaceSmallLImage(face.SmallLImage.Image);
                _face[index].MiddleLocation = face.MiddleLocation;
                _face[index].CutinNumber = face.CutinNumber;
                _face[index].Type = face.Type;
                _face[index].SetFilePath(_filepath);
                return true;
            }
            return false;
        }

        public bool ClearFace(int fid)
        {
            int index = fid - _start;
            if (0 <= index && index < _face.Length)
            {
                // The slot keeps its ID and the count does not change. Its image data goes away,
                // though, so the following offsets shift and a full rebuild is flagged.
                _face[index] = new s11Face(index + _start, _filepath);
                _allChanged = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the face at fid and renumbers the faces after it. Example: start 2200, 4 faces,
        /// deleting 2201 moves the old faces 2 and 3 to IDs 2201 and 2202. Returns false when fid
        /// is outside the file.
        /// </summary>
        public bool DeleteFace(int fid)
        {
            int index = fid - _start;
            s11Face[] tmp = new s11Face[_face.Length - 1];
            if (0 <= index && index < _face.Length)
            {
                Array.Copy(_face, tmp, index);
                for (int i = index; i < _face.Length - 1; i++)
                {
                    tmp[i] = _face[i + 1];
                    tmp[i].FaceID = i + _start;
                }
                _face = tmp;
                _allChanged = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Renumbers every face from the new start. The start is stored only in the header, so a
        /// header rewrite is enough. Passing the current start changes nothing.
        /// </summary>
        public void SetStartID(int start)
        {
            if (_start != start)
            {
                _headerChanged = true;
                _start = start;
                for (int i = 0; i < _face.Length; i++)
                {
                    _face[i].FaceID = start + i;
                }
            }
        }

        /// <summary>
        /// Returns null when fid lies outside start to start + Count - 1.
        /// </summary>
        public s11Face GetFace(int fid)
        {
            int index = fid - _start;
            if (0 <= index && index < _face.Length)
            {
                return _face[index];
            }
            return null;
        }

        /// <summary>
        /// Moves the face at fid1 to just after the face now at fid2, shifting the faces in
        /// between. Example: start 0 with A B C D E, Rearrange(4,1) gives A B E C D, and
        /// Rearrange(1,3) gives A C D B E. Indexes are not range-checked; fid2 = _start - 1 moves
        /// the face to the front.
        /// </summary>
        public bool Rearrange(int fid1, int fid2)
        {
            int index1 = fid1 - _start;
            int index2 = fid2 - _start;
            // When fid1 - 1 == fid2, the face already sits directly after fid2, so nothing moves.
            if (fid1 == fid2 || fid1 - 1 == fid2)
            {
                return false;
            }
            if (fid1 > fid2)
            {
                s11Face tmp = _face[index1];
                for (int i = index1; i > index2 + 1; i--)
                {
                    _face[i] = _face[i - 1];
                    _face[i].FaceID = _start + i;
                }
                _face[index2 + 1] = tmp;
                _face[index2 + 1].FaceID = _start + index2 + 1;
            }
            else
            {
                s11Face tmp = _face[index1];
                for (int i = index1; i < index2; i++)
                {
                    _face[i] = _face[i + 1];
                    _face[i].FaceID = _start + i;
                }
                _face[index2] = tmp;
                _face[index2].FaceID = _start + index2;
            }
            _allChanged = true;
            return true;
        }

        /// <summary>
        /// The result of the resource's ReplaceImage picks the save route: true keeps an in-place
        /// rewrite, false forces a full rebuild.
        /// </summary>
        public void ReplaceLargeImage(s11Face face, Bitmap newImage)
        {
            if (face.ReplaceLargeImage(newImage))
            {
                _changed = true;
            }
            else
            {
                _allChanged = true;
            }
        }

        public void ReplaceSmallRImage(s11Face face, Bitmap newImage)
        {
            if (face.ReplaceSmallRImage(newImage))
            {
                _changed = true;
            }
            else
            {
                _allChanged = true;
            }
        }

        public void ReplaceSmallLImage(s11Face face, Bitmap newImage)
        {
            if (face.ReplaceSmallLImage(newImage))
            {
                _changed = true;
            }
            else
            {
                _allChanged = true;
            }
        }

        /// <summary>
        /// Middle location, cutin and type live only in the 4-byte per-face records, so a header
        /// rewrite is enough.
        /// </summary>
        public void ChangeMiddleLocation(s11Face face, Point loc)
        {
            face.MiddleLocation = loc;
            _headerChanged = true;
        }
        public void ChangeCutin(s11Face face, int cid)
        {
            face.CutinNumber = cid;
            _headerChanged = true;
        }

        public void ChangeType(s11Face face, FaceType type)
        {
            face.Type = type;
            _headerChanged = true;
        }
        #endregion

        #region ファイル
        /// <summary>
        /// Saves to the file's own path by the lightest pending route. The full-rebuild branch
        /// returns directly, because that SaveFile clears all flags. Otherwise the header and image
        /// stages may both run. A failure in either shows a message box and returns false, and the
        /// flag of that stage stays set.
        /// </summary>
        public bool SaveFile(ProgressPerform progress)
        {
            if (_allChanged)
            {
                // The new file is written to temp.fce beside the executable first. The original is
                // overwritten only after the complete write succeeded; on failure false is
                // returned and _filepath stays as it was.
                string tmp = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\temp.fce";
                if (SaveFile(tmp, progress))
                {
                    System.IO.File.Copy(tmp, _filepath, true);
                    System.IO.File.Delete(tmp);
                    return true;
                }
                return false;
            }
            if (_headerChanged)
            {
                // The file is opened without truncation at offset 0, so SaveHeader overwrites only
                // the header and record bytes. The count cannot differ on this route, because
                // count changes set _allChanged, so the tables after the records still line up.
                using (FileStream fs = new FileStream(_filepath, FileMode.Open, FileAccess.Write))
                {
                    try
                    {
                        SaveHeader(fs);
                        fs.Close();
                        _headerChanged = false;
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        fs.Close();
                        return false;
                    }
                }
            }
            if (_changed)
            {
                using (FileStream fs = new FileStream(_filepath, FileMode.Open, FileAccess.Write))
                {
                    try
                    {
                        if (progress != null)
                        {
                            progress(0, _face.Length);
                        }
                        for (int i = 0; i < _face.Length; i++)
                        {
                            // Only faces marked by their Replace methods are written, and SaveAll
                            // leaves placement to each resource's own Save.
                            if (_face[i].IsChanged)
                            {
                                _face[i].SaveAll(fs);
                            }
                            if (progress != null)
                            {
                                progress(i, _face.Length);
                            }
                        }
                        fs.Close();
                        _changed = false;
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        fs.Close();
                        return false;
                    }
                }                
            }
            return true;
        }

        public bool SaveFile(string filepath, ProgressPerform progress)
        {
            // An empty path returns false without creating anything.
            if (filepath != "")
            {
                // FileMode.Create truncates an existing file. On success all three flags are
                // cleared, since the whole file now matches memory.
                using (FileStream fs = new FileStream(filepath, FileMode.Create, FileAccess.Write))
                {
                    try
                    {
                        if (_type == S11FileType.FACE)
                        {
                            SaveFaceFile(fs, progress);
                        }
                        else if (_type == S11FileType.CHGF)
                        {
                            SaveChangeFaceFile(fs, progress);
                        }
                        fs.Close();
                        _allChanged = false;
                        _headerChanged = false;
                        _changed = false;
                        return true;
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        fs.Close();
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Writes in two passes. The first writes the header, the records and a zero placeholder of
        /// 24 bytes per face, then all large images, then each face's small-left and small-right;
        /// every image records its start offset as it is written. The second seeks back and fills
        /// the offset table. Example: 10 faces give records ending at 60, a table from 60 to 299,
        /// and the first image at 300.
        /// </summary>
        public void SaveFaceFile(FileStream fs, ProgressPerform progress)
        {
            if (progress != null)
            {
                progress(0, _face.Length * 4);
            }
            SaveHeader(fs);
            byte[] tmp = new byte[24 * _face.Length];
            fs.Write(tmp, 0, tmp.Length);
            for (int i = 0; i < _face.Length; i++)
            {
                _face[i].LoadLargeImage();
                _face[i].SaveLarge(fs);
                _face[i].ClearLargeImage();
                if (progress != null)
                {
                    progress(i, _face.Length * 4);
                }
            }
            for (int i = 0; i < _face.Length; i++)
            {
                _face[i].LoadSmallLImage();
                _face[i].SaveSmallL(fs);
                _face[i].ClearSmallLImage();

                _face[i].LoadSmallRImage();
                _face[i].SaveSmallR(fs);
                _face[i].ClearSmallRImage();
                if (progress != null)
                {
                    progress(_face.Length + i, _face.Length * 4);
                }
            }
            // 0x14 + 4 × count is where the table starts, right after the header and records,
            // matching where the constructor reads it.
            fs.Position = 0x14 + 4 * _face.Length;
            for (int i = 0; i < _face.Length; i++)
            {
                tmp = BitConverter.GetBytes(_face[i].LargeImage.StartAddress);
                fs.Write(tmp, 0, tmp.Length);
                tmp = BitConverter.GetBytes(_face[i].LargeImage.Length);
                fs.Write(tmp, 0, tmp.Length);
                if (progress != null)
                {
                    progress(_face.Length * 2 + i, _face.Length * 4);
                }
            }
            // Small entries are written left then right, in the 16-byte order the constructor
            // expects.
            for (int i = 0; i < _face.Length; i++)
            {
                tmp = BitConverter.GetBytes(_face[i].SmallLImage.StartAddress);
                fs.Write(tmp, 0, tmp.Length);
                tmp = BitConverter.GetBytes(_face[i].SmallLImage.Length);
                fs.Write(tmp, 0, tmp.Length);
                tmp = BitConverter.GetBytes(_face[i].SmallRImage.StartAddress);
                fs.Write(tmp, 0, tmp.Length);
                tmp = BitConverter.GetBytes(_face[i].SmallRImage.Length);
                fs.Write(tmp, 0, tmp.Length);
                if (progress != null)
                {
                    progress(_face.Length * 3 + i, _face.Length * 4);
                }
            }
        }

        /// <summary>
        /// Uses the same layout and passes as SaveFaceFile. The difference is that an image of
        /// length zero gets an all-zero 8-byte entry instead of the position the data pass gave it.
        /// </summary>
        public void SaveChangeFaceFile(FileStream fs, ProgressPerform progress)
        {
            if (progress != null)
            {
                progress(0, _face.Length * 4);
            }
            SaveHeader(fs);
            byte[] tmp = new byte[24 * _face.Length];
            fs.Write(tmp, 0, tmp.Length);
            for (int i = 0; i < _face.Length; i++)
            {
                _face[i].LoadLargeImage();
                _face[i].SaveLarge(fs);
                _face[i].ClearLargeImage();
                if (progress != null)
                {
                    progress(i, _face.Length * 4);
                }
            }
            for (int i = 0; i < _face.Length; i++)
            {
                _face[i].LoadSmallLImage();
                _face[i].SaveSmallL(fs);
                _face[i].ClearSmallLImage();

                _face[i].LoadSmallRImage();
                _face[i].SaveSmallR(fs);
                _face[i].ClearSmallRImage();
                if (progress != null)
                {
                    progress(_face.Length + i, _face.Length * 4);
                }
            }
            fs.Position = 0x14 + 4 * _face.Length;
            for (int i = 0; i < _face.Length; i++)
            {
                // Example: a slot with an empty large image gets eight zero bytes, so both its
                // address and its length read back as 0.
                if (_face[i].LargeImage.Length == 0)
                {
                    tmp = new byte[8];
                    fs.Write(tmp, 0, tmp.Length);
                }
                else
                {
                    tmp = BitConverter.GetBytes(_face[i].LargeImage.StartAddress);
                    fs.Write(tmp, 0, tmp.Length);
                    tmp = BitConverter.GetBytes(_face[i].LargeImage.Length);
                    fs.Write(tmp, 0, tmp.Length);
                }
                if (progress != null)
                {
                    progress(_face.Length * 2 + i, _face.Length * 4);
                }
            }
            for (int i = 0; i < _face.Length; i++)
            {
                if (_face[i].SmallLImage.Length == 0)
                {
                    tmp = new byte[8];
                    fs.Write(tmp, 0, tmp.Length);
                }
                else
                {
                    tmp = BitConverter.GetBytes(_face[i].SmallLImage.StartAddress);
                    fs.Write(tmp, 0, tmp.Length);
                    tmp = BitConverter.GetBytes(_face[i].SmallLImage.Length);
                    fs.Write(tmp, 0, tmp.Length);
                }
                if (_face[i].SmallRImage.Length == 0)
                {
                    tmp = new byte[8];
                    fs.Write(tmp, 0, tmp.Length);
                }
                else
                {
                    tmp = BitConverter.GetBytes(_face[i].SmallRImage.StartAddress);
                    fs.Write(tmp, 0, tmp.Length);
                    tmp = BitConverter.GetBytes(_face[i].SmallRImage.Length);
                    fs.Write(tmp, 0, tmp.Length);
                }
                if (progress != null)
                {
                    progress(_face.Length * 3 + i, _face.Length * 4);
                }
            }
        }

        /// <summary>
        /// Writes at the stream's current position, and both callers start at 0. It writes an
        /// 8-byte signature chosen by _type (eight zeros for NONE), the start ID, the count, count
        /// × 3 (10 faces give 30), then each face's 4-byte record. It also changes each face's Type
        /// in memory.
        /// </summary>
        private void SaveHeader(FileStream fs)
        {
            byte[] tmp = new byte[8];
            if (_type == S11FileType.FACE)
            {
                tmp = new byte[] { 0x46, 0x41, 0x43, 0x45, 0x40, 0x00, 0x00, 0x00 };
            }
            else if (_type == S11FileType.CHGF)
            {
                tmp = new byte[] { 0x43, 0x48, 0x47, 0x46, 0x64, 0x00, 0x00, 0x00 };
            }
            fs.Write(tmp, 0, tmp.Length);
            tmp = BitConverter.GetBytes(_start);
            fs.Write(tmp, 0, tmp.Length);
            tmp = BitConverter.GetBytes(_face.Length);
            fs.Write(tmp, 0, tmp.Length);
            tmp = BitConverter.GetBytes(_face.Length * 3);
            fs.Write(tmp, 0, tmp.Length);
            tmp = new byte[4];
            for (int i = 0; i < _face.Length; i++)
            {
                // A face missing any image is saved as None. FACE files fold Left, CLeft and
                // CCLeft to Left and the right variants to Right; CHGF files fold them to CCLeft
                // and CCRight. Other types pass unchanged.
                if (!_face[i].Exist)
                {
                    _face[i].Type = FaceType.None;
                }
                else if (_type == S11FileType.FACE)
                {
                    if (_face[i].Type == FaceType.Left ||_face[i].Type == FaceType.CLeft || _face[i].Type == FaceType.CCLeft)
                    {
                        _face[i].Type = FaceType.Left;
                    }
                    else if (_face[i].Type == FaceType.Right || _face[i].Type == FaceType.CRight || _face[i].Type == FaceType.CCRight)
                    {
                        _face[i].Type = FaceType.Right;
                    }
                }
                else if (_type == S11FileType.CHGF)
                {
                    if (_face[i].Type == FaceType.Left || _face[i].Type == FaceType.CLeft || _face[i].Type == FaceType.CCLeft)
                    {
                        _face[i].Type = FaceType.CCLeft;
                    }
                    else if (_face[i].Type == FaceType.Right || _face[i].Type == FaceType.CRight || _face[i].Type == FaceType.CCRight)
                    {
                        _face[i].Type = FaceType.CCRight;
                    }
                }
                // The byte cast keeps the low 8 bits in the default unchecked context, so X = 300
                // is stored as 44. Values must stay within 0–255 to read back unchanged.
                tmp[0] = (byte)_face[i].MiddleLocation.X;
                tmp[1] = (byte)_face[i].MiddleLocation.Y;
                tmp[2] = (byte)_face[i].CutinNumber;
                tmp[3] = (byte)_face[i].Type;
                fs.Write(tmp, 0, tmp.Length);
            }
        }

        /// <summary>
        /// Loads display names from face.txt beside the executable. Each line "number=name" with a
        /// number from 0 to 2399 fills that slot, e.g. "15 = Name" sets slot 15 to "Name". Badly
        /// shaped, non-numeric or out-of-range lines are skipped, so unnamed slots stay null. A
        /// missing file or a read error returns an empty array.
        /// </summary>
        public static string[] ReadName()
        {
            string file = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\face.txt";
            FileInfo fi = new FileInfo(file);
            if (fi.Exists)
            {
                using (StreamReader sr = new StreamReader(file, Encoding.GetEncoding("utf-8")))
                {
                    string[] face = new string[2400];
                    try
                    {
                        while (sr.Peek() > -1)
                        {
                            string line = sr.ReadLine().Trim();
                            // A name that itself contains '=' splits into more than two parts, and
                            // that line is dropped.
                            string[] str = line.Split('=');
                            int num = 0;
                            if (str.Length == 2 && int.TryParse(str[0].Trim(), out num) && 0 <= num && num < face.Length)
                            {
                                face[num] = str[1].Trim();
                            }
                        }
                        return face;
                    }
                    catch (Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show(e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        sr.Close();
                    }
                }
            }
            return new string[0];
        }

        #endregion
    }

    /// <summary>
    /// One face entry: its ID, the three fields of its 4-byte record and its three image resources.
    /// s11FaceFile keeps FaceID equal to the start number plus the array position.
    /// </summary>
    public class s11Face
    {
        private int _fid = 0;
        private Point _mLocation = new Point(0, 0);
        private int _cutin = 58;
        private FaceType _type = FaceType.Left;
        private s11SingleImageResource _largeImage = new s11SingleImageResource();
        private s11SingleImageResource _smallRImage = new s11SingleImageResource();
        private s11SingleImageResource _smallLImage = new s11SingleImageResource();
        /// <summary>
        /// Set by the Replace methods. SaveFile's in-place route writes only faces with this flag.
        /// </summary>
        private bool _changed = false;

        /// <summary>
        /// The resources start default-constructed, and SetFilePath points all three at the given
        /// file.
        /// </summary>
        public s11Face(int fid, string filepath)
        {
            _fid = fid;
            SetFilePath(filepath);
        }

        #region プロパティ

        public int FaceID
        {
            get { return _fid; }
            set { _fid = value; }
        }

        public Point MiddleLocation
        {
            get { return _mLocation; }
            set { _mLocation = value; }
        }

        public int CutinNumber
        {
            get { return _cutin; }
            set { _cutin = value; }
        }

        public FaceType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public bool Exist
        {
            // False when any of the three images has zero length. ApplyChangeFaceFile then skips
            // the face, and SaveHeader saves its type as None.
            get
            {
                if (_largeImage.Length == 0 || _smallRImage.Length == 0 || _smallLImage.Length == 0)
                {
                    return false;
                }
                return true;
            }
        }

        public s11SingleImageResource LargeImage
        {
            get { return _largeImage; }
        }

        public s11SingleImageResource SmallRImage
        {
            get { return _smallRImage; }
        }

        public s11SingleImageResource SmallLImage
        {
            get { return _smallLImage; }
        }

        public bool IsChanged
        {
            get { return _changed; }
            set { _changed = value; }
        }

        public long Length
        {
            get { return _largeImage.Length + _smallLImage.Length + _smallRImage.Length; }
        }

        /// <summary>
        /// Hex text for display, e.g. a start address of 4096 gives "0x1000".
        /// </summary>
        public string LargeImageAddress
        {
            get { return "0x" + _largeImage.StartAddress.ToString("x"); }
        }
        public string LargeImageLength
        {
            get { return "0x" + _largeImage.Length.ToString("x"); }
        }
        public int LargeImageColorBitLength
        {
            get { return _largeImage.ColorBit; }
        }

        public string SmallRImageAddress
        {
            get { return "0x" + _smallRImage.StartAddress.ToString("x"); }
        }
        public string SmallRImageLength
        {
            get { return "0x" + _smallRImage.Length.ToString("x"); }
        }
        public int SmallRImageColorBitLength
        {
            get { return _smallRImage.ColorBit; }
        }

        public string SmallLImageAddress
        {
            get { return "0x" + _smallLImage.StartAddress.ToString("x"); }
        }
        public string SmallLImageLength
        {
            get { return "0x" + _smallLImage.Length.ToString("x"); }
        }
        public int SmallLImageColorBitLength
        {
            get { return _smallLImage.ColorBit; }
        }
        #endregion

        #region 読み込み
        /// <summary>
        /// Builds the large-image resource from one table entry. The resource may move fs, and the
        /// file constructor restores the position afterwards.
        /// </summary>
        public void GetLargeImageInformation(uint start, uint length, string filepath, FileStream fs)
        {
            _largeImage = new s11SingleImageResource(filepath, _fid, start, length, fs);
        }

        public void GetSmallRImageInformation(uint start, uint length, string filepath, FileStream fs)
        {
            _smallRImage = new s11SingleImageResource(filepath, _fid, start, length, fs);
        }

        public void GetSmallLImageInformation(uint start, uint length, string filepath, FileStream fs)
        {
            _smallLImage = new s11SingleImageResource(filepath, _fid, start, length, fs);
        }

        /// <summary>
        /// Each resource is null-checked before its image is loaded.
        /// </summary>
        public void LoadAllImage()
        {
            if (_largeImage != null)
            {
                _largeImage.LoadImage();
            }
            if (_smallRImage != null)
            {
                _smallRImage.LoadImage();
            }
            if (_smallLImage != null)
            {
                _smallLImage.LoadImage();
            }
        }

        public void LoadLargeImage()
        {
            if (_largeImage != null)
            {
                _largeImage.LoadImage();
            }
        }

        public void LoadSmallRImage()
        {
            if (_smallRImage != null)
            {
                _smallRImage.LoadImage();
            }
        }

        public void LoadSmallLImage()
        {
            if (_smallLImage != null)
            {
                _smallLImage.LoadImage();
            }
        }

        /// <summary>
        /// Releases the in-memory images of all three resources; the save writers call the
        /// single-image versions right after writing each image.
        /// </summary>
        public void ClearAllImage()
        {
            if (_largeImage != null)
            {
                _largeImage.ClearImage();
            }
            if (_smallLImage != null)
            {
                _smallLImage.ClearImage();
            }
            if (_smallRImage != null)
            {
                _smallRImage.ClearImage();
            }
        }

        public void ClearLargeImage()
        {
            if (_largeImage != null)
            {
                _largeImage.ClearImage();
            }
        }

        public void ClearSmallRImage()
        {
            if (_smallRImage != null)
            {
                _smallRImage.ClearImage();
            }
        }

        public void ClearSmallLImage()
        {
            if (_smallLImage != null)
            {
                _smallLImage.ClearImage();
            }
        }

        /// <summary>
        /// True only if each supplied image matches the current resource's width, height and bits
        /// per pixel; a null image counts as a match. Example: resource at 8 bits, new 96×96 image
        /// at 32 bpp, 32 ≠ 8 gives false and a full rebuild.
        /// </summary>
        public bool CheckLength(s11Face face)
        {
            if (!CheckLength(_largeImage, face.LargeImage.Image))
            {
                return false;
            }
            if (!CheckLength(_smallRImage, face.SmallRImage.Image))
            {
                return false;
            }
            if (!CheckLength(_smallLImage, face.SmallLImage.Image))
            {
                return false;
            }
            return true;
        }

        private bool CheckLength(s11SingleImageResource ir, Bitmap image)
        {
            if (image != null)
            {
                Size size = ir.Size;
                if (size.Width != image.Width || ir.Size.Height != image.Height || ir.ColorBit != Bitmap.GetPixelFormatSize(image.PixelFormat)) 
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Marks the face changed whatever the outcome. It returns the resource's ReplaceImage
        /// result, which s11FaceFile uses to choose an in-place save or a full rebuild.
        /// </summary>
        public bool ReplaceLargeImage(Bitmap image)
        {
            _changed = true;
            return _largeImage.ReplaceImage(image);
        }

        public bool ReplaceSmallLImage(Bitmap image)
        {
            _changed = true;
            return _smallLImage.ReplaceImage(image);
        }

        public bool ReplaceSmallRImage(Bitmap image)
        {
            _changed = true;
            return _smallRImage.ReplaceImage(image);
        }

        #endregion
        
        #region 保存
        /// <summary>
        /// Exports each image held in memory to filepath plus the suffix L, SL or SR, e.g. "face12"
        /// gives "face12L"; null images are skipped.
        /// </summary>
        public void SaveAllImage(string filepath)
        {
            if (_largeImage.Image != null)
            {
                _largeImage.SaveImage(filepath + "L");
            }
            if (_smallLImage.Image != null)
            {
                _smallLImage.SaveImage(filepath + "SL");
            }
            if (_smallRImage.Image != null)
            {
                _smallRImage.SaveImage(filepath + "SR");
            }
        }

        /// <summary>
        /// Used by the in-place save route. It writes large, small-right, then small-left through
        /// each resource's own Save, which decides where in the stream they go.
        /// </summary>
        public void SaveAll(FileStream fs)
        {
            _largeImage.Save(fs);
            _smallRImage.Save(fs);
            _smallLImage.Save(fs);
        }

        public void SaveLarge(FileStream fs)
        {
            SaveImage(fs, _largeImage);
        }

        public void SaveSmallR(FileStream fs)
        {
            SaveImage(fs, _smallRImage);
        }

        public void SaveSmallL(FileStream fs)
        {
            SaveImage(fs, _smallLImage);
        }

        /// <summary>
        /// Records the current stream position as StartAddress before writing, so the offset table
        /// filled in afterwards points at this data. It also marks the resource changed before the
        /// write.
        /// </summary>
        private void SaveImage(FileStream fs, s11SingleImageResource ir)
        {
            ir.StartAddress = (uint)fs.Position;
            ir.IsChange = true;
            ir.SaveWithHeader(fs);
        }

        /// <summary>
        /// Called by the constructor, the FilePath setter, AddFace, InsertFace and ReplaceFace, so
        /// every face's resources carry its file's path.
        /// </summary>
        public void SetFilePath(string filepath)
        {
            _largeImage.FilePath = filepath;
            _smallLImage.FilePath = filepath;
            _smallRImage.FilePath = filepath;
        }
        #endregion
    }
}
