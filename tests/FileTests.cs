/*
 * Tests File_Handler's file and folder operations in a new folder under the temp directory and
 * deletes that tree afterward. They check that creating twice still succeeds, that creating builds
 * missing parents, that clearing removes only top-level files and that searching goes into
 * subfolders.
 */
using System;
using System.IO;
using File_Functions;
using Xunit;

public class FileTests : IDisposable
{
    /// <summary>
    /// Each instance gets a new GUID, and xUnit makes one instance per test, so no two tests share
    /// a tree.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

    public void Dispose()
    {
        // Some tests never create root, and the check keeps Delete from throwing
        // DirectoryNotFoundException.
        if (Directory.Exists(root)) Directory.Delete(root, true);
    }

    [Fact]
    public void Create_a_directory()
    {
        string path = Path.Combine(root, "a", "b");
        Assert.True(File_Handler.try_create_a_directory(path));
        Assert.True(Directory.Exists(path));
        Assert.True(File_Handler.try_create_a_directory(path));
        Assert.False(File_Handler.try_create_a_directory(""));
    }

    [Fact]
    public void Create_a_file_with_its_parents()
    {
        string path = Path.Combine(root, "a", "f.txt");
        Assert.True(File_Handler.try_create_a_file(path));
        File.WriteAllText(path, "kept");
        // Creating a file that already exists must succeed and must not truncate the text just
        // written.
        Assert.True(File_Handler.try_create_a_file(path));
        Assert.Equal("kept", File.ReadAllText(path));
        Assert.False(File_Handler.try_create_a_file(""));
    }

    [Fact]
    public void Clear_and_empty_a_directory_keep_subfolders()
    {
        string deep = Path.Combine(root, "sub", "deep.txt");
        File_Handler.try_create_a_file(deep);
        File_Handler.try_create_a_file(Path.Combine(root, "top.txt"));
        // Clearing leaves sub/deep.txt in place, because only files directly in root are removed.
        Assert.True(File_Handler.try_clear_a_directory(root));
        Assert.Empty(Directory.GetFiles(root));
        Assert.True(File.Exists(deep));
        Assert.False(File_Handler.try_clear_a_directory(Path.Combine(root, "missing")));
        Assert.True(File_Handler.try_get_a_empty_directory(Path.Combine(root, "sub")));
        Assert.Empty(Directory.GetFiles(Path.Combine(root, "sub")));
        Assert.True(File_Handler.try_get_a_empty_directory(Path.Combine(root, "new")));
    }

    [Fact]
    public void Find_a_file_in_the_tree()
    {
        string deep = Path.Combine(root, "a", "b", "f.txt");
        File_Handler.try_create_a_file(deep);
        Assert.Equal(deep, File_Handler.FindFile(root, "f.txt"));
        Assert.Null(File_Handler.FindFile(root, "g.txt"));
        Assert.Null(File_Handler.FindFile(root, " "));
        Assert.Null(File_Handler.FindFile(Path.Combine(root, "missing"), "f.txt"));
    }

    [Fact]
    public void Select_a_file_through_the_editor_prompt()
    {
        TextReader input = Console.In;
        // The stub editor prompt reads two lines: a name, then an empty line that cancels. The
        // original reader is put back at the end.
        Console.SetIn(new StringReader("drawing.dwg\n\n"));
        Assert.True(File_Handler.try_select_a_file(out string f));
        Assert.Equal("drawing.dwg", f);
        Assert.False(File_Handler.try_select_a_file(out f));
        Assert.Equal("", f);
        Console.SetIn(input);
    }
}
