/*
 * Holds one cell of a simplified HTML table: an optional cell style, optional content as a
 * SimplifiedHTMLNode, and a boolean covered flag. create and the set methods build new cells
 * without null checks on style or content. Equality compares style, content and flag in that
 * order. Hashing mixes all three and caches the result the same way as the sibling types.
 */
namespace genrap.geom.clipboard.html.importHtml.types
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SimplifiedHTMLTableCell : ImmObject
    {
        /// <summary>
        /// Seeds the hash mix and replaces a zero result.
        /// </summary>
        private const int TYPE_HASH = -1813455251;
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// Style and content may each be null, meaning not given. The covered flag is always
        /// present.
        /// </summary>
        private readonly SimplifiedHTMLTableCellStyle style;
        private readonly SimplifiedHTMLNode content;
        private readonly bool covered;

        private SimplifiedHTMLTableCell(
            SimplifiedHTMLTableCellStyle style, 
            SimplifiedHTMLNode content, 
            bool covered) : base()
        {
            this.hash = 0;
            this.style = style;
            this.content = content;
            this.covered = covered;
        }

        /// <summary>
        /// Accepts null for both style and content, so create(null, null, false) makes a cell with
        /// no style and no content.
        /// </summary>
        public static SimplifiedHTMLTableCell create(
            SimplifiedHTMLTableCellStyle styleOrNull, 
            SimplifiedHTMLNode contentOrNull, 
            bool covered)
        {
            SchemaException.ensure(true);
            return new SimplifiedHTMLTableCell(styleOrNull, contentOrNull, covered);
        }

        public virtual SimplifiedHTMLTableCellStyle tryGetStyle()
        {
            return this.style;
        }

        public virtual SimplifiedHTMLNode tryGetContent()
        {
            return this.content;
        }

        public virtual bool getCovered()
        {
            return this.covered;
        }

        /// <summary>
        /// Returns a new cell with only the style replaced. Null is allowed.
        /// </summary>
        public virtual SimplifiedHTMLTableCell setStyle(SimplifiedHTMLTableCellStyle styleOrNull)
        {
            return new SimplifiedHTMLTableCell(styleOrNull, this.content, this.covered);
        }

        public virtual SimplifiedHTMLTableCell setContent(SimplifiedHTMLNode contentOrNull)
        {
            return new SimplifiedHTMLTableCell(this.style, contentOrNull, this.covered);
        }

        /// <summary>
        /// Returns a new cell with only the flag changed. The style and content references are
        /// reused.
        /// </summary>
        public virtual SimplifiedHTMLTableCell setCovered(bool covered)
        {
            SchemaException.ensure(true);
            return new SimplifiedHTMLTableCell(this.style, this.content, covered);
        }

        public override bool Equals(object obj)
        {
            int num;
            if ((obj is SimplifiedHTMLTableCell) && this.eq((SimplifiedHTMLTableCell)obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return num != 0;
        }

        /// <summary>
        /// A null argument is unequal and the same reference is equal. Otherwise style, content and
        /// covered must all match.
        /// </summary>
        public virtual bool eq(SimplifiedHTMLTableCell obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            int num;
            // Stops at the first mismatch, in the order style, content, covered.
            if ((!SimplifiedHTMLTableCell.eqStyle(this, obj) || !SimplifiedHTMLTableCell.eqContent(this, obj)) || 
                !SimplifiedHTMLTableCell.eqCovered(this, obj))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// Both styles null counts as equal and exactly one null as unequal. Two set styles are
        /// compared with SimplifiedHTMLTableCellStyle.eq.
        /// </summary>
        private static bool eqStyle(SimplifiedHTMLTableCell o1, SimplifiedHTMLTableCell o2)
        {
            SimplifiedHTMLTableCellStyle tryGetStyle = o1.tryGetStyle();
            SimplifiedHTMLTableCellStyle style2 = o2.tryGetStyle();
            int num;
            if (tryGetStyle == null)
            {
                if (style2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((style2 == null) || !tryGetStyle.eq(style2))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// SimplifiedHTMLNode.eq is reached only when both contents are non-null. This matters
        /// because that method reads its argument's array without a null check.
        /// </summary>
        private static bool eqContent(SimplifiedHTMLTableCell o1, SimplifiedHTMLTableCell o2)
        {
            SimplifiedHTMLNode tryGetContent = o1.tryGetContent();
            SimplifiedHTMLNode node2 = o2.tryGetContent();
            int num;
            if (tryGetContent == null)
            {
                if (node2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((node2 == null) || !tryGetContent.eq(node2))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// Plain boolean comparison, since the flag has no null state.
        /// </summary>
        private static bool eqCovered(SimplifiedHTMLTableCell o1, SimplifiedHTMLTableCell o2)
        {
            bool covered = o1.getCovered();
            bool flag2 = o2.getCovered();
            return (covered == flag2);
        }

        /// <summary>
        /// Builds the form {style=S, content=C, covered=true|false}.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("style=");
            buffer.append(this.tryGetStyle());
            buffer.append(", ");
            buffer.append("content=");
            buffer.append(this.tryGetContent());
            buffer.append(", ");
            buffer.append("covered=");
            buffer.append(this.getCovered());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = TYPE_HASH;
                // A null style or null content contributes only its constant. A set one
                // contributes its hash plus that constant.
                num ^= (this.style != null)
                    ? (this.style.GetHashCode() + -1595512223)
                    : -1595512223;
                num ^= (this.content != null)
                    ? (this.content.GetHashCode() + -1452141271)
                    : -1452141271;
                // false contributes 1445187769 and true contributes -1445187770, which is the
                // bitwise complement ~1445187769. As a result, the two flag values always give
                // different hashes for otherwise identical cells.
                num ^= !this.covered ? 1445187769 : -1445187770;
                // A zero mix becomes TYPE_HASH so the cache never holds 0 after a computation.
                this.hash = (num != 0) ? num : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone before the base shallow copy, which shares the style and content
        /// references and the cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
