/*
 * Holds the three values of a standard cell background shading: a double share for the secondary
 * colour and the primary and secondary Color values. Instances are immutable. create and each set
 * method check their arguments with SchemaException.ensure and then call the private constructor,
 * so no instance has a null colour. Equality runs through eq, which compares the three fields in
 * order, and GetHashCode caches its result in hash, the only field that can change.
 */
namespace genrap.convertschema.rtf
{
    using System;
    using System.Text;
    
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    using genrap.reportschema.@base;
    
    /// <summary>
    /// Jest wymagane gdy shading=STD
    /// </summary>
    public class RtfCellBgStdShading: ImmObject
    {
        private const int TYPE_HASH = 875380498;
        /// <summary>
        /// Cached hash code; 0 means it has not been computed yet, which is why GetHashCode never
        /// stores 0.
        /// </summary>
        private int hash;
    
        private readonly double secondaryPart;
        private readonly Color primaryCol;
        private readonly Color secondaryCol;
    
        /// <summary>
        /// Takes the values as given; the null checks are in create and the set methods, which are
        /// its only callers.
        /// </summary>
        private RtfCellBgStdShading(double secondaryPart, Color primaryCol, Color secondaryCol)
        {
            this.hash = 0;
            this.secondaryPart = secondaryPart;
            this.primaryCol = primaryCol;
            this.secondaryCol = secondaryCol;
        }
    
        public static RtfCellBgStdShading create(double secondaryPart, Color primaryCol, Color secondaryCol)
        {
            SchemaException.ensure((true));
            SchemaException.ensure((primaryCol != null));
            SchemaException.ensure((secondaryCol != null));
            return new RtfCellBgStdShading(secondaryPart, primaryCol, secondaryCol);
        }
    
        public virtual double getSecondaryPart()
        {
            return secondaryPart;
        }
    
        public virtual Color getPrimaryCol()
        {
            return primaryCol;
        }
    
        public virtual Color getSecondaryCol()
        {
            return secondaryCol;
        }
    
        /// <summary>
        /// Like the other set methods, returns a new instance with one field replaced and leaves
        /// this one unchanged, so the caller must use the result.
        /// </summary>
        public virtual RtfCellBgStdShading setSecondaryPart(double secondaryPart)
        {
            SchemaException.ensure((true));
            return new RtfCellBgStdShading(secondaryPart, this.primaryCol, this.secondaryCol);
        }
    
        public virtual RtfCellBgStdShading setPrimaryCol(Color primaryCol)
        {
            SchemaException.ensure((primaryCol != null));
            return new RtfCellBgStdShading(this.secondaryPart, primaryCol, this.secondaryCol);
        }
    
        public virtual RtfCellBgStdShading setSecondaryCol(Color secondaryCol)
        {
            SchemaException.ensure((secondaryCol != null));
            return new RtfCellBgStdShading(this.secondaryPart, this.primaryCol, secondaryCol);
        }
    
        public override Boolean Equals(object obj)
        {
            return obj is RtfCellBgStdShading &&
                   eq((RtfCellBgStdShading) obj);
        }
    
        /// <summary>
        /// Returns false for null and true at once for the same reference; otherwise it compares
        /// the fields left to right and stops at the first mismatch.
        /// </summary>
        public virtual Boolean eq(RtfCellBgStdShading obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqSecondaryPart(this, obj) &&
                   eqPrimaryCol(this, obj) &&
                   eqSecondaryCol(this, obj);
        }
    
        private static Boolean eqSecondaryPart(RtfCellBgStdShading o1, RtfCellBgStdShading o2)
        {
            double a = o1.getSecondaryPart();
            double b = o2.getSecondaryPart();
            // Compares the doubles with ==, so a NaN share is never equal here, except through the
            // same-reference shortcut in eq.
            return (a == b);
        }
    
        private static Boolean eqPrimaryCol(RtfCellBgStdShading o1, RtfCellBgStdShading o2)
        {
            Color a = o1.getPrimaryCol();
            Color b = o2.getPrimaryCol();
            // For instances built by this class the null branches are not reached, since both
            // colours are checked on the way in; two present colours are compared with Color.eq.
            return (a == null ? b == null :    (b != null && a.eq(b)));
        }
    
        private static Boolean eqSecondaryCol(RtfCellBgStdShading o1, RtfCellBgStdShading o2)
        {
            Color a = o1.getSecondaryCol();
            Color b = o2.getSecondaryCol();
            return (a == null ? b == null :    (b != null && a.eq(b)));
        }
    
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("secondaryPart=");
            buf.Append(java.lang.Double.toString(this.getSecondaryPart()));
            buf.Append(", ");
            buf.Append("primaryCol=");
            buf.Append(this.getPrimaryCol());
            buf.Append(", ");
            buf.Append("secondaryCol=");
            buf.Append(this.getSecondaryCol());
            buf.Append("}");
            return buf.ToString();
        }
    
        public override int GetHashCode()
        {
            if (this.hash == 0) {
                int r = RtfCellBgStdShading.TYPE_HASH;
                // Converts secondaryPart both as it is and multiplied by -2147483648, then
                // combines the two, so shares with the same whole part but different fractions can
                // still give different bits; the constant offsets give each field its own
                // contribution.
                r ^= ((com.ms.vjsharp.util.Utilities.doubleToInt(this.secondaryPart) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.secondaryPart * -2147483648L)) + 461900855);
                r ^= (this.primaryCol.GetHashCode() + 925582702);
                r ^= (this.secondaryCol.GetHashCode() + 1261813948);
                // If the mix comes out as 0, TYPE_HASH is stored instead, so the cached value is
                // never the "not computed" marker.
                this.hash = (r != 0 ? r : TYPE_HASH);
            }
            return this.hash;
        }
    }
}
