/*
 * Represents Oracle client connection data in one of two forms: a TNS name string or an
 * OracleClientDetailedDescriptor, told apart by the variant tag. The factories set variant 0 or 1
 * together with the matching value. isTnsname and isDetailed read the tag, and asTnsname and
 * asDetailed check it before casting. ToString, equality and the cached hash all branch on the tag
 * or mix it in with the value.
 */
namespace genrap.odl.intf.types.server
{
    using System;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    public class OracleClientDescriptor : ImmObject
    {
        
        private const int TYPE_HASH = -323234984;
        
        private int hash;
        
        /// <summary>
        /// 0 marks a tnsname string and 1 a detailed descriptor; only the factories choose the
        /// number.
        /// </summary>
        private readonly int variant;
        
        private readonly object value;
        
        private OracleClientDescriptor(int variant, object value)
        {
            this.hash = 0;
            // Whichever variant is chosen, the stored value is non-null.
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static OracleClientDescriptor createTnsname(string value)
        {
            return new OracleClientDescriptor(0, value);
        }
        
        public static OracleClientDescriptor createDetailed(OracleClientDetailedDescriptor value)
        {
            return new OracleClientDescriptor(1, value);
        }
        
        /// <summary>
        /// Builds the detailed descriptor first, so a null address or database fails inside
        /// OracleClientDetailedDescriptor.create.
        /// </summary>
        public static OracleClientDescriptor mkDetailed(string address, string database)
        {
            return createDetailed(OracleClientDetailedDescriptor.create(address, database));
        }
        
        public virtual bool isTnsname()
        {
            return ((this.variant == 0) 
                        != false);
        }
        
        /// <summary>
        /// Asking for the wrong variant fails the check before the cast is reached.
        /// </summary>
        public virtual string asTnsname()
        {
            SchemaException.ensure(this.isTnsname());
            return ((string)(this.value));
        }
        
        public virtual bool isDetailed()
        {
            return ((this.variant == 1) 
                        != false);
        }
        
        public virtual OracleClientDetailedDescriptor asDetailed()
        {
            SchemaException.ensure(this.isDetailed());
            return ((OracleClientDetailedDescriptor)(this.value));
        }
        
        public virtual void match()
        {
            if (this.isTnsname()) {
                return;
            }
            if (this.isDetailed()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// Works like match but also calls the accessor for the current variant and discards its
        /// result.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isTnsname()) {
                this.asTnsname();
                return;
            }
            if (this.isDetailed()) {
                this.asDetailed();
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// Yields tnsname(X) for the string form, or detailed({address=..., database=...}) for the
        /// descriptor form.
        /// </summary>
        public override string ToString()
        {
            if (this.isTnsname()) {
                return new java.lang.StringBuffer().append("tnsname(").append(this.asTnsname()).append(")").ToString();
            }
            if (this.isDetailed()) {
                return new java.lang.StringBuffer().append("detailed(").append(this.asDetailed()).append(")").ToString();
            }
            throw SchemaException.err();
        }
        
        public virtual bool eq(OracleClientDescriptor obj)
        {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // The variants must match, so a tnsname never equals a detailed descriptor. The values
            // then compare with their own Equals, which for the detailed form compares address and
            // database.
            return (((this.variant == obj.variant) 
                        && ((this.value == null) 
                            ? obj.value == null
                            : ((obj.value != null) 
                                && this.value.Equals(obj.value)))) 
                        != false);
        }
        
        public override bool Equals(object obj)
        {
            return (((obj is OracleClientDescriptor) 
                        && this.eq(((OracleClientDescriptor)(obj)))) 
                        != false);
        }
        
        public override int GetHashCode()
        {
            if ((this.hash == 0)) {
                // Gives 1601 for variant 0 and 1*(1-79)+1601 = 1523 for variant 1, so the same
                // value under different tags starts from a different number.
                int r = ((this.variant * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null)) {
                    r = (r ^ ((this.value is string) 
                                ? ((string)(this.value)).GetHashCode()
                                : this.value.GetHashCode()));
                }
                else {
                    r = (r ^ TYPE_HASH);
                }
                // Zero would read as not computed, so TYPE_HASH takes its place.
                this.hash = ((r != 0) 
                            ? r
                            : TYPE_HASH);
            }
            return this.hash;
        }
    }
}
