unsafe partial class Module
{
    /// <summary>
    /// npos: as a count it means "through the end".
    /// </summary>
    public const uint npos = uint.MaxValue;

    /// <summary>
    /// The standard output stream, which MSVCP80.dll makes in low memory and exports the address of.
    /// </summary>
    public static std.basic_ostream* cout = (std.basic_ostream*)*(void**)System.Runtime.InteropServices.NativeLibrary.GetExport(System.Runtime.InteropServices.NativeLibrary.Load("MSVCP80.dll", typeof(Module).Assembly, null), "cout");

    /// <summary>
    /// Sets the size and writes the terminator after the last character.
    /// </summary>
    public static void StringEos(std.basic_string* self, uint _Newsize)
    {
        sbyte nul;
        nul = 0;
        *(uint*)((byte*)self + 20) = _Newsize;
        CharAssign(StringPtr(self) + _Newsize, &nul);
    }

    /// <summary>
    /// Moves the string to a heap buffer of at least _Newsize characters, rounded up so that the
    /// low four bits of the capacity are set, keeping the first _Oldlen characters.
    /// </summary>
    public static void StringCopy(std.basic_string* self, uint _Newsize, uint _Oldlen)
    {
        uint capacity;
        sbyte* ptr;

        capacity = _Newsize | 15;
        ptr = Allocate((std.allocator*)self, capacity + 1, null);
        if (0 < _Oldlen)
        {
            CharCopy(ptr, StringPtr(self), _Oldlen);
        }
        StringTidy(self, true);
        *(int*)((byte*)self + 4) = (int)ptr;
        *(uint*)((byte*)self + 24) = capacity;
        StringEos(self, _Oldlen);
    }

    /// <summary>
    /// Appends _Count characters from _Ptr. Characters of the string itself are appended by offset,
    /// since growing may move them.
    /// </summary>
    public static std.basic_string* StringAppend(std.basic_string* self, sbyte* _Ptr, uint _Count)
    {
        std.basic_string* result;
        uint size;
        if (StringInside(self, _Ptr))
        {
            result = StringAppend(self, self, (uint)(_Ptr - StringPtr(self)), _Count);
        }
        else
        {
            if (npos - *(uint*)((byte*)self + 20) <= _Count)
            {
                StringXlen((std._String_base*)self);
            }
            if (0 < _Count)
            {
                size = *(uint*)((byte*)self + 20) + _Count;
                if (StringGrow(self, size, false))
                {
                    CharCopy(StringPtr(self) + *(int*)((byte*)self + 20), _Ptr, _Count);
                    StringEos(self, size);
                }
            }
            result = self;
        }
        return result;
    }

    /// <summary>
    /// Assigns _Count characters from _Ptr; characters of the string itself are assigned by offset.
    /// </summary>
    public static std.basic_string* StringAssign(std.basic_string* self, sbyte* _Ptr, uint _Count)
    {
        std.basic_string* result;
        if (StringInside(self, _Ptr))
        {
            result = StringAssign(self, self, (uint)(_Ptr - StringPtr(self)), _Count);
        }
        else
        {
            if (StringGrow(self, _Count, true))
            {
                CharCopy(StringPtr(self), _Ptr, _Count);
                StringEos(self, _Count);
            }
            result = self;
        }
        return result;
    }

    /// <summary>
    /// Adds one to the reference count at offset 4 of the facet, under the lock.
    /// </summary>
    public static void FacetIncref(int _Facet)
    {
        std._Lockit lockit;
        LockitConstruct(&lockit, 0);
        *(int*)((byte*)_Facet + 4) += 1;
        LockitDestroy(&lockit);
    }

    /// <summary>
    /// Locks the stream's buffer, flushes the tied stream, and is ok while the stream is good.
    /// </summary>
    public static std.basic_ostream.sentry* SentryConstruct(std.basic_ostream.sentry* self, std.basic_ostream* _Ostr)
    {
        *(int*)self = (int)_Ostr;
        if (Rdbuf((std.basic_ios*)_Ostr) != null)
        {
            StreambufLock(Rdbuf((std.basic_ios*)_Ostr));
        }
        if (StreamGood((std.ios_base*)_Ostr) && Tie((std.basic_ios*)_Ostr) != null)
        {
            StreamFlush(Tie((std.basic_ios*)_Ostr));
        }
        *((byte*)self + 4) = StreamGood((std.ios_base*)_Ostr) ? (byte)1 : (byte)0;
        return self;
    }

    public static void SentryDestroy(std.basic_ostream.sentry* self)
    {
        if (Rdbuf((std.basic_ios*)*(int*)self) != null)
        {
            StreambufUnlock(Rdbuf((std.basic_ios*)*(int*)self));
        }
    }

    /// <summary>
    /// Puts one character; badbit (4) when the sentry fails or the buffer answers Eof.
    /// </summary>
    public static std.basic_ostream* StreamPut(std.basic_ostream* self, sbyte _Ch)
    {
        std.basic_ostream.sentry ok;
        int state;
        state = 0;
        SentryConstruct(&ok, self);
        if (!SentryOk(&ok) || StreambufPut(Rdbuf((std.basic_ios*)self), _Ch) == Eof())
        {
            state = 4;
        }
        SentryDestroy(&ok);
        SetState((std.basic_ios*)self, state, false);
        return self;
    }

    /// <summary>
    /// Flushes the buffer; badbit (4) when its sync fails.
    /// </summary>
    public static std.basic_ostream* StreamFlush(std.basic_ostream* self)
    {
        if (Rdbuf((std.basic_ios*)self) != null && StreambufSync(Rdbuf((std.basic_ios*)self)) == -1)
        {
            SetState((std.basic_ios*)self, 4, false);
        }
        return self;
    }

    /// <summary>
    /// operator&lt;&lt; for a C string: writes the whole run; badbit (4) when not all of it is taken.
    /// </summary>
    public static std.basic_ostream* StreamInsertOperator(std.basic_ostream* _Ostr, sbyte* _Val)
    {
        std.basic_ostream.sentry ok;
        int state;
        int count;
        state = 0;
        count = (int)CharLength(_Val);
        SentryConstruct(&ok, _Ostr);
        if (!SentryOk(&ok) || StreambufWrite(Rdbuf((std.basic_ios*)_Ostr), _Val, count) != count)
        {
            state = 4;
        }
        SentryDestroy(&ok);
        SetState((std.basic_ios*)_Ostr, state, false);
        return _Ostr;
    }

    /// <summary>
    /// The buffer holds at offset 0 the address of its table of functions: put, write and sync.
    /// </summary>
    public static int StreambufPut(std.basic_streambuf* self, sbyte _Ch)
    {
        int result;
        result = ((delegate* unmanaged[Cdecl]<std.basic_streambuf*, int, int>)((void**)*(int*)self)[0])(self, CharToInt(&_Ch));
        return result;
    }

    public static int StreambufWrite(std.basic_streambuf* self, sbyte* _Ptr, int _Count)
    {
        int result;
        result = ((delegate* unmanaged[Cdecl]<std.basic_streambuf*, sbyte*, int, int>)((void**)*(int*)self)[1])(self, _Ptr, _Count);
        return result;
    }

    public static int StreambufSync(std.basic_streambuf* self)
    {
        int result;
        result = ((delegate* unmanaged[Cdecl]<std.basic_streambuf*, int>)((void**)*(int*)self)[2])(self);
        return result;
    }
}
