/*
 * TypedValRef is an immutable pair of a non-null string reference and a non-null SqlDataType.
 * create and the two set methods each return a new object after checking their argument. Equality
 * compares the string ordinally and the type with SqlDataType.eq. The hash mixes both fields, is
 * computed on the first call and then cached.
 */
using System;
namespace genrap.odl_sql.engine.planner.types {
    using com.ms.vjsharp.lang;

    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TypedValRef : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1841401500;
        
        /// <summary>
        /// Lazy hash cache; zero means it is still empty.
        /// </summary>
        private int hash = 0;
        
        private readonly string @ref;
        
        private readonly genrap.odl.intf.types.datatypes.SqlDataType type;
        
        /// <summary>
        /// Private, so the null checks in create and the set methods cannot be bypassed.
        /// </summary>
        private TypedValRef(string @ref, genrap.odl.intf.types.datatypes.SqlDataType type) {
            this.@ref = @ref;
            this.type = type;
        }
        
        /// <summary>
        /// Both arguments are checked with SchemaException.ensure, so the fields read later by
        /// GetHashCode are never null.
        /// </summary>
        public static TypedValRef create(string @ref, genrap.odl.intf.types.datatypes.SqlDataType type) {
            SchemaException.ensure((@ref != null));
            SchemaException.ensure((type != null));
            return new TypedValRef(@ref, type);
        }
        
        public virtual string getRef() {
            return this.@ref;
        }
        
        public virtual genrap.odl.intf.types.datatypes.SqlDataType getType() {
            return this.type;
        }
        
        /// <summary>
        /// Returns a new TypedValRef with the given ref and the same type. The receiver's readonly
        /// fields are untouched.
        /// </summary>
        public virtual TypedValRef setRef(string @ref) {
            SchemaException.ensure((@ref != null));
            return new TypedValRef(@ref, this.type);
        }
        
        public virtual TypedValRef setType(genrap.odl.intf.types.datatypes.SqlDataType type) {
            SchemaException.ensure((type != null));
            return new TypedValRef(this.@ref, type);
        }
        
        public override bool Equals(object obj) {
            return ((obj is TypedValRef) 
                        && this.eq(((TypedValRef)(obj))));
        }
        
        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise it compares ref and
        /// then type, and type is only compared when the refs match.
        /// </summary>
        public virtual bool eq(TypedValRef obj) {
            if ((obj == null)) {
                return false;
            }
            else {
                if ((this == obj)) {
                    return true;
                }
                else {
                    return (eqRef(this, obj) && eqType(this, obj));
                }
            }
        }
        
        private static bool eqRef(TypedValRef o1, TypedValRef o2) {
            string v1 = o1.getRef();
            string v2 = o2.getRef();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.Equals(((System.Object)(v2))));
            }
        }
        
        /// <summary>
        /// Compares the types with SqlDataType.eq, and two nulls count as equal.
        /// </summary>
        private static bool eqType(TypedValRef o1, TypedValRef o2) {
            genrap.odl.intf.types.datatypes.SqlDataType v1 = o1.getType();
            genrap.odl.intf.types.datatypes.SqlDataType v2 = o2.getType();
            if ((v1 == null)) {
                return (v2 == null);
            }
            else {
                return ((v2 != null) 
                            && v1.eq(v2));
            }
        }
        
        /// <summary>
        /// For example, ref r with type T prints as {ref=r, type=T}, where T is the type's own
        /// string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("ref=");
            sb.append(this.getRef());
            sb.append(", ");
            sb.append("type=");
            sb.append(this.getType());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// XORs the ref's string hash and the type's hash, each offset by its own constant, into
        /// TYPE_HASH; the sums wrap on overflow. A zero result is cached as TYPE_HASH so the cache
        /// stays filled.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h = (h ^ (StringImpl.hashCode(this.@ref) + 1227387203));
                h = (h ^ (this.type.GetHashCode() + -605623158));
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone, then returns the shallow copy made by the base MemberwiseClone.
        /// </summary>
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
