/*
 * Defines immutable value records and two tagged variants for the RTF-import types: link start and
 * full link, header/footer pair, import state, link state, link and link destination, and
 * page-number expressions. Each record keeps readonly fields that its static create factory checks
 * for null. Its set methods return a fresh copy instead of changing the receiver. Equality
 * compares the fields one by one through each component's own eq, and the hash is computed on
 * first use and cached. EVImportState nests an EVLinkState, and EVLink nests an EVLinkDest, so
 * comparing or hashing an outer value walks down through the inner ones.
 */
namespace genrap.geom.converter.rtfimport.types {
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    using java.lang;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using ocean.common;
    using System;
    using System.Runtime.CompilerServices;
    using genrap.reportschema.document;
    
    /// <summary>
    /// Immutable pair of a caret position and an address string; neither can be null once built
    /// through create.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVFullLink : ImmObject {
        /// <summary>
        /// Seed for the hash mix, and the value stored instead when the mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -101346566;

        /// <summary>
        /// Cached hash code; zero means not yet computed, so the constructor resets it and every
        /// copy starts uncomputed.
        /// </summary>
        private int hash;

        private readonly EVCaret startPos;

        private readonly string address;

        private EVFullLink(EVCaret startPos, string address) {
            this.hash = 0;
            this.startPos = startPos;
            this.address = address;
        }

        /// <summary>
        /// Only public way to build an instance; SchemaException.ensure rejects a null caret or
        /// address before the private constructor runs.
        /// </summary>
        public static EVFullLink create(EVCaret startPos, string address) {
            SchemaException.ensure(startPos != null);
            SchemaException.ensure(address != null);
            return new EVFullLink(startPos, address);
        }

        public virtual EVCaret getStartPos() {
            return this.startPos;
        }

        public virtual string getAddress() {
            return this.address;
        }

        /// <summary>
        /// Returns a new link with only the caret replaced; the receiver and its cached hash stay
        /// unchanged, and the new object computes its own hash later.
        /// </summary>
        public virtual EVFullLink setStartPos(EVCaret startPos) {
            SchemaException.ensure(startPos != null);
            return new EVFullLink(startPos, this.address);
        }

        public virtual EVFullLink setAddress(string address) {
            SchemaException.ensure(address != null);
            return new EVFullLink(this.startPos, address);
        }

        public override bool Equals(object obj) {
            return (obj is EVFullLink) && this.eq((EVFullLink)obj);
        }

        /// <summary>
        /// Returns false for null and true for the same reference, otherwise compares the caret and
        /// then the address; &amp;&amp; stops at the first field that differs.
        /// </summary>
        public virtual bool eq(EVFullLink obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            return
              eqStartPos(this, obj)
              && eqAddress(this, obj);
        }

        /// <summary>
        /// Caret equality is whatever EVCaret.eq decides; the null branches only matter if a null
        /// field ever reached an instance, which create prevents.
        /// </summary>
        private static bool eqStartPos(EVFullLink o1, EVFullLink o2) {
            EVCaret v1 = o1.getStartPos();
            EVCaret v2 = o2.getStartPos();
            if (v1 == null) {
                return v2 == null;
            }
            return v2 != null ? v1.eq(v2) : false;
        }

        private static bool eqAddress(EVFullLink o1, EVFullLink o2) {
            string v1 = o1.getAddress();
            string v2 = o2.getAddress();
            if (v1 == null) {
                return v2 == null;
            }
            // Compares the address text with StringImpl.equals, the same string semantics
            // GetHashCode uses through StringImpl.hashCode, so equal links get equal hashes.
            return v2 != null ? StringImpl.equals(v1, (object)v2) : false;
        }

        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("startPos=");
            sb.append((object)getStartPos());
            sb.append(", ");
            sb.append("address=");
            sb.append(getAddress());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computed lazily: each field hash plus a fixed per-field offset is XORed into TYPE_HASH.
        /// It reads the fields without null checks, so it relies on create having rejected nulls.
        /// Since the fields are readonly, computing it twice yields the same value.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= this.startPos.GetHashCode() + -182601758;
                h ^= StringImpl.hashCode(this.address) + 743603364;
                // A mix that comes out as zero would look like "not computed" and be recomputed on
                // every call, so TYPE_HASH is stored in its place.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable pair of header and footer content, both required non-null; same
    /// create/copy/eq/hash pattern as the link records.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVHeaderFooter : ImmObject {
        private const int TYPE_HASH = 1806467545;

        private int hash;

        private readonly EVContent header;

        private readonly EVContent footer;

        private EVHeaderFooter(EVContent header, EVContent footer) {
            this.hash = 0;
            this.header = header;
            this.footer = footer;
        }

        /// <summary>
        /// Both parts must be given; an empty header or footer has to be expressed by some
        /// EVContent value, never by null.
        /// </summary>
        public static EVHeaderFooter create(EVContent header, EVContent footer) {
            SchemaException.ensure(header != null);
            SchemaException.ensure(footer != null);
            return new EVHeaderFooter(header, footer);
        }

        public virtual EVContent getHeader() {
            return this.header;
        }

        public virtual EVContent getFooter() {
            return this.footer;
        }

        public virtual EVHeaderFooter setHeader(EVContent header) {
            SchemaException.ensure(header != null);
            return new EVHeaderFooter(header, this.footer);
        }

        public virtual EVHeaderFooter setFooter(EVContent footer) {
            SchemaException.ensure(footer != null);
            return new EVHeaderFooter(this.header, footer);
        }

        public override bool Equals(object obj) {
            return (obj is EVHeaderFooter) && this.eq((EVHeaderFooter)obj);
        }

        /// <summary>
        /// Null gives false, identity gives true, otherwise header and footer are compared through
        /// EVContent.eq, header first.
        /// </summary>
        public virtual bool eq(EVHeaderFooter obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            return
              eqHeader(this, obj)
              && eqFooter(this, obj);
        }

        private static bool eqHeader(EVHeaderFooter o1, EVHeaderFooter o2) {
            EVContent v1 = o1.getHeader();
            EVContent v2 = o2.getHeader();
            if (v1 == null) {
                return v2 == null;
            }
            return v2 != null ? v1.eq(v2) : false;
        }

        private static bool eqFooter(EVHeaderFooter o1, EVHeaderFooter o2) {
            EVContent v1 = o1.getFooter();
            EVContent v2 = o2.getFooter();
            if (v1 == null) {
                return v2 == null;
            }
            return v2 != null ? v1.eq(v2) : false;
        }

        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("header=");
            sb.append((object)getHeader());
            sb.append(", ");
            sb.append("footer=");
            sb.append((object)getFooter());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Header and footer get different offsets before XOR, so swapping the two contents
        /// generally changes the hash even though the same two hashes go in.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= this.header.GetHashCode() + 1749232605;
                h ^= this.footer.GetHashCode() + 1701641963;
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable snapshot of the import position (a caret) together with the current link
    /// bookkeeping; callers advance the import by building new snapshots.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVImportState : ImmObject {
        private const int TYPE_HASH = -1722952069;

        private int hash;

        private readonly EVCaret evCaret;

        private readonly EVLinkState linkState;

        private EVImportState(EVCaret evCaret, EVLinkState linkState) {
            this.hash = 0;
            this.evCaret = evCaret;
            this.linkState = linkState;
        }

        /// <summary>
        /// Rejects a null caret or link state, so every snapshot holds both.
        /// </summary>
        public static EVImportState create(EVCaret evCaret, EVLinkState linkState) {
            SchemaException.ensure(evCaret != null);
            SchemaException.ensure(linkState != null);
            return new EVImportState(evCaret, linkState);
        }

        public virtual EVCaret getEvCaret() {
            return this.evCaret;
        }

        public virtual EVLinkState getLinkState() {
            return this.linkState;
        }

        /// <summary>
        /// Typical step: move the caret while keeping the same link state object; the receiver
        /// stays valid as an earlier snapshot.
        /// </summary>
        public virtual EVImportState setEvCaret(EVCaret evCaret) {
            SchemaException.ensure(evCaret != null);
            return new EVImportState(evCaret, this.linkState);
        }

        public virtual EVImportState setLinkState(EVLinkState linkState) {
            SchemaException.ensure(linkState != null);
            return new EVImportState(this.evCaret, linkState);
        }

        public override bool Equals(object obj) {
            return (obj is EVImportState) && this.eq((EVImportState)obj);
        }

        /// <summary>
        /// Two snapshots are equal when their carets match through EVCaret.eq and their link states
        /// match through EVLinkState.eq, which in turn compares content links and current link.
        /// </summary>
        public virtual bool eq(EVImportState obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            return
              eqEvCaret(this, obj)
              && eqLinkState(this, obj);
        }

        private static bool eqEvCaret(EVImportState o1, EVImportState o2) {
            EVCaret v1 = o1.getEvCaret();
            EVCaret v2 = o2.getEvCaret();
            if (v1 == null) {
                return v2 == null;
            }
            return v2 != null ? v1.eq(v2) : false;
        }

        private static bool eqLinkState(EVImportState o1, EVImportState o2) {
            EVLinkState v1 = o1.getLinkState();
            EVLinkState v2 = o2.getLinkState();
            if (v1 == null) {
                return v2 == null;
            }
            return v2 != null ? v1.eq(v2) : false;
        }

        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("evCaret=");
            sb.append((object)getEvCaret());
            sb.append(", ");
            sb.append("linkState=");
            sb.append((object)getLinkState());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Hashing a snapshot also hashes the nested EVLinkState, whose own cached hash covers its
        /// content links and current link.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= this.evCaret.GetHashCode() + 483004930;
                h ^= this.linkState.GetHashCode() + -871660185;
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Wraps a single link destination, which is either an anchor or an address variant.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVLink : ImmObject {
        private const int TYPE_HASH = 2057202763;

        private int hash;

        private readonly EVLinkDest dest;

        private EVLink(EVLinkDest dest) {
            this.hash = 0;
            this.dest = dest;
        }

        public static EVLink create(EVLinkDest dest) {
            SchemaException.ensure(dest != null);
            return new EVLink(dest);
        }

        public virtual EVLinkDest getDest() {
            return this.dest;
        }

        /// <summary>
        /// With only one field, the returned link shares nothing with the receiver except its type.
        /// </summary>
        public virtual EVLink setDest(EVLinkDest dest) {
            SchemaException.ensure(dest != null);
            return new EVLink(dest);
        }

        public override bool Equals(object obj) {
            return (obj is EVLink) && this.eq((EVLink)obj);
        }

        public virtual bool eq(EVLink obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            return eqDest(this, obj);
        }

        /// <summary>
        /// Delegates to EVLinkDest.eq, so two links are equal exactly when their destinations have
        /// the same variant and equal value.
        /// </summary>
        private static bool eqDest(EVLink o1, EVLink o2) {
            EVLinkDest v1 = o1.getDest();
            EVLinkDest v2 = o2.getDest();
            if (v1 == null) {
                return v2 == null;
            }
            return v2 != null ? v1.eq(v2) : false;
        }

        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("dest=");
            sb.append((object)getDest());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= this.dest.GetHashCode() + -606118926;
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Tagged union: variant 0 is an anchor name and variant 1 is an address; both hold a string in
    /// the untyped value field.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVLinkDest : ImmObject {
        private const int TYPE_HASH = -238435955;

        private int hash;

        /// <summary>
        /// Tag read by isAnchor and isAddress; only the two factories set it, so it is 0 or 1.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload stored as object; the as methods cast it back to string with
        /// CCast.genCastToString.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// The null check sits here instead of in the factories, so createAnchor(null) and
        /// createAddress(null) both fail in this constructor.
        /// </summary>
        private EVLinkDest(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static EVLinkDest createAnchor(string value) {
            return new EVLinkDest(0, value);
        }

        public static EVLinkDest createAddress(string value) {
            return new EVLinkDest(1, value);
        }

        public virtual bool isAnchor() {
            return variant == 0;
        }

        /// <summary>
        /// Throws through SchemaException.ensure when called on an address; callers test isAnchor
        /// first or use matchUnpack.
        /// </summary>
        public virtual string asAnchor() {
            SchemaException.ensure(this.isAnchor());
            return CCast.genCastToString(this.value);
        }

        public virtual bool isAddress() {
            return variant == 1;
        }

        public virtual string asAddress() {
            SchemaException.ensure(this.isAddress());
            return CCast.genCastToString(this.value);
        }

        /// <summary>
        /// Checks that the tag is one of the two known variants and throws Err.errM otherwise; it
        /// extracts nothing.
        /// </summary>
        public virtual void match() {
            if (this.isAnchor()) {
            } else if (this.isAddress()) {
            } else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Like match, but also runs the matching as method, so the variant check and the string
        /// cast are both exercised.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isAnchor()) {
                this.asAnchor();
            } else if (this.isAddress()) {
                this.asAddress();
            } else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Renders the tag with its payload; for example, an anchor holding "x" prints as anchor(x)
        /// and an address holding "x" prints as address(x).
        /// </summary>
        public override string ToString() {
            if (this.isAnchor()) {
                return new StringBuffer().append("anchor(").append(this.asAnchor()).append(")").ToString();
            } else if (this.isAddress()) {
                return new StringBuffer().append("address(").append(this.asAddress()).append(")").ToString();
            } else {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Equal only when the tags match and the payloads are Equals; an anchor and an address
        /// with the same text differ because the variant test fails first.
        /// </summary>
        public virtual bool eq(EVLinkDest obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            if (this.variant == obj.variant
                && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value))) {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj) {
            return (obj is EVLinkDest) && this.eq((EVLinkDest)obj);
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // Tag-dependent seed: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
                // 1*(1-79)+1601 = 1523, so the two variants start from different values before the
                // payload hash is XORed in.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    // Strings hash through StringImpl.hashCode to stay consistent with the string
                    // comparison in eq; other payloads fall back to ObjectImpl.hashCode.
                    h ^= (this.value is string ? StringImpl.hashCode((string)this.value) : ObjectImpl.hashCode(this.value));
                } else {
                    h ^= TYPE_HASH;
                }
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable holder of a bare address string; it has the same address field as EVFullLink but
    /// no caret.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVLinkStart : ImmObject {
        private const int TYPE_HASH = 1212702423;

        private int hash;

        private readonly string address;

        private EVLinkStart(string address) {
            this.hash = 0;
            this.address = address;
        }

        public static EVLinkStart create(string address) {
            SchemaException.ensure(address != null);
            return new EVLinkStart(address);
        }

        public virtual string getAddress() {
            return this.address;
        }

        /// <summary>
        /// Returns a new start with the given address; the old one is unchanged.
        /// </summary>
        public virtual EVLinkStart setAddress(string address) {
            SchemaException.ensure(address != null);
            return new EVLinkStart(address);
        }

        public override bool Equals(object obj) {
            return (obj is EVLinkStart) && this.eq((EVLinkStart)obj);
        }

        public virtual bool eq(EVLinkStart obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            return eqAddress(this, obj);
        }

        private static bool eqAddress(EVLinkStart o1, EVLinkStart o2) {
            string v1 = o1.getAddress();
            string v2 = o2.getAddress();
            if (v1 == null) {
                return v2 == null;
            }
            return v2 != null ? StringImpl.equals(v1, (object)v2) : false;
        }

        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("address=");
            sb.append(getAddress());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // Uses the same address offset as EVFullLink, but TYPE_HASH differs, so a start
                // and a full link with the same address still mix to different values.
                h ^= StringImpl.hashCode(this.address) + 743603364;
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Immutable pair of the collected content links and the link currently in progress; both are
    /// required.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVLinkState : ImmObject {
        private const int TYPE_HASH = 1212702470;

        private int hash;

        private readonly RSContentLinks contentLinks;

        private readonly EVCurrentLink curLink;

        private EVLinkState(RSContentLinks contentLinks, EVCurrentLink curLink) {
            this.hash = 0;
            this.contentLinks = contentLinks;
            this.curLink = curLink;
        }

        public static EVLinkState create(RSContentLinks contentLinks, EVCurrentLink curLink) {
            SchemaException.ensure(contentLinks != null);
            SchemaException.ensure(curLink != null);
            return new EVLinkState(contentLinks, curLink);
        }

        public virtual RSContentLinks getContentLinks() {
            return this.contentLinks;
        }

        public virtual EVCurrentLink getCurLink() {
            return this.curLink;
        }

        public virtual EVLinkState setContentLinks(RSContentLinks contentLinks) {
            SchemaException.ensure(contentLinks != null);
            return new EVLinkState(contentLinks, this.curLink);
        }

        /// <summary>
        /// Replaces only the current link and keeps the same content links object in the copy.
        /// </summary>
        public virtual EVLinkState setCurLink(EVCurrentLink curLink) {
            SchemaException.ensure(curLink != null);
            return new EVLinkState(this.contentLinks, curLink);
        }

        public override bool Equals(object obj) {
            return (obj is EVLinkState) && this.eq((EVLinkState)obj);
        }

        public virtual bool eq(EVLinkState obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            return
              eqContentLinks(this, obj)
              && eqCurLink(this, obj);
        }

        /// <summary>
        /// Content links are compared with RSContentLinks.eq, so equality depends on that type's
        /// own definition.
        /// </summary>
        private static bool eqContentLinks(EVLinkState o1, EVLinkState o2) {
            RSContentLinks v1 = o1.getContentLinks();
            RSContentLinks v2 = o2.getContentLinks();
            if (v1 == null) {
                return v2 == null;
            }
            return v2 != null ? v1.eq(v2) : false;
        }

        private static bool eqCurLink(EVLinkState o1, EVLinkState o2) {
            EVCurrentLink v1 = o1.getCurLink();
            EVCurrentLink v2 = o2.getCurLink();
            if (v1 == null) {
                return v2 == null;
            }
            return v2 != null ? v1.eq(v2) : false;
        }

        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("contentLinks=");
            sb.append((object)getContentLinks());
            sb.append(", ");
            sb.append("curLink=");
            sb.append((object)getCurLink());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // Both nested hashes are offset by different constants before XOR, as in the other
                // records.
                h ^= this.contentLinks.GetHashCode() + -1914037232;
                h ^= this.curLink.GetHashCode() + -1277860086;
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    
    /// <summary>
    /// Two-case enumeration of page expressions, the page number and the page count, each backed by
    /// one shared instance.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVLocalExpr : ImmObject {
        private const int TYPE_HASH = 1642442319;

        /// <summary>
        /// Shared instance for variant 0, returned by every createPageNr call.
        /// </summary>
        private static readonly EVLocalExpr CONST_PAGENR = new EVLocalExpr(0);

        private static readonly EVLocalExpr CONST_PAGESCOUNT = new EVLocalExpr(1);

        private readonly int variant;

        private EVLocalExpr(int variant) {
            this.variant = variant;
        }

        /// <summary>
        /// No allocation: all callers get the same object, so reference comparison happens to work,
        /// although eq compares only the tag.
        /// </summary>
        public static EVLocalExpr createPageNr() {
            return CONST_PAGENR;
        }

        public static EVLocalExpr createPagesCount() {
            return CONST_PAGESCOUNT;
        }

        /// <summary>
        /// Throws Err.errM for any tag other than 0 or 1; the two known cases do nothing.
        /// </summary>
        public virtual void match() {
            if (this.isPageNr()) {
            } else if (this.isPagesCount()) {
            } else {
                throw Err.errM(this);
            }
        }

        public virtual bool isPageNr() {
            return variant == 0;
        }

        public virtual bool isPagesCount() {
            return variant == 1;
        }

        /// <summary>
        /// Returns the fixed names pageNr or pagesCount, and throws SchemaException.err for any
        /// other tag.
        /// </summary>
        public override string ToString() {
            if (this.isPageNr()) {
                return "pageNr";
            } else if (this.isPagesCount()) {
                return "pagesCount";
            } else {
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Compares tags only, with no identity shortcut; a copy made by MemberwiseClone still
        /// equals its singleton because the tag is copied.
        /// </summary>
        public virtual bool eq(EVLocalExpr obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return (obj is EVLocalExpr) && this.eq((EVLocalExpr)obj);
        }

        /// <summary>
        /// Not cached because it is cheap: variant 0 gives 1601 ^ TYPE_HASH and variant 1 gives
        /// 1523 ^ TYPE_HASH, the same seeds as EVLinkDest but mixed with this type's constant.
        /// </summary>
        public override int GetHashCode() {
            return (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // A clone is a second object with the same tag; eq, Equals and GetHashCode treat it
            // like the shared instance because they read only the tag.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
