/*
 * Wraps a single bool, beginRow, in an immutable record. create and setBeginRow both build a fresh
 * instance, and eq compares the flag after null and identity checks. ToString prints
 * "{beginRow=true}" or "{beginRow=false}". The hash depends on the flag only and is cached in the
 * one non-readonly field.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.geom.layout.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class MissingSpanArg : schema.runtime.datatypes.ImmObject
    {
        private const System.Int32 TYPE_HASH = -1184173434;

        /// <summary>
        /// Holds 0 until GetHashCode runs; afterwards it holds a nonzero value.
        /// </summary>
        private System.Int32 hash;
        private readonly System.Boolean beginRow;

        private MissingSpanArg(System.Boolean beginRow) : base()
        {
            this.hash = 0;
            this.beginRow = beginRow;
        }

        public static MissingSpanArg create(System.Boolean beginRow)
        {
            SchemaException.ensure(true);
            return new MissingSpanArg(beginRow);
        }

        public virtual System.Boolean getBeginRow() 
        {
            return beginRow;
        }
        //
        // Return copy of the given data structure, but with a modified value of the 'beginRow' field.
        //
        public virtual MissingSpanArg setBeginRow(System.Boolean beginRow) {
            SchemaException.ensure(true);
            // Builds a new record with the given flag; the receiver is left unchanged.
            return new MissingSpanArg(beginRow);
        }
        //
        // Equality test.
        //
        public override System.Boolean Equals(System.Object obj) 
        {
            return (((obj is MissingSpanArg) && eq((MissingSpanArg) obj)) ? true : false);
        }
        //
        // Equality test, working also for nulls.
        //
        public virtual System.Boolean eq(MissingSpanArg obj) 
        {
            // A null argument gives false instead of throwing.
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
                return MissingSpanArg.eqBeginRow(this, obj);
            }
        }

        private static System.Boolean eqBeginRow(MissingSpanArg o1, MissingSpanArg o2) 
        {
            System.Boolean a = o1.getBeginRow();
            System.Boolean b = o2.getBeginRow();
            return ((a == b) ? true : false);
        }
        //
        // Convert the object to a string representation.
        //
        public override System.String ToString() 
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("beginRow="); 
            sb.append(getBeginRow());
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
                // Two possible inputs give two possible hashes: false and true each XOR a
                // different fixed constant into TYPE_HASH.
                m ^= !beginRow ? 9973310 : -9973311;
                // Guards the zero sentinel: a zero result is replaced by TYPE_HASH so the value
                // stays cached.
                hash = ((m != 0)?m:TYPE_HASH);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone is called and its return value discarded before
            // base.MemberwiseClone produces the shallow copy actually returned.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return ((MissingSpanArg) base.MemberwiseClone());
        }
    }
}
