/*
 * Holds one of five kinds of selection element as an immutable tagged value: a selected entity
 * with its chosen attributes, an attribute reference, a ufExpr element, a selected function or a
 * plain value, stored as an integer variant from 0 to 4 plus its payload. The create factories
 * wrap a payload that is already built, and the mk factories build it from its parts first.
 * Callers pick the kind with an is test and read it with the matching as accessor, which fails
 * through SchemaException.ensure on a mismatch. Equality and the cached hash both combine variant
 * and payload.
 */
namespace genrap.ufscomp.types {

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFSchemaSelElem : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 454464279;
        private int hash;
        /// <summary>
        /// Tag for the payload: 0 entity, 1 attr, 2 ufExpr, 3 function, 4 value. Variants 1 and 2
        /// both carry an ExtEntityAttrRef, so for those two only this tag tells them apart.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        private UFSchemaSelElem(int variant, object value) {
            this.hash = 0;
            // Null payloads are refused, so eq and GetHashCode always see a non-null value.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static UFSchemaSelElem createEntity(ExtSelEntity value) {
            return new UFSchemaSelElem(0, value);
        }

        public static UFSchemaSelElem createAttr(ExtEntityAttrRef value) {
            return new UFSchemaSelElem(1, value);
        }

        /// <summary>
        /// Takes the same payload type as createAttr but tags it 2, so one payload wrapped by both
        /// factories gives two unequal elements.
        /// </summary>
        public static UFSchemaSelElem createUfExpr(ExtEntityAttrRef value) {
            return new UFSchemaSelElem(2, value);
        }

        public static UFSchemaSelElem createFun(SelFunction value) {
            return new UFSchemaSelElem(3, value);
        }

        public static UFSchemaSelElem createValue(SelValue value) {
            return new UFSchemaSelElem(4, value);
        }

        /// <summary>
        /// Combines the entity with the attributes selected from it into an ExtSelEntity, then tags
        /// the result as variant 0.
        /// </summary>
        public static UFSchemaSelElem mkEntity(SelEntity entity, LinkedAttrRefs selectedAttrs) {
            return createEntity(ExtSelEntity.create(entity, selectedAttrs));
        }

        public static UFSchemaSelElem mkAttr(SelEntity entity, genrap.odl.intf.types.expr.AttrRef attr, string ufnNameOrNull, bool isValid) {
            return createAttr(ExtEntityAttrRef.create(entity, attr, ufnNameOrNull, isValid));
        }

        public static UFSchemaSelElem mkUfExpr(SelEntity entity, genrap.odl.intf.types.expr.AttrRef attr, string ufnNameOrNull, bool isValid) {
            return createUfExpr(ExtEntityAttrRef.create(entity, attr, ufnNameOrNull, isValid));
        }

        public static UFSchemaSelElem mkFun(genrap.odl.intf.types.expr.FunctionRef name, SelFunctionAttr attr) {
            return createFun(SelFunction.create(name, attr));
        }

        /// <summary>
        /// Builds a SelValue from a data type, a list flag and an entity kind. Unlike the other mk
        /// methods, it takes no entity or attribute.
        /// </summary>
        public static UFSchemaSelElem mkValue(genrap.odl.intf.types.datatypes.DataType type, bool isList, SelEntityKind kind) {
            return createValue(SelValue.create(type, isList, kind));
        }

        public virtual bool isEntity() {
            return this.variant == 0;
        }

        public virtual ExtSelEntity asEntity() {
            schema.runtime.err.SchemaException.ensure(this.isEntity());
            return (ExtSelEntity)this.value;
        }

        public virtual bool isAttr() {
            return this.variant == 1;
        }

        public virtual ExtEntityAttrRef asAttr() {
            schema.runtime.err.SchemaException.ensure(this.isAttr());
            return (ExtEntityAttrRef)this.value;
        }

        public virtual bool isUfExpr() {
            return this.variant == 2;
        }

        public virtual ExtEntityAttrRef asUfExpr() {
            schema.runtime.err.SchemaException.ensure(this.isUfExpr());
            return (ExtEntityAttrRef)this.value;
        }

        public virtual bool isFun() {
            return this.variant == 3;
        }

        public virtual SelFunction asFun() {
            schema.runtime.err.SchemaException.ensure(this.isFun());
            return (SelFunction)this.value;
        }

        public virtual bool isValue() {
            return this.variant == 4;
        }

        public virtual SelValue asValue() {
            schema.runtime.err.SchemaException.ensure(this.isValue());
            return (SelValue)this.value;
        }

        /// <summary>
        /// Throws unless the tag is one of the five known variants; it never inspects the payload.
        /// </summary>
        public virtual void match() {
            if (!this.isEntity() && !this.isAttr() && !this.isUfExpr() && !this.isFun() && !this.isValue()) {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Casts the payload to its variant's type through the as accessor, testing in the same
        /// order as ToString. The final throw covers a tag outside 0 to 4.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isEntity()) {
                this.asEntity();
            }
            else if (this.isAttr()) {
                this.asAttr();
            }
            else if (this.isUfExpr()) {
                this.asUfExpr();
            }
            else if (this.isFun()) {
                this.asFun();
            }
            else if (this.isValue()) {
                this.asValue();
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Prints the variant name around the payload text, so the same kind of payload shows as
        /// ufExpr(...) or attr(...) depending on the tag. The trailing throw is reached only for a
        /// tag the factories never set.
        /// </summary>
        public override string ToString() {
            if (this.isEntity()) {
                return new java.lang.StringBuffer().append("entity(").append((object)this.asEntity()).append(")").ToString();
            }
            if (this.isAttr()) {
                return new java.lang.StringBuffer().append("attr(").append((object)this.asAttr()).append(")").ToString();
            }
            if (this.isUfExpr()) {
                return new java.lang.StringBuffer().append("ufExpr(").append((object)this.asUfExpr()).append(")").ToString();
            }
            if (this.isFun()) {
                return new java.lang.StringBuffer().append("fun(").append((object)this.asFun()).append(")").ToString();
            }
            if (this.isValue()) {
                return new java.lang.StringBuffer().append("value(").append((object)this.asValue()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(UFSchemaSelElem obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            // Because value is never null, this is tag equality plus value.Equals. That keeps attr
            // and ufExpr elements apart even when their attribute references are equal.
            return this.variant == obj.variant && (this.value != null ? (obj.value != null && this.value.Equals(obj.value)) : obj.value == null) ? true : false;
        }

        public override bool Equals(object obj) {
            return obj is UFSchemaSelElem && this.eq((UFSchemaSelElem)obj);
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // The tag seeds the hash: 0 gives 1601, 1 gives 1523, 2 gives 1447, 3 gives 1373
                // and 4 gives 4*(4-79)+1601 = 1301. The payload hash is then XORed in, and a 0
                // result is stored as TYPE_HASH so the "not computed" marker stays distinct.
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
