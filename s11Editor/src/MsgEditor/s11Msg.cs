/*
 * Holds one message resource and builds its display text from the raw bytes when it is
 * constructed. CreateViewMessage walks the bytes and first consumes any run of command tags from
 * the shared _tag table through MsgTag.SearchTag. It then classifies the next byte as a special
 * run, a katakana run, single-byte kana, ASCII, a symbol or a two-byte code page 932 character.
 * ReplaceHira and ReplaceKana turn kana bytes into full-width characters from the lookup strings,
 * taking a following voicing mark byte with them. The Message property exposes that text and marks
 * the resource changed when it is edited.
 */
using System.Text;
using s11Editor.ResourceEditor;

namespace s11Editor.MsgEditor
{
    /// <summary>
    /// MSGクラス
    /// </summary>
    public class s11Msg : s11Resource
    {
        byte[] _msg;
        string _vmsg;

        /// <summary>
        /// Each kana string is indexed by the byte minus 0xA6 (166). The voiced and semi-voiced
        /// variants differ only where such a form exists, so one index serves all three: 0xB6 gives
        /// か, が or が.
        /// </summary>
        private static string _hira = "をぁぃぅぇぉゃゅょっーあいうえおかきくけこさしすせそたちつてとなにぬねのはひふへほまみむめもやゆよらりるれろわん゛゜";
        private static string _hirad = "をぁぃぅぇぉゃゅょっーあいうえおがぎぐげござじずぜぞだぢづでどなにぬねのばびぶべぼまみむめもやゆよらりるれろわん゛゜";
        private static string _hirap = "をぁぃぅぇぉゃゅょっーあいうえおがぎぐげござじずぜぞだぢづでどなにぬねのぱぴぷぺぽまみむめもやゆよらりるれろわん゛゜";
        private static string _kana = "ヲァィゥェォャュョッーアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワン゛゜";
        private static string _kanad = "ヲァィゥェォャュョッーアイウエオガギグゲゴザジズゼゾダヂヅデドナニヌネノバビブベボマミムメモヤユヨラリルレロワン゛゜";
        private static string _kanap = "ヲァィゥェォャュョッーアイウエオガギグゲゴザジズゼゾダヂヅデドナニヌネノパピプペポマミムメモヤユヨラリルレロワン゛゜";

        /// <summary>
        /// Tags are tried in array order and the first match wins. Longer tags that share a prefix,
        /// such as 01 43 00 00, must therefore stay ahead of the general 01 43 entry that reads two
        /// parameter bytes.
        /// </summary>
        private static MsgTag[] _tag = new MsgTag[] {
                                           new MsgTag(new byte[]{0x0A},                        "\r\n", "",   0),
                                           new MsgTag(new byte[]{0x05, 0x05, 0x05},            "",   "",   0),
                                           new MsgTag(new byte[]{0x01, 0x43, 0x00, 0x00},      "<ME>",    "",   0), 
                                           new MsgTag(new byte[]{0x01, 0x43, 0x01, 0xD0},      "<LAUGH>", "",   0),
                                           new MsgTag(new byte[]{0x01, 0x43},                  "<T", ">",   2),
                                           new MsgTag(new byte[]{0x02, 0x96, 0x30, 0x78},      "</c>",    "",   0),
                                           new MsgTag(new byte[]{0x02, 0x96, 0x31, 0x78},      "<c1>",    "",   0),
                                           new MsgTag(new byte[]{0x02, 0x96},                  "<c", ">",   3),
                                           new MsgTag(new byte[]{0x02, 0x0A},                  "<A", ">",   1),
                                           new MsgTag(new byte[]{0x02, 0x0B},                  "<B", ">",   1),
                                           new MsgTag(new byte[]{0x1C, 0x5B, 0x1C, 0x49, 0x1B, 0x48}, "<L", ">", 8),
                                           new MsgTag(new byte[]{0x1C, 0x5D},                  "</L>",    "",   0),
                                           new MsgTag(new byte[]{0x1B, 0x48},                  "",    "", 0)
                                   };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="mid"></param>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <param name="msg"></param>
        public s11Msg(string filepath, int mid, uint start, uint length, byte[] msg)
            : base(filepath, mid, ResourceType.MSG, start, length)
        {
            this._msg = msg;
            // The display text is built only here. Later edits go through Message and do not
            // rewrite _msg.
            CreateViewMessage();
        }

        /// <summary>
        /// 表示用メッセージの作成
        /// </summary>
        private void CreateViewMessage()
        {
            StringBuilder sb = new StringBuilder();
            int nPos = 0;

            while (nPos < _msg.Length)
            {
                // Every tag is tried in turn, and after each match the tags are tried again from the
                // first, so all adjacent tags are consumed before the byte-class checks below run.
                for (int j = 0; j < _tag.Length; j++)
                {
                    int before = nPos;
                    string word = _tag[j].SearchTag(_msg, ref nPos);
                    if (word != string.Empty)
                    {
                        sb.Append(word);
                    }
                    // A restart happens only after a tag consumed bytes, and each such tag
                    // advances nPos, so the tag loop always ends.
                    if (nPos != before)
                    {
                        j = -1;
                    }
                }

                // ここまで来てしまったら、特殊コマンドの可能性
                if (nPos + 4 < _msg.Length &&
                    _msg[nPos] == 0x02 && _msg[nPos + 1] == 0x97 && _msg[nPos + 2] == 0x68 &&
                    _msg[nPos + 3] == 0x1B && _msg[nPos + 4] == 0x4B)
                {
                    // 特殊1
                    nPos = nPos + 5;

                    // Each byte up to the next 0x1B is shown on its own.
                    while (nPos < _msg.Length && _msg[nPos] != 0x1B)
                    {
                        sb.Append(Encoding.GetEncoding(932).GetString(new byte[] { _msg[nPos] }));
                        nPos++;
                    }

                    // Skips the ending 0x1B and the six bytes after it. nPos can pass the end of
                    // the data, which ends the outer loop.
                    nPos = nPos + 7;
                }
                else if (nPos + 1 < _msg.Length && _msg[nPos] == 0x1B && _msg[nPos + 1] == 0x6B)
                {
                    // 特殊2
                    nPos = nPos + 2;

                    // The run ends at 0x1B or 0x48, or one byte before the end of the data. The
                    // two bytes after it are then skipped.
                    while (nPos + 1 < _msg.Length && _msg[nPos] != 0x1B && _msg[nPos] != 0x48)
                    {
                        sb.Append(Encoding.GetEncoding(932).GetString(new byte[] { _msg[nPos] }));
                        nPos++;
                    }

                    nPos = nPos + 2;
                }
                else if (nPos + 1 < _msg.Length && _msg[nPos] == 0x1B && _msg[nPos + 1] == 0x4B)
                {
                    // カタカナ
                    nPos =nPos + 2;

                    // Uses the same end rule as the previous branch, but kana bytes are mapped to
                    // full-width katakana.
                    while (nPos + 1 < _msg.Length && _msg[nPos] != 0x1B && _msg[nPos] != 0x48)
                    {
                        // A byte outside the kana table, such as a space, is shown as it is.
                        if (0xA6 <= _msg[nPos] && _msg[nPos] <= 0xDF)
                        {
                            // May consume two bytes when a voicing mark byte follows.
                            nPos = ReplaceKana(nPos, sb);
                        }
                        else
                        {
                            sb.Append(Encoding.GetEncoding(932).GetString(new byte[] { _msg[nPos] }));
                            nPos++;
                        }
                    }

                    nPos = nPos + 2;
                }
                else if ((nPos < _msg.Length) && 0xA6 <= _msg[nPos] && _msg[nPos] <= 0xDD)
                {
                    // ひらがな
                    nPos = ReplaceHira(nPos, sb);
                }
                else if (nPos < _msg.Length && 0x20 <= _msg[nPos] && _msg[nPos] <= 0x7E)
                {
                    // 英数字記号
                    sb.Append(Encoding.GetEncoding(932).GetString(new byte[] { _msg[nPos] }));
                    nPos++;
                }
                else if (nPos < _msg.Length &&  0xA1 <= _msg[nPos]&& _msg[nPos] <= 0xA4)
                {
                    // 記号
                    sb.Append(Encoding.GetEncoding(932).GetString(new byte[] { _msg[nPos] }));
                    nPos++;
                }
                else if (nPos + 1 < _msg.Length)
                {
                    // 漢字
                    sb.Append(Encoding.GetEncoding(932).GetString(new byte[] { _msg[nPos], _msg[nPos + 1] }));
                    // Any byte not claimed by the checks above is taken with the next byte as one
                    // two-byte character.
                    nPos = nPos + 2;
                }
                else
                {
                    // A lone last byte that fits no class is dropped.
                    nPos++;
                }
            }

            _vmsg = sb.ToString();
        }

        int ReplaceHira(int n, StringBuilder sb)
        {
            // A following 0xDE selects the voiced table and 0xDF the semi-voiced one, and the mark
            // byte is consumed with the kana. For example, 0xCA 0xDF gives index 36 in _hirap,
            // which is ぱ.
            if (n + 1 < _msg.Length && _msg[n + 1] == 0xDE)
            {
                // 濁音
                sb.Append(_hirad[_msg[n] - 166]);
                n = n + 2;
            }
            else if (n + 1 < _msg.Length && _msg[n + 1] == 0xDF)
            {
                // 半濁音
                sb.Append(_hirap[_msg[n] - 166]);
                n = n + 2;
            }
            else
            {
                sb.Append(_hira[_msg[n] - 166]);
                n++;
            }

            return n;
        }

        /// <summary>
        /// Uses the same mapping as ReplaceHira but into the katakana strings. The caller accepts
        /// bytes up to 0xDF here, so a lone 0xDE or 0xDF maps to the last two entries, the mark
        /// characters.
        /// </summary>
        int ReplaceKana(int n, StringBuilder sb)
        {
            if (n + 1 < _msg.Length && _msg[n + 1] == 0xDE)
            {
                // 濁音
                sb.Append(_kanad[_msg[n] - 166]);
                n = n + 2;
            }
            else if (n + 1 < _msg.Length && _msg[n + 1] == 0xDF)
            {
                // 半濁音
                sb.Append(_kanap[_msg[n] - 166]);
                n = n + 2;
            }
            else
            {
                sb.Append(_kana[_msg[n] - 166]);
                n++;
            }

            return n;
        }

        /// <summary>
        /// プロパティ　Message
        /// </summary>
        public string Message
        {
            get { return this._vmsg; }
            set 
            {
                // Only a real change sets the inherited _change flag, so assigning the same text
                // leaves the resource unmodified.
                if (this._vmsg != value)
                {
                    _change = true;
                    this._vmsg = value; 
                }            
            }
        }
    }
}
