/*
 * Holds one item record with a fixed 322-byte layout: a 13-byte name field, a 37-byte reading
 * field, seven bytes of numeric fields and a 265-byte description. The text fields are in code
 * page 932 (Shift_JIS) and end with a zero byte. The FileStream constructor reads one record from
 * the current position and Save writes the same layout back, so records can be read or written one
 * after another without seeking. Setters cut text to its field width, accept only the listed
 * ranges for the byte fields, and raise the Changed flag only when the stored value actually
 * differs.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;

namespace s11Editor.PersonEditor
{
    /// <summary>
    /// アイテム情報
    /// </summary>
    [Serializable]
    public class s11Item
    {
        private string _name;
        private string _kana;
        /// <summary>
        /// Byte fields hold raw file values; the Type, Location and Status getters replace
        /// out-of-range values when they are read.
        /// </summary>
        private byte _type;
        private byte _value;
        private byte _image;
        /// <summary>
        /// Two bytes in the record, converted through BitConverter in the machine's byte order.
        /// ReplacePersonID treats values from 850 upward as positions in its table.
        /// </summary>
        private ushort _person;
        private byte _location;
        private byte _status;
        private string _description;
        /// <summary>
        /// Folder number the item file uses to group items; DeleteItemDirectory sets it to 0 when
        /// its folder is removed. The stream constructor always starts it at 0.
        /// </summary>
        private int _dir; // not save
        /// <summary>
        /// Set by the setters, Initialize and CopyTo. It is lowered only by the empty constructor
        /// and stays at its default false after the stream constructor.
        /// </summary>
        private bool _changed;

        /// <summary>
        /// s11Itemクラスのコンストラクタ（空データ用）
        /// </summary>
        public s11Item()
        {
            Initialize();
            // Initialize raises _changed, so it is lowered again here: a freshly made empty item
            // counts as unchanged.
            _changed = false;
        }

        /// <summary>
        /// s11Itemクラスのコンストラクタ
        /// </summary>
        /// <param name="fs">アイテムデータ</param>
        public s11Item(FileStream fs)
        {
            // Each field is consumed at its full width even when the text ends early, so the
            // stream lands on the next field: 13 bytes for the name, then 37 for the reading.
            _name = Encoding.GetEncoding(932).GetString(GetString(fs, 13));
            _kana = Encoding.GetEncoding(932).GetString(GetString(fs, 37));
            // The next seven bytes are type, value, image, two bytes of person, location and
            // status, in that order.
            byte[] data = new byte[7];
            fs.Read(data, 0, data.Length);
            _type = data[0];
            _value = data[1];
            _image = data[2];
            _person = BitConverter.ToUInt16(data, 3);
            _location = data[5];
            _status = data[6];
            // The 265-byte description ends the 322-byte record; _changed keeps its default false.
            _description = Encoding.GetEncoding(932).GetString(GetString(fs, 265));
            _dir = 0;
        }

        /// <summary>
        /// データの初期化
        /// </summary>
        public void Initialize()
        {
            // Produces the empty-slot state. The empty name makes Valid false, so ReplacePersonID
            // and folder listings in the item file skip the item.
            _name = "";
            _kana = "";
            // 255 and 65535 fill the byte and person fields; 255 is also the value the Type and
            // Location setters accept outside their ranges.
            _type = 255;
            _value = 0;
            _image = 255;
            _person = 65535;
            _location = 255;
            _status = 255;
            _description = "";
            _dir = 0;
            // Marks the item as changed because every field may have been overwritten.
            _changed = true;
        }

        /// <summary>
        /// Reads a fixed-width, zero-terminated field of max bytes and returns only the bytes
        /// before the first zero. On a zero at position i it skips the remaining max - i - 1 bytes,
        /// so exactly max bytes are consumed. For example, max 13 with a zero at i = 5 returns 5
        /// bytes and skips 7. With no zero in the field, all max bytes are returned.
        /// </summary>
        private byte[] GetString(FileStream fs, int max)
        {
            byte[] result = new byte[max];
            for (int i = 0; i < max; i++)
            {
                int n = fs.ReadByte();
                if (n == 0)
                {
                    fs.Position += max - i - 1;
                    Array.Resize<byte>(ref result, i);
                    break;
                }
                else
                {
                    result[i] = (byte)n;
                }
            }
            return result;
        }

        /// <summary>
        /// 内容のコピー
        /// </summary>
        /// <param name="item">コピー先</param>
        public void CopyTo(s11Item item)
        {
            // Copies every public property that has both a getter and a setter: Directory, Name,
            // Kana, Description, Type, Value, ImageNumber, Person, Location and Status. Changed
            // and Valid are read-only and are skipped. Values pass through the target's setters,
            // so their range checks apply and the target's flag rises only for values that differ.
            Type t = typeof(s11Item);
            PropertyInfo[] fields = t.GetProperties();
            foreach (PropertyInfo p in fields)
            {
                if (p.CanRead && p.CanWrite)
                {
                    object value = p.GetValue(this, null);
                    p.SetValue(item, value, null);
                }
            }
            // This raises the flag of the source instance, not of the target.
            _changed = true;
        }

        /// <summary>
        /// 内容の変更
        /// </summary>
        public bool Changed
        {
            get { return _changed; }
        }

        /// <summary>
        /// データの有効性（アイテム名称から判断）
        /// </summary>
        public bool Valid
        {
            // An item with an empty name counts as an empty slot.
            get { return (_name != ""); }
        }

        /// <summary>
        /// アイテムディレクトリ
        /// </summary>
        public int Directory
        {
            get { return _dir; }
            set
            {
                if (_dir != value)
                {
                    _dir = value;
                    _changed = true;
                }
            }
        }

        /// <summary>
        /// アイテム名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // The text is encoded and cut to 12 bytes, the width Save writes before the
                // terminator position, then decoded back, so the stored string is exactly what
                // will be saved. For example, text that encodes to 15 bytes keeps only its first
                // 12.
                byte[] data = Encoding.GetEncoding(932).GetBytes(value);
                if (data.Length > 12)
                {
                    Array.Resize<byte>(ref data, 12);
                }
                string result = Encoding.GetEncoding(932).GetString(data);
                if (_name != result)
                {
                    _name = result;
                    _changed = true;
                }
            }
        }

        /// <summary>
        /// アイテムフリガナ
        /// </summary>
        public string Kana
        {
            get { return _kana; }
            set
            {
                // Same round trip as Name, with a 36-byte limit.
                byte[] data = Encoding.GetEncoding(932).GetBytes(value);
                if (data.Length > 36)
                {
                    Array.Resize<byte>(ref data, 36);
                }
                string result = Encoding.GetEncoding(932).GetString(data);
                if (_kana != result)
                {
                    _kana = result;
                    _changed = true;
                }
            }
        }

        /// <summary>
        /// アイテム説明
        /// </summary>
        public string Description
        {
            get { return _description; }
            set
            {
                // Same round trip as Name, with a 264-byte limit.
                byte[] data = Encoding.GetEncoding(932).GetBytes(value);
                if (data.Length > 264)
                {
                    Array.Resize<byte>(ref data, 264);
                }
                string result = Encoding.GetEncoding(932).GetString(data);
                if (_description != result)
                {
                    _description = result;
                    _changed = true;
                }

            }
        }

        /// <summary>
        /// アイテム形態
        /// </summary>
        public ushort Type
        {
            get
            {
                // Values 8 to 254 read from a file are rewritten to 255 here without raising the
                // Changed flag.
                if (0 <= _type && _type <= 7)
                { // 0〜7
                    return Convert.ToUInt16(_type);
                }
                else
                {
                    _type = 255; // 255
                    return 255;
                }
            }
            set
            {
                // Convert.ToByte throws OverflowException for values above 255 before the range
                // check runs; values 8 to 254 are silently ignored.
                byte v = Convert.ToByte(value);
                if ((0 <= value && value <= 7) || value == 255)
                {
                    if (_type != v)
                    {
                        _type = v;
                        _changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// アイテムの値段
        /// </summary>
        public ushort Value
        {
            get { return _value; }
            set
            {
                // The cast alone would wrap values above 255, so the range check is what rejects
                // them: setting 300 leaves the stored value as it was.
                byte v = (byte)value;
                if (0 <= value && value <= 255 && _value != v)
                {
                    _value = v;
                    _changed = true;
                }
            }
        }

        /// <summary>
        /// アイテム画像番号
        /// </summary>
        public ushort ImageNumber
        {
            get { return _image; }
            set
            {
                // Same check as Value: values above 255 are ignored rather than wrapped.
                byte v = (byte)value;
                if (0 <= value && value <= 255 && _image != v)
                {
                    _image = v;
                    _changed = true;
                }
            }
        }

        /// <summary>
        /// アイテム所持人物
        /// </summary>
        public ushort Person
        {
            get { return _person; }
            set
            {
                // Every ushort passes the range test, so only the equality check decides whether
                // the value is stored.
                if (0 <= value && value <= 65535 && _person != value)
                {
                    _person = value;
                    _changed = true;
                }
            }
        }

        /// <summary>
        /// アイテム現在場所
        /// </summary>
        public ushort Location
        {
            get
            {
                // Stored values 42 to 254 are rewritten to 255 here without raising the Changed
                // flag.
                if (0 <= _location && _location <= 41)
                { // 0〜41
                    return Convert.ToUInt16(_location);
                }
                else
                {
                    _location = 255; // 255
                    return 255;
                }
            }
            set
            {
                byte v = Convert.ToByte(value);
                // Accepts 0 to 41 and 255. Other values below 256 are ignored; values above 255
                // make Convert.ToByte throw.
                if ((0 <= value && value <= 41) || value == 255)
                {
                    if (_location != v)
                    {
                        _location = v;
                        _changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// アイテム所持状態
        /// </summary>
        public ushort Status
        {
            get
            {
                // Unlike Type and Location, the fallback is 2 rather than 255, so a fresh item
                // from Initialize reads as 2.
                if (0 <= _status && _status <= 2)
                { // 0〜2
                    return Convert.ToUInt16(_status);
                }
                else
                {
                    _status = 2; // 2
                    return 2;
                }
            }
            set
            {
                byte v = Convert.ToByte(value);
                // Only 0 to 2 are accepted; 255 is rejected even though Initialize stores it.
                if (0 <= value && value <= 2 && _status != v)
                {
                    _status = v;
                    _changed = true;
                }
            }
        }

        /// <summary>
        /// 人物ID入れ替えの反映（変更対象：アイテムの所有者）
        /// </summary>
        /// <param name="newID">変換テーブル</param>
        public void ReplacePersonID(int[] newID)
        {
            // newID[i] is the new position of the person at old position i, with both offset by
            // 850 in the stored value. With newID = {2, 0, 1}, an owner of 850 becomes 852. The
            // break stops after one match so a remapped value is not mapped again. Owners below
            // 850, or at 850 + newID.Length and above, keep their value.
            for (int i = 0; i < newID.Length; i++)
            {
                if (_person == 850 + i)
                {
                    _person = (ushort)(850 + newID[i]);
                    break;
                }
            }
        }

        /// <summary>
        /// アイテムデータの保存
        /// </summary>
        /// <param name="fs">出力先ストリーム</param>
        public void Save(FileStream fs)
        {
            // A null stream writes nothing.
            if (fs != null)
            {
                // _name
                byte[] result = Encoding.GetEncoding(932).GetBytes(_name);
                // Resize pads shorter text with zeros up to the field width.
                Array.Resize<byte>(ref result, 12);
                fs.Write(result, 0, result.Length);
                // The terminator byte is skipped, not written, so the byte already at that
                // position stays unchanged; with the skip, the name field spans 13 bytes, as in
                // the reading constructor.
                fs.Position += 1;
                // _kana
                result = Encoding.GetEncoding(932).GetBytes(_kana);
                Array.Resize<byte>(ref result, 36);
                fs.Write(result, 0, result.Length);
                fs.Position += 1;
                fs.WriteByte(_type);
                fs.WriteByte(_value);
                fs.WriteByte(_image);
                // _person
                result = BitConverter.GetBytes(_person);
                fs.Write(result, 0, result.Length);
                fs.WriteByte(_location);
                fs.WriteByte(_status);
                // _description
                result = Encoding.GetEncoding(932).GetBytes(_description);
                Array.Resize<byte>(ref result, 264);
                fs.Write(result, 0, result.Length);
                // After this skip, the stream sits at the start of the next 322-byte record.
                fs.Position += 1;
            }
        }
    }
}
