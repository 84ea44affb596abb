/*
 * A 2x2 transformation matrix for content, stored as four elements and starting as the identity.
 * Rotate, Distort and Scale overwrite all four elements with a fresh matrix, while Muliply
 * combines the current matrix with another one in place. Equality compares the four elements
 * exactly, both through Equals and through the == operator.
 */
using System;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content
{
    internal class RenderMatrix : IPDFRenderMatrix
    {
        #region Constructors

        public RenderMatrix() : this(element11: 1, element12: 0, element21: 0, element22: 1)
        {
        }

        internal RenderMatrix(double element11, double element12, double element21, double element22)
        {
            this.Element11 = element11;
            this.Element12 = element12;
            this.Element21 = element21;
            this.Element22 = element22;
        }

        #endregion

        #region Properties

        public double Element11
        {
            get; private set;
        }

        public double Element12
        {
            get; private set;
        }

        public double Element21
        {
            get; private set;
        }

        public double Element22
        {
            get; private set;
        }

        /// <summary>
        /// Set only by Rotate; Distort, Scale and Muliply leave it unchanged even though they
        /// replace the elements.
        /// </summary>
        public double Angle
        {
            get; private set;
        }

        /// <summary>
        /// Returns a new instance on each access, so a caller can modify it without affecting
        /// anyone else.
        /// </summary>
        internal static RenderMatrix IdentityMatrix
        {
            get
            {
                return new RenderMatrix();
            }
        }

        #endregion

        #region PublicMethods

        public void Muliply(IPDFRenderMatrix m2)
        {
            // The old elements are copied first because each new element needs values that the
            // lines below overwrite. The product is this times m2, rows of this by columns of m2;
            // for example, Scale(2) followed by Muliply with a Scale(3) matrix gives 6 on the
            // diagonal.
            double m1e11 = this.Element11;
            double m1e12 = this.Element12;
            double m1e21 = this.Element21;
            double m1e22 = this.Element22;

            this.Element11 = (m1e11 * m2.Element11) + (m1e12 * m2.Element21);
            this.Element12 = (m1e11 * m2.Element12) + (m1e12 * m2.Element22);
            this.Element21 = (m1e21 * m2.Element11) + (m1e22 * m2.Element21);
            this.Element22 = (m1e21 * m2.Element12) + (m1e22 * m2.Element22);
        }

        public void Rotate(double angle)
        {
            this.Angle = angle;

            // Example: an angle of 90 gives a cos close to 0 and a sin of 1, so the elements
            // become about 0, 1, -1, 0; any earlier scaling or skew is discarded.
            double cos = Math.Cos(this.DegreesToRadians(angle));
            double sin = Math.Sin(this.DegreesToRadians(angle));

            this.Element11 = cos;
            this.Element12 = sin;
            this.Element21 = -sin;
            this.Element22 = cos;
        }

        public void Distort(double angleAlpha, double angleBeta)
        {
            this.Element11 = 1;
            // The tangents of the two angles become the off-diagonal skew terms; an angle of 45
            // gives about 1.
            this.Element12 = Math.Tan(this.DegreesToRadians(angleAlpha));
            this.Element21 = Math.Tan(this.DegreesToRadians(angleBeta));
            this.Element22 = 1;
        }

        public void Scale(double scale)
        {
            this.Element11 = scale;
            this.Element12 = 0;
            this.Element21 = 0;
            this.Element22 = scale;
        }

        #endregion

        public double DegreesToRadians(double angle)
        {
            return angle*(Math.PI/180);
        }

        #region EquailityOperator
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Objects that are not a RenderMatrix become null and so compare unequal.
            return this.Equals(obj as RenderMatrix);
        }

        public bool Equals(IPDFRenderMatrix p)
        {
            // If parameter is null return false:
            if (p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return EqualFields(p);
        }

        private bool EqualFields(IPDFRenderMatrix a)
        {
            // This is an exact double comparison, so results that differ only by rounding compare
            // unequal.
            return this.Element11 == a.Element11 && this.Element12 == a.Element12 && this.Element21 == a.Element21 && this.Element22 == a.Element22;
        }

        private static bool EqualFields(IPDFRenderMatrix a, IPDFRenderMatrix b)
        {
            return (a.Element11 == b.Element11) && (a.Element12 == b.Element12) && (a.Element21 == b.Element21) && (a.Element22 == b.Element22);
        }

        public static bool operator ==(RenderMatrix a, RenderMatrix b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return EqualFields(a, b);
        }

        public static bool operator !=(RenderMatrix a, RenderMatrix b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // Addition binds tighter than XOR, so this computes (Element11 + Element12) ^
            // Element21 ^ Element22 over the element hash codes.
            return this.Element11.GetHashCode() +
                   this.Element12.GetHashCode() ^
                   this.Element21.GetHashCode() ^
                   this.Element22.GetHashCode();
        }
        #endregion
    }
}
