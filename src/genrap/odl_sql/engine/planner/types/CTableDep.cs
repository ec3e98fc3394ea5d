/*
 * Records one dependency of a table: a relation link paired with a string naming the referenced
 * table. create rejects null for either field, and setLink and setTblRef return new instances with
 * one field replaced. Equality compares the link through its eq method and the reference by string
 * content. The hash combines both and is cached after first use.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.cor;
using System.Runtime.CompilerServices;using genrap.odl.intf.types.expr;namespace genrap.odl_sql.engine.planner.types {
    
    
    /// <summary>
    /// Dependancy for table record (references)
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CTableDep :   ImmObject {
        
        // Alias for type hash sum
        private const int TYPE_HASH = (int)-1671166268; // 0x9C6406C4
        
        // Type hash code
        private int hash;

        /// <summary>
        /// The relation link; never null, because every path to the constructor checks it.
        /// </summary>
        private readonly RelLink link;

        private readonly string tblRef;

        /// <summary>
        /// Leaves hash at zero so the first GetHashCode call computes it.
        /// </summary>
        private CTableDep(RelLink link, string tblRef) {
            this.hash = 0;
            this.link = link;
            this.tblRef = tblRef;
        }

        public static CTableDep create(RelLink link, string tblRef) {
            SchemaException.ensure(link != null);
            SchemaException.ensure(tblRef != null);
            return new CTableDep(link, tblRef);
        }

        public virtual RelLink getLink() {
            return this.link;
        }

        public virtual string getTblRef() {
            return this.tblRef;
        }

        public virtual CTableDep setLink(RelLink link) {
            SchemaException.ensure(link != null);
            return new CTableDep(link, this.tblRef);
        }

        /// <summary>
        /// New instance with the caller's reference and this instance's link; the receiver keeps
        /// its old reference.
        /// </summary>
        public virtual CTableDep setTblRef(string tblRef) {
            SchemaException.ensure(tblRef != null);
            return new CTableDep(this.link, tblRef);
        }

        public override bool Equals(System.Object obj) {
            return ((obj is CTableDep) && this.eq(((CTableDep) (obj))));
        }

        /// <summary>
        /// Null is never equal and the same reference always is; otherwise the link is compared
        /// first, then the reference string.
        /// </summary>
        public virtual bool eq(CTableDep obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (eqLink(this, obj) 
                        && (eqTblRef(this, obj)));
        }

        private static bool eqLink(CTableDep o1, CTableDep o2) {
            RelLink v1 = o1.getLink();
            RelLink v2 = o2.getLink();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && v1.eq(v2)));
        }

        /// <summary>
        /// Uses string content equality, so two equal references built separately still match.
        /// </summary>
        private static bool eqTblRef(CTableDep o1, CTableDep o2) {
            System.String v1 = o1.getTblRef();
            System.String v2 = o2.getTblRef();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) 
                        && com.ms.vjsharp.lang.StringImpl.equals(v1, v2)));
        }

        /// <summary>
        /// Produces {link=..., tblRef=...} from the two fields' text.
        /// </summary>
        public override System.String ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("link=");
            sb.append(this.getLink());
            sb.append(", ");
            sb.append("tblRef=");
            sb.append(this.getTblRef());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs the link hash plus one offset and the reference's string hash plus another into
        /// TYPE_HASH. A zero result is stored as TYPE_HASH so the cache is not mistaken for empty
        /// on the next call.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int hash = TYPE_HASH;
                hash = (int)(hash ^ (link.GetHashCode() + (int)-605876918));
                hash = (int)(hash ^ (com.ms.vjsharp.lang.StringImpl.hashCode(tblRef) + (int)2090322245));
                this.hash = (hash != 0) ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        // Make this class cloneable
        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            // The shallow copy shares link and tblRef and carries any cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
