namespace Brimeto.Geodetic.Math
{
	using System;
	
	/// <summary>
	/// A matrix of doubles in a rectanular grid.
	/// </summary>
	public class RectangularMatrix : Matrix
	{
		/// <summary>
		/// Null only when built through the protected constructor; Rows, Columns and the indexer
		/// then fail until a derived class assigns it.
		/// </summary>
		private double[,] matrix;
		
		#region construction
		
	    /// <summary>
        /// Initializes a new instance of the <see cref="T:Brimeto.Geodetic.Math.RectangularMatrix"/> class.
		/// Only callable from derived classes.
        /// </summary>
	    protected RectangularMatrix()
		{
			matrix = null;
		}
    	
		/// <summary>
        /// Initializes a new instance of the <see cref="T:Brimeto.Geodetic.Math.RectangularMatrix"/> class.
        /// </summary>
		/// <param name="rows">Number of rows.</param>
		/// <param name="columns">Number of columns.</param>
		/// <exception cref="ArgumentException"> <paramref name="rows"/> or <paramref name="columns"/> are 0 or negative.</exception>
	    public RectangularMatrix(int rows, int columns)
		{
			// Empty and negative shapes are rejected so every matrix has at least one element.
			if ( (rows < 1) || (columns < 1) )
			{
				throw new ArgumentException();
			}
			
			matrix = new double[rows,columns];
			// New elements start as NaN rather than zero, so any element left unset shows up as
			// NaN in later arithmetic.
			SetAllElementsTo( double.NaN );
		}
    	
		/// <summary>
        /// Initializes a new instance of the <see cref="T:Brimeto.Geodetic.Math.RectangularMatrix"/> class.
        /// </summary>
		/// <param name="from">From matrix to copy.</param>
		/// <exception cref="ArgumentException"><paramref name="from"/> has 0 or negative rows or columns.</exception>
	    public static RectangularMatrix Copy( Matrix from )
		{
			// A source with no rows or columns cannot be represented, so it is rejected before
			// allocation.
			if ( (from.Rows < 1) || (from.Columns < 1) )
			{
				throw new ArgumentException();
			}
			
			// The copy reads through Get, so it works for any Matrix subtype and never shares
			// storage with the source.
			RectangularMatrix result = new RectangularMatrix( from.Rows, from.Columns );
			for ( int row  = 0; row < from.Rows; row++ )
			{
				for ( int col = 0; col < from.Columns; col++ )
				{
					result[row,col] = from.Get(row,col);
				}
			}
			
			return result;
		}
    	
    	#endregion construction
		
		#region override methods
		
		/// <summary>
		/// Gets the number of rows.
		/// </summary>
		/// <value>
		/// The number of rows.
		/// </value>
		public override int Rows
		{
			get
			{
				return matrix.GetLength(0);
			}
		}
		
		/// <summary>
		/// Gets the number of columns.
		/// </summary>
		/// <value>
		/// The number of columns.
		/// </value>
		public override int Columns
		{
			get
			{
				return matrix.GetLength(1);
			}
		}
		
		/// <summary>
		/// Gets the specified matrix element.
		/// </summary>
		/// <param name="row">0 indexed row.</param>
		/// <param name="column">0 indexed column.</param>
		/// <returns>The matrix element.</returns>
		/// <exception cref="IndexOutOfRangeException"></exception>
		public override double Get (int row, int column)
		{
			return this[row,column];
		}
		
		#endregion override methods
    	
		#region implicit via indexer
	
		/// <summary>
		/// Indexer to allow the setting and getting of matrix elements.
		/// </summary>
		/// <exception cref="IndexOutOfRangeException"></exception>
		public double this[int row, int column]
		{
			get 
			{
				// Bounds are checked explicitly so an out-of-range row or column throws
				// IndexOutOfRangeException as the base contract documents.
				if ( (( row >= Rows ) || (row < 0 )) ||
				     ( (column >= Columns) || (column < 0) ) )
				{
					throw new IndexOutOfRangeException();
				}
				
				return matrix[row, column];
			}
			
			set
			{
				if ( (( row >= Rows ) || (row < 0 )) ||
				     ( (column >= Columns) || (column < 0) ) )
				{
					throw new IndexOutOfRangeException();
				}
				
				matrix[row, column] = value;
			}
		}
		#endregion implicit via indexer
    	
	    /// <summary>
        /// Sets all the elements of the matrix to the specified value.
	    /// </summary>
	    public void SetAllElementsTo( double d )
		{
			// Writes through the checked indexer, so it requires the backing array to exist.
			for ( int row = 0; row < Rows; row++ )
			{
				for ( int col = 0; col < Columns; col++ )
				{
					this[row,col] = d;
				}
			}
		}
    	
		/// <summary>
        /// Clone this instance.
		/// </summary>
		/// <returns>A clone of this instance.</returns>
	    public override object Clone()
		{
			// Deep copy via Copy, so changes to the clone never affect this instance.
			return Copy( this );
		}
	}
}
