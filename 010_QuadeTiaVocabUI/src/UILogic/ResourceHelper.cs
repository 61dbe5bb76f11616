/*
 * Maps a single decimal digit to its bitmap in the project resources, so that ImageNumberDisplay
 * can draw each place of a number.
 */
using System;
using System.Drawing;

namespace QuadeTia.Vocab.UI.UILogic
{
    using QuadeTia.Vocab.UI.Properties;

    /// <summary>
    /// The resource helper class used to expose digit images in this project.
    /// </summary>
    internal static class ResourceHelper
    {
        /// <summary>
        /// Values outside 0 to 9 throw first, so every value that reaches the switch matches a
        /// case, and no int reaches the null return.
        /// </summary>
        public static Image GetDigitImage(int digit)
        {
            if (digit < 0 || digit > 9)
            {
                throw new Exception("Digit must be between 0 - 9");
            }

            switch (digit)
            {
                case 0:
                    return Resources._0;
                case 1:
                    return Resources._1;
                case 2:
                    return Resources._2;
                case 3:
                    return Resources._3;
                case 4:
                    return Resources._4;
                case 5:
                    return Resources._5;
                case 6:
                    return Resources._6;
                case 7:
                    return Resources._7;
                case 8:
                    return Resources._8;
                case 9:
                    return Resources._9;
            }

            return null;
        }
    }
}
