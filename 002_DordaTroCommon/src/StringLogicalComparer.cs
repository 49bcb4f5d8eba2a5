/*
 * Natural-order string comparer: runs of digits compare by numeric value and letters by
 * upper-cased code unit, and inside a string digits sort before symbols and symbols before
 * letters. One private instance is exposed as both the non-generic and the generic comparer. Both
 * interface methods route to the case-insensitive static Compare, which walks the two strings
 * together. It hands each pair of digit runs to CompareWholeNumbers, which uses CountLeadingZeros
 * to find each run's significant digits.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DordaTro.Common
{
    public sealed class StringLogicalComparer
        : IComparer, IComparer<string>
    {
        /// <summary>
        /// The class has no instance state, so the private constructor leaves this one shared
        /// instance as the only one.
        /// </summary>
        private static readonly StringLogicalComparer Inbox
            = new StringLogicalComparer();

        private StringLogicalComparer()
        {
        }

        /// <summary>
        /// Default and DefaultComparer return the same instance, typed for non-generic and generic
        /// sorting APIs.
        /// </summary>
        public static IComparer Default
        {
            get
            {
                return Inbox;
            }
        }

        public static IComparer<string> DefaultComparer
        {
            get
            {
                return Inbox;
            }
        }

        #region IComparer Members
        /// <summary>
        /// Nulls sort first. Two strings use the natural comparison, and any other pair falls back
        /// to Comparer.Default.
        /// </summary>
        int IComparer.Compare(object x, object y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                return -1;
            }

            if (y == null)
            {
                return 1;
            }

            if (x is string && y is string)
            {
                return Compare((string)x, 
                    (string)y);
            }
            return Comparer.Default.Compare(x, y);
        }
        #endregion

        #region IComparer<string> Members
        int IComparer<string>.Compare(string x, string y)
        {
            return Compare(x, y);
        }
        #endregion

        /// <summary>
        /// Case-insensitive by default; this is the overload that both interface methods call.
        /// </summary>
        public static int Compare(string s1,
            string s2)
        {
            return Compare(s1, s2, false);
        }

        public static int Compare(string s1,
            string s2,
            bool caseSensitive)
        {
            // Null and empty are treated as equal, and they sort before any non-empty string.
            if (s1 == null)
            {
                if (s2 == null || s2.Length == 0)
                {
                    return 0;
                }
                return -1;
            }

            if (s1.Length == 0)
            {
                if (s2 == null || s2.Length == 0)
                {
                    return 0;
                }
                return -1;
            }

            if (s2 == null || s2.Length == 0)
            {
                return 1;
            }

            int len1 = s1.Length;
            int len2 = s2.Length;

            // Strings starting with a letter or digit sort after the others.
            bool char1IsAlphanumeric = Char.IsLetterOrDigit(s1[0]);
            bool char2IsAlphanumeric = Char.IsLetterOrDigit(s2[0]);

            // Only the first character gets this rule, so "#1" sorts before "1", while later in
            // the loop a digit beats a symbol and "a1" sorts before "a#".
            if (char1IsAlphanumeric && !char2IsAlphanumeric)
            {
                return 1;
            }
            if (!char1IsAlphanumeric && char2IsAlphanumeric)
            {
                return -1;
            }

            // The markers stay equal: a digit run only yields 0 when both runs span the same
            // length. There are two only because CompareWholeNumbers takes them by ref.
            int marker1 = 0;
            int marker2 = 0;

            // Walk all the way to the end of both strings.
            while (true)
            {
                // Get the next character from both strings.
                char ch1 = s1[marker1];
                char ch2 = s2[marker2];

                int result;

                bool char1IsDigit = Char.IsDigit(ch1);
                bool char2IsDigit = Char.IsDigit(ch2);

                if (char1IsDigit || char2IsDigit)
                {
                    if (char1IsDigit && char2IsDigit)
                    {
                        // On a tie both markers are left on the last digit of their run, so the
                        // increments below step past it. For example, "x12y" against "x12z" ties
                        // on 12 and is then decided by y against z.
                        result = CompareWholeNumbers(s1, len1, ref marker1,
                            s2, len2, ref marker2);
                        if (result != 0)
                        {
                            return result;
                        }
                    }
                    // a digit sorts before any other character
                    else if (char1IsDigit)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else if (ch1 != ch2)
                {
                    var char1IsLetter = Char.IsLetter(ch1);
                    var char2IsLetter = Char.IsLetter(ch2);

                    // if both characters have been letters ... determine 
                    // by character comparisson
                    if (char1IsLetter && char2IsLetter)
                    {
                        // The result is a difference of UTF-16 code units after upper-casing, not
                        // a culture-aware ordering. For example, 'a' against 'B' gives 'A' - 'B' =
                        // -1.
                        if (!caseSensitive)
                        {
                            ch1 = Char.ToUpper(ch1);
                            ch2 = Char.ToUpper(ch2);
                        }

                        result = ch1 - ch2;
                        if (result != 0)
                        {
                            return result;
                        }
                    }
                    // if char1 is letter but char2 isn't
                    else if (char1IsLetter)
                    {
                        return 1;
                    }
                    // if char2 is letter but char1 isn't
                    else if (char2IsLetter)
                    {
                        return -1;
                    }
                    else
                    {
                        // Two different characters that are neither letters nor digits order by
                        // code unit.
                        return ch1 - ch2;
                    }
                }

                marker1++;
                marker2++;

                // Running out of one string first means it matched a prefix of the other, so it
                // sorts first; "ab" comes before "abc".
                if (marker1 >= len1)
                {
                    if (marker2 >= len2)
                    {
                        return 0;
                    }
                    return -1;
                }
                if (marker2 >= len2)
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// Compares the digit runs starting at idx1 and idx2 by value. The run with more
        /// significant digits is larger, runs with equal counts compare digit by digit, and equal
        /// values are ordered by their leading zeros.
        /// </summary>
        static int CompareWholeNumbers(string s1,
            int len1,
            ref int idx1,
            string s2,
            int len2,
            ref int idx2)
        {
            int startIndex1 = idx1;
            int startIndex2 = idx2;
            int digitsStart1 = idx1;
            int digitsEnd1 = idx1;
            int digitsStart2 = idx2;
            int digitsEnd2 = idx2;

            // skip leading zeros and find the end of both numbers
            CountLeadingZeros(s1, len1, startIndex1, ref digitsStart1, ref digitsEnd1);
            CountLeadingZeros(s2, len2, startIndex2, ref digitsStart2, ref digitsEnd2);

            // leave both markers on the last digit of their number
            idx1 = digitsEnd1 - 1;
            idx2 = digitsEnd2 - 1;

            // Runs made only of zeros have no significant digits, so "000" equals "0" in value.
            // With differing counts, "9" against "10" gives 1 against 2 digits, so it returns -1.
            int digitCount1 = digitsEnd1 - digitsStart1;
            int digitCount2 = digitsEnd2 - digitsStart2;
            if (digitCount1 != digitCount2)
            {
                if (digitCount2 < digitCount1)
                {
                    return 1;
                }
                return -1;
            }

            int cmp;
            int pos1 = digitsStart1;
            int pos2 = digitsStart2;
            // The counts are equal here, so pos2 stays within its run while pos1 walks to its last
            // digit.
            while (pos1 <= idx1)
            {
                cmp = s1[pos1] - s2[pos2];
                if (cmp != 0)
                {
                    return cmp;
                }

                pos1++;
                pos2++;
            }

            // equal values: the number with fewer leading zeros sorts last
            int lenDif1 = digitsEnd1 - startIndex1;
            int lenDif2 = digitsEnd2 - startIndex2;
            if (lenDif1 == lenDif2)
            {
                return 0;
            }
            if (lenDif1 <= lenDif2)
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Scans the digit run that starts at idx1, which must hold a digit. digitsStart ends on
        /// the first non-zero digit, or at digitsEnd if the run is all zeros, and digitsEnd ends
        /// one past the last digit. For "a0045b" from index 1, this gives digitsStart 3 and
        /// digitsEnd 5.
        /// </summary>
        static void CountLeadingZeros(string s1,
            int len1,
            int idx1,
            ref int digitsStart,
            ref int digitsEnd)
        {
            bool countZeros = true;

            digitsStart = idx1;
            digitsEnd = idx1;

            char c1 = s1[digitsEnd];

            while (true)
            {
                if (countZeros)
                {
                    if ('0' == c1)
                    {
                        digitsStart++;
                    }
                    else
                    {
                        countZeros = false;
                    }
                }

                digitsEnd++;

                if (digitsEnd >= len1)
                {
                    break;
                }

                c1 = s1[digitsEnd];

                if (!Char.IsDigit(c1))
                {
                    break;
                }
            }
        }
    }
}
