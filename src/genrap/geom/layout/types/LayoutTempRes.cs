/*
 * Bundles six layout values into one immutable record: an int i, an optional java.lang.Boolean
 * hidden flag, a required RSLinePtr, a required ContentSelAccessorData, an optional SingleElemRgn
 * and a bool. Instances are built through create and the set methods. Each set method makes a new
 * record with one field replaced and leaves the receiver as it was. Equality compares all six
 * fields with null-aware helpers. The hash combines every field, is computed on first request and
 * is cached in the one mutable field.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using genrap.geom.geom_doc;
using genrap.geom.data.types;
using genrap.geom.intf.types;
using genrap.reportschema;

namespace genrap.geom.layout.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LayoutTempRes : schema.runtime.datatypes.ImmObject
    {
        private const System.Int32 TYPE_HASH = -393329278;

        /// <summary>
        /// Zero means the hash has not been computed yet. GetHashCode fills it on the first call
        /// and never stores zero.
        /// </summary>
        private System.Int32 hash;
        private readonly System.Int32 i;
        /// <summary>
        /// May be null, as the OrNull parameter names and the null-tolerant eqIsHidden and
        /// GetHashCode show.
        /// </summary>
        private readonly java.lang.Boolean isHidden;
        /// <summary>
        /// Required: create and setStartL refuse null, which lets GetHashCode call its GetHashCode
        /// directly.
        /// </summary>
        private readonly genrap.reportschema.RSLinePtr startL;
        private readonly genrap.geom.data.types.ContentSelAccessorData selData;
        /// <summary>
        /// May be null. eqLastRgn and GetHashCode both treat null as a value of its own.
        /// </summary>
        private readonly SingleElemRgn lastRgn;
        private readonly System.Boolean enoughSpaceForLast;

        private LayoutTempRes(System.Int32 i, java.lang.Boolean isHidden, genrap.reportschema.RSLinePtr startL, genrap.geom.data.types.ContentSelAccessorData selData,
            SingleElemRgn lastRgn, System.Boolean enoughSpaceForLast) : base()
        {
            // A new record starts with no cached hash, so a record from a set method computes its
            // own instead of reusing the source's.
            this.hash = 0;
            this.i = i;
            this.isHidden = isHidden;
            this.startL = startL;
            this.selData = selData;
            this.lastRgn = lastRgn;
            this.enoughSpaceForLast = enoughSpaceForLast;
        }

        public static LayoutTempRes create(System.Int32 i, java.lang.Boolean isHiddenOrNull, genrap.reportschema.RSLinePtr startL, genrap.geom.data.types.ContentSelAccessorData selData,
            SingleElemRgn lastRgnOrNull, System.Boolean enoughSpaceForLast)
        {
            SchemaException.ensure(true);
            // Only startL and selData are checked. isHidden and lastRgn pass through even when
            // null, and i and enoughSpaceForLast take any value.
            SchemaException.ensure(!(startL == null));
            SchemaException.ensure(!(selData == null));
            SchemaException.ensure(true);
            return new LayoutTempRes(i, isHiddenOrNull, startL, selData, lastRgnOrNull, enoughSpaceForLast);
        }

        public virtual System.Int32 getI() 
        {
            return i;
        }
        public virtual java.lang.Boolean tryGetIsHidden() 
        {
            return isHidden;
        }
        public virtual genrap.reportschema.RSLinePtr getStartL() 
        {
            return startL;
        }
        public virtual genrap.geom.data.types.ContentSelAccessorData getSelData() 
        {
            return selData;
        }
        public virtual SingleElemRgn tryGetLastRgn() 
        {
            return lastRgn;
        }
        public virtual System.Boolean getEnoughSpaceForLast() 
        {
            return enoughSpaceForLast;
        }
        //
        // Return copy of the given data structure, but with a modified value of the 'i' field.
        //
        public virtual LayoutTempRes setI(System.Int32 i) {
            SchemaException.ensure(true);
            return new LayoutTempRes(i, isHidden, startL, selData, lastRgn, enoughSpaceForLast);
        }
        //
        // Return copy of the given data structure, but with a modified value of the 'isHidden' field.
        //
        public virtual LayoutTempRes setIsHidden(java.lang.Boolean isHiddenOrNull) {
            // No check here, since isHidden is optional and null is a valid replacement.
            return new LayoutTempRes(i, isHiddenOrNull, startL, selData, lastRgn, enoughSpaceForLast);
        }
        //
        // Return copy of the given data structure, but with a modified value of the 'startL' field.
        //
        public virtual LayoutTempRes setStartL(genrap.reportschema.RSLinePtr startL) {
            SchemaException.ensure(!(startL == null));
            return new LayoutTempRes(i, isHidden, startL, selData, lastRgn, enoughSpaceForLast);
        }
        //
        // Return copy of the given data structure, but with a modified value of the 'selData' field.
        //
        public virtual LayoutTempRes setSelData(genrap.geom.data.types.ContentSelAccessorData selData) {
            SchemaException.ensure(!(selData == null));
            return new LayoutTempRes(i, isHidden, startL, selData, lastRgn, enoughSpaceForLast);
        }
        //
        // Return copy of the given data structure, but with a modified value of the 'lastRgn' field.
        //
        public virtual LayoutTempRes setLastRgn(SingleElemRgn lastRgnOrNull) {
            // No check either: passing null clears lastRgn.
            return new LayoutTempRes(i, isHidden, startL, selData, lastRgnOrNull, enoughSpaceForLast);
        }
        //
        // Return copy of the given data structure, but with a modified value of the 'enoughSpaceForLast' field.
        //
        public virtual LayoutTempRes setEnoughSpaceForLast(System.Boolean enoughSpaceForLast) {
            SchemaException.ensure(true);
            return new LayoutTempRes(i, isHidden, startL, selData, lastRgn, enoughSpaceForLast);
        }
        //
        // Equality test.
        //
        public override System.Boolean Equals(System.Object obj) 
        {
            return (((obj is LayoutTempRes) && eq((LayoutTempRes) obj)) ? true : false);
        }
        //
        // Equality test, working also for nulls.
        //
        public virtual System.Boolean eq(LayoutTempRes obj) 
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            else
            {
                // Fields are compared in declaration order, and && stops at the first mismatch.
                // Ints and bools are compared with ==, the other fields through their own eq or
                // Equals.
                return ((LayoutTempRes.eqI(this, obj) && LayoutTempRes.eqIsHidden(this, obj)) && LayoutTempRes.eqStartL(this, obj)) && LayoutTempRes.eqSelData(this, obj) &&
                    LayoutTempRes.eqLastRgn(this, obj) && LayoutTempRes.eqEnoughSpaceForLast(this, obj);
            }
        }

        private static System.Boolean eqI(LayoutTempRes o1, LayoutTempRes o2) 
        {
            System.Int32 a = o1.getI();
            System.Int32 b = o2.getI();
            return ((a == b) ? true : false);
        }

        private static System.Boolean eqIsHidden(LayoutTempRes o1, LayoutTempRes o2) 
        {
            java.lang.Boolean a = o1.tryGetIsHidden();
            java.lang.Boolean b = o2.tryGetIsHidden();
            // Both null counts as equal and one null as unequal; otherwise
            // java.lang.Boolean.Equals compares the wrapped values.
            return ((((a == null)) ? ((b == null)) : (((b != null)) && a.Equals(b))) ? true : false);
        }

        private static System.Boolean eqStartL(LayoutTempRes o1, LayoutTempRes o2) 
        {
            genrap.reportschema.RSLinePtr a = o1.getStartL();
            genrap.reportschema.RSLinePtr b = o2.getStartL();
            // Null-aware like the other helpers, though for records built by create or setStartL
            // neither side is null, so this reduces to a.eq(b).
            return ((((a == null)) ? ((b == null)) : (((b != null)) && a.eq(b))) ? true : false);
        }

        private static System.Boolean eqSelData(LayoutTempRes o1, LayoutTempRes o2) 
        {
            genrap.geom.data.types.ContentSelAccessorData a = o1.getSelData();
            genrap.geom.data.types.ContentSelAccessorData b = o2.getSelData();
            return ((((a == null)) ? ((b == null)) : (((b != null)) && a.eq(b))) ? true : false);
        }

        private static System.Boolean eqLastRgn(LayoutTempRes o1, LayoutTempRes o2) 
        {
            SingleElemRgn a = o1.tryGetLastRgn();
            SingleElemRgn b = o2.tryGetLastRgn();
            return ((((a == null)) ? ((b == null)) : (((b != null)) && a.eq(b))) ? true : false);
        }

        private static System.Boolean eqEnoughSpaceForLast(LayoutTempRes o1, LayoutTempRes o2) 
        {
            System.Boolean a = o1.getEnoughSpaceForLast();
            System.Boolean b = o2.getEnoughSpaceForLast();
            return ((a == b) ? true : false);
        }
        //
        // Convert the object to a string representation.
        //
        public override System.String ToString() 
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("i="); 
            sb.append(getI());
            sb.append(", ");
            sb.append("isHidden="); 
            // StringBuffer.append prints a null isHidden or lastRgn as null, so for i=2 with no
            // hidden flag the text starts "{i=2, isHidden=null, ".
            sb.append(tryGetIsHidden());
            sb.append(", ");
            sb.append("startL="); 
            sb.append(getStartL());
            sb.append(", ");
            sb.append("selData="); 
            sb.append(getSelData());
            sb.append(", ");
            sb.append("lastRgn="); 
            sb.append(tryGetLastRgn());
            sb.append(", ");
            sb.append("enoughSpaceForLast="); 
            sb.append(getEnoughSpaceForLast());
            sb.append("}");
            return sb.ToString();
        }
        //
        // Hash code function.
        //
        public override System.Int32 GetHashCode() 
        {
            // Each field XORs in its value's hash plus its own fixed offset. An optional field
            // that is null contributes only the offset, so null and a present value usually hash
            // differently.
            if (hash == 0)
            {
                System.Int32 m = TYPE_HASH;
                m ^= this.i+-874699495;
                m ^= (tryGetIsHidden() != null ? tryGetIsHidden().GetHashCode() + -2042837820 : -2042837820);
                m ^= getStartL().GetHashCode()+2078019962;
                m ^= getSelData().GetHashCode()+-426556460;
                m ^= (this.tryGetLastRgn() != null ? this.tryGetLastRgn().GetHashCode() + 1844215571 : 1844215571);
                // The bool picks one of two fixed constants.
                m ^= !enoughSpaceForLast ? -217375226 : 217375225;
                // If the contributions cancel to 0, TYPE_HASH is stored instead. The cache
                // therefore never holds the "not computed" zero, and later calls skip the
                // computation.
                hash = ((m != 0)?m:TYPE_HASH);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone is called first and its result is dropped. Any exception it raises,
            // declared as CloneNotSupportedException by the attribute, therefore comes before
            // base.MemberwiseClone makes the shallow copy. That copy shares every field, including
            // the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return ((LayoutTempRes) base.MemberwiseClone());
        }
    }
}
