/*
 * Immutable value types for a report schema: a directory record holding an id, a label, its
 * reports and its subdirectories, and a set of tagged-variant pointer types that locate headers,
 * footers, content expressions and chart expressions. Each type is built only through static
 * factories, which check their inputs with SchemaException.ensure before calling a private
 * constructor; setters return a new instance and leave the receiver as it was. Variant types store
 * an int tag plus an optional payload, hand out shared singletons for cases without a payload, and
 * offer is/as pairs and match methods that throw on an unknown tag. GeneralExprPtr and LinkPtr
 * pair an int index with a nested pointer, and ContentExprPtr and ChartExprPtr wrap them through
 * mk helpers. Every type defines eq, Equals, ToString and GetHashCode by value, and most cache the
 * hash in a field where 0 means not yet computed.
 */
namespace genrap.reportschema.repository {
    using System;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    
    //----------------------------------------------------------------------
    // RRepDirectory
    //----------------------------------------------------------------------
    
    public class RRepDirectory : ImmObject {
        
        //======================================================================
        // Constructor method
        //======================================================================
        
        private RRepDirectory(String id, RRepDataNodes reports, RRepDirectories subDirs, String label) {
            // The private constructor stores its arguments without checking them; create and the
            // four setters are its only callers, and each checks the value or values it supplies
            // before calling it.
            this.id = id;
            this.reports = reports;
            this.subDirs = subDirs;
            this.label = label;
        }

        /// <summary>
        /// All four values must be non-null. Because every directory comes from here or from a
        /// setter, GetHashCode can call reports.GetHashCode and subDirs.GetHashCode and hash id and
        /// label without null tests.
        /// </summary>
        public static RRepDirectory create(String id, RRepDataNodes reports, RRepDirectories subDirs, String label) {
            // checking constraints
            SchemaException.ensure(id != null);
            SchemaException.ensure(reports != null);
            SchemaException.ensure(subDirs != null);
            SchemaException.ensure(label != null);
            // doing operation
            return new RRepDirectory(id, reports, subDirs, label);
        }
        
        //======================================================================
        // 'Element access' methods
        //======================================================================
        
        public virtual String getId() {
            return id;
        }

        /// <summary>
        /// Returns the same reference held since construction; a different reports value needs
        /// setReports, which builds a new directory.
        /// </summary>
        public virtual RRepDataNodes getReports() {
            return reports;
        }

        public virtual RRepDirectories getSubDirs() {
            return subDirs;
        }

        public virtual String getLabel() {
            return label;
        }
        
        //======================================================================
        // 'Setter' methods
        //======================================================================
        
        public virtual RRepDirectory setId(String id) {
            // checking constraints
            SchemaException.ensure(id != null);
            // doing operation
            return new RRepDirectory(id, this.reports, this.subDirs, this.label);
        }

        /// <summary>
        /// Like each setter here, this builds a new directory that shares the other three field
        /// references with this one. The new instance starts with hash 0, so its hash is computed
        /// afresh on first use rather than copied.
        /// </summary>
        public virtual RRepDirectory setReports(RRepDataNodes reports) {
            // checking constraints
            SchemaException.ensure(reports != null);
            // doing operation
            return new RRepDirectory(this.id, reports, this.subDirs, this.label);
        }

        /// <summary>
        /// Only subDirs changes; id, reports and label are carried over by reference.
        /// </summary>
        public virtual RRepDirectory setSubDirs(RRepDirectories subDirs) {
            // checking constraints
            SchemaException.ensure(subDirs != null);
            // doing operation
            return new RRepDirectory(this.id, this.reports, subDirs, this.label);
        }

        /// <summary>
        /// Only label is replaced; an empty string passes the non-null check.
        /// </summary>
        public virtual RRepDirectory setLabel(String label) {
            // checking constraints
            SchemaException.ensure(label != null);
            // doing operation
            return new RRepDirectory(this.id, this.reports, this.subDirs, label);
        }
        
        //======================================================================
        // Object related methods
        //======================================================================
        
        public override Boolean Equals(System.Object obj) {
            // A null or non-directory argument fails the type test and gives false; otherwise the
            // field-by-field comparison in eq decides.
            return obj is RRepDirectory && this.eq((RRepDirectory) obj);
        }
        
        /// <summary>
        /// Returns true at once for the same reference, then compares id, reports, subDirs and
        /// label in that order and stops at the first mismatch.
        /// </summary>
        public virtual Boolean eq(RRepDirectory obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (!RRepDirectory.eqId(this, obj)) {
                return false;
            }
            if (!RRepDirectory.eqReports(this, obj)) {
                return false;
            }
            if (!RRepDirectory.eqSubDirs(this, obj)) {
                return false;
            }
            if (!RRepDirectory.eqLabel(this, obj)) {
                return false;
            }
            return true;
        }

        // Helper functions to check equality for each element.
        
        private static Boolean eqId(RRepDirectory o1, RRepDirectory o2) {
            // Strings compare with String.Equals, which is ordinal and case-sensitive, so "Sales"
            // and "sales" differ. Null on both sides counts as equal, null on one side as
            // different.
            String r1 = o1.getId();
            String r2 = o2.getId();
            if (r1 == null) {
                if (r2 != null)
                    return false;
            } else if (r2 == null || !r1.Equals((Object) r2))
                return false;
            return true;
        }

        private static Boolean eqReports(RRepDirectory o1, RRepDirectory o2) {
            // Reports compare through RRepDataNodes.eq, not Equals, with the same null pairing
            // rule as eqId.
            RRepDataNodes r1 = o1.getReports();
            RRepDataNodes r2 = o2.getReports();
            if (r1 == null) {
                if (r2 != null)
                    return false;
            } else if (r2 == null || !r1.eq(r2))
                return false;
            return true;
        }

        private static Boolean eqSubDirs(RRepDirectory o1, RRepDirectory o2) {
            // Subdirectories compare through RRepDirectories.eq with the same null pairing rule,
            // so equality follows however that type defines eq.
            RRepDirectories r1 = o1.getSubDirs();
            RRepDirectories r2 = o2.getSubDirs();
            if (r1 == null) {
                if (r2 != null)
                    return false;
            } else if (r2 == null || !r1.eq(r2))
                return false;
            return true;
        }

        private static Boolean eqLabel(RRepDirectory o1, RRepDirectory o2) {
            // Label uses the same ordinal, case-sensitive string rule as id.
            String r1 = o1.getLabel();
            String r2 = o2.getLabel();
            if (r1 == null) {
                if (r2 != null)
                    return false;
            } else if (r2 == null || !r1.Equals((Object) r2))
                return false;
            return true;
        }

        public override String ToString() {
            // Produces {id=..., reports=..., subDirs=..., label=...}. The casts to object make
            // append use each collection's own ToString; for example id r1 and label Sales give
            // {id=r1, reports=..., subDirs=..., label=Sales}.
            java.lang.StringBuffer r = new java.lang.StringBuffer();
            r.append("{");
            r.append("id=");
            r.append(this.getId());
            r.append(", ");
            r.append("reports=");
            r.append((System.Object) this.getReports());
            r.append(", ");
            r.append("subDirs=");
            r.append((System.Object) this.getSubDirs());
            r.append(", ");
            r.append("label=");
            r.append(this.getLabel());
            r.append("}");
            return r.ToString();
        }

        public override int GetHashCode() {
            // hash == 0 marks the cache as empty. Each field's hash is shifted by its own constant
            // before the XOR, so an id and label with the same string do not cancel, because h + a
            // and h + b always differ when a and b differ.
            if (hash == 0) {
                int res = TYPE_HASH;
                // StringImpl.hashCode gives the string's hash; adding the offset wraps in C#'s
                // default unchecked int arithmetic rather than throwing.
                res ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.id) + -1345880469);
                res ^= (this.reports.GetHashCode() + -1309068689);
                res ^= (this.subDirs.GetHashCode() + 22282390);
                res ^= (com.ms.vjsharp.lang.StringImpl.hashCode(this.label) + -1602565212);
                // A combined result of 0 is stored as TYPE_HASH so that the cache is filled and
                // the next call returns without recomputing.
                hash = (res != 0) ? res : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// A public virtual MemberwiseClone that hides object's; the copy returned is
        /// base.MemberwiseClone's shallow copy, which shares every field reference and also carries
        /// over the cached hash value.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)] public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }

        // Precomputed term used in 'hashCode' computations.
        private const int TYPE_HASH = -1186115646;

        // Fields:
        private int hash;
        /// <summary>
        /// hash above is the only field that changes: it starts at 0 and GetHashCode writes a
        /// nonzero value into it. These four readonly fields are set only by the private
        /// constructor and are non-null for every directory built by create or a setter.
        /// </summary>
        private readonly String id;
        private readonly RRepDataNodes reports;
        private readonly RRepDirectories subDirs;
        private readonly String label;
    }
}


namespace genrap.reportschema.selAndPtrs {
    using System;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using ocean.common;
    
    
    
    //----------------------------------------------------------------------
    // HeadersPtr
    //----------------------------------------------------------------------
    
    public class HeadersPtr : ImmObject {
        
        //======================================================================
        // Constructor method
        //======================================================================
        
        // Planned variants:
        //   normal of int
        //   firstPage
        //   lastPage

        private HeadersPtr(int variant) {
            // Constructor without a payload, used only for the firstPage (tag 1) and lastPage (tag
            // 2) singletons; value stays null, which eq and GetHashCode use to tell these apart
            // from normal pointers.
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Constructor with a payload; only createNormal calls it, with tag 0 and a boxed int, so
        /// value is non-null for every normal pointer.
        /// </summary>
        private HeadersPtr(int variant, System.Object value) {
            // checking constraints
            SchemaException.ensure(value != null);
            // doing operation
            this.variant = variant;
            this.value = value;
        }

        public static HeadersPtr createNormal(int value) {
            // The int is boxed in java.lang.Integer because value is typed object; asNormal
            // unboxes it. Each call allocates a new object, so two normal(3) pointers are equal by
            // eq but are distinct references.
            return new HeadersPtr(0, new java.lang.Integer(value));
        }

        public static HeadersPtr createFirstPage() {
            // Returns a shared singleton instead of a new object, so firstPage pointers from this
            // factory are one reference and eq returns at its reference check.
            return CONST_FIRSTPAGE;
        }

        public static HeadersPtr createLastPage() {
            // Same singleton rule as createFirstPage, for the lastPage tag 2.
            return CONST_LASTPAGE;
        }
        
        //======================================================================
        // 'Variant type' methods
        //======================================================================
        
        public virtual Boolean isNormal() {
            // Tags: 0 normal, 1 firstPage, 2 lastPage; the is methods compare only the tag, never
            // the payload.
            return variant == 0;
        }

        public virtual int asNormal() {
            // The ensure stops firstPage and lastPage pointers, whose value is null, before the
            // cast and unboxing, so callers test isNormal first.
            SchemaException.ensure(this.isNormal());
            return ((java.lang.Integer) value).intValue();
        }

        public virtual Boolean isFirstPage() {
            return variant == 1;
        }

        public virtual Boolean isLastPage() {
            return variant == 2;
        }
        
        /// <summary>
        /// Only checks that the tag is one of the three known values; the branches do nothing, and
        /// any other tag makes it throw the exception Err.errM returns.
        /// </summary>
        public virtual void match() {
            if (isNormal()) {
            } else if (isFirstPage()) {
            } else if (isLastPage()) {
            } else {
                throw Err.errM((Object) this);
            }
        }
        
        /// <summary>
        /// Same check as match, but for a normal pointer it also runs asNormal, so the cast of
        /// value to Integer is exercised; the int itself is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (isNormal()) {
                this.asNormal();
            } else if (isFirstPage()) {
            } else if (isLastPage()) {
            } else {
                throw Err.errM((Object) this);
            }
        }
        
        //======================================================================
        // 'Object' related methods
        //======================================================================
        
        public override String ToString() {
            // Example: createNormal(7) prints as normal(7); the singletons print as firstPage and
            // lastPage, and an unknown tag throws SchemaException.err().
            if (isNormal()) {
                return "normal(" + this.asNormal() + ")";
            } else if (isFirstPage()) {
                return "firstPage";
            } else if (isLastPage()) {
                return "lastPage";
            } else {  
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Equal when the tags match and either both payloads are null or the first payload's
        /// Equals accepts the second. For normal this is Integer equality, so two separately built
        /// normal(3) pointers are equal.
        /// </summary>
        public virtual Boolean eq(HeadersPtr obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (!(variant == obj.variant &&
                  (value == null ? obj.value == null : obj.value != null &&
                                   value.Equals((Object) obj.value)))) {
                return false;
            }
            return true;
        }
        
        public override Boolean Equals(System.Object obj) {
            return obj is HeadersPtr && this.eq((HeadersPtr) obj);
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // The seed comes from the tag: tag 0 gives 0*(0-79)+1601 = 1601, tag 1 gives
                // 1*(1-79)+1601 = 1523, tag 2 gives 2*(2-79)+1601 = 1447. A string payload is
                // hashed with StringImpl.hashCode and any other with ObjectImpl.hashCode; with no
                // payload TYPE_HASH is XORed in instead.
                int res = variant * (variant - 79) + 1601;
                if (value != null) {
                    System.Object r = this.value;
                    res ^= ((r is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String) r) : com.ms.vjsharp.lang.ObjectImpl.hashCode(r));
                } else {
                    res ^= TYPE_HASH;
                }
                // 0 is kept as the not-yet-computed marker, so a zero result is stored as
                // TYPE_HASH.
                hash = (res != 0) ? res : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Same shallow-copy pattern as RRepDirectory; a clone of a singleton is a different
        /// reference but still eq to it, since eq compares tag and payload.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)] public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }

        // Precomputed term used in 'hashCode' computations.
        private const int TYPE_HASH = -323079768;

        // Constant values:
        private static readonly HeadersPtr CONST_FIRSTPAGE = new HeadersPtr(1);
        /// <summary>
        /// CONST_FIRSTPAGE above and this lastPage singleton are created once during static
        /// initialisation and returned by their factories.
        /// </summary>
        private static readonly HeadersPtr CONST_LASTPAGE = new HeadersPtr(2);

        // Fields:
        private int hash;
        /// <summary>
        /// variant holds tag 0, 1 or 2; value holds an Integer for tag 0 and null otherwise; hash
        /// above caches GetHashCode, with 0 meaning empty.
        /// </summary>
        private readonly int variant;
        private readonly System.Object value;
    }
    

    
    //----------------------------------------------------------------------
    // HeaderOrFooter
    //----------------------------------------------------------------------
    
    public class HeaderOrFooter : ImmObject {
        
        //======================================================================
        // Constructor method
        //======================================================================
        
        private HeaderOrFooter(int variant) {
            // Only the two static singletons are constructed, tag 0 for header and tag 1 for
            // footer; there is no payload field.
            this.variant = variant;
        }

        public static HeaderOrFooter createHeader() {
            // Returns the shared header instance, so header pointers from this factory are one
            // reference.
            return CONST_HEADER;
        }

        public static HeaderOrFooter createFooter() {
            // Returns the shared footer instance, tag 1.
            return CONST_FOOTER;
        }
        
        //======================================================================
        // 'Variant type' methods
        //======================================================================
        
        public virtual void match() {
            // Confirms the tag is header or footer and does nothing else; any other tag throws
            // what Err.errM returns.
            if (isHeader()) {
            } else if (isFooter()) {
            } else {
                throw Err.errM((Object) this);
            }
        }
        
        public virtual Boolean isHeader() {
            return variant == 0;
        }

        public virtual Boolean isFooter() {
            return variant == 1;
        }
        
        //======================================================================
        // 'Object' related methods
        //======================================================================
        
        public override String ToString() {
            // Prints header or footer; an unknown tag throws SchemaException.err().
            if (isHeader()) {
                return "header";
            } else if (isFooter()) {
                return "footer";
            } else {  
                throw SchemaException.err();
            }
        }

        public virtual Boolean eq(HeaderOrFooter obj) {
            if (obj == null) {
                return false;
            }
            // With no payload, equality is just a tag comparison; a null argument is unequal.
            return variant == obj.variant;
        }
        
        public override Boolean Equals(System.Object obj) {
            return obj is HeaderOrFooter && this.eq((HeaderOrFooter) obj);
        }

        public override int GetHashCode() {
            // Not cached, recomputed from the tag on each call: header gives 1601 ^ TYPE_HASH and
            // footer gives 1523 ^ TYPE_HASH, which differ because XOR with the same constant keeps
            // distinct seeds distinct.
            int res = variant * (variant - 79) + 1601;
            res ^= TYPE_HASH;
            return res;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)] public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }

        // Precomputed term used in 'hashCode' computations.
        private const int TYPE_HASH = 905031467;

        // Constant values:
        private static readonly HeaderOrFooter CONST_HEADER = new HeaderOrFooter(0);
        /// <summary>
        /// CONST_HEADER above and this footer singleton are the only instances ever built.
        /// </summary>
        private static readonly HeaderOrFooter CONST_FOOTER = new HeaderOrFooter(1);

        // Fields:
        private readonly int variant;
    }
    

    
    //----------------------------------------------------------------------
    // ContentExprPtr
    //----------------------------------------------------------------------
    
    public class ContentExprPtr : ImmObject {
        
        //======================================================================
        // Constructor method
        //======================================================================

        // Planned variants:
        //   modifier of GeneralExprPtr
        //   link of LinkPtr
        
        private ContentExprPtr(int variant, System.Object value) {
            // checking constraints
            SchemaException.ensure(value != null);
            // doing operation
            this.variant = variant;
            // Both variants carry a payload, so this is the only constructor and value must be
            // non-null: tag 0 holds a GeneralExprPtr and tag 1 a LinkPtr.
            this.value = value;
        }

        public static ContentExprPtr createModifier(GeneralExprPtr value) {
            // Makes a new wrapper on each call; a null GeneralExprPtr is turned away by the
            // constructor's ensure.
            return new ContentExprPtr(0, (System.Object) value);
        }

        public static ContentExprPtr createLink(LinkPtr value) {
            // Same as createModifier but with tag 1 and a LinkPtr payload.
            return new ContentExprPtr(1, (System.Object) value);
        }

        // Cross-package utility constructors.  Main purpose is to hide details like
        // token indices etc.
        
        public static ContentExprPtr mkModifier(int idx, InnerExprPtr innerExprPtr) {
            // Builds the inner GeneralExprPtr first, so its non-null check on innerExprPtr runs
            // before the wrapper exists. Example: mkModifier(4, InnerExprPtr.createMain()) prints
            // as modifier({idx=4, innerExprPtr=main}).
            return ContentExprPtr.createModifier(GeneralExprPtr.create(idx, innerExprPtr));
        }


        /// <summary>
        /// Same two-step build for links through LinkPtr.create, which requires a non-null body.
        /// Example: mkLink(2, body) prints as link({idx=2, body=...}), with the body shown by its
        /// own ToString.
        /// </summary>
        public static ContentExprPtr mkLink(int idx, LinkPtrBody body) {
            return ContentExprPtr.createLink(LinkPtr.create(idx, body));
        }

        //======================================================================
        // 'Variant type' methods
        //======================================================================
        
        public virtual Boolean isModifier() {
            // Tags: 0 modifier, 1 link.
            return variant == 0;
        }

        public virtual GeneralExprPtr asModifier() {
            SchemaException.ensure(this.isModifier());
            // The ensure turns away a link pointer before its LinkPtr payload could be cast to
            // GeneralExprPtr.
            return (GeneralExprPtr) value;
        }

        public virtual Boolean isLink() {
            return variant == 1;
        }

        public virtual LinkPtr asLink() {
            SchemaException.ensure(this.isLink());
            // The ensure turns away a modifier pointer before the cast to LinkPtr.
            return (LinkPtr) value;
        }
        
        /// <summary>
        /// Only checks that the tag is modifier or link; any other tag throws what Err.errM
        /// returns.
        /// </summary>
        public virtual void match() {
            if (isModifier()) {
            } else if (isLink()) {
            } else {
                throw Err.errM((Object) this);
            }
        }
        
        /// <summary>
        /// Runs the accessor for whichever variant is set, so the ensure and the payload cast are
        /// exercised; the payload returned is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (isModifier()) {
                this.asModifier();
            } else if (isLink()) {
                this.asLink();
            } else {
                throw Err.errM((Object) this);
            }
        }
        
        //======================================================================
        // 'Object' related methods
        //======================================================================
        
        public override String ToString() {
            if (isModifier()) {
                // The payload's own ToString fills the parentheses, as in the mk examples above;
                // an unknown tag throws SchemaException.err().
                return "modifier(" + this.asModifier() + ")";
            } else if (isLink()) {
                return "link(" + this.asLink() + ")";
            } else {  
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Payloads compare through their Equals, which for GeneralExprPtr and LinkPtr goes to
        /// their field-by-field eq, so two separately built wrappers with the same tag, idx and
        /// inner parts are equal.
        /// </summary>
        public virtual Boolean eq(ContentExprPtr obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (!(variant == obj.variant &&
                  (value == null ? obj.value == null : obj.value != null &&
                                   value.Equals((Object) obj.value)))) {
                return false;
            }
            return true;
        }
        
        public override Boolean Equals(System.Object obj) {
            return obj is ContentExprPtr && this.eq((ContentExprPtr) obj);
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // Seeds are 0*(0-79)+1601 = 1601 for modifier and 1*(1-79)+1601 = 1523 for link;
                // the payload hash from ObjectImpl.hashCode is XORed in, and a zero result is
                // stored as TYPE_HASH so 0 stays the empty marker.
                int res = variant * (variant - 79) + 1601;
                if (value != null) {
                    System.Object r = this.value;
                    res ^= ((r is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String) r) : com.ms.vjsharp.lang.ObjectImpl.hashCode(r));
                } else {
                    res ^= TYPE_HASH;
                }
                hash = (res != 0) ? res : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy sharing the same payload reference, as in the other types.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)] public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }

        // Precomputed term used in 'hashCode' computations.
        private const int TYPE_HASH = -1955715552;

        // Fields:
        private int hash;
        /// <summary>
        /// variant holds tag 0 or 1; value holds the non-null GeneralExprPtr or LinkPtr payload;
        /// hash above caches GetHashCode, with 0 meaning empty.
        /// </summary>
        private readonly int variant;
        private readonly System.Object value;
    }
    

    
    //----------------------------------------------------------------------
    // ChartExprPtr
    //----------------------------------------------------------------------
    
    public class ChartExprPtr : ImmObject {
        
        //======================================================================
        // Constructor method
        //======================================================================
        
        // Planned variants:
        //   main
        //   modifier of GeneralExprPtr
        //   series of GeneralExprPtr
        //   labels of InnerExprPtr

        private ChartExprPtr(int variant) {
            // Constructor without a payload, used only for the main singleton, tag 0.
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Constructor with a payload for tag 1 modifier and tag 2 series, which carry a
        /// GeneralExprPtr, and tag 3 labels, which carries an InnerExprPtr; value must be non-null.
        /// </summary>
        private ChartExprPtr(int variant, System.Object value) {
            // checking constraints
            SchemaException.ensure(value != null);
            // doing operation
            this.variant = variant;
            this.value = value;
        }

        public static ChartExprPtr createMain() {
            // main has no payload, so one shared instance is returned for every call.
            return CONST_MAIN;
        }

        public static ChartExprPtr createModifier(GeneralExprPtr value) {
            return new ChartExprPtr(1, (System.Object) value);
        }

        public static ChartExprPtr createSeries(GeneralExprPtr value) {
            // series carries the same payload type as modifier, and only the tag separates them,
            // so the same GeneralExprPtr wrapped as series is not eq to it wrapped as modifier.
            return new ChartExprPtr(2, (System.Object) value);
        }

        public static ChartExprPtr createLabels(InnerExprPtr value) {
            // labels takes a bare InnerExprPtr with no index, unlike modifier and series, and has
            // no mk helper.
            return new ChartExprPtr(3, (System.Object) value);
        }

        // Cross-package utility constructors.  Main purpose is to hide details like
        // token indices etc.
        
        public static ChartExprPtr mkModifier(int idx, InnerExprPtr innerExprPtr) {
            // Example: mkModifier(1, InnerExprPtr.createWordyValue()) prints as modifier({idx=1,
            // innerExprPtr=wordyValue}).
            return ChartExprPtr.createModifier(GeneralExprPtr.create(idx, innerExprPtr));
        }


        public static ChartExprPtr mkSeries(int idx, InnerExprPtr innerExprPtr) {
            // Example: mkSeries(0, InnerExprPtr.createMain()) prints as series({idx=0,
            // innerExprPtr=main}).
            return ChartExprPtr.createSeries(GeneralExprPtr.create(idx, innerExprPtr));
        }
        
        //======================================================================
        // 'Variant type' methods
        //======================================================================
        
        public virtual Boolean isMain() {
            // Tags: 0 main, 1 modifier, 2 series, 3 labels.
            return variant == 0;
        }

        public virtual Boolean isModifier() {
            return variant == 1;
        }

        public virtual GeneralExprPtr asModifier() {
            SchemaException.ensure(this.isModifier());
            // The ensure turns away series and labels pointers; a series pointer needs asSeries
            // even though its payload type is the same.
            return (GeneralExprPtr) value;
        }

        public virtual Boolean isSeries() {
            return variant == 2;
        }

        public virtual GeneralExprPtr asSeries() {
            SchemaException.ensure(this.isSeries());
            // Refuses any tag but 2 before casting the payload.
            return (GeneralExprPtr) value;
        }

        public virtual Boolean isLabels() {
            return variant == 3;
        }

        public virtual InnerExprPtr asLabels() {
            SchemaException.ensure(this.isLabels());
            // Returns the InnerExprPtr itself; on any other variant the ensure fails first.
            return (InnerExprPtr) value;
        }
        
        /// <summary>
        /// Only checks that the tag is one of the four known values; any other tag throws what
        /// Err.errM returns.
        /// </summary>
        public virtual void match() {
            if (isMain()) {
            } else if (isModifier()) {
            } else if (isSeries()) {
            } else if (isLabels()) {
            } else {
                throw Err.errM((Object) this);
            }
        }
        
        /// <summary>
        /// main has nothing to unpack; the other three run their accessor so the payload cast is
        /// exercised, and the result is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (isMain()) {
            } else if (isModifier()) {
                this.asModifier();
            } else if (isSeries()) {
                this.asSeries();
            } else if (isLabels()) {
                this.asLabels();
            } else {
                throw Err.errM((Object) this);
            }
        }
        
        //======================================================================
        // 'Object' related methods
        //======================================================================
        
        public override String ToString() {
            // Example: createLabels(InnerExprPtr.createWordyMinor()) prints as labels(wordyMinor),
            // and main prints as main.
            if (isMain()) {
                return "main";
            } else if (isModifier()) {
                return "modifier(" + this.asModifier() + ")";
            } else if (isSeries()) {
                return "series(" + this.asSeries() + ")";
            } else if (isLabels()) {
                return "labels(" + this.asLabels() + ")";
            } else {  
                throw SchemaException.err();
            }
        }

        public virtual Boolean eq(ChartExprPtr obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Equal when the tags match and either both payloads are null, which holds only for
            // main, or the payloads are Equal.
            if (!(variant == obj.variant &&
                  (value == null ? obj.value == null : obj.value != null &&
                                   value.Equals((Object) obj.value)))) {
                return false;
            }
            return true;
        }
        
        public override Boolean Equals(System.Object obj) {
            return obj is ChartExprPtr && this.eq((ChartExprPtr) obj);
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // Seeds for tags 0 to 3 are 1601, 1523, 1447 and 1373, from
                // variant*(variant-79)+1601; main has no payload and XORs in TYPE_HASH, the others
                // XOR in their payload's ObjectImpl.hashCode.
                int res = variant * (variant - 79) + 1601;
                if (value != null) {
                    System.Object r = this.value;
                    res ^= ((r is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String) r) : com.ms.vjsharp.lang.ObjectImpl.hashCode(r));
                } else {
                    res ^= TYPE_HASH;
                }
                hash = (res != 0) ? res : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy; a clone of CONST_MAIN is a different reference but still eq to it.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)] public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }

        // Precomputed term used in 'hashCode' computations.
        private const int TYPE_HASH = 1039097627;

        // Constant values:
        private static readonly ChartExprPtr CONST_MAIN = new ChartExprPtr(0);

        // Fields:
        private int hash;
        /// <summary>
        /// variant holds tag 0 to 3; value is null for main and the payload otherwise; hash above
        /// caches GetHashCode, with 0 meaning empty.
        /// </summary>
        private readonly int variant;
        private readonly System.Object value;
    }
    

    
    //----------------------------------------------------------------------
    // InnerExprPtr
    //----------------------------------------------------------------------
    
    public class InnerExprPtr : ImmObject {
        
        //======================================================================
        // Constructor method
        //======================================================================
        
        // Planned variants:
        //   main
        //   wordyValue
        //   wordyMinor
        //   wordyMajor

        private InnerExprPtr(int variant) {
            // Only the four singletons are constructed, with tags 0 to 3; there is no payload, so
            // each value exists once.
            this.variant = variant;
        }

        public static InnerExprPtr createMain() {
            // Returns the shared main instance, tag 0; the three factories below follow the same
            // pattern.
            return CONST_MAIN;
        }

        public static InnerExprPtr createWordyValue() {
            return CONST_WORDYVALUE;
        }

        public static InnerExprPtr createWordyMinor() {
            return CONST_WORDYMINOR;
        }

        public static InnerExprPtr createWordyMajor() {
            return CONST_WORDYMAJOR;
        }
        
        //======================================================================
        // 'Variant type' methods
        //======================================================================
        
        public virtual void match() {
            // Only checks that the tag is one of the four known values; any other tag throws what
            // Err.errM returns.
            if (isMain()) {
            } else if (isWordyValue()) {
            } else if (isWordyMinor()) {
            } else if (isWordyMajor()) {
            } else {
                throw Err.errM((Object) this);
            }
        }
        
        public virtual Boolean isMain() {
            // Tags: 0 main, 1 wordyValue, 2 wordyMinor, 3 wordyMajor.
            return variant == 0;
        }

        public virtual Boolean isWordyValue() {
            return variant == 1;
        }

        public virtual Boolean isWordyMinor() {
            return variant == 2;
        }

        public virtual Boolean isWordyMajor() {
            return variant == 3;
        }
        
        //======================================================================
        // 'Object' related methods
        //======================================================================
        
        public override String ToString() {
            // Prints the variant's name; an unknown tag throws SchemaException.err().
            if (isMain()) {
                return "main";
            } else if (isWordyValue()) {
                return "wordyValue";
            } else if (isWordyMinor()) {
                return "wordyMinor";
            } else if (isWordyMajor()) {
                return "wordyMajor";
            } else {  
                throw SchemaException.err();
            }
        }

        public virtual Boolean eq(InnerExprPtr obj) {
            if (obj == null) {
                return false;
            }
            // Tag comparison only, so a clone of a singleton is still eq to the original; a null
            // argument is unequal.
            return variant == obj.variant;
        }
        
        public override Boolean Equals(System.Object obj) {
            return obj is InnerExprPtr && this.eq((InnerExprPtr) obj);
        }

        public override int GetHashCode() {
            // Not cached: seeds 1601, 1523, 1447 and 1373 for tags 0 to 3 are XORed with
            // TYPE_HASH, which keeps the four hashes distinct.
            int res = variant * (variant - 79) + 1601;
            res ^= TYPE_HASH;
            return res;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)] public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }

        // Precomputed term used in 'hashCode' computations.
        private const int TYPE_HASH = -101437021;

        // Constant values:
        private static readonly InnerExprPtr CONST_MAIN = new InnerExprPtr(0);
        private static readonly InnerExprPtr CONST_WORDYVALUE = new InnerExprPtr(1);
        private static readonly InnerExprPtr CONST_WORDYMINOR = new InnerExprPtr(2);
        /// <summary>
        /// These four objects, with CONST_MAIN above, are the only InnerExprPtr instances ever
        /// built.
        /// </summary>
        private static readonly InnerExprPtr CONST_WORDYMAJOR = new InnerExprPtr(3);

        // Fields:
        private readonly int variant;
    }
    

    
    //----------------------------------------------------------------------
    // GeneralExprPtr
    //----------------------------------------------------------------------
    
    public class GeneralExprPtr : ImmObject {
        
        //======================================================================
        // Constructor method
        //======================================================================
        
        private GeneralExprPtr(int idx, InnerExprPtr innerExprPtr) {
            // Stores the pair unchecked; create and the setters check the inputs before calling
            // it.
            this.idx = idx;
            this.innerExprPtr = innerExprPtr;
        }

        /// <summary>
        /// Pairs an int index with an InnerExprPtr. idx takes any int, negatives included, because
        /// its ensure is always true; only innerExprPtr must be non-null.
        /// </summary>
        public static GeneralExprPtr create(int idx, InnerExprPtr innerExprPtr) {
            // checking constraints
            SchemaException.ensure((true));
            SchemaException.ensure(innerExprPtr != null);
            // doing operation
            return new GeneralExprPtr(idx, innerExprPtr);
        }
        
        //======================================================================
        // 'Element access' methods
        //======================================================================
        
        public virtual int getIdx() {
            return idx;
        }

        public virtual InnerExprPtr getInnerExprPtr() {
            return innerExprPtr;
        }
        
        //======================================================================
        // 'Setter' methods
        //======================================================================
        
        public virtual GeneralExprPtr setIdx(int idx) {
            // checking constraints
            SchemaException.ensure((true));
            // doing operation
            return new GeneralExprPtr(idx, this.innerExprPtr);
        }

        /// <summary>
        /// Builds a new pointer that keeps idx and takes the new, non-null inner pointer.
        /// </summary>
        public virtual GeneralExprPtr setInnerExprPtr(InnerExprPtr innerExprPtr) {
            // checking constraints
            SchemaException.ensure(innerExprPtr != null);
            // doing operation
            return new GeneralExprPtr(this.idx, innerExprPtr);
        }
        
        //======================================================================
        // Object related methods
        //======================================================================
        
        public override Boolean Equals(System.Object obj) {
            return obj is GeneralExprPtr && this.eq((GeneralExprPtr) obj);
        }
        
        /// <summary>
        /// Returns true at once for the same reference, then compares idx before innerExprPtr and
        /// stops at the first difference.
        /// </summary>
        public virtual Boolean eq(GeneralExprPtr obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (!GeneralExprPtr.eqIdx(this, obj)) {
                return false;
            }
            if (!GeneralExprPtr.eqInnerExprPtr(this, obj)) {
                return false;
            }
            return true;
        }

        // Helper functions to check equality for each element.
        
        private static Boolean eqIdx(GeneralExprPtr o1, GeneralExprPtr o2) {
            // Plain int comparison of the two indexes.
            int r1 = o1.getIdx();
            int r2 = o2.getIdx();
            return r1 == r2;
        }

        private static Boolean eqInnerExprPtr(GeneralExprPtr o1, GeneralExprPtr o2) {
            // InnerExprPtr.eq compares tags, so any two main pointers match; a null on one side
            // only gives false.
            InnerExprPtr r1 = o1.getInnerExprPtr();
            InnerExprPtr r2 = o2.getInnerExprPtr();
            if (r1 == null) {
                if (r2 != null)
                    return false;
            } else if (r2 == null || !r1.eq(r2))
                return false;
            return true;
        }

        public override String ToString() {
            // Example: idx 4 with the main inner pointer gives {idx=4, innerExprPtr=main}.
            java.lang.StringBuffer r = new java.lang.StringBuffer();
            r.append("{");
            r.append("idx=");
            r.append(this.getIdx());
            r.append(", ");
            r.append("innerExprPtr=");
            r.append((System.Object) this.getInnerExprPtr());
            r.append("}");
            return r.ToString();
        }

        public override int GetHashCode() {
            // Computes TYPE_HASH ^ (idx + 1227378541) ^ (inner hash + 1301211859); the additions
            // wrap in C#'s default unchecked arithmetic, so idx near int.MaxValue hashes without
            // error. A zero result is stored as TYPE_HASH to keep 0 as the empty marker.
            if (hash == 0) {
                int res = TYPE_HASH;
                res ^= (idx + 1227378541);
                res ^= (this.innerExprPtr.GetHashCode() + 1301211859);
                hash = (res != 0) ? res : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy sharing the same InnerExprPtr reference.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)] public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }

        // Precomputed term used in 'hashCode' computations.
        private const int TYPE_HASH = -1449638191;

        // Fields:
        private int hash;
        /// <summary>
        /// Both fields are readonly and set by the constructor; hash above is the only field
        /// written later, by GetHashCode.
        /// </summary>
        private readonly int idx;
        private readonly InnerExprPtr innerExprPtr;
    }
    

    
    //----------------------------------------------------------------------
    // LinkPtr
    //----------------------------------------------------------------------
    
    public class LinkPtr : ImmObject {
        
        //======================================================================
        // Constructor method
        //======================================================================
        
        private LinkPtr(int idx, LinkPtrBody body) {
            // Stores the pair unchecked; create and the setters check body before calling it.
            this.idx = idx;
            this.body = body;
        }

        /// <summary>
        /// idx takes any int because its ensure is always true; body must be non-null.
        /// </summary>
        public static LinkPtr create(int idx, LinkPtrBody body) {
            // checking constraints
            SchemaException.ensure((true));
            SchemaException.ensure(body != null);
            // doing operation
            return new LinkPtr(idx, body);
        }
        
        //======================================================================
        // 'Element access' methods
        //======================================================================
        
        public virtual int getIdx() {
            return idx;
        }

        public virtual LinkPtrBody getBody() {
            return body;
        }
        
        //======================================================================
        // 'Setter' methods
        //======================================================================
        
        public virtual LinkPtr setIdx(int idx) {
            // checking constraints
            SchemaException.ensure((true));
            // doing operation
            return new LinkPtr(idx, this.body);
        }

        /// <summary>
        /// Builds a new pointer that keeps idx and takes the new, non-null body.
        /// </summary>
        public virtual LinkPtr setBody(LinkPtrBody body) {
            // checking constraints
            SchemaException.ensure(body != null);
            // doing operation
            return new LinkPtr(this.idx, body);
        }
        
        //======================================================================
        // Object related methods
        //======================================================================
        
        public override Boolean Equals(System.Object obj) {
            return obj is LinkPtr && this.eq((LinkPtr) obj);
        }
        
        /// <summary>
        /// Returns true at once for the same reference, then compares idx before body and stops at
        /// the first difference.
        /// </summary>
        public virtual Boolean eq(LinkPtr obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (!LinkPtr.eqIdx(this, obj)) {
                return false;
            }
            if (!LinkPtr.eqBody(this, obj)) {
                return false;
            }
            return true;
        }

        // Helper functions to check equality for each element.
        
        private static Boolean eqIdx(LinkPtr o1, LinkPtr o2) {
            // Plain int comparison of the two indexes.
            int r1 = o1.getIdx();
            int r2 = o2.getIdx();
            return r1 == r2;
        }

        private static Boolean eqBody(LinkPtr o1, LinkPtr o2) {
            // Body equality is whatever LinkPtrBody.eq decides; a null on one side only gives
            // false.
            LinkPtrBody r1 = o1.getBody();
            LinkPtrBody r2 = o2.getBody();
            if (r1 == null) {
                if (r2 != null)
                    return false;
            } else if (r2 == null || !r1.eq(r2))
                return false;
            return true;
        }

        public override String ToString() {
            // Example: idx 2 gives {idx=2, body=...}, with the body printed by its own ToString.
            java.lang.StringBuffer r = new java.lang.StringBuffer();
            r.append("{");
            r.append("idx=");
            r.append(this.getIdx());
            r.append(", ");
            r.append("body=");
            r.append((System.Object) this.getBody());
            r.append("}");
            return r.ToString();
        }

        public override int GetHashCode() {
            // Uses the same idx offset, 1227378541, as GeneralExprPtr but a different TYPE_HASH
            // and body offset; a zero result is stored as TYPE_HASH so 0 stays the empty marker.
            if (hash == 0) {
                int res = TYPE_HASH;
                res ^= (idx + 1227378541);
                res ^= (this.body.GetHashCode() + -606169358);
                hash = (res != 0) ? res : TYPE_HASH;
            }
            return hash;
        }

        /// <summary>
        /// Shallow copy sharing the same body reference.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)] public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
            return base.MemberwiseClone();
        }

        // Precomputed term used in 'hashCode' computations.
        private const int TYPE_HASH = 1841719412;

        // Fields:
        private int hash;
        /// <summary>
        /// Both fields are readonly and set by the constructor; hash above is the only field
        /// written later, by GetHashCode.
        /// </summary>
        private readonly int idx;
        private readonly LinkPtrBody body;
    }
}
