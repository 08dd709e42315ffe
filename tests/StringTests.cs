/*
 * Exercises the string helpers on a stack string started by StringTidy. It covers growth past the
 * 16-byte inline area and assign, append and erase whose source lies inside the string itself.
 */
using Xunit;

public unsafe class StringTests
{
    static string Text(std.basic_string* s)
    {
        // Holds only when StringEos put the terminator exactly at the stored size.
        Assert.Equal(Module.CharLength(Module.StringCStr(s)), Module.StringSize(s));
        return new string(Module.StringCStr(s));
    }

    [Fact]
    public void AssignAndAppendCrossTheInlineLimit()
    {
        std.basic_string s;
        Module.StringTidy(&s, false);
        fixed (byte* digits = "0123456789"u8, letters = "abcdefghij"u8)
        {
            Module.StringAssign(&s, (sbyte*)digits);
            // 20 characters no longer fit the 16-byte area (15 plus terminator), so the string
            // must grow.
            Module.StringAppend(&s, (sbyte*)letters);
            Assert.Equal("0123456789abcdefghij", Text(&s));
            Module.StringAppend(&s, (sbyte*)digits);
            Assert.Equal("0123456789abcdefghij0123456789", Text(&s));
            Module.StringAssign(&s, (sbyte*)letters);
            Assert.Equal("abcdefghij", Text(&s));
        }
        Module.StringDestroy(&s);
    }

    [Fact]
    public void PartsOfTheStringItselfAreAssignedAppendedAndErased()
    {
        std.basic_string s;
        Module.StringTidy(&s, false);
        fixed (byte* text = "0123456789abcdefghij"u8)
        {
            Module.StringAssign(&s, (sbyte*)text);
            Module.StringAssign(&s, &s, 5, 10);
            Assert.Equal("56789abcde", Text(&s));
            Module.StringAssign(&s, Module.StringPtr(&s) + 2);
            Assert.Equal("789abcde", Text(&s));
            // The source is the string's own buffer, so StringAppend appends by offset; growing
            // from 8 to 16 characters may move the buffer.
            Module.StringAppend(&s, Module.StringPtr(&s));
            Assert.Equal("789abcde789abcde", Text(&s));
            // Removes the 3 characters "9ab" starting at index 2.
            Module.StringErase(&s, 2, 3);
            Assert.Equal("78cde789abcde", Text(&s));
            Module.StringErase(&s, 5, Module.npos);
            Assert.Equal("78cde", Text(&s));
        }
        Module.StringDestroy(&s);
    }
}
