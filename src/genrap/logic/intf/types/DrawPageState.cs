/*
 * Holds an immutable pair of the current page number and an integer progress value. Instances are
 * built through create and changed only by the set* methods, each of which returns a new instance
 * with one field replaced. Equality compares the page with its eq method and the progress by
 * value. The hash is computed once and cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.logic.intf.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DrawPageState : Object, ImmObject {
    const int TYPE_HASH = (0x6c2c823e);
    /// <summary>
    /// Cached hash; zero means not yet computed.
    /// </summary>
    int hash = 0;

    readonly CurrentPageNo @currentPage;
    readonly int @progress;

    DrawPageState(CurrentPageNo currentPage, int progress) {
        this.@currentPage = currentPage;
        this.@progress = progress;
    }

    public static DrawPageState create(CurrentPageNo currentPage, int progress) {
        // @currentPage names the parameter here, not the field, so this checks the incoming page
        // before it is stored.
        SchemaException.ensure(@currentPage != null);
        SchemaException.ensure(!false || (!(progress < 0) && !(progress > 100)));
        return new DrawPageState(currentPage, progress);
    }

    public virtual CurrentPageNo getCurrentPage() {
        return @currentPage;
    }

    public virtual int getProgress() {
        return @progress;
    }

    /// <summary>
    /// Inside this setter the parameter hides the field of the same name, so the new instance takes
    /// the new page and keeps the field's progress.
    /// </summary>
    public virtual DrawPageState setCurrentPage(CurrentPageNo currentPage) {
        SchemaException.ensure(@currentPage != null);
        return new DrawPageState(@currentPage, @progress);
    }

    public virtual DrawPageState setProgress(int progress) {
        SchemaException.ensure(!false || (!(progress < 0) && !(progress > 100)));
        return new DrawPageState(@currentPage, @progress);
    }

    public override bool Equals(Object obj) {
        return (obj is DrawPageState && eq((DrawPageState) obj));
    }

    public virtual bool eq(DrawPageState obj) {
        if (obj == null) {
            return false;
        }

        if (this == obj) {
            return true;
        }

        if (!eqCurrentPage(this, obj)) return false;
        if (!eqProgress(this, obj)) return false;
        return true;
    }

    static bool eqCurrentPage(DrawPageState o1, DrawPageState o2) {
        CurrentPageNo f1 = o1.getCurrentPage();
        CurrentPageNo f2 = o2.getCurrentPage();
        // Null-safe comparison: two null pages match, a single null fails, and otherwise
        // CurrentPageNo.eq decides.
        if (f1 == null ? f2 != null : (f2 == null || !f1.eq(f2))) return false;
        return true;
    }

    static bool eqProgress(DrawPageState o1, DrawPageState o2) {
        int f1 = o1.getProgress();
        int f2 = o2.getProgress();
        if (f1 != f2) return false;
        return true;
    }

    /// <summary>
    /// Prints as {currentPage=..., progress=...}, using each value's own text form.
    /// </summary>
    public override String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("currentPage=");
        buf.append(getCurrentPage());
        buf.append(", ");
        buf.append("progress=");
        buf.append(getProgress());
        buf.append("}");
        return buf.ToString();
    }

    /// <summary>
    /// Each field's hash gets its own offset before being XORed into TYPE_HASH, and a zero result
    /// is replaced by TYPE_HASH so the cache test still works.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int h = TYPE_HASH;
            h ^= (getCurrentPage().GetHashCode() + (0x5cf3858));
            h ^= (getProgress() + (0x6af5f77d));
            this.hash = (h != 0 ? h : TYPE_HASH);
        }

        return hash;
    }
}
}
