/*
 * Holds an immutable record for one rendered page: its draw commands, two selection areas and an
 * optional caret. create and the setters reject null for the draw commands and both selection
 * areas. The caret may be null, which is why it is read through tryGetCaret and set through
 * setCaret without a check. Each setter returns a new page that copies the other fields. Equality,
 * hashing and text output all accept a missing caret as a valid state.
 */
namespace genrap.renderschema
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RenderDocPage : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1735635281;
        /// <summary>
        /// Cached hash; stays 0 until GetHashCode first runs.
        /// </summary>
        private int hash;
        private readonly DrawCmds page;
        private readonly SelectionArea selArea;
        private readonly SelectionArea varSelArea;
        /// <summary>
        /// May be null; eqCaret and GetHashCode branch on null before using it.
        /// </summary>
        private readonly RenderCaret caret;
        private RenderDocPage(DrawCmds page, SelectionArea selArea, SelectionArea varSelArea, RenderCaret caret)
        {
            this.hash = 0;
            this.page = page;
            this.selArea = selArea;
            this.varSelArea = varSelArea;
            this.caret = caret;
        }

        /// <summary>
        /// caretOrNull is the only argument not checked, so a page without a caret is built by
        /// passing null here.
        /// </summary>
        public static RenderDocPage create(DrawCmds page, SelectionArea selArea, SelectionArea varSelArea, RenderCaret caretOrNull)
        {
            schema.runtime.err.SchemaException.ensure(page != null);
            schema.runtime.err.SchemaException.ensure(selArea != null);
            schema.runtime.err.SchemaException.ensure(varSelArea != null);
            return new RenderDocPage(page, selArea, varSelArea, caretOrNull);
        }

        public virtual DrawCmds getPage()
        {
            return this.page;
        }

        public virtual SelectionArea getSelArea()
        {
            return this.selArea;
        }

        public virtual SelectionArea getVarSelArea()
        {
            return this.varSelArea;
        }

        public virtual RenderCaret tryGetCaret()
        {
            return this.caret;
        }

        public virtual RenderDocPage setPage(DrawCmds page)
        {
            schema.runtime.err.SchemaException.ensure(page != null);
            return new RenderDocPage(page, this.selArea, this.varSelArea, this.caret);
        }

        public virtual RenderDocPage setSelArea(SelectionArea selArea)
        {
            schema.runtime.err.SchemaException.ensure(selArea != null);
            return new RenderDocPage(this.page, selArea, this.varSelArea, this.caret);
        }

        public virtual RenderDocPage setVarSelArea(SelectionArea varSelArea)
        {
            schema.runtime.err.SchemaException.ensure(varSelArea != null);
            return new RenderDocPage(this.page, this.selArea, varSelArea, this.caret);
        }

        /// <summary>
        /// Passing null removes the caret; the other three fields are shared unchanged.
        /// </summary>
        public virtual RenderDocPage setCaret(RenderCaret caretOrNull)
        {
            return new RenderDocPage(this.page, this.selArea, this.varSelArea, caretOrNull);
        }

        public override bool Equals(object obj)
        {
            return obj is RenderDocPage && this.eq((RenderDocPage)obj);
        }

        public virtual bool eq(RenderDocPage obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Compares page, selArea, varSelArea and then caret, stopping at the first difference.
            return this == obj || RenderDocPage.eqPage(this, obj) && RenderDocPage.eqSelArea(this, obj) && RenderDocPage.eqVarSelArea(this, obj) && RenderDocPage.eqCaret(this, obj);
        }

        private static bool eqPage(RenderDocPage o1, RenderDocPage o2)
        {
            DrawCmds drawCmds = o1.getPage();
            DrawCmds drawCmds2 = o2.getPage();
            return (drawCmds == null) ? (drawCmds2 == null) : (drawCmds2 != null && drawCmds.eq(drawCmds2));
        }

        private static bool eqSelArea(RenderDocPage o1, RenderDocPage o2)
        {
            SelectionArea selectionArea = o1.getSelArea();
            SelectionArea selectionArea2 = o2.getSelArea();
            return (selectionArea == null) ? (selectionArea2 == null) : (selectionArea2 != null && selectionArea.eq(selectionArea2));
        }

        private static bool eqVarSelArea(RenderDocPage o1, RenderDocPage o2)
        {
            SelectionArea varSelArea = o1.getVarSelArea();
            SelectionArea varSelArea2 = o2.getVarSelArea();
            // Compared separately from selArea, so two pages whose areas are swapped are not
            // equal.
            return (varSelArea == null) ? (varSelArea2 == null) : (varSelArea2 != null && varSelArea.eq(varSelArea2));
        }

        private static bool eqCaret(RenderDocPage o1, RenderDocPage o2)
        {
            RenderCaret renderCaret = o1.tryGetCaret();
            RenderCaret renderCaret2 = o2.tryGetCaret();
            // Both carets null counts as equal; one null and one present counts as different, so
            // adding a caret changes page equality.
            return (renderCaret == null) ? (renderCaret2 == null) : (renderCaret2 != null && renderCaret.eq(renderCaret2));
        }

        public override string ToString()
        {
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("{");
            stringBuffer.append("page=");
            stringBuffer.append(this.getPage());
            stringBuffer.append(", ");
            stringBuffer.append("selArea=");
            stringBuffer.append(this.getSelArea());
            stringBuffer.append(", ");
            stringBuffer.append("varSelArea=");
            stringBuffer.append(this.getVarSelArea());
            stringBuffer.append(", ");
            stringBuffer.append("caret=");
            // A missing caret goes through StringBuffer.append as null and shows as caret=null.
            stringBuffer.append(this.tryGetCaret());
            stringBuffer.append("}");
            return stringBuffer.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = 1735635281;
                num ^= this.page.GetHashCode() + -605765665;
                num ^= this.selArea.GetHashCode() + -426629961;
                num ^= this.varSelArea.GetHashCode() + 1715940400;
                // A null caret still contributes the constant alone, so pages with and without a
                // caret usually hash differently.
                num ^= (this.caret != null) ? (this.caret.GetHashCode() + -1610861517) : -1610861517;
                // Zero is reserved for the empty cache, so a zero result is swapped for TYPE_HASH.
                this.hash = ((num != 0) ? num : 1735635281);
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // Shallow copy: the draw commands, selection areas and caret are shared with the
            // original.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
