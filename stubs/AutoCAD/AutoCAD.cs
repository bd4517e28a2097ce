// Stand-in for the AutoCAD API: the host CAD program is not rebuilt. It holds only the members
// that File_Handler calls; the editor's file prompt reads the name from standard input.
using System;

namespace Autodesk.AutoCAD.ApplicationServices
{
    using Autodesk.AutoCAD.EditorInput;

    public class Document
    {
        public Editor Editor { get; } = new Editor();
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; } = new Document();
    }
}

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus { Cancel, OK }

    public class PromptOpenFileOptions
    {
        internal readonly string message;

        public PromptOpenFileOptions(string message) { this.message = message; }
    }

    public class PromptFileNameResult
    {
        public PromptStatus Status { get; internal set; }
        public string StringResult { get; internal set; }
    }

    public class Editor
    {
        // Like the command line: writes the message and reads the name typed on the next line;
        // an empty line or the end of input cancels.
        public PromptFileNameResult GetFileNameForOpen(PromptOpenFileOptions options)
        {
            Console.Write(options.message);
            string line = Console.ReadLine();
            bool ok = !string.IsNullOrEmpty(line);
            return new PromptFileNameResult { Status = ok ? PromptStatus.OK : PromptStatus.Cancel, StringResult = ok ? line : "" };
        }
    }
}
