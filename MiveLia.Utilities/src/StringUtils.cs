using System.Linq;

namespace MiveLia.Utilities
{
    public static class StringUtils
    {
        private const string ForbiddenFileNameChars = "<>:\"/|?*";

        /// <summary>
        /// Replaces each character that Windows forbids in a file name with '_'. The backslash is
        /// kept, because it separates subfolders in these names.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            return new string(fileName.Select(c => c < 32 || ForbiddenFileNameChars.IndexOf(c) >= 0 ? '_' : c).ToArray());
        }
    }
}
