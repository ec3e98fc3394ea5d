/*
 * Holds a ForExpr and a ValueExpr named column as one immutable pair. The create method and both
 * set methods require non-null parts, and each setter returns a new DynamicValueList. Equality
 * defers to the eq methods of ForExpr and ValueExpr. GetHashCode combines the two parts' hashes
 * and caches the result.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.expr;

namespace genrap.reportschema.document
{
    [JavaInterfaces(new string[] { "1;schema/runtime/datatypes/ImmObject;" })]
    public class DynamicValueList : ImmObject
    {
        private const int TYPE_HASH = -351768496;

        // Schema implementation

        private int hash = 0;
        private readonly ForExpr forExpr;
        private readonly ValueExpr column;

        // Constructor

        private DynamicValueList(ForExpr forExpr, ValueExpr column)
        {
            this.forExpr = forExpr;
            this.column = column;
        }

        // With the constructor private, this is the way in from outside; a null forExpr or column
        // fails SchemaException.ensure.
        public static DynamicValueList create(ForExpr forExpr, ValueExpr column)
        {
            SchemaException.ensure(forExpr != null);
            SchemaException.ensure(column != null);
            return new DynamicValueList(forExpr, column);
        }

        // Operations

        public virtual ForExpr getForExpr()
        {
            return forExpr;
        }

        public virtual ValueExpr getColumn()
        {
            return column;
        }

        public virtual DynamicValueList setForExpr(ForExpr forExpr)
        {
            SchemaException.ensure(forExpr != null);
            return new DynamicValueList(forExpr, column);
        }

        // Keeps forExpr and returns a new instance; callers must keep the result to see the
        // change.
        public virtual DynamicValueList setColumn(ValueExpr column)
        {
            SchemaException.ensure(column != null);
            return new DynamicValueList(forExpr, column);
        }

        public override bool Equals(Object obj)
        {
            return obj is DynamicValueList && eq((DynamicValueList)obj);
        }

        // Null compares unequal, the same object compares equal at once, and otherwise both parts
        // must match through their eq methods.
        public virtual bool eq(DynamicValueList obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqForExpr(this, obj) && eqColumn(this, obj);
        }

        private static bool eqForExpr(DynamicValueList o1, DynamicValueList o2)
        {
            ForExpr a = o1.getForExpr();
            ForExpr b = o2.getForExpr();
            if (a == null)
            {
                if (b != null)
                {
                    return false;
                }
            }
            else if (b == null || !(a).eq(b))
            {
                return false;
            }
            return true;
        }

        // Both columns are non-null in any instance built by create or the setters, so the result
        // comes from ValueExpr.eq.
        private static bool eqColumn(DynamicValueList o1, DynamicValueList o2)
        {
            ValueExpr a = o1.getColumn();
            ValueExpr b = o2.getColumn();
            if (a == null)
            {
                if (b != null)
                {
                    return false;
                }
            }
            else if (b == null || !(a).eq(b))
            {
                return false;
            }
            return true;
        }

        // Output looks like {forExpr=..., column=...}, using each expression's own string form.
        public override String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("forExpr=");
            buf.append(getForExpr());
            buf.append(", ");
            buf.append("column=");
            buf.append(getColumn());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int tmpHash = TYPE_HASH;
                // forExpr and column are used without null checks because construction already
                // refused null.
                tmpHash ^= (forExpr.GetHashCode() + 1212681998);
                tmpHash ^= (column.GetHashCode() + 1615666342);
                // If the XOR cancels to zero, TYPE_HASH is cached instead, keeping the
                // zero-means-unset check valid.
                hash = (tmpHash != 0) ? tmpHash : TYPE_HASH;
            }
            return hash;
        }
    }
}
