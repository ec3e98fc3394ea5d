/*
 * Edits one block of report content (a list of paragraphs, tables, grids, charts and page breaks)
 * by replacing it with rebuilt copies from setters and list operations that return new values.
 * Three things are kept in step: the element list, the conditional-selection modifiers attached to
 * the content, and a shape log of actions. A typical edit builds the new element list, remaps the
 * modifiers through a mapper passed to MapperHelper.mapContentCondSel so their pointers follow the
 * moved elements, and appends a ManipAction to the shape. The split methods cut the content at a
 * caret or selection boundary and return a SplitInfo with a flag and the index where the following
 * part starts. Child editors (ParManip, TableManip, GridManip, FullContentOptimizer) are made from
 * the current content, and their edits only reach this content when passed back through the
 * matching update method.
 */
using System;



using genrap.manip.impl.err;

using genrap.manip.impl.helpers;

using genrap.manip.impl.structmanip.intf;
using genrap.manip.impl.structmanip.mappers;

using genrap.manip.impl.types;

using genrap.manip.intf.types;

using genrap.reportschema.@base;

using genrap.reportschema.document;

using genrap.reportschema.selAndPtrs;
using SplitInfo = genrap.manip.impl.types.SplitInfo;

namespace genrap.manip.impl.structmanip
{
	/// <summary>
	/// Holds the content being edited and the accumulated shape; callers read both back through
	/// getResult and getShape after a series of edits.
	/// </summary>
	public class ContentManip {
	
		/// <summary>
		/// Reassigned with the value each setter returns, so it holds the latest version after
		/// every edit.
		/// </summary>
		private RSContent content;
	
		/// <summary>
		/// Starts EMPTY; add appends one action and concat appends another editor's whole log, so
		/// the actions stay in the order the edits were made.
		/// </summary>
		private ManipShape shape;
		
		/// <summary>
		/// Where this content sits in the report; it goes into every recorded ManipAction and into
		/// the mappers that take it. getNestedContent also uses its pointer length.
		/// </summary>
		private readonly RSReportContPtr context;
		
		/// <summary>
		/// Transparent solid fill, used by mkGroupGrid for both the group grid and its single cell.
		/// </summary>
		private static readonly BackgroundStyle DEFAULT_BACKGROUND_STYLE = genrap.reportschema.document.BackgroundStyle.createSolidFill(genrap.reportschema.@base.Color.createTransparent());
		
		/// <summary>
		/// Starts with an empty shape, so getShape returns nothing until an edit is made.
		/// </summary>
		public ContentManip(RSContent content, RSReportContPtr context) {
			this.content = content;
			this.context = context;
			this.shape = ManipShape.EMPTY;
		}
	
		/// <summary>
		/// Replaces the content without remapping modifiers and without adding anything to the
		/// shape.
		/// </summary>
		public virtual void setContent(RSContent content) {
			this.content = content;
		}
	
		public virtual RSContent getResult() {
			return content;
		}
	
		public virtual ManipShape getShape() {
			return this.shape;
		}
	
		/// <summary>
		/// Hands ParManip the paragraph at pos plus its neighbours, null at either end; e.g. with 3
		/// elements pos 0 gets prev null and next element 1, and pos 2 gets next null. The editor
		/// starts from a MapperIdentCond and collects its own mapping, which reaches this content
		/// only through updatePar.
		/// </summary>
		public virtual ParManip getParManip(int pos) {
			RSContentElem prev = null;
			RSContentElem next = null;
			if (pos > 0) {
				prev = content.getElems().get(pos - 1);
			}
			if (pos < content.getElems().size() - 1) {
				next = content.getElems().get(pos + 1);
			}
			return new ParManip(new MapperIdentCond(), context, pos, content.getElems().get(pos).asPar(), prev, next);
		}
	
		/// <summary>
		/// Drops every conditional-selection modifier; elements stay unchanged and no action is
		/// recorded.
		/// </summary>
		public virtual void deleteCondSelection() {
			content = content.setContentModifiers(RSContentModifierArray.EMPTY);
		}
	
		/// <summary>
		/// Appends a copy of the modifier retitled to newNameOrNull, or to its current title when
		/// that is null. Titles are not checked for duplicates here; mapPasteCondSels makes them
		/// unique before calling.
		/// </summary>
		private void createCondSel(RSContentModifier modifier, String newNameOrNull) {
			if (newNameOrNull == null) {
				newNameOrNull = modifier.getTitle();
			}
			RSContentModifierArray modifiers = content.getContentModifiers();
			modifiers = modifiers.add(modifier.setTitle(newNameOrNull));
			content = content.setContentModifiers(modifiers);
		}
	
		/// <summary>
		/// A pos at or past the end appends instead of inserting, which is how addContentElem
		/// passes size. The mapper is given pos as passed and runs on the content while it still
		/// holds the old list; the new list is set after mapping.
		/// </summary>
		public virtual void insertContentElem(RSContentElem elem, int pos) {
			RSContentElems elems = content.getElems();
			if (pos < elems.size()) {
				elems = elems.insert(pos, elem);
			}
			else {
				elems = elems.add(elem);
			}
			MapperInsertContentElemCond mapper = new MapperInsertContentElemCond(context, pos);
			content = MapperHelper.mapContentCondSel(content, mapper);
			content = content.setElems(elems);
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.createInsertContentElem(InsertContentElemAction.create(pos, elem))));
		}
	
		public virtual void addContentElem(RSContentElem elem) {
			insertContentElem(elem, content.getElems().size());
		}
	
		/// <summary>
		/// Overwrites the element at pos and appends the given shape, but does not remap modifiers.
		/// Callers either map separately (addGridCols, addTableCols, addTableRows,
		/// splitRightInGrid) or pass ManipShape.EMPTY to record nothing.
		/// </summary>
		private void replaceContentElem(RSContentElem elem, int pos, ManipShape newShape) {
			RSContentElems elems = content.getElems();
			elems = elems.put(pos, elem);
			content = content.setElems(elems);
			this.shape = this.shape.concat(newShape);
		}
	
		/// <summary>
		/// Removes the inclusive range from..to. prev and next are the elements just outside the
		/// range, null at either end, and together with the old size they describe the list before
		/// deletion in the recorded action.
		/// </summary>
		public virtual void deleteElements(int from, int to) {
			RSContentElems elems = content.getElems();
			RSContentElem prev = null;
			RSContentElem next = null;
			if (from > 0) {
				prev = elems.get(from - 1);
			}
			if (to + 1 < elems.size()) {
				next = elems.get(to + 1);
			}
			int oldElemsSize = elems.size();
			// Each removal shifts the rest left, so index from is removed to - from + 1 times;
			// e.g. from 2, to 4 on 7 elements removes the old indices 2, 3 and 4 and leaves 4
			// elements.
			for (int i = from; i <= to; i++) {
				elems = elems.remove(from);
			}
			// content.getElems() is still the list before deletion here, because the field is only
			// given the new list after the mapping below.
			MapperRemoveContentElemsCond mapper = new MapperRemoveContentElemsCond(context, from, to, content.getElems());
			content = MapperHelper.mapContentCondSel(content, mapper);
			content = content.setElems(elems);
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.createRemoveContentElems(RemoveContentElemsAction.create(oldElemsSize, prev, next, from, to))));
		}
	
		/// <summary>
		/// Merges paragraph pos + 1 into pos. The merged elements are the left's followed by the
		/// right's, and the horizontal tab positions always come from the left; joinRight only
		/// picks which paragraph's other properties are kept. Both must be paragraphs, else
		/// wrongData; checkAndJoinPar checks the range first. lLen goes to the mapper and action:
		/// with left 3 elements and right 2, the joined paragraph has 5 and the right's old element
		/// 0 is now at index 3.
		/// </summary>
		public virtual void joinPar(int pos, bool joinRight) {
			RSContentElems elems = content.getElems();
			if (!elems.get(pos).isPar() || !elems.get(pos + 1).isPar()) {
				throw ManipErrors.wrongData();
			}
			RSPar left = elems.get(pos).asPar();
			RSPar right = elems.get(pos + 1).asPar();
			RSPar newPar;
			RSParElems lElems = left.getElems();
			int lLen = lElems.size();
			if (joinRight) {
				newPar = right;
			}
			else {
				newPar = left;
			}
			newPar = newPar.setElems(lElems.concat(right.getElems()));
			newPar = newPar.setHTabPos(left.getHTabPos());
			// Removing pos moves the right paragraph down to pos, where put overwrites it with the
			// merged one, so two elements become one.
			elems = elems.remove(pos);
			elems = elems.put(pos, RSContentElem.createPar(newPar));
			MapperJoinParCond mapper = new MapperJoinParCond(context, pos, lLen);
			content = MapperHelper.mapContentCondSel(content, mapper);
			content = content.setElems(elems);
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.createJoinPar(JoinParAction.create(pos, lLen))));
		}
	
		/// <summary>
		/// The two-argument form never inverts the split.
		/// </summary>
		public virtual SplitInfo splitContent(RSCaretPtr ptr, bool newLine) {
			return splitContent(ptr, newLine, false);
		}
	
		/// <summary>
		/// Empty content gives no split at index 0, an inside caret is resolved further, and any
		/// other caret kind is a schema error. The SplitInfo flag is true in the branches that
		/// divide an element; the index is where the following part starts.
		/// </summary>
		public virtual SplitInfo splitContent(RSCaretPtr ptr, bool newLine, bool invertSplit) {
			SplitInfo __ret;
			if (ptr.isEmptyContent()) {
				__ret = SplitInfo.create(false, 0, MapperInfo.createNoInfo());
			}
			else {
				if (ptr.isInside()) {
					__ret = splitInsideContent(ptr.asInside(), newLine, invertSplit);
				}
				else {
					throw ManipErrors.inconsistentSchema();
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// A caret after an element splits at pos + 1 and one before it at pos, so nothing is cut;
		/// only a caret inside a paragraph reaches the code that divides it.
		/// </summary>
		private SplitInfo splitInsideContent(RSCaretInsidePtr ptr, bool newLine, bool invertSplit) {
			SplitInfo __ret;
			int pos = ptr.getPos();
			RSCaretElemPtr elemPtr = ptr.getElemPtr();
			if (elemPtr.isAfterElem()) {
				__ret = SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
			}
			else {
				if (elemPtr.isBeforeElem()) {
					__ret = SplitInfo.create(false, pos, MapperInfo.createNoInfo());
				}
				else {
					if (elemPtr.isPar()) {
						__ret = splitInsidePar(pos, elemPtr.asPar(), newLine, invertSplit);
					}
					else {
						throw ManipErrors.inconsistentSchema();
					}
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// At the paragraph end the split falls after it at pos + 1, except with invertSplit on an
		/// empty paragraph, where it falls before it at pos.
		/// </summary>
		private SplitInfo splitInsidePar(int pos, RSCaretParPtr ptr, bool newLine, bool invertSplit) {
			SplitInfo __ret;
			if (ptr.isParEnd()) {
				if (invertSplit && isEmptyPar(pos)) {
					__ret = SplitInfo.create(false, pos, MapperInfo.createNoInfo());
				}
				else {
					__ret = SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
				}
			}
			else {
				if (ptr.isInside()) {
					__ret = splitInsideParElem(pos, ptr.asInside(), newLine);
				}
				else {
					throw ManipErrors.inconsistentSchema();
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// Chooses one of four cases: at the very end of the last element the split falls after the
		/// paragraph; at the very start of the first element a leading Br is removed and the split
		/// falls before it; on any other element boundary the element list is cut there; inside a
		/// text run the text itself is split. newLine reaches splitNearParElem as its trimFirstBr
		/// flag.
		/// </summary>
		private SplitInfo splitInsideParElem(int pos, RSCaretElemPar ptr, bool newLine) {
			SplitInfo __ret;
			RSPar par = content.getElems().get(pos).asPar();
			int ppos = ptr.getParPos();
			RSParElemPtr elemPtr = ptr.getParElemPtr();
			// End means the right side of the last character; e.g. a last text element "abc" of
			// length 3 ends at the right side of char 2.
			if (ppos == par.getElems().size() - 1 && isEndParElem(elemPtr, par.getElems().get(par.getElems().size() - 1))) {
				__ret = SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
			}
			else {
				if (ppos == 0 && isBeginParElem(elemPtr)) {
					trimParFirstBr(pos);
					__ret = SplitInfo.create(false, pos, MapperInfo.createNoInfo());
				}
				else {
					if (isBeginParElem(elemPtr) || isEndParElem(elemPtr, par.getElems().get(ppos))) {
						__ret = splitNearParElem(pos, getParElemPos(ppos, elemPtr), newLine);
					}
					else {
						__ret = splitInsideParElem(pos, ppos, elemPtr);
					}
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// Deletes element 0 through a ParManip only when it is a Br, then folds the result back
		/// the way updatePar does: put the paragraph, remap with the editor's mapper, append its
		/// shape. A non-paragraph at pos is an internal error, and an empty paragraph is left
		/// unchanged.
		/// </summary>
		private void trimParFirstBr(int pos) {
			RSContentElem elem = content.getElems().get(pos);
			if (!elem.isPar()) {
				throw ManipErrors.internalError();
			}
			RSParElems elems = elem.asPar().getElems();
			if (elems.size() > 0 && elems.get(0).getKind().isBr()) {
				ParManip pm = getParManip(pos);
				pm.deleteElems(0, 0);
				RSPar trimed = pm.getResult();
				content = content.setElems(content.getElems().put(pos, RSContentElem.createPar(trimed)));
				content = MapperHelper.mapContentCondSel(content, pm.getMapper());
				this.shape = this.shape.concat(pm.getShape());
			}
		}
	
		private SplitInfo splitNearParElem(int pos, int ppos) {
			SplitInfo __ret;
			__ret = splitNearParElem(pos, ppos, false);
			return __ret;
		}
	
		/// <summary>
		/// Keeps elements 0..ppos-1 at pos and moves the rest into a new paragraph at pos + 1.
		/// newPar is par with its elements cleared, so it keeps the paragraph's other properties.
		/// If ppos equals the size, the second paragraph is empty.
		/// </summary>
		private SplitInfo splitNearParElem(int pos, int ppos, bool trimFirstBr) {
			RSPar par = content.getElems().get(pos).asPar();
			RSPar newPar = par.setElems(new RSParElems());
			// Each pass copies index ppos and then removes it, so the list shrinks toward ppos;
			// e.g. 5 elements with ppos 2 moves old elements 2, 3 and 4 and leaves 2 behind.
			for (; par.getElems().size() > ppos; par = par.setElems(par.getElems().remove(ppos))) {
				newPar = newPar.setElems(newPar.getElems().add(par.getElems().get(ppos)));
			}
			// The shortened paragraph replaces pos before the new one is inserted after it.
			// Modifiers are mapped once both are in place, and only then may trimFirstBr strip a
			// leading break from the new paragraph.
			content = content.setElems(content.getElems().put(pos, RSContentElem.createPar(par)));
			content = content.setElems(content.getElems().insert(pos + 1, RSContentElem.createPar(newPar)));
			MapperSplitParCond mapper = new MapperSplitParCond(context, pos, ppos);
			content = MapperHelper.mapContentCondSel(content, mapper);
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.createSplitPar(SplitParAction.create(pos, ppos))));
			if (trimFirstBr) {
				trimParFirstBr(pos + 1);
			}
			return SplitInfo.create(true, pos + 1, MapperInfo.createNoInfo());
		}
	
		/// <summary>
		/// Splits in two steps: the text element at parPos becomes two elements, the first ppos
		/// characters and the rest, and then everything from parPos + 1 moves to a new paragraph.
		/// E.g. "hello" cut at ppos 2 leaves "he" in place and starts the new paragraph with "llo".
		/// ppos must be in 0..length or Substring throws; a non-text pointer is an internal error.
		/// </summary>
		private SplitInfo splitInsideParElem(int pos, int parPos, RSParElemPtr ptr) {
			if (!ptr.isTextPos()) {
				throw ManipErrors.internalError();
			}
			int ppos = PtrHelper.getTextPos(ptr.asTextPos());
			RSPar par = content.getElems().get(pos).asPar();
			RSParElems elems = par.getElems();
			RSParElem elem = elems.get(parPos);
			String text = elem.getKind().asText();
			// setKind is applied to the same element both times, so both halves keep its other
			// properties.
			elems = elems.put(parPos, elem.setKind(RSParElemKind.createText(text.Substring(0, ppos))));
			elems = elems.insert(parPos + 1, elem.setKind(RSParElemKind.createText(text.Substring(ppos))));
			par = par.setElems(elems);
			RSPar newPar = par.setElems(new RSParElems());
			for (; par.getElems().size() > parPos + 1; par = par.setElems(par.getElems().remove(parPos + 1))) {
				newPar = newPar.setElems(newPar.getElems().add(par.getElems().get(parPos + 1)));
			}
			content = content.setElems(content.getElems().put(pos, RSContentElem.createPar(par)));
			content = content.setElems(content.getElems().insert(pos + 1, RSContentElem.createPar(newPar)));
			// The two mappers run combined in this order, and the two actions below are recorded
			// in the same order so the shape matches the mapping.
			MapperSplitTextInParCond mapper = new MapperSplitTextInParCond(context, pos, parPos, ppos);
			MapperSplitParCond m = new MapperSplitParCond(context, pos, parPos + 1);
			MapperCombinerCond cMapper = new MapperCombinerCond(mapper, m);
			content = MapperHelper.mapContentCondSel(content, cMapper);
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.createSplitTextInPar(SplitTextInParAction.create(pos, parPos, ppos))));
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.createSplitPar(SplitParAction.create(pos, parPos + 1))));
			return SplitInfo.create(true, pos + 1, MapperInfo.createNoInfo());
		}
	
		/// <summary>
		/// Turns a boundary pointer into an element index: the left side of element ppos is index
		/// ppos and the right side is ppos + 1. For text only the side is read, because the one
		/// caller gets here only when the caret is already at the start or end of that text.
		/// </summary>
		private int getParElemPos(int ppos, RSParElemPtr ptr) {
			int __ret;
			if (ptr.isOther()) {
				__ret = getOtherElemPos(ppos, ptr.asOther());
			}
			else {
				if (ptr.isTextPos()) {
					__ret = getTextElemPos(ppos, ptr.asTextPos());
				}
				else {
					throw ManipErrors.inconsistentSchema();
				}
			}
			return __ret;
		}
	
		private int getTextElemPos(int ppos, RSParTextPtr ptr) {
			int __ret;
			if (ptr.getSide().isLeft()) {
				__ret = ppos;
			}
			else {
				__ret = ppos + 1;
			}
			return __ret;
		}
	
		private int getOtherElemPos(int ppos, Side side) {
			int __ret;
			if (side.isLeft()) {
				__ret = ppos;
			}
			else {
				__ret = ppos + 1;
			}
			return __ret;
		}
	
		/// <summary>
		/// For other elements this is the right side. For text it is the right side of character
		/// length - 1; for empty text that is -1, so no character position matches.
		/// </summary>
		private bool isEndParElem(RSParElemPtr ptr, RSParElem elem) {
			bool __ret;
			if (ptr.isOther()) {
				__ret = ptr.asOther().isRight();
			}
			else {
				if (ptr.isTextPos()) {
					__ret = ptr.asTextPos().getSide().isRight() && ptr.asTextPos().getCharPos() == elem.getKind().asText().Length - 1;
				}
				else {
					throw ManipErrors.inconsistentSchema();
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// Left side of char 0 for text, left side for other elements.
		/// </summary>
		private bool isBeginParElem(RSParElemPtr ptr) {
			bool __ret;
			if (ptr.isOther()) {
				__ret = ptr.asOther().isLeft();
			}
			else {
				if (ptr.isTextPos()) {
					__ret = ptr.asTextPos().getCharPos() == 0 && ptr.asTextPos().getSide().isLeft();
				}
				else {
					throw ManipErrors.inconsistentSchema();
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// Folds a ParManip back: writes its paragraph at the editor's own position, remaps
		/// modifiers with the mapper it collected, and appends its shape. The position is not
		/// checked against this content, so the editor must come from getParManip on the same
		/// content.
		/// </summary>
		public virtual void updatePar(ParManip pm) {
			RSContentElems elems = content.getElems();
			elems = elems.put(pm.getPos(), RSContentElem.createPar(pm.getResult()));
			content = content.setElems(elems);
			content = MapperHelper.mapContentCondSel(content, pm.getMapper());
			this.shape = this.shape.concat(pm.getShape());
		}
	
		/// <summary>
		/// Splits so that the selection end closes its element. Page breaks and charts are not
		/// divided, so the split falls after them at pos + 1; grids, paragraphs and tables are cut
		/// after the pointed row or character.
		/// </summary>
		public virtual SplitInfo splitRight(RSSelPtr end) {
			SplitInfo __ret;
			int pos = end.getPos();
			RSSelElemPtr elemPtr = end.getElemPtr();
			if (elemPtr.isPageBr()) {
				__ret = SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
			}
			else {
				if (elemPtr.isChart()) {
					__ret = SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
				}
				else {
					if (elemPtr.isGridRow()) {
						__ret = splitRightInGrid(pos, elemPtr.asGridRow());
					}
					else {
						if (elemPtr.isPar()) {
							__ret = splitRightInPar(pos, elemPtr.asPar());
						}
						else {
							if (elemPtr.isTableRow()) {
								__ret = splitRightInTable(pos, elemPtr.asTableRow());
							}
							else {
								throw ManipErrors.inconsistentSchema();
							}
						}
					}
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// An end at the paragraph end splits after the paragraph; an other-element or text end is
		/// resolved below.
		/// </summary>
		private SplitInfo splitRightInPar(int pos, RSSelParPtr ptr) {
			SplitInfo __ret;
			if (ptr.isParEnd()) {
				__ret = SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
			}
			else {
				if (ptr.isOtherElem()) {
					__ret = splitRightAfterOther(pos, ptr.asOtherElem());
				}
				else {
					if (ptr.isTextElem()) {
						__ret = splitRightInsideText(pos, ptr.asTextElem());
					}
					else {
						throw ManipErrors.inconsistentSchema();
					}
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// The end pointer includes its character, so the cut goes after charPos. On the last
		/// character of the last element nothing is cut; on the last character of another element
		/// the list is cut before the next element; otherwise the text is cut with a right-side
		/// pointer at charPos.
		/// </summary>
		private SplitInfo splitRightInsideText(int pos, RSSelTextPtr ptr) {
			SplitInfo __ret;
			RSPar par = content.getElems().get(pos).asPar();
			if (ptr.getParElemPos() == par.getElems().size() - 1 && ptr.getCharPos() == par.getElems().get(ptr.getParElemPos()).getKind().asText().Length - 1) {
				__ret = SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
			}
			else {
				if (ptr.getCharPos() == par.getElems().get(ptr.getParElemPos()).getKind().asText().Length - 1) {
					__ret = splitNearParElem(pos, ptr.getParElemPos() + 1);
				}
				else {
					__ret = splitInsideParElem(pos, ptr.getParElemPos(), RSParElemPtr.createTextPos(RSParTextPtr.create(ptr.getCharPos(), Side.createRight())));
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// An end on the last element splits after the paragraph; otherwise the list is cut just
		/// after element ppos.
		/// </summary>
		private SplitInfo splitRightAfterOther(int pos, int ppos) {
			SplitInfo __ret;
			RSPar par = content.getElems().get(pos).asPar();
			if (ppos == par.getElems().size() - 1) {
				__ret = SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
			}
			else {
				__ret = splitNearParElem(pos, ppos + 1);
			}
			return __ret;
		}
	
		private SplitInfo splitRightInIter(int pos, RSIterRow row) {
			return SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
		}
	
		/// <summary>
		/// Cuts the grid from the header row through the selected row over all columns; the last
		/// column index is the column count - 1. For header and page-header rows the cut part, if
		/// any, is inserted at pos, which pushes the grid to pos + 1, and then the grid's header is
		/// removed, along with the page header for a page-header row. Detail and page-footer rows
		/// use the general split below. For a footer row the split falls after the grid.
		/// </summary>
		private SplitInfo splitRightInGrid(int pos, RSIterRow row) {
			RSGrid grid = getGrid(pos, content);
			ElementsAfterGridCut afterCut = GridCutHelper.cut(RSGridSelPtr.create(0, RSIterRow.createHeader()), RSGridSelPtr.create(grid.getColumns().size() - 1, row), grid);
			SplitInfo __ret;
			if (row.isHeader()) {
				RSContentElem cuted = afterCut.tryGetCuted();
				if (cuted != null) {
					insertContentElem(cuted, pos);
				}
				cutGridHeaders(pos + 1, true, false, false, false);
				__ret = SplitInfo.create(true, pos + 1, MapperInfo.createGridInfo(afterCut.getMapperInfo()));
			}
			else {
				if (row.isPageHeader()) {
					RSContentElem cuted = afterCut.tryGetCuted();
					if (cuted != null) {
						insertContentElem(cuted, pos);
					}
					cutGridHeaders(pos + 1, true, true, false, false);
					__ret = SplitInfo.create(true, pos + 1, MapperInfo.createGridInfo(afterCut.getMapperInfo()));
				}
				else {
					if (row.isDetail()) {
						__ret = splitRightInGrid(afterCut, pos, grid);
					}
					else {
						if (row.isPageFooter()) {
							__ret = splitRightInGrid(afterCut, pos, grid);
						}
						else {
							if (row.isFooter()) {
								__ret = SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
							}
							else {
								throw ManipErrors.inconsistentSchema();
							}
						}
					}
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// cuted, the part from the top through the selection, must exist, else wrongData. With a
		/// remainder, the mapper is built from the list before any change and runs first. The
		/// remainder then replaces the grid and cuted is inserted at pos, so cuted ends at pos and
		/// the remainder at pos + 1, the returned index. Without a remainder, cuted replaces the
		/// grid and no split is reported.
		/// </summary>
		private SplitInfo splitRightInGrid(ElementsAfterGridCut afterCut, int pos, RSGrid grid) {
			RSContentElems elems = content.getElems();
			RSContentElem remain = afterCut.tryGetRemain();
			RSContentElem cuted = afterCut.tryGetCuted();
			if (cuted == null) {
				throw ManipErrors.wrongData();
			}
			SplitInfo __ret;
			if (remain != null) {
				MapperGridHeadersCutCond mapper = new MapperGridHeadersCutCond(pos, grid, elems, afterCut.getMapperInfo(), true);
				content = MapperHelper.mapContentCondSel(content, mapper);
				replaceContentElem(remain, pos, ManipShape.EMPTY.add(ManipAction.create(context, ActionKind.mkReplaceContentElem(pos))));
				insertContentElem(cuted, pos);
				__ret = SplitInfo.create(true, pos + 1, MapperInfo.createGridInfo(afterCut.getMapperInfo()));
			}
			else {
				replaceContentElem(cuted, pos, ManipShape.EMPTY.add(ManipAction.create(context, ActionKind.mkReplaceContentElem(pos))));
				__ret = SplitInfo.create(false, pos + 1, MapperInfo.createGridInfo(afterCut.getMapperInfo()));
			}
			return __ret;
		}
	
		/// <summary>
		/// A flag takes effect only when the grid has that header or footer. All the cuts run on
		/// one GridManip and are folded back together by updateGrid, so the shape receives them in
		/// this order.
		/// </summary>
		private void cutGridHeaders(int pos, bool cutNormalHeader, bool cutPageHeader, bool cutPageFooter, bool cutNormalFooter) {
			RSGrid grid = getGrid(pos, content);
			GridManip gm = getGridManip(pos);
			if (cutNormalHeader && grid.tryGetNormalHeader() != null) {
				gm.cutNormalHeader();
			}
			if (cutPageHeader && grid.tryGetPageHeader() != null) {
				gm.cutPageHeader();
			}
			if (cutPageFooter && grid.tryGetPageFooter() != null) {
				gm.cutPageFooter();
			}
			if (cutNormalFooter && grid.tryGetNormalFooter() != null) {
				gm.cutNormalFooter();
			}
			updateGrid(gm);
		}
	
		/// <summary>
		/// The known non-grid kinds give wrongData; an unknown kind gives inconsistentSchema.
		/// </summary>
		private static RSGrid getGrid(int pos, RSContent content) {
			RSContentElem elem = content.getElems().get(pos);
			RSGrid __ret;
			if (elem.isGrid()) {
				__ret = elem.asGrid();
			}
			else {
				if (elem.isChart() || elem.isPageBr() || elem.isPar() || elem.isTable()) {
					throw ManipErrors.wrongData();
				}
				else {
					throw ManipErrors.inconsistentSchema();
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// Splits so that the selection start opens its element. Page breaks and charts split
		/// before themselves at pos, and a table start always passes cutStart false.
		/// </summary>
		public virtual SplitInfo splitLeft(RSSelPtr begin) {
			SplitInfo __ret;
			int pos = begin.getPos();
			RSSelElemPtr elemPtr = begin.getElemPtr();
			if (elemPtr.isPageBr()) {
				__ret = SplitInfo.create(false, pos, MapperInfo.createNoInfo());
			}
			else {
				if (elemPtr.isChart()) {
					__ret = SplitInfo.create(false, pos, MapperInfo.createNoInfo());
				}
				else {
					if (elemPtr.isGridRow()) {
						__ret = splitLeftInGrid(pos, elemPtr.asGridRow());
					}
					else {
						if (elemPtr.isPar()) {
							__ret = splitLeftInPar(pos, elemPtr.asPar());
						}
						else {
							if (elemPtr.isTableRow()) {
								__ret = splitLeftInTable(pos, elemPtr.asTableRow(), false);
							}
							else {
								throw ManipErrors.inconsistentSchema();
							}
						}
					}
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// A start at the paragraph end splits after the paragraph at pos + 1.
		/// </summary>
		private SplitInfo splitLeftInPar(int pos, RSSelParPtr ptr) {
			SplitInfo __ret;
			if (ptr.isParEnd()) {
				__ret = SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
			}
			else {
				if (ptr.isOtherElem()) {
					__ret = splitLeftBeforeOther(pos, ptr.asOtherElem());
				}
				else {
					if (ptr.isTextElem()) {
						__ret = splitLeftInText(pos, ptr.asTextElem());
					}
					else {
						throw ManipErrors.inconsistentSchema();
					}
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// A start at char 0 of element 0 splits before the paragraph. Char 0 of any other element
		/// cuts the list before that element, and any other start cuts the text with a left-side
		/// pointer at charPos.
		/// </summary>
		private SplitInfo splitLeftInText(int pos, RSSelTextPtr ptr) {
			SplitInfo __ret;
			if (ptr.getParElemPos() == 0 && ptr.getCharPos() == 0) {
				__ret = SplitInfo.create(false, pos, MapperInfo.createNoInfo());
			}
			else {
				if (ptr.getCharPos() == 0) {
					__ret = splitNearParElem(pos, ptr.getParElemPos());
				}
				else {
					__ret = splitInsideParElem(pos, ptr.getParElemPos(), RSParElemPtr.createTextPos(RSParTextPtr.create(ptr.getCharPos(), Side.createLeft())));
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// A start on element 0 splits before the paragraph; otherwise the list is cut before ppos.
		/// </summary>
		private SplitInfo splitLeftBeforeOther(int pos, int ppos) {
			SplitInfo __ret;
			if (ppos == 0) {
				__ret = SplitInfo.create(false, pos, MapperInfo.createNoInfo());
			}
			else {
				__ret = splitNearParElem(pos, ppos);
			}
			return __ret;
		}
	
		/// <summary>
		/// If row is at or above the row that NormalTableRowSelHelper.getMaxTableRow gives for row
		/// 0, no split is made and pos + 1 is returned. Otherwise rows row..last become a table
		/// selection, SelectionHelper.getRect widens it to a rectangle, and the table is split at
		/// the rectangle's first row.
		/// </summary>
		private SplitInfo splitLeftInTable(int pos, int row, bool cutStart) {
			RSContentElem elem = content.getElems().get(pos);
			RSTable table = asTable(elem);
			int startRow = NormalTableRowSelHelper.getMaxTableRow(table, 0);
			SplitInfo __ret;
			if (row <= startRow) {
				__ret = SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
			}
			else {
				RSTableSelPtrs sel = NormalTableRowSelHelper.convertToTableSel(table, row, table.getRows().size() - 1);
				RSTableSelPtrs unionRectangle = SelectionHelper.getRect(convert(sel.getBegin()), convert(sel.getEnd()), table);
				__ret = splitTableInsideRow(pos, unionRectangle.getBegin().getRow(), cutStart);
			}
			return __ret;
		}
	
		/// <summary>
		/// Any known non-table kind gives wrongData; an unknown kind gives inconsistentSchema.
		/// </summary>
		private static RSTable asTable(RSContentElem contentElem) {
			if (contentElem.isPar()) {
				throw ManipErrors.wrongData();
			}
			RSTable __ret;
			if (contentElem.isTable()) {
				__ret = contentElem.asTable();
			}
			else {
				if (contentElem.isGrid()) {
					throw ManipErrors.wrongData();
				}
				else {
					if (contentElem.isPageBr()) {
						throw ManipErrors.wrongData();
					}
					else {
						if (contentElem.isChart()) {
							throw ManipErrors.wrongData();
						}
						else {
							throw ManipErrors.inconsistentSchema();
						}
					}
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// Rows 0..row are widened to a rectangle and the table is split after its last row (end
		/// row + 1), with cutStart true. A row at or past the bound that getMinTableRow gives for
		/// the last row splits after the table.
		/// </summary>
		private SplitInfo splitRightInTable(int pos, int row) {
			RSTable table = content.getElems().get(pos).asTable();
			int maxRow = NormalTableRowSelHelper.getMinTableRow(table, table.getRows().size() - 1);
			SplitInfo __ret;
			if (row >= maxRow) {
				__ret = SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
			}
			else {
				RSTableSelPtrs sel = NormalTableRowSelHelper.convertToTableSel(table, 0, row);
				RSTableSelPtrs unionRectangle = SelectionHelper.getRect(convert(sel.getBegin()), convert(sel.getEnd()), table);
				__ret = splitTableInsideRow(pos, unionRectangle.getEnd().getRow() + 1, true);
			}
			return __ret;
		}
	
		/// <summary>
		/// Rebuilds the pointer from its row and column only.
		/// </summary>
		private static RSTableSelPtr convert(RSTableSelPtr s) {
			return RSTableSelPtr.create(s.getRow(), s.getCol());
		}
	
		/// <summary>
		/// Leaves rows 0..row-1 in a table at pos and rows row..last in a new table at pos + 1. The
		/// mapper is built from the unsplit table. splitRowAlong gets cutStart XOR true, which is
		/// the negation of cutStart.
		/// </summary>
		private SplitInfo splitTableInsideRow(int pos, int row, bool cutStart) {
			bool lastRowMap = true;
			RSTable table = content.getElems().get(pos).asTable();
			MapperTableRowSplitCond mapper = new MapperTableRowSplitCond(context, pos, row, cutStart, table);
			table = TableSpanSpliter.splitRowAlong(row, table, cutStart ^ lastRowMap);
			RSTableRows rows = table.getRows();
			RSBorderLinesArray lhb = table.getHorizBorders();
			RSBorderLinesArray lvb = table.getVertBorders();
			RSTableRows rows1 = RSTableRows.EMPTY;
			RSBorderLinesArray lhb1 = RSBorderLinesArray.EMPTY;
			RSBorderLinesArray lvb1 = RSBorderLinesArray.EMPTY;
			// Rows and vertical borders move one per row, but the first table also takes the next
			// horizontal border, so the line at the cut appears in both tables. E.g. 5 rows, 6
			// horizontal borders, row 2: the first table gets rows 0-1 and borders 0-2, and the
			// second keeps rows 2-4 and borders 2-5.
			for (int i = 0; i < row; i++) {
				rows1 = rows1.add(rows.get(0));
				lhb1 = lhb1.add(lhb.get(0));
				lvb1 = lvb1.add(lvb.get(0));
				rows = rows.remove(0);
				lhb = lhb.remove(0);
				lvb = lvb.remove(0);
			}
			lhb1 = lhb1.add(lhb.get(0));
			RSTable table1 = table.setHorizBorders(lhb1).setVertBorders(lvb1).setRows(rows1);
			table = table.setRows(rows).setHorizBorders(lhb).setVertBorders(lvb);
			// First half replaces pos and the second half is inserted after it in one list update,
			// before the modifiers are mapped.
			content = content.setElems(content.getElems().put(pos, RSContentElem.createTable(table1)).insert(pos + 1, RSContentElem.createTable(table)));
			content = MapperHelper.mapContentCondSel(content, mapper);
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.createTableRowSplit(TableRowSplitAction.create(pos, row))));
			return SplitInfo.create(true, pos + 1, MapperInfo.createNoInfo());
		}
	
		private SplitInfo splitLeftInIter(int pos, RSIterRow row) {
			return SplitInfo.create(false, pos, MapperInfo.createNoInfo());
		}
	
		/// <summary>
		/// Cuts from the selected row through the footer over all columns. For footer and
		/// page-footer rows the cut part, if any, goes after the grid at pos + 1, and then the
		/// grid's footer, and for a page-footer row also its page footer, is removed. Detail and
		/// page-header rows use the general split below. For a header row the split falls after the
		/// grid.
		/// </summary>
		private SplitInfo splitLeftInGrid(int pos, RSIterRow row) {
			RSGrid grid = getGrid(pos, content);
			ElementsAfterGridCut afterCut = GridCutHelper.cut(RSGridSelPtr.create(0, row), RSGridSelPtr.create(grid.getColumns().size() - 1, RSIterRow.createFooter()), grid);
			SplitInfo __ret;
			if (row.isFooter()) {
				RSContentElem cuted = afterCut.tryGetCuted();
				if (cuted != null) {
					insertContentElem(cuted, pos + 1);
				}
				cutGridHeaders(pos, false, false, false, true);
				__ret = SplitInfo.create(true, pos + 1, MapperInfo.createGridInfo(afterCut.getMapperInfo()));
			}
			else {
				if (row.isPageFooter()) {
					RSContentElem cuted = afterCut.tryGetCuted();
					if (cuted != null) {
						insertContentElem(cuted, pos + 1);
					}
					cutGridHeaders(pos, false, false, true, true);
					__ret = SplitInfo.create(true, pos + 1, MapperInfo.createGridInfo(afterCut.getMapperInfo()));
				}
				else {
					if (row.isDetail()) {
						__ret = splitLeftInGrid(afterCut, pos, grid);
					}
					else {
						if (row.isPageHeader()) {
							__ret = splitLeftInGrid(afterCut, pos, grid);
						}
						else {
							if (row.isHeader()) {
								__ret = SplitInfo.create(false, pos + 1, MapperInfo.createNoInfo());
							}
							else {
								throw ManipErrors.inconsistentSchema();
							}
						}
					}
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// cuted must exist, else wrongData. Without a remainder, cuted replaces the whole grid and
		/// no split is reported.
		/// </summary>
		private SplitInfo splitLeftInGrid(ElementsAfterGridCut afterCut, int pos, RSGrid grid) {
			RSContentElem remain = afterCut.tryGetRemain();
			RSContentElem cuted = afterCut.tryGetCuted();
			if (cuted == null) {
				throw ManipErrors.wrongData();
			}
			SplitInfo __ret;
			if (remain != null) {
				replaceContentElem(remain, pos, ManipShape.EMPTY.add(ManipAction.create(context, ActionKind.mkReplaceContentElem(pos))));
				// The remainder stays at pos and the cut part goes to pos + 1. The mapper is built
				// afterwards from that list, and the result points past both (NormalCut's deleteFirst
				// steps back one, onto the cut part).
				insertContentElem(cuted, pos + 1);
				MapperGridHeadersCutCond mapper = new MapperGridHeadersCutCond(pos, grid, content.getElems(), afterCut.getMapperInfo(), true);
				content = MapperHelper.mapContentCondSel(content, mapper);
				__ret = SplitInfo.create(true, pos + 2, MapperInfo.createGridInfo(afterCut.getMapperInfo()));
			}
			else {
				replaceContentElem(cuted, pos, ManipShape.EMPTY.add(ManipAction.create(context, ActionKind.mkReplaceContentElem(pos))));
				__ret = SplitInfo.create(false, pos + 1, MapperInfo.createGridInfo(afterCut.getMapperInfo()));
			}
			return __ret;
		}
	
		/// <summary>
		/// Same neighbour rule as getParManip, and its edits come back through updateTable.
		/// </summary>
		public virtual TableManip getTableManip(int pos) {
			RSContentElem prev = null;
			RSContentElem next = null;
			if (pos > 0) {
				prev = content.getElems().get(pos - 1);
			}
			if (pos < content.getElems().size() - 1) {
				next = content.getElems().get(pos + 1);
			}
			return new TableManip(new MapperIdentCond(), context, pos, content.getElems().get(pos).asTable(), prev, next);
		}
	
		/// <summary>
		/// Same fold-back steps as updatePar, for a table.
		/// </summary>
		public virtual void updateTable(TableManip tm) {
			RSContentElems elems = content.getElems();
			elems = elems.put(tm.getPos(), RSContentElem.createTable(tm.getResult()));
			content = content.setElems(elems);
			content = MapperHelper.mapContentCondSel(content, tm.getMapper());
			this.shape = this.shape.concat(tm.getShape());
		}
	
		/// <summary>
		/// Unlike the paragraph and table editors, this gets the whole element list instead of the
		/// two neighbours.
		/// </summary>
		public virtual GridManip getGridManip(int pos) {
			return new GridManip(new MapperIdentCond(), context, pos, content.getElems().get(pos).asGrid(), content.getElems());
		}
	
		public virtual void updateGrid(GridManip gm) {
			updateGrid(gm.getPos(), gm.getResult(), gm.getMapper(), gm.getShape());
		}
	
		/// <summary>
		/// Writes a grid without remapping and records nothing in the shape.
		/// </summary>
		public virtual void updateGrid(int pos, RSGrid res) {
			updateGrid(pos, res, new MapperIdentCond(), ManipShape.EMPTY);
		}
	
		/// <summary>
		/// Common body of the updateGrid forms: put, remap, then append the shape.
		/// </summary>
		public virtual void updateGrid(int pos, RSGrid res, CondSelMapper mapper, ManipShape sp) {
			RSContentElems elems = content.getElems();
			elems = elems.put(pos, RSContentElem.createGrid(res));
			content = content.setElems(elems);
			content = MapperHelper.mapContentCondSel(content, mapper);
			this.shape = this.shape.concat(sp);
		}
	
		/// <summary>
		/// Same fold-back steps for any element kind, with the mapper and shape supplied by the
		/// caller.
		/// </summary>
		public virtual void upadateElem(int pos, RSContentElem elem, CondSelMapper mapper, ManipShape newShape) {
			RSContentElems elems = content.getElems();
			elems = elems.put(pos, elem);
			content = content.setElems(elems);
			content = MapperHelper.mapContentCondSel(content, mapper);
			this.shape = this.shape.concat(newShape);
		}
	
		public virtual FullContentOptimizer getFullContentOptimizer(RSSel area, RSCaret caret) {
			return new FullContentOptimizer(content, caret, context, area);
		}
	
		/// <summary>
		/// Takes the optimizer's content as a whole, modifiers included, and appends its shape; no
		/// extra mapping is done here.
		/// </summary>
		public virtual void updateOptimizer(FullContentOptimizer fco) {
			content = fco.getContent();
			this.shape = this.shape.concat(fco.getShape());
		}

		/// <summary>
		/// Wraps the element at pos in a one-column grid whose cell holds grpElem followed by the
		/// original element, read from elems before put overwrites it. MapperGroupByCondInside runs
		/// on a throwaway copy (cm2), and its modifiers go into the cell content;
		/// MapperGroupByCondOutside then remaps this content's own modifiers after the grid is in
		/// place.
		/// </summary>
		public virtual void nestElemInGroupGrid(int pos, RSContentElem grpElem,
				NewElemStyle style, IterRef gbIter) {
			var elems = content.getElems();
			var mapper1 = new MapperGroupByCondInside(pos);
			var cm2 = MapperHelper.mapContentCondSel(content, mapper1);
			var assumedContentElem = elems.get(pos);
			elems = elems.put(pos, mkGroupGrid(pos,
					cm2.getContentModifiers(), grpElem, style, gbIter,
					assumedContentElem));
			content = content.setElems(elems);
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.mkGridGroupBy(pos)));
			var mapper = new MapperGroupByCondOutside(pos);
			content = MapperHelper.mapContentCondSel(content, mapper);
		}
		
		/// <summary>
		/// Fixed layout: left aligned, zero width, none-style borders of 0 pt, continuous page
		/// numbering, one column with a top-aligned cell. Only the iterator, cell margin, cell
		/// content and its modifiers vary; the fourth border list has two entries and the others
		/// one.
		/// </summary>
		private static RSContentElem mkGroupGrid(int pos,
				RSContentModifierArray mods, RSContentElem grpElem,
				NewElemStyle style, IterRef gbIter,
		        RSContentElem elem) {
			
			RSHAlign hAlign = RSHAlign.createLeft();
			Length gridWidth = LengthHelper.createZero();
			Length margLen = LengthHelper.createPt(0);
			bool pageNumberingContinous = true;
			RSBorderLine noneBL = RSBorderLine.create(LineStyle.createNone(), margLen, Color.createTransparent());
			RSBorderLines noneBLS = RSBorderLines.EMPTY;
			noneBLS = noneBLS.add(noneBL);
			RSGridBorder bdr = RSGridBorder.create(noneBLS, noneBLS, noneBLS, noneBLS.add(noneBL));
			RSGridColumns grcs = RSGridColumns.EMPTY;

			RSContent content = mkContent(grpElem, elem);
			content = content.setContentModifiers(mods);
			
			grcs = grcs
					.add(RSGridColumn.create(null, RSCell.create(RSVAlign
							.createTop(), null, content, DEFAULT_BACKGROUND_STYLE)));
			RSContentElem res = RSContentElem.mkGrid(gbIter, 
					hAlign, gridWidth, style.getCellMargin(), pageNumberingContinous,
					bdr, grcs, null, null, null, null, true, DEFAULT_BACKGROUND_STYLE);
			return res;
		}
		
		/// <summary>
		/// Content with exactly two elements, elem1 first.
		/// </summary>
		private static RSContent mkContent(RSContentElem elem1,
				RSContentElem elem2) {
			return ContentHelper.createWith(RSContentElems.EMPTY.add(elem1).add(elem2));
		}

		/// <summary>
		/// Moves the nested element named by elemPtr up so that it replaces the element at pos. The
		/// nested modifiers are mapped with MapperUngroupCond flag true and this content's with
		/// flag false, and the nested ones are then appended, so modifiers from inside the grid are
		/// kept.
		/// </summary>
		public virtual void pullUpNestedElem(int pos, RSContentElemPtr elemPtr) {
			RSContent ncontent = getNestedContent(elemPtr);
			RSContentElem nelem = ncontent.getElems().get(elemPtr.getPos());
			RSContentElems elems = content.getElems();
			elems = elems.put(pos, nelem);
			content = content.setElems(elems);
			MapperUngroupCond mapper1 = new MapperUngroupCond(pos, true);
			ncontent = MapperHelper.mapContentCondSel(ncontent, mapper1);
			MapperUngroupCond mapper = new MapperUngroupCond(pos, false);
			content = MapperHelper.mapContentCondSel(content, mapper);
			content = content.setContentModifiers(content.getContentModifiers().concat(ncontent.getContentModifiers()));
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.mkGridUngroup(pos, elemPtr)));
		}
	
		/// <summary>
		/// elemPtr's content pointer is cut by the length of this content's own pointer, so the
		/// rest is read relative to this content; e.g. a context pointer of 2 steps and an element
		/// pointer of 4 leaves the last 2 steps.
		/// </summary>
		private RSContent getNestedContent(RSContentElemPtr elemPtr) {
			elemPtr = elemPtr.setContent(cutPrefix(elemPtr.getContent(), context.getPtr().size()));
			return ReportManip.getNestedContent(content, elemPtr.getContent().getPtr());
		}
	
		/// <summary>
		/// Removes index 0 n times; n = 0 leaves the pointer unchanged.
		/// </summary>
		private RSReportContPtr cutPrefix(RSReportContPtr repPtr, int n) {
			RSContentPtr p = repPtr.getPtr();
			for (int i = 0; i < n; i++) {
				p = p.remove(0);
			}
			return repPtr.setPtr(p);
		}
	
		/// <summary>
		/// Only computes the remapped modifiers and changes nothing here; it reads the content
		/// argument, not the field.
		/// </summary>
		public virtual RSContentModifierArray getCutCondSel(RSContent content, RSSelPtr begin, RSSelPtr end, bool endOfPar, MapperInfo leftInfo, MapperInfo rightInfo) {
			MapperNormalCutCond mapper = new MapperNormalCutCond(begin, end, content, endOfPar, leftInfo, rightInfo);
			return ContentModifierRemapper.remap(content.getContentModifiers(), mapper);
		}
	
		/// <summary>
		/// Remaps the modifiers of the pasted content orig for insertion at ix, then adds each one
		/// under a title made unique against the current modifiers. The check runs again for each
		/// modifier, so titles added earlier in the loop count as taken.
		/// </summary>
		public virtual void mapPasteCondSels(RSContent orig, int ix) {
			MapperInsertContentElemAddCond mapper = new MapperInsertContentElemAddCond(ix, content, orig);
			RSContentModifierArray cms = ContentModifierRemapper.remap(orig.getContentModifiers(), mapper);
			if (cms.size() > 0) {
				for (int i = 0; i < cms.size(); i++) {
					String title = CondSelHelper.getUniqueCondSelTitle(cms.get(i).getTitle(), content.getContentModifiers());
					createCondSel(cms.get(i), title);
				}
			}
		}
	
		/// <summary>
		/// Null for the other known kinds; an unknown kind gives inconsistentSchema.
		/// </summary>
		private RSPar tryAsPar(RSContentElem elem) {
			if (elem.isPar()) {
				return elem.asPar();
			}
			else {
				if (elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart()) {
					return null;
				}
				else {
					throw ManipErrors.inconsistentSchema();
				}
			}
		}
	
		private bool isPar(RSContentElem elem) {
			bool __ret;
			__ret = tryAsPar(elem) != null;
			return __ret;
		}
	
		/// <summary>
		/// False for a non-paragraph and true only for a paragraph with no elements; pos must be in
		/// range.
		/// </summary>
		public virtual bool isEmptyPar(int pos) {
			RSContentElem elem = content.getElems().get(pos);
			RSPar par = tryAsPar(elem);
			bool __ret;
			__ret = par == null ? false : par.getElems().size() == 0;
			return __ret;
		}
	
		/// <summary>
		/// Runs joinPar only when pos has a following element (0..size-2) and both elements are
		/// paragraphs; otherwise it returns false and changes nothing. E.g. with 4 elements pos 3
		/// is rejected since there is no element 4. Unknown kinds still throw through tryAsPar.
		/// </summary>
		public virtual bool checkAndJoinPar(int pos, bool joinRight) {
			RSContentElems elems = content.getElems();
			bool __ret;
			if (pos < 0 || pos >= elems.size() - 1) {
				__ret = false;
			}
			else {
				if (!isPar(elems.get(pos)) || !isPar(elems.get(pos + 1))) {
					__ret = false;
				}
				else {
					joinPar(pos, joinRight);
					__ret = true;
				}
			}
			return __ret;
		}
	
		/// <summary>
		/// Computes cut modifiers for a grid selection without applying them.
		/// </summary>
		public virtual RSContentModifierArray getCutGridCondSel(RSGridSel sel, GridCutMapperInfo info) {
			int pos = sel.getGridPtr().getPos();
			MapperCutGridCond mapper = new MapperCutGridCond(pos, sel.getBegin(), sel.getEnd(), info);
			return ContentModifierRemapper.remap(content.getContentModifiers(), mapper);
		}
	
		/// <summary>
		/// Computes cut modifiers for the table rectangle given by the column and row bounds
		/// without applying them.
		/// </summary>
		public virtual RSContentModifierArray  getCutTableCondSel(int pos, int ixCB, int ixCE, int ixRB, int ixRE, RSTable table, RSTable cutTable) {
			MapperCutTableCond ctm = new MapperCutTableCond(pos, ixCB, ixCE, ixRB, ixRE,  table, cutTable);
			return ContentModifierRemapper.remap(content.getContentModifiers(), ctm);
		}
	
		/// <summary>
		/// Neighbours are null at either end of the list, and the mapper gets the grid's last
		/// column index (columns - 1).
		/// </summary>
		public virtual void changeGridIntoChart(int pos, RSChart chart) {
			RSGrid grid = getGrid(pos, content);
			RSContentElem prev = pos != 0 ? content.getElems().get(pos - 1) : null;
			RSContentElem next = pos != content.getElems().size() - 1 ? content.getElems().get(pos + 1) : null;
			MapperGridIntoChartCond cmap = new MapperGridIntoChartCond(pos, grid.getColumns().size() - 1, prev, next);
			RSContentElem cElem = RSContentElem.createChart(chart);
			exchangeElems(pos, cElem, cmap);
		}
		
		/// <summary>
		/// The mapper gets the new grid's last column index.
		/// </summary>
		public virtual void changeChartIntoGrid(int pos, RSGrid grid) {
			MapperChartIntoGridCond cmap = new MapperChartIntoGridCond(pos, grid.getColumns().size() - 1);
			RSContentElem gElem = RSContentElem.createGrid(grid);
			exchangeElems(pos, gElem, cmap);
		}
		
		/// <summary>
		/// Modifiers are mapped before the element is swapped, and the swap is recorded as a
		/// removal of one element followed by an insertion at the same pos.
		/// </summary>
		private void exchangeElems(int pos, RSContentElem elem, CondSelMapper mapper) {
			content = MapperHelper.mapContentCondSel(content, mapper);
			RSContentElems elems = content.getElems();
			elems = elems.remove(pos);
			elems = elems.insert(pos, elem);
			content = content.setElems(elems);
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.mkRemoveContentElems(1, null, null, pos, pos)));
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.mkInsertContentElem(pos, elem)));
		}
	
		/// <summary>
		/// Maps with the pasted-table mapper and its flag set to false.
		/// </summary>
		private void mapTablePasteCond(int pos, int currCol, int colsToAdd, int currRow, int rowsToAdd, RSTable table) {
			MapperTablePasteCond mapper = new MapperTablePasteCond(pos, currCol, colsToAdd, currRow, rowsToAdd, false, table);
			content = MapperHelper.mapContentCondSel(content, mapper);
		}
	
		private void mapGridPasteCond(int pos, int currCol, int colsToAdd) {
			MapperGridPasteCond mapper = new MapperGridPasteCond(pos, currCol, colsToAdd);
			content = MapperHelper.mapContentCondSel(content, mapper);
		}
	
		/// <summary>
		/// Puts the element and records nothing.
		/// </summary>
		public virtual void replaceContentElemWithoutMapping(RSContentElem elem, int pos) {
			replaceContentElem(elem, pos, ManipShape.EMPTY);
		}
	
		/// <summary>
		/// The caller passes the already widened grid; this records the action and remaps
		/// modifiers. With isColAfter the new columns start at currCol + 1, e.g. adding 2 after
		/// column 3 maps as an insertion at 4; otherwise they start at currCol.
		/// </summary>
		public virtual void addGridCols(RSContentElem grid, int pos, int currCol, int colsToAdd, bool isColAfter) {
			ManipAction action = ManipAction.create(context, ActionKind.createGridColsAdd(GridColsAddAction.create(pos, currCol, colsToAdd, isColAfter)));
			replaceContentElem(grid, pos, ManipShape.EMPTY.add(action));
			if (isColAfter) {
				mapGridPasteCond(pos, currCol + 1, colsToAdd);
			}
			else {
				mapGridPasteCond(pos, currCol, colsToAdd);
			}
		}
	
		/// <summary>
		/// Same pattern for tables. The action and the mapping use a count of 1 column; the old
		/// table goes into the action and newTable into the mapper.
		/// </summary>
		public virtual void addTableCols(RSTable newTable, RSTable table, int pos, int currCol, int colsToAdd, int currRow, bool isColAfter) {
			ManipAction action = ManipAction.create(context, ActionKind.createTableColsAdd(TableColsAddAction.create(pos, currCol, 1, isColAfter, table)));
			replaceContentElem(RSContentElem.createTable(newTable), pos, ManipShape.EMPTY.add(action));
			if (isColAfter) {
				mapTablePasteCond(pos, currCol + 1, 1, currRow, 0, newTable);
			}
			else {
				mapTablePasteCond(pos, currCol, 1, currRow, 0, newTable);
			}
		}
	
		/// <summary>
		/// Rows inserted under currRow map from currRow + 1, otherwise from currRow, with zero
		/// columns added.
		/// </summary>
		public virtual void addTableRows(RSTable newTable, RSTable table, int pos, int currCol, int currRow, int rowsToAdd, bool isInsertedUnder) {
			ManipAction action = ManipAction.create(context, ActionKind.createTableRowsAdd(TableRowsAddAction.create(pos, currRow, rowsToAdd, isInsertedUnder)));
			replaceContentElem(RSContentElem.createTable(newTable), pos, ManipShape.EMPTY.add(action));
			if (isInsertedUnder) {
				mapTablePasteCond(pos, currCol, 0, currRow + 1, rowsToAdd, newTable);
			}
			else {
				mapTablePasteCond(pos, currCol, 0, currRow, rowsToAdd, newTable);
			}
		}
	}
}
