namespace Brimeto.Geodetic.Math
{
	#region Using Directives

	using System;

	#endregion

	/// <summary>
	/// Provides methods for comparing double precision numbers.
	/// </summary>
	public class DoubleComparer
	{
		#region Public Enums

		/// <summary>
		/// Number of decimal places to which the compartison is to be made
		/// </summary>
		public enum SignificantDigits
		{
			/// <summary>
			/// 1 Significant Digits
			/// </summary>
			_1 = 1,
			/// <summary>
			/// 2 Significant Digits
			/// </summary>
			_2 = 2,
			/// <summary>
			/// 3 Significant Digits
			/// </summary>
			_3 = 3,
			/// <summary>
			/// 4 Significant Digits
			/// </summary>
			_4 = 4,
			/// <summary>
			/// 5 Significant Digits
			/// </summary>
			_5 = 5,
			/// <summary>
			/// 6 Significant Digits
			/// </summary>
			_6 = 6,
			/// <summary>
			/// 7 Significant Digits
			/// </summary>
			_7 = 7,
			/// <summary>
			/// 8 Significant Digits
			/// </summary>
			_8 = 8,
			/// <summary>
			/// 9 Significant Digits
			/// </summary>
			_9 = 9,
			/// <summary>
			/// 10 Significant Digits
			/// </summary>
			_10 = 10,
			/// <summary>
			/// 11 Significant Digits
			/// </summary>
			_11 = 11,
			/// <summary>
			/// 12 Significant Digits
			/// </summary>
			_12 = 12,
			/// <summary>
			/// 13 Significant Digits
			/// </summary>
			_13 = 13,
			/// <summary>
			/// 14 Significant Digits
			/// </summary>
			_14 = 14,
			/// <summary>
			/// 15 Significant Digits
			/// </summary>
			_15 = 15
		};

		/// <summary>
		/// Classifies a pair of operands: NotUnordered means a NaN or infinity was involved and the
		/// answer is already decided; IsUnordered means both are finite and must be compared
		/// numerically.
		/// </summary>
		private enum Results
		{
			NotUnordered = 0,
			IsUnordered = 1
		};

		#endregion

		#region Private Methods

		/// <summary>
		/// When specialNumbersAreEqual is true, two NaNs, two negative infinities or two positive
		/// infinities compare equal; any other pairing with a special value is unequal.
		/// </summary>
		private static Results CheckForSpecialValues(double lhs, double rhs, bool specialNumbersAreEqual, out bool equals)
		{
			if (Double.IsNaN(lhs) || Double.IsNegativeInfinity(lhs) || Double.IsPositiveInfinity(lhs) || Double.IsNaN(rhs) || Double.IsNegativeInfinity(rhs) || Double.IsPositiveInfinity(rhs))
			{
				// Exactly one side is a special value, or the two sides are different special
				// values, so they can never be equal.
				if ((Double.IsNaN(lhs) && !Double.IsNaN(rhs)) || ((!Double.IsNaN(lhs)) && Double.IsNaN(rhs)) || (Double.IsNegativeInfinity(lhs) && (!Double.IsNegativeInfinity(rhs))) || ((!Double.IsNegativeInfinity(lhs)) && Double.IsNegativeInfinity(rhs)) || (Double.IsPositiveInfinity(lhs) && (!Double.IsPositiveInfinity(rhs))) || ((!Double.IsPositiveInfinity(lhs)) && Double.IsPositiveInfinity(rhs)))
				{
					equals = false;
					return Results.NotUnordered;
				}
				equals = false;
				if (Double.IsNaN(lhs) && Double.IsNaN(rhs))
				{
					equals = specialNumbersAreEqual;
				}
				if (Double.IsNegativeInfinity(lhs) && Double.IsNegativeInfinity(rhs))
				{
					equals = specialNumbersAreEqual;
				}
				if (Double.IsPositiveInfinity(lhs) && Double.IsPositiveInfinity(rhs))
				{
					equals = specialNumbersAreEqual;
				}
				return Results.NotUnordered;
			}

			// Both values are finite; equals is set only because it is an out parameter and the
			// caller must compare further.
			equals = false;
			return Results.IsUnordered;
		}

		/// <summary>
		/// Decompose the double into mantissa and exponent.
		/// </summary>
		/// <param name="_val">Value to be decomposed.</param>
		/// <param name="mantissa">The mantissa.</param>
		/// <param name="exponent">Tthe exponent</param>
		public static void MantissaExponent(double _val, out double mantissa, out int exponent)
		{
			double logValue;

			// Zero has no logarithm, so it is reported as mantissa 0 and exponent 0.
			if (_val == 0)
			{
				mantissa = exponent = 0;
				return;
			}

			if (double.IsNaN(_val))
			{
				mantissa = double.NaN;
				// NaN is given an out-of-range exponent so it cannot be mistaken for a real
				// decomposition.
				exponent = Int32.MaxValue;
				return;
			}
			if (double.IsNegativeInfinity(_val))
			{
				mantissa = double.NegativeInfinity;
				exponent = 0;
				return;
			}
			if (double.IsPositiveInfinity(_val))
			{
				mantissa = double.PositiveInfinity;
				exponent = 0;
				return;
			}

			// value magnitude
			var valMag = Math.Abs(_val);

			// Take the log of the value     
			logValue = Math.Log10(valMag);

			// Extract the integer part of the logValue as the exponent    
			exponent = (int)Math.Floor(logValue);

			// Get mantissa from direct division    
			mantissa = valMag / Math.Pow(10.0, exponent);

			// The mantissa keeps the sign of the input, e.g. -345 gives mantissa -3.45 and
			// exponent 2.
			if (_val < 0)
			{
				mantissa *= -1.0;
			}
		}

		/// <summary>
		/// Tests whether two double precision values are equal.
		/// </summary>
		/// <param name="lhs">The left-hand side of operands</param>
		/// <param name="rhs">The right-hand side of operands.</param>
		/// <param name="significantDigits">The number of significant digits to which the test is to be made.</param>
		/// <param name="smallNumberPrecision"> The testing precision to be applied for small numbers.
		/// 				The test checks if the abs. difference is less than twice the precision.
		/// 			</param>
		/// <returns>True the numbers are equal to the specified precision; otherwise, false.</returns>
		public static bool Equals(double lhs, double rhs, SignificantDigits significantDigits, double smallNumberPrecision)
		{
			bool checkResult;
			if (CheckForSpecialValues(lhs, rhs, true, out checkResult) == Results.NotUnordered)
			{
				return checkResult;
			}

			int exponentLHS;
			double mantissaLHS;

			double rhsMantissa;
			int rhsExponent;
			MantissaExponent(rhs, out rhsMantissa, out rhsExponent);
			MantissaExponent(lhs, out mantissaLHS, out exponentLHS);

			// Scales the mantissa of the smaller-exponent value down so both share the larger
			// exponent, e.g. 1234 and 1.5 give 1.234 and 0.00015 at exponent 3.
			if (rhsExponent > exponentLHS)
			{
				mantissaLHS *= Math.Pow(10, exponentLHS - rhsExponent);
			}
			else
			{
				rhsMantissa *= Math.Pow(10, rhsExponent - exponentLHS);
			}

			// Digits n allows a mantissa difference of 10^-(n-1), e.g. 3 digits gives 0.01, so
			// 1.234 and 1.236 at the same exponent count as equal.
			double significantPrecision = Math.Pow(10, -((int)significantDigits - 1));
			if (Math.Abs(mantissaLHS - rhsMantissa) <= significantPrecision)
			{
				return true;
			}

			// Falls back to an absolute test so values near zero, whose exponents differ widely,
			// can still compare equal.
			return Math.Abs(lhs - rhs) <= smallNumberPrecision;
		}

		/// <summary>
		/// Tests whether two double precision values are equal.
		/// </summary>
		/// <param name="lhs">The left-hand side of operands</param>
		/// <param name="rhs">The right-hand side of operands.</param>
		/// <param name="prc">The testing precision to be applied.</param>
		/// <returns>True the difference in values is less than the specifed precision; otherwise, false.</returns>
		/// <exception cref="ArgumentException"><paramref name="prc"/> is negative.</exception>
		public static bool Equals(double lhs, double rhs, double prc)
		{
			// A negative tolerance could never be met, so it is rejected instead of always
			// returning false.
			if (prc < 0)
			{
				throw new ArgumentException();
			}

			bool checkResult;
			switch (CheckForSpecialValues(lhs, rhs, true, out checkResult))
			{
				case Results.NotUnordered:
					{
						return checkResult;
					}
			}

			// Both are finite here, so the subtraction is not NaN; it can still overflow to
			// infinity for opposite extremes, which then compares unequal.
			return Math.Abs(lhs - rhs) <= prc;
		}
		#endregion
	}
}
