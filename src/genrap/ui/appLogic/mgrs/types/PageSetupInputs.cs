/*
 * Defines four immutable value types for page setup and parameter selection. PageSetupInputs
 * bundles twelve page-setup fields. PageSetupOption is either OK carrying a PageSetup or the
 * shared CANCEL instance. ParamEntry pairs a string key with an RSEntityParam, and ParamOption is
 * either none or a ParamEntry. Instances come from static factories that pass each reference
 * argument to SchemaException.ensure as a non-null condition, and every set method returns a fresh
 * copy with one field replaced rather than mutating; the two option types share one scheme of an
 * int variant tag plus an object payload that is null when the variant carries nothing.
 */
using genrap.ui.appLogic.dialog.types;
using genrap.reportschema.document;
using genrap.logic.intf.types;

namespace genrap.ui.appLogic.mgrs.types {
    using System;
    using System.Text;
    using com.ms.vjsharp.cor;

    /// <summary>
    /// The reference fields are non-null when built through create or a setter, and GetHashCode
    /// relies on that when it calls their GetHashCode with no null check.
    /// </summary>
    public class PageSetupInputs : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Seeds the hash mix and also replaces a mixed result of exactly zero, so the cache below
        /// never stores the zero that means not yet computed.
        /// </summary>
        const int TYPE_HASH  = -1593682793;
        /// <summary>
        /// Lazily filled hash cache and the only non-readonly field; it is written on the first
        /// GetHashCode call and starts at zero in every new copy a setter makes.
        /// </summary>
        int hash;
        readonly StringInput width;
        readonly StringInput height;
        readonly RSPageOrient orient;
        readonly bool isCustom;
        readonly StringInput left;
        readonly StringInput right;
        readonly StringInput top;
        readonly StringInput bottom;
        readonly StringInput header;
        readonly StringInput footer;
        readonly bool firstPage;
        readonly bool lastPage;

        /// <summary>
        /// Private and unchecked: its callers here, create and the setters, pass each reference
        /// argument to ensure before reaching it.
        /// </summary>
        PageSetupInputs(StringInput width, StringInput height, RSPageOrient orient, bool isCustom, StringInput left,
            StringInput right, StringInput top, StringInput bottom, StringInput header, StringInput footer, bool firstPage, bool lastPage) {
            this.width = width;
            this.height = height;
            this.orient = orient;
            this.isCustom = isCustom;
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
            this.header = header;
            this.footer = footer;
            this.firstPage = firstPage;
            this.lastPage = lastPage;
        }

        public static PageSetupInputs create(StringInput width, StringInput height, RSPageOrient orient, bool isCustom,
            StringInput left, StringInput right, StringInput top, StringInput bottom, StringInput header, StringInput footer,
            bool firstPage, bool lastPage) {
            // Each reference argument is passed to SchemaException.ensure as a non-null condition;
            // the three bool parameters cannot be null at all.
            schema.runtime.err.SchemaException.ensure(width != null);
            schema.runtime.err.SchemaException.ensure(height != null);
            schema.runtime.err.SchemaException.ensure(orient != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(left != null);
            schema.runtime.err.SchemaException.ensure(right != null);
            schema.runtime.err.SchemaException.ensure(top != null);
            schema.runtime.err.SchemaException.ensure(bottom != null);
            schema.runtime.err.SchemaException.ensure(header != null);
            schema.runtime.err.SchemaException.ensure(footer != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new PageSetupInputs(width, height, orient, isCustom, left, right, top, bottom, header, footer, firstPage, lastPage);
        }

        /// <summary>
        /// Getters hand back the stored references directly, so repeated calls return the same
        /// StringInput object.
        /// </summary>
        public virtual StringInput getWidth() {
            return width;
        }

        public virtual StringInput getHeight() {
            return height;
        }

        public virtual RSPageOrient getOrient() {
            return orient;
        }

        public virtual bool getIsCustom() {
            return isCustom;
        }

        public virtual StringInput getLeft() {
            return left;
        }

        public virtual StringInput getRight() {
            return right;
        }

        public virtual StringInput getTop() {
            return top;
        }

        public virtual StringInput getBottom() {
            return bottom;
        }

        public virtual StringInput getHeader() {
            return header;
        }

        public virtual StringInput getFooter() {
            return footer;
        }

        public virtual bool getFirstPage() {
            return firstPage;
        }

        public virtual bool getLastPage() {
            return lastPage;
        }

        /// <summary>
        /// Each setter works as copy-with: it checks the new value for null, then builds a new
        /// instance carrying every other field unchanged, so the receiver stays as it was and
        /// callers must use the returned object.
        /// </summary>
        public virtual PageSetupInputs setWidth(StringInput width) {
            schema.runtime.err.SchemaException.ensure(width != null);
            return new PageSetupInputs(width, height, orient, isCustom, left, right, top, bottom, header, footer, firstPage, lastPage);
        }

        public virtual PageSetupInputs setHeight(StringInput height) {
            schema.runtime.err.SchemaException.ensure(height != null);
            return new PageSetupInputs(width, height, orient, isCustom, left, right, top, bottom, header, footer, firstPage, lastPage);
        }

        public virtual PageSetupInputs setOrient(RSPageOrient orient) {
            schema.runtime.err.SchemaException.ensure(orient != null);
            return new PageSetupInputs(width, height, orient, isCustom, left, right, top, bottom, header, footer, firstPage, lastPage);
        }

        /// <summary>
        /// Bool setters have no null check because a bool always holds a value.
        /// </summary>
        public virtual PageSetupInputs setIsCustom(bool isCustom) {
            return new PageSetupInputs(width, height, orient, isCustom, left, right, top, bottom, header, footer, firstPage, lastPage);
        }

        public virtual PageSetupInputs setLeft(StringInput left) {
            schema.runtime.err.SchemaException.ensure(left != null);
            return new PageSetupInputs(width, height, orient, isCustom, left, right, top, bottom, header, footer, firstPage, lastPage);
        }

        public virtual PageSetupInputs setRight(StringInput right) {
            schema.runtime.err.SchemaException.ensure(right != null);
            return new PageSetupInputs(width, height, orient, isCustom, left, right, top, bottom, header, footer, firstPage, lastPage);
        }

        public virtual PageSetupInputs setTop(StringInput top) {
            schema.runtime.err.SchemaException.ensure(top != null);
            return new PageSetupInputs(width, height, orient, isCustom, left, right, top, bottom, header, footer, firstPage, lastPage);
        }

        public virtual PageSetupInputs setBottom(StringInput bottom) {
            schema.runtime.err.SchemaException.ensure(bottom != null);
            return new PageSetupInputs(width, height, orient, isCustom, left, right, top, bottom, header, footer, firstPage, lastPage);
        }

        public virtual PageSetupInputs setHeader(StringInput header) {
            schema.runtime.err.SchemaException.ensure(header != null);
            return new PageSetupInputs(width, height, orient, isCustom, left, right, top, bottom, header, footer, firstPage, lastPage);
        }

        public virtual PageSetupInputs setFooter(StringInput footer) {
            schema.runtime.err.SchemaException.ensure(footer != null);
            return new PageSetupInputs(width, height, orient, isCustom, left, right, top, bottom, header, footer, firstPage, lastPage);
        }

        public virtual PageSetupInputs setFirstPage(bool firstPage) {
            return new PageSetupInputs(width, height, orient, isCustom, left, right, top, bottom, header, footer, firstPage, lastPage);
        }

        public virtual PageSetupInputs setLastPage(bool lastPage) {
            return new PageSetupInputs(width, height, orient, isCustom, left, right, top, bottom, header, footer, firstPage, lastPage);
        }

        /// <summary>
        /// The is test also rejects null, so eq only ever receives a PageSetupInputs from here.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is PageSetupInputs && eq((PageSetupInputs) obj);
        }

        /// <summary>
        /// Reference identity short-circuits; otherwise the twelve field comparisons run in
        /// declaration order and the &amp;&amp; chain stops at the first mismatch.
        /// </summary>
        public virtual bool eq(PageSetupInputs obj) {
            if (obj == null)
                return (false);
            if (this == obj)
                return (true);
            return (eqWidth(this,obj) && eqHeight(this,obj) && eqOrient(this,obj) && eqIsCustom(this,obj) && eqLeft(this,
                obj) && eqRight(this,obj) && eqTop(this,obj) && eqBottom(this,obj) && eqHeader(this,obj) && eqFooter(
                this,obj) && eqFirstPage(this,obj) && eqLastPage(this,obj));
        }

        /// <summary>
        /// Null-tolerant pattern shared by the reference fields: null matches only null, otherwise
        /// StringInput.eq decides. Values are read through the virtual getters, so a subclass
        /// overriding a getter changes what is compared.
        /// </summary>
        private static bool eqWidth(PageSetupInputs o1, PageSetupInputs o2) {
            StringInput v1 = o1.getWidth();
            StringInput v2 = o2.getWidth();
            return (v1 == null ? v2 == null : v1.eq(v2));
        }

        private static bool eqHeight(PageSetupInputs o1, PageSetupInputs o2) {
            StringInput v1 = o1.getHeight();
            StringInput v2 = o2.getHeight();
            return (v1 == null ? v2 == null : v1.eq(v2));
        }

        private static bool eqOrient(PageSetupInputs o1, PageSetupInputs o2) {
            RSPageOrient v1 = o1.getOrient();
            RSPageOrient v2 = o2.getOrient();
            return (v1 == null ? v2 == null : v1.eq(v2));
        }

        /// <summary>
        /// Bool fields compare by plain value equality.
        /// </summary>
        private static bool eqIsCustom(PageSetupInputs o1, PageSetupInputs o2) {
            bool v1 = o1.getIsCustom();
            bool v2 = o2.getIsCustom();
            return v1 == v2;
        }

        private static bool eqLeft(PageSetupInputs o1, PageSetupInputs o2) {
            StringInput v1 = o1.getLeft();
            StringInput v2 = o2.getLeft();
            return (v1 == null ? v2 == null : v1.eq(v2));
        }

        private static bool eqRight(PageSetupInputs o1, PageSetupInputs o2) {
            StringInput v1 = o1.getRight();
            StringInput v2 = o2.getRight();
            return (v1 == null ? v2 == null : v1.eq(v2));
        }

        private static bool eqTop(PageSetupInputs o1, PageSetupInputs o2) {
            StringInput v1 = o1.getTop();
            StringInput v2 = o2.getTop();
            return (v1 == null ? v2 == null : v1.eq(v2));
        }

        private static bool eqBottom(PageSetupInputs o1, PageSetupInputs o2) {
            StringInput v1 = o1.getBottom();
            StringInput v2 = o2.getBottom();
            return (v1 == null ? v2 == null : v1.eq(v2));
        }

        private static bool eqHeader(PageSetupInputs o1, PageSetupInputs o2) {
            StringInput v1 = o1.getHeader();
            StringInput v2 = o2.getHeader();
            return (v1 == null ? v2 == null : v1.eq(v2));
        }

        private static bool eqFooter(PageSetupInputs o1, PageSetupInputs o2) {
            StringInput v1 = o1.getFooter();
            StringInput v2 = o2.getFooter();
            return (v1 == null ? v2 == null : v1.eq(v2));
        }

        private static bool eqFirstPage(PageSetupInputs o1, PageSetupInputs o2) {
            bool v1 = o1.getFirstPage();
            bool v2 = o2.getFirstPage();
            return v1 == v2;
        }

        private static bool eqLastPage(PageSetupInputs o1, PageSetupInputs o2) {
            bool v1 = o1.getLastPage();
            bool v2 = o2.getLastPage();
            return v1 == v2;
        }

        /// <summary>
        /// Produces text such as {width=..., height=..., orient=..., isCustom=false, ...} in
        /// declaration order; bools are written as lowercase literals because bool.ToString in .NET
        /// yields True or False.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append("{");
            str.Append("width=");
            // Appending an object appends its ToString, so each field's text depends on
            // StringInput's and RSPageOrient's own formatting.
            str.Append(getWidth());
            str.Append(", ");
            str.Append("height=");
            str.Append(getHeight());
            str.Append(", ");
            str.Append("orient=");
            str.Append(getOrient());
            str.Append(", ");
            str.Append("isCustom=");
            str.Append(getIsCustom() ? "true" : "false");
            str.Append(", ");
            str.Append("left=");
            str.Append(getLeft());
            str.Append(", ");
            str.Append("right=");
            str.Append(getRight());
            str.Append(", ");
            str.Append("top=");
            str.Append(getTop());
            str.Append(", ");
            str.Append("bottom=");
            str.Append(getBottom());
            str.Append(", ");
            str.Append("header=");
            str.Append(getHeader());
            str.Append(", ");
            str.Append("footer=");
            str.Append(getFooter());
            str.Append(", ");
            str.Append("firstPage=");
            str.Append(getFirstPage() ? "true" : "false");
            str.Append(", ");
            str.Append("lastPage=");
            str.Append(getLastPage() ? "true" : "false");
            str.Append("}");
            return (str.ToString());
        }

        /// <summary>
        /// Computed once per instance: each reference field's hash is offset by its own constant
        /// and XORed into TYPE_HASH, and each bool contributes one of two fixed constants depending
        /// on its value.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int v = TYPE_HASH;
                v = v ^ (width.GetHashCode() + -1592165770);
                v = v ^ (height.GetHashCode() + 1749473911);
                v = v ^ (orient.GetHashCode() + 1961882005);
                v = v ^ (isCustom ? 2120528523 : -2120528524);
                v = v ^ (left.GetHashCode() + -605881001);
                v = v ^ (right.GetHashCode() + -1596780852);
                v = v ^ (top.GetHashCode() + 1227389445);
                v = v ^ (bottom.GetHashCode() + 1587274619);
                v = v ^ (header.GetHashCode() + 1749232605);
                v = v ^ (footer.GetHashCode() + 1701641963);
                v = v ^ (firstPage ? 896615951 : -896615952);
                v = v ^ (lastPage ? 1336042389 : -1336042390);
                // A zero mix is swapped for TYPE_HASH so zero stays reserved for not yet computed;
                // otherwise such an instance would rehash on every call.
                hash = (v == 0 ? TYPE_HASH : v);
            }
            return hash;
        }

        /// <summary>
        /// Public virtual method hiding the protected object.MemberwiseClone; it passes this to
        /// ObjectImpl.clone, then returns the base shallow field copy, so the copy shares every
        /// referenced field and the cached hash.
        /// </summary>
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Two-variant tagged value: variant 0 is OK with a PageSetup payload, variant 1 is CANCEL with
    /// no payload.
    /// </summary>
    public class PageSetupOption : schema.runtime.datatypes.ImmObject {
        const int TYPE_HASH  = -1419953373;
        int hash;
        /// <summary>
        /// Single shared CANCEL instance; createCANCEL always returns it, so two CANCEL values are
        /// equal through the reference check in eq.
        /// </summary>
        static readonly PageSetupOption CONST_CANCEL = new PageSetupOption(1);
        readonly int variant;
        readonly object value;

        /// <summary>
        /// Payload-free constructor, used here only for CANCEL.
        /// </summary>
        PageSetupOption(int variant) {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Payload constructor passes the payload to ensure as non-null, which createOK depends on
        /// for its PageSetup.
        /// </summary>
        PageSetupOption(int variant, object value) {
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static PageSetupOption createOK(PageSetup value) {
            return new PageSetupOption(0, value);
        }

        public static PageSetupOption createCANCEL() {
            return CONST_CANCEL;
        }

        public virtual bool isOK() {
            return variant == 0;
        }

        /// <summary>
        /// The cast is guarded by ensure(isOK()), so calling asOK on CANCEL trips that check rather
        /// than returning the null payload.
        /// </summary>
        public virtual PageSetup asOK() {
            schema.runtime.err.SchemaException.ensure(isOK());
            return (PageSetup) value;
        }

        public virtual bool isCANCEL() {
            return variant == 1;
        }

        /// <summary>
        /// Only confirms the tag is one of the two known variants; any other variant value throws
        /// what ocean.common.Err.errM builds from this instance.
        /// </summary>
        public virtual void match() {
            if (isOK()) {
                return;
            }
            if (isCANCEL()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Like match, but on OK it also calls asOK, running its check and cast, and discards the
        /// payload.
        /// </summary>
        public virtual void matchUnpack() {
            if (isOK()) {
                asOK();
                return;
            }
            if (isCANCEL()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Yields OK(...) wrapped around the PageSetup's own text, or CANCEL; an unknown variant
        /// throws the exception from SchemaException.err().
        /// </summary>
        public override string ToString() {
            if (isOK()) {
                return ("OK(" + asOK() + ")");
            }
            if (isCANCEL()) {
                return ("CANCEL");
            }
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Equal when the tags match and the payloads are both null or equal by the payload's
        /// Equals, which for OK is PageSetup's Equals.
        /// </summary>
        public virtual bool eq(PageSetupOption obj) {
            if (obj == null)
                return (false);
            if (this == obj)
                return (true);
            return (variant == obj.variant && (value == null ? obj.value == null : value.Equals(obj.value)));
        }

        public override bool Equals(object obj) {
            return obj is PageSetupOption && eq((PageSetupOption) obj);
        }

        /// <summary>
        /// Tag part is variant*(variant-79)+1601: variant 0 gives 1601 and variant 1 gives
        /// 1*(-78)+1601 = 1523. CANCEL has no payload, so it hashes to 1523 XOR TYPE_HASH; OK XORs
        /// 1601 with the PageSetup's GetHashCode.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int v = ((variant * (variant - 79)) + 1601);
                if (value != null) {
                    object val = value;
                    // String payloads are hashed through StringImpl.hashCode rather than
                    // String.GetHashCode; every other payload uses its GetHashCode.
                    v = (v ^ (val is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String) val) : val.GetHashCode()));
                } else {
                    v = v ^ TYPE_HASH;
                }
                // Same zero guard as in PageSetupInputs, keeping the cache sentinel free.
                hash = (v == 0 ? TYPE_HASH : v);
            }
            return hash;
        }

        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Immutable pair of a string key and an RSEntityParam, both non-null when built by create or a
    /// setter; it is also the payload of ParamOption's param variant.
    /// </summary>
    public class ParamEntry : schema.runtime.datatypes.ImmObject {
        const int TYPE_HASH  = -1872483323;
        int hash;
        readonly string key;
        readonly RSEntityParam param;

        ParamEntry(string key, RSEntityParam param) {
            this.key = key;
            this.param = param;
        }

        /// <summary>
        /// Public way to build an entry; both arguments are checked here, and the private
        /// constructor relies on that.
        /// </summary>
        public static ParamEntry create(string key, RSEntityParam param) {
            schema.runtime.err.SchemaException.ensure(key != null);
            schema.runtime.err.SchemaException.ensure(param != null);
            return new ParamEntry(key, param);
        }

        public virtual string getKey() {
            return key;
        }

        public virtual RSEntityParam getParam() {
            return param;
        }

        /// <summary>
        /// Returns a new entry with the key replaced, carrying the param reference over and leaving
        /// this entry unchanged.
        /// </summary>
        public virtual ParamEntry setKey(string key) {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new ParamEntry(key, param);
        }

        public virtual ParamEntry setParam(RSEntityParam param) {
            schema.runtime.err.SchemaException.ensure(param != null);
            return new ParamEntry(key, param);
        }

        public override bool Equals(object obj) {
            return obj is ParamEntry && eq((ParamEntry) obj);
        }

        public virtual bool eq(ParamEntry obj) {
            if (obj == null)
                return (false);
            if (this == obj)
                return (true);
            return (eqKey(this,obj) && eqParam(this,obj));
        }

        /// <summary>
        /// Keys compare with string Equals, which in .NET is ordinal and case-sensitive, so keys
        /// differing only in letter case are different entries.
        /// </summary>
        static bool eqKey(ParamEntry o1, ParamEntry o2) {
            String v1 = o1.getKey();
            String v2 = o2.getKey();
            return (v1 == null ? v2 == null : v1.Equals(v2));
        }

        /// <summary>
        /// Params compare through RSEntityParam.eq rather than Equals.
        /// </summary>
        static bool eqParam(ParamEntry o1, ParamEntry o2) {
            RSEntityParam v1 = o1.getParam();
            RSEntityParam v2 = o2.getParam();
            return (v1 == null ? v2 == null : v1.eq(v2));
        }

        /// <summary>
        /// Formats as {key=..., param=...}, with the param part coming from RSEntityParam's own
        /// ToString.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append("{");
            str.Append("key=");
            str.Append(getKey());
            str.Append(", ");
            str.Append("param=");
            str.Append(getParam());
            str.Append("}");
            return (str.ToString());
        }

        /// <summary>
        /// Key contributes StringImpl.hashCode(key) and param its GetHashCode, each offset by its
        /// own constant before the XOR into TYPE_HASH; the zero guard keeps the cache sentinel
        /// free.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int v = TYPE_HASH;
                v = v ^ (com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495);
                v = v ^ (param.GetHashCode() + -1598855875);
                hash = (v == 0 ? TYPE_HASH : v);
            }
            return hash;
        }

        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }

    /// <summary>
    /// Same tagged-value layout as PageSetupOption with the tags reversed: variant 0 is none with
    /// no payload, variant 1 is param carrying a ParamEntry.
    /// </summary>
    public class ParamOption : schema.runtime.datatypes.ImmObject {
        const int TYPE_HASH  = -1924278462;
        int hash;
        /// <summary>
        /// Shared none instance returned by every createNone call, so none values are equal by
        /// reference.
        /// </summary>
        static readonly ParamOption CONST_NONE = new ParamOption(0);
        readonly int variant;
        readonly object value;

        ParamOption(int variant) {
            this.variant = variant;
            this.value = null;
        }

        ParamOption(int variant, object value) {
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ParamOption createNone() {
            return CONST_NONE;
        }

        public static ParamOption createParam(ParamEntry value) {
            return new ParamOption(1, value);
        }

        /// <summary>
        /// Builds the entry through ParamEntry.create, so its key and param null checks apply, then
        /// wraps it as the param variant.
        /// </summary>
        public static ParamOption mkParam(string key, RSEntityParam param) {
            return createParam(ParamEntry.create(key, param));
        }

        public virtual bool isNone() {
            return variant == 0;
        }

        public virtual bool isParam() {
            return variant == 1;
        }

        /// <summary>
        /// The cast is guarded by ensure(isParam()), so asParam on none trips that check.
        /// </summary>
        public virtual ParamEntry asParam() {
            schema.runtime.err.SchemaException.ensure(isParam());
            return (ParamEntry) value;
        }

        public virtual void match() {
            if (isNone()) {
                return;
            }
            if (isParam()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// On param, calls asParam only for its check and cast; the entry itself is not returned.
        /// </summary>
        public virtual void matchUnpack() {
            if (isNone()) {
                return;
            }
            if (isParam()) {
                asParam();
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// For example, a param prints as param({key=..., param=...}) because ParamEntry's ToString
        /// supplies the inner braces; none prints as none.
        /// </summary>
        public override string ToString() {
            if (isNone()) {
                return ("none");
            }
            if (isParam()) {
                return ("param(" + asParam() + ")");
            }
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Payload equality goes through ParamEntry.Equals, which routes into ParamEntry.eq and so
        /// compares the key text and then param.eq.
        /// </summary>
        public virtual bool eq(ParamOption obj) {
            if (obj == null)
                return (false);
            if (this == obj)
                return (true);
            return (variant == obj.variant && (value == null ? obj.value == null : value.Equals(obj.value)));
        }

        public override bool Equals(object obj) {
            return obj is ParamOption && eq((ParamOption) obj);
        }

        /// <summary>
        /// With the reversed tags, none (variant 0) hashes to 1601 XOR TYPE_HASH, and param
        /// (variant 1) to 1523 XOR the entry's own cached hash.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int v = ((variant * (variant - 79)) + 1601);
                if (value != null) {
                    object val = value;
                    v = (v ^ (val is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String) val) : val.GetHashCode()));
                } else {
                    v = v ^ TYPE_HASH;
                }
                hash = (v == 0 ? TYPE_HASH : v);
            }
            return hash;
        }

        /// <summary>
        /// Same public shallow clone as the other types; the copy keeps the variant, the payload
        /// reference and the cached hash.
        /// </summary>
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
