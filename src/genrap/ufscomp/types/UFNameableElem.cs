/*
 * Holds exactly one of four kinds of nameable element as an immutable tagged value: a selected
 * entity, an entity attribute reference, a link or a function leaf, stored as an integer variant
 * from 0 to 3 plus its payload object. The create factories wrap a payload that is already built,
 * while the mk factories first build the payload from its parts and then wrap it. Callers test the
 * kind with an is method before calling the matching as accessor, which fails through
 * SchemaException.ensure on a mismatch. Equality and the lazily cached hash both combine variant
 * and payload.
 */
namespace genrap.ufscomp.types {

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFNameableElem : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -705354555;
        /// <summary>
        /// Cached hash code; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        /// <summary>
        /// Selects the payload type: 0 entity, 1 attribute, 2 link, 3 function. The constructor is
        /// private, so only the four create factories set it.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        private UFNameableElem(int variant, object value) {
            this.hash = 0;
            // A null payload is rejected here, so every accessor, eq and GetHashCode can rely on
            // value being non-null.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static UFNameableElem createEntity(SelEntity value) {
            return new UFNameableElem(0, value);
        }

        public static UFNameableElem createAttr(ExtEntityAttrRef value) {
            return new UFNameableElem(1, value);
        }

        public static UFNameableElem createLink(UFLinkData value) {
            return new UFNameableElem(2, value);
        }

        public static UFNameableElem createFun(UFTFunNdLeaf value) {
            return new UFNameableElem(3, value);
        }

        /// <summary>
        /// Builds a SelEntity from the given parts and wraps it as variant 0; each other mk method
        /// follows the same build-then-wrap path for its own variant.
        /// </summary>
        public static UFNameableElem mkEntity(genrap.odl.intf.types.expr.EntityRef entity, genrap.odl.intf.types.expr.LinkPath rootPath, string ufnNameOrNull, SelEntityKind kind, bool isUserDefTable, bool isFilterEntTable, bool isUnionEntTable, bool isValid) {
            return createEntity(SelEntity.create(entity, rootPath, ufnNameOrNull, kind, isUserDefTable, isFilterEntTable, isUnionEntTable, isValid));
        }

        public static UFNameableElem mkAttr(SelEntity entity, genrap.odl.intf.types.expr.AttrRef attr, string ufnNameOrNull, bool isValid) {
            return createAttr(ExtEntityAttrRef.create(entity, attr, ufnNameOrNull, isValid));
        }

        public static UFNameableElem mkLink(SelEntity toEnt, genrap.odl.intf.types.expr.EntityRef fromEnt, genrap.odl.intf.types.expr.RelLink relLink, string ufNameOrNull) {
            return createLink(UFLinkData.create(toEnt, fromEnt, relLink, ufNameOrNull));
        }

        public static UFNameableElem mkFun(genrap.odl.intf.types.expr.FunctionRef name, genrap.odl.intf.types.erschema.Function function, string ufnNameOrNull, bool isUserDefQuery) {
            return createFun(UFTFunNdLeaf.create(name, function, ufnNameOrNull, isUserDefQuery));
        }

        public virtual bool isEntity() {
            return this.variant == 0;
        }

        /// <summary>
        /// Checks the tag before the cast, so calling it on another variant fails in ensure rather
        /// than with a cast error.
        /// </summary>
        public virtual SelEntity asEntity() {
            schema.runtime.err.SchemaException.ensure(this.isEntity());
            return (SelEntity)this.value;
        }

        public virtual bool isAttr() {
            return this.variant == 1;
        }

        public virtual ExtEntityAttrRef asAttr() {
            schema.runtime.err.SchemaException.ensure(this.isAttr());
            return (ExtEntityAttrRef)this.value;
        }

        public virtual bool isLink() {
            return this.variant == 2;
        }

        public virtual UFLinkData asLink() {
            schema.runtime.err.SchemaException.ensure(this.isLink());
            return (UFLinkData)this.value;
        }

        public virtual bool isFun() {
            return this.variant == 3;
        }

        public virtual UFTFunNdLeaf asFun() {
            schema.runtime.err.SchemaException.ensure(this.isFun());
            return (UFTFunNdLeaf)this.value;
        }

        /// <summary>
        /// Only confirms that the tag is one of the four known variants and throws otherwise; it
        /// never reads the payload.
        /// </summary>
        public virtual void match() {
            if (!this.isEntity() && !this.isAttr() && !this.isLink() && !this.isFun()) {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Runs the is and as chain a pattern match would use, so each payload is cast to its
        /// variant's type and a payload of the wrong type would fail here.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isEntity()) {
                this.asEntity();
            }
            else if (this.isAttr()) {
                this.asAttr();
            }
            else if (this.isLink()) {
                this.asLink();
            }
            else if (this.isFun()) {
                this.asFun();
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Prints the variant name around the payload text, e.g. attr(...). The final throw is
        /// reached only for a tag outside 0 to 3, which the factories never set.
        /// </summary>
        public override string ToString() {
            if (this.isEntity()) {
                return new java.lang.StringBuffer().append("entity(").append((object)this.asEntity()).append(")").ToString();
            }
            if (this.isAttr()) {
                return new java.lang.StringBuffer().append("attr(").append((object)this.asAttr()).append(")").ToString();
            }
            if (this.isLink()) {
                return new java.lang.StringBuffer().append("link(").append((object)this.asLink()).append(")").ToString();
            }
            if (this.isFun()) {
                return new java.lang.StringBuffer().append("fun(").append((object)this.asFun()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(UFNameableElem obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            // Since the constructor forbids a null payload, this reduces to equal tags plus
            // value.Equals. Two elements with equal payloads but different variants are unequal.
            return this.variant == obj.variant && (this.value != null ? (obj.value != null && this.value.Equals(obj.value)) : obj.value == null) ? true : false;
        }

        public override bool Equals(object obj) {
            return obj is UFNameableElem && this.eq((UFNameableElem)obj);
        }

        /// <summary>
        /// The variant seeds the hash. Variant 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, 2 gives
        /// 1447 and 3 gives 1373, and the payload hash is then XORed in. A result of 0 is stored as
        /// TYPE_HASH so the cache never looks empty.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    object obj = this.value;
                    h ^= obj is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)obj) : com.ms.vjsharp.lang.ObjectImpl.hashCode(obj);
                }
                else {
                    h ^= TYPE_HASH;
                }
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
