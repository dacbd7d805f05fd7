/*
 * Keeps a fixed-size array of item records together with a table of numbered folders that items
 * join through their Directory property. Items are put into slots through the indexer. Save writes
 * them back to back in array order, and the folder operations and person renumbering walk the same
 * array, so every slot must hold an item before these run. ReadName separately loads a table of
 * names from a text file next to the program.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace s11Editor.PersonEditor
{
    /// <summary>
    /// アイテムファイル
    /// </summary>
    public class s11ItemFile
    {
        private string _filepath;
        /// <summary>
        /// Slots are null until they are filled through the indexer.
        /// </summary>
        private s11Item[] _item;
        /// <summary>
        /// Only callers set this flag; nothing in this class raises it, and the items' own flags
        /// are not combined here.
        /// </summary>
        private bool _changed;
        /// <summary>
        /// Keys are folder numbers 1 to 99 stored as boxed ints; values are their display names.
        /// </summary>
        private Hashtable _itemDir;

        /// <summary>
        /// s11ItemFileクラスのコンストラクタ
        /// </summary>
        /// <param name="n">アイテムの数</param>
        /// <param name="filepath">アイテムファイルパス</param>
        public s11ItemFile(int n, string filepath)
        {
            _filepath = filepath;
            _item = new s11Item[n];
            _itemDir = new Hashtable();
        }

        /// <summary>
        /// アイテム
        /// </summary>
        public s11Item this[int index]
        {
            get { return _item[index]; }
            set { _item[index] = value; }
        }

        /// <summary>
        /// アイテムファイルパス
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
        /// アイテムのリスト
        /// </summary>
        public s11Item[] ItemList
        {
            // Returns the internal array itself, so changes made through it reach this file.
            get { return _item; }
        }

        /// <summary>
        /// アイテムのディレクトリ
        /// </summary>
        public Hashtable ItemDirectory
        {
            get { return _itemDir; }
        }

        /// <summary>
        /// アイテムの数
        /// </summary>
        public int Length
        {
            get { return _item.Length; }
        }

        /// <summary>
        /// 人物IDの入れ替え（表示位置入れ替え、人物削除時用）
        /// </summary>
        /// <param name="newID">変換テーブル</param>
        public void ReplacePersonID(int[] newID)
        {
            for (int i = 0; i < _item.Length; i++)
            {
                // Empty slots are skipped.
                if (_item[i].Valid)
                {
                    _item[i].ReplacePersonID(newID);
                }
            }
        }

        /// <summary>
        /// アイテムディレクトリに入っているアイテムの出力
        /// </summary>
        public s11Item[] GetItemInDirectory(int dir)
        {
            // A folder number of 0 or less returns the internal array itself, empty items
            // included, rather than a filtered copy.
            if (dir > 0)
            {
                ArrayList items = new ArrayList(_item.Length);
                for (int i = 0; i < _item.Length; i++)
                {
                    if (_item[i].Valid && _item[i].Directory == dir)
                    {
                        items.Add(_item[i]);
                    }
                }
                s11Item[] result = new s11Item[items.Count];
                items.CopyTo(result);
                return result;
            }
            else
            {
                return _item;
            }
        }

        /// <summary>
        /// ファイルに保存
        /// </summary>
        /// <param name="fs">出力先</param>
        public void Save(FileStream fs)
        {
            // Each item writes 322 bytes from the current position, so the caller must position
            // the stream at the first record.
            for (int i = 0; i < _item.Length; i++)
            {
                _item[i].Save(fs);
            }
        }

        /// <summary>
        /// アイテムディレクトリ追加
        /// </summary>
        public int AddItemDirectory()
        {
            return AddDirectory(_itemDir);
        }

        /// <summary>
        /// Adds the lowest free folder number below 100 to the table, named "New n"; -1 when all are taken.
        /// The person file numbers its folders the same way.
        /// </summary>
        internal static int AddDirectory(Hashtable dir)
        {
            // Scans 1 to 99 and takes the first missing key: with folders 1, 2 and 4 present, it
            // adds 3 as "New 3".
            for (int i = 1; i < 100; i++)
            {
                if (!dir.ContainsKey(i))
                {
                    dir.Add(i, "New " + i.ToString());
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// アイテムディレクトリ削除
        /// </summary>
        /// <param name="n">アイテムディレクトリ番号</param>
        public bool DeleteItemDirectory(int n)
        {
            if (_itemDir.ContainsKey(n))
            {
                // Items of the removed folder are set back to 0 first, which raises each moved
                // item's Changed flag through the Directory setter.
                for (int i = 0; i < _item.Length; i++)
                {
                    if (_item[i].Directory == n)
                    {
                        _item[i].Directory = 0;
                    }
                }
                _itemDir.Remove(n);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// アイテム名称ファイルの読み込み
        /// </summary>
        public static string[] ReadName()
        {
            string filepath = Path.GetDirectoryName(Application.ExecutablePath) + @"\item.txt";
            FileInfo fi = new FileInfo(filepath);
            if (fi.Exists)
            {
                using (StreamReader sr = new StreamReader(filepath, Encoding.GetEncoding("utf-8")))
                {
                    // Holds names 0 to 34; numbers with no line in the file stay null.
                    string[] name = new string[35];
                    try
                    {
                        while (sr.Peek() > -1)
                        {
                            string text = sr.ReadLine().Trim();
                            // Only lines of the form number=name are used. For example, "3 =
                            // Sword" sets entry 3 to "Sword". Lines with more than one '=', a
                            // non-numeric key, or a number outside 0 to 34 are skipped.
                            string[] wt = text.Split('=');
                            int n = 0;
                            if (wt.Length == 2 && int.TryParse(wt[0].Trim(), out n) && 0 <= n && n < name.Length)
                            {
                                name[n] = wt[1].Trim();
                            }
                        }
                        return name;
                    }
                    catch (Exception ex)
                    {
                        // On an error, the message is shown and an empty array is returned, the
                        // same result as a missing file.
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sr.Close();
                    }
                }
            }
            return new string[0];
        }
    }
}
