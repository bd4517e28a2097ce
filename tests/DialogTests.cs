using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using File_Functions;
using Xunit;

// The folder dialog is answered from inside its own modal loop; one class, so these never overlap.
public class DialogTests
{
    // Each answer presses OK on the tree's root (0) or on its first child, the home folder (1),
    // or closes the dialog (null).
    static void Answer(params int?[] answers)
    {
        var queue = new Queue<int?>(answers);
        var timer = new Timer { Interval = 200 };
        timer.Tick += (sender, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (form == null) return;
            int? node = queue.Dequeue();
            if (queue.Count == 0) timer.Stop();
            if (node == null) { form.Close(); return; }
            TreeView tree = All(form).OfType<TreeView>().First();
            tree.SelectedNode = node == 0 ? tree.Nodes[0] : tree.Nodes[0].Nodes[0];
            ((Button)form.AcceptButton).PerformClick();
        };
        timer.Start();
    }

    static IEnumerable<Control> All(Control control) =>
        control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

    [Fact]
    public void Select_a_directory()
    {
        Answer(1);
        Assert.True(File_Handler.try_select_a_directory(out string directory));
        Assert.True(System.IO.Directory.Exists(directory));
        Answer(new int?[] { null });
        Assert.False(File_Handler.try_select_a_directory(out directory));
        Assert.Null(directory);
    }

    [Fact]
    public void Select_directories_until_cancel()
    {
        Answer(0, 1, null);
        Assert.True(File_Handler.try_select_directories(out IEnumerable<string> directories));
        Assert.Equal(2, directories.Distinct().Count());
        Answer(new int?[] { null });
        Assert.False(File_Handler.try_select_directories(out directories));
        Assert.Null(directories);
    }
}
