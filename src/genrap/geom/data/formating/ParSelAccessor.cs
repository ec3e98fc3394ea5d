/*
 * Works out which content modifiers apply at a given spot inside one paragraph, which is numbered
 * elemNr among the enclosing content elements. Parent modifiers apply everywhere, while selection
 * modifiers apply only where their normal selection covers the spot; table, grid and grid-cell
 * selections throw. A caller creates an accessor at position 0 and moves forward with trimToPos,
 * which returns a new accessor without the selections that end before the new position. The query
 * methods then filter what remains against pos and, inside a text element, against character
 * positions. Fields are readonly, so each trim leaves the earlier accessor as it was.
 */
using genrap.reportschema.document;
using genrap.geom.common;
using genrap.geom.data.types;

namespace genrap.geom.data.formating {
public class ParSelAccessor {
    /// <summary>
    /// Modifiers from enclosing content; every modifier query starts from this array and appends
    /// the matching selection modifiers to it.
    /// </summary>
    private readonly RSContentModifierArray parentModif;
    /// <summary>
    /// Modifiers whose selection decides where they apply; after trimToPos only those whose
    /// selection ends at or after pos remain.
    /// </summary>
    private readonly RSContentModifierArray selections;
    /// <summary>
    /// Current position inside the paragraph, compared with text-element and other-element
    /// positions of selection pointers; trimToPos refuses to lower it.
    /// </summary>
    private readonly int pos;
    /// <summary>
    /// Index of this paragraph among the content elements; a selection pointer whose getPos differs
    /// from it lies in another element.
    /// </summary>
    public readonly int elemNr;
    private readonly ExprValues selValues;
    private ParSelAccessor(RSContentModifierArray parent, RSContentModifierArray sel, int pos, int elem, ExprValues selValues) {
        this.parentModif = parent;
	    this.selections = sel;
	    this.pos = pos;
	    this.elemNr = elem;
	    this.selValues = selValues;
	}
	public virtual int getPos() {
	    int result =  pos;
	    return result;
	}
	public virtual int getElemNr() {
	    int result =  elemNr;
	    return result;
	}
	public virtual RSContentModifierArray getSelections() {
	    return  selections;
	}
	/// <summary>
	/// Starts at position 0 with the full selection set, so nothing has been dropped yet.
	/// </summary>
	public static ParSelAccessor create(RSContentModifierArray parent, RSContentModifierArray sel, int elem, ExprValues selValues) {
	    return new ParSelAccessor(parent, sel, 0, elem, selValues);
	}
	/// <summary>
	/// Moving backwards is refused because dropped selections cannot be restored. A selection is
	/// kept if its end lies in a later element or at or after posNr in this paragraph; example:
	/// with posNr 3, an end at text element 2 is dropped, while an end at text element 3 or at the
	/// paragraph end is kept.
	/// </summary>
	public virtual ParSelAccessor trimToPos(int posNr) {
	    if (posNr < pos) {
            throw ocean.common.Err.err("Cannot trim to " + posNr + ", already further.");
        }
        RSContentModifierArray newMod = RSContentModifierArray.EMPTY;
        for (int i = 0; i < selections.size(); i++) {
            RSContentModifier mod = selections.get(i);
            if (isLater(mod.getSelection(), posNr, elemNr)) {
                newMod = newMod.add(mod);
            }
        }
        return new ParSelAccessor(parentModif, newMod, posNr, elemNr, selValues);
	}
	/// <summary>
	/// The end must not lie in an earlier element, which Err.ensure checks. An end in this
	/// paragraph must be a paragraph pointer and is compared with posNr; an end in a later element
	/// always counts as later.
	/// </summary>
	private static bool isLater(RSCondSel sel, int posNr, int elemNr) {
	    bool result;
        if (sel.isNormal()) {
            RSSelPtr end = sel.asNormal().getEnd();
            ocean.common.Err.ensure(end.getPos() >= elemNr);
            
            if (end.getPos() == elemNr) {
                RSSelParPtr par = tryGetPar(end.getElemPtr());
                ocean.common.Err.errN(par);
                result = isLaterOrEqual(par, posNr);
            } else {
                result = true;
            }
        } else if (sel.isTable()) {
            throw ocean.common.Err.err("normal selecion expected");
        } else if (sel.isGrid() || sel.isGridCells()) {
            throw ocean.common.Err.err("normal selecion expected");
        } else {
            throw ocean.common.Err.errM(sel);
        }
        return result;
	}
	/// <summary>
	/// Returns the paragraph pointer, null for table-row, grid-row, page-break and chart pointers,
	/// and throws for any other kind.
	/// </summary>
	private static RSSelParPtr tryGetPar(RSSelElemPtr ptr) {
	    RSSelParPtr result;
	    if (ptr.isPar()) {
            result = ptr.asPar();
        } else if (ptr.isTableRow() || ptr.isGridRow() || ptr.isPageBr() || ptr.isChart()) {
            result = null;
        } else {
            throw ocean.common.Err.errM(ptr);
        }
        return result;
	}
	/// <summary>
	/// A paragraph-end pointer is later than every position; text and other elements compare their
	/// paragraph position with b.
	/// </summary>
	private static bool isLaterOrEqual(RSSelParPtr a, int b) {
	    bool result;
        if (a.isParEnd()) {
            result = true;
        } else if (a.isOtherElem()) {
            result = a.asOtherElem() >= b;
        } else if (a.isTextElem()) {
            result = a.asTextElem().getParElemPos() >= b;
        } else {
            throw ocean.common.Err.err();
        }
        return result;
	}
	/// <summary>
	/// Mirrors isLaterOrEqual, except that a paragraph-end pointer is never earlier than or equal
	/// to a position.
	/// </summary>
	private static bool isEarlierOrEqual(RSSelParPtr a, int b) {
	    bool result;
        if (a.isParEnd()) {
            result = false;
        } else if (a.isOtherElem()) {
            result = a.asOtherElem() <= b;
        } else if (a.isTextElem()) {
            result = a.asTextElem().getParElemPos() <= b;
        } else {
            throw ocean.common.Err.err();
        }
        return result;
	}
	/// <summary>
	/// True only for a text-element pointer in this paragraph at exactly pos. Other elements,
	/// paragraph ends and pointers elsewhere give false, so character positions are read only from
	/// the current text element.
	/// </summary>
	private bool isCurrentParElem(RSSelPtr ptr) {
	    bool result;
        if (ptr.getPos() == elemNr) {
            RSSelParPtr par = tryGetPar(ptr.getElemPtr());
            if (par != null) {
                if (par.isTextElem()) {
                    result = par.asTextElem().getParElemPos() == pos;
                } else if (par.isOtherElem()) {
                    result = false;
                } else if (par.isParEnd()) {
                    result = false;
                } else {
                    throw ocean.common.Err.err();
                }
            } else {
                result = false;
            }
        } else {
            result = false;
        }
        return result;
	}
	/// <summary>
	/// Keeps selections whose begin lies in another element or at or before pos in this paragraph.
	/// Together with the end filter of trimToPos this leaves the selections that cover pos; on an
	/// accessor that was never trimmed, ends are not checked.
	/// </summary>
	private RSContentModifierArray getLocalCurrentParElemModifiers() {
	    RSContentModifierArray res = RSContentModifierArray.EMPTY;
        for (int i = 0; i < selections.size(); i++) {
            RSCondSel cs = selections.get(i).getSelection();
            if (cs.isNormal()) {
                RSSelPtr beg = cs.asNormal().getBegin();
                if (beg.getPos() == elemNr) {
                    RSSelParPtr par = tryGetPar(beg.getElemPtr());
                    ocean.common.Err.errN(par);
                    if (isEarlierOrEqual(par, pos)) {
                        res = res.add(selections.get(i));
                    }
                } else {
                    res = res.add(selections.get(i));
                }
            } else if (cs.isGrid() || cs.isGridCells()) {
                throw ocean.common.Err.err("normal selecion expected");
            } else if (cs.isTable()) {
                throw ocean.common.Err.err("normal selecion expected");
            } else {
                throw ocean.common.Err.errM(cs);
            }
        }
        return res;
	}
	/// <summary>
	/// Parent modifiers come first and local ones follow, keeping that order in the result.
	/// </summary>
	public virtual RSContentModifierArray getCurrentParElemModifiers() {
	    var @this = this;
		RSContentModifierArray res =  @this.parentModif;
		res =  res.concat(@this.getLocalCurrentParElemModifiers());
		return res;
	}
	/// <summary>
	/// Finds the next character boundary after charPos in the current text element where a
	/// selection starts or stops, so the text can be cut into runs that each share one modifier
	/// set. If no boundary lies before it, size is returned. Ends are inclusive, so an end at
	/// character ch cuts at ch + 1. Example: size 10 and a selection from 3 to 6 give 3 for charPos
	/// 0, 7 for charPos 3 and 10 for charPos 7.
	/// </summary>
	public virtual int getNextTrimAfter(int charPos, int size) {
	    var @this = this;
		int res =  size;
	    
	    for (int i = 0; i < selections.size(); i++) {
	        RSCondSel sel = selections.get(i).getSelection();
	        RSNormalCondSel normal = CondSelHelper.tryGetNormalSelection(sel);
	        if (normal != null) {
                RSSelPtr beg = normal.getBegin();
	            if (@this.isCurrentParElem(beg)) {
	                int ch = getCharPos(beg);
	                if (ch > charPos && ch < res)
	                    res =  ch;
	            }
                RSSelPtr end = normal.getEnd();
                if (@this.isCurrentParElem(end)) {
                    int ch = getCharPos(end);
                    // A begin must lie strictly after charPos, but an end at charPos itself still
                    // yields the cut just after it.
                    if (ch >= charPos) {
                        if (res == -1 || ch + 1 < res)
		                    res = ch + 1;
                    }
                }
	        }
	    }
		int result = res;
		return result;
	}
	/// <summary>
	/// Only a text-element pointer carries a character position; paragraph ends and other elements
	/// throw.
	/// </summary>
	private static int getCharPos(RSSelPtr selPtr) {
	    RSSelParPtr parPtr = tryGetPar(selPtr.getElemPtr());
        ocean.common.Err.errN(parPtr);
        if (parPtr.isParEnd()) {
            throw ocean.common.Err.err("expected text elem");
        } else if (parPtr.isTextElem()) {
            return parPtr.asTextElem().getCharPos();
        } else if (parPtr.isOtherElem()) {
            throw ocean.common.Err.err("expected text elem");
        } else {
            throw ocean.common.Err.errM(parPtr);
        }
	}
	/// <summary>
	/// Picks the local modifiers that cover the character run from charPos up to after. A begin
	/// outside the current text element counts as character 0, and an end outside it counts as
	/// after + 1, so that side never excludes the selection. Because the end is inclusive, endCh +
	/// 1 is compared. Example: a selection from 3 to 6 is included for the run 3 to 7 (3 &lt;= 3
	/// and 7 &gt;= 7) but excluded for the run 3 to 8.
	/// </summary>
	public virtual RSContentModifierArray getModifiersAfterChar(int charPos, int after) {
	    var @this = this;
		RSContentModifierArray locMod = @this.getLocalCurrentParElemModifiers();
		RSContentModifierArray res = @this.parentModif;
		for (int i = 0; i < locMod.size(); i++) {
	        RSCondSel cs = locMod.get(i).getSelection();
	        RSNormalCondSel normal = CondSelHelper.tryGetNormalSelection(cs);
	
	        if (normal != null) {
	            RSSelPtr begin = normal.getBegin();
	            int begCh = !@this.isCurrentParElem(begin) ? 0 : getCharPos(begin);
	            RSSelPtr end = normal.getEnd();
	            int endCh = !@this.isCurrentParElem(end) ? after + 1 : getCharPos(end);
	            if (begCh <= charPos && endCh + 1 >= after) {
		            res = res.add(locMod.get(i));
		        }
	        } else {
	            res = res.add(locMod.get(i));
	        }
	    }
		return res;
	}
	public virtual ExprValues getSelValues() {
	    return  selValues;
	}
	public virtual RSContentModifierArray getParentModifiers() {
	    return  parentModif;
	}
	/// <summary>
	/// Returns the parent modifiers plus the normal selections that span this whole paragraph, as
	/// decided by isWholeParSelected.
	/// </summary>
	public virtual RSContentModifierArray getWholeElemModifiers(RSPar par) {
	    var @this = this;
		RSContentModifierArray res =  @this.parentModif;
		for (int i = 0; i < selections.size(); i++) {
	        RSCondSel cs = selections.get(i).getSelection();
	        if (cs.isNormal()) {
	            if (@this.isWholeParSelected(cs.asNormal().getBegin(), cs.asNormal().getEnd())) {
	                res = res.add(selections.get(i));
	            }
	        } else if (cs.isGrid() || cs.isTable() || cs.isGridCells()) {
	            throw ocean.common.Err.err("normal sel expected");
	        } else {
	            throw ocean.common.Err.errM(cs);
	        }
		}
		return  res;
	}
	/// <summary>
	/// The begin must lie in an element numbered below elemNr or on the paragraph begin, and the
	/// end in an element numbered above it or on the paragraph end.
	/// </summary>
	private bool isWholeParSelected(RSSelPtr beg, RSSelPtr end) {
	    bool result = (beg.getPos() < elemNr || ContentSelHelper.isParBeginSel(beg.getElemPtr()))
	        && (end.getPos() > elemNr || ContentSelHelper.isParEndSel(end.getElemPtr()));
		return result;
	}
	
	/// <summary>
	/// Modifiers for the paragraph end: a selection applies when its end lies in a later element or
	/// on the paragraph end. Its begin is not checked here.
	/// </summary>
	public virtual RSContentModifierArray getParEndModifiers() {
	    RSContentModifierArray res =  parentModif;
		for (int i = 0; i < selections.size(); i++) {
	        RSCondSel cs = selections.get(i).getSelection();
	        if (cs.isNormal()) {
	            RSSelPtr end = cs.asNormal().getEnd();
	            if (end.getPos() > elemNr || ContentSelHelper.isParEndSel(end.getElemPtr())) {
	                res = res.add(selections.get(i));
	            }
	        } else if (cs.isGrid() || cs.isTable() || cs.isGridCells()) {
	            throw ocean.common.Err.err("normal sel expected");
	        } else {
	            throw ocean.common.Err.errM(cs);
	        }
		}
		return res;
	}
}
}
