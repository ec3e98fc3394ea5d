/*
 * Pairs an ERSchema with an EntsWithoutPK value in an immutable object, with both parts required
 * to be non-null. New instances come from create or from the two setters, and each setter carries
 * the untouched part across by reference. Equality delegates to ERSchema.eq and EntsWithoutPK.eq.
 * The hash is derived from both parts' hashes and cached on first use.
 */
namespace genrap.odl.intf.types.erschema
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.odl.intf.types.datatypes;
    using java.lang;
    using java.util;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;


    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ERSchemaWithPKInfo : ImmObject
    {
        private readonly ERSchema er;

        private readonly EntsWithoutPK entsWithoutPK;

        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;

        private const int TYPE_HASH = 844464349;

        private ERSchemaWithPKInfo(ERSchema er, EntsWithoutPK entsWithoutPK)
        {
            this.hash = 0;
            this.er = er;
            this.entsWithoutPK = entsWithoutPK;
        }

        /// <summary>
        /// Checks er and then entsWithoutPK with SchemaException.ensure before the private
        /// constructor runs.
        /// </summary>
        public static ERSchemaWithPKInfo create(ERSchema er, EntsWithoutPK entsWithoutPK)
        {
            int num;
            if (er == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            if (entsWithoutPK == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new ERSchemaWithPKInfo(er, entsWithoutPK);
        }

        public virtual ERSchema getEr()
        {
            return this.er;
        }

        public virtual EntsWithoutPK getEntsWithoutPK()
        {
            return this.entsWithoutPK;
        }

        /// <summary>
        /// Returns a new instance with er replaced. The receiver keeps its own fields and its
        /// cached hash.
        /// </summary>
        public virtual ERSchemaWithPKInfo setEr(ERSchema er)
        {
            int num;
            if (er == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new ERSchemaWithPKInfo(er, this.entsWithoutPK);
        }

        public virtual ERSchemaWithPKInfo setEntsWithoutPK(EntsWithoutPK entsWithoutPK)
        {
            int num;
            if (entsWithoutPK == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            SchemaException.ensure(num != 0);
            return new ERSchemaWithPKInfo(this.er, entsWithoutPK);
        }

        public override bool Equals(object obj)
        {
            int num;
            if ((obj is ERSchemaWithPKInfo) && this.eq((ERSchemaWithPKInfo) obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        /// <summary>
        /// Returns early on a null argument and on the same reference. Otherwise both parts must be
        /// equal, with er compared first.
        /// </summary>
        public virtual bool eq(ERSchemaWithPKInfo obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            int num;
            if (eqEr(this, obj) && eqEntsWithoutPK(this, obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        /// <summary>
        /// Both null counts as equal and one null as unequal; otherwise ERSchema.eq compares the
        /// nested entities, rels and functions. eqEntsWithoutPK uses the same rule for its part.
        /// </summary>
        private static bool eqEr(ERSchemaWithPKInfo o1, ERSchemaWithPKInfo o2)
        {
            ERSchema er = o1.getEr();
            ERSchema schema2 = o2.getEr();
            int num;
            if (er == null)
            {
                if (schema2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((schema2 != null) && er.eq(schema2))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        private static bool eqEntsWithoutPK(ERSchemaWithPKInfo o1, ERSchemaWithPKInfo o2)
        {
            EntsWithoutPK entsWithoutPK = o1.getEntsWithoutPK();
            EntsWithoutPK pks2 = o2.getEntsWithoutPK();
            int num;
            if (entsWithoutPK == null)
            {
                if (pks2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((pks2 != null) && entsWithoutPK.eq(pks2))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return (num != 0);
        }

        /// <summary>
        /// Renders as {er=..., entsWithoutPK=...}, so the full nested ERSchema text appears inside
        /// the braces.
        /// </summary>
        public override string ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("er=");
            buffer.append((object) this.getEr());
            buffer.append(", ");
            buffer.append("entsWithoutPK=");
            buffer.append((object) this.getEntsWithoutPK());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// XORs TYPE_HASH with each part's hash plus that part's offset, and stores TYPE_HASH if
        /// the result is 0. Because er's hash comes from ERSchema.GetHashCode, the first call here
        /// also fills the nested schema's cache.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = TYPE_HASH;
                num ^= this.er.GetHashCode() + -1345880579;
                num ^= this.entsWithoutPK.GetHashCode() + -1698945685;
                this.hash = (num != 0) ? num : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The returned object is a shallow copy that shares er and entsWithoutPK with this
            // instance.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
