/*
 * String extensions that cut a string into fixed-length pieces, test it for zero length and
 * reverse its characters.
 */
using System.Collections.Generic;
using System.Linq;

namespace Library
{
    public static class UI_String
    {
        public static IEnumerable<string> Split(this string str, int length)
        {
            // A leftover shorter than length is dropped: "abcdefg" with length 3 gives "abc" and
            // "def". A length of zero throws DivideByZeroException.
            return Enumerable.Range(0, str.Length / length).Select(i => str.Substring(i * length, length));
        }

        public static bool IsEmpty(this string str)
        {
            if (str.Length == 0)
            {
                return true;
            }
            return false;
        }

        public static string Reverse(this string str)
        {
            char[] charArray = str.ToCharArray();
            System.Array.Reverse(charArray);
            return new string(charArray);
        }
    }
}
