/*
 * Thin static wrappers over System.IO File and Directory for existence checks, creation, deletion,
 * overwriting copies and file timestamps, plus a search for an unused temporary name beside a
 * given path; no state is shared and each method forwards a single call.
 */
using System;
using System.IO;

namespace MiveLia.Utilities.FileUtils
{
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        public static void DeleteFile(string path)
        {
            File.Delete(path);
        }

        /// <summary>
        /// Copies the file, overwriting the destination.
        /// </summary>
        public static void CopyFile(string sourcePath, string destinationPath)
        {
            File.Copy(sourcePath, destinationPath, true);
        }
    }

    public static class FileNameUtils
    {
        /// <summary>
        /// A name beside the file that no file takes yet, e.g. "a.xml" gives "a.xml.tmp", then
        /// "a.xml1.tmp", "a.xml2.tmp".
        /// </summary>
        public static string GetFileTempName(string path)
        {
            string tempName = path + ".tmp";
            // Counting starts at 1 and only File.Exists decides, so the loop stops at the first
            // candidate with no file of that name; a directory of that name does not count as
            // taken, because File.Exists is false for directories, and nothing reserves the name
            // once it is returned.
            for (int i = 1; File.Exists(tempName); i++)
            {
                tempName = path + i + ".tmp";
            }
            return tempName;
        }
    }

    public static class FileInfoUtils
    {
        public static DateTime GetCreationTime(string path)
        {
            return File.GetCreationTime(path);
        }

        public static void SetCreationTime(string path, DateTime time)
        {
            File.SetCreationTime(path, time);
        }

        public static DateTime GetLastWriteTime(string path)
        {
            return File.GetLastWriteTime(path);
        }

        public static void SetLastWriteTime(string path, DateTime time)
        {
            File.SetLastWriteTime(path, time);
        }
    }
}
