/*
 * Loads a person file into memory and writes it back in place. The constructor reads the two
 * counts from the header, then reads every person record and every item record in order from one
 * stream, reporting progress over both counts together. Person folders live in a Hashtable here,
 * while items and their folders are kept by s11ItemFile, to which the item members delegate. Save
 * seeks to each record by its fixed size and overwrites it in the existing file, so the file must
 * already hold the full layout; SaveAs copies the current file first for that reason. Changed is
 * set by callers and cleared only by Save.
 */
using System;
using System.Collections;
using System.IO;
using s11Editor.Common;

namespace s11Editor.PersonEditor
{
    /// <summary>
    /// 人物ファイル
    /// Layout: int32 person count, int32 item count (little-endian), then the person records
    /// (757 bytes each, as s11Person reads and writes them), then the item records (322 bytes
    /// each, as s11Item reads and writes them). Person n is referred to as ID 850 + n.
    /// </summary>
    public class s11PersonFile
    {
        /// <summary>
        /// Bytes taken by the two counts; the first person record starts at this offset.
        /// </summary>
        private const int HeaderSize = 8;
        /// <summary>
        /// Save seeks each record with this size instead of trusting the stream position after a
        /// write, so it must equal the bytes s11Person reads and writes.
        /// </summary>
        private const int PersonSize = 757;

        private string _filepath;
        private s11Person[] _person;
        private s11ItemFile _itemFile;
        /// <summary>
        /// Starts false; callers set it through Changed, and within this class only a completed
        /// Save clears it.
        /// </summary>
        private bool _changed;
        /// <summary>
        /// Folder number (int) to folder name (string). Folder numbers live only in memory;
        /// s11Person.Save does not write them.
        /// </summary>
        private Hashtable _personDir;

        /// <summary>
        /// s11PersonFileクラスのコンストラクタ
        /// </summary>
        /// <param name="filepath">人物ファイルパス</param>
        /// <param name="progress">読み込みの進捗（null可）</param>
        public s11PersonFile(string filepath, ProgressPerform progress)
        {
            _filepath = filepath;
            _personDir = new Hashtable();
            // Opened read-only for the whole load; the records are read back to back, so persons
            // must be read before items to match the layout.
            using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read))
            {
                byte[] header = new byte[HeaderSize];
                fs.Read(header, 0, header.Length);
                int personCount = BitConverter.ToInt32(header, 0);
                int itemCount = BitConverter.ToInt32(header, 4);
                _person = new s11Person[personCount];
                // The item file is sized from the header here and filled slot by slot through its
                // indexer below.
                _itemFile = new s11ItemFile(itemCount, filepath);
                for (int i = 0; i < personCount; i++)
                {
                    // Each s11Person reads its record from the current position of fs, which
                    // leaves the stream at the next record.
                    _person[i] = new s11Person(fs, filepath);
                    if (progress != null)
                    {
                        // Progress runs over persons and items as one total: with 8 persons and 6
                        // items this reports 1 to 8 of 14 here, and the item loop reports 9 to 14.
                        progress(i + 1, personCount + itemCount);
                    }
                }
                for (int i = 0; i < itemCount; i++)
                {
                    _itemFile[i] = new s11Item(fs);
                    if (progress != null)
                    {
                        progress(personCount + i + 1, personCount + itemCount);
                    }
                }
            }
        }

        /// <summary>
        /// 人物ファイルパス
        /// </summary>
        public string FilePath
        {
            get { return _filepath; }
        }

        /// <summary>
        /// 内容の変更
        /// </summary>
        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        /// <summary>
        /// 人物のリスト
        /// </summary>
        public s11Person[] PersonList
        {
            get { return _person; }
        }

        /// <summary>
        /// アイテムファイル
        /// </summary>
        public s11ItemFile ItemFile
        {
            get { return _itemFile; }
        }

        /// <summary>
        /// 最後の有効な人物の番号（なければ-1）
        /// </summary>
        public int LastPersonID
        {
            get
            {
                // Scans from the end and returns the slot index, not the 850 + index ID; with
                // slots 0 to 4 valid and 5 to 7 empty it returns 4, and with none valid it returns
                // -1.
                for (int i = _person.Length - 1; i >= 0; i--)
                {
                    if (_person[i].Valid)
                    {
                        return i;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// 人物のディレクトリ
        /// </summary>
        public Hashtable PersonDirectory
        {
            get { return _personDir; }
        }

        /// <summary>
        /// アイテムのディレクトリ
        /// </summary>
        public Hashtable ItemDirectory
        {
            get { return _itemFile.ItemDirectory; }
        }

        /// <summary>
        /// 有効な人物のコンボボックス用名称（ID = 850 + 番号）
        /// </summary>
        public ComboBoxItem[] GetPersonComboNames()
        {
            ArrayList names = new ArrayList(_person.Length);
            for (int i = 0; i < _person.Length; i++)
            {
                if (_person[i].Valid)
                {
                    // Invalid slots are skipped, so IDs can have gaps and a position in the result
                    // need not equal a slot index.
                    names.Add(new ComboBoxItem(850 + i, _person[i].Name));
                }
            }
            ComboBoxItem[] result = new ComboBoxItem[names.Count];
            names.CopyTo(result);
            return result;
        }

        /// <summary>
        /// 人物ディレクトリに入っている人物の出力
        /// </summary>
        public s11Person[] GetPersonInDirectory(int dir)
        {
            // A positive folder number filters to valid persons in that folder; zero or below
            // returns the internal array itself, invalid slots included, not a copy.
            if (dir > 0)
            {
                ArrayList persons = new ArrayList(_person.Length);
                for (int i = 0; i < _person.Length; i++)
                {
                    if (_person[i].Valid && _person[i].Directory == dir)
                    {
                        persons.Add(_person[i]);
                    }
                }
                s11Person[] result = new s11Person[persons.Count];
                persons.CopyTo(result);
                return result;
            }
            else
            {
                return _person;
            }
        }

        /// <summary>
        /// アイテムディレクトリに入っているアイテムの出力
        /// </summary>
        public s11Item[] GetItemInDirectory(int dir)
        {
            return _itemFile.GetItemInDirectory(dir);
        }

        /// <summary>
        /// 人物ディレクトリ追加
        /// </summary>
        public int AddPersonDirectory()
        {
            // Uses the same folder-adding helper as the items, applied to the person table.
            return s11ItemFile.AddDirectory(_personDir);
        }

        /// <summary>
        /// 人物ディレクトリ削除
        /// </summary>
        /// <param name="n">人物ディレクトリ番号</param>
        public bool DeletePersonDirectory(int n)
        {
            // An unknown folder number changes nothing and returns false.
            if (_personDir.ContainsKey(n))
            {
                for (int i = 0; i < _person.Length; i++)
                {
                    // Every person in the folder, valid or not, is moved to folder 0 before the
                    // folder entry is removed.
                    if (_person[i].Directory == n)
                    {
                        _person[i].Directory = 0;
                    }
                }
                _personDir.Remove(n);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// アイテムディレクトリ追加
        /// </summary>
        public int AddItemDirectory()
        {
            return _itemFile.AddItemDirectory();
        }

        /// <summary>
        /// アイテムディレクトリ削除
        /// </summary>
        /// <param name="n">アイテムディレクトリ番号</param>
        public bool DeleteItemDirectory(int n)
        {
            return _itemFile.DeleteItemDirectory(n);
        }

        /// <summary>
        /// ファイルに保存（開いているファイルを上書き）
        /// </summary>
        public void Save()
        {
            // FileMode.Open needs the file to exist; only the records are rewritten, and the
            // person count in the header stays as loaded because the person array keeps its loaded
            // length.
            using (FileStream fs = new FileStream(_filepath, FileMode.Open, FileAccess.ReadWrite))
            {
                for (int i = 0; i < _person.Length; i++)
                {
                    // The long cast keeps the offset from overflowing int; person 2, for example,
                    // is written at 8 + 2 * 757 = 1522.
                    fs.Position = HeaderSize + (long)i * PersonSize;
                    _person[i].Save(fs, true);
                }
                // Items start right after the last person slot, for 8 persons at 8 + 8 * 757 =
                // 6064.
                fs.Position = HeaderSize + (long)_person.Length * PersonSize;
                _itemFile.Save(fs);
            }
            // Reached only after every write succeeded, so a failed save leaves Changed as it was.
            _changed = false;
        }

        /// <summary>
        /// 名前を付けて保存
        /// </summary>
        /// <param name="filepath">保存先</param>
        public void SaveAs(string filepath)
        {
            // The copy gives the new path a file with the full layout for Save to open and
            // overwrite; an existing target is replaced.
            File.Copy(_filepath, filepath, true);
            // The path is switched before saving, so this save and later ones go to the new file.
            _filepath = filepath;
            Save();
        }
    }
}
