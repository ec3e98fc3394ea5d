/*
 * A tagged union with two cases: elm, holding a DataPtrIds (variant 0), and arr, holding a
 * DataPtrArr (variant 1). Values are built through createElm, createArr or mkArr, and the payload
 * must be non-null. Callers test isElm or isArr before calling asElm or asArr, which fail through
 * SchemaException.ensure on the wrong case. Two values are equal when both the variant and the
 * payload match, and the hash mixes the variant with the payload hash and is cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.manip.intf.types {
    public class DataPtrKind: ImmObject {
        const int TYPE_HASH = -63539080;
        int hash;

        /// <summary>
        /// The case tag: 0 for elm and 1 for arr. The factories produce no other value.
        /// </summary>
        readonly int variant;
        readonly Object value;

        private DataPtrKind(int variant, Object value) {
            this.hash = 0;
            // This one check covers the payload of both factories.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static DataPtrKind createElm(DataPtrIds value) {
            return new DataPtrKind(0,value);
        }
        
        public static DataPtrKind createArr(DataPtrArr value) {
            return new DataPtrKind(1,value);
        }
        
        /// <summary>
        /// Builds the DataPtrArr first, so a null id fails inside DataPtrArr.create.
        /// </summary>
        public static DataPtrKind mkArr( int ix,  String id) {
             return createArr(DataPtrArr.create(ix,id));
        }
        
        public virtual bool isElm() {
            return (this.variant == 0);
        }
        
        public virtual DataPtrIds asElm() {
            SchemaException.ensure(this.isElm());
            return (DataPtrIds)this.value;
        }
        
        public virtual bool isArr() {
            return (this.variant == 1);
        }
        
        public virtual DataPtrArr asArr() {
            SchemaException.ensure(this.isArr());
            return (DataPtrArr)this.value;
        }
        
        /// <summary>
        /// Only confirms that the tag is one of the two known cases; any other tag throws Err.errM.
        /// </summary>
        public virtual void match() {
            if (this.isElm()) {
            }
            else if (this.isArr()) {
            }
            else {
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Also calls the accessor for the case it finds, which runs that accessor's ensure and
        /// cast.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isElm()) {
                this.asElm();
            }
            else if (this.isArr()) {
                this.asArr();
            }
            else {
                throw Err.errM(this);
            }
        }
        
        public override String ToString() {
            if (this.isElm()) {
                // The output names the case and wraps the payload text, for example elm([a, b]) or
                // arr({ix=1, id=x}).
                return new java.lang.StringBuffer().append("elm(").append((object)this.asElm()).append(")").ToString();
            }
            else if (this.isArr()) {
                return new java.lang.StringBuffer().append("arr(").append((object)this.asArr()).append(")").ToString();
            }
            else {
                throw SchemaException.err();
            }
        }
        
        /* Metody eq(),Equals(),GetHashCode(),ToString() */
        
        public virtual bool eq(DataPtrKind obj) {
            if (obj == null) {
                return false;
            }
            else if (this == obj) {
                return true;
            }
            else {
                // Payloads are compared with Equals, which DataPtrIds and DataPtrArr pass on to
                // their eq.
                return this.variant == obj.variant && (this.value != null? this.value.Equals(obj.value): obj.value == null)? true: false;
            }
        }
        
        public override bool Equals(Object obj) {
            return obj is DataPtrKind? this.eq((DataPtrKind)obj): false;
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                // Worked values: variant 0 gives 0*(-79)+1601 = 1601, and variant 1 gives
                // 1*(-78)+1601 = 1523. The payload hash is then XORed into this number.
                int res = (this.variant * (this.variant - 79) + 1601);
                if (this.value != null) {
                    Object t = this.value;
                    res ^= (t is String? ((String)t).GetHashCode(): t.GetHashCode());
                }
                else {
                    res ^= TYPE_HASH;
                }
                // Zero is swapped for TYPE_HASH so the lazy cache check stays meaningful.
                this.hash = (res != 0)? res: TYPE_HASH;
            }
            return this.hash;
        }

    }
}
