/*
 * Builds LS11-packed message files in memory with a small encoder of its own. It checks that
 * s11MsgFile decodes them into message strings, tags included, and leaves a file unread when the
 * signature is wrong or the file is missing. Messages lays out the unpacked table of message
 * starts, Ls11 packs it, and Bytes joins ASCII text with raw bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using s11Editor.MsgEditor;
using Xunit;

namespace s11Editor.Tests.Library
{
    public class MsgFileTests
    {
        /// <summary>
        /// Packs data as an "LS11" file: each code is a run of n one-bits, a zero-bit and n + 1 more bits; a code
        /// under 0x100 is a byte through the dictionary, 0x100 + d is a copy from d bytes back whose length - 3 is
        /// the next code. Repeats of 3 bytes or more are copied, overlapping ones included.
        /// </summary>
        private static byte[] Ls11(byte[] data)
        {
            List<bool> bits = new List<bool>();
            // Writes one code. n grows until value is below 2^(n+1) - 2, then n - 1 one-bits, a
            // zero-bit, and value - (2^n - 2) in n bits follow. For 5, n becomes 2, giving 1, 0,
            // then 3 as 1, 1.
            Action<int> code = value =>
            {
                int n = 1;
                while (value >= (1 << (n + 1)) - 2) n++;
                for (int i = 1; i < n; i++) bits.Add(true);
                bits.Add(false);
                for (int i = n - 1; i >= 0; i--) bits.Add(((value - ((1 << n) - 2)) >> i & 1) == 1);
            };
            for (int i = 0; i < data.Length;)
            {
                int best = 0, from = 0;
                // Looks back at most 200 bytes. The match may run past i, so a repeat that
                // overlaps itself is found. For "abababab", at i = 2 the match from j = 0 is 6
                // bytes long and is written as codes 0x102 and 3.
                for (int j = Math.Max(0, i - 200); j < i; j++)
                {
                    int length = 0;
                    while (i + length < data.Length && data[j + length] == data[i + length]) length++;
                    if (length > best) { best = length; from = j; }
                }
                if (best >= 3)
                {
                    code(0x100 + i - from);
                    code(best - 3);
                    i += best;
                }
                else
                {
                    // A literal is written as 255 minus the byte. The dictionary below holds 255 -
                    // i at index i, so looking the code up gives the byte back.
                    code(255 - data[i++]);
                }
            }
            MemoryStream file = new MemoryStream();
            file.Write(Encoding.ASCII.GetBytes("LS11"), 0, 4);
            file.Write(new byte[12], 0, 12);
            // Header: signature, 12 zero bytes, the 256-byte dictionary, a zero word, the unpacked
            // length big-endian, then 8 zero bytes. That is 288 bytes before the packed bits.
            for (int i = 0; i < 256; i++) file.WriteByte((byte)(255 - i));
            file.Write(new byte[4], 0, 4);
            file.Write(new byte[] { (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length }, 0, 4);
            file.Write(new byte[8], 0, 8);
            // Bits fill each byte from the high bit down, and four zero bytes follow the last
            // partial byte.
            byte[] packed = new byte[(bits.Count + 7) / 8 + 4];
            for (int i = 0; i < bits.Count; i++) if (bits[i]) packed[i / 8] |= (byte)(0x80 >> i % 8);
            file.Write(packed, 0, packed.Length);
            return file.ToArray();
        }

        /// <summary>The unpacked message data: a 16-bit count, a 32-bit start per message, the messages.</summary>
        private static byte[] Messages(params byte[][] messages)
        {
            MemoryStream data = new MemoryStream();
            BinaryWriter w = new BinaryWriter(data);
            w.Write((short)messages.Length);
            // The first message starts after the count and the start table: for five messages, 2 +
            // 4 × 5 = 22.
            int start = 2 + 4 * messages.Length;
            foreach (byte[] m in messages) { w.Write(start); start += m.Length; }
            foreach (byte[] m in messages) w.Write(m);
            return data.ToArray();
        }

        private static byte[] Bytes(string ascii, params byte[] more)
        {
            byte[] head = Encoding.ASCII.GetBytes(ascii);
            byte[] all = new byte[head.Length + more.Length];
            head.CopyTo(all, 0);
            more.CopyTo(all, head.Length);
            return all;
        }

        [Fact]
        public void AnLs11FileDecodesIntoItsMessages()
        {
            using (TestFiles files = new TestFiles())
            {
                string path = files.PathOf("msg.s11");
                File.WriteAllBytes(path, Ls11(Messages(
                    Bytes("Go on", 0x0A, 0x0A, (byte)'G', (byte)'o'),
                    Bytes("", 0x8A, 0xBF, 0x8E, 0x9A),
                    Bytes("", 0x01, 0x43, 0x00, 0x00, 0xB1, 0xB6, 0xDE),
                    Bytes("abababab"),
                    Bytes("Go on!"))));
                s11MsgFile file = new s11MsgFile(path);
                file.DecodeMsgFile();

                Assert.Equal(5, file.Length);
                // The last two messages are packed mostly as copies: "abababab" copies itself, and
                // "Go on!" copies the opening of the first message. Their text therefore checks
                // the copy path.
                Assert.Equal(new[] { "Go on\r\n\r\nGo", "漢字", "<ME>あが", "abababab", "Go on!" },
                    new[] { file[0].Message, file[1].Message, file[2].Message, file[3].Message, file[4].Message });
                // StartAddress is 288, the bytes before the packed bits, plus 22, the first
                // message's offset in the unpacked data.
                Assert.Equal(288u + 22, file[0].StartAddress);
            }
        }

        [Fact]
        public void TagsTakeTheirParametersAndTheLongestTagWins()
        {
            using (TestFiles files = new TestFiles())
            {
                string path = files.PathOf("tags.s11");
                File.WriteAllBytes(path, Ls11(Messages(
                    Bytes("", 0x01, 0x43, 0x01, 0xD0, 0x01, 0x43, (byte)'1', (byte)'2', 0x02, 0x96, 0x31, 0x78, (byte)'x', 0x02, 0x96, 0x30, 0x78),
                    Bytes("", 0x1B, 0x4B, 0xB1, 0x20, 0xCA, 0xDF, 0x1B, 0x48))));
                s11MsgFile file = new s11MsgFile(path);
                file.DecodeMsgFile();
                Assert.Equal("<LAUGH><T12><c1>x</c>", file[0].Message);
                Assert.Equal("ア パ", file[1].Message);
            }
        }

        [Fact]
        public void AFileWithoutTheSignatureOrMissingIsLeftUnread()
        {
            using (TestFiles files = new TestFiles())
            {
                string path = files.PathOf("plain.s11");
                File.WriteAllBytes(path, Encoding.ASCII.GetBytes("LZ11 not a message file"));
                s11MsgFile file = new s11MsgFile(path);
                // Neither call throws: the wrong signature and the missing path both return
                // without building the message table.
                file.DecodeMsgFile();
                new s11MsgFile(files.PathOf("missing.s11")).DecodeMsgFile();
                // Length then throws NullReferenceException, which shows no table was built.
                Assert.Throws<NullReferenceException>(() => file.Length);
            }
        }
    }
}
