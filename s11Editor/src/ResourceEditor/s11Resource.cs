/*
 * Base class for resources stored inside a data file. It keeps the start offset, length, type and
 * a change flag, plus the file path and resource number, which are not written out. Subclasses
 * override Save and SaveWithHeader to write their own content; the base versions do nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace s11Editor.ResourceEditor
{
    /// <summary>
    /// リソース
    /// </summary>
    public class s11Resource
    {
        protected uint _start;
        protected uint _length;
        protected ResourceType _type;
        /// <summary>
        /// Raised by the StartAddress and Length setters when the value differs; IsChange reads and
        /// sets it directly.
        /// </summary>
        protected bool _change;

        // not save
        protected string _filepath = "";
        protected int _rid = -1;

        /// <summary>
        /// The change flag starts false.
        /// </summary>
        public s11Resource(string filepath, int rid, ResourceType type, uint start, uint length)
        {
            _filepath = filepath;
            _rid = rid;
            _start = start;
            _length = length;
            _type = type;
        }

        /// <summary>
        /// リソースファイル（data/chipXXX.dat）のパス
        /// </summary>
        public string FilePath
        {
            get { return _filepath; }
            set { _filepath = value; }
        }

        /// <summary>
        /// リソース番号
        /// </summary>
        public int ResourceID
        {
            get { return _rid; }
        }

        /// <summary>
        /// リソースの種類
        /// </summary>
        public ResourceType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// リソースの開始位置
        /// </summary>
        public uint StartAddress
        {
            get { return _start; }
            // Only the position and length setters raise the change flag; the Type and FilePath
            // setters do not.
            set
            {
                if (_start != value)
                {
                    _start = value;
                    _change = true;
                }
            }
        }

        /// <summary>
        /// リソースの長さ（ヘッダを含む）
        /// </summary>
        public uint Length
        {
            get { return _length; }
            set
            {
                if (_length != value)
                {
                    _length = value;
                    _change = true;
                }
            }
        }

        /// <summary>
        /// 内容の変更
        /// </summary>
        public bool IsChange
        {
            get { return _change; }
            set { _change = value; }
        }

        /// <summary>
        /// Writes nothing, so a resource class that does not override this leaves the file
        /// unchanged.
        /// </summary>
        public virtual void Save(FileStream fs)
        {
        }

        public virtual void SaveWithHeader(FileStream fs)
        {
        }
    }
}
