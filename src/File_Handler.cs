/*
 * Creates, clears, locates and interactively picks files and folders on disk for an AutoCAD
 * plugin. The try_ methods catch their own exceptions and report success as a bool, so callers
 * branch on the result rather than handling errors. try_get_a_empty_directory chains creation and
 * clearing, and try_select_directories loops over the single-folder dialog. File picking goes
 * through the active document's command-line prompt, while folder picking uses a Windows Forms
 * dialog.
 */
namespace File_Functions
{
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.EditorInput;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    public class File_Handler
    {
        public static bool try_create_a_directory(string path)
        {
            try
            {
                // The result is discarded: the call only checks that the path is well formed, so a
                // bad path returns false before any disk access.
                Path.GetFullPath(path);
            }
            catch
            {
                return false;
            }
            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            // An existing directory counts as success and is left untouched.
            if (directoryInfo.Exists)
            {
                return true;
            }
            try
            {
                directoryInfo.Create();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool try_create_a_file(string path)
        {
            try
            {
                Path.GetFullPath(path);
            }
            catch
            {
                return false;
            }
            FileInfo fileInfo = new FileInfo(path);
            // An existing file is not truncated or rewritten; it simply counts as success.
            if (fileInfo.Exists)
            {
                return true;
            }
            // Missing parent folders are made first, because File.Create throws when the target
            // directory does not exist.
            if (!fileInfo.Directory.Exists)
            {
                try
                {
                    fileInfo.Directory.Create();
                }
                catch
                {
                    return false;
                }
            }
            try
            {
                // Disposing at once closes the stream, so the new empty file is not kept open.
                File.Create(path).Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool try_clear_a_directory(string path) //only deletes the files, to retain the sub folders and its files
        {
            try
            {
                var directoryInfo = new DirectoryInfo(path);
                var files = directoryInfo.GetFiles();
                foreach (var file in files)
                {
                    // If a deletion throws partway through, files already deleted stay gone and
                    // the method returns false. A missing directory also gives false.
                    file.Delete();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static bool try_select_directories(out IEnumerable<string> output_directory)
        {
            var directories = new List<string>();
            // The dialog is shown again after each choice, until the user cancels.
            while (try_select_a_directory(out string directory_name)) directories.Add(directory_name);
            // Callers get null, not an empty list, when no folder was chosen.
            output_directory = directories.Count > 0 ? directories : null;
            return directories.Count > 0;
        }

        public static bool try_select_a_file(out string f)
        {
            f = "";
            Editor editor = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            PromptOpenFileOptions pOptions = new PromptOpenFileOptions("Please select a file : ");
            PromptFileNameResult pResult = editor.GetFileNameForOpen(pOptions);
            // Any status other than OK, such as a cancel, returns false and leaves f as "".
            if (pResult.Status != PromptStatus.OK) return false;
            f = pResult.StringResult;
            return true;
        }

        public static bool try_select_a_directory(out string directory_name)
        {
            directory_name = null;
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = "Select a directory";
                folderBrowserDialog.ShowNewFolderButton = true;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    directory_name = folderBrowserDialog.SelectedPath;
                    return true;

                }
                return false;
            }
        }

        public static bool try_get_a_empty_directory(string path)
        {
            if (try_create_a_directory(path))
            {
                // Only top-level files are removed, so the "empty" directory can still hold
                // subfolders.
                return try_clear_a_directory(path);
            }
            else { return false; }
        }

        public static string FindFile(string directory, string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName) || string.IsNullOrWhiteSpace(directory))
                return null;

            if (!Directory.Exists(directory))
                return null;

            try
            {
                // fileName acts as a search pattern, so wildcards match, and subfolders are
                // searched. Any access error anywhere in the tree makes the whole lookup return
                // null.
                var files = Directory.GetFiles(directory, fileName, SearchOption.AllDirectories);

                if (files.Length > 0)
                    return files[0];

                return null;
            }
            catch
            {
                return null;
            }
        }
    }
}
