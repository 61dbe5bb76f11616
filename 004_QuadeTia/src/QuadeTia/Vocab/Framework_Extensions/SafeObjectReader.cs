/*
 * Extension methods that turn any object, possibly null, into a typed value without throwing. Null
 * maps to a default (empty, false, zero or DateTime.MinValue). A failed conversion maps to a
 * sentinel instead: -0.1 for decimal, -1 for integers, MinValue for dates.
 */
using System;

namespace QuadeTia.Vocab.Framework_Extensions
{
    public static class SafeObjectReader
    {
        public static String GetString(this object nullableString)
        {
            return nullableString == null ? string.Empty : nullableString.ToString();
        }

        public static Boolean GetBoolean(this object nullableBoolean)
        {
            if (nullableBoolean == null) return false;

            // Only the text '1', 'true' or 'yes', in any case, counts as true. Anything else, such
            // as 'y' or '2', gives false.
            switch (nullableBoolean.ToString().ToLower())
            {
                case "1":
                case "true":
                case "yes":
                    return true;
            }

            return false;
        }

        public static Decimal GetDecimal(this object nullableDecimal)
        {
            decimal result = new decimal();

            // Null gives 0; a value Convert cannot turn into a decimal, such as 'abc', gives -0.1.
            try { result = (nullableDecimal == null) ? result : Convert.ToDecimal(nullableDecimal); }
            catch { result = -0.1M; }

            return result;
        }

        public static Int32 GetInt32(this object nullableInt)
        {
            int result = 0;

            try
            {
                // Null gives 0, and an unconvertible or out-of-range value gives -1.
                result = (nullableInt == null) ? result : Convert.ToInt32(nullableInt);
            }
            catch { result = -1; }

            return result;
        }

        public static Int64 GetInt64(this object nullableInt)
        {
            long result = 0;

            try
            {
                result = (nullableInt == null) ? result : Convert.ToInt64(nullableInt);
            }
            catch { result = -1; }

            return result;
        }

        public static DateTime GetDateTime(this object nullableDateTime)
        {
            if (nullableDateTime == null) return DateTime.MinValue;

            try
            {
                // Parsing goes through the object's ToString, so unparsable text also gives
                // MinValue.
                return DateTime.Parse(nullableDateTime.ToString());
            }
            catch { return DateTime.MinValue; }
        }
    }

}
