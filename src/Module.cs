unsafe partial class Module
{
    #region DllImports

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void* @new(uint p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void delete(void* p0);

    /// <summary>
    /// Counterpart of LockitConstruct: storage built there is passed here when the lock is no
    /// longer needed.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCP80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void LockitDestroy(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    std._Lockit* p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Runtime.InteropServices.DllImport("MSVCP80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern std._Lockit* LockitConstruct(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    std._Lockit* p0,
        [System.Runtime.InteropServices.In()]
                    int p1);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCP80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void id(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    exception* p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCP80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void ie(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    void* p0);

    /// <summary>
    /// Raises a native C++ exception using the object at p0 and the throw description at p1.
    /// Control does not return from it normally.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void _CxxThrowException(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    void* p0,
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    _s__ThrowInfo* p1);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.SpecialName]
    [System.Runtime.InteropServices.DllImport("MSVCP80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern exception* ig(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    exception* p0,
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    exception* p1);

    /// <summary>
    /// Ends the process with status p0.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void exit([System.Runtime.InteropServices.In()]
                    int p0);

    /// <summary>
    /// strcpy and strcat, both used by SetExtention, write into p0 with no size limit. The
    /// destination must have room for the result plus its terminator.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern sbyte* strcpy(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    sbyte* p0,
        [System.Runtime.InteropServices.In()]
                    sbyte* p1);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern sbyte* strcat(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    sbyte* p0,
        [System.Runtime.InteropServices.In()]
                    sbyte* p1);

    /// <summary>
    /// Returns a pointer into p0 at the first occurrence of p1, or null when there is none.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern sbyte* strstr(
        [System.Runtime.InteropServices.In()]
                    sbyte* p0,
        [System.Runtime.InteropServices.In()]
                    sbyte* p1);

    /// <summary>
    /// Counts the bytes before the terminator. CharLength and the char-pointer overloads of
    /// StringAssign and StringAppend get their lengths from it.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern uint strlen([System.Runtime.InteropServices.In()]
                    sbyte* p0);

    /// <summary>
    /// Compares two strings ignoring letter case and returns 0 when they are equal.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern int stricmp(
        [System.Runtime.InteropServices.In()]
                    sbyte* p0,
        [System.Runtime.InteropServices.In()]
                    sbyte* p1);

    /// <summary>
    /// Fills p2 bytes at p0 with the low byte of p1 and returns p0.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void* memset(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    void* p0,
        [System.Runtime.InteropServices.In()]
                    int p1,
        [System.Runtime.InteropServices.In()]
                    uint p2);

    /// <summary>
    /// Copies at most p2 bytes and adds no terminator when p1 is p2 bytes long or longer.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern sbyte* strncpy(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    sbyte* p0,
        [System.Runtime.InteropServices.In()]
                    sbyte* p1,
        [System.Runtime.InteropServices.In()]
                    uint p2);

    /// <summary>
    /// Starts a search for the pattern p0, fills p1 with the first match and returns a handle. That
    /// handle must later go to FindClose. On failure the result is the all-ones pointer.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void* FindFirstFileA(
        [System.Runtime.InteropServices.In()]
                    sbyte* p0,
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    _WIN32_FIND_DATAA* p1);

    /// <summary>
    /// Returns the attribute bits for path p0, or all ones when the path cannot be queried.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern uint GetFileAttributesA([System.Runtime.InteropServices.In()]
                    sbyte* p0);

    /// <summary>
    /// Ends a search started by FindFirstFileA. A nonzero result means success.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern int FindClose([System.Runtime.InteropServices.In()]
                    void* p0);

    /// <summary>
    /// Overwrites p1 with the next match. Returns zero when no match is left or the call fails.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("kernel32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern int FindNextFileA(
        [System.Runtime.InteropServices.In()]
                    void* p0,
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    _WIN32_FIND_DATAA* p1);

    /// <summary>
    /// fwrite and fread move p2 items of p1 bytes each and return the number of whole items moved.
    /// That number can fall short of p2 on error or at end of file.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern uint fwrite(
        [System.Runtime.InteropServices.In()]
                    void* p0,
        [System.Runtime.InteropServices.In()]
                    uint p1,
        [System.Runtime.InteropServices.In()]
                    uint p2,
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    _iobuf* p3);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void free([System.Runtime.InteropServices.In()]
                    void* p0);

    /// <summary>
    /// Requires the two ranges not to overlap. CharCopy uses this, while CharMove uses memmove,
    /// which handles overlapping ranges such as the ones StringErase shifts.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void* memcpy(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    void* p0,
        [System.Runtime.InteropServices.In()]
                    void* p1,
        [System.Runtime.InteropServices.In()]
                    uint p2);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern uint fread(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    void* p0,
        [System.Runtime.InteropServices.In()]
                    uint p1,
        [System.Runtime.InteropServices.In()]
                    uint p2,
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    _iobuf* p3);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern int fclose([System.Runtime.InteropServices.In()]
                    _iobuf* p0);

    /// <summary>
    /// Returns null when p0 bytes cannot be allocated.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void* malloc([System.Runtime.InteropServices.In()]
                    uint p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void rewind([System.Runtime.InteropServices.In()]
                    _iobuf* p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern int ftell([System.Runtime.InteropServices.In()]
                    _iobuf* p0);

    /// <summary>
    /// p2 picks the origin the offset p1 counts from. The result is 0 on success.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern int fseek(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    _iobuf* p0,
        [System.Runtime.InteropServices.In()]
                    int p1,
        [System.Runtime.InteropServices.In()]
                    int p2);

    /// <summary>
    /// Returns null when the file cannot be opened in mode p1.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern _iobuf* fopen(
        [System.Runtime.InteropServices.In()]
                    sbyte* p0,
        [System.Runtime.InteropServices.In()]
                    sbyte* p1);

    /// <summary>
    /// Undoes __CxxRegisterExceptionObject. The two are used as a pair around the handling of one
    /// caught native exception.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void __CxxUnregisterExceptionObject(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    void* p0,
        [System.Runtime.InteropServices.In()]
                    int p1);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern int __CxxRegisterExceptionObject(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    void* p0,
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    void* p1);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern int __CxxQueryExceptionSize();

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern int __CxxDetectRethrow(
        [System.Runtime.InteropServices.In()]
                    void* p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern int __CxxExceptionFilter(
        [System.Runtime.InteropServices.In()]
                    void* p0,
        [System.Runtime.InteropServices.In()]
                    void* p1,
        [System.Runtime.InteropServices.In()]
                    int p2,
        [System.Runtime.InteropServices.In()]
                    void* p3);

    /// <summary>
    /// Error path taken by StringAssign, StringAppend and StringErase when an offset passes the
    /// string's length. The code after each call continues as if the offset were in range.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCP80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void StringXran(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    std._String_base* p0);

    /// <summary>
    /// Clear calls this with the final state bits in p1 and the exception flag in p2.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCP80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void IosBaseClear(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    std.ios_base* p0,
        [System.Runtime.InteropServices.In()]
                    int p1,
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
                    bool p2);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I1)]
    [System.Runtime.InteropServices.DllImport("MSVCP80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern bool ij();

    /// <summary>
    /// Error path taken by StringGrow and StringAppend when a requested length exceeds the limit.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCP80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void StringXlen(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    std._String_base* p0);

    /// <summary>
    /// Copies p2 bytes correctly even when source and destination overlap. CharMove relies on this.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void* memmove(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    void* p0,
        [System.Runtime.InteropServices.In()]
                    void* p1,
        [System.Runtime.InteropServices.In()]
                    uint p2);

    /// <summary>
    /// MutexLock and MutexUnlock act on the mutex stored at offset 4 of a stream buffer, through
    /// StreambufLock and StreambufUnlock. Every lock needs a matching unlock.
    /// </summary>
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCP80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void MutexLock(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    std._Mutex* p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCP80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern void MutexUnlock(
        [System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.Out()]
                    std._Mutex* p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("MSVCR80.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = false, PreserveSig = true)]
    public static extern uint _mainCRTStartup();
    #endregion

    /// <summary>
    /// Multiplies a and b as polynomials over GF(2), reducing modulo m. For each set bit of b the
    /// current a is XORed into the result, then a is doubled and, once it reaches 256, XORed with
    /// m. Example: a=3, b=3 adds 3 for the low bit, a becomes 6, the next bit adds 6, so the result
    /// is 3^6=5.
    /// </summary>
    public static uint GfMultiply(uint a, uint b, uint m)
    {
        uint result = 0;
        while (b != 0)
        {
            // XOR acts as addition here, so no carry ever passes between bits.
            if ((b & 1) != 0)
            {
                result = result ^ a;
            }
            a = a << 1;
            b = b >> 1;
            // The reduction follows every shift, so a is folded back before it is shifted again.
            // When m has bit 8 set, this clears the overflow bit.
            if (a >= 256)
            {
                a = a ^ m;
            }
        }
        return result;
    }

    /// <summary>
    /// Raises b to the seventh power under modulus m with four multiplications: b squared, then b
    /// cubed, then b to the sixth, then times b once more. For any m, b=1 gives 1.
    /// </summary>
    public static uint GfExp7(uint b, uint m)
    {
        uint result;
        // Zero maps to zero. GfMultiply would produce the same result, so this branch only skips
        // the work.
        if (b == 0)
        {
            result = 0;
        }
        else
        {
            uint a;
            a = GfMultiply(b, b, m);
            a = GfMultiply(b, a, m);
            a = GfMultiply(a, a, m);
            result = GfMultiply(b, a, m);
        }
        return result;
    }

    /// <summary>
    /// Lazily runs IceSboxBuild() once per process, guarded by IceSboxBuilt. Then it allocates the subkey table. The
    /// key object holds the size at offset 0, the round count at offset 4 and the table pointer at
    /// offset 8, and every Ice* method reads these offsets.
    /// </summary>
    public static IceKey* IceKeyConstruct(IceKey* self, int n)
    {
        if (IceSboxBuilt == 0)
        {
            IceSboxBuild();
            IceSboxBuilt = 1;
        }
        // A size below 1, zero and negatives included, becomes size 1 with 8 rounds. Otherwise
        // each unit of size gives 16 rounds, so n=2 gives 32. The table takes 12 bytes per round,
        // one subkey each: 96 bytes for 8 rounds, 384 for 32. The table pointer is stored as a
        // 32-bit int.
        if (n < 1)
        {
            *(int*)self = 1;
            *(int*)((byte*)self + 4) = 8;
        }
        else
        {
            *(int*)self = n;
            *(int*)((byte*)self + 4) = n * 16;
        }
        *(int*)((byte*)self + 8) = (int)@new((uint)(*(int*)((byte*)self + 4) * 12));
        // No subkey is written here. IceScheduleBuild fills them eight at a time, and the table
        // must be filled before IceEncrypt or IceDecrypt reads it.
        return self;
    }

    /// <summary>
    /// Encrypts one 8-byte block. Bytes 0–3 form l and bytes 4–7 form r, both big-endian. Each loop
    /// pass applies two rounds, mixing r into l with subkey i and then the new l into r with subkey
    /// i+1. This needs an even round count, and 8 or n*16 from IceKeyConstruct is always even.
    /// </summary>
    public static void IceEncrypt(IceKey* self, byte* plaintext, byte* ciphertext)
    {
        int i;
        uint l;
        uint r;
        l = ((uint)plaintext[0] << 24) | ((uint)plaintext[1] << 16) | ((uint)plaintext[2] << 8) | plaintext[3];
        r = ((uint)plaintext[4] << 24) | ((uint)plaintext[5] << 16) | ((uint)plaintext[6] << 8) | plaintext[7];
        i = 0;
        while (i < *(int*)((byte*)self + 4))
        {
            // IceRound gets subkey i at the table address plus i*12. With 8 rounds the last pass
            // runs at i=6 and uses subkeys 6 and 7.
            l = l ^ IceRound(r, (IceSubkey*)(*(int*)((byte*)self + 8) + i * 12));
            r = r ^ IceRound(l, (IceSubkey*)(*(int*)((byte*)self + 8) + (i + 1) * 12));
            i += 2;
        }
        // All eight input bytes are already held in l and r, so plaintext and ciphertext may be
        // the same buffer. The halves come out swapped: r goes to bytes 0–3 and l to bytes 4–7.
        i = 0;
        while (i < 4)
        {
            // Each step stores the low byte of each half into the last unwritten slot, then shifts
            // the half right. Example: r=0x01020304 yields bytes 0–3 as 01 02 03 04.
            ciphertext[3 - i] = (byte)(r & 255);
            ciphertext[7 - i] = (byte)(l & 255);
            r = r >> 8;
            l = l >> 8;
            i += 1;
        }
    }

    /// <summary>
    /// Walks the subkeys from the last down. With 8 rounds, i takes 7, 5, 3, 1 and each pass uses
    /// subkeys i and then i-1, stopping once i reaches -1. IceEncrypt wrote its halves swapped, so
    /// l here starts as the final r, and each step cancels the matching encryption step.
    /// </summary>
    public static void IceDecrypt(IceKey* self, byte* ciphertext, byte* plaintext)
    {
        int i;
        uint l;
        uint r;
        l = ((uint)ciphertext[0] << 24) | ((uint)ciphertext[1] << 16) | ((uint)ciphertext[2] << 8) | ciphertext[3];
        r = ((uint)ciphertext[4] << 24) | ((uint)ciphertext[5] << 16) | ((uint)ciphertext[6] << 8) | ciphertext[7];
        i = *(int*)((byte*)self + 4) - 1;
        while (i > 0)
        {
            l = l ^ IceRound(r, (IceSubkey*)(*(int*)((byte*)self + 8) + i * 12));
            r = r ^ IceRound(l, (IceSubkey*)(*(int*)((byte*)self + 8) + (i - 1) * 12));
            i -= 2;
        }
        // As in IceEncrypt, the input is fully read before output starts, so both pointers may
        // name one buffer.
        i = 0;
        while (i < 4)
        {
            plaintext[3 - i] = (byte)(r & 255);
            plaintext[7 - i] = (byte)(l & 255);
            r = r >> 8;
            l = l >> 8;
            i += 1;
        }
    }

    /// <summary>
    /// Fills eight consecutive subkeys, starting at index n, from the four 16-bit words in k.
    /// Entries n through n+7 must lie inside the table, and keyrot needs at least eight entries. k
    /// is changed in place, so a caller that needs the key words afterwards must pass a copy.
    /// </summary>
    public static void IceScheduleBuild(IceKey* self, ushort* k, int n, int* keyrot)
    {
        int j;
        int i;
        int kRot;
        IceSubkey* ksp;

        i = 0;
        while (i < 8)
        {
            kRot = keyrot[i];
            ksp = (IceSubkey*)(*(int*)((byte*)self + 8) + (n + i) * 12);
            j = 0;
            // Zeroes the three 32-bit words of the subkey before bits are shifted into them.
            while (j < 3)
            {
                *(int*)((byte*)ksp + j * 4) = 0;
                j += 1;
            }
            j = 0;
            while (j < 15)
            {
                uint* dest;
                int p;
                // The 15 passes cycle through words 0,1,2,0,1,2…, so each word receives five
                // passes of four bits, 20 bits in all. Word 0 is fed by passes 0, 3, 6, 9 and 12.
                dest = (uint*)((byte*)ksp + j % 3 * 4);
                p = 0;
                while (p < 4)
                {
                    ushort* src1;
                    int bit;
                    // Masking with 3 keeps the index inside the four key words. For example, a
                    // keyrot value of 3 with p=2 reads k[1].
                    src1 = k + ((kRot + p) & 3);
                    bit = *src1 & 1;
                    *dest = (*dest << 1) | (uint)bit;
                    *src1 = (ushort)((*src1 >> 1) | ((bit ^ 1) << 15));
                    p += 1;
                }
                j += 1;
            }
            i += 1;
        }
    }

    /// <summary>
    /// Reports eight bytes per unit of the stored size, so n=1 or any n below 1 gives 8 and n=2
    /// gives 16.
    /// </summary>
    public static int IceKeySize(IceKey* self)
    {
        int result;
        result = *(int*)self * 8;
        return result;
    }

    /// <summary>
    /// Always 8, the block length IceEncrypt and IceDecrypt process.
    /// </summary>
    public static int IceBlockSize(IceKey* self)
    {
        int result;
        result = 8;
        return result;
    }

    public static void CharAssign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// _First must be null-terminated. The count excludes the terminator.
    /// </summary>
    public static uint CharLength(sbyte* _First)
    {
        uint result;
        result = strlen(_First);
        return result;
    }

    /// <summary>
    /// Returns _First1. The ranges must not overlap; CharMove is the variant for overlapping ones.
    /// </summary>
    public static sbyte* CharCopy(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        sbyte* result;
        result = (sbyte*)memcpy(_First1, _First2, _Count);
        return result;
    }

    public static sbyte* CharMove(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        sbyte* result;
        result = (sbyte*)memmove(_First1, _First2, _Count);
        return result;
    }

    /// <summary>
    /// Reads the character as an unsigned byte, so 0xE9 gives 233 rather than a negative number.
    /// Every character therefore maps into 0–255.
    /// </summary>
    public static int CharToInt(sbyte* _Ch)
    {
        int result;
        result = *(byte*)_Ch;
        return result;
    }

    public static bool IntTypeEquals(int* _Left, int* _Right)
    {
        bool result;
        result = *_Left == *_Right;
        return result;
    }

    /// <summary>
    /// -1 lies outside 0–255, so it can never equal a CharToInt result.
    /// </summary>
    public static int Eof()
    {
        int result;
        result = -1;
        return result;
    }

    public static std.h* HConstruct(std.h* self, std.h* __unnamed000)
    {
        return self;
    }

    /// <summary>
    /// The message string sits at byte offset 12 of the error object. The pointer returned points
    /// into it and is only good while that string is unchanged.
    /// </summary>
    public static sbyte* RuntimeErrorWhat(std.runtime_error* self)
    {
        sbyte* result;
        result = StringCStr((std.basic_string*)((byte*)self + 12));
        return result;
    }

    /// <summary>
    /// Copying goes through TimevecAssign, so this constructor takes the value from _Right and
    /// leaves _Right holding 0.
    /// </summary>
    public static std._Timevec* TimevecConstruct(std._Timevec* self, std._Timevec* _Right)
    {
        TimevecAssign(self, _Right);
        return self;
    }

    /// <summary>
    /// Transfers rather than copies: the one int field moves to self and _Right is zeroed.
    /// Afterwards only self holds the value.
    /// </summary>
    public static std._Timevec* TimevecAssign(std._Timevec* self, std._Timevec* _Right)
    {
        std._Timevec* result;
        *(int*)self = *(int*)_Right;
        *(int*)_Right = 0;
        result = self;
        return result;
    }

    /// <summary>
    /// The copy holds the same pointer as _Right, and FacetIncref is called on it once it is copied.
    /// </summary>
    public static std.locale* LocaleConstruct(std.locale* self, std.locale* _Right)
    {
        *(int*)self = *(int*)_Right;
        FacetIncref(*(int*)self);
        return self;
    }

    /// <summary>
    /// The state bits are stored at offset 4 of the stream base.
    /// </summary>
    public static int StreamState(std.ios_base* self)
    {
        int result;
        result = *(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// True only when no state bit at all is set.
    /// </summary>
    public static bool StreamGood(std.ios_base* self)
    {
        bool result;
        result = StreamState(self) == 0;
        return result;
    }

    /// <summary>
    /// Tests only the bits valued 2 and 4. A state of 1 alone leaves this false even though
    /// StreamGood is also false.
    /// </summary>
    public static bool StreamFail(std.ios_base* self)
    {
        bool result;
        result = (StreamState(self) & 6) != 0;
        return result;
    }

    public static int StreamFlags(std.ios_base* self)
    {
        int result;
        result = *(int*)((byte*)self + 12);
        return result;
    }

    /// <summary>
    /// The field width is stored at offset 20.
    /// </summary>
    public static int StreamWidth(std.ios_base* self)
    {
        int result;
        result = *(int*)((byte*)self + 20);
        return result;
    }

    /// <summary>
    /// Stores the new width and returns the old one, so a caller can put it back afterwards.
    /// </summary>
    public static int StreamWidth(std.ios_base* self, int _Newwidth)
    {
        int result;
        int old_value;

        old_value = *(int*)((byte*)self + 20);
        *(int*)((byte*)self + 20) = _Newwidth;
        result = old_value;
        return result;
    }

    /// <summary>
    /// Writes a newline (10) and calls StreamFlush, then returns the same stream so calls can be chained.
    /// </summary>
    public static std.basic_ostream* Endl(std.basic_ostream* _Ostr)
    {
        std.basic_ostream* result;
        StreamPut(_Ostr, 10);
        StreamFlush(_Ostr);
        result = _Ostr;
        return result;
    }

    /// <summary>
    /// Reads the flag byte at offset 4. A zero flag yields the all-ones pointer and any other value
    /// yields null, so the result is non-null exactly when the flag is 0.
    /// </summary>
    public static void* DirectoryStatus(oslink.directory* self)
    {
        void* result;
        result = *((byte*)self + 4) == 0 ? (void*)~0 : (void*)0;
        return result;
    }

    /// <summary>
    /// Replaces or adds a file extension in place. The method scans back from dest[length] for a
    /// dot. If it finds one after index 0, ext is copied over it. Otherwise ext is appended.
    /// Example: "a.txt" with length 5 stops at i=1, so ".bin" gives "a.bin", while "name" reaches
    /// i=0 and becomes "name.bin".
    /// </summary>
    public static void SetExtention(sbyte* dest, uint length, sbyte* ext)
    {
        uint i;
        i = length;
        // dest[i] is tested before i > 0, so dest[length] is read first and must lie inside the
        // buffer. At i=0 the loop stops whatever dest[0] holds.
        while (dest[i] != '.' && i > 0)
        {
            i = i - 1;
        }
        // Reaching 0 covers both a name with no dot and one whose only dot is at index 0. For
        // example, ".cfg" has ext appended after it.
        if (i == 0)
        {
            strcat(dest, ext);
        }
        else
        {
            // Writing starts at the dot itself, so ext replaces the dot and should carry its own.
            // dest must have room for the longer result.
            strcpy(dest + i, ext);
        }
    }

    /// <summary>
    /// Releases any heap buffer and leaves the object in its empty inline form.
    /// </summary>
    public static void StringDestroy(std.basic_string* self)
    {
        StringTidy(self, true);
    }

    /// <summary>
    /// These operator forms only forward to StringAssign or StringAppend and return self, so calls
    /// can be chained.
    /// </summary>
    public static std.basic_string* StringAssignOperator(std.basic_string* self, std.basic_string* _Right)
    {
        std.basic_string* result;
        result = StringAssign(self, _Right);
        return result;
    }

    public static std.basic_string* StringAssignOperator(std.basic_string* self, sbyte* _Ptr)
    {
        std.basic_string* result;
        result = StringAssign(self, _Ptr);
        return result;
    }

    public static std.basic_string* StringAppendOperator(std.basic_string* self, sbyte* _Ptr)
    {
        std.basic_string* result;
        result = StringAppend(self, _Ptr);
        return result;
    }

    /// <summary>
    /// The offset is not checked. _Off may equal the length to reach the terminator but should not
    /// pass it.
    /// </summary>
    public static sbyte* StringAt(std.basic_string* self, uint _Off)
    {
        sbyte* result;
        result = StringPtr(self) + _Off;
        return result;
    }

    public static sbyte* StringCStr(std.basic_string* self)
    {
        sbyte* result;
        result = StringConstPtr(self);
        return result;
    }

    /// <summary>
    /// StringSize and StringLength read the same count at offset 20, which excludes the terminator.
    /// </summary>
    public static uint StringSize(std.basic_string* self)
    {
        int result;
        result = *(int*)((byte*)self + 20);
        return (uint)result;
    }

    public static uint StringLength(std.basic_string* self)
    {
        int result;
        result = *(int*)((byte*)self + 20);
        return (uint)result;
    }

    /// <summary>
    /// Only ever adds bits: the new state is the old state ORed with _State. A zero _State leaves
    /// the stream untouched, so no call here clears a bit.
    /// </summary>
    public static void SetState(std.basic_ios* self, int _State, bool _Except)
    {
        if (_State != 0)
        {
            Clear(self, StreamState((std.ios_base*)self) | _State, _Except);
        }
    }

    /// <summary>
    /// The stream buffer pointer is stored at offset 40, the same field Clear checks for zero.
    /// </summary>
    public static std.basic_streambuf* Rdbuf(std.basic_ios* self)
    {
        std.basic_streambuf* result;
        result = (std.basic_streambuf*)*(int*)((byte*)self + 40);
        return result;
    }

    /// <summary>
    /// The length comes from strlen, so _Ptr must be null-terminated.
    /// </summary>
    public static std.basic_string* StringAppend(std.basic_string* self, sbyte* _Ptr)
    {
        std.basic_string* result;
        result = StringAppend(self, _Ptr, CharLength(_Ptr));
        return result;
    }

    /// <summary>
    /// Copies the whole string by passing offset 0 and npos as the count. The four-argument
    /// overload clamps that count to the length.
    /// </summary>
    public static std.basic_string* StringAssign(std.basic_string* self, std.basic_string* _Right)
    {
        std.basic_string* result;
        result = StringAssign(self, _Right, 0, npos);
        return result;
    }

    public static std.basic_string* StringAssign(std.basic_string* self, std.basic_string* _Right, uint _Roff, uint _Count)
    {
        std.basic_string* result;
        uint count;
        if (StringLength(_Right) < _Roff)
        {
            StringXran((std._String_base*)self);
        }
        // From here on, _Roff is taken to be at most the length, so this subtraction does not
        // wrap. npos is passed as _Count to mean "through the end".
        count = StringLength(_Right) - _Roff;
        // Clamps the count. A string of length 6 with _Roff 1 and _Count 3 copies 3 characters,
        // and with _Count npos copies 5.
        if (_Count < count)
        {
            count = _Count;
        }
        // Assigning a string from itself trims in place. For "abcdef" with _Roff 1 and count 3,
        // the first erase leaves "abcd" and the second removes the "a", giving "bcd".
        if (self == _Right)
        {
            StringErase(self, _Roff + count, npos);
            StringErase(self, 0, _Roff);
        }
        else if (StringGrow(self, count, true))
        {
            // Runs only when StringGrow reports a nonzero count. Because _Trim is true, a count of
            // 0 has already emptied the string through StringTidy, and the old contents are not
            // kept when the buffer grows.
            CharCopy(StringPtr(self), StringConstPtr(_Right) + _Roff, count);
            StringEos(self, count);
        }
        result = self;
        return result;
    }

    public static std.basic_string* StringAssign(std.basic_string* self, sbyte* _Ptr)
    {
        std.basic_string* result;
        result = StringAssign(self, _Ptr, CharLength(_Ptr));
        return result;
    }

    /// <summary>
    /// A capacity of 16 or more at offset 24 means the characters live on the heap, with the
    /// pointer stored at offset 4. Below that, the bytes at offset 4 hold the text directly, up to
    /// 15 characters plus the terminator.
    /// </summary>
    public static sbyte* StringPtr(std.basic_string* self)
    {
        sbyte* result;
        result = 16 <= *(uint*)((byte*)self + 24) ? (sbyte*)*(int*)((byte*)self + 4) : (sbyte*)((byte*)self + 4);
        return result;
    }

    public static sbyte* StringConstPtr(std.basic_string* self)
    {
        sbyte* result;
        result = 16 <= *(uint*)((byte*)self + 24) ? (sbyte*)*(int*)((byte*)self + 4) : (sbyte*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// With _Built false nothing is freed; the fields are only reset. That suits storage not yet
    /// holding a string.
    /// </summary>
    public static void StringTidy(std.basic_string* self, bool _Built)
    {
        // Frees capacity plus one bytes, counting the terminator. Deallocate ignores the count
        // anyway.
        if (_Built && 16 <= *(uint*)((byte*)self + 24))
        {
            Deallocate((std.allocator*)self, StringPtr(self), *(uint*)((byte*)self + 24) + 1);
        }
        *(int*)((byte*)self + 24) = 15;
        // Setting capacity to 15 marks the inline buffer as current, so StringPtr returns offset 4
        // from here on and the string reads as empty.
        StringEos(self, 0);
    }

    /// <summary>
    /// The allocator holds no state, and both AllocatorCopy overloads return self without reading
    /// _Right.
    /// </summary>
    public static std.ai* AllocatorConstruct(std.ai* self, std.allocator* _Al)
    {
        AllocatorCopy((std.allocator*)self, _Al);
        return self;
    }

    public static std.allocator* AllocatorCopy(std.allocator* self)
    {
        return self;
    }

    public static std.allocator* AllocatorCopy(std.allocator* self, std.allocator* _Right)
    {
        return self;
    }

    /// <summary>
    /// Adds the bit valued 4 whenever the buffer pointer at offset 40 is zero. For example,
    /// Clear(self, 0, false) on a stream with no buffer still sets state 4.
    /// </summary>
    public static void Clear(std.basic_ios* self, int _State, bool _Except)
    {
        int state;
        state = _State;
        if (*(int*)((byte*)self + 40) == 0)
        {
            state = state | 4;
        }
        IosBaseClear((std.ios_base*)self, state, _Except);
    }

    /// <summary>
    /// Reads the sentry's flag byte at offset 4. Any nonzero value counts as true.
    /// </summary>
    public static bool SentryOk(std.basic_ostream.sentry* self)
    {
        bool result;
        result = *((byte*)self + 4) != 0;
        return result;
    }

    /// <summary>
    /// Locks the buffer's mutex at offset 4. StreambufUnlock must be called afterwards on the same
    /// buffer.
    /// </summary>
    public static void StreambufLock(std.basic_streambuf* self)
    {
        MutexLock((std._Mutex*)((byte*)self + 4));
    }

    /// <summary>
    /// Removes _Count characters starting at _Off by moving the tail down. Example: "hello" with
    /// _Off 1 and _Count 2 moves "lo" to index 1, giving "hlo" with size 3.
    /// </summary>
    public static std.basic_string* StringErase(std.basic_string* self, uint _Off, uint _Count)
    {
        std.basic_string* result;
        uint size;
        // An offset equal to the size is allowed and removes nothing. Only a larger one takes the
        // error path.
        if (*(uint*)((byte*)self + 20) < _Off)
        {
            StringXran((std._String_base*)self);
        }
        // Clamps the count to what lies after _Off, so npos erases through the end.
        if (*(uint*)((byte*)self + 20) - _Off < _Count)
        {
            _Count = *(uint*)((byte*)self + 20) - _Off;
        }
        if (0 < _Count)
        {
            // Moves size - _Off - _Count characters. The terminator is not part of the move;
            // StringEos writes it afterwards.
            CharMove(StringPtr(self) + _Off, StringPtr(self) + _Off + _Count, *(uint*)((byte*)self + 20) - _Off - _Count);
            size = *(uint*)((byte*)self + 20) - _Count;
            // The new size is never above the capacity, so this StringGrow call does not
            // reallocate. For a size of 0, StringGrow writes the terminator itself and returns
            // false.
            if (StringGrow(self, size, false))
            {
                StringEos(self, size);
            }
        }
        result = self;
        return result;
    }

    /// <summary>
    /// Makes room for _Newsize characters and returns whether that size is nonzero. Callers copy
    /// and write a terminator only on true, so every zero size is handled here.
    /// </summary>
    public static bool StringGrow(std.basic_string* self, uint _Newsize, bool _Trim)
    {
        bool result;
        if (StringMaxSize(self) < _Newsize)
        {
            StringXlen((std._String_base*)self);
        }
        if (*(uint*)((byte*)self + 24) < _Newsize)
        {
            uint size;
            // With _Trim set the old contents are not kept (0 characters), because the caller is
            // about to overwrite them. Otherwise the current size is preserved across the
            // reallocation.
            size = _Trim ? 0 : *(uint*)((byte*)self + 20);
            StringCopy(self, _Newsize, size);
        }
        else if (_Trim && _Newsize < 16)
        {
            // Trimming to a short length releases any heap buffer and goes back to the inline one.
            // The contents are dropped here as well.
            StringTidy(self, true);
        }
        else if (_Newsize == 0)
        {
            // An empty result with room to spare only needs its terminator placed at index 0.
            StringEos(self, 0);
        }
        result = 0 < _Newsize;
        return result;
    }

    public static void Deallocate(std.allocator* self, sbyte* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// The tied stream pointer is stored at offset 44 of the stream.
    /// </summary>
    public static std.basic_ostream* Tie(std.basic_ios* self)
    {
        std.basic_ostream* result;
        result = (std.basic_ostream*)*(int*)((byte*)self + 44);
        return result;
    }

    public static void StreambufUnlock(std.basic_streambuf* self)
    {
        MutexUnlock((std._Mutex*)((byte*)self + 4));
    }

    /// <summary>
    /// Appends up to _Count characters of _Right, starting at _Roff, to the end of self. The count
    /// is first clamped to what _Right holds past _Roff.
    /// </summary>
    public static std.basic_string* StringAppend(std.basic_string* self, std.basic_string* _Right, uint _Roff, uint _Count)
    {
        std.basic_string* result;
        uint count;
        if (StringLength(_Right) < _Roff)
        {
            StringXran((std._String_base*)self);
        }
        count = StringLength(_Right) - _Roff;
        if (count < _Count)
        {
            _Count = count;
        }
        // Written as npos - size <= _Count so that size + _Count is never computed when it could
        // overflow.
        if (npos - *(uint*)((byte*)self + 20) <= _Count)
        {
            StringXlen((std._String_base*)self);
        }
        if (0 < _Count)
        {
            // New size = old size + _Count. The overflow check above keeps this sum from wrapping.
            count = *(uint*)((byte*)self + 20) + _Count;
            if (StringGrow(self, count, false))
            {
                // The source pointer is read only after StringGrow returns. Appending a string to
                // itself therefore copies from its current buffer even when the grow reallocated,
                // since the old characters were preserved.
                CharCopy(StringPtr(self) + *(int*)((byte*)self + 20), StringConstPtr(_Right) + _Roff, _Count);
                StringEos(self, count);
            }
        }
        result = self;
        return result;
    }

    /// <summary>
    /// Keeps one unit back for the terminator. With AllocatorMaxSize returning uint.MaxValue, the
    /// limit is 4294967294.
    /// </summary>
    public static uint StringMaxSize(std.basic_string* self)
    {
        uint capacity;
        uint result;

        capacity = AllocatorMaxSize((std.allocator*)self);
        result = capacity <= 1 ? 1 : capacity - 1;
        return result;
    }

    /// <summary>
    /// Tests the half-open range from the first character up to, but not including, the terminator.
    /// </summary>
    public static bool StringInside(std.basic_string* self, sbyte* _Ptr)
    {
        bool result;
        result = StringPtr(self) <= _Ptr && _Ptr < StringPtr(self) + *(int*)((byte*)self + 20);
        return result;
    }

    /// <summary>
    /// The hint argument is ignored. _Count is in bytes because each element is a single byte.
    /// </summary>
    public static sbyte* Allocate(std.allocator* self, uint _Count, void* __unnamed001)
    {
        sbyte* result;
        result = AllocateRaw(_Count, null);
        return result;
    }

    /// <summary>
    /// Always returns uint.MaxValue. The fallback to 1 would apply only to a maximum of zero.
    /// </summary>
    public static uint AllocatorMaxSize(std.allocator* self)
    {
        uint max_size;
        uint result;
        max_size = uint.MaxValue;
        result = 0 < max_size ? max_size : 1;
        return result;
    }

    public static sbyte* AllocateRaw(uint _Count, sbyte* __unnamed001)
    {
        sbyte* result;
        result = (sbyte*)@new(_Count);
        return result;
    }

    /// <summary>
    /// The offset is not checked against the size, so callers must keep it within the string or at
    /// its terminator.
    /// </summary>
    public static sbyte* StringConstAt(std.basic_string* self, uint _Off)
    {
        sbyte* result;
        result = StringConstPtr(self) + _Off;
        return result;
    }

    /// <summary>
    /// The fill character is the byte at offset 48 of the stream.
    /// </summary>
    public static sbyte Fill(std.basic_ios* self)
    {
        sbyte result;
        result = *(sbyte*)((byte*)self + 48);
        return result;
    }
}
