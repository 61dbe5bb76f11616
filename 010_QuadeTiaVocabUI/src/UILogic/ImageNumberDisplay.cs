/*
 * Shows a whole number from 0 to 999 on three picture boxes, one per decimal place, using the
 * digit bitmaps that ResourceHelper.GetDigitImage returns. _digit_zero holds the units, _digit_one
 * the tens and _digit_two the hundreds, and shorter numbers are padded on the left with zero
 * images. The constructor checks the three boxes once, and each Display call redraws all of them.
 */
using System;
using System.Globalization;
using System.Linq;

namespace QuadeTia.Vocab.UI.UILogic
{
    using System.Windows.Forms;

    /// <summary>
    /// The image number display used for displaying the top 3 most recent scores.
    /// </summary>
    internal class ImageNumberDisplay
    {
        private readonly PictureBox _digit_zero;

        private readonly PictureBox _digit_one;

        private readonly PictureBox _digit_two;

        public ImageNumberDisplay(PictureBox digitZero,
                                  PictureBox digitOne,
                                  PictureBox digitTwo)
        {
            // Each box is checked for null here, so Display can assume all three exist.
            this._digit_zero = digitZero ?? throw new Exception("The passed picturebox reference for digit zero is null");
            this._digit_one = digitOne ?? throw new Exception("The passed picturebox reference for digit one is null");
            this._digit_two = digitTwo ?? throw new Exception("The passed picturebox reference for digit two is null");
        }

        /// <summary>
        /// Example: 42 splits into [4,2], so units shows 2, tens shows 4, hundreds gets the zero
        /// image and is hidden because 42 is not above 99.
        /// </summary>
        public void Display(int number)
        {
            // Zero returns early with three zero images and does not touch the hundreds box's
            // visibility.
            if (number == 0)
            {
                this._digit_two.Image = ResourceHelper.GetDigitImage(0);
                this._digit_one.Image = ResourceHelper.GetDigitImage(0);
                this._digit_zero.Image = ResourceHelper.GetDigitImage(0);
                return;
            }

            // Out-of-range values throw before any image changes, so the display keeps its
            // previous number.
            if (number < 0 || number > 999)
            {
                throw new Exception("Passed number must be between 0 and 999");
            }

            // The hundreds box is visible only for 100 and up.
            this._digit_two.Visible = number > 99;
            // Splits the invariant-culture text into digits with the most significant first, e.g.
            // 507 becomes [5,0,7].
            var aDigits = number.ToString(CultureInfo.InvariantCulture)
                                .ToCharArray()
                                .Select(aVal => int.Parse(aVal.ToString(CultureInfo.InvariantCulture)))
                                .ToArray();

            this._digit_zero.Image = ResourceHelper.GetDigitImage(aDigits[aDigits.Length - 1]);

            if (aDigits.Length > 1)
            {
                this._digit_one.Image = ResourceHelper.GetDigitImage(aDigits[aDigits.Length - 2]);
            }

            // Sets all three boxes again by digit count, overwriting the units and tens images set
            // above. Example: for 507, hundreds shows 5, tens 0 and units 7.
            switch (aDigits.Length)
            {
                case 3:
                    this._digit_two.Image = ResourceHelper.GetDigitImage(aDigits[aDigits.Length - 3]);
                    this._digit_one.Image = ResourceHelper.GetDigitImage(aDigits[aDigits.Length - 2]);
                    this._digit_zero.Image = ResourceHelper.GetDigitImage(aDigits[aDigits.Length - 1]);
                    return;
                case 2:
                    this._digit_two.Image = ResourceHelper.GetDigitImage(0);
                    this._digit_one.Image = ResourceHelper.GetDigitImage(aDigits[aDigits.Length - 2]);
                    this._digit_zero.Image = ResourceHelper.GetDigitImage(aDigits[aDigits.Length - 1]);
                    return;
                case 1:
                    this._digit_two.Image = ResourceHelper.GetDigitImage(0);
                    this._digit_one.Image = ResourceHelper.GetDigitImage(0);
                    this._digit_zero.Image = ResourceHelper.GetDigitImage(aDigits[aDigits.Length - 1]);
                    break;
            }
        }
    }
}
