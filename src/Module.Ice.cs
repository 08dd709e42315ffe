unsafe partial class Module
{
    /// <summary>
    /// Set to 1 once IceSboxBuild() has built the S-boxes.
    /// </summary>
    public static int IceSboxBuilt;

    /// <summary>
    /// The four S-boxes, 1024 words each, box b starting at index b * 1024.
    /// </summary>
    public static uint* IceSbox = (uint*)malloc(4 * 1024 * 4);

    /// <summary>
    /// Builds the four S-boxes. Entry i of box b takes its column from bits 1..8 of i and its row
    /// from bits 0 and 9; the column, xored with the row's constant, is raised to the 7th power
    /// modulo the row's polynomial, placed in byte 3 - b and sent through the P-box.
    /// </summary>
    public static void IceSboxBuild()
    {
        int* sMod = stackalloc int[16] { 333, 313, 505, 369, 379, 375, 319, 391, 361, 445, 451, 397, 397, 425, 395, 505 };
        int* sXor = stackalloc int[16] { 0x83, 0x85, 0x9b, 0xcd, 0xcc, 0xa7, 0xad, 0x41, 0x4b, 0x2e, 0xd4, 0x33, 0xea, 0xcb, 0x2e, 0x04 };
        uint* pBox = stackalloc uint[32] {
            0x00000001, 0x00000080, 0x00000400, 0x00002000, 0x00080000, 0x00200000, 0x01000000, 0x40000000,
            0x00000008, 0x00000020, 0x00000100, 0x00004000, 0x00010000, 0x00800000, 0x04000000, 0x20000000,
            0x00000004, 0x00000010, 0x00000200, 0x00008000, 0x00020000, 0x00400000, 0x08000000, 0x10000000,
            0x00000002, 0x00000040, 0x00000800, 0x00001000, 0x00040000, 0x00100000, 0x02000000, 0x80000000 };
        int b;
        int i;
        int row;
        int bit;
        uint x;
        uint value;

        b = 0;
        while (b < 4)
        {
            i = 0;
            while (i < 1024)
            {
                row = (i & 1) | ((i & 0x200) >> 8);
                x = GfExp7((uint)(((i >> 1) & 0xff) ^ sXor[b * 4 + row]), (uint)sMod[b * 4 + row]) << (24 - 8 * b);
                value = 0;
                bit = 0;
                while (x != 0)
                {
                    if ((x & 1) != 0)
                    {
                        value = value | pBox[bit];
                    }
                    x = x >> 1;
                    bit += 1;
                }
                IceSbox[b * 1024 + i] = value;
                i += 1;
            }
            b += 1;
        }
    }

    /// <summary>
    /// The round function: expands p to two 20-bit halves, swaps the bits that the subkey's third
    /// word selects, xors in the first two words and looks the four 10-bit parts up in the S-boxes.
    /// </summary>
    public static uint IceRound(uint p, IceSubkey* sk)
    {
        uint result;
        uint tl;
        uint tr;
        uint left;
        uint right;

        tl = ((p >> 16) & 0x3ff) | (((p >> 14) | (p << 18)) & 0xffc00);
        tr = (p & 0x3ff) | ((p << 2) & 0xffc00);
        left = *(uint*)((byte*)sk + 8) & (tl ^ tr);
        right = left ^ tr;
        left = left ^ tl;
        left = left ^ *(uint*)sk;
        right = right ^ *(uint*)((byte*)sk + 4);
        result = IceSbox[left >> 10] | IceSbox[1024 + (left & 0x3ff)] | IceSbox[2048 + (right >> 10)] | IceSbox[3072 + (right & 0x3ff)];
        return result;
    }

    /// <summary>
    /// Sets the key from IceKeySize(self) bytes, read as big-endian 16-bit words. Each 8 bytes of
    /// key fill 8 subkeys from the front and, unless there are only 8 rounds, 8 from the back with
    /// the second half of the rotation table.
    /// </summary>
    public static void IceKeySet(IceKey* self, byte* key)
    {
        ushort* kb = stackalloc ushort[4];
        int* keyrot = stackalloc int[16] { 0, 1, 2, 3, 2, 1, 3, 0, 1, 3, 2, 0, 3, 1, 0, 2 };
        int i;
        int j;

        i = 0;
        while (i < *(int*)self)
        {
            j = 0;
            while (j < 4)
            {
                kb[3 - j] = (ushort)((key[i * 8 + j * 2] << 8) | key[i * 8 + j * 2 + 1]);
                j += 1;
            }
            IceScheduleBuild(self, kb, i * 8, keyrot);
            if (*(int*)((byte*)self + 4) != 8)
            {
                IceScheduleBuild(self, kb, *(int*)((byte*)self + 4) - 8 - i * 8, keyrot + 8);
            }
            i += 1;
        }
    }
}
