/*
 * Stores four integers (width, height, vsplit, hsplit) as readonly fields. Create and the setters
 * enforce no range, so negative or zero values are stored as given. Each setter returns a fresh
 * instance with one value changed. Equality compares the four ints directly. The hash mixes them
 * with fixed per-field offsets on first use and caches the result.
 */
using System;

namespace genrap.config
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.err;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExpressionWizardConfig : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 674834277;

        /// <summary>
        /// Cached hash code, where zero means not yet computed.
        /// </summary>
        private int hash;
        private readonly int width;
        private readonly int height;
        private readonly int vsplit;
        private readonly int hsplit;
        
        /// <summary>
        /// Stores the values exactly as passed, with no clamping or validation.
        /// </summary>
        private ExpressionWizardConfig(int width, int height, int vsplit, int hsplit)
        {
            this.hash = 0;
            this.width = width;
            this.height = height;
            this.vsplit = vsplit;
            this.hsplit = hsplit;
        }

        /// <summary>
        /// The ensure calls test only the constant true, so every int combination produces an
        /// instance.
        /// </summary>
        public static ExpressionWizardConfig create(int width, int height, int vsplit, int hsplit)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new ExpressionWizardConfig(width, height, vsplit, hsplit);
        }

        public virtual int getWidth()
        {
            return width;
        }

        public virtual int getHeight()
        {
            return height;
        }

        public virtual int getVsplit()
        {
            return vsplit;
        }

        public virtual int getHsplit()
        {
            return hsplit;
        }

        /// <summary>
        /// Copies height, vsplit and hsplit unchanged into the new instance, and the receiver keeps
        /// its old width; the other three setters work the same way for their field.
        /// </summary>
        public virtual ExpressionWizardConfig setWidth(int width)
        {
            SchemaException.ensure(true);
            return new ExpressionWizardConfig(width, height, vsplit, hsplit);
        }
        
        public virtual ExpressionWizardConfig setHeight(int height)
        {
            SchemaException.ensure(true);
            return new ExpressionWizardConfig(width, height, vsplit, hsplit);
        }
        
        public virtual ExpressionWizardConfig setVsplit(int vsplit)
        {
            SchemaException.ensure(true);
            return new ExpressionWizardConfig(width, height, vsplit, hsplit);
        }
        
        public virtual ExpressionWizardConfig setHsplit(int hsplit)
        {
            SchemaException.ensure(true);
            return new ExpressionWizardConfig(width, height, vsplit, hsplit);
        }

        public override bool Equals(object obj)
        {
            return obj is ExpressionWizardConfig && eq((ExpressionWizardConfig) obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true; otherwise all four ints must be
        /// equal, compared in declaration order and stopping at the first difference.
        /// </summary>
        public virtual bool eq(ExpressionWizardConfig obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return (eqWidth(this, obj)) && (eqHeight(this, obj)) && (eqVsplit(this, obj)) && (eqHsplit(this, obj));
        }

        private static bool eqWidth(ExpressionWizardConfig o1, ExpressionWizardConfig o2)
        {
            int a = o1.getWidth();
            int b = o2.getWidth();
            return (a == b);
        }

        private static bool eqHeight(ExpressionWizardConfig o1, ExpressionWizardConfig o2)
        {
            int a = o1.getHeight();
            int b = o2.getHeight();
            return (a == b);
        }

        private static bool eqVsplit(ExpressionWizardConfig o1, ExpressionWizardConfig o2)
        {
            int a = o1.getVsplit();
            int b = o2.getVsplit();
            return (a == b);
        }

        private static bool eqHsplit(ExpressionWizardConfig o1, ExpressionWizardConfig o2)
        {
            int a = o1.getHsplit();
            int b = o2.getHsplit();
            return (a == b);
        }

        /// <summary>
        /// Produces text such as {width=800, height=600, vsplit=200, hsplit=300}, with each int
        /// appended through its getter.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("width=");
            sb.append(getWidth());
            sb.append(", ");
            sb.append("height=");
            sb.append(getHeight());
            sb.append(", ");
            sb.append("vsplit=");
            sb.append(getVsplit());
            sb.append(", ");
            sb.append("hsplit=");
            sb.append(getHsplit());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// For each field, adds its fixed offset in C#'s default unchecked arithmetic, so sums that
        /// overflow wrap around, and XORs the sum into the running value. Example: with width 0 the
        /// first step is TYPE_HASH XOR -1592165770, because the offset is added to nothing.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h = h ^ ((this.width) + -1592165770);
                h = h ^ ((this.height) + 1749473911);
                h = h ^ ((this.vsplit) + -2131542604);
                h = h ^ ((this.hsplit) + 1762616578);
                // Zero is the uncomputed mark, so a zero result is replaced by TYPE_HASH.
                hash = h != 0?h:TYPE_HASH;
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual new Object MemberwiseClone()
        {
            // The shallow copy duplicates the four ints and the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
