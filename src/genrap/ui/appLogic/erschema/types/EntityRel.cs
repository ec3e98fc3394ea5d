/*
 * Represents a relationship as one of two variants, to-many (variant 0) or to-one (variant 1).
 * Each variant carries a non-null ToEntityRel made of a link and a target entity. The mk* helpers
 * build the payload first through ToEntityRel.create, so its null checks apply too. Callers test
 * the variant with isToMany or isToOne before unpacking with the matching as* method, which fails
 * through SchemaException.ensure on the wrong variant.
 */
namespace genrap.ui.appLogic.erschema.types {
    using System;
    using com.ms.vjsharp.lang;
    
    public class EntityRel : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1263390102;
        
        private int hash;
        
        /// <summary>
        /// 0 for to-many and 1 for to-one. The two factories produce no other value.
        /// </summary>
        private readonly int variant;
        
        private readonly object value;
        
        /// <summary>
        /// This non-null check covers both factories, since createToMany and createToOne pass their
        /// argument straight through.
        /// </summary>
        private EntityRel(int variant, object value) : 
                base() {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static EntityRel createToMany(ToEntityRel value) {
            return new EntityRel(0, value);
        }
        
        public static EntityRel createToOne(ToEntityRel value) {
            return new EntityRel(1, value);
        }
        
        public static EntityRel mkToMany(genrap.odl.intf.types.expr.RelLink link, genrap.odl.intf.types.expr.EntityRef toEntity) {
            return createToMany(genrap.ui.appLogic.erschema.types.ToEntityRel.create(link, toEntity));
        }
        
        public static EntityRel mkToOne(genrap.odl.intf.types.expr.RelLink link, genrap.odl.intf.types.expr.EntityRef toEntity) {
            return createToOne(genrap.ui.appLogic.erschema.types.ToEntityRel.create(link, toEntity));
        }
        
        public virtual bool isToMany() {
            return (this.variant == 0);
        }
        
        /// <summary>
        /// On a to-one relation this fails the ensure check instead of returning the payload.
        /// asToOne behaves the same way for the other variant.
        /// </summary>
        public virtual ToEntityRel asToMany() {
            schema.runtime.err.SchemaException.ensure(isToMany());
            return ((ToEntityRel)(this.value));
        }
        
        public virtual bool isToOne() {
            return (this.variant == 1);
        }
        
        public virtual ToEntityRel asToOne() {
            schema.runtime.err.SchemaException.ensure(isToOne());
            return ((ToEntityRel)(this.value));
        }
        
        /// <summary>
        /// Only checks that the variant is one of the two known values and throws Err.errM
        /// otherwise. Neither branch does any work.
        /// </summary>
        public virtual void match() {
            if (isToMany()) {
            }
            else if (isToOne()) {
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Like match, but also unpacks the payload through the as* accessor for whichever variant
        /// is set.
        /// </summary>
        public virtual void matchUnpack() {
            if (isToMany()) {
                genrap.ui.appLogic.erschema.types.ToEntityRel c = this.asToMany();
            }
            else if (isToOne()) {
                genrap.ui.appLogic.erschema.types.ToEntityRel c = this.asToOne();
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Renders as toMany({link=..., toEntity=...}) or toOne(...), using ToEntityRel's ToString
        /// for the inner part.
        /// </summary>
        public override string ToString() {
            if (isToMany()) {
                return ((new System.Text.StringBuilder()).Append("toMany(").Append(this.asToMany()).Append(")")).ToString();
            }
            else if (isToOne()) {
                return ((new System.Text.StringBuilder()).Append("toOne(").Append(this.asToOne()).Append(")")).ToString();
            }
            else {
                throw schema.runtime.err.SchemaException.err();
            }
        }
        
        public virtual bool eq(EntityRel obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Equal only when both variant and payload match. The payload comparison goes through
            // ToEntityRel.Equals and so its field-by-field eq. A to-many and a to-one with the
            // same link and target are therefore unequal.
            return ((((this.variant == obj.variant) 
                        && ((this.value == null) ? (obj.value == null) : ((obj.value != null) 
                            && this.value.Equals(obj.value)))) 
                        || false));
        }
        
        public override bool Equals(object obj) {
            return ((obj is EntityRel) 
                        && eq(((EntityRel)(obj))));
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Mixes the variant into the seed. Variant 0 gives 0*(0-79)+1601 = 1601, and
                // variant 1 gives 1*(1-79)+1601 = 1523, so the two variants start from different
                // values.
                int result = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null)) {
                    object tmpV = this.value;
                    // The payload is always a ToEntityRel here, so the GetHashCode branch is the
                    // one taken. The string branch and the null branch do not arise from the
                    // factories.
                    result = (result ^ ((!(tmpV is string)) 
                                    ? tmpV.GetHashCode()
                                    : StringImpl.hashCode(((string)(tmpV)))));
                }
                else {
                    result = (result ^ TYPE_HASH);
                }
                // A result of zero is stored as TYPE_HASH because zero marks the cache as empty.
                this.hash = ((result != 0) 
                            ? result
                            : TYPE_HASH);
            }
            return this.hash;
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
