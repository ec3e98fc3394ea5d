/*
 * Immutable pair of a value expression and a StringFilterOperator, both required to be non-null by
 * create and by the setters. Each setter returns a new instance with one field replaced. eq
 * compares the expression with ValueExpr.eq and the operator with StringFilterOperator.eq.
 * GetHashCode combines the two fields' hashes with constant offsets and caches the result after
 * the first call.
 */
using System;

namespace genrap.logic.intf.types
{
    public class StringExprOp : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -151999929;
        /// <summary>
        /// Hash cache, filled on the first GetHashCode call; 0 means empty.
        /// </summary>
        private int hash;
        private readonly genrap.odl.intf.types.expr.ValueExpr value;
        private readonly StringFilterOperator @operator;

        private StringExprOp(genrap.odl.intf.types.expr.ValueExpr value, StringFilterOperator @operator)
        {
            this.hash = 0;
            this.value = value;
            this.@operator = @operator;
        }

        public static StringExprOp create(genrap.odl.intf.types.expr.ValueExpr value, StringFilterOperator @operator)
        {
            schema.runtime.err.SchemaException.ensure(value != null);
            schema.runtime.err.SchemaException.ensure(@operator != null);
            return new StringExprOp(value, @operator);
        }

        public virtual genrap.odl.intf.types.expr.ValueExpr getValue()
        {
            return value;
        }

        public virtual StringFilterOperator getOperator()
        {
            return @operator;
        }

        /// <summary>
        /// Returns a copy with the new expression and the same operator; this instance is
        /// unchanged.
        /// </summary>
        public virtual StringExprOp setValue(genrap.odl.intf.types.expr.ValueExpr value)
        {
            schema.runtime.err.SchemaException.ensure(value != null);
            return new StringExprOp(value, @operator);
        }

        public virtual StringExprOp setOperator(StringFilterOperator @operator)
        {
            schema.runtime.err.SchemaException.ensure(@operator != null);
            return new StringExprOp(value, @operator);
        }

        public override bool Equals(Object obj)
        {
            return (obj is StringExprOp) && eq((StringExprOp)obj) ? true : false;
        }

        public virtual bool eq(StringExprOp obj)
        {
            if (obj == null)
            {
                return false;
            } //fi
            if (this == obj)
            {
                return true;
            } //fi
            // Fields are compared with their own eq methods rather than Equals, and both
            // comparisons must hold.
            return eqValue(this, obj) && eqOperator(this, obj) ? true : false;
        }

        private static bool eqValue(StringExprOp o1, StringExprOp o2)
        {
            genrap.odl.intf.types.expr.ValueExpr x1 = o1.getValue();
            genrap.odl.intf.types.expr.ValueExpr x2 = o2.getValue();
            // Null on both sides counts as equal and null on one side as unequal, which is the
            // same shape eqOperator uses below.
            if (x1 == null)
            {
                if (x2 != null)
                {
                }
                else
                {
                    return true;
                } //fi
            }
            else
            {
                if ((x2 == null) || !x1.eq(x2))
                {
                }
                else
                {
                    return true;
                } //fi
            } //fi
            return false;
        }

        private static bool eqOperator(StringExprOp o1, StringExprOp o2)
        {
            StringFilterOperator x1 = o1.getOperator();
            StringFilterOperator x2 = o2.getOperator();
            if (x1 == null)
            {
                if (x2 != null)
                {
                }
                else
                {
                    return true;
                } //fi
            }
            else
            {
                // Operator equality comes down to the variant tag, so any two operators of the
                // same kind match.
                if ((x2 == null) || !x1.eq(x2))
                {
                }
                else
                {
                    return true;
                } //fi
            } //fi
            return false;
        }

        public override String ToString()
        {
            java.lang.StringBuffer _strBuff = new java.lang.StringBuffer();
            _strBuff.append("{");
            _strBuff.append("value=");
            // The text of each part is embedded, so an equal operator shows as {value=...,
            // operator=equal}.
            _strBuff.append(getValue());
            _strBuff.append(", ");
            _strBuff.append("operator=");
            _strBuff.append(getOperator());
            _strBuff.append("}");
            return _strBuff.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int _hash = TYPE_HASH;
                // Each field's hash is offset by its own constant before the XOR; the operator
                // part is fixed per operator kind, because StringFilterOperator.GetHashCode
                // depends only on its variant.
                _hash ^= value.GetHashCode() + -1593319903;
                _hash ^= @operator.GetHashCode() + -1999938060;
                // A computed 0 is replaced by TYPE_HASH, so the cache is not treated as empty on
                // the next call.
                hash = (_hash == 0) ? TYPE_HASH : _hash;
            } //fi
            return hash;
        }
    } //class StringExprOp
}
