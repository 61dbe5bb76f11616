/*
 * Static input checks: each method tests a string against one pattern or parse and returns a bool
 * instead of throwing. A null or unparsable input gives false. The public pattern constants can
 * also be used directly by callers.
 */
namespace QuadeTia.Business.FrameworkExtensions.InputFilters
{
    using System;
    using System.Text.RegularExpressions;

    public class Validators
    {
        /// <summary>
        /// \Z also accepts one trailing newline, so 'abc\n' passes. \w admits letters, digits and
        /// underscore.
        /// </summary>
        private const string ProductKeyRegex = @"\A[\w]{1,50}\Z";
        public const string ProductIdRegex = @"\A[\d]{1,2}\Z";
        public const string SEOFriendlyNameRegex = @"\A[\w-]{1,127}\Z";
        /// <summary>
        /// The pattern allows values up to 9999999999, which is above Int32.MaxValue (2147483647),
        /// so a passing value may still not fit in an int.
        /// </summary>
        public const string MaxTenDigitIntegerRegex = @"\A[\d]{1,10}\z";
        public const string EmailAddressRegex = @"^[0-9a-zA-Z]+([\+\-_\.][0-9a-zA-Z]+)*@(([0-9a-zA-Z][-\w]*\.)+[a-zA-Z0-9]{2,17})\z";
        public const string LetterTemplateTagRegex = @"%[\w_]+%";

        public static bool IsValidIntegerNumberWithin10Digits(string input)
        {
            try
            {
                return Regex.IsMatch(input, MaxTenDigitIntegerRegex, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Multiline | RegexOptions.Singleline);
            }
            catch
            {
                return false;
            }
        }
        public static bool IsValidEmailAddress(string emailAddress)
        {
            try
            {
                return Regex.IsMatch(emailAddress, EmailAddressRegex, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 50 characters are supported.
        /// </summary>
        public static bool IsValidProductKey(string productKey)
        {
            try
            {
                return Regex.IsMatch(productKey, ProductKeyRegex, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
            }
            catch
            {
                return false;
            }
        }
        public static bool IsValidProductVersionNumber(string versionNumber)
        {
            if (string.IsNullOrWhiteSpace(versionNumber)) 
                return false;
            Version version;
            return Version.TryParse(versionNumber.Trim(), out version);
        }
    }
}
