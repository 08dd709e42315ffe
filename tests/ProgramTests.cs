/*
 * Runs the program end to end in fresh temporary folders and checks the files it leaves. Usage
 * runs as a separate process. Encryption, decryption, patterns and failing files go through
 * Module.Main in process, and one block is compared against a direct IceEncrypt with the same key.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

public unsafe class ProgramTests
{
    /// <summary>
    /// Seeding Random with the length makes the contents the same on every run for a given length.
    /// </summary>
    static byte[] WriteFile(string path, int length)
    {
        byte[] data = new byte[length];
        new Random(length).NextBytes(data);
        File.WriteAllBytes(path, data);
        return data;
    }

    [Fact]
    public void PrintsTheUsageAndExitsWithOneWithoutArguments()
    {
        // With no arguments argc is 1, so main prints the usage and calls exit(1), which ends the
        // whole process; that is why this case cannot go through Module.Main in process.
        var start = new ProcessStartInfo("dotnet", "Program.dll") { WorkingDirectory = AppContext.BaseDirectory, RedirectStandardOutput = true };
        using var program = Process.Start(start)!;
        string output = program.StandardOutput.ReadToEnd();
        program.WaitForExit();
        Assert.Equal("usage: Program -encrypt|-decrypt <key> <extension> <file>...\n", output);
        Assert.Equal(1, program.ExitCode);
    }

    [Fact]
    public void EncryptsEveryFullBlockAndKeepsTheTail()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        byte[] input = WriteFile(Path.Combine(folder, "notes.dat"), 300);
        byte[] expected = new byte[8];
        // main zero-fills IceKeySize bytes and then copies the key text into them, so "secret"
        // becomes these 6 bytes followed by two zeros.
        byte[] key = { (byte)'s', (byte)'e', (byte)'c', (byte)'r', (byte)'e', (byte)'t', 0, 0 };
        IceKey ice;

        Module.Main(new[] { "-encrypt", "secret", ".ice", Path.Combine(folder, "notes.dat") });

        byte[] output = File.ReadAllBytes(Path.Combine(folder, "notes.ice"));
        fixed (byte* k = key, p = input, c = expected)
        {
            Module.IceKeyConstruct(&ice, 0);
            Module.IceKeySet(&ice, k);
            Module.IceEncrypt(&ice, p, c);
        }
        // 300 bytes are 37 full 8-byte blocks (296 bytes) plus a 4-byte tail that ProcessFile
        // writes out unchanged.
        Assert.Equal(input.Length, output.Length);
        Assert.Equal(expected, output[..8]);
        Assert.NotEqual(input[8..296], output[8..296]);
        Assert.Equal(input[296..], output[296..]);
    }

    [Fact]
    public void DecryptingTheEncryptedFileGivesItBack()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        byte[] input = WriteFile(Path.Combine(folder, "notes.dat"), 301);

        Module.Main(new[] { "-encrypt", "secret", ".ice", Path.Combine(folder, "notes.dat") });
        // stricmp ignores case, so "-Decrypt" still selects decryption; the 5 tail bytes of 301
        // pass through unchanged both ways.
        Module.Main(new[] { "-Decrypt", "secret", ".out", Path.Combine(folder, "notes.ice") });

        Assert.Equal(input, File.ReadAllBytes(Path.Combine(folder, "notes.out")));
    }

    [Fact]
    public void APatternProcessesTheMatchingFilesOnly()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        WriteFile(Path.Combine(folder, "a.dat"), 100);
        WriteFile(Path.Combine(folder, "b.dat"), 200);
        WriteFile(Path.Combine(folder, "c.txt"), 50);
        // The folder sub.dat matches the pattern, but ProcessPattern skips entries with attribute
        // bit 0x10, so no sub.ice appears; c.txt does not match at all.
        Directory.CreateDirectory(Path.Combine(folder, "sub.dat"));

        Module.Main(new[] { "-encrypt", "secret", ".ice", Path.Combine(folder, "*.dat") });

        Assert.Equal(new[] { "a.ice", "b.ice" }, Array.ConvertAll(Directory.GetFiles(folder, "*.ice"), Path.GetFileName).Order());
        Assert.False(File.Exists(Path.Combine(folder, "sub.ice")));
    }

    [Fact]
    public void AFileThatIsMissingOrCannotBeWrittenLeavesTheOthersDone()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        WriteFile(Path.Combine(folder, "a.dat"), 100);
        WriteFile(Path.Combine(folder, "b.dat"), 200);
        WriteFile(Path.Combine(folder, "c.dat"), 50);
        // A folder named c.ice makes opening c.dat's output for writing fail. missing.dat matches
        // nothing. Both are only reported, so b.dat, listed after them, is still processed.
        Directory.CreateDirectory(Path.Combine(folder, "c.ice"));

        Module.Main(new[] { "-encrypt", "secret", ".ice", Path.Combine(folder, "a.dat"), Path.Combine(folder, "missing.dat"), Path.Combine(folder, "c.dat"), Path.Combine(folder, "b.dat") });

        Assert.True(File.Exists(Path.Combine(folder, "a.ice")));
        Assert.True(File.Exists(Path.Combine(folder, "b.ice")));
    }
}
