/*
 * Loads a message file, unpacks it and splits it into s11Msg objects. DecodeMsgFile checks for an
 * LS11 header, reads a 256-byte dictionary and the unpacked size, then expands the rest with
 * GetCode. GetCode reads variable-length numbers from a 32-bit bit window: values below 0x100 are
 * dictionary bytes and larger ones start back-references. ReadMsg then reads a count and an offset
 * table from the unpacked bytes and builds one s11Msg per entry. The indexer and Length read the
 * array that ReadMsg fills, so they need a successful DecodeMsgFile first.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace s11Editor.MsgEditor
{
    /// <summary>
    /// s11Msgファイルクラス
    /// </summary>
    public class s11MsgFile
    {
        string _filepath;
        s11Msg[] _msg;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="filepath"></param>
        public s11MsgFile(string filepath)
        {
            this._filepath = filepath;
        }

        /// <summary>
        /// インデクサ
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public s11Msg this[int index] { get { return _msg[index]; } set { _msg[index] = value; } }

        /// <summary>
        /// プロパティ　Length
        /// </summary>
        public int Length { get { return _msg.Length; } }

        /// <summary>
        /// MSGファイルをデコード
        /// </summary>
        public void DecodeMsgFile()
        {
            // An empty path, a missing file, a header other than LS11 or an exception all leave
            // _msg as it was.
            if (this._filepath == "")
            {
                return;
            }

            FileInfo fi = new FileInfo(this._filepath);
            if (fi.Exists == false)
            {
                return;
            }

            using(FileStream fs = new FileStream(this._filepath, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    byte[] data = new byte[4];
                    
                    // ヘッダ取得
                    fs.Read(data, 0, data.Length);
                    
                    string header = Encoding.GetEncoding(932).GetString(data);
                    if (header == "LS11")
                    {
                        //読み飛ばし
                        fs.Position = fs.Position + 0x0C;

                        // 辞書データ取得
                        byte[] dict = new byte[0x100];                        
                        for (int i = 0; i < 0x100; i++)
                        {
                            dict[i] = (byte)fs.ReadByte();
                        }

                        fs.Read(data, 0, data.Length);

                        fs.Read(data, 0, data.Length);
                        // The unpacked size is read big-endian, so bytes 00 00 12 34 give 0x1234,
                        // and the output buffer is sized from it.
                        uint n1 = data[0] * (uint)0x1000000 + data[1] * (uint)0x10000 + data[2] * (uint)0x100 + data[3];

                        fs.Read(data, 0, data.Length);

                        fs.Position = fs.Position + 0x04;

                        byte[] newData = new byte[n1];
                        uint dataPos = 0;
                        int pos = 0;
                        // Fills the four-byte bit window that GetCode reads from, starting at bit
                        // offset 0.
                        fs.Read(data, 0, data.Length);   // 次のデータを読み込み

                        // Runs while file bytes remain or fewer than 30 bits of the window are
                        // used. Reaching the unpacked size also ends it.
                        while (fs.Position < fs.Length || pos < 30)
                        {
                            int code = GetCode(fs, ref data, ref pos);

                            if (code < 0x100)
                            {
                                // delta 1 uncompress
                                newData[dataPos] = dict[code];
                                dataPos++;
                            }
                            else
                            {
                                // delta 3-未圧縮データを解凍用

                                int sft = code - 0x100;
                                // code minus 0x100 is how far back to copy from, and the next code
                                // plus three is how many bytes to copy.
                                int plen = GetCode(fs, ref data, ref pos) + 3;

                                // When the length exceeds the distance, the source overlaps the
                                // bytes being written, so the copy is done in chunks of sft bytes.
                                // For example, sft 2 and plen 5 copy 2, 2 and then 1 byte,
                                // repeating the last two bytes.
                                if (plen > sft)
                                {
                                    // 繰り返しの簡便な処理
                                    int remainder = 0;
                                    int quotient = Math.DivRem(plen, sft, out remainder);

                                    for (int i = 0; i < quotient; i++)
                                    {
                                        // xから移動先のposまでsftバイトを、posからsftバイト上書きコピー
                                        Array.Copy(newData, dataPos - sft, newData, dataPos, sft);
                                        dataPos = dataPos + (uint)sft;
                                    }

                                    Array.Copy(newData, dataPos - sft, newData, dataPos, remainder);
                                    dataPos = dataPos + (uint)remainder;
                                }
                                else
                                {
                                    // 通常の展開
                                    Array.Copy(newData, dataPos - sft, newData, dataPos, plen);
                                    dataPos = dataPos + (uint)plen;
                                }
                            }

                            // Decoding ends once exactly n1 bytes have been produced.
                            if (newData.Length == dataPos)
                            {
                                // 解凍終了
                                break;
                            }
                        }
                        fs.Close();

                        ReadMsg(newData);
                    }
                }
                catch(Exception ex)
                {
                    // Errors are shown to the user and not rethrown.
                    MessageBox.Show(ex.Message, "Error",
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }
        

        /// <summary>
        /// 圧縮済データからデータを取り出す。
        /// </summary>
        /// <param name="fs"></param>
        /// <param name="data"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        int GetCode(FileStream fs, ref byte[] data, ref int pos)
        {
            // pos counts the used bits from the top of the window. Once at least 24, 16 or 8 are
            // used, that many whole bytes are shifted out and refilled from the file, but only if
            // it still has that many bytes left.
            if (pos >= 24 && fs.Length - fs.Position >= 3)
            {
                // dataの最後の1バイトだけ残す
                data[0] = data[3];

                // 次のデータを読み込み
                fs.Read(data, 1, data.Length - 1);

                // 24bit目以降を使用するので、posを減らす
                pos = pos - 24;
            }
            else if (pos >= 16 && fs.Length - fs.Position >= 2)
            {
                data[0] = data[2];
                data[1] = data[3];

                fs.Read(data, 2, data.Length - 2);

                // 16bit目以降を使用するので、posを減らす
                pos = pos - 16;
            }
            else if (pos >= 8 && fs.Length - fs.Position >= 1)
            {
                data[0] = data[1];
                data[1] = data[2];
                data[2] = data[3];
                fs.Read(data, 3, data.Length - 3);

                // 8bit目以降を使用するので、posを減らす
                pos = pos - 8;
            }

            uint n = data[0] * (uint)0x1000000 + data[1] * (uint)0x10000 + data[2] * (uint)0x100 + data[3];

            int bitCnt = 0;

            // 連続している1ビットをカウント
            while ((n << pos + bitCnt & 0x80000000u) == 0x80000000u)
            {
                bitCnt++;
            }

            bitCnt++;

            // The value is the prefix bits themselves plus the next bitCnt bits. Bits 10 11 give
            // bitCnt 2, figure 2 and temp 3, so 5, and pos moves by 4. Bits 0 1 give 0 + 1 = 1.
            int figure = (int)(n >> 32 - pos - bitCnt) & (int)(uint)Math.Pow(2, bitCnt) - 1;

            int temp = (int)(n >> 32 - pos - (bitCnt * 2)) & (int)(uint)Math.Pow(2, bitCnt) - 1;

            pos = pos + bitCnt * 2;

            figure = figure + temp;

            return figure;
        }

        /// <summary>
        /// コマンドリストの作成
        /// </summary>
        /// <param name="data"></param>
        void ReadMsg(byte[] data)
        {
            // The first two bytes hold the message count, followed by one four-byte start offset
            // per message, all read in BitConverter byte order.
            int msgCnt = BitConverter.ToInt16(data, 0);
            _msg = new s11Msg[msgCnt];

            int n = 2;
            uint startAdr;
            uint endAdr;

            for (int i = 0; i < msgCnt; i++)
            {
                // スタートアドレス
                startAdr = BitConverter.ToUInt32(data, n);
                n = n + 4;
                // エンドアドレス
                endAdr = BitConverter.ToUInt32(data, n);

                uint length = endAdr - startAdr;
                if (i == msgCnt - 1)
                {
                    // The last message runs to the end of the unpacked data.
                    length = (uint)data.Length - startAdr;
                }

                if (length > 0)
                {
                    byte[] msg = new byte[length];
                    Array.Copy(data, (long)startAdr, msg, 0, length);
                    _msg[i] = new s11Msg(_filepath, i, startAdr + 288, length, msg);
                }
                else
                {
                    // A zero length gives a message with no bytes and so empty display text.
                    _msg[i] = new s11Msg(_filepath, i, startAdr + 288, 0, new byte[0]);
                }
            }
        }

    }
}
