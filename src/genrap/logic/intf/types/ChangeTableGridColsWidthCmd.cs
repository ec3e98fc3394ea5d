/*
 * Carries a user id and a set of table grid column widths as an immutable command for changing
 * those widths. create validates that neither value is null before building an instance through
 * the private constructor. setUserId and setColsWidth each validate their argument and return a
 * new object that keeps the other field. eq, Equals, ToString and GetHashCode all work over these
 * two fields, and the hash is cached once computed.
 */
namespace genrap.logic.intf.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    using global::genrap.reportschema.document;
    using global::schema.runtime.datatypes;
    using global::schema.runtime.err;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChangeTableGridColsWidthCmd : ImmObject
    {
        /// <summary>
        /// Produces a copy with the new id and the same RSColsWidth reference. A null id fails
        /// ensure.
        /// </summary>
        public virtual ChangeTableGridColsWidthCmd setUserId(string userId)
        {
            SchemaException.ensure(userId != null);
            return new ChangeTableGridColsWidthCmd(userId, this.colsWidth);
        }
        
        /// <summary>
        /// Swaps only the widths, keeping the id. A null value is rejected first.
        /// </summary>
        public virtual ChangeTableGridColsWidthCmd setColsWidth(RSColsWidth colsWidth)
        {
            SchemaException.ensure(colsWidth != null);
            return new ChangeTableGridColsWidthCmd(this.userId, colsWidth);
        }
        
        public virtual string getUserId()
        {
            return this.userId;
        }

        
        public virtual RSColsWidth getColsWidth()
        {
            return this.colsWidth;
        }

        
        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise the ids must match
        /// before the column widths are compared.
        /// </summary>
        public virtual bool eq(ChangeTableGridColsWidthCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqUserId(this, obj) && 
                    eqColsWidth(this, obj);
        }
        
        /// <summary>
        /// The type test comes first, so null or any other type yields false without reaching eq.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is ChangeTableGridColsWidthCmd && 
                    eq((ChangeTableGridColsWidthCmd)obj);
        }
        
        /// <summary>
        /// Formats as {userId=..., colsWidth=...}, with the widths written through their own text
        /// form.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("userId=");
            result.append(this.getUserId());
            result.append(", ");
            result.append("colsWidth=");
            result.append(this.getColsWidth());
            result.append("}");
            return result.ToString();
        }
        
        /// <summary>
        /// Does no validation of its own. Both values arrive already checked or copied from a
        /// checked instance. A hash of 0 marks the cache as not yet filled.
        /// </summary>
        private ChangeTableGridColsWidthCmd(string userId, 
                                RSColsWidth colsWidth)
        {
            this.hash = 0;
            this.userId = userId;
            this.colsWidth = colsWidth;
        }
        
        public static ChangeTableGridColsWidthCmd create(string userId, 
                                           RSColsWidth colsWidth)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(colsWidth != null);
            return new ChangeTableGridColsWidthCmd(userId, colsWidth);
        }

        
        private static bool eqUserId(ChangeTableGridColsWidthCmd o1, 
                                                          ChangeTableGridColsWidthCmd o2)
        {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            return v1 != null ? 
                        v2 != null && StringImpl.equals(v1, v2) : 
                        v2 == null;
        }

        
        private static bool eqColsWidth(ChangeTableGridColsWidthCmd o1, 
                                                             ChangeTableGridColsWidthCmd o2)
        {
            RSColsWidth v1 = o1.getColsWidth();
            RSColsWidth v2 = o2.getColsWidth();
            // Null on both sides is equal, and otherwise RSColsWidth.eq decides.
            return v1 != null ? 
                        v2 != null && v1.eq(v2) : 
                        v2 == null;
        }

        
        public override int GetHashCode()
        {
            // The hash is built once from TYPE_HASH and the two offset field hashes, then kept in
            // hash. colsWidth is used without a null test, because create and setColsWidth keep it
            // non-null.
            if (this.hash == 0)
            {
                int r = TYPE_HASH;
                r ^= StringImpl.hashCode(this.userId) + 2134472598;
                r ^= this.colsWidth.GetHashCode() + -1460116669;
                // A computed 0 is turned into TYPE_HASH, so a filled cache never looks empty.
                this.hash = r != 0 ? r : TYPE_HASH;
            }
            return this.hash;
        }

        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            // A shallow copy is returned only after ObjectImpl.clone has run. The copy shares the
            // RSColsWidth reference and carries the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = -394468821;
        private int hash;
        private readonly string userId;
        private readonly RSColsWidth colsWidth;
    }
}
