using System;
using Brimeto.Geodetic.Math;
using Xunit;

namespace Brimeto.Brasatec.Tests
{
    public class GeodeticMathTests
    {
        [Fact]
        public void Vector_DotOuterAndDifference()
        {
            var a = new Vector(new double[] { 1, 2 });
            var b = new Vector(new double[] { 3, 4 });

            Matrix outer = a % b;
            Vector difference = a - b;

            Assert.Equal(11.0, a * b);
            Assert.Equal(new[] { 3.0, 4.0, 6.0, 8.0 }, new[] { outer.Get(0, 0), outer.Get(0, 1), outer.Get(1, 0), outer.Get(1, 1) });
            Assert.Equal(new[] { -2.0, -2.0 }, new[] { difference[0], difference[1] });
            Assert.Equal(new[] { 1.0, 2.0 }, new[] { a[0], a[1] });
        }

        [Fact]
        public void Matrix_ProductOfRectangularMatrices()
        {
            var m1 = new RectangularMatrix(2, 3);
            var m2 = new RectangularMatrix(3, 1);
            for (int c = 0; c < 3; c++)
            {
                m1[0, c] = c + 1;
                m1[1, c] = c + 4;
                m2[c, 0] = 1;
            }

            Matrix product = m1 * m2;

            Assert.Equal(2, product.Rows);
            Assert.Equal(1, product.Columns);
            Assert.Equal(new[] { 6.0, 15.0 }, new[] { product.Get(0, 0), product.Get(1, 0) });
        }

        [Fact]
        public void Matrix_ShapeErrors()
        {
            var m23 = new RectangularMatrix(2, 3);

            Assert.Throws<ArgumentException>(() => m23 * new RectangularMatrix(2, 3));
            Assert.Throws<ArgumentException>(() => m23 + new RectangularMatrix(3, 2));
            Assert.Throws<ArgumentException>(() => new Vector(1) + new Vector(2));
            Assert.Throws<ArgumentException>(() => new RectangularMatrix(0, 1));
            Assert.Throws<IndexOutOfRangeException>(() => m23[2, 0]);
            Assert.True(double.IsNaN(m23.Get(1, 2)));
        }

        // Values agree when their mantissas, aligned to the larger exponent, differ by at most
        // 10^-(digits-1), or else when they differ by at most the small-number precision.
        [Theory]
        [InlineData(1234.0, 1234.4, DoubleComparer.SignificantDigits._4, 1e-12, true)]
        [InlineData(1234.0, 1236.0, DoubleComparer.SignificantDigits._4, 1e-12, false)]
        [InlineData(1e-20, -1e-20, DoubleComparer.SignificantDigits._13, 1e-12, true)]
        [InlineData(double.NaN, double.NaN, DoubleComparer.SignificantDigits._13, 1e-12, true)]
        [InlineData(double.NaN, 1.0, DoubleComparer.SignificantDigits._13, 1e-12, false)]
        [InlineData(double.PositiveInfinity, double.PositiveInfinity, DoubleComparer.SignificantDigits._13, 1e-12, true)]
        public void DoubleComparer_SignificantDigits(double lhs, double rhs, DoubleComparer.SignificantDigits digits, double small, bool equal)
        {
            Assert.Equal(equal, DoubleComparer.Equals(lhs, rhs, digits, small));
        }

        [Fact]
        public void DoubleComparer_AbsolutePrecision()
        {
            Assert.True(DoubleComparer.Equals(1.0, 1.5, 0.5));
            Assert.False(DoubleComparer.Equals(double.MaxValue, -double.MaxValue, 1.0));
            Assert.Throws<ArgumentException>(() => DoubleComparer.Equals(1.0, 1.0, -0.1));
        }

        [Theory]
        [InlineData(-345.0, -3.45, 2)]
        [InlineData(0.0, 0.0, 0)]
        [InlineData(0.05, 5.0, -2)]
        public void DoubleComparer_MantissaExponent(double value, double mantissa, int exponent)
        {
            DoubleComparer.MantissaExponent(value, out double m, out int e);

            Assert.Equal(mantissa, m, 1e-12);
            Assert.Equal(exponent, e);
        }
    }
}
