/*
 * Rewrites line-break pointers (RSLinePtr) and carets (RSCaret) so they stay valid after one of
 * three edits under a report container pointer: joining the paragraph at pos+1 into the one at
 * pos, merging a run of adjacent same-font text elements inside one paragraph, and removing a
 * range of content elements. Each mapper's tryMap passes a break pointer and the mapper's context
 * to MappingWalker.map together with a nested ToplevelMapper, which calls back into the owner's
 * private top-level method. Each map(RSCaret) compares the caret's prefix with the context itself
 * before changing the suffix or prefix. The outer mappers keep only readonly fields set in their
 * constructors, so one instance describes one edit and can be applied to any number of pointers.
 */
using System;
using com.ms.vjsharp.lang;
namespace genrap.manip.impl.shape.mappers
{
    /// <summary>
    /// Renumbers pointers for a join in which element pos+1 of the context is absorbed into the
    /// paragraph at pos: later elements move down by one, and element positions taken from the
    /// absorbed paragraph are offset by parLen.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/impl/shape/intf/AllMapper;")]
    public class MapperJoinPar : genrap.manip.impl.shape.intf.AllMapper
    {
        /// <summary>
        /// Index of the paragraph that remains; pointers at pos+1 are moved onto this index.
        /// </summary>
        private readonly int pos;
        /// <summary>
        /// Offset added to the paragraph-element position of any pointer that came from the
        /// absorbed paragraph, so that it lands after the content already at pos.
        /// </summary>
        private readonly int parLen;
        /// <summary>
        /// Only pointers that sit in this container are remapped.
        /// </summary>
        private readonly genrap.reportschema.selAndPtrs.RSReportContPtr context;
        public MapperJoinPar(genrap.reportschema.selAndPtrs.RSReportContPtr context, int pos, int parLen)
        {
            this.pos = pos;
            this.parLen = parLen;
            this.context = context;
        }
        /// <summary>
        /// The walker receives a ToplevelMapper wrapping this instance, so its callback reaches
        /// mapToplevel; how null or pointers outside the context are handled is decided inside
        /// MappingWalker.
        /// </summary>
        public virtual genrap.reportschema.RSLinePtr tryMap(genrap.reportschema.RSLinePtr pBrOrNull)
        {
            var result = MappingWalker.map(pBrOrNull, this.context, 
                new MapperJoinPar.ToplevelMapper(this));
            return result;
        }
        /// <summary>
        /// Example with pos=3, parLen=5: breaks at 2 or 3 are returned as they are, a break at 5
        /// becomes 4, and a break at 4 (pos+1) becomes position 3 with its line run through
        /// mapNextPar, so a paragraph line at parPos 2 ends at parPos 7.
        /// </summary>
        private genrap.reportschema.RSLinePtr mapToplevel(genrap.reportschema.RSLinePtr pbreak)
        {
            genrap.reportschema.RSLinePtr result;
            // Breaks at or before the kept paragraph are not affected by removing the element
            // after it.
            if (pbreak.getPos() <= this.pos)
            {
                result = pbreak;
            }
            else
            {
                // Beyond the absorbed paragraph, one element has disappeared, so the index drops
                // by exactly one.
                if (pbreak.getPos() > this.pos + 1)
                {
                    result = pbreak.setPos(pbreak.getPos() - 1);
                }
                else
                {
                    // The break was in the absorbed paragraph: it moves to the kept index, and its
                    // line must also be shifted, otherwise it would point at the old start of the
                    // merged content.
                    result = pbreak.setPos(this.pos).setLine(this.mapNextPar(pbreak.getLine()));
                }
            }
            return result;
        }
        /// <summary>
        /// A before-element line keeps its meaning on the merged paragraph and is returned
        /// unchanged; a paragraph line is shifted by parLen; any other line kind is rejected with
        /// wrongData.
        /// </summary>
        private genrap.reportschema.LineType mapNextPar(genrap.reportschema.LineType line)
        {
            genrap.reportschema.LineType result;
            if (line.isBeforeElem())
            {
                result = line;
            }
            else
            {
                if (line.isPar())
                {
                    // Builds a new paragraph line from the shifted par pointer, e.g. parPos 0 with
                    // parLen 5 becomes parPos 5.
                    result = genrap.reportschema.LineType.createPar(line.asPar().setParPos(line.asPar().getParPos() + this.parLen));
                }
                else
                {
                    throw genrap.manip.impl.err.ManipErrors.wrongData();
                }
            }
            return result;
        }
        /// <summary>
        /// Only carets whose prefix is exactly this.context are touched. Within it, a caret inside
        /// the absorbed paragraph or at its end is moved into the first paragraph, and carets past
        /// it move down by one. A caret before or after the element keeps its suffix.
        /// </summary>
        public virtual genrap.reportschema.selAndPtrs.RSCaret map(genrap.reportschema.selAndPtrs.RSCaret caret)
        {
            genrap.reportschema.selAndPtrs.RSCaretPtr sufix = caret.getSufix();
            // A caret whose prefix differs in any way from context is returned without change.
            if (genrap.manip.impl.helpers.ContextComparator.isSame(caret.getPrefix(), this.context))
            {
                // A join needs elements at pos and pos+1, so an empty-content suffix in this
                // container cannot describe the data being mapped.
                if (sufix.isEmptyContent())
                {
                    throw genrap.manip.impl.err.ManipErrors.wrongData();
                }
                if (sufix.isInside())
                {
                    genrap.reportschema.selAndPtrs.RSCaretInsidePtr rSCaretInsidePtr = sufix.asInside();
                    // Both checks read rSCaretInsidePtr, which keeps the original position even
                    // after sufix is replaced here, so the two branches cannot both apply. With
                    // pos=3 a caret at 6 becomes 5.
                    if (rSCaretInsidePtr.getPos() > this.pos + 1)
                    {
                        sufix = genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(rSCaretInsidePtr.setPos(rSCaretInsidePtr.getPos() - 1));
                    }
                    // The caret is on the absorbed element itself.
                    if (rSCaretInsidePtr.getPos() == this.pos + 1)
                    {
                        if (rSCaretInsidePtr.getElemPtr().isPar())
                        {
                            genrap.reportschema.selAndPtrs.RSCaretParPtr rSCaretParPtr = rSCaretInsidePtr.getElemPtr().asPar();
                            // A paragraph caret that is neither at the end nor inside does not fit
                            // the schema. The absorbed paragraph's end is the joined paragraph's end.
                            if (!rSCaretParPtr.isParEnd())
                            {
                                if (rSCaretParPtr.isInside())
                                {
                                    // Inside the text: position and parPos are both rewritten by
                                    // mapInside.
                                    sufix = this.mapInside(rSCaretParPtr.asInside());
                                }
                                else
                                {
                                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                                }
                            }
                            else
                            {
                                // Only the element index changes; the par-end pointer is kept as
                                // it is.
                                sufix = genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(rSCaretInsidePtr.setPos(this.pos));
                            }
                        }
                        else
                        {
                            // Before-element and after-element carets pass through with their
                            // suffix unchanged; any other element pointer kind is an inconsistent
                            // schema.
                            if (!rSCaretInsidePtr.getElemPtr().isAfterElem())
                            {
                                if (!rSCaretInsidePtr.getElemPtr().isBeforeElem())
                                {
                                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Under the context only empty-content and inside suffixes are expected; the
                    // empty case was rejected earlier, so every other kind ends here.
                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                }
                // Runs for every caret in this container, including ones before pos whose suffix
                // was not changed.
                caret = caret.setSufix(sufix);
            }
            return caret;
        }
        /// <summary>
        /// Rebuilds the whole suffix chain at index pos around the shifted element pointer. With
        /// parLen 5, a caret at parPos 2 of the absorbed paragraph ends at parPos 7; other fields
        /// of caretElemPar are carried over as they are.
        /// </summary>
        private genrap.reportschema.selAndPtrs.RSCaretPtr mapInside(genrap.reportschema.selAndPtrs.RSCaretElemPar caretElemPar)
        {
            caretElemPar = caretElemPar.setParPos(caretElemPar.getParPos() + this.parLen);
            return genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretInsidePtr.create(this.pos, genrap.reportschema.selAndPtrs.RSCaretElemPtr.createPar(genrap.reportschema.selAndPtrs.RSCaretParPtr.createInside(caretElemPar))));
        }
        /// <summary>
        /// Calls ObjectImpl.clone(this) without using its return value, then returns the shallow
        /// copy made by object.MemberwiseClone; the attribute lists CloneNotSupportedException as
        /// what it may throw.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077), 
            com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Text comes from ObjectImpl.jloToString rather than from this class's fields.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        /// <summary>
        /// Adapter that lets MappingWalker call the owner's private mapToplevel through the
        /// PBreakToplevelMapper interface; being nested, it can reach that private method.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/impl/shape/intf/PBreakToplevelMapper;"), 
            com.ms.vjsharp.cor.InnerAttribute, 
            com.ms.vjsharp.cor.JavaFlags(32)]
        public class ToplevelMapper : genrap.manip.impl.shape.intf.PBreakToplevelMapper
        {
            /// <summary>
            /// Set once in the constructor; every tryMap call is forwarded through it.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), 
            com.ms.vjsharp.cor.JavaFlags(32770)]
            private MapperJoinPar owner;
            public virtual genrap.reportschema.RSLinePtr tryMap(
                genrap.reportschema.RSLinePtr pbreak)
            {
                return this.owner.mapToplevel(pbreak);
            }
            /// <summary>
            /// owner is stored before the null check; for null the only extra step is the
            /// ObjectImpl.getClass call.
            /// </summary>
            public ToplevelMapper(
                MapperJoinPar owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
            /// <summary>
            /// Same clone pattern as the outer class: ObjectImpl.clone first, then a shallow copy.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227077), 
            com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            /// <summary>
            /// Delegates to ObjectImpl.jloToString like the outer class.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
namespace genrap.manip.impl.shape.mappers
{
    /// <summary>
    /// Renumbers pointers into paragraph pos of the context when the text elements from l+1 up to
    /// the end of a same-font run are merged into one element. Pointers after the run move down,
    /// and pointers inside it move to the run's first element with their character position
    /// increased by the text of the merged elements in front of them.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/impl/shape/intf/AllMapper;")]
    public class MapperParOptimizer : genrap.manip.impl.shape.intf.AllMapper
    {
        /// <summary>
        /// Element indices, kinds, fonts and text lengths are read from this paragraph, so it must
        /// show the elements as the mapped pointers still see them.
        /// </summary>
        private readonly genrap.reportschema.document.RSPar par;
        /// <summary>
        /// One less than the first element index of the run; the run starts at l+1.
        /// </summary>
        private readonly int l;
        /// <summary>
        /// Index of the paragraph within context; break pointers and carets at other indices are
        /// left alone.
        /// </summary>
        private readonly int pos;
        /// <summary>
        /// Highest element index the run may reach, even when further same-font text follows.
        /// </summary>
        private readonly int max;
        private readonly genrap.reportschema.selAndPtrs.RSReportContPtr context;
        public MapperParOptimizer(genrap.reportschema.selAndPtrs.RSReportContPtr context, int pos, genrap.reportschema.document.RSPar par, int l, int max)
        {
            this.par = par;
            this.l = l;
            this.max = max;
            this.context = context;
            this.pos = pos;
        }
        /// <summary>
        /// Same delegation as in the other mappers: MappingWalker.map with the context and a
        /// ToplevelMapper that calls mapToplevel.
        /// </summary>
        public virtual genrap.reportschema.RSLinePtr tryMap(genrap.reportschema.RSLinePtr pBrOrNull)
        {
            var result = MappingWalker.map(pBrOrNull, this.context, 
                new MapperParOptimizer.ToplevelMapper(this));
            return result;
        }
        /// <summary>
        /// Finds the run and remaps one paragraph break. Example with l=1 and elements 2, 3, 4
        /// being same-font text while 5 is not: the loop ends with right=5, so the run is 2..4. A
        /// break at parPos 6 moves to 4; a break at parPos 4 with char 1, where elements 2 and 3
        /// have lengths 3 and 4, moves to parPos 2, char 8.
        /// </summary>
        private genrap.reportschema.RSLinePtr mapToplevel(genrap.reportschema.RSLinePtr pBr)
        {
            int left = this.l;
            int textLen = 0;
            // Null when the break is not a paragraph line at pos in a context whose pointer list
            // is empty; such breaks are returned as they are.
            genrap.reportschema.ParLinePtr parLinePtr = this.tryGetBreak(pBr);
            genrap.reportschema.RSLinePtr result;
            if (parLinePtr == null)
            {
                result = pBr;
                return result;
            }
            textLen = 0;
            // left is the first element of the run and right is the first candidate to join it.
            left++;
            int right = left + 1;
            // With fewer than two elements from left, or right already beyond max, there is
            // nothing to merge. This also returns before get(left) could be asked for an index
            // past the end.
            if (right >= this.par.getElems().size() || (right > this.max))
            {
                result = pBr;
                return result;
            }
            genrap.reportschema.document.RSFont font = this.par.getElems().get(left).getFont();
            // Grows the run while both left and right are text and right has the font of left.
            // Each pass adds the length of element right-1, so the length of the run's last
            // element is never counted; a pointer on that element needs only the lengths in front
            // of it.
            for (; right < this.par.getElems().size() && (right <= this.max) && (this.par.getElems().get(left).getKind().isText() && this.par.getElems().get(right).getKind().isText() && this.par.getElems().get(right).getFont().eq(font)); right++)
            {
                textLen = this.updateTextLen(parLinePtr, textLen, right);
            }
            // A one-element run leaves right at left+1, which gives both offsets zero and returns
            // the pointer unchanged.
            parLinePtr = this.updateSingleCaretElem(parLinePtr, left, right, textLen);
            // The new paragraph line replaces the old one only when it is not null.
            pBr = this.updateBreak(pBr, parLinePtr, left, right, textLen);
            result = pBr;
            return result;
        }
        private genrap.reportschema.RSLinePtr updateBreak(genrap.reportschema.RSLinePtr oldPBr, genrap.reportschema.ParLinePtr pbreak, int l, int r, int breaksTextLen)
        {
            if (pbreak != null)
            {
                oldPBr = oldPBr.setLine(genrap.reportschema.LineType.createPar(pbreak));
            }
            return oldPBr;
        }
        private genrap.reportschema.ParLinePtr tryGetBreak(genrap.reportschema.RSLinePtr br)
        {
            genrap.reportschema.ParLinePtr result;
            // The empty-pointer-list condition limits this mapper to breaks whose container
            // pointer has no entries.
            if (br.getPos() == this.pos && br.getLine().isPar() && this.context.getPtr().size() == 0)
            {
                result = br.getLine().asPar();
            }
            else
            {
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Counts element r-1 only when it lies before the pointer's parPos, so only text in front
        /// of the pointer contributes to its new character offset.
        /// </summary>
        private int updateTextLen(genrap.reportschema.ParLinePtr ptr, int textLen, int r)
        {
            if (ptr != null && r - 1 < ptr.getParPos())
            {
                textLen += com.ms.vjsharp.lang.StringImpl.length(this.par.getElems().get(r - 1).getKind().asText());
            }
            return textLen;
        }
        /// <summary>
        /// Same run search as mapToplevel, applied to a caret inside paragraph pos; the run limits,
        /// loop and offsets match so that breaks and carets for the same merge agree.
        /// </summary>
        public virtual genrap.reportschema.selAndPtrs.RSCaret map(genrap.reportschema.selAndPtrs.RSCaret caret)
        {
            int left = this.l;
            int textLen = 0;
            // Null for a caret outside context, at another index, not on a paragraph, or at the
            // paragraph end; those carets are returned unchanged.
            genrap.reportschema.selAndPtrs.RSCaretElemPar carElemPar = this.tryGetCaretElemPar(caret);
            genrap.reportschema.selAndPtrs.RSCaret result;
            if (carElemPar == null)
            {
                result = caret;
                return result;
            }
            textLen = 0;
            left++;
            int right = left + 1;
            if (right >= this.par.getElems().size() || (right > this.max))
            {
                result = caret;
                return result;
            }
            genrap.reportschema.document.RSFont font = this.par.getElems().get(left).getFont();
            for (; right < this.par.getElems().size() && (right <= this.max) && (this.par.getElems().get(left).getKind().isText() && this.par.getElems().get(right).getKind().isText() && this.par.getElems().get(right).getFont().eq(font)); right++)
            {
                textLen = this.updateTextLen(carElemPar, textLen, right);
            }
            carElemPar = this.updateSingleCaretElem(carElemPar, left, right, textLen);
            caret = this.updateCaret(caret, carElemPar);
            result = caret;
            return result;
        }
        /// <summary>
        /// Unlike the break version, a caret that is not at a text position never collects a
        /// length, so its character offset stays zero.
        /// </summary>
        private int updateTextLen(genrap.reportschema.selAndPtrs.RSCaretElemPar carElemPar, int textLen, int r)
        {
            if (carElemPar != null && carElemPar.getParElemPtr().isTextPos() && r - 1 < carElemPar.getParPos())
            {
                textLen += com.ms.vjsharp.lang.StringImpl.length(this.par.getElems().get(r - 1).getKind().asText());
            }
            return textLen;
        }
        /// <summary>
        /// For a pointer past the run (r-1 &lt; parPos) the parPos drops by the run length minus
        /// one, e.g. l=2, r=5 gives offset -2. For a pointer inside the run it moves to l and gains
        /// the collected text length. Pointers before l are not touched.
        /// </summary>
        private genrap.reportschema.ParLinePtr updateSingleCaretElem(genrap.reportschema.ParLinePtr ptr, int l, int r, int textLen)
        {
            if (ptr != null && ptr.getParPos() >= l)
            {
                int parPosOffset = 0;
                int charOffset = 0;
                if (r - 1 < ptr.getParPos())
                {
                    parPosOffset = l - (r - 1);
                    charOffset = 0;
                }
                else
                {
                    parPosOffset = l - ptr.getParPos();
                    charOffset = textLen;
                }
                // Both offsets zero means the pointer is already where the merged element keeps
                // it, for example on the first element of the run.
                if (parPosOffset != 0 || charOffset != 0)
                {
                    ptr = this.updateCaretElem(ptr, parPosOffset, charOffset);
                }
            }
            return ptr;
        }
        /// <summary>
        /// Caret counterpart of the method above with identical offset rules, for RSCaretElemPar
        /// instead of ParLinePtr.
        /// </summary>
        private genrap.reportschema.selAndPtrs.RSCaretElemPar updateSingleCaretElem(genrap.reportschema.selAndPtrs.RSCaretElemPar carElemPar, int l, int r, int textLen)
        {
            if (carElemPar != null && carElemPar.getParPos() >= l)
            {
                int parPosOffset = 0;
                int charOffset = 0;
                if (r - 1 < carElemPar.getParPos())
                {
                    parPosOffset = l - (r - 1);
                    charOffset = 0;
                }
                else
                {
                    parPosOffset = l - carElemPar.getParPos();
                    charOffset = textLen;
                }
                if (parPosOffset != 0 || charOffset != 0)
                {
                    carElemPar = this.updateCaretElem(carElemPar, parPosOffset, charOffset);
                }
            }
            return carElemPar;
        }
        /// <summary>
        /// Applies a parPos shift toward lower indices and a character shift further into the text.
        /// Offsets in any other direction give null, which updateBreak treats as leaving the break
        /// as it was.
        /// </summary>
        private genrap.reportschema.ParLinePtr updateCaretElem(genrap.reportschema.ParLinePtr ptr, int parPosOffset, int charOffset)
        {
            genrap.reportschema.ParLinePtr result;
            if (parPosOffset == 0 && charOffset == 0)
            {
                result = ptr;
            }
            else
            {
                if (parPosOffset <= 0 && charOffset >= 0)
                {
                    genrap.reportschema.ParLinePtr parLinePtr = ptr.setParPos(ptr.getParPos() + parPosOffset);
                    if (charOffset > 0)
                    {
                        // The character shift goes through PageBreakHelper.addToCharPos on the
                        // element position.
                        parLinePtr = parLinePtr.setElemPos(genrap.manip.impl.helpers.PageBreakHelper.addToCharPos(parLinePtr.getElemPos(), charOffset));
                    }
                    result = parLinePtr;
                }
                else
                {
                    result = null;
                }
            }
            return result;
        }
        /// <summary>
        /// Caret version: the parPos always shifts, but the character offset is added only when the
        /// element pointer is a text position; other element pointers keep their inner value.
        /// </summary>
        private genrap.reportschema.selAndPtrs.RSCaretElemPar updateCaretElem(genrap.reportschema.selAndPtrs.RSCaretElemPar carElemPar, int parPosOffset, int charOffset)
        {
            genrap.reportschema.selAndPtrs.RSCaretElemPar result;
            if (parPosOffset == 0 && charOffset == 0)
            {
                result = carElemPar;
            }
            else
            {
                if (parPosOffset <= 0 && charOffset >= 0)
                {
                    genrap.reportschema.selAndPtrs.RSCaretElemPar rSCaretElemPar = carElemPar.setParPos(carElemPar.getParPos() + parPosOffset);
                    genrap.reportschema.selAndPtrs.RSParElemPtr parElemPtr = rSCaretElemPar.getParElemPtr();
                    if (parElemPtr.isTextPos())
                    {
                        genrap.reportschema.selAndPtrs.RSParTextPtr rSParTextPtr = parElemPtr.asTextPos();
                        if (charOffset > 0)
                        {
                            rSParTextPtr = rSParTextPtr.setCharPos(rSParTextPtr.getCharPos() + charOffset);
                        }
                        rSCaretElemPar = rSCaretElemPar.setParElemPtr(genrap.reportschema.selAndPtrs.RSParElemPtr.createTextPos(rSParTextPtr));
                    }
                    result = rSCaretElemPar;
                }
                else
                {
                    result = null;
                }
            }
            return result;
        }
        /// <summary>
        /// Reduces a caret to its paragraph element pointer when its prefix is the same as context;
        /// otherwise the result is null.
        /// </summary>
        private genrap.reportschema.selAndPtrs.RSCaretElemPar tryGetCaretElemPar(genrap.reportschema.selAndPtrs.RSCaret car)
        {
            genrap.reportschema.selAndPtrs.RSCaretElemPar result;
            if (car == null)
            {
                result = null;
            }
            else
            {
                if (genrap.manip.impl.helpers.ContextComparator.isSame(car.getPrefix(), this.context))
                {
                    result = this.tryGetCaretElemPar(car.getSufix());
                }
                else
                {
                    result = null;
                }
            }
            return result;
        }
        /// <summary>
        /// Yields a value only for an inside suffix at index pos whose element is a paragraph and
        /// whose paragraph pointer is inside it rather than at its end.
        /// </summary>
        private genrap.reportschema.selAndPtrs.RSCaretElemPar tryGetCaretElemPar(genrap.reportschema.selAndPtrs.RSCaretPtr car)
        {
            genrap.reportschema.selAndPtrs.RSCaretElemPar result;
            if (car == null)
            {
                result = null;
            }
            else
            {
                if (car.isInside())
                {
                    genrap.reportschema.selAndPtrs.RSCaretInsidePtr rSCaretInsidePtr = car.asInside();
                    if (rSCaretInsidePtr.getPos() != this.pos)
                    {
                        result = null;
                    }
                    else
                    {
                        genrap.reportschema.selAndPtrs.RSCaretElemPtr elemPtr = rSCaretInsidePtr.getElemPtr();
                        if (elemPtr.isPar())
                        {
                            genrap.reportschema.selAndPtrs.RSCaretParPtr rSCaretParPtr = elemPtr.asPar();
                            if (rSCaretParPtr.isInside())
                            {
                                result = rSCaretParPtr.asInside();
                            }
                            else
                            {
                                result = null;
                            }
                        }
                        else
                        {
                            result = null;
                        }
                    }
                }
                else
                {
                    result = null;
                }
            }
            return result;
        }
        /// <summary>
        /// old.getSufix().asInside() is only reached with a non-null carElemPar, which
        /// tryGetCaretElemPar gave only for inside suffixes. The index from the old suffix is kept,
        /// and only its element pointer is replaced.
        /// </summary>
        private genrap.reportschema.selAndPtrs.RSCaret updateCaret(genrap.reportschema.selAndPtrs.RSCaret old, genrap.reportschema.selAndPtrs.RSCaretElemPar carElemPar)
        {
            if (carElemPar != null)
            {
                genrap.reportschema.selAndPtrs.RSCaretElemPtr carElemPtr = genrap.reportschema.selAndPtrs.RSCaretElemPtr.createPar(genrap.reportschema.selAndPtrs.RSCaretParPtr.createInside(carElemPar));
                genrap.reportschema.selAndPtrs.RSCaretInsidePtr rSCaretInsidePtr = old.getSufix().asInside();
                rSCaretInsidePtr = rSCaretInsidePtr.setElemPtr(carElemPtr);
                old = genrap.reportschema.selAndPtrs.RSCaret.create(old.getPrefix(), genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(rSCaretInsidePtr));
            }
            return old;
        }
        /// <summary>
        /// ObjectImpl.clone is called first and its value dropped; the shallow copy comes from
        /// object.MemberwiseClone.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077), 
            com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// String form comes from ObjectImpl.jloToString.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        /// <summary>
        /// Forwards the walker's tryMap to the owner's private mapToplevel.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/impl/shape/intf/PBreakToplevelMapper;"), 
            com.ms.vjsharp.cor.InnerAttribute, 
            com.ms.vjsharp.cor.JavaFlags(32)]
        public class ToplevelMapper : genrap.manip.impl.shape.intf.PBreakToplevelMapper
        {
            /// <summary>
            /// Back reference to the mapper whose run parameters are used.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32770), 
            System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private MapperParOptimizer owner;
            public virtual genrap.reportschema.RSLinePtr tryMap(genrap.reportschema.RSLinePtr pbreak)
            {
                return this.owner.mapToplevel(pbreak);
            }
            /// <summary>
            /// Assigns owner first; a null owner leads only to the ObjectImpl.getClass call.
            /// </summary>
            public ToplevelMapper(MapperParOptimizer owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
            /// <summary>
            /// Same clone pattern as the enclosing class.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227077), 
            com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
namespace genrap.manip.impl.shape.mappers
{
    /// <summary>
    /// Renumbers pointers after elements from..to (inclusive) are removed from a container of
    /// elemsCount elements. Pointers inside the range move to the end of the element before it or
    /// to the start of the one after it, and pointers past it move down by the number removed.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/impl/shape/intf/AllMapper;")]
    public class MapperRemoveContentElems : genrap.manip.impl.shape.intf.AllMapper
    {
        /// <summary>
        /// First removed index; together with to it gives removedCount = to - from + 1.
        /// </summary>
        private readonly int from;
        private readonly int to;
        /// <summary>
        /// Number of elements before removal; equal to removedCount means the container becomes
        /// empty.
        /// </summary>
        private readonly int elemsCount;
        /// <summary>
        /// Element in front of the range, or null; preferred when relocating a caret out of the
        /// range.
        /// </summary>
        private readonly genrap.reportschema.document.RSContentElem before;
        /// <summary>
        /// Element after the range, or null; used only when before is null.
        /// </summary>
        private readonly genrap.reportschema.document.RSContentElem after;
        private readonly genrap.reportschema.selAndPtrs.RSReportContPtr context;
        public MapperRemoveContentElems(genrap.reportschema.selAndPtrs.RSReportContPtr context, int elemsCount, genrap.reportschema.document.RSContentElem beforeOrNull, genrap.reportschema.document.RSContentElem afterOrNull, int from, int to)
        {
            this.from = from;
            this.to = to;
            this.elemsCount = elemsCount;
            this.before = beforeOrNull;
            this.after = afterOrNull;
            this.context = context;
        }
        /// <summary>
        /// Delegates to MappingWalker.map, which reaches tryMapToplevel through ToplevelMapper.
        /// </summary>
        public virtual genrap.reportschema.RSLinePtr tryMap(genrap.reportschema.RSLinePtr pBrOrNull)
        {
            var result = MappingWalker.map(pBrOrNull, this.context, 
                new MapperRemoveContentElems.ToplevelMapper(this));
            return result;
        }
        /// <summary>
        /// Example with elemsCount=6, from=2, to=3: a break at 1 stays, a break at 2 or 3 becomes
        /// before-element 2 (old element 4), and a break at 5 becomes 3. If nothing remains, null
        /// is returned instead of a pointer.
        /// </summary>
        private genrap.reportschema.RSLinePtr tryMapToplevel(genrap.reportschema.RSLinePtr pbreak)
        {
            int removedCount = this.to - this.from + 1;
            int breakPos = pbreak.getPos();
            genrap.reportschema.RSLinePtr result;
            if (this.elemsCount == removedCount)
            {
                result = null;
                return result;
            }
            if (breakPos < this.from)
            {
                result = pbreak;
                return result;
            }
            if (breakPos <= this.to)
            {
                // The range runs to the last element, so no element follows it and the break goes
                // before element from-1. Because removing everything returned earlier, from is at
                // least 1 here and from-1 is never negative.
                if (this.elemsCount - 1 == this.to)
                {
                    result = genrap.reportschema.RSLinePtr.create(this.from - 1, genrap.reportschema.LineType.createBeforeElem());
                }
                else
                {
                    // After removal the element that followed the range sits at index from: old
                    // index to+1 minus removedCount.
                    result = genrap.reportschema.RSLinePtr.create(this.from, genrap.reportschema.LineType.createBeforeElem());
                }
            }
            else
            {
                // Example: removing 2..3 moves a break at 5 to 3.
                result = pbreak.setPos(breakPos - removedCount);
            }
            return result;
        }
        public virtual genrap.reportschema.selAndPtrs.RSCaret map(genrap.reportschema.selAndPtrs.RSCaret caret)
        {
            int removedCount = this.to - this.from + 1;
            genrap.reportschema.selAndPtrs.RSReportContPtr prefix = caret.getPrefix();
            // A non-null edge carries an element index of context (getPos) for a caret reaching
            // below the container; the range check then uses that index and the prefix is adjusted
            // rather than the suffix.
            genrap.reportschema.selAndPtrs.RSContentEdge rSContentEdge = genrap.manip.impl.helpers.ContextHelper.tryGetEdge(prefix, this.context);
            genrap.reportschema.selAndPtrs.RSCaretPtr sufix = caret.getSufix();
            if (rSContentEdge == null)
            {
                // A caret whose prefix has no edge and is not the same as context is returned
                // unchanged.
                if (genrap.manip.impl.helpers.ContextComparator.isSame(prefix, this.context))
                {
                    // An empty container cannot have had elements to remove.
                    if (sufix.isEmptyContent())
                    {
                        throw genrap.manip.impl.err.ManipErrors.wrongData();
                    }
                    if (sufix.isInside())
                    {
                        // Everything removed: the caret becomes an empty-content suffix.
                        if (this.elemsCount == removedCount)
                        {
                            sufix = genrap.reportschema.selAndPtrs.RSCaretPtr.createEmptyContent(true);
                        }
                        else
                        {
                            // Part of the container remains, so at least one neighbour of the
                            // range must exist for mkSufix to place a caret.
                            if (this.before == null && this.after == null)
                            {
                                throw genrap.manip.impl.err.ManipErrors.wrongData();
                            }
                            genrap.reportschema.selAndPtrs.RSCaretInsidePtr rSCaretInsidePtr = sufix.asInside();
                            int pos = rSCaretInsidePtr.getPos();
                            // Carets on removed elements go to a neighbour; carets before from
                            // stay as they are.
                            if (pos >= this.from && pos <= this.to)
                            {
                                sufix = this.mkSufix();
                            }
                            else
                            {
                                // Example: removing 2..3 moves an inside caret at 6 to 4.
                                if (pos > this.to)
                                {
                                    rSCaretInsidePtr = rSCaretInsidePtr.setPos(rSCaretInsidePtr.getPos() - removedCount);
                                    sufix = genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(rSCaretInsidePtr);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any suffix kind other than empty content or inside is rejected.
                        throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                    }
                    // Runs for every caret in this container, even when the suffix is unchanged.
                    caret = caret.setSufix(sufix);
                }
            }
            else
            {
                int edgePos = rSContentEdge.getPos();
                // The caret was under a removed element: it is replaced by one at the container
                // level itself, with a suffix from mkSufix. Unlike the branch above, this path
                // does not check elemsCount or the neighbours; with both neighbours null mkSufix
                // gives empty content.
                if (edgePos >= this.from && edgePos <= this.to)
                {
                    sufix = this.mkSufix();
                    caret = genrap.reportschema.selAndPtrs.RSCaret.create(this.context, sufix);
                }
                else
                {
                    if (edgePos > this.to)
                    {
                        rSContentEdge = rSContentEdge.setPos(rSContentEdge.getPos() - removedCount);
                        // Writes the shifted edge back into the prefix through
                        // ContextHelper.setElemEdge; a caret under an element before from keeps
                        // its prefix.
                        prefix = genrap.manip.impl.helpers.ContextHelper.setElemEdge(prefix, this.context, rSContentEdge);
                        caret = caret.setPrefix(prefix);
                    }
                }
            }
            return caret;
        }
        /// <summary>
        /// Prefers the end of before at index from-1, then the start of after at index from (where
        /// it lands after removal), and gives empty content when both are null.
        /// </summary>
        private genrap.reportschema.selAndPtrs.RSCaretPtr mkSufix()
        {
            genrap.reportschema.selAndPtrs.RSCaretPtr result;
            if (this.before != null)
            {
                result = genrap.manip.impl.helpers.CaretHelper.createSuffixAtEndOfContentElem(this.before, 
                    null, this.from - 1);
            }
            else
            {
                if (this.after != null)
                {
                    result = genrap.manip.impl.helpers.CaretHelper.createSuffixAtBeginOfContentElem(this.after, this.from);
                }
                else
                {
                    result = genrap.reportschema.selAndPtrs.RSCaretPtr.createEmptyContent(true);
                }
            }
            return result;
        }
        /// <summary>
        /// ObjectImpl.clone runs first with its value dropped, then the shallow copy is returned.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077), 
            com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Returns ObjectImpl.jloToString for this mapper.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        /// <summary>
        /// Forwards the walker's callback to tryMapToplevel, whose null result means the break no
        /// longer exists.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/impl/shape/intf/PBreakToplevelMapper;"), 
            com.ms.vjsharp.cor.InnerAttribute, 
            com.ms.vjsharp.cor.JavaFlags(32)]
        public class ToplevelMapper : genrap.manip.impl.shape.intf.PBreakToplevelMapper
        {
            /// <summary>
            /// Mapper whose from, to and elemsCount decide the result.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(32770), 
            System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private MapperRemoveContentElems owner;
            public virtual genrap.reportschema.RSLinePtr tryMap(
                genrap.reportschema.RSLinePtr pbreak)
            {
                return this.owner.tryMapToplevel(pbreak);
            }
            /// <summary>
            /// owner is stored before its null check, which only calls ObjectImpl.getClass.
            /// </summary>
            public ToplevelMapper(
                MapperRemoveContentElems owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                }
            }
            /// <summary>
            /// Same clone pattern as the other nested mappers.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227077), 
            com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            /// <summary>
            /// Returns ObjectImpl.jloToString for this nested mapper.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
