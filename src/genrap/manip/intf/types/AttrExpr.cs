/*
 * Immutable value types for report manipulation: a two-variant attribute expression, a reference
 * that pairs such an expression with an entity and a data type, a background style modifier, a
 * base reference with header/footer and detail content expressions, an array of those, and Benford
 * options. The record types are built through static factories that reject null required parts via
 * SchemaException.ensure. Their set methods return a fresh instance and leave the receiver as it
 * was. Equals tests the runtime type and forwards to a typed eq method, which compares fields one
 * by one with each field's own eq. Hash codes mix fixed per-type and per-field constants with
 * field hashes, and the record types cache the result in a field where zero means not yet
 * computed.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;
using genrap.odl.intf;

namespace genrap.manip.intf.types {
    /// <summary>***********************************************************
    /// * 
    /// * expression for an attribute
    /// *
    /// </summary>
    /// <remarks>***********************************************************
    /// * 
    /// * expression for an attribute
    /// *
    /// </remarks>
    public class AttrExpr : ImmObject {
        /// <summary>
        /// Fallback hash: GetHashCode stores this instead of a computed zero, so zero keeps meaning
        /// "not yet computed".
        /// </summary>
        private const int TYPE_HASH = 618204070;
        /// <summary>
        /// Filled lazily by GetHashCode and not readonly for that reason; 0 means the hash has not
        /// been computed yet.
        /// </summary>
        private int hash;
        /// <summary>
        /// Tag for the payload type: 0 holds an AttrValueExpr, 1 an ExprWithName. The constructor
        /// is private and the two factories pass only 0 or 1.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Stored as object and cast back by the as* accessors only after the tag has been checked.
        /// </summary>
        private readonly object value;
        private AttrExpr(int variant, object value) : base() {
            hash = 0;
            // A null payload is rejected here for both variants, so the factories need no check of
            // their own.
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Wraps an attribute value expression as variant 0; a null argument throws through the
        /// constructor's ensure.
        /// </summary>
        public static AttrExpr createAttrValueExpr(AttrValueExpr value) {
            return new AttrExpr(0, value);
        }

        /// <summary>
        /// Wraps a named user expression as variant 1; a null argument throws through the
        /// constructor's ensure.
        /// </summary>
        public static AttrExpr createUserExpr(ExprWithName value) {
            return new AttrExpr(1, value);
        }

        /// <summary>
        /// Builds the ExprWithName first and then wraps it, so whatever ExprWithName.create checks
        /// runs before the variant-1 wrapper exists.
        /// </summary>
        public static AttrExpr mkUserExpr(ValueExpr expr, string name) {
            return createUserExpr(ExprWithName.create(expr, name));
        }

        public virtual bool isAttrValueExpr() {
            return variant == 0;
        }

        /// <summary>
        /// Checked downcast: on a variant-1 instance ensure throws SchemaException before the cast
        /// is reached.
        /// </summary>
        public virtual AttrValueExpr asAttrValueExpr() {
            SchemaException.ensure(isAttrValueExpr());
            return (AttrValueExpr) value;
        }

        public virtual bool isUserExpr() {
            return variant == 1;
        }

        /// <summary>
        /// Checked downcast: on a variant-0 instance ensure throws SchemaException before the cast
        /// is reached.
        /// </summary>
        public virtual ExprWithName asUserExpr() {
            SchemaException.ensure(isUserExpr());
            return (ExprWithName) value;
        }

        /// <summary>
        /// Only validates the tag. Both known variants fall through with empty branches, and any
        /// other tag throws Err.errM with this instance.
        /// </summary>
        public virtual void match() {
            if (isAttrValueExpr()) {                
            }
            else if (isUserExpr()) {                
            }
            else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Like match, but also calls the accessor for the detected variant, so that accessor's
        /// ensure and cast actually run.
        /// </summary>
        public virtual void matchUnpack() {
            if (isAttrValueExpr()) {
                asAttrValueExpr();
            }
            else if (isUserExpr()) {
                asUserExpr();
            }
            else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Renders the variant name around the payload's text, e.g. userExpr(&lt;payload text&gt;).
        /// The final branch throws SchemaException.err for any other tag.
        /// </summary>
        public override string ToString() {
            if (isAttrValueExpr()) {
                return new StringBuffer().append("attrValueExpr(").append((object) asAttrValueExpr()).append(")").ToString();
            }
            else if (isUserExpr()) {
                return new StringBuffer().append("userExpr(").append((object) asUserExpr()).append(")").ToString();
            }
            else {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// True when both objects have the same tag and equal payloads. Payload equality uses the
        /// payload's own virtual Equals, so the result depends on that type's definition.
        /// </summary>
        public virtual bool eq(AttrExpr obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }
            bool b1;
            // The tag is compared first, so an AttrValueExpr payload and an ExprWithName payload
            // never make two instances equal.
            if (variant == obj.variant) {
                if (value == null) {
                    b1 = obj.value == null;
                }
                else {
                    b1 = obj.value != null && value.Equals(obj.value);
                }
            }
            else {
                b1 = false;
            }
            return b1;
        }

        /// <summary>
        /// A null or non-AttrExpr argument fails the type test and yields false before eq is
        /// reached.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is AttrExpr && eq((AttrExpr) obj);
        }

        /// <summary>
        /// Computed on first call and then served from the cache, because the fields never change
        /// after construction.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                // Tag-specific seed: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
                // 1*(1-79)+1601 = 1523. The same payload therefore hashes differently under each
                // variant.
                int v = variant * (variant - 79) + 1601;
                if (value != null) {
                    object obj = this.value;
                    // String payloads are hashed through StringImpl.hashCode and all others
                    // through ObjectImpl.hashCode, and the result is XORed into the seed.
                    v ^= (obj is string) ? StringImpl.hashCode((string) obj) : ObjectImpl.hashCode(obj);
                }
                else {
                    v ^= TYPE_HASH;
                }
                // If the XOR comes out as 0, TYPE_HASH is stored instead, so the cache check above
                // does not recompute on every call.
                hash = v != 0 ? v : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this and then returns the base shallow copy. The copy shares
        /// the payload reference and carries the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}


namespace genrap.manip.intf.types {
    /// <summary>***********************************************************
    /// * 
    /// * a reference to a attribute user expression
    /// *
    /// </summary>
    /// <remarks>***********************************************************
    /// * 
    /// * a reference to a attribute user expression
    /// *
    /// </remarks>
    public class AttrRefExpr : ImmObject {
        /// <summary>
        /// Starting value of the hash mix, also stored instead of a computed zero.
        /// </summary>
        private const int TYPE_HASH = -1804080681;
        private int hash;
        /// <summary>
        /// Optional identifier. Unlike the other three fields it may be null, as create and setId
        /// allow.
        /// </summary>
        private readonly string id;
        private readonly AttrExpr attrExpr;
        private readonly EntityRef entity;
        private readonly DataType type;
        /// <summary>
        /// Performs no checks itself; create and the setters enforce non-null attrExpr, entity and
        /// type before calling it.
        /// </summary>
        private AttrRefExpr(string id, AttrExpr attrExpr, EntityRef entity, DataType type) : base() {
            hash = 0;
            this.id = id;
            this.attrExpr = attrExpr;
            this.entity = entity;
            this.type = type;
        }

        /// <summary>
        /// idOrNull may be null; a null attrExpr, entity or type makes ensure throw before
        /// construction.
        /// </summary>
        public static AttrRefExpr create(string idOrNull, AttrExpr attrExpr, EntityRef entity, DataType type) {
            SchemaException.ensure(!(attrExpr == null));
            SchemaException.ensure(!(entity == null));
            SchemaException.ensure(!(type == null));
            return new AttrRefExpr(idOrNull, attrExpr, entity, type);
        }

        /// <summary>
        /// Returns null when no id was given.
        /// </summary>
        public virtual string tryGetId() {
            return id;
        }

        public virtual AttrExpr getAttrExpr() {
            return attrExpr;
        }

        public virtual EntityRef getEntity() {
            return entity;
        }

        public virtual DataType getType() {
            return type;
        }

        /// <summary>
        /// Copy-on-write: returns a new instance with only the id replaced, and passing null clears
        /// it. The receiver and its cached hash are left as they were.
        /// </summary>
        public virtual AttrRefExpr setId(string idOrNull) {
            return new AttrRefExpr(idOrNull, attrExpr, entity, type);
        }

        /// <summary>
        /// Same copy-on-write rule; a null attrExpr is rejected because GetHashCode dereferences it
        /// unchecked.
        /// </summary>
        public virtual AttrRefExpr setAttrExpr(AttrExpr attrExpr) {
            SchemaException.ensure(!(attrExpr == null));
            return new AttrRefExpr(id, attrExpr, entity, type);
        }

        /// <summary>
        /// Same copy-on-write rule; a null entity is rejected because GetHashCode dereferences it
        /// unchecked.
        /// </summary>
        public virtual AttrRefExpr setEntity(EntityRef entity) {
            SchemaException.ensure(!(entity == null));
            return new AttrRefExpr(id, attrExpr, entity, type);
        }

        /// <summary>
        /// Same copy-on-write rule; a null type is rejected because GetHashCode dereferences it
        /// unchecked.
        /// </summary>
        public virtual AttrRefExpr setType(DataType type) {
            SchemaException.ensure(!(type == null));
            return new AttrRefExpr(id, attrExpr, entity, type);
        }

        public override bool Equals(object obj) {
            return obj is AttrRefExpr && eq((AttrRefExpr) obj);
        }

        /// <summary>
        /// Compares id, attrExpr, entity and type in that order and stops at the first mismatch.
        /// </summary>
        public virtual bool eq(AttrRefExpr obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }
            return eqId(this, obj) && eqAttrExpr(this, obj) && eqEntity(this, obj) && eqType(this, obj);
        }

        /// <summary>
        /// Two null ids count as equal and null against non-null as unequal; otherwise the strings
        /// are compared by StringImpl.equals.
        /// </summary>
        private static bool eqId(AttrRefExpr o1, AttrRefExpr o2) {
            string id1 = o1.tryGetId();
            string id2 = o2.tryGetId();
            bool b;
            if (id1 == null) {
                b = id2 == null;
            }
            else {
                b = (id2 != null) && StringImpl.equals(id1, (object) id2);
            }
            return b;
        }

        /// <summary>
        /// Delegates to AttrExpr.eq, so the tag and the payload must both match.
        /// </summary>
        private static bool eqAttrExpr(AttrRefExpr o1, AttrRefExpr o2) {
            AttrExpr attrExpr1 = o1.getAttrExpr();
            AttrExpr attrExpr2 = o2.getAttrExpr();
            bool b;
            if (attrExpr1 == null) {
                b = attrExpr2 == null;
            }
            else {
                b = (attrExpr2 != null) && attrExpr1.eq(attrExpr2);
            }
            return b;
        }

        private static bool eqEntity(AttrRefExpr o1, AttrRefExpr o2) {
            EntityRef entity1 = o1.getEntity();
            EntityRef entity2 = o2.getEntity();
            bool b;
            if (entity1 == null) {
                b = entity2 == null;
            }
            else {
                b = (entity2 != null) && entity1.eq(entity2);
            }
            return b;
        }

        private static bool eqType(AttrRefExpr o1, AttrRefExpr o2) {
            DataType type1 = o1.getType();
            DataType type2 = o2.getType();
            bool b;
            if (type1 == null) {
                b = type2 == null;
            }
            else {
                b = (type2 != null) && type1.eq(type2);
            }
            return b;
        }

        /// <summary>
        /// Produces a brace-wrapped, comma-separated list in the form {id=..., attrExpr=...,
        /// entity=..., type=...}, using each field's own text.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("id=");
            buf.append(tryGetId());
            buf.append(", ");
            buf.append("attrExpr=");
            buf.append((object) getAttrExpr());
            buf.append(", ");
            buf.append("entity=");
            buf.append((object) getEntity());
            buf.append(", ");
            buf.append("type=");
            buf.append((object) getType());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Each field's hash plus its own fixed offset is XORed into TYPE_HASH. The distinct
        /// offsets keep two fields with the same hash from cancelling each other out.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int v = TYPE_HASH;
                // A null id contributes only its offset, so instances with and without an id still
                // mix differently.
                v ^= id != null ? StringImpl.hashCode(id) + -1345880469 : -1345880469;
                // attrExpr, entity and type are dereferenced without null checks, relying on the
                // non-null rule that create and the setters enforce.
                v ^= attrExpr.GetHashCode() + -945824554;
                v ^= entity.GetHashCode() + 1672228147;
                v ^= type.GetHashCode() + -605623158;
                hash = v != 0 ? v : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy that shares all four field references and the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}


namespace genrap.manip.intf.types {
    /// <summary>***********************************************************
    /// * 
    /// * a modifier for background style
    /// *
    /// </summary>
    /// <remarks>***********************************************************
    /// * 
    /// * a modifier for background style
    /// *
    /// </remarks>
    public class BackgroundStyleModifier : ImmObject {
        /// <summary>
        /// Starting value of the hash mix, also stored instead of a computed zero.
        /// </summary>
        private const int TYPE_HASH = -1741074182;
        private int hash;
        /// <summary>
        /// Sole, required field; every instance holds a non-null style.
        /// </summary>
        private readonly BackgroundStyle backgroundStyle;
        private BackgroundStyleModifier(BackgroundStyle backgroundStyle) : base() {
            hash = 0;
            this.backgroundStyle = backgroundStyle;
        }

        /// <summary>
        /// Rejects a null style before construction.
        /// </summary>
        public static BackgroundStyleModifier create(BackgroundStyle backgroundStyle) {
            SchemaException.ensure(!(backgroundStyle == null));
            return new BackgroundStyleModifier(backgroundStyle);
        }

        public virtual BackgroundStyle getBackgroundStyle() {
            return backgroundStyle;
        }

        /// <summary>
        /// The style is the only field, so the result is the same as create(backgroundStyle); the
        /// receiver's value plays no part.
        /// </summary>
        public virtual BackgroundStyleModifier setBackgroundStyle(BackgroundStyle backgroundStyle) {
            SchemaException.ensure(!(backgroundStyle == null));
            return new BackgroundStyleModifier(backgroundStyle);
        }

        public override bool Equals(object obj) {
            return obj is BackgroundStyleModifier && eq((BackgroundStyleModifier) obj);
        }

        /// <summary>
        /// Equality reduces to BackgroundStyle.eq after the null and same-reference shortcuts.
        /// </summary>
        public virtual bool eq(BackgroundStyleModifier obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }
            return eqBackgroundStyle(this, obj);
        }

        private static bool eqBackgroundStyle(BackgroundStyleModifier o1, BackgroundStyleModifier o2) {
            BackgroundStyle backgroundStyle1 = o1.getBackgroundStyle();
            BackgroundStyle backgroundStyle2 = o2.getBackgroundStyle();
            bool b;
            if (backgroundStyle1 == null) {
                b = backgroundStyle2 == null;
            }
            else {
                b = (backgroundStyle2 != null) && backgroundStyle1.eq(backgroundStyle2);
            }
            return b;
        }

        /// <summary>
        /// Produces the form {backgroundStyle=...}.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("backgroundStyle=");
            buf.append((object) getBackgroundStyle());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// TYPE_HASH XOR (style hash + offset), with TYPE_HASH stored instead if that comes out as
        /// 0.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int v = TYPE_HASH;
                v ^= backgroundStyle.GetHashCode() + 881006035;
                hash = v != 0 ? v : TYPE_HASH;
            }
            return hash;
        }

        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}


namespace genrap.manip.intf.types {
    /// <summary>***********************************************************
    /// * 
    /// * a base ref and a pair of content expressions: one for headers and footers and
    /// * another for the detail lines
    /// *
    /// </summary>
    /// <remarks>***********************************************************
    /// * 
    /// * a base ref and a pair of content expressions: one for headers and footers and
    /// * another for the detail lines
    /// *
    /// </remarks>
    public class BaseRefContentExprs : ImmObject {
        /// <summary>
        /// Starting value of the hash mix, also stored instead of a computed zero.
        /// </summary>
        private const int TYPE_HASH = -486545113;
        private int hash;
        /// <summary>
        /// Iteration reference that both expression sets are tied to; required.
        /// </summary>
        private readonly IterRef baseRef;
        /// <summary>
        /// Expressions used for header and footer lines; required.
        /// </summary>
        private readonly ContentExprs headerFooterExprs;
        /// <summary>
        /// Expressions used for detail lines; required.
        /// </summary>
        private readonly ContentExprs detailExprs;
        private BaseRefContentExprs(IterRef baseRef, ContentExprs headerFooterExprs, ContentExprs detailExprs) : base() {
            hash = 0;
            this.baseRef = baseRef;
            this.headerFooterExprs = headerFooterExprs;
            this.detailExprs = detailExprs;
        }

        /// <summary>
        /// All three parts are required; a null part throws through ensure before construction.
        /// </summary>
        public static BaseRefContentExprs create(IterRef baseRef, ContentExprs headerFooterExprs, ContentExprs detailExprs) {
            SchemaException.ensure(!(baseRef == null));
            SchemaException.ensure(!(headerFooterExprs == null));
            SchemaException.ensure(!(detailExprs == null));
            return new BaseRefContentExprs(baseRef, headerFooterExprs, detailExprs);
        }

        public virtual IterRef getBaseRef() {
            return baseRef;
        }

        public virtual ContentExprs getHeaderFooterExprs() {
            return headerFooterExprs;
        }

        public virtual ContentExprs getDetailExprs() {
            return detailExprs;
        }

        /// <summary>
        /// Each setter replaces one part in a new instance and repeats that part's null check.
        /// </summary>
        public virtual BaseRefContentExprs setBaseRef(IterRef baseRef) {
            SchemaException.ensure(!(baseRef == null));
            return new BaseRefContentExprs(baseRef, headerFooterExprs, detailExprs);
        }

        public virtual BaseRefContentExprs setHeaderFooterExprs(ContentExprs headerFooterExprs) {
            SchemaException.ensure(!(headerFooterExprs == null));
            return new BaseRefContentExprs(baseRef, headerFooterExprs, detailExprs);
        }

        public virtual BaseRefContentExprs setDetailExprs(ContentExprs detailExprs) {
            SchemaException.ensure(!(detailExprs == null));
            return new BaseRefContentExprs(baseRef, headerFooterExprs, detailExprs);
        }

        public override bool Equals(object obj) {
            return obj is BaseRefContentExprs && eq((BaseRefContentExprs) obj);
        }

        /// <summary>
        /// Compares baseRef, then header/footer expressions, then detail expressions, stopping at
        /// the first mismatch.
        /// </summary>
        public virtual bool eq(BaseRefContentExprs obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }
            return eqBaseRef(this, obj) && eqHeaderFooterExprs(this, obj) && eqDetailExprs(this, obj);
        }

        private static bool eqBaseRef(BaseRefContentExprs o1, BaseRefContentExprs o2) {
            IterRef baseRef1 = o1.getBaseRef();
            IterRef baseRef2 = o2.getBaseRef();
            bool b;
            if (baseRef1 == null) {
                b = baseRef2 == null;
            }
            else {
                b = (baseRef2 != null) && baseRef1.eq(baseRef2);
            }
            return b;
        }

        private static bool eqHeaderFooterExprs(BaseRefContentExprs o1, BaseRefContentExprs o2) {
            ContentExprs headerFooterExprs1 = o1.getHeaderFooterExprs();
            ContentExprs headerFooterExprs2 = o2.getHeaderFooterExprs();
            bool b;
            if (headerFooterExprs1 == null) {
                b = headerFooterExprs2 == null;
            }
            else {
                b = (headerFooterExprs2 != null) && headerFooterExprs1.eq(headerFooterExprs2);
            }
            return b;
        }

        private static bool eqDetailExprs(BaseRefContentExprs o1, BaseRefContentExprs o2) {
            ContentExprs detailExprs1 = o1.getDetailExprs();
            ContentExprs detailExprs2 = o2.getDetailExprs();
            bool b;
            if (detailExprs1 == null) {
                b = detailExprs2 == null;
            }
            else {
                b = (detailExprs2 != null) && detailExprs1.eq(detailExprs2);
            }
            return b;
        }

        /// <summary>
        /// Produces the form {baseRef=..., headerFooterExprs=..., detailExprs=...}.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("baseRef=");
            buf.append((object) getBaseRef());
            buf.append(", ");
            buf.append("headerFooterExprs=");
            buf.append((object) getHeaderFooterExprs());
            buf.append(", ");
            buf.append("detailExprs=");
            buf.append((object) getDetailExprs());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Each part's hash plus its own offset is XORed into TYPE_HASH, and a zero result falls
        /// back to TYPE_HASH. The parts are dereferenced unchecked because create and the setters
        /// forbid null.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int v = TYPE_HASH;
                v ^= baseRef.GetHashCode() + 1558666418;
                v ^= headerFooterExprs.GetHashCode() + -25720794;
                v ^= detailExprs.GetHashCode() + 1717374973;
                hash = v != 0 ? v : TYPE_HASH;
            }
            return hash;
        }

        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}


namespace genrap.manip.intf.types {
    /// <summary>***********************************************************
    /// * 
    /// * array with elements of type BaseRefContentExprs
    /// *
    /// </summary>
    /// <remarks>***********************************************************
    /// * 
    /// * array with elements of type BaseRefContentExprs
    /// *
    /// </remarks>
    public class BaseRefContentExprsArray : ImmObject {
        /// <summary>
        /// Shared empty instance over ObjectArray.ZERO. arr is readonly, and every method here
        /// builds a new wrapper instead of altering this one.
        /// </summary>
        public static readonly BaseRefContentExprsArray EMPTY = new BaseRefContentExprsArray();
        /// <summary>
        /// Untyped backing store; get casts elements back to BaseRefContentExprs.
        /// </summary>
        private readonly ObjectArray arr;
        private BaseRefContentExprsArray(ObjectArray arr) : base() {
            this.arr = arr;
        }

        /// <summary>
        /// Public constructor that starts from ObjectArray.ZERO, the same backing store EMPTY uses.
        /// </summary>
        public BaseRefContentExprsArray() : this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// Equality follows ObjectArray.Equals on the backing stores, so the rules for comparing
        /// elements are ObjectArray's.
        /// </summary>
        public virtual bool eq(BaseRefContentExprsArray obj) {
            return arr.Equals((object) obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is BaseRefContentExprsArray && eq((BaseRefContentExprsArray) obj);
        }

        public virtual int size() {
            return arr.size();
        }

        /// <summary>
        /// A null element is rejected here, as in put and insert. Index checks for put, insert,
        /// remove and move are left to ObjectArray.
        /// </summary>
        public virtual BaseRefContentExprsArray add(BaseRefContentExprs elem) {
            SchemaException.ensure(!(elem == null));
            return new BaseRefContentExprsArray(arr.add(elem));
        }

        public virtual BaseRefContentExprsArray put(int i, BaseRefContentExprs elem) {
            SchemaException.ensure(!(elem == null));
            return new BaseRefContentExprsArray(arr.put(i, elem));
        }

        public virtual BaseRefContentExprsArray insert(int pos, BaseRefContentExprs elem) {
            SchemaException.ensure(!(elem == null));
            return new BaseRefContentExprsArray(arr.insert(pos, elem));
        }

        public virtual BaseRefContentExprsArray remove(int index) {
            return new BaseRefContentExprsArray(arr.remove(index));
        }

        public virtual BaseRefContentExprsArray move(int oldpos, int newpos) {
            return new BaseRefContentExprsArray(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each passes the null check and each
        /// step yields a new wrapper. For example, [a, b].concat([c]) gives [a, b, c], and an empty
        /// obj returns this unchanged.
        /// </summary>
        public virtual BaseRefContentExprsArray concat(BaseRefContentExprsArray obj) {
            BaseRefContentExprsArray resObj = this;
            for (int i = 0; i < obj.size(); i++) {
                resObj = resObj.add(obj.get(i));
            }
            return resObj;
        }

        /// <summary>
        /// The cast holds because add, put and insert accept only BaseRefContentExprs values.
        /// </summary>
        public virtual BaseRefContentExprs get(int ix) {
            return (BaseRefContentExprs) arr.get(ix);
        }

        /// <summary>
        /// Position lookup is delegated entirely to ObjectArray.find.
        /// </summary>
        public virtual int find(BaseRefContentExprs elem) {
            return arr.find(elem);
        }

        /// <summary>
        /// Joins the elements' text with ", " placed only between elements, e.g. [x, y]; an empty
        /// array prints [].
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; i < size(); i++) {
                buf.append((object) get(i));
                if (i < size() - 1) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }

        /// <summary>
        /// Not cached; it delegates to the backing store on each call, which keeps it consistent
        /// with eq.
        /// </summary>
        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        /// <summary>
        /// Shallow copy: the clone shares the same backing ObjectArray reference.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}


namespace genrap.manip.intf.types {
    /// <summary>***********************************************************
    /// * 
    /// * benford options
    /// *
    /// </summary>
    /// <remarks>***********************************************************
    /// * 
    /// * benford options
    /// *
    /// </remarks>
    public class BenfordOptions : ImmObject {
        /// <summary>
        /// Starting value of the hash mix, also stored instead of a computed zero.
        /// </summary>
        private const int TYPE_HASH = -1789266920;
        private int hash;
        /// <summary>
        /// Required leading setting.
        /// </summary>
        private readonly Leading leading;
        /// <summary>
        /// Required grouping expression.
        /// </summary>
        private readonly GroupByExpr expr;
        /// <summary>
        /// Required text setting.
        /// </summary>
        private readonly BenfordText text;
        private BenfordOptions(Leading leading, GroupByExpr expr, BenfordText text) : base() {
            hash = 0;
            this.leading = leading;
            this.expr = expr;
            this.text = text;
        }

        /// <summary>
        /// All three parts are required; ensure throws on the first null in the order leading,
        /// expr, text.
        /// </summary>
        public static BenfordOptions create(Leading leading, GroupByExpr expr, BenfordText text) {
            SchemaException.ensure(!(leading == null));
            SchemaException.ensure(!(expr == null));
            SchemaException.ensure(!(text == null));
            return new BenfordOptions(leading, expr, text);
        }

        public virtual Leading getLeading() {
            return leading;
        }

        public virtual GroupByExpr getExpr() {
            return expr;
        }

        public virtual BenfordText getText() {
            return text;
        }

        /// <summary>
        /// Each setter returns a new instance with one part replaced and repeats that part's null
        /// check.
        /// </summary>
        public virtual BenfordOptions setLeading(Leading leading) {
            SchemaException.ensure(!(leading == null));
            return new BenfordOptions(leading, expr, text);
        }

        public virtual BenfordOptions setExpr(GroupByExpr expr) {
            SchemaException.ensure(!(expr == null));
            return new BenfordOptions(leading, expr, text);
        }

        public virtual BenfordOptions setText(BenfordText text) {
            SchemaException.ensure(!(text == null));
            return new BenfordOptions(leading, expr, text);
        }

        public override bool Equals(object obj) {
            return obj is BenfordOptions && eq((BenfordOptions) obj);
        }

        /// <summary>
        /// Compares leading, expr and text in that order, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(BenfordOptions obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }
            return eqLeading(this, obj) && eqExpr(this, obj) && eqText(this, obj);
        }

        private static bool eqLeading(BenfordOptions o1, BenfordOptions o2) {
            Leading leading1 = o1.getLeading();
            Leading leading2 = o2.getLeading();
            bool b;
            if (leading1 == null) {
                b = leading2 == null;
            }
            else {
                b = (leading2 != null) && leading1.eq(leading2);
            }
            return b;
        }

        private static bool eqExpr(BenfordOptions o1, BenfordOptions o2) {
            GroupByExpr expr1 = o1.getExpr();
            GroupByExpr expr2 = o2.getExpr();
            bool b;
            if (expr1 == null) {
                b = expr2 == null;
            }
            else {
                b = (expr2 != null) && expr1.eq(expr2);
            }
            return b;
        }

        private static bool eqText(BenfordOptions o1, BenfordOptions o2) {
            BenfordText text1 = o1.getText();
            BenfordText text2 = o2.getText();
            bool b;
            if (text1 == null) {
                b = text2 == null;
            }
            else {
                b = (text2 != null) && text1.eq(text2);
            }
            return b;
        }

        /// <summary>
        /// Produces the form {leading=..., expr=..., text=...}.
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("leading=");
            buf.append((object) getLeading());
            buf.append(", ");
            buf.append("expr=");
            buf.append((object) getExpr());
            buf.append(", ");
            buf.append("text=");
            buf.append((object) getText());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Each part's hash plus its own offset is XORed into TYPE_HASH, and a zero result falls
        /// back to TYPE_HASH. The parts are dereferenced without checks because create and the
        /// setters forbid null.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int v = TYPE_HASH;
                v ^= leading.GetHashCode() + 1941654454;
                v ^= expr.GetHashCode() + -606070971;
                v ^= text.GetHashCode() + -605642115;
                hash = v != 0 ? v : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy that shares the three part references and the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
