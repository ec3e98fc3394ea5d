/*
 * Holds one immutable grid-column entry of a report document: a column set, column names, an
 * optional expression and an empty-header flag. New instances come only from the static create
 * factory, which rejects null cols and colNames. Each set method returns a fresh Col and leaves
 * this one unchanged. Equality compares the four fields through their own eq methods, treating two
 * null expressions as equal. The hash is computed lazily from the same fields and then cached.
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
    public class Col : ImmObject
    {
        private const int TYPE_HASH = 67936;

        // Schema implementation

        private int hash = 0;
        private readonly RSGridColumns cols;
        private readonly ColsNames colNames;
        // May be null; every other reference field is checked non-null on the way in.
        private readonly Expr exprOrNull;
        private readonly bool isEmptyHeader;

        // Constructor

        private Col(RSGridColumns cols, ColsNames colNames, Expr exprOrNull, bool isEmptyHeader)
        {
            this.cols = cols;
            this.colNames = colNames;
            this.exprOrNull = exprOrNull;
            this.isEmptyHeader = isEmptyHeader;
        }

        // Only public way to build a Col, since the constructor is private; null cols or colNames
        // fail SchemaException.ensure before any object is made, while the expression may be null.
        public static Col create(RSGridColumns cols, ColsNames colNames, Expr exprOrNullOrNull, bool isEmptyHeader)
        {
            SchemaException.ensure(cols != null);
            SchemaException.ensure(colNames != null);
            SchemaException.ensure(true);
            return new Col(cols, colNames, exprOrNullOrNull, isEmptyHeader);
        }

        // Operations

        public virtual RSGridColumns getCols()
        {
            return cols;
        }

        public virtual ColsNames getColNames()
        {
            return colNames;
        }

        public virtual Expr tryGetExprOrNull()
        {
            return exprOrNull;
        }

        public virtual bool getIsEmptyHeader()
        {
            return isEmptyHeader;
        }

        // Copy-on-write: the other three fields are carried over unchanged, so callers must keep
        // the returned Col.
        public virtual Col setCols(RSGridColumns cols)
        {
            SchemaException.ensure(cols != null);
            return new Col(cols, colNames, exprOrNull, isEmptyHeader);
        }

        public virtual Col setColNames(ColsNames colNames)
        {
            SchemaException.ensure(colNames != null);
            return new Col(cols, colNames, exprOrNull, isEmptyHeader);
        }

        // No null check here, unlike setCols and setColNames, because a missing expression is
        // allowed.
        public virtual Col setExprOrNull(Expr exprOrNullOrNull)
        {
            return new Col(cols, colNames, exprOrNullOrNull, isEmptyHeader);
        }

        public virtual Col setIsEmptyHeader(bool isEmptyHeader)
        {
            SchemaException.ensure(true);
            return new Col(cols, colNames, exprOrNull, isEmptyHeader);
        }

        public override bool Equals(Object obj)
        {
            return obj is Col && eq((Col)obj);
        }

        public virtual bool eq(Col obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Short-circuits on the first differing field, in declaration order.
            return eqCols(this, obj) && eqColNames(this, obj) && eqExprOrNull(this, obj) && eqIsEmptyHeader(this, obj);
        }

        private static bool eqCols(Col o1, Col o2)
        {
            RSGridColumns a = o1.getCols();
            RSGridColumns b = o2.getCols();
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

        private static bool eqColNames(Col o1, Col o2)
        {
            ColsNames a = o1.getColNames();
            ColsNames b = o2.getColNames();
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

        // Two null expressions count as equal, one null and one non-null count as different, and
        // otherwise the expression's own eq decides.
        private static bool eqExprOrNull(Col o1, Col o2)
        {
            Expr a = o1.tryGetExprOrNull();
            Expr b = o2.tryGetExprOrNull();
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

        private static bool eqIsEmptyHeader(Col o1, Col o2)
        {
            bool a = o1.getIsEmptyHeader();
            bool b = o2.getIsEmptyHeader();
            return a == b;
        }

        public override String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("cols=");
            buf.append(getCols());
            buf.append(", ");
            buf.append("colNames=");
            buf.append(getColNames());
            buf.append(", ");
            buf.append("exprOrNull=");
            buf.append(tryGetExprOrNull());
            buf.append(", ");
            buf.append("isEmptyHeader=");
            buf.append(getIsEmptyHeader());
            buf.append("}");
            return buf.ToString();
        }

        // Computed on the first call and cached in hash; every field is readonly, so the cached
        // value stays valid.
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int tmpHash = TYPE_HASH;
                tmpHash ^= (cols.GetHashCode() + -606139325);
                tmpHash ^= (colNames.GetHashCode() + 2135788280);
                // A null expression contributes only the offset -226797137, the same as an
                // expression whose own hash is zero.
                tmpHash ^= (exprOrNull != null ? exprOrNull.GetHashCode() + -226797137 : -226797137);
                // false gives -775200609 and true gives 775200608, so the flag always changes the
                // mix.
                tmpHash ^= (!isEmptyHeader ? -775200609 : 775200608);
                // If the XOR comes out as zero, TYPE_HASH is stored instead, so the cache check
                // above sees a computed value on later calls.
                hash = (tmpHash != 0) ? tmpHash : TYPE_HASH;
            }
            return hash;
        }
    }
}
