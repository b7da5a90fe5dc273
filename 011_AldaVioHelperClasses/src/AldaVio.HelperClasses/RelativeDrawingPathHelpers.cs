/*
 * Converts between full file paths and backslash-separated relative paths that start at the last
 * \Drawings\ folder, and fingerprints files by their content. GetRelDrawingPathFromFullPath cuts a
 * full path down to its \Drawings\ tail. GetFullPathFromRelPath appends such a tail to a project
 * folder and restores platform separators. GetMD5Hash produces a Base64 SHA-256 string, which
 * MD5HashEquals later recomputes and compares.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace AldaVio.HelperClasses
{
    static class RelativeDrawingPathHelpers
    {

        internal static string GetRelDrawingPathFromFullPath(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath))
            {
                throw new ArgumentNullException("fullPath cannot be null");
            }
            // Converts separators to backslashes so the search below also works where the platform
            // separator is '/', e.g. "/p/Drawings/a.dwg" becomes "\p\Drawings\a.dwg".
            fullPath = fullPath.Replace(Path.DirectorySeparatorChar, '\\');
            // The search ignores case and takes the last match, so
            // "C:\P\Drawings\x\Drawings\a.dwg" yields "\Drawings\a.dwg"; the result keeps its
            // leading backslash.
            int indexOfDrawings = fullPath.ToLower().LastIndexOf("\\drawings\\");
            if (indexOfDrawings == -1)
                throw new ArgumentOutOfRangeException("Full path must contain a \\Drawings path");
            return fullPath.Substring(indexOfDrawings);
        }

        internal static string GetRelPathWithoutFileName(string fullOrRelPath)
        {
            if (string.IsNullOrEmpty(fullOrRelPath))
            {
                throw new ArgumentNullException("fullOrRelPath cannot be null");
            }
            int indexOfDrawings = fullOrRelPath.ToLower().LastIndexOf("\\drawings\\");
            if (indexOfDrawings == -1)
                throw new ArgumentOutOfRangeException("Full path must contain a \\Drawings path");
            int indexOfLastBackslash = fullOrRelPath.ToLower().LastIndexOf("\\");
            if (indexOfLastBackslash == -1)
            {
                throw new ArgumentOutOfRangeException("Full path must contain a \\ after the Drawings\\ folder path");
            }

            // Takes the text from \Drawings up to, but not including, the final backslash, so
            // "\Drawings\A\b.dwg" gives "\Drawings\A". Separators are not normalized here, so
            // input separated by '/' fails the \Drawings\ search.
            return fullOrRelPath.Substring(indexOfDrawings, indexOfLastBackslash - indexOfDrawings);

        }

        internal static string GetFullPathFromRelPath(string projectPath, string relPath)
        {
            if (string.IsNullOrEmpty(projectPath))
            {
                throw new ArgumentNullException("projectPath cannot be null");
            }
            if (string.IsNullOrEmpty(relPath))
            {
                throw new ArgumentNullException("relPath cannot be null");
            }

            string combinedPath = projectPath;

            // Dropping one leading backslash makes Path.Combine append relPath rather than treat
            // it as rooted, so ("C:\P", "\Drawings\a.dwg") gives "C:\P\Drawings\a.dwg".
            if (relPath.StartsWith("\\"))
            {
                combinedPath = Path.Combine(combinedPath, relPath.Substring(1));
            }
            else
            {
                combinedPath = Path.Combine(combinedPath, relPath);
            }

            return combinedPath.Replace('\\', Path.DirectorySeparatorChar);
        }

        internal static bool MD5HashEquals(string fileNameAndPath, string md5Hash)
        {
            // Any failure, such as a missing or locked file, returns false instead of throwing.
            try
            {
                using (FileStream fs = new FileStream(fileNameAndPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (SHA256 sha256 = new SHA256CryptoServiceProvider())
                    {
                        byte[] hash = sha256.ComputeHash(fs);
                        fs.Close();
                        string myFileHash = System.Convert.ToBase64String(hash);
                        // Uses an ordinal, case-sensitive comparison of Base64 SHA-256 strings in
                        // the same form that GetMD5Hash returns.
                        return myFileHash.Equals(md5Hash);
                    }
                }
            }
            catch (Exception ex)
            {

            }

            return false;

        }

        internal static string GetMD5Hash(string fileNameAndPath)
        {
            // ReadWrite sharing lets the file be hashed while another process has it open for
            // writing; errors from opening the file reach the caller.
            using (FileStream fs = new FileStream(fileNameAndPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (SHA256 sha256 = new SHA256CryptoServiceProvider())
                {
                    byte[] hash = sha256.ComputeHash(fs);
                    fs.Close();
                    string myFileHash = System.Convert.ToBase64String(hash);
                    return myFileHash;
                }
            }
        }
    }
}
