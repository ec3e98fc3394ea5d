/*
 * Moves a caret so it keeps its place after a run of neighbouring same-font text elements in a
 * paragraph is joined into one element. Only carets whose prefix matches the context and whose
 * suffix points inside element pos, into a paragraph, are handled; all others come back unchanged.
 * map finds the run that starts at l + 1 and ends no later than max, sums the text lengths of the
 * run elements before the caret, and rebuilds the caret with the shifted element index and
 * character offset.
 */
using genrap.manip.impl.helpers;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.structmanip.mappers
{
    public class CaretMapperAfterParOptimizer
    {
        /// <summary>
        /// The paragraph before the join; run bounds, fonts and text lengths are all read from it.
        /// </summary>
        private RSPar par;
        private int l;
        private readonly int pos;
        private int max;
        private readonly RSReportContPtr context;

        public CaretMapperAfterParOptimizer(RSReportContPtr context, int pos, RSPar par, int l, int max)
        {
            this.par = par;
            this.l = l;
            this.max = max;
            this.context = context;
            this.pos = pos;
        }

        /// <summary>
        /// Example: a run of elements 3 to 5 where elements 3 and 4 hold 4 and 5 characters. A
        /// caret at element 5, character 2, moves to element 3, character 11, and a caret at
        /// element 7 moves to element 5, since three elements became one.
        /// </summary>
        public virtual RSCaret map(RSCaret caret)
        {
            int i = this.l;
            int j;
            int textLen = 0;
            RSCaretElemPar origCar = this.tryGetCaretElemPar(caret);

            if (origCar == null)
            {
                return caret;
            }

            textLen = 0;

            // start also in the next Par
            i = i + 1;
            j = i + 1;
            // A run needs at least two elements, so the caret is left alone when the second one is
            // past the paragraph end or past max.
            if (j >= par.getElems().size() || j > max)
            {
                return caret;
            }

            RSFont font = par.getElems().get(i).getFont();
            // Stops at the first element that is not text or has a different font; j is then one
            // past the run.
            while (j < par.getElems().size() && j <= max
                                             && par.getElems().get(i).getKind().isText() 
                                             && par.getElems().get(j).getKind().isText() 
                                             && par.getElems().get(j).getFont().eq(font))
            {
                textLen = this.updateTextLen(origCar, textLen, j);
                j++;
            }

            origCar = this.updateSingleCaretElem(origCar, i, j, textLen);
            caret = this.updateCaret(caret, origCar);
            return caret;
        }

        /// <summary>
        /// Counts element r - 1 only for a text-position caret whose element comes after it, so
        /// textLen becomes the characters that precede the caret's element in the joined element.
        /// </summary>
        private int updateTextLen(RSCaretElemPar carElemPar, int textLen, int r)
        {
            if (carElemPar != null && carElemPar.getParElemPtr().isTextPos() && r - 1 < carElemPar.getParPos())
            {
                textLen += par.getElems().get(r - 1).getKind().asText().Length;
            }

            return textLen;
        }

        /// <summary>
        /// Carets before l stay put. A caret past the run moves back by the r - 1 - l elements that
        /// disappear, and one inside the run moves to element l and gains textLen characters.
        /// </summary>
        private RSCaretElemPar updateSingleCaretElem(RSCaretElemPar carElemPar, int l, int r, int textLen)
        {
            if (carElemPar != null && carElemPar.getParPos() >= l)
            {
                int num = 0;
                int txtOffset = 0;
                if (r - 1 < carElemPar.getParPos())
                {
                    num = l - (r - 1);
                    txtOffset = 0;
                }
                else
                {
                    num = l - carElemPar.getParPos();
                    txtOffset = textLen;
                }

                if (num != 0 || txtOffset != 0)
                {
                    carElemPar = this.updateCaretElem(carElemPar, num, txtOffset);
                }
            }

            return carElemPar;
        }

        /// <summary>
        /// Applies only a non-positive element shift with a non-negative character shift; any other
        /// pair yields null, which updateCaret treats as no change.
        /// </summary>
        private RSCaretElemPar updateCaretElem(RSCaretElemPar carElemPar, int parPosOffset, int charOffset)
        {
            RSCaretElemPar carElemParNew;
            if (parPosOffset == 0 && charOffset == 0)
            {
                carElemParNew = carElemPar;
            }
            else if (parPosOffset <= 0 && charOffset >= 0)
            {
                carElemParNew = carElemPar.setParPos(carElemPar.getParPos() + parPosOffset);
                RSParElemPtr elemPtr = carElemParNew.getParElemPtr();
                if (elemPtr.isTextPos())
                {
                    RSParTextPtr textPos = elemPtr.asTextPos();
                    if (charOffset > 0)
                    {
                        textPos = textPos.setCharPos(textPos.getCharPos() + charOffset);
                    }

                    carElemParNew = carElemParNew.setParElemPtr(RSParElemPtr.createTextPos(textPos));
                }
            }
            else
            {
                carElemParNew = null;
            }

            return carElemParNew;
        }

        private RSCaretElemPar tryGetCaretElemPar(RSCaret car)
        {
            RSCaretElemPar caretElemParOrNull;
            if (car == null)
            {
                caretElemParOrNull = null;
            }
            else if (ContextComparator.isSame(car.getPrefix(), context))
            {
                caretElemParOrNull = this.tryGetCaretElemPar(car.getSufix());
            }
            else
            {
                caretElemParOrNull = null;
            }

            return caretElemParOrNull;
        }

        /// <summary>
        /// A null result at any step means the caret is not inside this paragraph, and map returns
        /// it unchanged.
        /// </summary>
        private RSCaretElemPar tryGetCaretElemPar(RSCaretPtr car)
        {
            RSCaretElemPar carElemPar;
            if (car == null)
            {
                carElemPar = null;
            }
            else if (car.isInside())
            {
                RSCaretInsidePtr carInside = car.asInside();
                if (carInside.getPos() != pos)
                {
                    carElemPar = null;
                }
                else
                {
                    RSCaretElemPtr caretElemPtr = carInside.getElemPtr();
                    if (caretElemPtr.isPar())
                    {
                        RSCaretParPtr carPar = caretElemPtr.asPar();
                        if (carPar.isInside())
                        {
                            carElemPar = carPar.asInside();
                        }
                        else
                        {
                            carElemPar = null;
                        }
                    }
                    else
                    {
                        carElemPar = null;
                    }
                }
            }
            else
            {
                carElemPar = null;
            }

            return carElemPar;
        }

        /// <summary>
        /// Keeps the prefix and relies on the suffix being an inside pointer, which
        /// tryGetCaretElemPar has already checked.
        /// </summary>
        private RSCaret updateCaret(RSCaret old, RSCaretElemPar carElemPar)
        {
            if (carElemPar != null)
            {
                RSCaretElemPtr caretElemPtr = RSCaretElemPtr.createPar(RSCaretParPtr.createInside(carElemPar));
                RSCaretInsidePtr carInside = old.getSufix().asInside();
                carInside = carInside.setElemPtr(caretElemPtr);
                old = RSCaret.create(old.getPrefix(), RSCaretPtr.createInside(carInside));
            }

            return old;
        }
    }
}
