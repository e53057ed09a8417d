/*
 * Returns the directory that holds the executing assembly's file.
 */
using System.IO;

namespace ZWNesting
{
    public class ZWNestingApp
    {
        public static string Path()
        {
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }
    }
}
