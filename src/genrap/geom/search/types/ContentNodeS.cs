/*
 * Immutable wrapper around one report content pointer (RSReportContPtr). It is the top of the node
 * chain that ContentElemNodeS, ParNodeS and ParElemNodeS hang beneath. Equality delegates to the
 * pointer's own eq. The hash is derived from the pointer's GetHashCode, computed once and cached.
 */
using System;

using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.geom.search.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ContentNodeS : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 980297144;

        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly genrap.reportschema.selAndPtrs.RSReportContPtr ptr;

        private ContentNodeS(genrap.reportschema.selAndPtrs.RSReportContPtr ptr) : 
                base() {
            this.hash = 0;
            this.ptr = ptr;
        }

        /// <summary>
        /// The pointer is guarded as non-null through SchemaException.ensure. GetHashCode depends
        /// on this when it calls ptr.GetHashCode.
        /// </summary>
        public static ContentNodeS create(genrap.reportschema.selAndPtrs.RSReportContPtr ptr) {
            SchemaException.ensure(((Object)ptr) != null);
            return (new genrap.geom.search.types.ContentNodeS(ptr));
        }

        public virtual genrap.reportschema.selAndPtrs.RSReportContPtr getPtr() {
            return ptr;
        }

        /// <summary>
        /// Returns a new node for the given pointer and leaves the receiver untouched.
        /// </summary>
        public virtual ContentNodeS setPtr(genrap.reportschema.selAndPtrs.RSReportContPtr ptr) {
            SchemaException.ensure(((Object)ptr) != null);
            return (new genrap.geom.search.types.ContentNodeS(ptr));
        }

        public override bool Equals(Object obj) {
            return (((obj is ContentNodeS) && this.eq(((ContentNodeS)obj)))? 1 : 0) != 0;
        }

        /// <summary>
        /// Same reference means equal. Otherwise the result rests on the pointer comparison.
        /// </summary>
        public virtual bool eq(ContentNodeS obj) {
            if (((Object)obj) == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return genrap.geom.search.types.ContentNodeS.eqPtr(this, obj);
        }

        /// <summary>
        /// Both pointers null counts as equal and exactly one null as unequal. Otherwise the result
        /// comes from RSReportContPtr.eq.
        /// </summary>
        private static bool eqPtr(ContentNodeS o1, ContentNodeS o2) {
            genrap.reportschema.selAndPtrs.RSReportContPtr v1 = o1.getPtr();
            genrap.reportschema.selAndPtrs.RSReportContPtr v2 = o2.getPtr();
            if (((Object)v1) == null) {
                if (((Object)v2) != null) {
                    return false;
                }
                else {
                    return true;
                }
            }
            else if (((Object)v2) == null || !v1.eq(v2)) {
                return false;
            }
            else {
                return true;
            }
        }

        /// <summary>
        /// Produces text such as {ptr=...}, using the pointer's own ToString.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = (new java.lang.StringBuffer());
            sb.append("{");
            sb.append("ptr=");
            sb.append(getPtr());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// The pointer's hash plus a fixed offset is XORed into TYPE_HASH. A zero result is
        /// replaced by TYPE_HASH so the cached value stays distinct from the unset marker 0.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int v = TYPE_HASH;
                v ^= (ptr.GetHashCode() + 1227385758);
                this.hash = (((v != 0)? v : TYPE_HASH));
            }
            return this.hash;
        }


    } //end of class ContentNodeS
} //end of namespace genrap.geom.search.types
