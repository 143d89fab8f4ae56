/*
 * Builds a manifest of the files and folders under a root folder and deletes temporary entries.
 * Each manifest path is made relative by stripping the root. Files carry an MD5 hash in Base64,
 * and folders carry none. Get passes the same root to RecurseFind both as the prefix to strip and
 * as the first folder to walk. RecurseFind appends depth-first to one shared list, so a folder
 * entry comes just before its contents. TempDeleteFiles walks the tree on its own and removes
 * files and folders whose names start with "~".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Briraria.Modeli.Dtos;

namespace Briraria.Installer
{
    public static class AppFiles
    {
        /// <summary>
        /// Name prefix that marks a file or folder for TempDeleteFiles to remove.
        /// </summary>
        private const string TempStartsWith = "~";
        /// <summary>
        /// Prefix of a relative path that RecurseFind leaves out of the manifest. An excluded
        /// folder is never walked, so its whole subtree is skipped too.
        /// </summary>
        private const string ExcludeStartsWith = "!";

        /// <summary>
        /// Returns a new list each call. A root with no files or folders gives an empty list.
        /// </summary>
        public static List<AppFile> Get(string beginpath)
        {
            var list = new List<AppFile>();
            RecurseFind(beginpath, beginpath, list);
            return list;
        }

        private static void RecurseFind(string initialPath, string path, ICollection<AppFile> list)
        {
            var files = Directory.GetFiles(path);
            var dirs = Directory.GetDirectories(path);

            // An empty folder adds nothing here, because the caller has already added the folder's
            // own entry.
            if (files.Length != 0 || dirs.Length != 0)
            {
                foreach (var file in files)
                {
                    // Replace strips the root, e.g. root "C:\App\" and file "C:\App\bin\a.dll"
                    // give "bin\a.dll". The check below is on this whole relative path, so
                    // "bin\!a.dll" is kept.
                    var nameFile = file.Replace(initialPath, string.Empty);
                    if (!nameFile.StartsWith(ExcludeStartsWith)) list.Add(new AppFile { FilePath = nameFile, Md5 = CalculateMd5(file) });
                }

                foreach (var dir in dirs)
                {
                    var nameDir = dir.Replace(initialPath, string.Empty);
                    if (!nameDir.StartsWith(ExcludeStartsWith))
                    {
                        // A null Md5 is what marks a folder entry. It is added before recursing so
                        // that it precedes its contents.
                        list.Add(new AppFile { FilePath = nameDir } );
                        RecurseFind(initialPath, dir, list);
                    }
                }
            }
        }

        /// <summary>
        /// A matching folder is deleted with everything in it and is not walked further. Delete
        /// failures are swallowed, so a locked entry stays and the walk goes on. initialPath is
        /// only passed down.
        /// </summary>
        public static void TempDeleteFiles(string initialPath, string path)
        {
            var files = Directory.GetFiles(path);
            var dirs = Directory.GetDirectories(path);

            if (files.Length != 0 || dirs.Length != 0)
            {
                foreach (var file in files)
                {
                    if (Path.GetFileName(file).StartsWith(TempStartsWith))
                        try
                        {
                            File.Delete(file);
                        }
                        catch (Exception)
                        {
                        }
                }

                foreach (var dir in dirs)
                {
                    if (Path.GetFileName(dir).StartsWith(TempStartsWith))
                        try
                        {
                            Directory.Delete(dir, true);
                        }
                        catch
                        {
                        }
                    else
                        TempDeleteFiles(initialPath, dir);
                }
            }
        }

        /// <summary>
        /// MD5 gives a 16-byte digest, which Base64 turns into 24 characters ending in "==".
        /// </summary>
        private static string CalculateMd5(string filename)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(filename))
            {
                return Convert.ToBase64String(md5.ComputeHash(stream));
            }
        }
    }
}
