/*
 * Treats a matrix with n rows and one column as an n-dimensional vector, with single-index access
 * and vector operators built on the matrix operations. Addition and scaling write only into a
 * clone of the left vector. Subtraction and both products are composed from those operators and
 * the matrix transpose.
 */
using System;

namespace Brimeto.Geodetic.Math
{
    public class Vector : RectangularMatrix
    {
        protected Vector()
            : base()
        {

        }
        public Vector( int dimension )
            : base( dimension, 1 )
        {

        }
        public Vector( double[] d )
            : base( d.Length, 1 )
        {
            for( int i = 0; i < d.Length; ++i )
            {
                this[i] = d[i];
            }
        }

        public override object Clone()
        {
            Vector clone = new Vector( Dimension );
            for( int i = 0; i < Dimension; ++i )
            {
                clone[i] = this[i];
            }
            return clone;
        }
        public double this[int row]
        {
            get
            {
                return this[row, 0];
            }
            set
            {
                this[row, 0] = value;
            }
        }
        public int Dimension
        {
            get
            {
                return Rows;
            }
        }
        public static Vector operator +( Vector v1, Vector v2 )
        {
            if( v1.Dimension != v2.Dimension )
            {
                throw new ArgumentException();
            }

            Vector result = (Vector)v1.Clone();
            for( int i = 0; i < v1.Dimension; ++i )
            {
                result[i] += v2[i];
            }
            return result;
        }
        public static Vector operator -( Vector v1, Vector v2 )
        {
            // Scaling v2 by -1 and adding gives the element-wise difference; the dimension check
            // happens in the addition.
            return v1 + -1.0 * v2;
        }

        public static double operator *( Vector v1, Vector v2 )
        {
            // The transposed v1 is a 1×n row, so multiplying it by the n×1 v2 yields a 1×1 matrix
            // whose single entry is the dot product; for (1,2,3) and (4,5,6) that is 4+10+18 = 32.
            return (double)( v1.Transposed * v2 ).Get( 0, 0 );
        }

        public static Matrix operator %( Vector v1, Vector v2 )
        {
            // An n×1 column times the 1×m transposed v2 gives the n×m outer product, so unlike
            // addition this operator takes vectors of different dimensions.
            return v1 * v2.Transposed;
        }

        public static Vector operator *( Vector v, double d )
        {
            Vector result = (Vector)v.Clone();
            for( int i = 0; i < v.Dimension; ++i )
            {
                result[i] *= d;
            }
            return result;
        }

        public static Vector operator *( double d, Vector v )
        {
            return v * d;
        }
    }
}
