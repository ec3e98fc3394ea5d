/*
 * Immutable value pairing a relation name with an ExcludeDirection. New values come from create or
 * from the set methods, which check their argument with SchemaException.ensure and build a fresh
 * object instead of changing this one. Equals, eq and GetHashCode all use both fields, so
 * instances built from equal parts compare equal and hash alike. The hash is computed on first
 * request and kept in a field.
 */
namespace genrap.melvoro.impl.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExcludedRelWithDirection : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed for GetHashCode, and the value stored instead when the mixed hash comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 1965055818;
        
        /// <summary>
        /// Cached hash, where 0 means not yet computed; it is the only field written after
        /// construction.
        /// </summary>
        private int hash;
        
        private readonly string relName;
        
        private readonly ExcludeDirection direction;
        
        private ExcludedRelWithDirection(string relName, ExcludeDirection direction) {
            this.hash = 0;
            this.relName = relName;
            this.direction = direction;
        }
        
        /// <summary>
        /// Both arguments must be non-null. ensure runs for each one before the private
        /// constructor, so instances made here never hold a null field.
        /// </summary>
        public static ExcludedRelWithDirection create(string relName, ExcludeDirection direction) {
            schema.runtime.err.SchemaException.ensure(((bool)((relName != null) ? (true) : (false))));
            schema.runtime.err.SchemaException.ensure(((bool)((direction != null) ? (true) : (false))));
            return new ExcludedRelWithDirection(relName, direction);
        }
        
        public virtual string getRelName() {
            return this.relName;
        }
        
        public virtual ExcludeDirection getDirection() {
            return this.direction;
        }
        
        /// <summary>
        /// Returns a copy with the new name and the current direction; the readonly fields of this
        /// instance stay as they were.
        /// </summary>
        public virtual ExcludedRelWithDirection setRelName(string relName) {
            schema.runtime.err.SchemaException.ensure(((bool)((relName != null) ? (true) : (false))));
            return new ExcludedRelWithDirection(relName, this.direction);
        }
        
        public virtual ExcludedRelWithDirection setDirection(ExcludeDirection direction) {
            schema.runtime.err.SchemaException.ensure(((bool)((direction != null) ? (true) : (false))));
            return new ExcludedRelWithDirection(this.relName, direction);
        }
        
        /// <summary>
        /// Null or any other type is unequal; for a matching type, the field comparison in eq
        /// decides.
        /// </summary>
        public override bool Equals(object obj) {
            return ((bool)(((obj is ExcludedRelWithDirection) && this.eq(((ExcludedRelWithDirection)(obj)))) ? true : false));
        }
        
        public virtual bool eq(ExcludedRelWithDirection obj) {
            if ((obj == null)) {
                return false;
            }
            // The same reference is equal without comparing fields.
            if (((object)(this) == (object)(obj))) {
                return true;
            }
            return ((bool)(((eqRelName(this, obj) && eqDirection(this, obj))) ? true : false));
        }
        
        /// <summary>
        /// Null-aware name comparison: two nulls match, a single null does not, and two strings
        /// match when StringImpl.equals reports equal content.
        /// </summary>
        private static bool eqRelName(ExcludedRelWithDirection o1, ExcludedRelWithDirection o2) {
            string v1 = o1.getRelName();
            string v2 = o2.getRelName();
            return ((bool)(((v1 == null) ? ((v2 == null) ? (true) : (false)) : ((v2 != null) && com.ms.vjsharp.lang.StringImpl.equals(v1, ((object)(v2))))) ? true : false));
        }
        
        private static bool eqDirection(ExcludedRelWithDirection o1, ExcludedRelWithDirection o2) {
            ExcludeDirection v1 = o1.getDirection();
            ExcludeDirection v2 = o2.getDirection();
            // Directions are compared through ExcludeDirection.eq, with the same null rules as the
            // name.
            return ((bool)(((v1 == null) ? ((v2 == null) ? (true) : (false)) : ((v2 != null) && v1.eq(v2))) ? true : false));
        }
        
        /// <summary>
        /// Produces text such as {relName=x, direction=...}, with the direction shown through its
        /// own ToString.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer str = new java.lang.StringBuffer();
            str.append("{");
            str.append("relName=");
            str.append(this.getRelName());
            str.append(", ");
            str.append("direction=");
            str.append(((object)(this.getDirection())));
            str.append("}");
            return str.ToString();
        }
        
        /// <summary>
        /// The hash starts from TYPE_HASH and XORs in the name hash plus one constant, then the
        /// direction hash plus another. It reads direction without a null check, which create and
        /// setDirection make possible by refusing null. A result of 0 is swapped for TYPE_HASH, so
        /// later calls find a non-zero cache and skip this work.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int b = TYPE_HASH;
                b = (b ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.relName) + -1313762444));
                b = (b ^ (this.direction.GetHashCode() + -198869969));
                this.hash = ((int)((b != 0) ? (b) : (TYPE_HASH)));
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
