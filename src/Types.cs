// The native types that Module.cs uses through pointers, in their 32-bit layout. Only the types
// that the code declares as locals have a size; the others are only ever pointed at.
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// The string: a 16-byte area at offset 4, the size at offset 20 and the capacity at offset 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public struct basic_string
    {
    }

    public struct basic_ostream
    {
        /// <summary>
        /// The stream at offset 0 and the ok flag at offset 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        public struct sentry
        {
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct _Lockit
    {
    }

    public struct _Mutex
    {
    }

    public struct _String_base
    {
    }

    public struct _Timevec
    {
    }

    public struct allocator
    {
    }

    public struct basic_ios
    {
    }

    public struct basic_streambuf
    {
    }

    public struct ai
    {
    }

    public struct h
    {
    }

    public struct ios_base
    {
    }

    public struct locale
    {
    }

    public struct runtime_error
    {
    }
}

namespace oslink
{
    /// <summary>
    /// The find handle at offset 0, the end flag at offset 4 and the find data at offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 328)]
    public struct directory
    {
    }
}

/// <summary>
/// The size at offset 0, the round count at offset 4 and the subkey table at offset 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
public struct IceKey
{
}

/// <summary>
/// Three uint words.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
public struct IceSubkey
{
}

/// <summary>
/// The attributes at offset 0 and the name, 260 characters, at offset 44.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 320)]
public struct _WIN32_FIND_DATAA
{
}

public struct _iobuf
{
}

public struct exception
{
}

public struct _s__ThrowInfo
{
}
