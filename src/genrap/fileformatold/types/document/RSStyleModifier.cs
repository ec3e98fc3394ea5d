/*
 * Holds an immutable style value made of a required font modifier and an optional horizontal
 * alignment, margin and hidden flag. The value has field-by-field equality, a lazily cached hash
 * and a readable text form. Each setter returns a new instance and leaves the current one
 * unchanged. The nested Constr builder fills the four fields in a fixed order through FieldConstr,
 * which keeps a position counter on the builder; done must follow all four positions before
 * dispose calls create. FieldTraverser reads the fields by index and returns null for an absent
 * optional field.
 */
using System;
using System.ComponentModel;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformatold.types.document
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public  class RSStyleModifier : ImmObject
{
    public static readonly Schema SCHEMA = new Schema(typeof(RSStyleModifier));

    public const  string TYPE_NAME = "RSStyleModifier";
    /// <summary>
    /// Seed for GetHashCode, and also the value stored in place of a computed hash of zero.
    /// </summary>
    private const  int TYPE_HASH = -1586963737;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; it is left writable so GetHashCode can fill it
    /// on first use.
    /// </summary>
    private  int hash;
    private readonly RSFontModifier fontStyle;
    private readonly RSHAlign align;
    private readonly RSMargin margin;
    /// <summary>
    /// A boxed Boolean rather than bool, so that null can stand for an absent flag, separate from
    /// true or false.
    /// </summary>
    private readonly java.lang.Boolean isHidden;

    /// <summary>
    /// Performs no checks, so outside callers go through create, the setters or Constr.dispose,
    /// which call SchemaException.ensure on fontStyle.
    /// </summary>
    private  RSStyleModifier(RSFontModifier fontStyle, RSHAlign align, RSMargin margin, java.lang.Boolean isHidden)
    {
        hash = 0;
        this.fontStyle = fontStyle;
        this.align = align;
        this.margin = margin;
        this.isHidden = isHidden;
    }

    /// <summary>
    /// Only fontStyle goes through SchemaException.ensure; a null align, margin or hidden flag is
    /// kept and means that field is absent.
    /// </summary>
    public static RSStyleModifier create(RSFontModifier fontStyle, RSHAlign alignOrNull, RSMargin marginOrNull, java.lang.Boolean isHiddenOrNull)
    {
        SchemaException.ensure(fontStyle != null);
        return new RSStyleModifier(fontStyle, alignOrNull, marginOrNull, isHiddenOrNull);
    }

    public virtual RSFontModifier getFontStyle()
    {
        return fontStyle;
    }

    public virtual RSHAlign tryGetAlign()
    {
        return align;
    }

    public virtual RSMargin tryGetMargin()
    {
        return margin;
    }

    public virtual java.lang.Boolean tryGetIsHidden()
    {
        return isHidden;
    }

    /// <summary>
    /// Keeps the same check as create and copies the other three fields unchanged into the new
    /// instance.
    /// </summary>
    public virtual RSStyleModifier setFontStyle(RSFontModifier fontStyle)
    {
        SchemaException.ensure(fontStyle != null);
        return new RSStyleModifier(fontStyle, align, margin, isHidden);
    }

    /// <summary>
    /// Passing null builds a copy with no alignment.
    /// </summary>
    public virtual RSStyleModifier setAlign(RSHAlign alignOrNull)
    {
        return new RSStyleModifier(fontStyle, alignOrNull, margin, isHidden);
    }

    public virtual RSStyleModifier setMargin(RSMargin marginOrNull)
    {
        return new RSStyleModifier(fontStyle, align, marginOrNull, isHidden);
    }

    public virtual RSStyleModifier setIsHidden(java.lang.Boolean isHiddenOrNull)
    {
        return new RSStyleModifier(fontStyle, align, margin, isHiddenOrNull);
    }

    /// <summary>
    /// A null or an object of another type fails the is test, so the result is false without
    /// calling eq.
    /// </summary>
    public override bool Equals(object obj)
    {
        return ((obj is RSStyleModifier) && this.eq((RSStyleModifier)obj));
    }

    /// <summary>
    /// Compares the four fields in order and stops at the first mismatch; the same reference
    /// returns true at once.
    /// </summary>
    public virtual bool eq(RSStyleModifier obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        return (eqFontStyle(this, obj) && eqAlign(this, obj) && eqMargin(this, obj) && eqIsHidden(this, obj));
    }

    /// <summary>
    /// Uses a null-tolerant comparison: two nulls are equal, one null is unequal, and otherwise the
    /// field type's own eq decides.
    /// </summary>
    private static bool eqFontStyle(RSStyleModifier o1, RSStyleModifier o2)
    {
        RSFontModifier v1 = o1.getFontStyle();
        RSFontModifier v2 = o2.getFontStyle();
        return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
    }

    private static bool eqAlign(RSStyleModifier o1, RSStyleModifier o2)
    {
        RSHAlign v1 = o1.tryGetAlign();
        RSHAlign v2 = o2.tryGetAlign();
        return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
    }

    private static bool eqMargin(RSStyleModifier o1, RSStyleModifier o2)
    {
        RSMargin v1 = o1.tryGetMargin();
        RSMargin v2 = o2.tryGetMargin();
        return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
    }

    private static bool eqIsHidden(RSStyleModifier o1, RSStyleModifier o2)
    {
        java.lang.Boolean v1 = o1.tryGetIsHidden();
        java.lang.Boolean v2 = o2.tryGetIsHidden();
        // A Boolean has no eq method, so the value comparison uses Equals.
        return (v1 == null ? v2 == null : (v2 != null && v1.Equals(v2)));
    }

    /// <summary>
    /// Builds text such as {fontStyle=..., align=null, margin=null, isHidden=true}, where an absent
    /// field prints as null.
    /// </summary>
    public override string ToString()
    {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("fontStyle=");
        sb.append((object)getFontStyle());
        sb.append(", ");
        sb.append("align=");
        sb.append((object)tryGetAlign());
        sb.append(", ");
        sb.append("margin=");
        sb.append((object)tryGetMargin());
        sb.append(", ");
        sb.append("isHidden=");
        sb.append((object)tryGetIsHidden());
        sb.append("}");
        return sb.ToString();
    }

    /// <summary>
    /// The hash is computed once and then reused. Each field's hash plus a field-specific constant
    /// is XORed into the seed. An absent field adds only its constant, so null and present values
    /// mix in differently. A result of exactly 0 is replaced by TYPE_HASH, which keeps 0 free as
    /// the "not computed" marker.
    /// </summary>
    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int h = TYPE_HASH;
            // fontStyle is used here without a null test, because every public path into the
            // private constructor checks it with SchemaException.ensure.
            h ^= (fontStyle.GetHashCode() + -787222702);
            h ^= (align != null ? (align.GetHashCode() + -1612389451) : -1612389451);
            h ^= (margin != null ? (margin.GetHashCode() + 1889193726) : 1889193726);
            h ^= (isHidden != null ? (isHidden.GetHashCode() + -2042837820) : -2042837820);
            hash = (h != 0 ? h : TYPE_HASH);
        }
        return hash;
    }

    public virtual SchemaTraverser traverser()
    {
        // Exposes the fields for generic traversal through FieldTraverser.
        return new SchemaTraverser((StructTraverser)new RSStyleModifier.FieldTraverser(this));
    }

    [JavaFlags(25)]
    public static Constr constructor()
    {
        // Returns a new empty builder whose position starts at 0.
        return new Constr();
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
    [JavaFlags(41)]
    public class Constr
    {
        /// <summary>
        /// Sub-builder for the field now being built, or null when no build is in progress for it
        /// or it has been finished.
        /// </summary>
        private RSFontModifier.Constr fontStyleConstrOrNull;
        private RSHAlign.Constr alignConstrOrNull;
        private RSMargin.Constr marginConstrOrNull;
        private SimpleConstr isHiddenConstrOrNull;

        /// <summary>
        /// Finished field values, collected as each sub-builder is finished by disposePrevious.
        /// </summary>
        private RSFontModifier fontStyleVal;
        private RSHAlign alignVal;
        private RSMargin marginVal;
        private java.lang.Boolean isHiddenVal;

        /// <summary>
        /// next is the position of the next field to start, from 0 to 4; isDone becomes true only
        /// after done succeeds.
        /// </summary>
        private int next;
        private bool isDone;

        [JavaFlags(2)]
        public Constr()
        {
            this.next = 0;
            this.isDone = false;
            this.fontStyleConstrOrNull = null;
            this.alignConstrOrNull = null;
            this.marginConstrOrNull = null;
            this.isHiddenConstrOrNull = null;
        }

        /// <summary>
        /// Each call wraps this builder in a new FieldConstr. All such wrappers share this
        /// builder's position and values.
        /// </summary>
        public virtual UntypedConstr asUntyped()
        {
            return new UntypedConstr((StructConstr)new RSStyleModifier.Constr.FieldConstr(this));
        }

        /// <summary>
        /// Works only after done. Each call builds a new instance from the same collected values
        /// through create, so fontStyle must have been built.
        /// </summary>
        public virtual RSStyleModifier dispose()
        {
            SchemaException.ensure(this.isDone);
            return RSStyleModifier.create(this.fontStyleVal, this.alignVal, this.marginVal, this.isHiddenVal);
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
        
        [JavaFlags(32)]
        [InnerAttribute]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        public class FieldConstr : StructConstr
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private RSStyleModifier.Constr owner;

            /// <summary>
            /// Finishes the field at position next - 1. For position 0, the fontStyle sub-builder
            /// must exist because that field cannot be skipped. For positions 1 to 3, a null
            /// sub-builder means the field was skipped and its value was already set to null. A
            /// position outside -1 to 3 throws.
            /// </summary>
            private void disposePrevious()
            {
                switch (owner.next - 1)
                {
                    // No field has been started yet.
                    case -1:
                    break;

                    case 0:
                    SchemaException.ensure(owner.fontStyleConstrOrNull != null);
                    owner.fontStyleVal = owner.fontStyleConstrOrNull.dispose();
                    owner.fontStyleConstrOrNull = null;
                    break;
                    
                    case 1:
                    if (owner.alignConstrOrNull != null)
                    {
                        owner.alignVal = owner.alignConstrOrNull.dispose();
                        owner.alignConstrOrNull = null;
                    }
                    break;
                    
                    case 2:
                    if (owner.marginConstrOrNull != null)
                    {
                        owner.marginVal = owner.marginConstrOrNull.dispose();
                        owner.marginConstrOrNull = null;
                    }
                    break;
                    
                    case 3:
                    if (owner.isHiddenConstrOrNull != null)
                    {
                        // Turns the finished simple value into a boxed Boolean.
                        owner.isHiddenVal = new java.lang.Boolean(owner.isHiddenConstrOrNull.dispose().asBool());
                        owner.isHiddenConstrOrNull = null;
                    }
                    break;
                    
                    default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Finishes the previous field, then starts the next one. For example, on a fresh
            /// builder the first call finds nothing to finish, moves next from 0 to 1 and returns
            /// the fontStyle sub-builder. The second call stores fontStyleVal and returns the align
            /// sub-builder. Because of the post-increment, next also advances on the throwing
            /// default path.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr()
            {
                this.disposePrevious();
                switch (owner.next++)
                {
                    case 0:
                    owner.fontStyleConstrOrNull = RSFontModifier.constructor();
                    return owner.fontStyleConstrOrNull.asUntyped();
                    
                    case 1:
                    owner.alignConstrOrNull = RSHAlign.constructor();
                    return owner.alignConstrOrNull.asUntyped();
                    
                    case 2:
                    owner.marginConstrOrNull = RSMargin.constructor();
                    return owner.marginConstrOrNull.asUntyped();
                    
                    case 3:
                    owner.isHiddenConstrOrNull = SimpleConstr.create();
                    return new UntypedConstr(owner.isHiddenConstrOrNull);
                    
                    default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Advances past an optional field and records it as absent. Position 0 goes to the
            /// default branch and throws, so fontStyle cannot be skipped.
            /// </summary>
            public virtual void skipNextOptField()
            {
                this.disposePrevious();
                switch (owner.next++)
                {
                    case 1:
                    owner.alignVal = null;
                    break;
                    
                    case 2:
                    owner.marginVal = null;
                    break;
                    
                    case 3:
                    owner.isHiddenVal = null;
                    break;
                    
                    default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// No field has a default, so any request to skip a defaulted field throws.
            /// </summary>
            public virtual void skipNextDefField()
            {
                throw SchemaException.err();
            }

            /// <summary>
            /// The checks come first: a second call fails on isDone, and next must be 4, so every
            /// field was started or skipped. disposePrevious then finishes the last field before
            /// the builder is marked done.
            /// </summary>
            public virtual void done()
            {
                SchemaException.ensure(!owner.isDone);
                SchemaException.ensure(owner.next == 4);
                this.disposePrevious();
                owner.isDone = true;
            }

            /// <summary>
            /// Stores the builder whose state this wrapper changes.
            /// </summary>
            public FieldConstr(RSStyleModifier.Constr a)
            {
                this.owner = a;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
    
    [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    [JavaFlags(32)]
    [InnerAttribute]
    public class FieldTraverser : StructTraverser
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JavaFlags(32770)]
        private RSStyleModifier owner;

        /// <summary>
        /// Index 0 always yields a traverser. Indexes 1 to 3 return null when the field is absent.
        /// The hidden flag is wrapped as a simple bool value. Any other index throws.
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex)
        {
            switch (fieldIndex)
            {
                case 0:
                return owner.getFontStyle().traverser();

                case 1:
                if (owner.tryGetAlign() == null)
                {
                    return null;
                }
                else
                {
                    return owner.tryGetAlign().traverser();
                }

                case 2:
                if (owner.tryGetMargin() == null)
                {
                    return null;
                }
                else
                {
                    return owner.tryGetMargin().traverser();
                }

                case 3:
                if (owner.tryGetIsHidden() == null)
                {
                    return null;
                }
                else
                {
                    return new SchemaTraverser(SimpleVal.createBool(owner.tryGetIsHidden().booleanValue()));
                }

                default:
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Returns false for every index, which matches the builder accepting no defaulted fields.
        /// </summary>
        public virtual bool isDefault(int fieldIndex)
        {
            return false;
        }

        /// <summary>
        /// Keeps the instance whose fields tryGetField reads.
        /// </summary>
        public FieldTraverser(RSStyleModifier a)
        {
            this.owner = a;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
}
