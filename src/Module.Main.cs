unsafe partial class Module
{
    /// <summary>
    /// Hands the arguments to main as C strings, after the program's path.
    /// </summary>
    public static int Main(string[] args)
    {
        int result;
        int i;
        sbyte** argv = stackalloc sbyte*[args.Length + 2];
        argv[0] = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(System.Environment.ProcessPath);
        i = 0;
        while (i < args.Length)
        {
            argv[i + 1] = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(args[i]);
            i += 1;
        }
        argv[args.Length + 1] = null;
        result = main(args.Length + 1, argv);
        return result;
    }

    /// <summary>
    /// Program -encrypt|-decrypt key extension file...: sets a Thin-ICE key from the key text and
    /// processes every file that each further argument matches.
    /// </summary>
    public static int main(int argc, sbyte** argv)
    {
        IceKey key;
        bool encrypt;
        int i;
        fixed (byte* usage = "usage: Program -encrypt|-decrypt <key> <extension> <file>..."u8, encryptOption = "-encrypt"u8, decryptOption = "-decrypt"u8)
        {
            if (argc < 5 || stricmp(argv[1], (sbyte*)encryptOption) != 0 && stricmp(argv[1], (sbyte*)decryptOption) != 0)
            {
                Endl(StreamInsertOperator(cout, (sbyte*)usage));
                exit(1);
            }
            encrypt = stricmp(argv[1], (sbyte*)encryptOption) == 0;
        }
        IceKeyConstruct(&key, 0);
        byte* keyBytes = stackalloc byte[IceKeySize(&key)];
        memset(keyBytes, 0, (uint)IceKeySize(&key));
        strncpy((sbyte*)keyBytes, argv[2], (uint)IceKeySize(&key));
        IceKeySet(&key, keyBytes);
        i = 4;
        while (i < argc)
        {
            ProcessPattern(&key, encrypt, argv[3], argv[i]);
            i += 1;
        }
        return 0;
    }

    /// <summary>
    /// Processes every file that the pattern matches; folders are skipped. A found name is joined
    /// to the pattern's folder part, up to and including its last '/' or '\'.
    /// </summary>
    public static void ProcessPattern(IceKey* key, bool encrypt, sbyte* ext, sbyte* pattern)
    {
        oslink.directory dir;
        std.basic_string path;
        uint folder;

        folder = CharLength(pattern);
        while (0 < folder && pattern[folder - 1] != '/' && pattern[folder - 1] != '\\')
        {
            folder = folder - 1;
        }
        StringTidy(&path, false);
        DirectoryConstruct(&dir, pattern);
        if (DirectoryStatus(&dir) == null)
        {
            fixed (byte* noMatch = "no file matches "u8)
            {
                Endl(StreamInsertOperator(StreamInsertOperator(cout, (sbyte*)noMatch), pattern));
            }
        }
        while (DirectoryStatus(&dir) != null)
        {
            StringAssign(&path, pattern);
            StringErase(&path, folder, npos);
            StringAppendOperator(&path, (sbyte*)((byte*)&dir + 52));
            if ((GetFileAttributesA(StringCStr(&path)) & 0x10) == 0)
            {
                ProcessFile(key, encrypt, ext, StringCStr(&path));
            }
            DirectoryNext(&dir);
        }
        DirectoryDestroy(&dir);
        StringDestroy(&path);
    }

    /// <summary>
    /// Reads the whole file, encrypts or decrypts every full block in place, leaves the bytes after
    /// the last full block as they are, and writes the result to the path with its extension
    /// replaced by ext.
    /// </summary>
    public static void ProcessFile(IceKey* key, bool encrypt, sbyte* ext, sbyte* path)
    {
        _iobuf* file;
        byte* data;
        int length;
        int i;
        sbyte* output = stackalloc sbyte[(int)(CharLength(path) + CharLength(ext) + 1)];

        fixed (byte* rb = "rb"u8, wb = "wb"u8, cannotOpen = "cannot open "u8, cannotCreate = "cannot create "u8, arrow = " -> "u8)
        {
            file = fopen(path, (sbyte*)rb);
            if (file == null)
            {
                Endl(StreamInsertOperator(StreamInsertOperator(cout, (sbyte*)cannotOpen), path));
                return;
            }
            fseek(file, 0, 2);
            length = ftell(file);
            rewind(file);
            data = (byte*)malloc((uint)length);
            fread(data, 1, (uint)length, file);
            fclose(file);
            i = 0;
            while (i + IceBlockSize(key) <= length)
            {
                if (encrypt)
                {
                    IceEncrypt(key, data + i, data + i);
                }
                else
                {
                    IceDecrypt(key, data + i, data + i);
                }
                i += IceBlockSize(key);
            }
            strcpy(output, path);
            SetExtention(output, CharLength(path), ext);
            file = fopen(output, (sbyte*)wb);
            if (file == null)
            {
                Endl(StreamInsertOperator(StreamInsertOperator(cout, (sbyte*)cannotCreate), output));
            }
            else
            {
                fwrite(data, 1, (uint)length, file);
                fclose(file);
                Endl(StreamInsertOperator(StreamInsertOperator(StreamInsertOperator(cout, path), (sbyte*)arrow), output));
            }
            free(data);
        }
    }

    /// <summary>
    /// Starts a search on the pattern; the end flag is set at once when nothing matches.
    /// </summary>
    public static oslink.directory* DirectoryConstruct(oslink.directory* self, sbyte* _Pattern)
    {
        *(int*)self = (int)FindFirstFileA(_Pattern, (_WIN32_FIND_DATAA*)((byte*)self + 8));
        *((byte*)self + 4) = *(int*)self == -1 ? (byte)1 : (byte)0;
        return self;
    }

    public static void DirectoryNext(oslink.directory* self)
    {
        if (FindNextFileA((void*)*(int*)self, (_WIN32_FIND_DATAA*)((byte*)self + 8)) == 0)
        {
            *((byte*)self + 4) = 1;
        }
    }

    public static void DirectoryDestroy(oslink.directory* self)
    {
        if (*(int*)self != -1)
        {
            FindClose((void*)*(int*)self);
        }
    }
}
