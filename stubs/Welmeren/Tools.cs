// Stand-in for the Welmeren library (the maker's shared library): the path helpers that SmartBackup calls.
using System.IO;
using System.Text;

namespace Welmeren
{
    public static class Tools
    {
        /// <summary>The path with one trailing directory separator; one that ends in \ or / stays as it is.</summary>
        public static string toPath(string p_Path)
        {
            if (p_Path.EndsWith("\\") || p_Path.EndsWith("/"))
                return p_Path;
            return p_Path + Path.DirectorySeparatorChar;
        }

        /// <summary>The part after the last \ or /.</summary>
        public static string FilenameOf(string p_Path)
        {
            return p_Path.Substring(LastSeparator(p_Path) + 1);
        }

        /// <summary>The part up to and including the last \ or /.</summary>
        public static string PathOf(string p_Path)
        {
            return p_Path.Substring(0, LastSeparator(p_Path) + 1);
        }

        /// <summary>The path trimmed, without the characters that a Windows path name can't hold.</summary>
        public static string toValidPathname(string p_Path, bool p_AllowWildcards)
        {
            StringBuilder Result = new StringBuilder();
            foreach (char C in p_Path.Trim())
            {
                if (char.IsControl(C) || "<>\"|".IndexOf(C) >= 0 || (!p_AllowWildcards && (C == '*' || C == '?')))
                    continue;
                Result.Append(C);
            }
            return Result.ToString();
        }

        private static int LastSeparator(string p_Path)
        {
            return p_Path.LastIndexOfAny(new char[] { '\\', '/' });
        }
    }
}
