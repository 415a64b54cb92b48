namespace Brimeto.Geodetic.Math
{
	using System;

	/// <summary>
	/// Represents a matrix with rows and columns of double precision floating point values
	/// </summary>
	public abstract class Matrix
	{

		/// <summary>
		/// Gets the number of rows.
		/// </summary>
		/// <value>
		/// The number of rows.
		/// </value>
		public abstract int Rows { get; }
		
		/// <summary>
		/// Gets the number of columns.
		/// </summary>
		/// <value>
		/// The number of columns.
		/// </value>
		public abstract int Columns { get; }
		
		/// <summary>
		/// Gets the specified matrix element.
		/// </summary>
		/// <param name="row">0 indexed row.</param>
		/// <param name="column">0 indexed column.</param>
		/// <returns>The matrix element.</returns>
		/// <exception cref="IndexOutOfRangeException"></exception>
		public abstract double Get(int row, int column);
		
		/// <summary>
		/// Returns an independent Matrix of the same shape; callers must cast the result.
		/// </summary>
		public abstract object Clone();
		
		/// <summary>
		/// Requires identical shapes and returns a new RectangularMatrix, leaving both operands
		/// untouched; either operand may be any Matrix subtype.
		/// </summary>
		public static Matrix operator +(Matrix m1, Matrix m2)
		{
		    int rows1 = m1.Rows, rows2=m2.Rows;
			// Shape mismatch is rejected before any copying takes place.
			if ( (rows1 != rows2) || (m1.Columns != m2.Columns) )
			{
				throw new ArgumentException();
			}
			
			RectangularMatrix m = RectangularMatrix.Copy(m1);
			for ( int r = 0; r < m1.Rows; r++ )
			{
				for ( int c = 0; c < m1.Columns; c++ )
				{
					m[r,c] = m[r,c] + m2.Get(r,c);
				}
			}
			
			return m;
		}
		
		/// <summary>
		/// Subtraction is built as m1 plus m2 scaled by -1, so it allocates two new matrices and
		/// throws on shape mismatch like addition.
		/// </summary>
		public static Matrix operator -(Matrix m1, Matrix m2)
		{
			return m1 + -1.0 * m2;
		}
		
		/// <summary>
		/// Scales every element into a new matrix; NaN elements stay NaN.
		/// </summary>
		public static Matrix operator *(Matrix m, double d)
		{
			RectangularMatrix result = RectangularMatrix.Copy(m);
			
			for ( int r = 0; r < m.Rows; r++ )
			{
				for ( int c = 0; c < m.Columns; c++ )
				{
					result[r,c] = result[r,c] * d;
				}
			}
			
			return result;
		}
		
		public static Matrix operator *( double d, Matrix m)
		{
			return m * d;
		}
		
		/// <summary>
		/// Matrix product into a new m1.Rows x m2.Columns RectangularMatrix; the columns of m1 must
		/// match the rows of m2.
		/// </summary>
		public static Matrix operator *(Matrix m1, Matrix m2)
		{
			if ( m1.Columns != m2.Rows )
			{
				throw new ArgumentException();
			}
			
			RectangularMatrix result = new RectangularMatrix( m1.Rows, m2.Columns );
			for ( int r = 0; r < m1.Rows; r++ )
			{
				for ( int c = 0; c < m2.Columns; c++ )
				{
					double sum = 0.0;
					for ( int k = 0; k < m1.Columns; k++ )
					{
						sum += m1.Get(r,k) * m2.Get(k,c);
					}
					result[r,c] = sum;
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Builds a fresh Columns x Rows matrix on every read, so repeated access allocates each
		/// time.
		/// </summary>
		public Matrix Transposed
		{
			get
			{
				RectangularMatrix result = new RectangularMatrix( this.Columns, this.Rows );
				
				for ( int r = 0; r < this.Rows; r++ )
				{
					for ( int c = 0; c < this.Columns; c++ )
					{
						result[c,r] = this.Get(r,c);
					}
				}
				
				return result;
			}
		}
		
		protected Matrix()
		{
		}
	}
}
