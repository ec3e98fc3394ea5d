/*
 * Pairs a CellLinePtrs with a CellHeights in one immutable record. Both parts are required,
 * checked by create and by setPtrs and setHeights, and each setter produces a new record. Equality
 * compares the two parts with their own eq, and ToString prints them as "{ptrs=..., heights=...}".
 * The hash mixes both parts' hashes and is kept after first use.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using genrap.reportschema;

namespace genrap.geom.layout.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSCellPtrsAndHeights : schema.runtime.datatypes.ImmObject
    {
        private const System.Int32 TYPE_HASH = 318542237;

        /// <summary>
        /// A lazily filled cache: zero means not computed, and the computation never leaves zero
        /// there.
        /// </summary>
        private System.Int32 hash;
        private readonly CellLinePtrs ptrs;
        private readonly CellHeights heights;

        private RSCellPtrsAndHeights(CellLinePtrs ptrs, CellHeights heights) : base()
        {
            this.hash = 0;
            this.ptrs = ptrs;
            this.heights = heights;
        }

        public static RSCellPtrsAndHeights create(CellLinePtrs ptrs, CellHeights heights)
        {
            // Checks both parts before the private constructor runs, so GetHashCode can call their
            // GetHashCode without null tests.
            SchemaException.ensure(!(ptrs == null));
            SchemaException.ensure(!(heights == null));
            return new RSCellPtrsAndHeights(ptrs, heights);
        }

        public virtual CellLinePtrs getPtrs() 
        {
            return ptrs;
        }
        public virtual CellHeights getHeights() 
        {
            return heights;
        }
        //
        // Return copy of the given data structure, but with a modified value of the 'ptrs' field.
        //
        public virtual RSCellPtrsAndHeights setPtrs(CellLinePtrs ptrs) {
            SchemaException.ensure(!(ptrs == null));
            // Makes a new record with the given ptrs and the receiver's heights; its hash starts
            // uncached.
            return new RSCellPtrsAndHeights(ptrs, heights);
        }
        //
        // Return copy of the given data structure, but with a modified value of the 'heights' field.
        //
        public virtual RSCellPtrsAndHeights setHeights(CellHeights heights) {
            SchemaException.ensure(!(heights == null));
            // Likewise for heights, keeping the receiver's ptrs.
            return new RSCellPtrsAndHeights(ptrs, heights);
        }
        //
        // Equality test.
        //
        public override System.Boolean Equals(System.Object obj) 
        {
            return (((obj is RSCellPtrsAndHeights) && eq((RSCellPtrsAndHeights) obj)) ? true : false);
        }
        //
        // Equality test, working also for nulls.
        //
        public virtual System.Boolean eq(RSCellPtrsAndHeights obj) 
        {
            if (obj == null)
            {
                return false;
            }
            // A record equals itself without comparing parts. Otherwise both parts must match,
            // ptrs first.
            if (this == obj)
            {
                return true;
            }
            else
            {
                return RSCellPtrsAndHeights.eqPtrs(this, obj) && RSCellPtrsAndHeights.eqHeights(this, obj);
            }
        }

        private static System.Boolean eqPtrs(RSCellPtrsAndHeights o1, RSCellPtrsAndHeights o2) 
        {
            CellLinePtrs a = o1.getPtrs();
            CellLinePtrs b = o2.getPtrs();
            // Null-aware comparison: both null is equal and one null is not; otherwise
            // CellLinePtrs.eq decides.
            return ((((a == null)) ? ((b == null)) : (((b != null)) && a.eq(b))) ? true : false);
        }

        private static System.Boolean eqHeights(RSCellPtrsAndHeights o1, RSCellPtrsAndHeights o2) 
        {
            CellHeights a = o1.getHeights();
            CellHeights b = o2.getHeights();
            return ((((a == null)) ? ((b == null)) : (((b != null)) && a.eq(b))) ? true : false);
        }
        //
        // Convert the object to a string representation.
        //
        public override System.String ToString() 
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("ptrs="); 
            sb.append(getPtrs());
            sb.append(", ");
            sb.append("heights="); 
            sb.append(getHeights());
            sb.append("}");
            return sb.ToString();
        }
        //
        // Hash code function.
        //
        public override System.Int32 GetHashCode() 
        {
            if (hash == 0)
            {
                System.Int32 m = TYPE_HASH;
                // ptrs and heights each add a fixed offset before being XORed into TYPE_HASH. A
                // zero result is swapped for TYPE_HASH just below.
                m ^= ptrs.GetHashCode()+-605747051;
                m ^= heights.GetHashCode()+-1600883492;
                hash = ((m != 0)?m:TYPE_HASH);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The shallow copy shares ptrs, heights and any cached hash with the source.
            return ((RSCellPtrsAndHeights) base.MemberwiseClone());
        }
    }
}
