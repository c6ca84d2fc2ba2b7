/*
 * Runs the app's entry point in-process as a command-line tool and checks its exit codes and
 * console output. -generateKey writes IntegrityCheckKey.xml into the working directory, with one
 * fileHash element per file under the given folder, and -checkIntegrity compares a folder against
 * such a key.
 */
using System.Xml.Linq;

namespace IntegrityCheck.Tests;

public class DirectoryToolTests
{
    /// <summary>
    /// Console.Out and the current directory are process-wide, so they are swapped in and restored
    /// in finally even if the entry point throws; the assembly-level setting that turns off test
    /// parallelization keeps two runs from clashing. The [args] array passes the string array as
    /// the entry point's single parameter.
    /// </summary>
    private static (int Code, string Output) Run(string workingDirectory, params string[] args)
    {
        var output = new StringWriter();
        var console = Console.Out;
        string current = Environment.CurrentDirectory;
        Console.SetOut(output);
        Environment.CurrentDirectory = workingDirectory;
        try
        {
            return ((int)typeof(MauiProgram).Assembly.EntryPoint!.Invoke(null, [args])!, output.ToString());
        }
        finally
        {
            Console.SetOut(console);
            Environment.CurrentDirectory = current;
        }
    }

    [Fact]
    public void GenerateKeyThenCheckIntegrityReportsEachChangedFile()
    {
        string work = Certificates.NewFolder(), dir = Path.Combine(work, "dir");
        Directory.CreateDirectory(Path.Combine(dir, "sub"));
        File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
        File.WriteAllText(Path.Combine(dir, "sub", "b.txt"), "b");
        string key = Path.Combine(work, "IntegrityCheckKey.xml");

        // The key file lands in the working directory, which is why Run switches to work before
        // the call.
        Assert.Equal(0, Run(work, "-generateKey", dir).Code);
        var paths = XDocument.Load(key).Descendants("fileHash").Select(f => f.Attribute("path")!.Value);
        // Paths are stored relative to the folder, with the platform's separator, in the order
        // a.txt and then sub/b.txt.
        Assert.Equal(["a.txt", Path.Combine("sub", "b.txt")], paths);
        Assert.Equal(0, Run(work, "-checkIntegrity", dir, key).Code);

        File.WriteAllText(Path.Combine(dir, "a.txt"), "changed");
        File.WriteAllText(Path.Combine(dir, "new.txt"), "new");
        File.Delete(Path.Combine(dir, "sub", "b.txt"));
        // A changed, a new and a deleted file must each be named in the output followed by a full
        // stop; the run returns -1 and writes ActualIntegrityKeyDocument.xml beside the key.
        var (code, output) = Run(work, "-checkIntegrity", dir, key);
        Assert.Equal(-1, code);
        Assert.Contains("a.txt.", output);
        Assert.Contains("new.txt.", output);
        Assert.Contains(Path.Combine("sub", "b.txt") + ".", output);
        Assert.True(File.Exists(Path.Combine(work, "ActualIntegrityKeyDocument.xml")));
    }

    [Fact]
    public void WrongArgumentsReturnMinusOne()
    {
        string work = Certificates.NewFolder(), missing = Path.Combine(work, "missing");
        // With no arguments the tool returns 0; a missing folder or key argument, a folder or key
        // that does not exist, or an unknown switch each returns -1.
        Assert.Equal(0, Run(work).Code);
        Assert.Equal(-1, Run(work, "-generateKey").Code);
        Assert.Equal(-1, Run(work, "-checkIntegrity", work).Code);
        Assert.Equal(-1, Run(work, "-generateKey", missing).Code);
        Assert.Equal(-1, Run(work, "-checkIntegrity", missing, missing).Code);
        Assert.Equal(-1, Run(work, "-checkIntegrity", work, missing).Code);
        Assert.Equal(-1, Run(work, "-verify", work).Code);
    }
}
