using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

/// <summary>
/// Strings are read from one embedded resource stream, which is opened on the first cache miss.
/// Results that are not transient are cached in table.
/// </summary>
internal static class Strings
{
    private static Origin origin;
    private static int state;
    private static short blockLength;
    private static ResourceReader reader;
    private static StringTable table;
    private static byte[] keyToken;
    private static int seedHash;
    private static byte[] sharedBlock;
    private static int streamKey;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static Strings()
    {
        int result;
        int seed = -1660723201;
        int mix = seed ^ 1372628662;
        // StringTable rounds its size up to a power of two that is at least 16.
        table = new StringTable(seed + 802200459 ^ mix);

        int depth = 1;
        // StackTrace(1) skips the current frame. After depth-- the code reads frame 0 of that
        // trace, which is the first frame above it.
        StackTrace trace = new StackTrace(depth, false);
        depth--;
        StackFrame frame = trace.GetFrame(depth);
        result = -~-~~-(-~~-~((seed ^ 909252355) + mix)) ^ -~~-~-~-~(-1097221297 - seed ^ mix);
        MethodBase method = (frame == null) ? null : frame.GetMethod();
        if (frame != null)
            result ^= -~-~-~~-~((-1116645049 ^ seed) + mix);
        Type type = (method == null) ? null : method.DeclaringType;

        // The null branch must come before the Assembly comparison, because type.Assembly would
        // throw on a null type.
        if (type == typeof(RuntimeMethodHandle))
        {
            origin = Origin.Reflection | origin;
            result ^= (seed + 802200175 ^ mix) + depth;
        }
        else if (type == null)
        {
            result ^= ~-(-~~-~-~-~((seed ^ -1373099518) + mix));
            origin = Origin.Unknown | origin;
        }
        else if (type.Assembly != typeof(Strings).Assembly)
        {
            origin = Origin.Foreign | origin;
            result ^= seed + 1257647009 ^ mix;
        }
        else
        {
            origin = Origin.Own | origin;
            result ^= ~-~-~-(-~~-~((-1373046992 ^ seed) + mix)) - depth;
        }

        seedHash = result + seedHash;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetString(int key)
    {
        string result;
        lock (table)
        {
            string s = table.Find(key);
            result = (s == null) ? Decrypt(key) : s;
        }
        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static string Decrypt(int key)
    {
        int seed = 476089690;
        int mix = seed + 2113179396;
        int session;
        string result = null;
        bool lookup = false;

        while (true)
        {
            // The first pass skips this lookup because GetString has already missed. Later passes
            // check the cache under the redirected key.
            if (lookup)
            {
                result = table.Find(key);
                if (result != null)
                    return result;
            }
            lookup = true;

            // Runs once, when the reader is first opened. Later calls take session from streamKey.
            if (reader == null)
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                state |= -2111569026 - seed + mix;

                StringBuilder builder = new StringBuilder();
                int packed = (-1506234061 ^ seed) - mix;
                builder.Append((char)packed).Append((char)(packed >> 16));
                packed = -1645170944 + seed ^ mix;
                builder.Append((char)packed).Append((char)(packed >> 16));
                packed = (-1714254082 ^ seed) + mix;
                builder.Append((char)packed).Append((char)(packed >> 16));
                packed = -1645236480 + seed ^ mix;
                builder.Append((char)(packed >> 16)).Append((char)packed);
                packed = (-1506168571 ^ seed) - mix;
                builder.Append((char)(packed >> 16)).Append((char)packed);
                packed = -692598343 - seed ^ mix;
                builder.Append((char)(packed >> 16)).Append((char)packed);
                packed = (seed ^ -1714450689) + mix;
                builder.Append((char)packed).Append((char)(packed >> 16));
                Stream stream = assembly.GetManifestResourceStream(builder.ToString());

                int localLength = 2;
                StackTrace trace = new StackTrace(localLength, false);
                state ^= 2113173438 + seed ^ mix | localLength;
                localLength -= 2;

                StackFrame frame = trace.GetFrame(localLength);
                MethodBase method = (frame == null) ? null : frame.GetMethod();
                state ^= localLength + (-1229608392 - seed - mix);
                Type type = (method == null) ? null : method.DeclaringType;
                if (frame == null)
                    state ^= 2113255315 + seed ^ mix;

                bool suspicious = type == typeof(RuntimeMethodHandle);
                state ^= (seed ^ 2043308312) + mix;
                if (!suspicious)
                {
                    suspicious = type == null;
                    if (suspicious)
                        state ^= -1229389237 - seed - mix;
                }
                if (suspicious == (trace != null))
                    state = 32 ^ state;

                state ^= 2113173470 + seed ^ mix | 1 + localLength;
                reader = new ResourceReader(stream);

                // A zero header means each entry has its own key block. blockLength gives that
                // block's length, or -1 if every entry stores its own length. A non-zero header is
                // the length of one shared block, read here.
                short header = (short)(reader.ReadInt16() ^ (short)(-~-~-~~-~((seed ^ -2043294427) - mix)));
                if (header == 0)
                    blockLength = (short)(reader.ReadInt16() ^ (short)(-~~-(-~~-~-~(-2113191161 - seed + mix))));
                else
                    sharedBlock = reader.ReadBytes(header);

                AssemblyName assemblyName;
                try
                {
                    // If GetName throws, the name is parsed from FullName instead.
                    assemblyName = assembly.GetName();
                }
                catch
                {
                    assemblyName = new AssemblyName(assembly.FullName);
                }
                keyToken = assemblyName.GetPublicKeyToken();
                // An empty token is set to null, so later code only needs a null test.
                if (keyToken != null && keyToken.Length == 0)
                    keyToken = null;

                // seedHash is used here and then set to zero, so it counts for the first setup
                // only.
                session = seedHash;
                seedHash = 0;
                long integrity = IntegrityGuard.ComputeIntegrityHash();
                session ^= (int)(uint)integrity;
                session ^= (411544072 ^ seed) - mix;
                session ^= 1548583718 + seed + mix;

                int mixed = session + (-1571157251 - seed ^ mix) ^ seed + -807137482 - mix;
                int step = seed ^ -2043309711 ^ mix;
                Hashing.Hasher hasher = new Hashing.Hasher(1229608518 + seed | mix);
                hasher.Input = mixed;
                Cursor<int> cursor = ((ISequence<int>)hasher).GetCursor();
                try
                {
                    while (((IItem)cursor).IsReady())
                    {
                        int value = cursor.Current();
                        mixed ^= value - step;
                        // Parsed as (3 + mixed) >> 8. This is an arithmetic shift, so it keeps the
                        // sign.
                        step -= 3 + mixed >> 8;
                    }
                }
                finally
                {
                    // The cursor is closed even if the loop throws.
                    if (cursor != null)
                        cursor.Close();
                }

                session ^= (2044019086 ^ seed) + mix + -~-~~-(-~~(2113179091 + seed - mix));
                int adjust = ((2043311381 ^ seed) + mix) * mixed % (seed + 2140921073 - mix);
                session ^= ~-~-(-~~-~(1635717564 - seed + mix));
                session = adjust + session;
                state = state & (seed + 2034914770 ^ mix) ^ (2043310972 ^ seed) + mix;
                streamKey = session;
                if (((int)origin & -~-~-~~-~(-1229608535 - seed - mix)) == 0)
                    state = (2043347462 ^ seed) + mix;
            }
            else
            {
                session = streamKey;
            }

            // For this state value, a fixed three-character string is returned. Nothing is read,
            // and nothing is cached.
            if (state == (2113219210 + seed ^ mix))
            {
                char[] marker = new char[3];
                marker[0] = (char)(-1229608432 - seed - mix);
                marker[1] = '0';
                marker[2] = (char)(seed + 1229608608 + mix);
                result = new string(marker);
                return result;
            }

            int position = key ^ (seed ^ -1169234996) - mix ^ session;
            position ^= seed + 1732885500 + mix;
            // The position must be set before every read, because the stream is shared by all
            // keys.
            reader.GetStream().Position = (long)position;

            byte[] keyBlock;
            if (sharedBlock != null)
            {
                keyBlock = sharedBlock;
            }
            else
            {
                short length;
                if (blockLength == -1)
                    length = (short)(reader.ReadInt16() ^ -1229628449 - seed - mix ^ position);
                else
                    length = blockLength;

                if (length == 0)
                {
                    keyBlock = null;
                }
                else
                {
                    keyBlock = reader.ReadBytes(length);
                    // XORs with the bytes of streamKey from low to high in a cycle. i=0 uses bits
                    // 0-7, i=3 uses bits 24-31, and i=4 wraps back to bits 0-7.
                    for (int i = 0; i != keyBlock.Length; i++)
                        keyBlock[i] ^= (byte)(streamKey >> ((3 & i) << 3));
                }
            }

            int flags = reader.ReadInt32() ^ position ^ -~~-(-~-~~(seed + 1139743872 ^ mix)) ^ session;
            // Redirect entry. The four bytes hold the new key, from least to most significant in
            // the order [2], [0], [3], [1].
            if (flags == (seed ^ 2043309818 | mix))
            {
                byte[] redirect = reader.ReadBytes(4);
                key = -1130695627 - seed - mix ^ session;
                key = (redirect[2] | redirect[3] << 16 | redirect[0] << 8 | redirect[1] << 24) ^ -key;
                continue;
            }

            // Three flag bits are tested first. They are then masked off, leaving the byte count
            // of the payload.
            bool singleByte = (flags & 1766479432 + seed + mix) != 0;
            bool transient = (flags & (seed ^ -104173832) + mix) != 0;
            bool compressed = (flags & -155866696 - seed - mix) != 0;
            flags &= seed + -1913352445 - mix;

            byte[] data = reader.ReadBytes(flags);
            // The key block must have at least three bytes. A zero-length block leaves keyBlock
            // null, and these reads then throw.
            byte salt = keyBlock[1];
            int dataCount = data.Length;
            byte previous = (byte)(dataCount + 11 ^ 7 + salt);
            uint generator = (keyBlock[0] | (uint)keyBlock[2] << 8) + ((uint)previous << 3);
            ushort pad = 0;
            // The generator advances on even indexes. Each 16-bit pad gives its low byte to the
            // even index and its high byte to the next index.
            for (int i = 0; i < dataCount; i++)
            {
                if ((i & 1) == 0)
                {
                    generator = generator * (uint)((2043587269 ^ seed) + mix) + (uint)(-1227616265 - seed ^ mix);
                    pad = (ushort)(generator >> 16);
                }
                byte low = (byte)pad;
                pad >>= 8;
                byte current = data[i];
                // + binds tighter than ^, so this is salt ^ current ^ (3 + previous) ^ low.
                // previous keeps the encoded byte, so each output byte depends on the input byte
                // before it.
                data[i] = (byte)(salt ^ current ^ 3 + previous ^ low);
                previous = current;
            }

            if ((keyToken != null) != (state != seed + 1231216334 + mix))
            {
                for (int i = 0; i < flags; i++)
                {
                    // i & 7 cycles through eight token bytes, which matches the standard
                    // eight-byte public key token.
                    byte tokenByte = keyToken[i & 7];
                    // Rotates left by 3 bits; for example, 0x81 becomes 0x0C.
                    tokenByte = (byte)(tokenByte << 3 | tokenByte >> 5);
                    data[i] = (byte)(data[i] ^ tokenByte);
                }
            }

            int check = state - 12;
            int count;
            byte[] plain;
            if (!compressed)
            {
                count = flags;
                plain = data;
            }
            else
            {
                // The first four bytes give the decompressed length, from least to most
                // significant in the order [2], [3], [0], [1]. The compressed data starts at index
                // 4.
                count = data[2] | data[0] << 16 | data[3] << 8 | data[1] << 24;
                plain = new byte[count];
                Decompress(data, 4, plain);
            }

            // Widens each byte to one char. Otherwise the bytes are decoded as UTF-16
            // little-endian.
            if (singleByte && check == -1228000718 - seed - mix)
            {
                char[] chars = new char[count];
                for (int i = 0; i < count; i++)
                    chars[i] = (char)plain[i];
                result = new string(chars);
            }
            else
            {
                result = Encoding.Unicode.GetString(plain, 0, plain.Length);
            }

            check += (2043308411 ^ seed) + mix + (3 & check) << 5;
            // If the check does not match, the decoded text is replaced by a number formatted with
            // a one-character format string.
            if (check != (seed + 2112681834 ^ mix))
            {
                int tampered = flags + key ^ (2044306240 ^ seed) + mix ^ check & 2113180689 + seed - mix;
                StringBuilder format = new StringBuilder();
                int packed = seed ^ -2043309732 ^ mix;
                format.Append((char)(byte)packed);
                result = tampered.ToString(format.ToString());
            }

            // Transient entries are neither interned nor cached, so each request reads the
            // resource again.
            if (!transient)
            {
                result = string.Intern(result);
                table.Add(key, result);
            }

            return result;
        }
    }

    /// <summary>
    /// Each control byte covers the next eight items, bit 0 first. mask starts at 128, so the first
    /// shift reaches 256 and loads a control byte. A set bit marks a two-byte back reference:
    /// length is the top 6 bits plus 3 (3 to 66), and distance is the low 10 bits (0 to 1023). A
    /// clear bit marks one literal byte.
    /// </summary>
    private static void Decompress(byte[] source, int sourceIndex, byte[] destination)
    {
        int written = 0;
        int control = 0;
        int mask = 128;
        int total = destination.Length;

        while (written < total)
        {
            if ((mask = mask << 1) == 256)
            {
                mask = 1;
                control = source[sourceIndex++];
            }

            if ((control & mask) != 0)
            {
                int count = (source[sourceIndex] >> 2) + 3;
                int distance = (source[sourceIndex] << 8 | source[sourceIndex + 1]) & 1023;
                sourceIndex += 2;
                int from = written - distance;
                // If a reference points before the start, decoding stops and the rest of
                // destination stays zero.
                if (from < 0)
                    return;
                // Bytes are copied one at a time, so overlapping runs work. Distance 1 with length
                // 5 repeats the last byte five times.
                while ((count = count - 1) >= 0 && written < total)
                    destination[written++] = destination[from++];
            }
            else
            {
                destination[written++] = source[sourceIndex++];
            }
        }
    }

    /// <summary>
    /// Open addressing with linear probing, not thread-safe. The home slot is key &amp; (size - 1);
    /// for example, key 37 in 16 slots starts at slot 5. Add keeps at most half the slots filled,
    /// so a probe always reaches an empty slot and stops.
    /// </summary>
    internal sealed class StringTable
    {
        public StringTable()
        {
            this.slots = new Slot[16];
        }

        /// <summary>
        /// Doubles from 16 until the size is at least 2 * count; for example, count 20 gives 64. A
        /// zero or negative count gives 16. Overflow also falls back to 16.
        /// </summary>
        public StringTable(int count)
        {
            const int minSize = 16;
            int size = minSize;
            int maxSize = (count << 1);
            for (; size < maxSize && size > 0; size <<= 1) ;
            if (size < 0)
                size = minSize;
            this.slots = new Slot[size];
        }

        public int Count()
        {
            return this.count;
        }

        private void Grow()
        {
            int size = this.slots.Length;
            var newSize = size * 2;
            // If doubling overflows, the table stays as it is.
            if (newSize <= 0)
                return;

            var newSlots = new Slot[newSize];
            var used = 0;
            for (var i = 0; i < size; i++)
            {
                var str = this.slots[i].value;
                if (str != null)
                {
                    var key = this.slots[i].key;
                    var index = key & newSize - 1;
                    while (true)
                    {
                        if (newSlots[index].value == null)
                        {
                            newSlots[index].value = str;
                            newSlots[index].key = key;
                            used++;
                            break;
                        }
                        index++;
                        if (index >= newSize)
                            index = 0;
                    }
                }
            }

            this.slots = newSlots;
            this.count = used;
        }

        public string Find(int key)
        {
            Slot[] array = this.slots;
            int hashTableBits = array.Length;
            int num2 = key & hashTableBits - 1;
            string str = null;
            while (true)
            {
                if (array[num2].key == key)
                {
                    str = array[num2].value;
                    break;
                }
                if (array[num2].value == null)
                    break;
                num2++;
                if (num2 >= hashTableBits)
                    num2 = 0;
            }

            return str;
        }

        public void Add(int key, string value)
        {
            int size = this.slots.Length;
            int num2 = size >> 1;
            int num3 = key & size - 1;
            bool flag;
            while (true)
            {
                int num4 = this.slots[num3].key;
                flag = this.slots[num3].value == null;
                // An existing key has its value replaced, and count does not change.
                if (num4 == key || flag)
                {
                    this.slots[num3].value = value;
                    if (flag)
                    {
                        this.slots[num3].key = key;
                        this.count++;
                        if (this.count > num2)
                            this.Grow();
                    }
                    break;
                }
                num3++;
                if (num3 >= size)
                    num3 = 0;
            }
        }

        private Slot[] slots;
        private int count;

        internal struct Slot
        {
            public int key;
            public string value;
        }
    }

    private sealed class ResourceReader
    {
        private Stream source;
        private byte[] buffer;

        public ResourceReader(Stream stream)
        {
            this.source = stream;
            this.buffer = new byte[4];
        }

        public Stream GetStream()
        {
            return this.source;
        }

        /// <summary>
        /// Reads little-endian. Fill throws EndOfStreamException on a short read.
        /// </summary>
        public short ReadInt16()
        {
            this.Fill(2);
            return (short)(((ushort)this.buffer[1]) << 8 | this.buffer[0]);
        }

        public int ReadInt32()
        {
            this.Fill(4);
            return (int)(((uint)this.buffer[3]) << 24 | ((uint)this.buffer[2]) << 16 | ((uint)this.buffer[1]) << 8 | this.buffer[0]);
        }

        private void ThrowEndOfStream()
        {
            throw new EndOfStreamException();
        }

        private void Fill(int count)
        {
            int offset = 0;
            int value = 0;
            if (count == 1)
            {
                value = this.source.ReadByte();
                if (value == -1)
                    ThrowEndOfStream();
                this.buffer[0] = ((byte)value);
                return;
            }

            do
            {
                value = this.source.Read(this.buffer, offset, count - offset);
                if (value == 0)
                    ThrowEndOfStream();
                offset += value;
            }
            while (offset < count);
        }

        public void Close()
        {
            Stream stream = this.source;
            this.source = null;
            if (stream != null)
                stream.Close();
            this.buffer = null;
        }

        /// <summary>
        /// Unlike Fill, a short read returns a shorter array instead of throwing. A count of zero
        /// returns an empty array.
        /// </summary>
        public byte[] ReadBytes(int count)
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException();
            byte[] buffer = new byte[count];
            int offset = 0;
            do
            {
                int bytesRead = this.source.Read(buffer, offset, count);
                if (bytesRead == 0)
                    break;
                offset += bytesRead;
                count -= bytesRead;
            }
            while (count > 0);
            if (offset != buffer.Length)
            {
                byte[] arr = new byte[offset];
                Buffer.BlockCopy(buffer, 0, arr, 0, offset);
                buffer = arr;
            }

            return buffer;
        }
    }

    [Flags]
    private enum Origin
    {
        None = 0,
        Unknown = 1,
        Foreign = 2,
        Reflection = 4,
        Own = 16
    }
}
