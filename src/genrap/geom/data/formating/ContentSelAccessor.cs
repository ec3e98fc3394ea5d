// Conditional formatting rules while walking one content: the rules inherited for the whole
// content (parent) plus the content's own selections, narrowed element by element; hands out
// the paragraph, table and grid accessors for the current element.
using genrap.reportschema.document;
using genrap.geom.data.types;

namespace genrap.geom.data.formating {
public class ContentSelAccessor {
    private readonly RSContentModifierArray parentModif;
    private readonly RSContentModifierArray selections;
    private readonly int elemNr;
    private readonly ExprValues selValues;

    public ContentSelAccessor(RSContentModifierArray parent, RSContentModifierArray sel, int elem, ExprValues selValues) {
        this.parentModif = parent;
        this.selections = sel;
        this.elemNr = elem;
        this.selValues = selValues;
    }

    /// <summary>
    /// An accessor for a content that the given rules cover as a whole; its own selections come
    /// with enterContent.
    /// </summary>
    public static ContentSelAccessor create(RSContentModifierArray parent, ExprValues selValues) {
        return new ContentSelAccessor(parent, RSContentModifierArray.EMPTY, 0, selValues);
    }

    public static ContentSelAccessor createEmpty() {
        return new ContentSelAccessor(RSContentModifierArray.EMPTY, RSContentModifierArray.EMPTY, 0, ExprValues.EMPTY);
    }

    /// <summary>
    /// Starts walking content: its own conditional selections join, positioned at element 0.
    /// </summary>
    public virtual ContentSelAccessor enterContent(RSContent content) {
        return new ContentSelAccessor(parentModif, content.getContentModifiers(), 0, selValues);
    }

    /// <summary>
    /// Moves to element pos, dropping selections that end before it. Elements must be visited
    /// in order; trimming backwards reports an error and keeps this accessor.
    /// </summary>
    public virtual ContentSelAccessor trimToElem(int pos) {
        if (pos < elemNr) {
            ocean.common.Err.err("Cannot trim to an earlier element.");
            return this;
        }
        RSContentModifierArray res = RSContentModifierArray.EMPTY;
        for (int i = 0; i < selections.size(); i++) {
            if (getEndPos(selections.get(i).getSelection()) >= pos) {
                res = res.add(selections.get(i));
            }
        }
        return new ContentSelAccessor(parentModif, res, pos, selValues);
    }

    private static int getBeginPos(RSCondSel sel) {
        if (sel.isNormal()) {
            return sel.asNormal().getBegin().getPos();
        } else if (sel.isTable()) {
            return sel.asTable().getPos();
        } else if (sel.isGrid()) {
            return sel.asGrid().getPos();
        } else if (sel.isGridCells()) {
            return sel.asGridCells().getPos();
        } else {
            throw ocean.common.Err.errM(sel);
        }
    }

    private static int getEndPos(RSCondSel sel) {
        if (sel.isNormal()) {
            return sel.asNormal().getEnd().getPos();
        }
        return getBeginPos(sel);
    }

    /// <summary>
    /// The selections that reach into the current element.
    /// </summary>
    private RSContentModifierArray getCurrentSelections() {
        RSContentModifierArray res = RSContentModifierArray.EMPTY;
        for (int i = 0; i < selections.size(); i++) {
            RSCondSel cs = selections.get(i).getSelection();
            if (getBeginPos(cs) <= elemNr && getEndPos(cs) >= elemNr) {
                res = res.add(selections.get(i));
            }
        }
        return res;
    }

    public virtual ParSelAccessor getCurrentParSelAccessor() {
        return ParSelAccessor.create(parentModif, getCurrentSelections(), elemNr, selValues);
    }

    public virtual TableSelAccessor getCurrentTableSelAccessor(RSTable table) {
        return TableSelAccessor.create(table, parentModif, getCurrentSelections(), elemNr, selValues);
    }

    public virtual GridSelAccessor getCurrentGridSelAccessor(RSGrid grid) {
        return GridSelAccessor.create(parentModif, getCurrentSelections(), elemNr, selValues);
    }

    /// <summary>
    /// A page break or chart is a single position, so every selection reaching the element
    /// covers it whole.
    /// </summary>
    private RSContentModifierArray getWholeElemModifiers() {
        RSContentModifierArray res = parentModif;
        RSContentModifierArray cur = getCurrentSelections();
        for (int i = 0; i < cur.size(); i++) {
            res = res.add(cur.get(i));
        }
        return res;
    }

    public virtual RSContentModifierArray getCurrentPageBrModifiers() {
        return getWholeElemModifiers();
    }

    public virtual RSContentModifierArray getCurrentChartModifiers() {
        return getWholeElemModifiers();
    }

    public virtual RSContentModifierArray getParentModifiers() {
        return parentModif;
    }

    public virtual ExprValues getSelValues() {
        return selValues;
    }

    /// <summary>
    /// The state as data, to be rebuilt with the public constructor.
    /// </summary>
    public virtual ContentSelAccessorData getSelData() {
        return ContentSelAccessorData.create(parentModif, selections, elemNr, selValues);
    }
}
}
