unsafe partial class Module
{
    /// <summary>
    /// npos: as a count it means "through the end".
    /// </summary>
    public const uint cq = uint.MaxValue;

    /// <summary>
    /// The standard output stream, which MSVCP80.dll makes in low memory and exports the address of.
    /// </summary>
    public static std.o* cout = (std.o*)*(void**)System.Runtime.InteropServices.NativeLibrary.GetExport(System.Runtime.InteropServices.NativeLibrary.Load("MSVCP80.dll", typeof(Module).Assembly, null), "cout");

    /// <summary>
    /// Sets the size and writes the terminator after the last character.
    /// </summary>
    public static void hi(std.i* self, uint _Newsize)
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
    public static void hs(std.i* self, uint _Newsize, uint _Oldlen)
    {
        uint capacity;
        sbyte* ptr;

        capacity = _Newsize | 15;
        ptr = Allocate((std.af*)self, capacity + 1, null);
        if (0 < _Oldlen)
        {
            CharCopy(ptr, StringPtr(self), _Oldlen);
        }
        StringTidy(self, true);
        *(int*)((byte*)self + 4) = (int)ptr;
        *(uint*)((byte*)self + 24) = capacity;
        hi(self, _Oldlen);
    }

    /// <summary>
    /// Appends _Count characters from _Ptr. Characters of the string itself are appended by offset,
    /// since growing may move them.
    /// </summary>
    public static std.i* gs(std.i* self, sbyte* _Ptr, uint _Count)
    {
        std.i* result;
        uint size;
        if (StringInside(self, _Ptr))
        {
            result = StringAppend(self, self, (uint)(_Ptr - StringPtr(self)), _Count);
        }
        else
        {
            if (cq - *(uint*)((byte*)self + 20) <= _Count)
            {
                ik((std._String_base*)self);
            }
            if (0 < _Count)
            {
                size = *(uint*)((byte*)self + 20) + _Count;
                if (StringGrow(self, size, false))
                {
                    CharCopy(StringPtr(self) + *(int*)((byte*)self + 20), _Ptr, _Count);
                    hi(self, size);
                }
            }
            result = self;
        }
        return result;
    }

    /// <summary>
    /// Assigns _Count characters from _Ptr; characters of the string itself are assigned by offset.
    /// </summary>
    public static std.i* gt(std.i* self, sbyte* _Ptr, uint _Count)
    {
        std.i* result;
        if (StringInside(self, _Ptr))
        {
            result = StringAssign(self, self, (uint)(_Ptr - StringPtr(self)), _Count);
        }
        else
        {
            if (StringGrow(self, _Count, true))
            {
                CharCopy(StringPtr(self), _Ptr, _Count);
                hi(self, _Count);
            }
            result = self;
        }
        return result;
    }

    /// <summary>
    /// Adds one to the reference count at offset 4 of the facet, under the lock.
    /// </summary>
    public static void fo(int _Facet)
    {
        std._Lockit lockit;
        ic(&lockit, 0);
        *(int*)((byte*)_Facet + 4) += 1;
        ib(&lockit);
    }

    /// <summary>
    /// Locks the stream's buffer, flushes the tied stream, and is ok while the stream is good.
    /// </summary>
    public static std.o.sentry* SentryConstruct(std.o.sentry* self, std.o* _Ostr)
    {
        *(int*)self = (int)_Ostr;
        if (Rdbuf((std.ag*)_Ostr) != null)
        {
            StreambufLock(Rdbuf((std.ag*)_Ostr));
        }
        if (StreamGood((std.ios_base*)_Ostr) && Tie((std.ag*)_Ostr) != null)
        {
            gp(Tie((std.ag*)_Ostr));
        }
        *((byte*)self + 4) = StreamGood((std.ios_base*)_Ostr) ? (byte)1 : (byte)0;
        return self;
    }

    public static void SentryDestroy(std.o.sentry* self)
    {
        if (Rdbuf((std.ag*)*(int*)self) != null)
        {
            StreambufUnlock(Rdbuf((std.ag*)*(int*)self));
        }
    }

    /// <summary>
    /// Puts one character; badbit (4) when the sentry fails or the buffer answers Eof.
    /// </summary>
    public static std.o* go(std.o* self, sbyte _Ch)
    {
        std.o.sentry ok;
        int state;
        state = 0;
        SentryConstruct(&ok, self);
        if (!SentryOk(&ok) || StreambufPut(Rdbuf((std.ag*)self), _Ch) == Eof())
        {
            state = 4;
        }
        SentryDestroy(&ok);
        SetState((std.ag*)self, state, false);
        return self;
    }

    /// <summary>
    /// Flushes the buffer; badbit (4) when its sync fails.
    /// </summary>
    public static std.o* gp(std.o* self)
    {
        if (Rdbuf((std.ag*)self) != null && StreambufSync(Rdbuf((std.ag*)self)) == -1)
        {
            SetState((std.ag*)self, 4, false);
        }
        return self;
    }

    /// <summary>
    /// operator&lt;&lt; for a C string: writes the whole run; badbit (4) when not all of it is taken.
    /// </summary>
    public static std.o* StreamInsertOperator(std.o* _Ostr, sbyte* _Val)
    {
        std.o.sentry ok;
        int state;
        int count;
        state = 0;
        count = (int)CharLength(_Val);
        SentryConstruct(&ok, _Ostr);
        if (!SentryOk(&ok) || StreambufWrite(Rdbuf((std.ag*)_Ostr), _Val, count) != count)
        {
            state = 4;
        }
        SentryDestroy(&ok);
        SetState((std.ag*)_Ostr, state, false);
        return _Ostr;
    }

    /// <summary>
    /// The buffer holds at offset 0 the address of its table of functions: put, write and sync.
    /// </summary>
    public static int StreambufPut(std.ah* self, sbyte _Ch)
    {
        int result;
        result = ((delegate* unmanaged[Cdecl]<std.ah*, int, int>)((void**)*(int*)self)[0])(self, CharToInt(&_Ch));
        return result;
    }

    public static int StreambufWrite(std.ah* self, sbyte* _Ptr, int _Count)
    {
        int result;
        result = ((delegate* unmanaged[Cdecl]<std.ah*, sbyte*, int, int>)((void**)*(int*)self)[1])(self, _Ptr, _Count);
        return result;
    }

    public static int StreambufSync(std.ah* self)
    {
        int result;
        result = ((delegate* unmanaged[Cdecl]<std.ah*, int>)((void**)*(int*)self)[2])(self);
        return result;
    }
}
