/*
 * Defines an immutable pair of rich-content parts, a header and a footer, neither of which may be
 * null. It supports value equality, a cached hash, and copy-on-write setters that return new
 * instances. Constr builds an instance field by field in the fixed order header then footer: each
 * field is either given a nested RSContent constructor or skipped to take a default. Every field's
 * nested constructor is finalized before the next field starts or at done(). HeaderFooterTraverser
 * reads the fields back by index and reports whether each one equals its default.
 */
using System.Text;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document {
    public class HeaderFooter : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(HeaderFooter));
        public const string TYPE_NAME = "HeaderFooter";
        private const int TYPE_HASH = 1793129128;
        /// <summary>
        /// Cached hash code; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly RSContent header;
        private readonly RSContent footer;
        /// <summary>
        /// Header and footer defaults are separate objects, each built from the three empty parts;
        /// isDefault compares against them with eq, not by reference.
        /// </summary>
        private static readonly RSContent DEFAULT_HEADER_VALUE = RSContent.create(genrap.fileformatold.types.document.RSContentModifierArray.EMPTY, genrap.fileformatold.types.document.RSContentLinks.EMPTY, genrap.fileformatold.types.document.RSContentElems.EMPTY);
        private static readonly RSContent DEFAULT_FOOTER_VALUE = RSContent.create(genrap.fileformatold.types.document.RSContentModifierArray.EMPTY, genrap.fileformatold.types.document.RSContentLinks.EMPTY, genrap.fileformatold.types.document.RSContentElems.EMPTY);
        
        private HeaderFooter(RSContent header, RSContent footer) {
            hash = 0;
            this.header = header;
            this.footer = footer;
        }
        
        /// <summary>
        /// The only public way to get an instance; the private constructor skips these null checks,
        /// and setters repeat them for the field they replace.
        /// </summary>
        public static HeaderFooter create(RSContent header, RSContent footer) {
            SchemaException.ensure(header != null);
            SchemaException.ensure(footer != null);
            return new HeaderFooter(header, footer);
        }
        
        public virtual RSContent getHeader() {
            return header;
        }
        
        public virtual RSContent getFooter() {
            return footer;
        }
        
        /// <summary>
        /// The original instance is left unchanged; the copy keeps the current footer and gets a
        /// fresh, uncached hash.
        /// </summary>
        public virtual HeaderFooter setHeader(RSContent header) {
            SchemaException.ensure(header != null);
            return new HeaderFooter(header, footer);
        }
        
        public virtual HeaderFooter setFooter(RSContent footer) {
            SchemaException.ensure(footer != null);
            return new HeaderFooter(header, footer);
        }
        
        public override bool Equals(object obj) {
            return obj is HeaderFooter && this.eq((HeaderFooter)obj);
        }
        
        public virtual bool eq(HeaderFooter obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Compares the header first, then the footer, each with RSContent.eq.
            return eqHeader(this, obj) && eqFooter(this, obj);
        }
        
        private static bool eqHeader(HeaderFooter o1, HeaderFooter o2) {
            RSContent header = o1.getHeader();
            RSContent header2 = o2.getHeader();
            return header == null ? header2 == null : (header2 != null && header.eq(header2));
        }
        
        private static bool eqFooter(HeaderFooter o1, HeaderFooter o2) {
            RSContent footer = o1.getFooter();
            RSContent footer2 = o2.getFooter();
            return footer == null ? footer2 == null : (footer2 != null && footer.eq(footer2));
        }
        
        public override string ToString() {
            StringBuilder stringBuffer = new StringBuilder();
            stringBuffer.Append("{");
            stringBuffer.Append("header=");
            stringBuffer.Append(getHeader());
            stringBuffer.Append(", ");
            stringBuffer.Append("footer=");
            stringBuffer.Append(getFooter());
            stringBuffer.Append("}");
            return stringBuffer.ToString();
        }
        
        public override int GetHashCode() {
            if (hash == 0) {
                int num = TYPE_HASH;
                // Each field's hash is shifted by its own constant before the XOR, so swapping
                // header and footer contents gives a different result.
                num = num ^ (header.GetHashCode() + 1749232605);
                num = num ^ (footer.GetHashCode() + 1701641963);
                // A result of 0 would look uncomputed, so it is replaced by TYPE_HASH.
                if (num == 0) {
                    num = TYPE_HASH;
                }
                hash = num;
            }
            return hash;
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new HeaderFooterTraverser(this));
        }
        
        public static HeaderFooter.Constr constructor() {
            return new HeaderFooter.Constr();
        }
        
        /// <summary>
        /// Holds field-by-field build state for the struct adapter; fields must be visited in
        /// order, and done() must run before dispose().
        /// </summary>
        public class Constr {
            /// <summary>
            /// Index of the next field to visit: 0 for header, 1 for footer, and 2 once both have
            /// been handled.
            /// </summary>
            private int next;
            private bool isDone;
            private RSContent.Constr headerConstrOrNull;
            private RSContent.Constr footerConstrOrNull;
            private RSContent headerVal;
            private RSContent footerVal;
            
            public Constr() {
                next = 0;
                isDone = false;
                headerConstrOrNull = null;
                footerConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new HeaderFooterStructConstr(this));
            }
            
            public virtual HeaderFooter dispose() {
                SchemaException.ensure(isDone);
                // create repeats the null checks, so a field that was never filled in still fails
                // here.
                return HeaderFooter.create(headerVal, footerVal);
            }
            
            private class HeaderFooterStructConstr : StructConstr {
                private readonly HeaderFooter.Constr owner;
                
                public HeaderFooterStructConstr(HeaderFooter.Constr owner) {
                    this.owner = owner;
                }
                
                /// <summary>
                /// Finalizes the nested constructor of the field visited just before this one,
                /// using next-1; for example, when next is 1, the header constructor is disposed
                /// into headerVal. A field skipped to its default has no constructor, so nothing is
                /// disposed for it.
                /// </summary>
                private void disposePrevious() {
                    switch (owner.next - 1) {
                    case -1:
                        return;
                    case 0:
                        if (owner.headerConstrOrNull != null) {
                            owner.headerVal = owner.headerConstrOrNull.dispose();
                            owner.headerConstrOrNull = null;
                        }
                        return;
                    case 1:
                        if (owner.footerConstrOrNull != null) {
                            owner.footerVal = owner.footerConstrOrNull.dispose();
                            owner.footerConstrOrNull = null;
                        }
                        return;
                    default:
                        throw SchemaException.err();
                    }
                }
                
                public UntypedConstr nextFieldConstr() {
                    disposePrevious();
                    // The post-increment returns the current field index and advances it; for
                    // example, the first call returns the header constructor and leaves next at 1.
                    switch (owner.next++) {
                    case 0:
                        owner.headerConstrOrNull = RSContent.constructor();
                        return owner.headerConstrOrNull.asUntyped();
                    case 1:
                        owner.footerConstrOrNull = RSContent.constructor();
                        return owner.footerConstrOrNull.asUntyped();
                    default:
                        throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// The index is advanced before the error is raised.
                /// </summary>
                public void skipNextOptField() {
                    disposePrevious();
                    owner.next++;
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// The skipped field takes its shared default instance instead of getting a nested
                /// constructor.
                /// </summary>
                public void skipNextDefField() {
                    disposePrevious();
                    switch (owner.next++) {
                    case 0:
                        owner.headerVal = HeaderFooter.DEFAULT_HEADER_VALUE;
                        break;
                    case 1:
                        owner.footerVal = HeaderFooter.DEFAULT_FOOTER_VALUE;
                        break;
                    default:
                        throw SchemaException.err();
                    }
                }
                
                public void done() {
                    SchemaException.ensure(!owner.isDone);
                    // Both fields must have been visited or skipped; disposePrevious then
                    // finalizes the footer's constructor if it was given one.
                    SchemaException.ensure(owner.next == 2);
                    disposePrevious();
                    owner.isDone = true;
                }
            }
        }
        
        private class HeaderFooterTraverser : StructTraverser {
            private readonly HeaderFooter owner;
            
            public HeaderFooterTraverser(HeaderFooter owner) {
                this.owner = owner;
            }
            
            /// <summary>
            /// Field 0 is the header and field 1 is the footer, matching the build order used by
            /// Constr.
            /// </summary>
            public SchemaTraverser tryGetField(int fieldIndex) {
                int num = fieldIndex;
                switch (num) {
                case 0:
                    return owner.getHeader().traverser();
                case 1:
                    return owner.getFooter().traverser();
                default:
                    throw SchemaException.err();
                }
            }
            
            public bool isDefault(int fieldIndex) {
                int num = fieldIndex;
                switch (num) {
                case 0:
                    // The field counts as default only when it is equal, by eq, to the default
                    // built from the three empty parts.
                    return HeaderFooter.DEFAULT_HEADER_VALUE == null ? owner.getHeader() == null : (owner.getHeader() != null && HeaderFooter.DEFAULT_HEADER_VALUE.eq(owner.getHeader()));
                case 1:
                    return HeaderFooter.DEFAULT_FOOTER_VALUE == null ? owner.getFooter() == null : (owner.getFooter() != null && HeaderFooter.DEFAULT_FOOTER_VALUE.eq(owner.getFooter()));
                default:
                    // Unlike tryGetField, an out-of-range index returns false here instead of
                    // throwing.
                    return false;
                }
            }
        }
    }
}
