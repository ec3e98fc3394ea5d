/*
 * A tagged union holding one of three alternatives in a single untyped value field: a remark
 * string (variant 0), a text string (variant 1) or a Tag (variant 2). Factories choose the
 * variant, the is methods test it, and each as method ensures the variant matches before casting,
 * so a wrong accessor fails through SchemaException. Equality needs both the same variant and
 * equal values, so a remark and a text with identical strings differ. The hash is computed lazily
 * and cached.
 */
namespace genrap.convertschema {
    using System;
    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Node : ImmObject {
        const int /* final field */ TYPE_HASH = 2433570;
        int hash;
        /// <summary>
        /// 0, 1 or 2, set only by the three create methods. It decides how value is read.
        /// </summary>
        readonly int variant;
        /// <summary>
        /// A string for variants 0 and 1, a Tag for variant 2. It is never null once constructed.
        /// </summary>
        readonly object value;
        
        private Node(int variant, object value) {
            this.hash = 0;
            // The null check runs before any field is set, so createRemark(null), createText(null)
            // and createTag(null) all fail here.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static Node createRemark(string value) {
            return new Node(0, value);
        }
        
        public static Node createText(string value) {
            return new Node(1, value);
        }
        
        public static Node createTag(Tag value) {
            return new Node(2, value);
        }
        
        /// <summary>
        /// Builds the Tag through Tag.create and wraps it as variant 2. Any checking of the four
        /// arguments is left to Tag.create.
        /// </summary>
        public static Node mkTag(string name, Attrs attrs, StyleDeclaration style, NodeArray children) {
            return createTag(Tag.create(name, attrs, style, children));
        }
        
        public virtual bool isRemark() {
            return this.variant == 0;
        }
        
        /// <summary>
        /// Fails through ensure unless the variant is 0, so calling it on a text or tag node throws
        /// rather than returning a wrong value.
        /// </summary>
        public virtual string asRemark() {
            SchemaException.ensure(this.isRemark());
            return (string)this.value;
        }
        
        public virtual bool isText() {
            return this.variant == 1;
        }
        
        public virtual string asText() {
            SchemaException.ensure(this.isText());
            return (string)this.value;
        }
        
        public virtual bool isTag() {
            return this.variant == 2;
        }
        
        public virtual Tag asTag() {
            SchemaException.ensure(this.isTag());
            return (Tag)this.value;
        }
        
        public virtual void match() {
            if (this.isRemark() == false) {
                if (this.isText() == false) {
                    if (this.isTag() == false) {
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Calls the accessor that matches the variant and discards the result. The only outcome
        /// visible to the caller is the Err.errM exception for an unrecognised variant.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isRemark()) {
                this.asRemark();
            } else if (this.isText()) {
                this.asText();
            } else if (this.isTag()) {
                this.asTag();
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// Wraps the payload in remark(...), text(...) or tag(...). For a tag, the inner text is
        /// whatever Tag's ToString produces.
        /// </summary>
        public override string ToString() {
            if (this.isRemark()) {
                return new StringBuffer().append("remark(").append(this.asRemark()).append(")").ToString();
            }
            if (this.isText()) {
                return new StringBuffer().append("text(").append(this.asText()).append(")").ToString();
            }
            if (this.isTag()) {
                return new StringBuffer().append("tag(").append((object)this.asTag()).append(")").ToString();
            }
            throw SchemaException.err();
        }
        
        public virtual bool eq(Node obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Differing variants are rejected before the values are compared, which keeps a remark
            // and a text with the same string apart.
            if (this.variant != obj.variant) {
                return false;
            }
            // This branch cannot be taken for nodes from the constructor, which rejects null. The
            // comparison falls through to the value's Equals: content for strings, and Tag's own
            // Equals for tags.
            if (this.value == null) {
                return obj.value == null;
            }
            return obj.value != null && this.value.Equals(obj.value);
        }
        
        public override bool Equals(object obj) {
            return obj is Node && this.eq((Node)obj);
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                // Starts from variant*(variant-79)+1601, which is 1601, 1523 or 1447 for variants
                // 0, 1 and 2. It then XORs in the value's hash, using StringImpl.hashCode for
                // remarks and texts and ObjectImpl.hashCode for tags. A zero result is cached as
                // TYPE_HASH, so the lazy check does not recompute it.
                int res = this.variant * (this.variant - 79) + 1601;
                res ^= this.value != null ? (this.value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)) : TYPE_HASH;
                this.hash = res != 0 ? res : genrap.convertschema.Node.TYPE_HASH;
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
