/*
 * Describes one byte command in message data and turns it into display text. SearchTag checks
 * whether the tag bytes sit at the given offset. If they do, it copies the fixed number of
 * parameter bytes after them, decodes those with code page 932 and wraps them in the two markers.
 */
using System;
using System.Text;

namespace s11Editor.MsgEditor
{
    /// <summary>
    /// MSGデータのコマンドクラス
    /// </summary>
    public class MsgTag
    {
        private byte[] _tag;
        private string _rtag0;
        private string _rtag1;
        private int _number;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tag">タグの数値</param>
        /// <param name="rtag0">可変値の前に置く文字列</param>
        /// <param name="rtag1">可変値の後に置く文字列</param>
        /// <param name="number">可変値の数</param>
        public MsgTag(byte[] tag, string rtag0, string rtag1, int number)
        {
            this._tag = tag;
            this._rtag0 = rtag0;
            this._rtag1 = rtag1;
            this._number = number;
        }

        /// <summary>
        /// コマンド文字列作成
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public string SearchTag(byte[] msg, ref int n)
        {
            // The tag and all its parameter bytes must fit before the end of msg; otherwise
            // nothing is consumed and n is left as it was.
            if (msg.Length - n >= _tag.Length + _number)
            {
                for (int i = 0; i < _tag.Length; i++)
                {
                    if (msg[n + i] != _tag[i])
                    {
                        return string.Empty;
                    }
                }

                byte[] _tagP = new byte[_number];

                Array.Copy(msg, n + _tag.Length, _tagP, 0, _number);

                // n moves past the tag and its parameters only on a match. A match with no
                // parameters and two empty markers also returns an empty string, so callers must
                // compare n to tell it from a miss.
                n = n + (_tag.Length + _number);

                return _rtag0 + Encoding.GetEncoding(932).GetString(_tagP) + _rtag1;
            }

            return string.Empty;
        }
    }
}
