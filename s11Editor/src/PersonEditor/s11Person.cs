/*
 * Holds one person record from a scenario data file and edits it through range-checked properties.
 * The stream constructor calls ReadPerson, which consumes one fixed 757-byte record: five
 * zero-padded code page 932 name fields, four packed numeric blocks of 42, 12, 28 and 14 bytes, a
 * biography and a short tail, with some bytes skipped. The setters store a value only when their
 * test passes and it differs from the current one, and then raise the shared changed flag; both
 * constructors leave that flag cleared. Save lays the fields out again in the same order at the
 * stream's current position. CopyTo and ReplacePersonID copy a record and renumber the person IDs
 * it refers to.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace s11Editor.PersonEditor
{
    /// <summary>
    /// One editable person record. The private fields keep the raw byte, word and string values in
    /// the file's units, and most public properties widen the byte fields to ushort. Field
    /// initializers create the brother, dear and hate arrays before either constructor body runs,
    /// so both construction paths can index them at once.
    /// </summary>
    [Serializable]
    public class s11Person
    {
        #region s11Person
        /// <summary>
        /// Builds a blank record. Initialize fills every scalar field with its default and raises
        /// changed, and the next step clears it again. A fresh blank object therefore counts as
        /// unedited until some setter stores a different value.
        /// </summary>
        public s11Person()
        {
            Initialize();
            // This line must come after Initialize, because Initialize ends with changed set to
            // true. Reversing the two lines would make every blank record look edited.
            changed = false;
        }

        /// <param name="fs">シナリオデータファイルのストリーム。</param>
        public s11Person(FileStream fs, string filepath)
        {
            // The flag is cleared before reading. ReadPerson assigns the private fields directly
            // and never calls the setters, so a freshly loaded record stays unchanged. Initialize
            // is not called on this path, so dir keeps its default of 0 and no scalar default is
            // applied first; every stored value comes from the stream.
            changed = false;
            ReadPerson(fs);
        }

        /// <summary>
        /// Reads one record starting at the stream's current position. It takes 53 name bytes, then
        /// the 42-, 12-, 28- and 14-byte blocks, 149 bytes in all. It then skips 3 bytes, reads 501
        /// biography bytes, skips 82, reads a 6-byte tail and skips 16, for 757 bytes. The stream
        /// ends at the start of the next record. Multi-byte numbers go through BitConverter, so
        /// they use the machine's byte order.
        /// </summary>
        private void ReadPerson(FileStream fs)
        {
            // Each name field has a fixed width, and GetString always moves the stream past that
            // whole width. Only the bytes before the first zero are decoded with code page 932.
            // The widths are 5 for the last name, first name and nickname, 25 for kana and 13 for
            // nickname kana, which makes 53 bytes.
            lastname = Encoding.GetEncoding(932).GetString(GetString(fs, 5));
            firstname = Encoding.GetEncoding(932).GetString(GetString(fs, 5));
            nickname = Encoding.GetEncoding(932).GetString(GetString(fs, 5));
            kana = Encoding.GetEncoding(932).GetString(GetString(fs, 25));
            nkana = Encoding.GetEncoding(932).GetString(GetString(fs, 13));
            // Offsets inside this block: faceNumber 0–1, sex 2, appear, birth and death years at
            // 3, 5 and 7, causeOfDeath 9, family 10, father 12, mother 14, generation 16, mate 17,
            // brother[0] 19, affinity 21, five friends 22–31 and five hated persons 32–41.
            byte[] byteArray = new byte[42];

            fs.Read(byteArray, 0, byteArray.Length);
            // A ushort and the signed years share this block. The years are read with ToInt16, so
            // a stored value of 0x8000 or above comes back negative, which the year setters would
            // then refuse to store again.
            faceNumber = BitConverter.ToUInt16(byteArray, 0);
            sex = byteArray[2];
            appearY = BitConverter.ToInt16(byteArray, 3);
            birthY = BitConverter.ToInt16(byteArray, 5);
            deathY = BitConverter.ToInt16(byteArray, 7);
            causeOfDeath = byteArray[9];
            family = BitConverter.ToUInt16(byteArray, 10);
            father = BitConverter.ToUInt16(byteArray, 12);
            mother = BitConverter.ToUInt16(byteArray, 14);
            generation = byteArray[16];
            mate = BitConverter.ToUInt16(byteArray, 17);
            brother[0] = BitConverter.ToUInt16(byteArray, 19);
            affinity = byteArray[21];
            // Friend i sits at 22 + 2i. For example, dear[4] is read from bytes 30–31. dear[5] is
            // not in this block; it comes from the tail read near the end of the method.
            for (int i = 0; i < 5; i++)
            {
                dear[i] = BitConverter.ToUInt16(byteArray, 22 + (i * 2));
            }
            // Hated person i sits at 32 + 2i. hate[4] is read from bytes 40–41, the last two bytes
            // of the 42-byte block, so the loop reads the whole block.
            for (int i = 0; i < 5; i++)
            {
                hate[i] = BitConverter.ToUInt16(byteArray, 32 + (i * 2));
            }

            // Offsets in this 12-byte block: troops 0, dept 1–2, location 3–4, pclass 5, rank 6,
            // boss 7–8, loyal 9 and credit 10–11. Reusing the variable means a new buffer sized
            // exactly for each block.
            byteArray = new byte[12];
            fs.Read(byteArray, 0, byteArray.Length);
            troops = byteArray[0];
            dept = BitConverter.ToUInt16(byteArray, 1);
            location = BitConverter.ToUInt16(byteArray, 3);
            pclass = byteArray[5];
            rank = byteArray[6];
            boss = BitConverter.ToUInt16(byteArray, 7);
            loyal = byteArray[9];
            credit = BitConverter.ToUInt16(byteArray, 10);

            // Twenty-eight single-byte fields, one per index. Save writes them in the same order:
            // six aptitudes, five stats, five growth values, origin, skill and ten trait bytes.
            byteArray = new byte[28];
            fs.Read(byteArray, 0, byteArray.Length);
            spear = byteArray[0];
            ji = byteArray[1];
            bow = byteArray[2];
            horse = byteArray[3];
            arm = byteArray[4];
            ship = byteArray[5];
            rection = byteArray[6];
            power = byteArray[7];
            brain = byteArray[8];
            politics = byteArray[9];
            charm = byteArray[10];
            rectionG = byteArray[11];
            powerG = byteArray[12];
            brainG = byteArray[13];
            politicsG = byteArray[14];
            charmG = byteArray[15];
            origin = byteArray[16];
            skill = byteArray[17];
            wordwar = byteArray[18];
            bonds = byteArray[19];
            ambition = byteArray[20];
            employ = byteArray[21];
            character = byteArray[22];
            voice = byteArray[23];
            tone = byteArray[24];
            kan = byteArray[25];
            war = byteArray[26];
            local = byteArray[27];

            // Fourteen bytes follow: motion, then twelve appearance bytes that include d3temp1 and
            // d3temp2, then wskill. The five boolean properties further down read their bits from
            // wskill.
            byteArray = new byte[14];
            fs.Read(byteArray, 0, byteArray.Length);
            motion = byteArray[0];
            d3head = byteArray[1];
            d3face = byteArray[2];
            d3top = byteArray[3];
            d3cloak = byteArray[4];
            d3arm = byteArray[5];
            d3bottom = byteArray[6];
            d3back = byteArray[7];
            d3temp1 = byteArray[8];
            d3left = byteArray[9];
            d3right = byteArray[10];
            d3horse = byteArray[11];
            d3temp2 = byteArray[12];
            wskill = byteArray[13];

            // The three bytes after the first 149 are skipped and kept nowhere. Save on an
            // existing record never writes past byte 149, so these bytes stay as they were in the
            // file.
            fs.Position += 3;
            // 501 bytes are consumed here, but the History setter and Save both limit the text to
            // 500. The 501st byte is the first byte of the 83-byte gap that Save leaves after the
            // biography.
            history = Encoding.GetEncoding(932).GetString(GetString(fs, 501));
            // Skipping 82 bytes after the 501-byte read reaches offset 735. Save reaches the same
            // offset with 500 plus 83, so brother[1] is found where it was written.
            fs.Position += 82;
            byteArray = new byte[6];
            fs.Read(byteArray, 0, byteArray.Length);
            // The tail holds the second and third siblings and the sixth friend, the relationship
            // slots that do not fit into the 42-byte block.
            brother[1] = BitConverter.ToUInt16(byteArray, 0);
            brother[2] = BitConverter.ToUInt16(byteArray, 2);
            dear[5] = BitConverter.ToUInt16(byteArray, 4);

            // Skips the last 16 bytes, so the stream stands exactly 757 bytes after the point
            // where this record began and a caller can read the next record straight away.
            fs.Position += 16;
        }

        /// <summary>
        /// Consumes exactly max bytes and returns the bytes before the first zero. Example with max
        /// 5 and bytes 41 42 00 xx xx: steps 0 and 1 store the two letters, step 2 sees the zero,
        /// seeks ahead 5 - 2 - 1 = 2 bytes and shrinks the array to 2. When no zero appears, all
        /// max bytes come back, so a field that is full carries no terminator.
        /// </summary>
        private byte[] GetString(FileStream fs, int max)
        {
            byte[] temp = new byte[max];
            int b;

            for (int i = 0; i < max; i++)
            {
                b = fs.ReadByte();
                if (b == 0)
                {
                    // The zero byte has already been consumed by ReadByte, which is why one is
                    // subtracted. Without this seek the next field would start in the middle of
                    // this one.
                    fs.Position += (max - i - 1);
                    // When the very first byte is zero, i is 0 and the array becomes empty, so the
                    // decoded field is an empty string, which Valid treats as a missing name.
                    Array.Resize(ref temp, i);
                    break;
                }
                else
                {
                    temp[i] = (byte)b;
                }
            }

            return temp;
        }

        /// <summary>
        /// Sets every scalar field to its blank-record default and raises changed. IDs default to
        /// 0xFFFF or 0xFF, and the stats default to 1 because their getters treat 0 as out of
        /// range. The brother, dear and hate arrays are not reset here, so on an existing object
        /// they keep their values.
        /// </summary>
        public void Initialize()
        {
            dir = 0;
            changed = true;
            lastname = "";
            firstname = "";
            nickname = "";
            kana = "";
            nkana = "";
            // 0xFFFF is also the value the dept, location and boss getters fall back to. face,
            // father, mother and mate have no fallback, so they keep this value until something is
            // set.
            faceNumber = 0xFFFF;
            sex = 0;
            appearY = 0;
            birthY = 0;
            deathY = 0;
            causeOfDeath = 0;
            family = 0;
            father = 0xFFFF;
            mother = 0xFFFF;
            generation = 0;
            mate = 0xFFFF;
            affinity = 0;
            troops = 0xFF;
            dept = 0xFFFF;
            location = 0xFFFF;
            // 8 is the top of the 0–8 range that Class accepts. Save also forces 8 when it writes
            // a new record whose two names are both set.
            pclass = 8;
            // 0xFF is outside the 0–80 range of Rank. The first read of Rank on a blank record
            // therefore stores 80 in place of 0xFF and returns 80.
            rank = 0xFF;
            boss = 0xFFFF;
            loyal = 0;
            credit = 0;
            spear = 0;
            ji = 0;
            bow = 0;
            horse = 0;
            arm = 0;
            ship = 0;
            // These five stats accept 1–255, and their getters turn a 0 into 1. Starting at 1
            // means a blank record reads back exactly what it holds.
            rection = 1;
            power = 1;
            brain = 1;
            politics = 1;
            charm = 1;
            rectionG = 0;
            powerG = 0;
            brainG = 0;
            politicsG = 0;
            charmG = 0;
            // Origin accepts 0–13 or 255, and Skill accepts 0–99 or 255. Both getters also fall
            // back to 255, so this default survives reading unchanged.
            origin = 0xFF;
            skill = 0xFF;
            wordwar = 0;
            bonds = 0;
            ambition = 0;
            employ = 0;
            character = 0;
            voice = 0;
            tone = 0;
            kan = 0;
            war = 0;
            local = 0;
            motion = 0;
            // 74 lies inside the 0–127 range that the appearance getters accept. It is also the
            // fallback of the head, face, top, arm and bottom getters.
            d3head = 74;
            d3face = 74;
            d3top = 74;
            d3cloak = 74;
            d3arm = 74;
            d3bottom = 74;
            d3temp1 = 74;
            d3back = 74;
            // d3left has no property, so this 0xFF is saved as it stands. For right and horse, 255
            // is accepted by the setters and is also what their getters fall back to.
            d3left = 0xFF;
            d3right = 0xFF;
            d3horse = 0xFF;
            d3temp2 = 0xFF;
            wskill = 0;
            history = "";
        }
        #endregion

        /// <summary>
        /// Kept in memory only. ReadPerson and Save never touch dir, but a change made through
        /// Directory still raises changed, and CopyTo carries it to the target.
        /// </summary>
        private int dir;
        public int Directory
        {
            get { return dir; }
            set
            {
                if (dir != value)
                {
                    dir = value;
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Shared dirty flag. Every setter that stores a new value raises it, and so do Initialize
        /// and CopyTo. ReadPerson, ReplacePersonID, Save and the getters' corrections of
        /// out-of-range values never raise it.
        /// </summary>
        private bool changed;
        /// <summary>
        /// A record counts as valid only when both the last and the first name are non-empty. Save
        /// uses this test to decide whether a new record gets pclass forced to 8.
        /// </summary>
        public bool Valid
        {
            get
            {
                return (lastname != "" && firstname != "");
            }
        }
        public bool Changed
        {
            get { return changed; }
        }
        /// <summary>
        /// Display name built from the two name fields. When the last name encodes to exactly 5
        /// bytes, the first name is dropped and one space is appended. This matches Save, which
        /// then writes 0x20 into the first-name slot. A shorter last name, such as two double-byte
        /// characters (4 bytes), gives lastname followed by firstname.
        /// </summary>
        public string Name
        {
            get
            {
                byte[] lastName = Encoding.GetEncoding(932).GetBytes(lastname);
                if (lastName.Length == 5)
                {
                    return lastname + " ";
                }

                return lastname + firstname;
            }
        }

        private string lastname;
        /// <summary>
        /// Encodes the value with code page 932, keeps at most 5 bytes, decodes them back and
        /// stores the result only if it differs. A cut that splits a two-byte character leaves what
        /// the decoder's fallback makes of the lone byte. A null value makes GetBytes throw
        /// ArgumentNullException.
        /// </summary>
        public string LastName
        {
            get { return lastname; }
            set
            {
                byte[] temp = Encoding.GetEncoding(932).GetBytes(value);
                if (temp.Length > 5)
                {
                    Array.Resize(ref temp, 5);
                }

                string newLastname = Encoding.GetEncoding(932).GetString(temp);

                // The round-tripped string is compared, not the input. A too-long input that
                // truncates to the current name therefore leaves changed untouched.
                if (lastname != newLastname)
                {
                    lastname = newLastname;
                    changed = true;
                }
            }
        }

        private string firstname;
        /// <summary>
        /// Same 5-byte limit as LastName. Save writes the first name only when the last name is
        /// shorter than 5 bytes, so a first name set next to a full 5-byte last name is not saved.
        /// </summary>
        public string FirstName
        {
            get { return firstname; }
            set
            {
                byte[] temp = Encoding.GetEncoding(932).GetBytes(value);
                if (temp.Length > 5)
                {
                    Array.Resize(ref temp, 5);
                }

                string newFirstname = Encoding.GetEncoding(932).GetString(temp);

                if (firstname != newFirstname)
                {
                    firstname = newFirstname;
                    changed = true;
                }
            }
        }

        private string nickname;
        public string NickName
        {
            get { return nickname; }
            set
            {
                byte[] temp = Encoding.GetEncoding(932).GetBytes(value);
                // The nickname is limited to 4 bytes, while Save pads it into a 5-byte slot. A
                // nickname set here therefore always leaves the fifth byte zero.
                if (temp.Length > 4)
                {
                    Array.Resize(ref temp, 4);
                }

                string newNickname = Encoding.GetEncoding(932).GetString(temp);

                if (nickname != newNickname)
                {
                    nickname = newNickname;
                    changed = true;
                }
            }
        }

        private string kana;
        public string Kana
        {
            get { return kana; }
            set
            {
                byte[] temp = Encoding.GetEncoding(932).GetBytes(value);
                // Kana is limited to 24 bytes, one less than its 25-byte field, so a value set
                // here is always zero-terminated on Save. A 25-byte kana read from a file is kept
                // until it is replaced.
                if (temp.Length > 24)
                {
                    Array.Resize(ref temp, 24);
                }

                string newKana = Encoding.GetEncoding(932).GetString(temp);

                if (kana != newKana)
                {
                    kana = newKana;
                    changed = true;
                }
            }
        }

        private string nkana;
        public string NickKana
        {
            get { return nkana; }
            set
            {
                byte[] temp = Encoding.GetEncoding(932).GetBytes(value);
                // Nickname kana is limited to 12 bytes in a 13-byte field. As with Kana, the last
                // byte written for a value set here is always zero.
                if (temp.Length > 12)
                {
                    Array.Resize(ref temp, 12);
                }

                string newNkana = Encoding.GetEncoding(932).GetString(temp);

                if (nkana != newNkana)
                {
                    nkana = newNkana;
                    changed = true;
                }
            }
        }

        private ushort faceNumber;
        public ushort FaceNumber
        {
            get { return faceNumber; }
            set
            {
                // A ushort always lies within 0–65535, so only the difference test decides here.
                // The same holds for every ushort-backed setter below that repeats this range
                // check.
                if (value >= 0 && value <= 65535 && faceNumber != value)
                {
                    faceNumber = value;
                    changed = true;
                }
            }
        }

        private byte sex;
        /// <summary>
        /// Accepts only 0 and 1. The getter replaces any other stored byte, for example a 2 read
        /// from a file, with 0 without raising changed. Save then writes the corrected 0.
        /// </summary>
        public ushort Sex
        {
            get
            {
                if (sex == 0 || sex == 1)
                {
                    return Convert.ToUInt16(sex);
                }
                else
                {
                    sex = 0;
                    return 0;
                }
            }
            set
            {
                // A value outside 0–1 is ignored silently, and no exception is thrown, because the
                // conversion to byte happens only after the check.
                if (value == 0 || value == 1)
                {
                    if (sex != value)
                    {
                        sex = Convert.ToByte(value);
                        changed = true;
                    }
                }
            }
        }

        private short appearY;
        public short AppearOfYear
        {
            get { return appearY; }
            set
            {
                // Years must lie in 0–32766. A negative value or 32767 is ignored without error,
                // and the stored year keeps its previous value.
                if (value >= 0 && value < 32767 && appearY != value)
                {
                    appearY = value;
                    changed = true;
                }
            }
        }
        private short birthY;
        public short BirthOfYear
        {
            get { return birthY; }
            set
            {
                if (value >= 0 && value < 32767 && birthY != value)
                {
                    birthY = value;
                    changed = true;
                }
            }
        }
        private short deathY;
        public short DeathOfYear
        {
            get { return deathY; }
            set
            {
                if (value >= 0 && value < 32767 && deathY != value)
                {
                    deathY = value;
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Counts both end years. With birth 181 and death 234 the result is 234 - 181 + 1 = 54.
        /// Nothing requires death after birth, so the result can be zero or negative.
        /// </summary>
        public int Age
        {
            get { return (deathY - birthY + 1); }
        }

        private byte causeOfDeath;
        /// <summary>
        /// Accepts only 0 or 1. The getter corrects any other stored value to 0 in the same way as
        /// Sex, without raising changed.
        /// </summary>
        public ushort CauseOfDeath
        {
            get
            {
                if (causeOfDeath == 0 || causeOfDeath == 1)
                {
                    return Convert.ToUInt16(causeOfDeath);
                }
                else
                {
                    causeOfDeath = 0;
                    return 0;
                }
            }
            set
            {
                // Convert.ToByte runs before the range test. A value above 255 therefore throws
                // OverflowException instead of being ignored, while 2–255 are ignored. Every
                // byte-backed setter below that converts first behaves the same way.
                byte data = Convert.ToByte(value);
                if (value == 0 || value == 1)
                {
                    if (causeOfDeath != data)
                    {
                        causeOfDeath = data;
                        changed = true;
                    }
                }
            }
        }

        private ushort family;
        /// <summary>
        /// family, father, mother, mate and the three arrays hold person IDs. ReplacePersonID
        /// renumbers all of them, and these setters accept any ushort.
        /// </summary>
        public ushort Family
        {
            get { return family; }
            set
            {
                if (value >= 0 && value <= 65535 && family != value)
                {
                    family = value;
                    changed = true;
                }
            }
        }
        private ushort father;
        public ushort Father
        {
            get { return father; }
            set
            {
                if (value >= 0 && value <= 65535 && father != value)
                {
                    father = value;
                    changed = true;
                }
            }
        }
        private ushort mother;
        public ushort Mother
        {
            get { return mother; }
            set
            {
                if (value >= 0 && value <= 65535 && mother != value)
                {
                    mother = value;
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Three siblings. Index 0 sits in the 42-byte block, and indexes 1 and 2 sit in the record
        /// tail. Save on an existing record writes only the first 149 bytes, so only Brother1 goes
        /// out in that case.
        /// </summary>
        private ushort[] brother = new ushort[3];
        public ushort Brother1
        {
            get { return brother[0]; }
            set
            {
                if (value >= 0 && value <= 65535 && brother[0] != value)
                {
                    brother[0] = value;
                    changed = true;
                }
            }
        }
        public ushort Brother2
        {
            get { return brother[1]; }
            set
            {
                if (value >= 0 && value <= 65535 && brother[1] != value)
                {
                    brother[1] = value;
                    changed = true;
                }
            }
        }
        public ushort Brother3
        {
            get { return brother[2]; }
            set
            {
                if (value >= 0 && value <= 65535 && brother[2] != value)
                {
                    brother[2] = value;
                    changed = true;
                }
            }
        }

        private ushort mate;
        public ushort Mate
        {
            get { return mate; }
            set
            {
                if (value >= 0 && value <= 65535 && mate != value)
                {
                    mate = value;
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Six friends. Indexes 0–4 sit at bytes 22–31 of the 42-byte block, and index 5 sits in
        /// the tail. Friend6 is therefore written only when Save builds a new record.
        /// </summary>
        private ushort[] dear = new ushort[6];
        public ushort Friend1
        {
            get { return dear[0]; }
            set
            {
                if (value >= 0 && value <= 65535 && dear[0] != value)
                {
                    dear[0] = value;
                    changed = true;
                }
            }
        }
        public ushort Friend2
        {
            get { return dear[1]; }
            set
            {
                if (value >= 0 && value <= 65535 && dear[1] != value)
                {
                    dear[1] = value;
                    changed = true;
                }
            }
        }
        public ushort Friend3
        {
            get { return dear[2]; }
            set
            {
                if (value >= 0 && value <= 65535 && dear[2] != value)
                {
                    dear[2] = value;
                    changed = true;
                }
            }
        }
        public ushort Friend4
        {
            get { return dear[3]; }
            set
            {
                if (value >= 0 && value <= 65535 && dear[3] != value)
                {
                    dear[3] = value;
                    changed = true;
                }
            }
        }
        public ushort Friend5
        {
            get { return dear[4]; }
            set
            {
                if (value >= 0 && value <= 65535 && dear[4] != value)
                {
                    dear[4] = value;
                    changed = true;
                }
            }
        }
        public ushort Friend6
        {
            get { return dear[5]; }
            set
            {
                if (value >= 0 && value <= 65535 && dear[5] != value)
                {
                    dear[5] = value;
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Five hated persons, all stored in the 42-byte block at bytes 32–41, so every Save writes
        /// all of them.
        /// </summary>
        private ushort[] hate = new ushort[5];
        public ushort Hate1
        {
            get { return hate[0]; }
            set
            {
                if (value >= 0 && value <= 65535 && hate[0] != value)
                {
                    hate[0] = value;
                    changed = true;
                }
            }
        }
        public ushort Hate2
        {
            get { return hate[1]; }
            set
            {
                if (value >= 0 && value <= 65535 && hate[1] != value)
                {
                    hate[1] = value;
                    changed = true;
                }
            }
        }
        public ushort Hate3
        {
            get { return hate[2]; }
            set
            {
                if (value >= 0 && value <= 65535 && hate[2] != value)
                {
                    hate[2] = value;
                    changed = true;
                }
            }
        }
        public ushort Hate4
        {
            get { return hate[3]; }
            set
            {
                if (value >= 0 && value <= 65535 && hate[3] != value)
                {
                    hate[3] = value;
                    changed = true;
                }
            }
        }
        public ushort Hate5
        {
            get { return hate[4]; }
            set
            {
                if (value >= 0 && value <= 65535 && hate[4] != value)
                {
                    hate[4] = value;
                    changed = true;
                }
            }
        }

        private byte generation;
        /// <summary>
        /// Every byte lies within 0–255, so the getter's fallback never triggers and the setter
        /// accepts 0–255. Values above 255 throw from Convert.ToByte.
        /// </summary>
        public ushort Generation
        {
            get
            {
                if (generation >= 0 && generation <= 255)
                {
                    return Convert.ToUInt16(generation);
                }
                else
                {
                    generation = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (value >= 0 && value <= 255)
                {
                    if (generation != data)
                    {
                        generation = data;
                        changed = true;
                    }
                }
            }
        }

        private byte affinity;
        /// <summary>
        /// The accepted range is 0–149. The getter turns any stored 150–255 into 0: 149 read from a
        /// file stays 149, and 150 reads back as 0.
        /// </summary>
        public ushort Affinity
        {
            get
            {
                if (affinity >= 0 && affinity <= 149)
                {
                    return Convert.ToUInt16(affinity);
                }
                else
                {
                    affinity = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (value >= 0 && value <= 149)
                {
                    if (affinity != data)
                    {
                        affinity = data;
                        changed = true;
                    }
                }
            }
        }

        private byte troops;
        /// <summary>
        /// Any byte is in range, so the fallback to 255 cannot occur. 255 is also the Initialize
        /// default.
        /// </summary>
        public ushort Troops
        {
            get
            {
                if (troops >= 0 && troops <= 255)
                {
                    return Convert.ToUInt16(troops);
                }
                else
                {
                    troops = 255;
                    return 255;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (value >= 0 && value <= 255)
                {
                    if (troops != data)
                    {
                        troops = data;
                        changed = true;
                    }
                }
            }
        }

        private ushort dept;
        /// <summary>
        /// dept is a ushort, so the range test always passes and the getter always returns the
        /// stored value. The fallback to 65535 cannot run.
        /// </summary>
        public ushort Department
        {
            get
            {
                if (dept >= 0 && dept <= 65535)
                {
                    return Convert.ToUInt16(dept);
                }
                else
                {
                    dept = 65535;
                    return 65535;
                }
            }
            set
            {
                if (value >= 0 && value <= 65535 && dept != value)
                {
                    dept = value;
                    changed = true;
                }
            }
        }

        private ushort location;
        public ushort Location
        {
            get
            {
                if (location >= 0 && location <= 65535)
                {
                    return Convert.ToUInt16(location);
                }
                else
                {
                    location = 65535;
                    return 65535;
                }
            }
            set
            {
                if (value >= 0 && value <= 65535 && location != value)
                {
                    location = value;
                    changed = true;
                }
            }
        }

        private byte pclass;
        /// <summary>
        /// Accepts 0–8 or 255. Any other stored value, such as a 9 from a file, becomes 255 on the
        /// first read.
        /// </summary>
        public ushort Class
        {
            get
            {
                if ((pclass >= 0 && pclass <= 8) || pclass == 255)
                {
                    return Convert.ToUInt16(pclass);
                }
                else
                {
                    pclass = 255;
                    return 255;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if ((value >= 0 && value <= 8) || value == 255)
                {
                    if (pclass != data)
                    {
                        pclass = data;
                        changed = true;
                    }
                }
            }
        }

        private byte rank;
        /// <summary>
        /// Accepts 0–80. Unlike most fields, the getter caps an out-of-range value at 80 instead of
        /// 0. The blank default 0xFF therefore reads as 80.
        /// </summary>
        public ushort Rank
        {
            get
            {
                if (rank >= 0 && rank <= 80)
                {
                    return Convert.ToUInt16(rank);
                }
                else
                {
                    rank = 80;
                    return 80;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (value >= 0 && value <= 80)
                {
                    if (rank != data)
                    {
                        rank = data;
                        changed = true;
                    }
                }
            }
        }

        private ushort boss;
        public ushort Boss
        {
            get
            {
                if (boss >= 0 && boss <= 65535)
                {
                    return Convert.ToUInt16(boss);
                }
                else
                {
                    boss = 65535;
                    return 65535;
                }
            }
            set
            {
                if (value >= 0 && value <= 65535 && boss != value)
                {
                    boss = value;
                    changed = true;
                }
            }
        }

        private byte loyal;
        /// <summary>
        /// Backs the loyal byte, stored at byte 9 of the 12-byte block. Every byte is within the
        /// getter's range, so it returns the stored value unchanged.
        /// </summary>
        public ushort Royal
        {
            get
            {
                if (loyal >= 0 && loyal <= 255)
                {
                    return Convert.ToUInt16(loyal);
                }
                else
                {
                    loyal = 255;
                    return 255;
                }
            }
            set
            {
                // The conversion comes first, so a value above 255 throws OverflowException before
                // anything is compared.
                byte data = Convert.ToByte(value);
                if (loyal >= 0 && loyal <= 255)
                {
                    if (loyal != data)
                    {
                        loyal = data;
                        changed = true;
                    }
                }
            }
        }

        private ushort credit;
        public ushort Credit
        {
            get
            {
                if (credit >= 0 && credit <= 65535)
                {
                    return Convert.ToUInt16(credit);
                }
                else
                {
                    credit = 65535;
                    return 65535;
                }
            }
            set
            {
                if (value >= 0 && value <= 65535 && credit != value)
                {
                    credit = value;
                    changed = true;
                }
            }
        }

        private byte spear;
        /// <summary>
        /// spear, ji, bow, horse, arm and ship share the range 0–13 and fall back to 0. A stored 14
        /// or more reads back as 0 without raising changed.
        /// </summary>
        public ushort Spear
        {
            get
            {
                if (spear >= 0 && spear <= 13)
                {
                    return Convert.ToUInt16(spear);
                }
                else
                {
                    spear = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (value >= 0 && value <= 13)
                {
                    if (spear != data)
                    {
                        spear = data;
                        changed = true;
                    }
                }
            }
        }

        private byte ji;
        public ushort Ji
        {
            get
            {
                if (ji >= 0 && ji <= 13)
                {
                    return Convert.ToUInt16(ji);
                }
                else
                {
                    ji = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (value >= 0 && value <= 13)
                {
                    if (ji != data)
                    {
                        ji = data;
                        changed = true;
                    }
                }
            }
        }

        private byte bow;
        public ushort Bow
        {
            get
            {
                if (bow >= 0 && bow <= 13)
                {
                    return Convert.ToUInt16(bow);
                }
                else
                {
                    bow = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (value >= 0 && value <= 13)
                {
                    if (bow != data)
                    {
                        bow = data;
                        changed = true;
                    }
                }
            }
        }

        private byte horse;
        public ushort Horse
        {
            get
            {
                if (horse >= 0 && horse <= 13)
                {
                    return Convert.ToUInt16(horse);
                }
                else
                {
                    horse = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (value >= 0 && value <= 13)
                {
                    if (horse != data)
                    {
                        horse = data;
                        changed = true;
                    }
                }
            }
        }

        private byte arm;
        public ushort Arm
        {
            get
            {
                if (arm >= 0 && arm <= 13)
                {
                    return Convert.ToUInt16(arm);
                }
                else
                {
                    arm = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (value >= 0 && value <= 13)
                {
                    if (arm != data)
                    {
                        arm = data;
                        changed = true;
                    }
                }
            }
        }

        private byte ship;
        public ushort Ship
        {
            get
            {
                if (ship >= 0 && ship <= 13)
                {
                    return Convert.ToUInt16(ship);
                }
                else
                {
                    ship = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (value >= 0 && value <= 13)
                {
                    if (ship != data)
                    {
                        ship = data;
                        changed = true;
                    }
                }
            }
        }

        private byte rection;
        /// <summary>
        /// rection, power, brain, politics and charm accept 1–255. 0 is refused by the setter and
        /// read back as 1, the same default that Initialize uses.
        /// </summary>
        public ushort Rection
        {
            get
            {
                if (0 < rection && rection <= 255)
                {
                    return Convert.ToUInt16(rection);
                }
                else
                {
                    rection = 1;
                    return 1;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 < value && value <= 255)
                {
                    if (rection != data)
                    {
                        rection = data;
                        changed = true;
                    }
                }
            }
        }

        private byte power;
        public ushort Power
        {
            get
            {
                if (0 < power && power <= 255)
                {
                    return Convert.ToUInt16(power);
                }
                else
                {
                    power = 1;
                    return 1;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 < value && value <= 255)
                {
                    if (power != data)
                    {
                        power = data;
                        changed = true;
                    }
                }
            }
        }

        private byte brain;
        public ushort Brain
        {
            get
            {
                if (0 < brain && brain <= 255)
                {
                    return Convert.ToUInt16(brain);
                }
                else
                {
                    brain = 1;
                    return 1;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 < value && value <= 255)
                {
                    if (brain != data)
                    {
                        brain = data;
                        changed = true;
                    }
                }
            }
        }

        private byte politics;
        public ushort Politics
        {
            get
            {
                if (0 < politics && politics <= 255)
                {
                    return Convert.ToUInt16(politics);
                }
                else
                {
                    politics = 1;
                    return 1;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 < value && value <= 255)
                {
                    if (politics != data)
                    {
                        politics = data;
                        changed = true;
                    }
                }
            }
        }

        private byte charm;
        public ushort Charm
        {
            get
            {
                if (0 < charm && charm <= 255)
                {
                    return Convert.ToUInt16(charm);
                }
                else
                {
                    charm = 1;
                    return 1;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 < value && value <= 255)
                {
                    if (charm != data)
                    {
                        charm = data;
                        changed = true;
                    }
                }
            }
        }

        private byte rectionG;
        /// <summary>
        /// rectionG, powerG, brainG, politicsG and charmG accept 0–8 and fall back to 0. For
        /// example, a 9 from a file reads back as 0.
        /// </summary>
        public ushort RectionGrow
        {
            get
            {
                if (0 <= rectionG && rectionG <= 8)
                {
                    return Convert.ToUInt16(rectionG);
                }
                else
                {
                    rectionG = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 8)
                {
                    if (rectionG != data)
                    {
                        rectionG = data;
                        changed = true;
                    }
                }
            }
        }

        private byte powerG;
        public ushort PowerGrow
        {
            get
            {
                if (0 <= powerG && powerG <= 8)
                {
                    return Convert.ToUInt16(powerG);
                }
                else
                {
                    powerG = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 8)
                {
                    if (powerG != data)
                    {
                        powerG = data;
                        changed = true;
                    }
                }
            }
        }

        private byte brainG;
        public ushort BrainGrow
        {
            get
            {
                if (0 <= brainG && brainG <= 8)
                {
                    return Convert.ToUInt16(brainG);
                }
                else
                {
                    brainG = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 8)
                {
                    if (brainG != data)
                    {
                        brainG = data;
                        changed = true;
                    }
                }
            }
        }

        private byte politicsG;
        public ushort PoliticsGrow
        {
            get
            {
                if (0 <= politicsG && politicsG <= 8)
                {
                    return Convert.ToUInt16(politicsG);
                }
                else
                {
                    politicsG = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 8)
                {
                    if (politicsG != data)
                    {
                        politicsG = data;
                        changed = true;
                    }
                }
            }
        }

        private byte charmG;
        public ushort CharmGrow
        {
            get
            {
                if (0 <= charmG && charmG <= 8)
                {
                    return Convert.ToUInt16(charmG);
                }
                else
                {
                    charmG = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 8)
                {
                    if (charmG != data)
                    {
                        charmG = data;
                        changed = true;
                    }
                }
            }
        }

        private byte origin;
        /// <summary>
        /// Accepts 0–13 or 255. A stored 255 takes the getter's else branch, which stores and
        /// returns 255 again, so the result is the same. Any other value, such as 20, also becomes
        /// 255.
        /// </summary>
        public ushort Origin
        {
            get
            {
                if (0 <= origin && origin <= 13)
                {
                    return Convert.ToUInt16(origin);
                }
                else
                {
                    origin = 255;
                    return 255;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if ((0 <= value && value <= 13) || value == 255)
                {
                    if (origin != data)
                    {
                        origin = data;
                        changed = true;
                    }
                }
            }
        }

        private byte skill;
        /// <summary>
        /// Accepts 0–99 or 255. Like Origin, a stored 100–254 reads back as 255, and a stored 255
        /// reaches the same result through the fallback.
        /// </summary>
        public ushort Skill
        {
            get
            {
                if (0 <= skill && skill <= 99)
                {
                    return Convert.ToUInt16(skill);
                }
                else
                {
                    skill = 255;
                    return 255;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if ((0 <= value && value <= 99) || value == 255)
                {
                    if (skill != data)
                    {
                        skill = data;
                        changed = true;
                    }
                }
            }
        }

        private byte wordwar;
        /// <summary>
        /// Accepts 0–2 and falls back to 0.
        /// </summary>
        public ushort WordWar
        {
            get
            {
                if (0 <= wordwar && wordwar <= 2)
                {
                    return Convert.ToUInt16(wordwar);
                }
                else
                {
                    wordwar = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 2)
                {
                    if (wordwar != data)
                    {
                        wordwar = data;
                        changed = true;
                    }
                }
            }
        }

        private byte bonds;
        /// <summary>
        /// Bonds, Ambition and Employ accept 0–4 and fall back to 0.
        /// </summary>
        public ushort Bonds
        {
            get
            {
                if (0 <= bonds && bonds <= 4)
                {
                    return Convert.ToUInt16(bonds);
                }
                else
                {
                    bonds = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 4)
                {
                    if (bonds != data)
                    {
                        bonds = data;
                        changed = true;
                    }
                }
            }
        }

        private byte ambition;
        public ushort Ambition
        {
            get
            {
                if (0 <= ambition && ambition <= 4)
                {
                    return Convert.ToUInt16(ambition);
                }
                else
                {
                    ambition = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 4)
                {
                    if (ambition != data)
                    {
                        ambition = data;
                        changed = true;
                    }
                }
            }
        }

        private byte employ;
        public ushort Employ
        {
            get
            {
                if (0 <= employ && employ <= 4)
                {
                    return Convert.ToUInt16(employ);
                }
                else
                {
                    employ = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 4)
                {
                    if (employ != data)
                    {
                        employ = data;
                        changed = true;
                    }
                }
            }
        }

        private byte character;
        /// <summary>
        /// Accepts 0–3 and falls back to 0.
        /// </summary>
        public ushort Character
        {
            get
            {
                if (0 <= character && character <= 3)
                {
                    return Convert.ToUInt16(character);
                }
                else
                {
                    character = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 3)
                {
                    if (character != data)
                    {
                        character = data;
                        changed = true;
                    }
                }
            }
        }

        private byte voice;
        /// <summary>
        /// Accepts 0–7 and falls back to 0.
        /// </summary>
        public ushort Voice
        {
            get
            {
                if (0 <= voice && voice <= 7)
                {
                    return Convert.ToUInt16(voice);
                }
                else
                {
                    voice = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 7)
                {
                    if (voice != data)
                    {
                        voice = data;
                        changed = true;
                    }
                }
            }
        }

        private byte tone;
        /// <summary>
        /// Accepts 0–15, the widest of the trait ranges, and falls back to 0.
        /// </summary>
        public ushort Tone
        {
            get
            {
                if (0 <= tone && tone <= 15)
                {
                    return Convert.ToUInt16(tone);
                }
                else
                {
                    tone = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 15)
                {
                    if (tone != data)
                    {
                        tone = data;
                        changed = true;
                    }
                }
            }
        }

        private byte kan;
        /// <summary>
        /// Kan and Local accept 0–2, and War accepts 0–3. All three fall back to 0.
        /// </summary>
        public ushort Kan
        {
            get
            {
                if (0 <= kan && kan <= 2)
                {
                    return Convert.ToUInt16(kan);
                }
                else
                {
                    kan = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 2)
                {
                    if (kan != data)
                    {
                        kan = data;
                        changed = true;
                    }
                }
            }
        }

        private byte war;
        public ushort War
        {
            get
            {
                if (0 <= war && war <= 3)
                {
                    return Convert.ToUInt16(war);
                }
                else
                {
                    war = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 3)
                {
                    if (war != data)
                    {
                        war = data;
                        changed = true;
                    }
                }
            }
        }

        private byte local;
        public ushort Local
        {
            get
            {
                if (0 <= local && local <= 2)
                {
                    return Convert.ToUInt16(local);
                }
                else
                {
                    local = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 2)
                {
                    if (local != data)
                    {
                        local = data;
                        changed = true;
                    }
                }
            }
        }

        private byte motion;
        /// <summary>
        /// Accepts 0–3. This is the first byte of the 14-byte block, at record offset 135.
        /// </summary>
        public ushort Motion3D
        {
            get
            {
                if (0 <= motion && motion <= 3)
                {
                    return Convert.ToUInt16(motion);
                }
                else
                {
                    motion = 0;
                    return 0;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 3)
                {
                    if (motion != data)
                    {
                        motion = data;
                        changed = true;
                    }
                }
            }
        }

        private byte d3head;
        /// <summary>
        /// Accepts 0–127 and falls back to 74, the Initialize default. Face, Top, Arm and Bottom
        /// follow the same rule.
        /// </summary>
        public ushort Head3D
        {
            get
            {
                if (0 <= d3head && d3head <= 127)
                {
                    return Convert.ToUInt16(d3head);
                }
                else
                {
                    d3head = 74;
                    return 74;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 127)
                {
                    if (d3head != data)
                    {
                        d3head = data;
                        changed = true;
                    }
                }
            }
        }

        private byte d3face;
        public ushort Face3D
        {
            get
            {
                if (0 <= d3face && d3face <= 127)
                {
                    return Convert.ToUInt16(d3face);
                }
                else
                {
                    d3face = 74;
                    return 74;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 127)
                {
                    if (d3face != data)
                    {
                        d3face = data;
                        changed = true;
                    }
                }
            }
        }

        private byte d3top;
        public ushort Top3D
        {
            get
            {
                if (0 <= d3top && d3top <= 127)
                {
                    return Convert.ToUInt16(d3top);
                }
                else
                {
                    d3top = 74;
                    return 74;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 127)
                {
                    if (d3top != data)
                    {
                        d3top = data;
                        changed = true;
                    }
                }
            }
        }

        private byte d3cloak;
        /// <summary>
        /// Unlike head, cloak also accepts 255, and its getter falls back to 255 even though
        /// Initialize starts it at 74.
        /// </summary>
        public ushort Cloak3D
        {
            get
            {
                if (0 <= d3cloak && d3cloak <= 127)
                {
                    return Convert.ToUInt16(d3cloak);
                }
                else
                {
                    d3cloak = 255;
                    return 255;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if ((0 <= value && value <= 127) || value == 255)
                {
                    if (d3cloak != data)
                    {
                        d3cloak = data;
                        changed = true;
                    }
                }
            }
        }

        private byte d3arm;
        public ushort Arm3D
        {
            get
            {
                if (0 <= d3arm && d3arm <= 127)
                {
                    return Convert.ToUInt16(d3arm);
                }
                else
                {
                    d3arm = 74;
                    return 74;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 127)
                {
                    if (d3arm != data)
                    {
                        d3arm = data;
                        changed = true;
                    }
                }
            }
        }

        private byte d3bottom;
        public ushort Bottom3D
        {
            get
            {
                if (0 <= d3bottom && d3bottom <= 127)
                {
                    return Convert.ToUInt16(d3bottom);
                }
                else
                {
                    d3bottom = 74;
                    return 74;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if (0 <= value && value <= 127)
                {
                    if (d3bottom != data)
                    {
                        d3bottom = data;
                        changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// No property reads or writes d3temp1. It holds byte 8 of the 14-byte block, so Save
        /// writes back whatever was read, and CopyTo does not carry it over.
        /// </summary>
        private byte d3temp1;
        private byte d3back;
        /// <summary>
        /// Accepts 0–127 or 255 and falls back to 255, like Cloak, Right and Horse.
        /// </summary>
        public ushort Back3D
        {
            get
            {
                if (0 <= d3back && d3back <= 127)
                {
                    return Convert.ToUInt16(d3back);
                }
                else
                {
                    d3back = 255;
                    return 255;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if ((0 <= value && value <= 127) || value == 255)
                {
                    if (d3back != data)
                    {
                        d3back = data;
                        changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// d3left also has no property, so it round-trips untouched through read and save and is
        /// skipped by CopyTo.
        /// </summary>
        private byte d3left;
        private byte d3right;
        public ushort Right3D
        {
            get
            {
                if (0 <= d3right && d3right <= 127)
                {
                    return Convert.ToUInt16(d3right);
                }
                else
                {
                    d3right = 255;
                    return 255;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if ((0 <= value && value <= 127) || value == 255)
                {
                    if (d3right != data)
                    {
                        d3right = data;
                        changed = true;
                    }
                }
            }
        }

        private byte d3horse;
        public ushort Horse3D
        {
            get
            {
                if (0 <= d3horse && d3horse <= 127)
                {
                    return Convert.ToUInt16(d3horse);
                }
                else
                {
                    d3horse = 255;
                    return 255;
                }
            }
            set
            {
                byte data = Convert.ToByte(value);
                if ((0 <= value && value <= 127) || value == 255)
                {
                    if (d3horse != data)
                    {
                        d3horse = data;
                        changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Byte 12 of the 14-byte block, which has no property. It is preserved through read and
        /// save.
        /// </summary>
        private byte d3temp2;

        private string history;
        /// <summary>
        /// A value of 500 bytes or fewer is stored exactly as given. A longer one is cut to 500
        /// bytes and decoded back before the comparison. Save writes the biography only for new
        /// records.
        /// </summary>
        public string History
        {
            get { return history; }
            set
            {
                byte[] temp = Encoding.GetEncoding(932).GetBytes(value);
                string newString = value;

                if (temp.Length > 500)
                {
                    Array.Resize(ref temp, 500);
                    newString = Encoding.GetEncoding(932).GetString(temp);
                }

                if (history != newString)
                {
                    history = newString;
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Bit flags. Bits 0x80, 0x40, 0x20, 0x10 and 0x08 have properties. The low three bits have
        /// none; they survive read and save but not CopyTo.
        /// </summary>
        private byte wskill;
        /// <summary>
        /// The wskill bits are toggled by XOR only when the value differs, so the other bits are
        /// kept, and the record is marked changed.
        /// </summary>
        public bool Frenzy
        {
            get { return (wskill & 0x80) == 0x80; }
            set
            {
                if (Frenzy != value)
                {
                    wskill = (byte)(wskill ^ 0x0080);
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Bit 0x40. For example, wskill 0xA0 reads Calm as false, and setting it to true changes
        /// wskill to 0xE0.
        /// </summary>
        public bool Calm
        {
            get { return (wskill & 0x40) == 0x40; }
            set
            {
                if (Calm != value)
                {
                    wskill = (byte)(wskill ^ 0x0040);
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Bit 0x20. With wskill 0x28, Ignore reads true, and setting it to false leaves 0x08, so
        /// Shout is untouched.
        /// </summary>
        public bool Ignore
        {
            get { return (wskill & 0x20) == 0x20; }
            set
            {
                if (Ignore != value)
                {
                    wskill = (byte)(wskill ^ 0x0020);
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Bit 0x10. Setting it to its current value does nothing, so a repeated assignment does
        /// not flip it back.
        /// </summary>
        public bool Casuistry
        {
            get { return (wskill & 0x10) == 0x10; }
            set
            {
                if (Casuistry != value)
                {
                    wskill = (byte)(wskill ^ 0x0010);
                    changed = true;
                }
            }
        }

        /// <summary>
        /// Bit 0x08, the lowest flag that has a property.
        /// </summary>
        public bool Shout
        {
            get { return (wskill & 0x08) == 0x08; }
            set
            {
                if (Shout != value)
                {
                    wskill = (byte)(wskill ^ 0x0008);
                    changed = true;
                }
            }
        }

        #region パブリック メソッド
        /// <param name="newID">0 ～ n-1に存在しない人物IDを、0 ～ n-1の存在する人物ID番号で指定する整数配列。</param>
        public void ReplacePersonID(int[] newID)
        {
            // Renumbers the person IDs stored in the relationship fields. For each i, a field
            // equal to 850 + i becomes 850 + newID[i], and values outside 850 to 850 +
            // newID.Length - 1 are left alone. The flags let each field change at most once.
            // Fields are written directly, so changed is not raised.
            bool fam = false;
            bool fat = false;
            bool mot = false;
            bool mat = false;
            bool[] der = new bool[dear.Length];
            bool[] hte = new bool[hate.Length];
            bool[] bro = new bool[brother.Length];

            // Example with newID {2, 0, 1}: mate 850 matches at i = 0 and becomes 852. Without its
            // flag it would match again at i = 2 and become 851, so values that were already
            // remapped would be remapped twice.
            for (int i = 0; i < newID.Length; i++)
            {
                if (!fam)
                {
                    if (family == 850 + i)
                    {
                        family = (ushort)(850 + newID[i]);
                        fam = true;
                    }
                }
                if (!fat)
                {
                    if (father == 850 + i)
                    {
                        father = (ushort)(850 + newID[i]);
                        fat = true;
                    }
                }
                if (!mot)
                {
                    if (mother == 850 + i)
                    {
                        mother = (ushort)(850 + newID[i]);
                        mot = true;
                    }
                }
                if (!mat)
                {
                    if (mate == 850 + i)
                    {
                        mate = (ushort)(850 + newID[i]);
                        mat = true;
                    }
                }

                // Each array slot has its own flag, so two friends holding the same ID are both
                // remapped in the same pass.
                for (int j = 0; j < dear.Length; j++)
                {
                    if (!der[j])
                    {
                        if (dear[j] == 850 + i)
                        {
                            dear[j] = (ushort)(850 + newID[i]);
                            der[j] = true;
                        }
                    }
                }
                for (int j = 0; j < hate.Length; j++)
                {
                    if (!hte[j])
                    {
                        if (hate[j] == 850 + i)
                        {
                            hate[j] = (ushort)(850 + newID[i]);
                            hte[j] = true;
                        }
                    }
                }
                for (int j = 0; j < brother.Length; j++)
                {
                    if (!bro[j])
                    {
                        if (brother[j] == 850 + i)
                        {
                            brother[j] = (ushort)(850 + newID[i]);
                            bro[j] = true;
                        }
                    }
                }
            }
        }

        public void CopyTo(s11Person person)
        {
            // Copies by reflection over the public properties that have both a getter and a
            // setter. The read-only Valid, Changed, Name and Age are skipped, as are values with
            // no property: d3temp1, d3left, d3temp2 and the low three wskill bits. Each value
            // passes through this object's getter, which may normalise it, and then through the
            // target's setter.
            Type myType = typeof(s11Person);
            PropertyInfo[] myArrayPropertyInfo = myType.GetProperties();
            object obj;

            // GetProperties gives no guaranteed order. None of these setters depends on another,
            // so the order in which they run does not change the result.
            foreach (PropertyInfo myPropertyInfo in myArrayPropertyInfo)
            {
                if (myPropertyInfo.CanRead && myPropertyInfo.CanWrite)
                {
                    obj = myPropertyInfo.GetValue(this, null);
                    // The target's setter raises the target's flag only when the value differs. A
                    // null target makes SetValue throw for these instance properties.
                    myPropertyInfo.SetValue(person, obj, null);
                }
            }

            // Raises this object's flag, not the target's.
            changed = true;
        }

        /// <summary>
        /// Writes one record at the stream's current position. An existing record gets only its
        /// first 149 bytes rewritten, leaving the three unread bytes, the biography and trailing
        /// fields in the file untouched. A new record is 757 bytes: 149 + 3 + 500 + 83 + 6 + 16
        /// zero bytes. A null stream writes nothing.
        /// </summary>
        public void Save(FileStream fs, bool newPerson)
        {
            // The caller must place the stream at the record start. After saving an existing
            // record, the stream stands 149 bytes into it, not at the next record, which begins
            // 757 bytes in.
            if (fs != null)
            {
                int length = 149;
                if (newPerson == true)
                {
                    length = 757;
                }
                // A new array is zero-filled. Every byte not set below, such as the 3 bytes after
                // 149, the 83-byte gap and the last 16, therefore goes out as zero.
                byte[] saveData = new byte[length];
                int pointer = 0;
                byte[] temp;
                int lastLength;
                int firstLength = 0;

                // Array.Resize pads a shorter name with zeros or cuts a longer one to 5 bytes,
                // which gives the zero-padded layout that ReadPerson's GetString expects.
                temp = Encoding.GetEncoding(932).GetBytes(lastname);
                lastLength = temp.Length;
                firstLength = 0;
                Array.Resize(ref temp, 5);
                Array.Copy(temp, 0, saveData, pointer, 5);

                pointer += 5;
                // A 5-byte last name has no zero terminator. The first-name slot then gets a
                // single 0x20 and the first name itself is not written. Setting firstLength to 1
                // lets the nickname still be written. This matches the Name getter.
                if (lastLength == 5)
                {
                    saveData[pointer] = 0x20;
                    firstLength = 1;
                }
                else
                {
                    temp = Encoding.GetEncoding(932).GetBytes(firstname);
                    firstLength = temp.Length;
                    Array.Resize(ref temp, 5);
                    Array.Copy(temp, 0, saveData, pointer, 5);
                }

                pointer += 5;
                // When the first name fills all 5 bytes, the nickname slot is left zero, so
                // reloading the record gives an empty nickname. For example, a 5-byte first name
                // gives firstLength 5, and the nickname is skipped.
                if (firstLength < 5)
                {
                    temp = Encoding.GetEncoding(932).GetBytes(nickname);
                    Array.Resize(ref temp, 5);
                    Array.Copy(temp, 0, saveData, pointer, 5);
                }

                pointer += 5;
                temp = Encoding.GetEncoding(932).GetBytes(kana);
                Array.Resize(ref temp, 25);
                Array.Copy(temp, 0, saveData, pointer, 25);

                pointer += 25;
                temp = Encoding.GetEncoding(932).GetBytes(nkana);
                Array.Resize(ref temp, 13);
                Array.Copy(temp, 0, saveData, pointer, 13);

                pointer += 13;
                // Two-byte values go through BitConverter in machine byte order, matching the
                // ToUInt16 and ToInt16 calls in ReadPerson.
                temp = BitConverter.GetBytes(faceNumber);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                // Byte fields are widened to short, and only the first of the two bytes is copied.
                // On a little-endian machine that first byte is the value itself.
                temp = BitConverter.GetBytes((short)sex);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes(appearY);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(birthY);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(deathY);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes((short)causeOfDeath);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes(family);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(father);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(mother);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes((short)generation);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes(mate);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                // Only the first sibling lives in this block. The other two are written in the
                // tail, and only for new records.
                temp = BitConverter.GetBytes(brother[0]);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes((short)affinity);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                // The five friends take 10 bytes at record offsets 75–84, and the hated persons
                // follow at 85–94.
                temp = BitConverter.GetBytes(dear[0]);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(dear[1]);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(dear[2]);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(dear[3]);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(dear[4]);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(hate[0]);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(hate[1]);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(hate[2]);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(hate[3]);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(hate[4]);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                // The 12-byte block starts here at record offset 95 and ends at 107.
                temp = BitConverter.GetBytes((short)troops);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes(dept);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes(location);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                // For a new record with both names set, pclass is forced to 8 in the field itself,
                // without raising changed. For example, a valid new person with Class 3 reads back
                // 8 after saving.
                if (newPerson == true && Valid == true)
                {
                    pclass = 8;
                }
                temp = BitConverter.GetBytes((short)pclass);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)rank);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes(boss);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                temp = BitConverter.GetBytes((short)loyal);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes(credit);
                Array.Copy(temp, 0, saveData, pointer, 2);

                pointer += 2;
                // The 28-byte block starts at offset 107 and ends at 135.
                temp = BitConverter.GetBytes((short)spear);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)ji);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)bow);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)horse);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)arm);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)ship);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)rection);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)power);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)brain);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)politics);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)charm);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)rectionG);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)powerG);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)brainG);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)politicsG);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)charmG);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)origin);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)skill);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)wordwar);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)bonds);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)ambition);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)employ);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)character);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)voice);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)tone);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)kan);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)war);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)local);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                // The 14-byte block starts at offset 135 and ends at 149 with wskill.
                temp = BitConverter.GetBytes((short)motion);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)d3head);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)d3face);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)d3top);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)d3cloak);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)d3arm);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)d3bottom);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)d3back);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                // d3temp1 sits between back and left in the file, the same order in which
                // ReadPerson reads it.
                temp = BitConverter.GetBytes((short)d3temp1);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)d3left);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)d3right);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)d3horse);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)d3temp2);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                temp = BitConverter.GetBytes((short)wskill);
                Array.Copy(temp, 0, saveData, pointer, 1);

                pointer += 1;
                // Only a new record gets the biography and the tail. For an existing record the
                // buffer is 149 bytes, and the file keeps what it already holds past that point.
                if (newPerson == true)
                {
                    // Skips the 3 unused bytes and leaves them zero, so the biography starts at
                    // offset 152.
                    pointer += 3;
                    temp = Encoding.GetEncoding(932).GetBytes(history);
                    // Pads or cuts the biography to exactly 500 bytes. Text set through History is
                    // already no longer than 500 bytes.
                    Array.Resize(ref temp, 500);
                    Array.Copy(temp, 0, saveData, pointer, 500);

                    pointer += 500;
                    // The 83-byte gap stays zero. brother[1] lands at offset 735, where ReadPerson
                    // finds it after reading 501 bytes and skipping 82.
                    pointer += 83;
                    temp = BitConverter.GetBytes(brother[1]);
                    Array.Copy(temp, 0, saveData, pointer, 2);

                    pointer += 2;
                    temp = BitConverter.GetBytes(brother[2]);
                    Array.Copy(temp, 0, saveData, pointer, 2);

                    pointer += 2;
                    temp = BitConverter.GetBytes(dear[5]);
                    Array.Copy(temp, 0, saveData, pointer, 2);

                    // pointer ends at 741. The remaining 16 bytes up to 757 stay zero.
                    pointer += 2;
                }

                // Writes at the current position. Save neither seeks nor flushes, and it leaves
                // changed as it is.
                fs.Write(saveData, 0, saveData.Length);
            }
        }
        #endregion
    }
}
