using System;
using Brimeto.Oblerex.Geometry;
using Xunit;

namespace Brimeto.Brasatec.Tests
{
    public class GeometryTests
    {
        private const double Tolerance = 1e-9;

        private static void AssertClose(IVector3D expected, IVector3D actual)
        {
            Assert.Equal(expected.X, actual.X, Tolerance);
            Assert.Equal(expected.Y, actual.Y, Tolerance);
            Assert.Equal(expected.Z, actual.Z, Tolerance);
        }

        // The Newton iteration behind EntranceAngle (with its inverse Jacobian) must find the object
        // angle whose distorted exit angle is the given image angle.
        [Theory]
        [InlineData(OpticLens.LensType.Rectilinear)]
        [InlineData(OpticLens.LensType.FTheta)]
        public void OpticLens_EntranceAngleInvertsExitAngle(OpticLens.LensType type)
        {
            var lens = new OpticLens(type, new double[] { 0, 0, 0, 0.01, 0.002 }, new BiVector3D(0.001, -0.002, 0), 2.5);
            var image = new BiVector3D(0.2, -0.1, 0);

            var entrance = lens.EntranceAngle(image);

            Assert.NotEqual(image, entrance);
            AssertClose(image, lens.ExitAngle(entrance));
        }

        [Fact]
        public void OpticLens_UnknownTypeOrInvalidAngleGiveInvalid_ZeroGivesZero()
        {
            var unknown = new OpticLens();
            var lens = new OpticLens(OpticLens.LensType.FTheta, new double[] { 0, 0, 0, 0.01 }, BiVector3D.Zero, 1);

            Assert.False(unknown.IsValid);
            Assert.False(unknown.ExitAngle(new BiVector3D(0.1, 0, 0)).IsValid);
            Assert.False(lens.EntranceAngle(BiVector3D.Invalid).IsValid);
            Assert.Equal(BiVector3D.Zero, lens.EntranceAngle(BiVector3D.Zero));
        }

        [Theory]
        [InlineData(0.1, 4)]
        [InlineData(0.0, 3)]
        public void OpticLens_RejectsOutOfPlaneDecenteringAndTooFewDistortionTerms(double decenteringZ, int terms)
        {
            Assert.Throws<ArgumentOutOfRangeException>(() =>
                new OpticLens(OpticLens.LensType.Rectilinear, new double[terms], new BiVector3D(0, 0, decenteringZ), 1));
        }

        [Fact]
        public void EqualLensesAndDualSpinorsHashAlike_MagnificationTellsLensesApart()
        {
            OpticLens Lens(double magnification) => new OpticLens(OpticLens.LensType.FTheta, new double[] { 0, 0, 0, 0.01 }, new BiVector3D(0.001, 0, 0), magnification);

            Assert.Equal(Lens(1.5), Lens(1.5));
            Assert.Equal(Lens(1.5).GetHashCode(), Lens(1.5).GetHashCode());
            Assert.NotEqual(Lens(1.5), Lens(2.0));
            Assert.Equal(new SpinorDual3D(1, 2, 3, 4).GetHashCode(), new SpinorDual3D(1, 2, 3, 4).GetHashCode());
        }

        // The matrix built from a bivector rotation must move a point as the spinor does, and its
        // inverse-sense matrix must undo it, both applied in turn and as a matrix product.
        [Fact]
        public void Matrix4D_MatchesTheSpinorRotationAndItsInverseUndoesIt()
        {
            var rotation = new BiVector3D(0.3, 0.1, 0.2);
            var shift = new Vector3D(1, 2, 3);
            var point = new Vector3D(0.5, -1, 2);
            var forward = new Matrix4D(Matrix4D.TransformType.Normal, 2.0, rotation, shift);
            var inverse = new Matrix4D(Matrix4D.TransformType.Inverse, 2.0, rotation, shift);

            AssertClose(2.0 * rotation.GetRotation().RotateCCW(point) + shift, forward.TransformVector(point));
            AssertClose(point, inverse.TransformVector(forward.TransformVector(point)));
            AssertClose(point, (forward * inverse).TransformVector(point));
        }

        [Fact]
        public void Matrix4D_EqualityIsElementwise()
        {
            var rotated = new Matrix4D(Matrix4D.TransformType.Normal, new BiVector3D(0, 0, 0.5), Vector3D.Zero);

            Assert.True(new Matrix4D() == new Matrix4D(Matrix4D.TransformType.Normal, BiVector3D.Zero, Vector3D.Zero));
            Assert.True(rotated == new Matrix4D(rotated));
            Assert.False(rotated == new Matrix4D());
            Assert.False(rotated == null);
        }

        [Fact]
        public void Spinor3D_LogarithmUndoesExponential()
        {
            var angle = new BiVector3D(0.1, 0.2, 0.3);

            AssertClose(angle, angle.GetRotation().GetAngle());
            Assert.Equal(1.0, angle.GetRotation().Magnitude, Tolerance);
        }

        [Fact]
        public void Spinor3D_EdgeCases()
        {
            var halfTurnWithoutAxis = new Spinor3D(-1, BiVector3D.Zero);
            var identity = Spinor3D.Exponential(BiVector3D.Zero);

            Assert.False(halfTurnWithoutAxis.Logarithm().IsValid);
            Assert.Equal(1.0, identity.Scalar);
            Assert.Equal(BiVector3D.Zero, identity.BiVector);
            Assert.Equal(1.0, new Spinor3D(double.NaN, BiVector3D.Zero).MatrixCW[1, 1]);
            Assert.Equal(0.0, new Spinor3D(double.NaN, BiVector3D.Zero).MatrixCW[1, 0]);
        }

        // The angle between two vectors, taken as a rotation, turns the first onto the second's
        // direction.
        [Fact]
        public void Vector3D_AngleBetween()
        {
            var x = new Vector3D(2, 0, 0);
            var from = new Vector3D(1, 2, 3);
            var into = new Vector3D(-2, 0.5, 1);

            AssertClose(into.Direction, Vector3D.AngleBetween(from, into).GetRotation().RotateCCW(from.Direction));
            Assert.Equal(Math.PI / 2, Vector3D.AngleBetween(x, new Vector3D(0, 3, 0)).Magnitude, Tolerance);
            Assert.Equal(BiVector3D.Zero, Vector3D.AngleBetween(x, new Vector3D(1, 0, 0)));
            Assert.False(Vector3D.AngleBetween(x, Vector3D.Zero).IsValid);
        }

        [Fact]
        public void Vector3D_ProductsAndComparison()
        {
            var a = new Vector3D(1, 2, 3);
            var b = new Vector3D(4, 5, 6);

            Assert.Equal(32.0, a * b);
            Assert.Equal(14.0, new Vector3D(1, 2, double.NaN) * b);
            Assert.Equal(new Vector3D(-3, 6, -3), a ^ b);
            Assert.Equal(a, new Vector3D(1 + 1e-14, 2, 3));
            Assert.NotEqual(a, new Vector3D(1.001, 2, 3));
            Assert.False(Vector3D.Zero.Direction.IsValid);
            Assert.False((BiVector3D.Zero / 0.0).IsValid);
        }
    }
}
