/*
 * A Field holds one of two kinds of payload, selected by the variant tag. Tag 0 holds an
 * expression string and comes from createExpr; tag 1 holds a ValueRefExpr and comes from
 * createValueRef. The private constructor is reached only through those two factories and passes
 * the value through an ensure non-null check. Callers test the kind with isExpr or isValueRef
 * before calling asExpr or asValueRef, each of which runs an ensure check on the tag first. match,
 * matchUnpack, ToString, eq and GetHashCode all branch on the same tag.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Field : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 67875034;
        /// <summary>
        /// Cached hash; 0 means not computed yet.
        /// </summary>
        private int hash;
        /// <summary>
        /// Decides how value is read: 0 as an expression string, 1 as a ValueRefExpr.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        private Field(int variant, object value)
        {
            hash = 0;
            int a;
            if (value == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            // A null payload fails this check before any field is set.
            schema.runtime.err.SchemaException.ensure(a != 0);
            this.variant = variant;
            this.value = value;
        }

        public static Field createExpr(string value)
        {
            return new Field(0, value);
        }

        public static Field createValueRef(genrap.logic.intf.types.ValueRefExpr value)
        {
            return new Field(1, value);
        }

        public virtual bool isExpr()
        {
            int a;
            if (variant != 0)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return a != 0;
        }

        /// <summary>
        /// Precondition: isExpr() must hold. On a value-ref Field the ensure check comes before the
        /// cast.
        /// </summary>
        public virtual string asExpr()
        {
            schema.runtime.err.SchemaException.ensure(isExpr());
            return ((string)value);
        }

        public virtual bool isValueRef()
        {
            return ((variant == 1) ? 1 : 0) != 0;
        }

        public virtual genrap.logic.intf.types.ValueRefExpr asValueRef()
        {
            schema.runtime.err.SchemaException.ensure(isValueRef());
            return ((genrap.logic.intf.types.ValueRefExpr)value);
        }

        /// <summary>
        /// Visits the variant cases without reading the payload. The final branch throws for a tag
        /// other than 0 or 1, which neither factory produces.
        /// </summary>
        public virtual void match()
        {
            if (isExpr())
            {
                return;
            }
            else if (isValueRef())
            {
                return;
            }
            else
            {
                throw ocean.common.Err.errM(((object)this));
            }
        }

        /// <summary>
        /// Same dispatch as match, but it also calls the accessor for the chosen case and discards
        /// the result.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isExpr())
            {
                asExpr();
            }
            else if (isValueRef())
            {
                asValueRef();
            }
            else
            {
                throw ocean.common.Err.errM(((object)this));
            }
        }

        /// <summary>
        /// Prints the tag name with the payload, for example createExpr("a+b") gives "expr(a+b)".
        /// </summary>
        public override string ToString()
        {
            if (isExpr())
            {
                return new java.lang.StringBuffer().append("expr(").append(asExpr()).append(")").ToString();
            }
            else if (isValueRef())
            {
                return new java.lang.StringBuffer().append("valueRef(").append(asValueRef()).append(")").ToString();
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        public virtual bool eq(genrap.ui.appLogic.mgrs.types.Field obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (((object)this) == ((object)obj))
            {
                return true;
            }
            // Fields with different tags are unequal even when their payloads would compare equal.
            if (variant != obj.variant)
            {
                return false;
            }
            int a;
            if (value == null)
            {
                if (obj.value != null)
                {
                    a = 0;
                }
                else
                {
                    a = 1;
                }
            }
            else if (obj.value == null || !value.Equals(obj.value))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return a != 0;
        }

        public override bool Equals(object obj)
        {
            int a;
            if (!(obj is genrap.ui.appLogic.mgrs.types.Field) || !eq((genrap.ui.appLogic.mgrs.types.Field)obj))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return a != 0;
        }

        /// <summary>
        /// The seed depends on the tag: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
        /// 1*(1-79)+1601 = 1523. The payload hash is then XORed in. The TYPE_HASH branch is only
        /// taken for a null value.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int a = (variant * (variant - 79)) + 1601;
                if (value != null)
                {
                    int b = a;
                    object c = value;
                    a = b ^ ((c is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)c) : com.ms.vjsharp.lang.ObjectImpl.hashCode(c));
                }
                else
                {
                    a ^= TYPE_HASH;
                }
                // If the XOR comes out as 0, TYPE_HASH is cached instead, so the cache check still
                // sees a computed value.
                hash = ((a != 0) ? a : TYPE_HASH);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
