/*
 * Checks the block cipher at three levels against fixed ciphertexts: each case sets a key,
 * encrypts one 8-byte block and decrypts it back, so a wrong S-box, round or key schedule shows as
 * a wrong ciphertext and a mismatch between the two directions as a failed round trip.
 */
using System;
using Xunit;

public unsafe class IceTests
{
    [Theory]
    [InlineData(0, "deadbeef01234567", "dea6c730b748f56d")]
    [InlineData(1, "deadbeef01234567", "7d6a033399ffdc7f")]
    [InlineData(2, "00112233445566778899aabbccddeeff", "f930097ea1623745")]
    public void EncryptsTheTestVectorAndDecryptsItBack(int level, string key, string expected)
    {
        IceKey ice;
        byte[] keyBytes = Convert.FromHexString(key);
        byte[] plaintext = Convert.FromHexString("fedcba9876543210");
        byte[] ciphertext = new byte[8];
        byte[] decrypted = new byte[8];
        fixed (byte* k = keyBytes, p = plaintext, c = ciphertext, d = decrypted)
        {
            Module.IceKeyConstruct(&ice, level);
            // Levels 0 and 1 take 8 key bytes, level 2 takes 16.
            Assert.Equal(keyBytes.Length, Module.IceKeySize(&ice));
            Module.IceKeySet(&ice, k);
            Module.IceEncrypt(&ice, p, c);
            Module.IceDecrypt(&ice, c, d);
        }
        Assert.Equal(expected, Convert.ToHexStringLower(ciphertext));
        Assert.Equal(plaintext, decrypted);
    }
}
