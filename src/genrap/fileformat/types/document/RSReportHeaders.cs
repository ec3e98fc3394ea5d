/*
 * Immutable report header settings: two spacing lengths plus first-page, last-page and normal
 * header/footer slots, of which first and last may be null. Values come from create, which rejects
 * null required fields. Each setter copies the other four fields into a new instance and leaves
 * the old one unchanged. Equality compares all five fields through their eq methods, and the hash
 * is computed once and cached. Constr assembles an instance one field at a time in the fixed order
 * topSpace, bottomSpace, first, last, normal, and FieldTraverser reads the fields back by that
 * same index.
 */
using genrap.fileformat.types.@base;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.document {
/**
 * Object: schema.runtime.datatypes.ImmObject
 */
public class RSReportHeaders
    : ImmObject
{ 
    // static schema

    public readonly static Schema SCHEMA;

    // internal class state

    public const string TYPE_NAME = "RSReportHeaders";
    /// <summary>
    /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 759613169;

    // object state

    private static readonly Length DEFAULT_TOPSPACE_VALUE = Length.create(0, "pt");
    /// <summary>
    /// Both defaults are zero points; skipNextDefField stores these exact instances for skipped
    /// spacing fields, and FieldTraverser.isDefault compares against them.
    /// </summary>
    private static readonly Length DEFAULT_BOTTOMSPACE_VALUE = Length.create(0, "pt");

    /// <summary>
    /// Not readonly because GetHashCode fills it on first use; zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly Length topSpace;
    private readonly Length bottomSpace;
    /// <summary>
    /// first and last are the only fields that may hold null; the other three are checked non-null
    /// by create and by their setters before this private constructor runs.
    /// </summary>
    private readonly HeaderFooter first;
    private readonly HeaderFooter last;
    private readonly HeaderFooter normal;

    /// <summary>
    /// Performs no checks of its own; create and the setters, its only callers, validate the
    /// arguments before calling it.
    /// </summary>
    private RSReportHeaders(Length topSpace,
                            Length bottomSpace,
                            HeaderFooter first,
                            HeaderFooter last,
                            HeaderFooter normal) {
        this.hash = 0;
        this.topSpace = topSpace;
        this.bottomSpace = bottomSpace;
        this.first = first;
        this.last = last;
        this.normal = normal;
    }

    /// <summary>
    /// The only public factory that takes plain field values.
    /// </summary>
    public static RSReportHeaders create(Length topSpace,
                                         Length bottomSpace,
                                         HeaderFooter firstOrNull,
                                         HeaderFooter lastOrNull,
                                         HeaderFooter normal) {
        // topSpace, bottomSpace and normal are required; first and last may be null and mean no
        // separate first-page or last-page header.
        SchemaException.ensure(topSpace != null);
        SchemaException.ensure(bottomSpace != null);
        SchemaException.ensure(normal != null);

        return new RSReportHeaders(topSpace, bottomSpace, firstOrNull, lastOrNull, normal);
    }

    public virtual Length getTopSpace() {
        return this.topSpace;
    }

    public virtual Length getBottomSpace() {
        return this.bottomSpace;
    }

    /// <summary>
    /// Returns null when no first-page header is set; the two try-prefixed getters are the only
    /// ones here that can return null.
    /// </summary>
    public virtual HeaderFooter tryGetFirst() {
        return this.first;
    }

    public virtual HeaderFooter tryGetLast() {
        return this.last;
    }

    public virtual HeaderFooter getNormal() {
        return this.normal;
    }

    /// <summary>
    /// Each setter builds a new instance with a fresh zero hash cache and passes the other four
    /// field references through unchanged, so the receiver is never modified.
    /// </summary>
    public virtual RSReportHeaders setTopSpace(Length topSpace) {
        SchemaException.ensure(topSpace != null);
        return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
    }

    public virtual RSReportHeaders setBottomSpace(Length bottomSpace) {
        SchemaException.ensure(bottomSpace != null);
        return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
    }

    /// <summary>
    /// first and last may be cleared by passing null, unlike the required fields whose setters
    /// reject null.
    /// </summary>
    public virtual RSReportHeaders setFirst(HeaderFooter firstOrNull) {
        return new RSReportHeaders(topSpace, bottomSpace, firstOrNull, last, normal);
    }

    public virtual RSReportHeaders setLast(HeaderFooter lastOrNull) {
        return new RSReportHeaders(topSpace, bottomSpace, first, lastOrNull, normal);
    }

    public virtual RSReportHeaders setNormal(HeaderFooter normal) {
        SchemaException.ensure(normal != null);
        return new RSReportHeaders(topSpace, bottomSpace, first, last, normal);
    }

    /// <summary>
    /// A null or non-RSReportHeaders argument fails the is test and gives false; otherwise the
    /// result is exactly that of eq.
    /// </summary>
    public override bool Equals(object obj) {
        return ((!(obj is RSReportHeaders)) || !this.eq((RSReportHeaders) obj))
                ? false : true;
    }

    /// <summary>
    /// Checks reference identity first, then compares the five fields in declaration order and
    /// stops at the first mismatch.
    /// </summary>
    public virtual bool eq(RSReportHeaders obj) {
        if (obj == null)
            return false;
        if ((object)this == (object)obj)
            return true;

        return (eqTopSpace(this, obj) &&
                eqBottomSpace(this, obj) &&
                eqFirst(this, obj) &&
                eqLast(this, obj) &&
                eqNormal(this, obj))
                ? true : false;
    }

    private static bool eqTopSpace(RSReportHeaders o1,
                                   RSReportHeaders o2) {
        Length val1 = o1.getTopSpace(),
               val2 = o2.getTopSpace();
        // The null branches only matter for first and last; the required fields are never null
        // once built through create.
        return (((val1 == null)
                 ? (val2 == null)
                 : ((val2 != null) && val1.eq(val2))))
                ? true : false;
    }

    private static bool eqBottomSpace(RSReportHeaders o1,
                                      RSReportHeaders o2) {
        Length val1 = o1.getBottomSpace(),
               val2 = o2.getBottomSpace();
        return (((val1 == null)
                 ? (val2 == null)
                 : ((val2 != null) && val1.eq(val2))))
                ? true : false;
    }

    /// <summary>
    /// Two missing first headers count as equal, a missing one never equals a present one, and two
    /// present ones are compared with HeaderFooter.eq; eqLast applies the same rule to last.
    /// </summary>
    private static bool eqFirst(RSReportHeaders o1,
                                RSReportHeaders o2) {
        HeaderFooter val1 = o1.tryGetFirst(),
                     val2 = o2.tryGetFirst();
        return (((val1 == null)
                 ? (val2 == null)
                 : ((val2 != null) && val1.eq(val2))))
                ? true : false;
    }

    private static bool eqLast(RSReportHeaders o1,
                               RSReportHeaders o2) {
        HeaderFooter val1 = o1.tryGetLast(),
                     val2 = o2.tryGetLast();
        return (((val1 == null)
                 ? (val2 == null)
                 : ((val2 != null) && val1.eq(val2))))
                ? true : false;
    }

    private static bool eqNormal(RSReportHeaders o1,
                                 RSReportHeaders o2) {
        HeaderFooter val1 = o1.getNormal(),
                     val2 = o2.getNormal();
        return (((val1 == null)
                 ? (val2 == null)
                 : ((val2 != null) && val1.eq(val2))))
                ? true : false;
    }

    /// <summary>
    /// Produces text of the form {topSpace=..., bottomSpace=..., first=..., last=..., normal=...},
    /// with each field appended as an object in declaration order.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("topSpace=");
        buf.append((object)this.getTopSpace());
        buf.append(", ");
        buf.append("bottomSpace=");
        buf.append((object)this.getBottomSpace());
        buf.append(", ");
        buf.append("first=");
        buf.append((object)this.tryGetFirst());
        buf.append(", ");
        buf.append("last=");
        buf.append((object)this.tryGetLast());
        buf.append(", ");
        buf.append("normal=");
        buf.append((object)this.getNormal());
        buf.append("}");
        return buf.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash plus a separate constant for that field;
    /// the result is stored in hash, and later calls return it directly.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            int _hash = TYPE_HASH;
            // topSpace, bottomSpace and normal are never null after create or the setters, so they
            // are hashed without a null check.
            _hash ^= this.topSpace.GetHashCode() + 1818362369;
            _hash ^= this.bottomSpace.GetHashCode() + -1123806645;
            // A missing first header hashes as the bare constant, so null and a header whose hash
            // is zero give the same contribution.
            _hash ^= (this.first == null)
                        ? -1607852192
                        : this.first.GetHashCode() + -1607852192;
            // The last header uses the same null handling as first, with its own constant.
            _hash ^= (this.last == null)
                        ? -605884442
                        : this.last.GetHashCode() + -605884442;
            _hash ^= this.normal.GetHashCode() + 1930757687;
            // Zero means not yet computed, so a computed zero is replaced by TYPE_HASH to keep the
            // cache working.
            this.hash = (_hash != 0) ? _hash : TYPE_HASH;
        }
        return this.hash;
    }

    /// <summary>
    /// Each call wraps a new FieldTraverser that holds a reference to this instance rather than a
    /// copy of its fields.
    /// </summary>
    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new FieldTraverser(this));
    }

    /// <summary>
    /// Returns a fresh builder on every call; the expected sequence is asUntyped, then one
    /// nextFieldConstr, skipNextOptField or skipNextDefField per field in order, then done, then
    /// dispose.
    /// </summary>
    public static Constr constructor() {
        return new Constr();
    }

    //
    // Inner Classes
    //

    public class Constr
    {
        /// <summary>
        /// next 0 means no field has been started yet; the sub-builders and collected values all
        /// begin null.
        /// </summary>
        public Constr() {
            this.next = 0;
            this.isDone = false;
            this.topSpaceConstrOrNull = null;
            this.bottomSpaceConstrOrNull = null;
            this.firstConstrOrNull = null;
            this.lastConstrOrNull = null;
            this.normalConstrOrNull = null;
        }

        /// <summary>
        /// Each call makes a new FieldConstr, but all of them work on this builder's shared fields,
        /// so two untyped views advance the same field index.
        /// </summary>
        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new FieldConstr(this));
        }

        /// <summary>
        /// May be called more than once after done; each call builds a new instance from the same
        /// collected values.
        /// </summary>
        public virtual RSReportHeaders dispose() {
            SchemaException.ensure(this.isDone);

            // create checks the required fields again, so a built header still fails if topSpace,
            // bottomSpace or normal ended up null.
            return RSReportHeaders.create(this.topSpaceVal,
                            this.bottomSpaceVal,
                            this.firstVal,
                            this.lastVal,
                            this.normalVal);
        }

        /// <summary>
        /// Holds no state of its own; the field index, the sub-builders and the collected values
        /// all live in the owning Constr.
        /// </summary>
        public class FieldConstr : StructConstr
        {
            private Constr owner;

            public FieldConstr(Constr owner) {
                this.owner = owner;
            }

            private void disposePrevious() {
                // next - 1 is the field whose builder was last handed out; -1 means nothing
                // started yet.
                switch (this.owner.next - 1) {
                    case 0: {
                        // The space and first/last cases tolerate a missing builder because those
                        // fields may have been skipped or defaulted instead of built.
                        if (this.owner.topSpaceConstrOrNull != null) {
                            // Example: after nextFieldConstr has handed out the topSpace builder,
                            // next is 1, so the following call lands here with next - 1 = 0,
                            // stores the built Length and drops the builder.
                            this.owner.topSpaceVal = this.owner.topSpaceConstrOrNull.dispose();
                            this.owner.topSpaceConstrOrNull = null;
                        }
                    }
                    break;

                    case 1: {
                        if (this.owner.bottomSpaceConstrOrNull != null) {
                            this.owner.bottomSpaceVal = this.owner.bottomSpaceConstrOrNull.dispose();
                            this.owner.bottomSpaceConstrOrNull = null;
                        }
                    }
                    break;

                    case 2: {
                        if (this.owner.firstConstrOrNull != null) {
                            this.owner.firstVal = this.owner.firstConstrOrNull.dispose();
                            this.owner.firstConstrOrNull = null;
                        }
                    }
                    break;

                    case 3: {
                        if (this.owner.lastConstrOrNull != null) {
                            this.owner.lastVal = this.owner.lastConstrOrNull.dispose();
                            this.owner.lastConstrOrNull = null;
                        }
                    }
                    break;

                    case 4: {
                        // normal can be neither skipped nor defaulted, so its builder must be
                        // present when it is closed.
                        SchemaException.ensure(this.owner.normalConstrOrNull != null);
                        this.owner.normalVal = this.owner.normalConstrOrNull.dispose();
                        this.owner.normalConstrOrNull = null;
                    }
                    break;

                    // Case -1 is the very first call, when next is 0 and there is no previous
                    // field to close.
                    case -1:
                    break;

                    // Reached once next exceeds 5. A sixth nextFieldConstr first closes normal as
                    // case 4, then throws in its own switch with next already at 6, so every later
                    // call throws here.
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Closes the previous field before it opens the next one, so a returned builder must
            /// be filled before the following call. The switch reads next before the increment, so
            /// the value it tests is the field being opened.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr() {
                this.disposePrevious();
                // Field order is fixed: topSpace, bottomSpace, first, last, normal; any index past
                // 4 throws.
                switch (this.owner.next++) {
                    case 0:
                        return (this.owner.topSpaceConstrOrNull = Length.constructor()).asUntyped();
                    case 1:
                        return (this.owner.bottomSpaceConstrOrNull = Length.constructor()).asUntyped();
                    case 2:
                        return (this.owner.firstConstrOrNull = HeaderFooter.constructor()).asUntyped();
                    case 3:
                        return (this.owner.lastConstrOrNull = HeaderFooter.constructor()).asUntyped();
                    case 4:
                        return (this.owner.normalConstrOrNull = HeaderFooter.constructor()).asUntyped();
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Because next++ runs before the switch, a rejected skip still advances the index,
            /// which leaves the builder past the field it failed on.
            /// </summary>
            public virtual void skipNextOptField() {
                this.disposePrevious();
                switch (this.owner.next++) {
                    // Only first and last are optional; skipping them records null explicitly.
                    case 2: {this.owner.firstVal = null;}
                    break;
                    case 3: {this.owner.lastVal = null;}
                    break;
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Skipping topSpace stores the shared default instance itself, not a copy, and
            /// isDefault later reports that field as default.
            /// </summary>
            public virtual void skipNextDefField() {
                this.disposePrevious();
                switch (this.owner.next++) {
                    // Only the two spacing fields have defaults; skipping any other field throws.
                    case 0: {this.owner.topSpaceVal = RSReportHeaders.DEFAULT_TOPSPACE_VALUE;}
                    break;
                    case 1: {this.owner.bottomSpaceVal = RSReportHeaders.DEFAULT_BOTTOMSPACE_VALUE;}
                    break;
                    default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Example: after only four fields next is 4 and the count check fails. After five
            /// fields, disposePrevious closes normal, which must have been opened by
            /// nextFieldConstr because neither skip method accepts index 4.
            /// </summary>
            public virtual void done() {
                SchemaException.ensure(!this.owner.isDone);
                // All five fields must have been started, built, skipped or defaulted before done;
                // the last one is closed here.
                SchemaException.ensure(this.owner.next == 5);
                this.disposePrevious();
                this.owner.isDone = true;
            }
        }

        //
        // Private interface
        //

        private int next;
        /// <summary>
        /// Set only by done and checked by dispose; it also stops done from running twice.
        /// </summary>
        private bool isDone;
        /// <summary>
        /// Each sub-builder reference is non-null only while its field is open, and disposePrevious
        /// clears it once it has taken the value.
        /// </summary>
        private Length.Constr topSpaceConstrOrNull;
        private Length.Constr bottomSpaceConstrOrNull;
        private HeaderFooter.Constr firstConstrOrNull;
        private HeaderFooter.Constr lastConstrOrNull;
        private HeaderFooter.Constr normalConstrOrNull;
        /// <summary>
        /// Filled by disposePrevious or by the skip methods, then handed to create by dispose;
        /// firstVal and lastVal may stay null.
        /// </summary>
        private Length topSpaceVal;
        private Length bottomSpaceVal;
        private HeaderFooter firstVal;
        private HeaderFooter lastVal;
        private HeaderFooter normalVal;
    }
    
    //
    // Inner Traversers
    //

    public class FieldTraverser : StructTraverser
    {
        /// <summary>
        /// Every call reads the fields through this reference; no field values are cached.
        /// </summary>
        private RSReportHeaders owner;

        public FieldTraverser(RSReportHeaders owner) {
            this.owner = owner;
        }

        /// <summary>
        /// Indexes follow the builder order, from 0 for topSpace through 4 for normal; any other
        /// index throws.
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
                case 0:
                    // topSpace, bottomSpace and normal are non-null by construction, so their
                    // traversers are taken without a null test.
                    return owner.getTopSpace().traverser();

                case 1:
                    return owner.getBottomSpace().traverser();

                case 2:
                    // An absent first or last header yields a null traverser rather than an
                    // exception.
                    return (owner.tryGetFirst() == null)
                               ? null
                               : owner.tryGetFirst().traverser();

                case 3:
                    return (owner.tryGetLast() == null)
                               ? null
                               : owner.tryGetLast().traverser();

                case 4:
                    return owner.getNormal().traverser();

                default:
                    throw SchemaException.err();
            }
        }

        public virtual bool isDefault(int fieldIndex) {
            switch (fieldIndex) {
                case 0:
                    // A spacing field counts as default only when it equals the class default
                    // value, compared with eq.
                    return (((DEFAULT_TOPSPACE_VALUE == null)
                             ? (owner.getTopSpace() == null)
                             : ((owner.getTopSpace() != null) && DEFAULT_TOPSPACE_VALUE.eq(owner.getTopSpace()))))
                           ? true : false;

                // bottomSpace follows the same rule, compared against its own default.
                case 1:
                    return (((DEFAULT_BOTTOMSPACE_VALUE == null)
                             ? (owner.getBottomSpace() == null)
                             : ((owner.getBottomSpace() != null) && DEFAULT_BOTTOMSPACE_VALUE.eq(owner.getBottomSpace()))))
                           ? true : false;

                default:
                    // first, last and normal have no defaults, so they are never reported as
                    // default.
                    return false;
            }
        }
    }
}
}
