using genrap.manip.impl.structmanip.intf;
using genrap.manip.impl.types;
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip.mappers;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.structmanip
{
    /// <summary>
    /// Class that manipulates the elements of a single paragraph (inserting, deleting, splitting) and keeps the mapper of conditional selections and the manipulation shape up to date
    /// </summary>
    public class ParManip
    {
        private int contentPos;
        private RSPar par;
        private CondSelMapper mapper;
        private ManipShape shape;
        private readonly RSContentElem before;
        private readonly RSContentElem after;
        private readonly RSReportContPtr context;

        public ParManip(CondSelMapper mapper, RSReportContPtr context, int contentPos, RSPar par, RSContentElem before, RSContentElem after)
        {
            this.contentPos = contentPos;
            this.par = par;
            this.mapper = mapper;
            this.before = before;
            this.after = after;
    	    this.context = context;
            shape = ManipShape.EMPTY;
        }

        /// <returns>paragraph of which inserting has just been done</returns>
        public virtual RSPar getResult()
        {
            return par;
        }

        /// <returns>mapper of conditional selections</returns>
        public virtual CondSelMapper getMapper()
        {
            return mapper;
        }

        /// <returns>shape of modyfication of a report schema after inserting</returns>
        public virtual ManipShape getShape()
        {
            return shape;
        }

        /// <summary>
        /// Inserts an element on given position, shiffting rest of elements
        /// </summary>
        public virtual void insertElem(int parPos, RSParElem elem)
        {
            RSParElems parElems = par.getElems();
            parElems = parElems.insert(parPos, elem);
            par = par.setElems(parElems);
            MapperInsertParElemCond map = new MapperInsertParElemCond(context,contentPos,parPos);
           shape = shape.add(ManipAction.create(context, ActionKind.createInsertParElem(InsertParElemAction.create(contentPos, parPos))));
            // Each change wraps the previous mapper, so mappings are applied in the order the
            // changes were made.
            mapper = new MapperCombinerCond(mapper,map);
        }

        /// <summary>
        /// Deletes elements from - to from array of paragraph elements
        /// </summary>
        public virtual void deleteElems(int from, int to)
        {
            RSParElems parElems = par.getElems();
            for (int i = from; i <= to; i++)
            {
                // Removing at "from" each time works because the remaining elements shift left;
                // with from 2 and to 4, index 2 is removed three times. The range is inclusive.
                parElems = parElems.remove(from);
            }
            // The mapper and the recorded action get the elements as they were before removal,
            // since "par" is only replaced after them.
            MapperRemoveParElemsCond map = new MapperRemoveParElemsCond(context,contentPos,from,to, par.getElems(), before, after);
            shape = shape.add(ManipAction.create(context, ActionKind.createRemoveParElems(RemoveParElemsAction.create(par.getElems(), contentPos, from, to,before, after ))));
            // The paragraph is updated only after the old elements have been handed to the mapper
            // and the shape.
            par = par.setElems(parElems);
            mapper = new MapperCombinerCond(mapper,map);
        }

        public virtual SplitInfo split(RSCaretParPtr ptr)
        {
            ParManip thiz = this;
            if (ptr.isParEnd())
            {
                // A caret at the paragraph end needs no split; the split point is the element
                // count.
                return SplitInfo.create(false,par.getElems().size(),MapperInfo.createNoInfo());
            }
            else
                if (ptr.isInside()) return thiz.splitParPos(ptr.asInside().getParPos(),ptr.asInside().getParElemPtr());

            throw ManipErrors.inconsistentSchema();
        }

        private SplitInfo splitParPos(int parPos, RSParElemPtr ptr)
        {
            ParManip thiz = this;
            if (ptr.isOther()){
                // A caret on the right of a non-text element splits after it, and on its left
                // splits before it; nothing is changed.
                return SplitInfo.create(false,!ptr.asOther().isLeft()?parPos+1:parPos,MapperInfo.createNoInfo());
            }
            else
                if (ptr.isTextPos()) return thiz.splitText(parPos, ptr.asTextPos());

            throw ManipErrors.inconsistentSchema();
        }

        private SplitInfo splitText(int parPos, RSParTextPtr ptr)
        {
            ParManip thiz = this;
            int cPos;
            string txt;
            // Left of the first character or right of the last one lies on an element boundary, so
            // no text is split.
            if (ptr.getCharPos() == 0 && ptr.getSide().isLeft()){
                return SplitInfo.create(false,parPos,MapperInfo.createNoInfo());      
            }
            else
                if (ptr.getCharPos() == getText(parPos).Length -1 && ptr.getSide().isRight()){
                return SplitInfo.create(false,parPos+1,MapperInfo.createNoInfo());
            }

            cPos = ptr.getCharPos();
            // The right side of a character means the cut falls after it, so the character stays
            // in the first piece.
            if (ptr.getSide().isRight()) cPos++; 
            txt = getText(parPos);
            return thiz.splitText(txt,parPos,cPos);
        }

        private string getText(int parPos)
        {
            return par.getElems().get(parPos).getKind().asText();
        }

        /// <summary>
        /// Returns position of par containing this paragraph
        /// </summary>
        /// <returns>position of cpntent element</returns>
        public virtual int getPos()
        {
            return contentPos;
        }

        /// <summary>
        /// Returns split info for ptr representing right end of selection. It should only be called for last element of paragraph in selection. Handles splitting exceptions
        /// </summary>
        /// <param name="end"></param>
        /// <returns>Split info containg information of how to split elements in paragraph to not to break selection</returns>
        /// <seealso cref="SplitInfo"/>
        public virtual SplitInfo splitRight(RSSelParPtr end)
        {
            ParManip thiz = this;
            if (end.isParEnd()) return SplitInfo.create(false,par.getElems().size(),MapperInfo.createNoInfo());
            else
                if (end.isOtherElem()) return thiz.splitRightNearOther(end.asOtherElem());
                else
                    if (end.isTextElem()) return thiz.splitRightNearText(end.asTextElem());

            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Tries to split element (text) and gives split info
        /// </summary>
        private SplitInfo splitRightNearText(RSSelTextPtr ptr)
        {
            ParManip thiz = this;
            string txt = thiz.getText(ptr.getParElemPos());
            int cPos;
            int elemPos;
            // The selection end lies on the last character, so the boundary is after the element
            // and nothing is split.
            if (ptr.getCharPos() == txt.Length - 1) return SplitInfo.create(false,ptr.getParElemPos()+1,MapperInfo.createNoInfo());
            // The selected end character must stay on the left piece, so the cut is one place
            // further.
            cPos = ptr.getCharPos()+1;
            elemPos = ptr.getParElemPos();
            return thiz.splitText(txt,elemPos,cPos);
        }

        /// <summary>
        /// Method which given text and position of char splits text on 2 pieces
        /// and insert after given element second element with rest of charactars
        /// </summary>
        /// <returns>information about split</returns>
        private SplitInfo splitText(string txt, int parPos, int cPos)
        {
            RSParElems parElems = par.getElems();
            RSParElem oldElem = parElems.get(parPos);
            // Both pieces keep the old element and only change its text, so the font is kept on
            // each half. cPos must lie within the text, because Substring throws otherwise; for
            // "abcd" and 2 the pieces are "ab" and "cd".
            parElems = parElems.put(parPos, oldElem.setKind(RSParElemKind.createText(txt.Substring(0, (cPos) - (0)))));
            parElems = parElems.insert(parPos + 1, oldElem.setKind(RSParElemKind.createText(txt.Substring(cPos))));
            par = par.setElems(parElems);
            MapperSplitTextInParCond map = new MapperSplitTextInParCond(context, contentPos, parPos, cPos);
            shape = shape.add(ManipAction.create(context, ActionKind.createSplitTextInPar(SplitTextInParAction.create(contentPos, parPos, cPos))));
            mapper = new MapperCombinerCond(mapper, map);
            // The returned position is that of the second piece, which is where the right part
            // begins.
            return SplitInfo.create(true,parPos+1,MapperInfo.createNoInfo());
        }

        private SplitInfo splitRightNearOther(int pos)
        {
            // For the selection end, the split point lies after the non-text element so that it
            // stays in the selection.
            return SplitInfo.create(false,pos+1,MapperInfo.createNoInfo());
        }

        /// <summary>
        /// Returns split info for ptr representing left end of selection. It should only be called for first element of paragraph in selection. Handles splitting exceptions
        /// </summary>
        /// <param name="begin"></param>
        /// <returns>Split info containg information of how to split elements in paragraph to not to break selection</returns>
        /// <seealso cref="SplitInfo"/>
        public virtual SplitInfo splitLeft(RSSelParPtr begin)
        {
            ParManip thiz = this;
            if (begin.isParEnd()) return SplitInfo.create(false,par.getElems().size(),MapperInfo.createNoInfo());
            else
                if (begin.isOtherElem()) return thiz.splitLeftNearOther(begin.asOtherElem());
                else
                    if (begin.isTextElem()) return thiz.splitLeftNearText(begin.asTextElem());

            throw ManipErrors.inconsistentSchema();
        }

        private SplitInfo splitLeftNearText(RSSelTextPtr ptr)
        {
            ParManip thiz = this;
            string txt = thiz.getText(ptr.getParElemPos());
            int cPos;
            int elemPos;
            // A selection starting at the first character already begins on an element boundary.
            if (ptr.getCharPos() == 0) return SplitInfo.create(false,ptr.getParElemPos(),MapperInfo.createNoInfo());
            cPos = ptr.getCharPos();
            elemPos = ptr.getParElemPos();
            return thiz.splitText(txt,elemPos,cPos);
        }

        private SplitInfo splitLeftNearOther(int pos)
        {
            // For the selection start, the split point lies before the non-text element.
            return SplitInfo.create(false,pos,MapperInfo.createNoInfo());
        }

        // setter
        public virtual void setPar(RSPar par)
        {
            this.par = par;
        }

        // creates optimizer for *this*
        public virtual ParOptimizer getOptimizer(RSCaret ptrOrNull,RSCondSel selectionOrNull)
        {
            RSContentElemPtr parPos=RSContentElemPtr.create(context,contentPos);
            return new ParOptimizer(par,mapper,ptrOrNull,parPos,selectionOrNull);
        }

        // updates par, mapper and shape from the optimizer
        public virtual void updateOptimizer(ParOptimizer opt)
        {
            par=opt.getPar();
            mapper=opt.getMapper();
            // Optimizer actions are appended after the actions this manipulator has already
            // recorded.
            shape = shape.concat(opt.getShape());
        }

        /// <summary>
        /// Only paragraphs give a result; the other known kinds give null, and an unknown kind is
        /// treated as an inconsistent schema.
        /// </summary>
        public static RSPar tryGetPar(RSContentElem ce)
        {
            if (ce.isPar())
            {
                return ce.asPar();
            }
            else
                if (ce.isTable())
            {
                return null;
            }
            else
                if (ce.isGrid())
            {
                return null;
            }
            else
                if (ce.isPageBr())
            {
                return null;
            }
            else
              if (ce.isChart())
            {
                return null;
            }

            throw ManipErrors.inconsistentSchema();
        }

    }
}
