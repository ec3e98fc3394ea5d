/*
 * Immutable value records for rectangles with attributes (LToken, PageBrRgn), for size triples
 * (Measure), a two-case ParLine that is either a page break or a line of Tokens, and the list
 * wrappers LTokens and ParLines. Each record is built through a static create method or a shared
 * constant. Its set* methods return a new object and leave the receiver untouched. eq compares
 * field by field and Equals delegates to it, while GetHashCode computes a mix on first use and
 * caches it. The list types forward size, get, mutation-style calls, equality and hashing to a
 * wrapped runtime array, wrapping each result in a new list object.
 */
using System;

//==============================================================================

#region LToken

namespace genrap.geom.geom_doc {
    /// <summary>
    /// Holds a rectangle (x, y, w, h), a base value, a required TokenPtr, an optional background
    /// color string, an optional LText and a hidden flag. The constructor is private, so every
    /// instance comes from create or from a set* method copying an existing token.
    /// </summary>
    public class LToken : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seed constant for hashing; GetHashCode caches its result in hash, where 0 means not yet
        /// computed.
        /// </summary>
        private const int TYPE_HASH = -2038163187;
        /// <summary>
        /// Only GetHashCode writes this field after construction. Every constructor call starts it
        /// at 0, so a token returned by a setter computes its own hash instead of inheriting the
        /// receiver's cached value.
        /// </summary>
        private int hash;

        /// <summary>
        /// These fields are assigned only in the constructor, which is what makes caching the hash
        /// for the object's lifetime valid.
        /// </summary>
        private /* final */ long x;
        private /* final */ long y;
        private /* final */ long w;
        private /* final */ long h;
        private /* final */ long @base;
        /// <summary>
        /// ptr is the one field that create and setPtr require to be non-null.
        /// </summary>
        private /* final */ genrap.geom.geom_doc.TokenPtr ptr;
        /// <summary>
        /// bgColor and displayText may be null, and the try-prefixed getters return that null to
        /// callers.
        /// </summary>
        private /* final */ String bgColor;
        private /* final */ LText displayText;
        private /* final */ bool isHidden;

        /// <summary>
        /// Stores its arguments without any checks. Validation lives in create and the setters, so
        /// new construction paths should go through them to keep ptr non-null.
        /// </summary>
        private LToken(long x, long y, long w, long h, long @base, TokenPtr ptr, String bgColor, LText displayText,
                       bool isHidden) {
            this.hash = 0;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.@base = @base;
            this.ptr = ptr;
            this.bgColor = bgColor;
            this.displayText = displayText;
            this.isHidden = isHidden;
        }

        /// <summary>
        /// Only ptr is constrained: ensure(ptr != null) rejects a null pointer, and the numeric
        /// arguments are accepted as given. For example, create(0, 0, -5, 10, 0, p, null, null,
        /// false) succeeds with a negative width and no color or text.
        /// </summary>
        public static genrap.geom.geom_doc.LToken create(long x, long y, long w, long h, long @base,
                                                         genrap.geom.geom_doc.TokenPtr ptr, String bgColorOrNull,
                                                         genrap.geom.geom_doc.LText displayTextOrNull, bool isHidden) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(ptr != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new LToken(x, y, w, h, @base, ptr, bgColorOrNull, displayTextOrNull, isHidden);
        }

        public virtual long getX() {
            return this.x;
        }

        public virtual long getY() {
            return this.y;
        }

        public virtual long getW() {
            return this.w;
        }

        public virtual long getH() {
            return this.h;
        }

        public virtual long getBase() {
            return this.@base;
        }

        public virtual genrap.geom.geom_doc.TokenPtr getPtr() {
            return this.ptr;
        }

        /// <summary>
        /// Returns null when the token was created or last set without a background color.
        /// </summary>
        public virtual String tryGetBgColor() {
            return this.bgColor;
        }

        /// <summary>
        /// Returns null when no display text was supplied.
        /// </summary>
        public virtual genrap.geom.geom_doc.LText tryGetDisplayText() {
            return this.displayText;
        }

        public virtual bool getIsHidden() {
            return this.isHidden;
        }

        /// <summary>
        /// Copy-on-write: returns a new token that differs only in x. For example,
        /// t.setX(10).getX() is 10 while t.getX() keeps its old value.
        /// </summary>
        public virtual genrap.geom.geom_doc.LToken setX(long x) {
            schema.runtime.err.SchemaException.ensure(true);
            return new LToken(x, this.y, this.w, this.h, this.@base, this.ptr, this.bgColor, this.displayText,
                              this.isHidden);
        }

        public virtual genrap.geom.geom_doc.LToken setY(long y) {
            schema.runtime.err.SchemaException.ensure(true);
            return new LToken(this.x, y, this.w, this.h, this.@base, this.ptr, this.bgColor, this.displayText,
                              this.isHidden);
        }

        public virtual genrap.geom.geom_doc.LToken setW(long w) {
            schema.runtime.err.SchemaException.ensure(true);
            return new LToken(this.x, this.y, w, this.h, this.@base, this.ptr, this.bgColor, this.displayText,
                              this.isHidden);
        }

        public virtual genrap.geom.geom_doc.LToken setH(long h) {
            schema.runtime.err.SchemaException.ensure(true);
            return new LToken(this.x, this.y, this.w, h, this.@base, this.ptr, this.bgColor, this.displayText,
                              this.isHidden);
        }

        public virtual genrap.geom.geom_doc.LToken setBase(long @base) {
            schema.runtime.err.SchemaException.ensure(true);
            return new LToken(this.x, this.y, this.w, this.h, @base, this.ptr, this.bgColor, this.displayText,
                              this.isHidden);
        }

        /// <summary>
        /// Repeats create's non-null check, so neither create nor any setter can produce a token
        /// whose ptr is null.
        /// </summary>
        public virtual genrap.geom.geom_doc.LToken setPtr(genrap.geom.geom_doc.TokenPtr ptr) {
            schema.runtime.err.SchemaException.ensure(ptr != null);
            return new LToken(this.x, this.y, this.w, this.h, this.@base, ptr, this.bgColor, this.displayText,
                              this.isHidden);
        }

        /// <summary>
        /// No check is applied, so passing null clears the background color on the returned copy.
        /// </summary>
        public virtual genrap.geom.geom_doc.LToken setBgColor(String bgColorOrNull) {
            return new LToken(this.x, this.y, this.w, this.h, this.@base, this.ptr, bgColorOrNull, this.displayText,
                              this.isHidden);
        }

        /// <summary>
        /// Passing null removes the display text on the returned copy; the receiver keeps its own.
        /// </summary>
        public virtual genrap.geom.geom_doc.LToken setDisplayText(genrap.geom.geom_doc.LText displayTextOrNull) {
            return new LToken(this.x, this.y, this.w, this.h, this.@base, this.ptr, this.bgColor, displayTextOrNull,
                              this.isHidden);
        }

        /// <summary>
        /// The hidden flag takes part in both eq and GetHashCode, so toggling it gives a token that
        /// compares unequal to the original.
        /// </summary>
        public virtual genrap.geom.geom_doc.LToken setIsHidden(bool isHidden) {
            schema.runtime.err.SchemaException.ensure(true);
            return new LToken(this.x, this.y, this.w, this.h, this.@base, this.ptr, this.bgColor, this.displayText,
                              isHidden);
        }

        /// <summary>
        /// The is test returns false for null and for any object that is not an LToken, without
        /// calling eq. Otherwise the comparison is the field-by-field eq.
        /// </summary>
        public override bool Equals(Object obj) {
            return obj is genrap.geom.geom_doc.LToken && eq((genrap.geom.geom_doc.LToken)obj);
        }

        /// <summary>
        /// Folds x, y, w, h, base, bgColor and isHidden into TYPE_HASH with a multiplier of 31. The
        /// unchecked block makes overflow wrap instead of throwing. ptr and displayText are left
        /// out: tokens that are equal under eq still hash alike, but tokens that differ only in
        /// those two fields share a hash.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                unchecked {
                    int result = TYPE_HASH;
                    // long.GetHashCode XORs the low and high 32-bit halves, so x = -1 and x = 0
                    // both contribute 0 at this step.
                    result = result * 31 + this.x.GetHashCode();
                    result = result * 31 + this.y.GetHashCode();
                    result = result * 31 + this.w.GetHashCode();
                    result = result * 31 + this.h.GetHashCode();
                    result = result * 31 + this.@base.GetHashCode();
                    // A null color contributes 0. A non-null one uses String.GetHashCode, which
                    // agrees with the String.Equals test in eqBgColor.
                    result = result * 31 + (this.bgColor == null ? 0 : this.bgColor.GetHashCode());
                    result = result * 31 + (this.isHidden ? 1 : 0);
                    // If the mix happens to be exactly 0, TYPE_HASH is stored instead. This keeps
                    // the cache from looking unset and stops the mix from being redone on every
                    // call.
                    this.hash = result != 0 ? result : TYPE_HASH;
                }
            }

            return this.hash;
        }

        /// <summary>
        /// Null gives false and the same reference gives true without comparing fields. Otherwise
        /// the fields are compared in declaration order with &amp;&amp;, stopping at the first
        /// mismatch.
        /// </summary>
        public virtual bool eq(genrap.geom.geom_doc.LToken obj) {
            if (obj == null) return false;
            if ((Object)this == (Object)obj) return true;
            return genrap.geom.geom_doc.LToken.eqX(this, obj) && genrap.geom.geom_doc.LToken.eqY(this, obj) &&
                   genrap.geom.geom_doc.LToken.eqW(this, obj) && genrap.geom.geom_doc.LToken.eqH(this, obj) &&
                   genrap.geom.geom_doc.LToken.eqBase(this, obj) && genrap.geom.geom_doc.LToken.eqPtr(this, obj) &&
                   genrap.geom.geom_doc.LToken.eqBgColor(this, obj) &&
                   genrap.geom.geom_doc.LToken.eqDisplayText(this, obj) &&
                   genrap.geom.geom_doc.LToken.eqIsHidden(this, obj);
        }

        private static bool eqX(genrap.geom.geom_doc.LToken o1, genrap.geom.geom_doc.LToken o2) {
            long v1 = o1.getX();
            long v2 = o2.getX();
            return v1 == v2;
        }

        private static bool eqY(genrap.geom.geom_doc.LToken o1, genrap.geom.geom_doc.LToken o2) {
            long v1 = o1.getY();
            long v2 = o2.getY();
            return v1 == v2;
        }

        private static bool eqW(genrap.geom.geom_doc.LToken o1, genrap.geom.geom_doc.LToken o2) {
            long v1 = o1.getW();
            long v2 = o2.getW();
            return v1 == v2;
        }

        private static bool eqH(genrap.geom.geom_doc.LToken o1, genrap.geom.geom_doc.LToken o2) {
            long v1 = o1.getH();
            long v2 = o2.getH();
            return v1 == v2;
        }

        private static bool eqBase(genrap.geom.geom_doc.LToken o1, genrap.geom.geom_doc.LToken o2) {
            long v1 = o1.getBase();
            long v2 = o2.getBase();
            return v1 == v2;
        }

        /// <summary>
        /// Handles null on both sides: two nulls are equal, a single null is unequal, and otherwise
        /// TokenPtr.eq decides.
        /// </summary>
        private static bool eqPtr(genrap.geom.geom_doc.LToken o1, genrap.geom.geom_doc.LToken o2) {
            genrap.geom.geom_doc.TokenPtr v1 = o1.getPtr();
            genrap.geom.geom_doc.TokenPtr v2 = o2.getPtr();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// String.Equals is an ordinal, case-sensitive comparison, so "Red" and "red" count as
        /// different colors.
        /// </summary>
        private static bool eqBgColor(genrap.geom.geom_doc.LToken o1, genrap.geom.geom_doc.LToken o2) {
            String v1 = o1.tryGetBgColor();
            String v2 = o2.tryGetBgColor();
            return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
        }

        /// <summary>
        /// Uses the same null handling as eqPtr, then delegates to LText.eq.
        /// </summary>
        private static bool eqDisplayText(genrap.geom.geom_doc.LToken o1, genrap.geom.geom_doc.LToken o2) {
            genrap.geom.geom_doc.LText v1 = o1.tryGetDisplayText();
            genrap.geom.geom_doc.LText v2 = o2.tryGetDisplayText();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqIsHidden(genrap.geom.geom_doc.LToken o1, genrap.geom.geom_doc.LToken o2) {
            bool v1 = o1.getIsHidden();
            bool v2 = o2.getIsHidden();
            return v1 == v2;
        }

        /// <summary>
        /// Produces "{x=…, y=…, w=…, h=…, base=…, ptr=…, bgColor=…, displayText=…, isHidden=…}" in
        /// field order. ptr and displayText are appended as Object, so their own ToString supplies
        /// that text.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(this.getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(this.getY());
            sb.append(", ");
            sb.append("w=");
            sb.append(this.getW());
            sb.append(", ");
            sb.append("h=");
            sb.append(this.getH());
            sb.append(", ");
            sb.append("base=");
            sb.append(this.getBase());
            sb.append(", ");
            sb.append("ptr=");
            sb.append((Object)this.getPtr());
            sb.append(", ");
            sb.append("bgColor=");
            sb.append(this.tryGetBgColor());
            sb.append(", ");
            sb.append("displayText=");
            sb.append((Object)this.tryGetDisplayText());
            sb.append(", ");
            sb.append("isHidden=");
            sb.append(this.getIsHidden());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// The object returned comes from MemberwiseClone, a shallow copy. It shares the ptr,
        /// bgColor and displayText references and carries over whatever hash value is already
        /// cached.
        /// </summary>
        protected virtual System.Object clone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    #endregion

    //==============================================================================

    #region LTokens

    public class LTokens : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// A shared list of zero elements built over ListObjectArray.ZERO. add returns a new
        /// wrapper and never reassigns this instance's field.
        /// </summary>
        public static readonly genrap.geom.geom_doc.LTokens EMPTY = new genrap.geom.geom_doc.LTokens();

        /// <summary>
        /// The only state of the list. size, get, eq, ToString and GetHashCode all go through it.
        /// </summary>
        private /* final */ schema.runtime.@internal.datatypes.ListObjectArray arr;

        private LTokens(schema.runtime.@internal.datatypes.ListObjectArray arr) {
            this.arr = arr;
        }

        /// <summary>
        /// Builds an empty list over the same ZERO array object that EMPTY wraps.
        /// </summary>
        public LTokens() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) {
        }

        /// <summary>
        /// Beyond the null and same-reference shortcuts, equality rests entirely on
        /// ListObjectArray.Equals.
        /// </summary>
        public virtual bool eq(genrap.geom.geom_doc.LTokens obj) {
            if (obj == null) return false;
            if ((Object)this == (Object)obj) return true;
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj) {
            return obj is genrap.geom.geom_doc.LTokens && eq((genrap.geom.geom_doc.LTokens)obj);
        }

        public virtual int size() {
            return this.arr.size();
        }

        /// <summary>
        /// Rejects null elements, then wraps the result of arr.add in a new LTokens. The receiver's
        /// arr field is not reassigned.
        /// </summary>
        public virtual genrap.geom.geom_doc.LTokens add(genrap.geom.geom_doc.LToken elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.geom.geom_doc.LTokens(this.arr.add(elem));
        }

        /// <summary>
        /// Casts the stored object back to LToken. The behavior for an index out of range is
        /// whatever ListObjectArray.get does.
        /// </summary>
        public virtual genrap.geom.geom_doc.LToken get(int ix) {
            return (genrap.geom.geom_doc.LToken)this.arr.get(ix);
        }

        /// <summary>
        /// A separator follows every element except the last, so three tokens give "[a, b, c]" and
        /// an empty list gives "[]".
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); i++) {
                sb.append((Object)this.get(i));
                if (i < this.size() - 1) sb.append(", ");
            }

            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Uses the array's hash, matching eq, which compares the arrays.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }

        protected virtual System.Object clone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    #endregion

    //==============================================================================

    #region Measure

    public class Measure : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seeds Measure's hash mix. Because it differs from LToken's seed, similar numeric
        /// contents in the two types start from different values.
        /// </summary>
        private const int TYPE_HASH = -1691992770;
        private int hash;

        /// <summary>
        /// Assigned only in the constructor, so the cached hash stays valid.
        /// </summary>
        private /* final */ long @base;
        private /* final */ long width;
        private /* final */ long height;

        /// <summary>
        /// As in LToken, hash caches the value computed by GetHashCode; 0 means not yet computed.
        /// </summary>
        private Measure(long @base, long width, long height) {
            this.hash = 0;
            this.@base = @base;
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Every long is accepted for all three values, including negative or zero width and
        /// height.
        /// </summary>
        public static genrap.geom.geom_doc.Measure create(long @base, long width, long height) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new Measure(@base, width, height);
        }

        public virtual long getBase() {
            return this.@base;
        }

        public virtual long getWidth() {
            return this.width;
        }

        public virtual long getHeight() {
            return this.height;
        }

        /// <summary>
        /// Each setter returns a new Measure with one value replaced and a fresh, uncomputed hash.
        /// </summary>
        public virtual genrap.geom.geom_doc.Measure setBase(long @base) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Measure(@base, this.width, this.height);
        }

        public virtual genrap.geom.geom_doc.Measure setWidth(long width) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Measure(this.@base, width, this.height);
        }

        public virtual genrap.geom.geom_doc.Measure setHeight(long height) {
            schema.runtime.err.SchemaException.ensure(true);
            return new Measure(this.@base, this.width, height);
        }

        public override bool Equals(Object obj) {
            return obj is genrap.geom.geom_doc.Measure && eq((genrap.geom.geom_doc.Measure)obj);
        }

        /// <summary>
        /// Covers exactly the three fields that eq compares. Worked case: base = width = height = 0
        /// makes each long hash 0, so the result is TYPE_HASH multiplied by 31 three times, wrapped
        /// to 32 bits.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                unchecked {
                    int result = TYPE_HASH;
                    result = result * 31 + this.@base.GetHashCode();
                    result = result * 31 + this.width.GetHashCode();
                    result = result * 31 + this.height.GetHashCode();
                    this.hash = result != 0 ? result : TYPE_HASH;
                }
            }

            return this.hash;
        }

        /// <summary>
        /// Compares base, then width, then height, stopping at the first difference.
        /// </summary>
        public virtual bool eq(genrap.geom.geom_doc.Measure obj) {
            if (obj == null) return false;
            if ((Object)this == (Object)obj) return true;
            return genrap.geom.geom_doc.Measure.eqBase(this, obj) && genrap.geom.geom_doc.Measure.eqWidth(this, obj) &&
                   genrap.geom.geom_doc.Measure.eqHeight(this, obj);
        }

        private static bool eqBase(genrap.geom.geom_doc.Measure o1, genrap.geom.geom_doc.Measure o2) {
            long v1 = o1.getBase();
            long v2 = o2.getBase();
            return v1 == v2;
        }

        private static bool eqWidth(genrap.geom.geom_doc.Measure o1, genrap.geom.geom_doc.Measure o2) {
            long v1 = o1.getWidth();
            long v2 = o2.getWidth();
            return v1 == v2;
        }

        private static bool eqHeight(genrap.geom.geom_doc.Measure o1, genrap.geom.geom_doc.Measure o2) {
            long v1 = o1.getHeight();
            long v2 = o2.getHeight();
            return v1 == v2;
        }

        /// <summary>
        /// Produces "{base=…, width=…, height=…}".
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("base=");
            sb.append(this.getBase());
            sb.append(", ");
            sb.append("width=");
            sb.append(this.getWidth());
            sb.append(", ");
            sb.append("height=");
            sb.append(this.getHeight());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// The copy is shallow and keeps the cached hash. That is harmless here because all fields
        /// are value types.
        /// </summary>
        protected virtual System.Object clone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    #endregion

    //==============================================================================

    #region PageBrRgn

    public class PageBrRgn : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seeds this type's hash mix and is also stored in place of a computed 0.
        /// </summary>
        private const int TYPE_HASH = -1433984774;
        private int hash;

        /// <summary>
        /// Holds a rectangle, an int content position, a required page-break sign, an optional
        /// after-element sign and a hidden flag. All are assigned only in the constructor.
        /// </summary>
        private /* final */ long x;
        private /* final */ long y;
        private /* final */ long w;
        private /* final */ long h;
        private /* final */ int contentPos;
        private /* final */ genrap.geom.geom_doc.DelimitingSign pageBrSign;
        private /* final */ genrap.geom.geom_doc.DelimitingSign afterElemSign;
        private /* final */ bool isHidden;

        /// <summary>
        /// Performs no validation. The non-null rule for pageBrSign is enforced in create and
        /// setPageBrSign.
        /// </summary>
        private PageBrRgn(long x, long y, long w, long h, int contentPos,
                          genrap.geom.geom_doc.DelimitingSign pageBrSign,
                          genrap.geom.geom_doc.DelimitingSign afterElemSign, bool isHidden) {
            this.hash = 0;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.contentPos = contentPos;
            this.pageBrSign = pageBrSign;
            this.afterElemSign = afterElemSign;
            this.isHidden = isHidden;
        }

        /// <summary>
        /// Only pageBrSign must be non-null. afterElemSignOrNull may be null, and the numeric
        /// values are accepted as given.
        /// </summary>
        public static genrap.geom.geom_doc.PageBrRgn create(long x, long y, long w, long h, int contentPos,
                                                            genrap.geom.geom_doc.DelimitingSign pageBrSign,
                                                            genrap.geom.geom_doc.DelimitingSign afterElemSignOrNull,
                                                            bool isHidden) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(pageBrSign != null);
            schema.runtime.err.SchemaException.ensure(true);
            return new PageBrRgn(x, y, w, h, contentPos, pageBrSign, afterElemSignOrNull, isHidden);
        }

        public virtual long getX() {
            return this.x;
        }

        public virtual long getY() {
            return this.y;
        }

        public virtual long getW() {
            return this.w;
        }

        public virtual long getH() {
            return this.h;
        }

        public virtual int getContentPos() {
            return this.contentPos;
        }

        public virtual genrap.geom.geom_doc.DelimitingSign getPageBrSign() {
            return this.pageBrSign;
        }

        /// <summary>
        /// Returns null when the region was created without an after-element sign.
        /// </summary>
        public virtual genrap.geom.geom_doc.DelimitingSign tryGetAfterElemSign() {
            return this.afterElemSign;
        }

        public virtual bool getIsHidden() {
            return this.isHidden;
        }

        /// <summary>
        /// Like every setter here, this returns a new region with one field replaced. The receiver
        /// and its cached hash are unchanged.
        /// </summary>
        public virtual genrap.geom.geom_doc.PageBrRgn setX(long x) {
            schema.runtime.err.SchemaException.ensure(true);
            return new PageBrRgn(x, this.y, this.w, this.h, this.contentPos, this.pageBrSign, this.afterElemSign,
                                 this.isHidden);
        }

        public virtual genrap.geom.geom_doc.PageBrRgn setY(long y) {
            schema.runtime.err.SchemaException.ensure(true);
            return new PageBrRgn(this.x, y, this.w, this.h, this.contentPos, this.pageBrSign, this.afterElemSign,
                                 this.isHidden);
        }

        public virtual genrap.geom.geom_doc.PageBrRgn setW(long w) {
            schema.runtime.err.SchemaException.ensure(true);
            return new PageBrRgn(this.x, this.y, w, this.h, this.contentPos, this.pageBrSign, this.afterElemSign,
                                 this.isHidden);
        }

        public virtual genrap.geom.geom_doc.PageBrRgn setH(long h) {
            schema.runtime.err.SchemaException.ensure(true);
            return new PageBrRgn(this.x, this.y, this.w, h, this.contentPos, this.pageBrSign, this.afterElemSign,
                                 this.isHidden);
        }

        public virtual genrap.geom.geom_doc.PageBrRgn setContentPos(int contentPos) {
            schema.runtime.err.SchemaException.ensure(true);
            return new PageBrRgn(this.x, this.y, this.w, this.h, contentPos, this.pageBrSign, this.afterElemSign,
                                 this.isHidden);
        }

        /// <summary>
        /// Repeats create's non-null check, so no region built through this API has a null
        /// pageBrSign.
        /// </summary>
        public virtual genrap.geom.geom_doc.PageBrRgn setPageBrSign(genrap.geom.geom_doc.DelimitingSign pageBrSign) {
            schema.runtime.err.SchemaException.ensure(pageBrSign != null);
            return new PageBrRgn(this.x, this.y, this.w, this.h, this.contentPos, pageBrSign, this.afterElemSign,
                                 this.isHidden);
        }

        /// <summary>
        /// No check is applied; passing null removes the after-element sign on the returned copy.
        /// </summary>
        public virtual genrap.geom.geom_doc.PageBrRgn
            setAfterElemSign(genrap.geom.geom_doc.DelimitingSign afterElemSignOrNull) {
            return new PageBrRgn(this.x, this.y, this.w, this.h, this.contentPos, this.pageBrSign, afterElemSignOrNull,
                                 this.isHidden);
        }

        public virtual genrap.geom.geom_doc.PageBrRgn setIsHidden(bool isHidden) {
            schema.runtime.err.SchemaException.ensure(true);
            return new PageBrRgn(this.x, this.y, this.w, this.h, this.contentPos, this.pageBrSign, this.afterElemSign,
                                 isHidden);
        }

        public override bool Equals(Object obj) {
            return obj is genrap.geom.geom_doc.PageBrRgn && eq((genrap.geom.geom_doc.PageBrRgn)obj);
        }

        /// <summary>
        /// Mixes x, y, w, h, contentPos and isHidden, leaving out both DelimitingSign fields.
        /// Regions that differ only in their signs share a hash while eq still tells them apart.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                unchecked {
                    int result = TYPE_HASH;
                    result = result * 31 + this.x.GetHashCode();
                    result = result * 31 + this.y.GetHashCode();
                    result = result * 31 + this.w.GetHashCode();
                    result = result * 31 + this.h.GetHashCode();
                    // contentPos is added directly because an int's hash is its own value, the
                    // same result int.GetHashCode would give.
                    result = result * 31 + this.contentPos;
                    result = result * 31 + (this.isHidden ? 1 : 0);
                    this.hash = result != 0 ? result : TYPE_HASH;
                }
            }

            return this.hash;
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise the fields are compared in
        /// declaration order, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(genrap.geom.geom_doc.PageBrRgn obj) {
            if (obj == null) return false;
            if ((Object)this == (Object)obj) return true;
            return genrap.geom.geom_doc.PageBrRgn.eqX(this, obj) && genrap.geom.geom_doc.PageBrRgn.eqY(this, obj) &&
                   genrap.geom.geom_doc.PageBrRgn.eqW(this, obj) && genrap.geom.geom_doc.PageBrRgn.eqH(this, obj) &&
                   genrap.geom.geom_doc.PageBrRgn.eqContentPos(this, obj) &&
                   genrap.geom.geom_doc.PageBrRgn.eqPageBrSign(this, obj) &&
                   genrap.geom.geom_doc.PageBrRgn.eqAfterElemSign(this, obj) &&
                   genrap.geom.geom_doc.PageBrRgn.eqIsHidden(this, obj);
        }

        private static bool eqX(genrap.geom.geom_doc.PageBrRgn o1, genrap.geom.geom_doc.PageBrRgn o2) {
            long v1 = o1.getX();
            long v2 = o2.getX();
            return v1 == v2;
        }

        private static bool eqY(genrap.geom.geom_doc.PageBrRgn o1, genrap.geom.geom_doc.PageBrRgn o2) {
            long v1 = o1.getY();
            long v2 = o2.getY();
            return v1 == v2;
        }

        private static bool eqW(genrap.geom.geom_doc.PageBrRgn o1, genrap.geom.geom_doc.PageBrRgn o2) {
            long v1 = o1.getW();
            long v2 = o2.getW();
            return v1 == v2;
        }

        private static bool eqH(genrap.geom.geom_doc.PageBrRgn o1, genrap.geom.geom_doc.PageBrRgn o2) {
            long v1 = o1.getH();
            long v2 = o2.getH();
            return v1 == v2;
        }

        private static bool eqContentPos(genrap.geom.geom_doc.PageBrRgn o1, genrap.geom.geom_doc.PageBrRgn o2) {
            int v1 = o1.getContentPos();
            int v2 = o2.getContentPos();
            return v1 == v2;
        }

        /// <summary>
        /// Uses null-safe comparison, then DelimitingSign.eq.
        /// </summary>
        private static bool eqPageBrSign(genrap.geom.geom_doc.PageBrRgn o1, genrap.geom.geom_doc.PageBrRgn o2) {
            genrap.geom.geom_doc.DelimitingSign v1 = o1.getPageBrSign();
            genrap.geom.geom_doc.DelimitingSign v2 = o2.getPageBrSign();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Two regions that both lack an after-element sign are equal on this field; if only one
        /// lacks it, they differ.
        /// </summary>
        private static bool eqAfterElemSign(genrap.geom.geom_doc.PageBrRgn o1, genrap.geom.geom_doc.PageBrRgn o2) {
            genrap.geom.geom_doc.DelimitingSign v1 = o1.tryGetAfterElemSign();
            genrap.geom.geom_doc.DelimitingSign v2 = o2.tryGetAfterElemSign();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }

        private static bool eqIsHidden(genrap.geom.geom_doc.PageBrRgn o1, genrap.geom.geom_doc.PageBrRgn o2) {
            bool v1 = o1.getIsHidden();
            bool v2 = o2.getIsHidden();
            return v1 == v2;
        }

        /// <summary>
        /// Produces "{x=…, y=…, w=…, h=…, contentPos=…, pageBrSign=…, afterElemSign=…,
        /// isHidden=…}".
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(this.getX());
            sb.append(", ");
            sb.append("y=");
            sb.append(this.getY());
            sb.append(", ");
            sb.append("w=");
            sb.append(this.getW());
            sb.append(", ");
            sb.append("h=");
            sb.append(this.getH());
            sb.append(", ");
            sb.append("contentPos=");
            sb.append(this.getContentPos());
            sb.append(", ");
            sb.append("pageBrSign=");
            sb.append((Object)this.getPageBrSign());
            sb.append(", ");
            sb.append("afterElemSign=");
            sb.append((Object)this.tryGetAfterElemSign());
            sb.append(", ");
            sb.append("isHidden=");
            sb.append(this.getIsHidden());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Shallow copy: the copy shares both sign references and the cached hash.
        /// </summary>
        protected virtual System.Object clone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    #endregion

    //==============================================================================

    #region ParLine

    public class ParLine : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Serves as the XOR term for the valueless pagebr case and as the fallback when the hash
        /// mix comes out 0.
        /// </summary>
        private const int TYPE_HASH = 870528021;
        private int hash;

        /// <summary>
        /// The single pagebr object handed out by createPagebr, with variant 0 and a null value.
        /// </summary>
        private static readonly genrap.geom.geom_doc.ParLine CONST_PAGEBR = new genrap.geom.geom_doc.ParLine(0);
        /// <summary>
        /// variant 0 means pagebr and 1 means line. value holds the Tokens for a line and is null
        /// for a page break.
        /// </summary>
        private readonly int variant;
        private readonly Object value;

        /// <summary>
        /// Used for cases without a payload; value stays null.
        /// </summary>
        private ParLine(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Rejects a null payload, so createLine(null) fails here instead of producing a line with
        /// no Tokens.
        /// </summary>
        private ParLine(int variant, Object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Returns the same object on every call, so all page breaks from this method are one
        /// reference.
        /// </summary>
        public static genrap.geom.geom_doc.ParLine createPagebr() {
            return CONST_PAGEBR;
        }

        /// <summary>
        /// Creates a fresh object on each call. Two lines with equal Tokens are distinct references
        /// but compare equal under eq.
        /// </summary>
        public static genrap.geom.geom_doc.ParLine createLine(genrap.geom.geom_doc.Tokens value) {
            return new ParLine(1, value);
        }

        public virtual bool isPagebr() {
            return variant == 0;
        }

        public virtual bool isLine() {
            return variant == 1;
        }

        /// <summary>
        /// Fails through ensure when called on a page break, so callers test isLine first.
        /// </summary>
        public virtual genrap.geom.geom_doc.Tokens asLine() {
            schema.runtime.err.SchemaException.ensure(isLine());
            return (genrap.geom.geom_doc.Tokens)value;
        }

        /// <summary>
        /// Accepts the two known variants and throws the error from Err.errM for any other value.
        /// The constructors called in this class only pass 0 and 1.
        /// </summary>
        public virtual void match() {
            if (isPagebr()) { }
            else if (isLine()) { }
            else throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Uses the same dispatch as match, but the line branch also reads the payload through
        /// asLine, which re-checks the variant.
        /// </summary>
        public virtual void matchUnpack() {
            if (isPagebr()) { }
            else if (isLine()) {
                genrap.geom.geom_doc.Tokens line = this.asLine();
            } else throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Returns "pagebr" for a page break or "line(&lt;tokens&gt;)" for a line, using the
        /// Tokens' own ToString. Any other variant throws from SchemaException.err.
        /// </summary>
        public override String ToString() {
            if (isPagebr()) return "pagebr";
            else if (isLine()) return new java.lang.StringBuffer().append("line(").append((Object)this.asLine()).append(")")
                                                                  .ToString();
            else throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Variants must match first. Payloads are then compared with Equals after null handling.
        /// Two page breaks both have a null value and are equal; a page break and a line differ on
        /// variant alone.
        /// </summary>
        public virtual bool eq(genrap.geom.geom_doc.ParLine obj) {
            if (obj == null) return false;
            if ((Object)this == (Object)obj) return true;
            return this.variant == obj.variant &&
                   (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        public override bool Equals(Object obj) {
            return obj is genrap.geom.geom_doc.ParLine && eq((genrap.geom.geom_doc.ParLine)obj);
        }

        /// <summary>
        /// The start value is variant*(variant-79)+1601, so variant 0 gives 1601 and variant 1
        /// gives 1*(1-79)+1601 = 1523. A line then XORs in its payload's hash. A page break XORs
        /// TYPE_HASH instead, giving 1601 ^ 870528021 for CONST_PAGEBR.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int result = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    // A String payload is hashed through StringImpl.hashCode; any other payload,
                    // such as Tokens, uses its own GetHashCode.
                    result ^= this.value is String
                                  ? com.ms.vjsharp.lang.StringImpl.hashCode((String)this.value)
                                  : this.value.GetHashCode();
                } else {
                    result ^= TYPE_HASH;
                }

                // Replaces a 0 result with TYPE_HASH so the cache never looks unset.
                this.hash = result != 0 ? result : TYPE_HASH;
            }

            return this.hash;
        }

        /// <summary>
        /// Shallow copy: a cloned line shares its Tokens payload with the original.
        /// </summary>
        protected virtual System.Object clone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    #endregion

    //==============================================================================

    #region ParLines

    public class ParLines : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// A shared empty list over ObjectArray.ZERO. The operations below return new wrappers and
        /// never reassign its field.
        /// </summary>
        public static readonly genrap.geom.geom_doc.ParLines EMPTY = new genrap.geom.geom_doc.ParLines();

        /// <summary>
        /// The only state of the list. Every operation forwards to it and wraps the returned array
        /// in a new ParLines.
        /// </summary>
        private /* final */ schema.runtime.@internal.datatypes.ObjectArray arr;

        private ParLines(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        public ParLines() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        /// <summary>
        /// Equality rests entirely on ObjectArray.Equals, with no shortcut for the same reference.
        /// </summary>
        public virtual bool eq(genrap.geom.geom_doc.ParLines obj) {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj) {
            return obj is genrap.geom.geom_doc.ParLines && eq((genrap.geom.geom_doc.ParLines)obj);
        }

        public virtual int size() {
            return this.arr.size();
        }

        /// <summary>
        /// Rejects null elements, so every ParLine reached through get after add, put or insert is
        /// non-null.
        /// </summary>
        public virtual genrap.geom.geom_doc.ParLines add(genrap.geom.geom_doc.ParLine elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.geom.geom_doc.ParLines(this.arr.add(elem));
        }

        /// <summary>
        /// Replaces the element at index i. Index checking is left to ObjectArray.put.
        /// </summary>
        public virtual genrap.geom.geom_doc.ParLines put(int i, genrap.geom.geom_doc.ParLine elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.geom.geom_doc.ParLines(this.arr.put(i, elem));
        }

        /// <summary>
        /// Inserts elem at pos. The meaning of pos beyond the current size is defined by
        /// ObjectArray.insert.
        /// </summary>
        public virtual genrap.geom.geom_doc.ParLines insert(int pos, genrap.geom.geom_doc.ParLine elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new genrap.geom.geom_doc.ParLines(this.arr.insert(pos, elem));
        }

        /// <summary>
        /// Returns a list without the element at index, while the receiver's field stays as it was.
        /// </summary>
        public virtual genrap.geom.geom_doc.ParLines remove(int index) {
            return new genrap.geom.geom_doc.ParLines(this.arr.remove(index));
        }

        /// <summary>
        /// Repositioning is delegated to ObjectArray.move, including how oldpos and newpos are
        /// interpreted.
        /// </summary>
        public virtual genrap.geom.geom_doc.ParLines move(int oldpos, int newpos) {
            return new genrap.geom.geom_doc.ParLines(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each is re-checked for null.
        /// Concatenating a 2-element list with a 3-element list gives 5 elements in order. If obj
        /// is empty, the loop does not run and this same object is returned.
        /// </summary>
        public virtual genrap.geom.geom_doc.ParLines concat(genrap.geom.geom_doc.ParLines obj) {
            genrap.geom.geom_doc.ParLines result = this;
            for (int i = 0; i < obj.size(); i++) result = result.add(obj.get(i));
            return result;
        }

        /// <summary>
        /// Casts the stored object back to ParLine.
        /// </summary>
        public virtual genrap.geom.geom_doc.ParLine get(int ix) {
            return (genrap.geom.geom_doc.ParLine)this.arr.get(ix);
        }

        /// <summary>
        /// The position returned, and the value for an element that is absent, come from
        /// ObjectArray.find.
        /// </summary>
        public virtual int find(genrap.geom.geom_doc.ParLine elem) {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Uses the same format as LTokens.ToString: "[a, b]" for two lines and "[]" for none.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < this.size(); i++) {
                sb.append((Object)this.get(i));
                if (i < this.size() - 1) sb.append(", ");
            }

            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// Delegates to the array, matching eq, which compares the arrays.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }

        /// <summary>
        /// The copy is shallow and shares the wrapped array object.
        /// </summary>
        protected virtual System.Object clone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    #endregion
}
