using System;
using System.Linq;

namespace QuadeTia.Business.FrameworkExtensions
{
    public static class StatisticsUtils
    {
        // call his extension method as decimal[].StandardDeviation()
        public static decimal StandardDeviation(this decimal[] values)
        {
            // Population deviation: divides by n. Example: {2,4,4,4,5,5,7,9} has mean 5, squared
            // deviations sum to 32, 32/8 = 4, result 2. An empty array throws from Average. The
            // work is done in double, so decimal precision is lost.
            var mean = values.Average(value => (double)value);
            var squares = Array.ConvertAll(values, val => Math.Pow((double)val - mean, 2));
            //do not subtract 1 from the array length as this is a poulation and not a sample
            return (decimal)Math.Sqrt(squares.Average());

        }

        // call his extension method as int[].StandardDeviation()
        public static double StandardDeviation(this int[] values)
        {
            // Same population formula as the decimal overload. An empty array throws.
            var mean = values.Average(value => value);
            var squares = Array.ConvertAll(values, val => Math.Pow(val - mean, 2));
            //do not subtract 1 from the array length as this is a poulation and not a sample
            return Math.Sqrt(squares.Average());

        }
    }
}
