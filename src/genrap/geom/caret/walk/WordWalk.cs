/*
 * Computes caret positions for moving by whole words and for selecting the word under a caret
 * within a laid-out page object. The public static entry points build a short-lived walk that
 * holds the layout, the shift flag and the direction. The walk asks CharWalk what kind of element
 * sits at the caret: a word character, whitespace, or another kind such as an element, a paragraph
 * end or empty content. It then hands off to a helper that steps one position at a time with
 * CharWalk.tryMoveChar until the kind changes. Word selection runs the selection walk backward for
 * the begin and forward for the end. A null from tryMoveChar always ends a walk at the last
 * position reached.
 */
using genrap.geom.caret;
using genrap.geom.common;
using genrap.geom.impltypes;
using genrap.geom.intf.types;
using genrap.geom.ldom.intf;
using genrap.geom.caret.walk;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.caret.walk
{
    /// <summary>
    /// Each instance serves one walk and holds only the settings that every step passes to
    /// CharWalk, so helpers can chain and recurse without passing them along.
    /// </summary>
    public class WordWalk
    {
        //-----------------------------------------------------------------

        private readonly LDOM.LPageObj layt;

        /// <summary>
        /// Passed to every CharWalk call; selectWord always passes true here.
        /// </summary>
        private readonly bool shift;

        /// <summary>
        /// Picks the forward or backward branch in each tryNext helper and is also passed to
        /// CharWalk, so "ahead", "next" and "prev" in helper names all mean one step in this
        /// direction.
        /// </summary>
        private readonly bool fwd;

        //-----------------------------------------------------------------

        private WordWalk(LDOM.LPageObj layt, bool shift, bool fwd)
        {
            // Only moveWord and moveWordSelect construct a walk, and the fields are read-only
            // after this.
            this.layt = layt;
            this.shift = shift;
            this.fwd = fwd;
        }

        //-----------------------------------------------------------------

        public static CaretPos selectWord(LDOM.LPageObj obj, TextMetrics tm,
            RSCaret initCaret)
        {
            // Begin and end are each computed from the same initial caret; neither walk's result
            // feeds the other.
            RSCaret wordCaretBeg = getWordBeg(obj, tm, initCaret);
            RSCaret wordCaretEnd = getWordEnd(obj, tm, initCaret);
            // The pair is built with the begin first and the end second.
            return CaretPos.create(wordCaretBeg, wordCaretEnd);
        }

        //-----------------------------------------------------------------

        private static RSCaret getWordEnd(LDOM.LPageObj obj, TextMetrics tm,
            RSCaret initCaret)
        {
            // A forward selection walk with shift set yields the right edge of the word or element
            // at the caret.
            return moveWordSelect(obj, initCaret, true, true);
        }

        //-----------------------------------------------------------------

        private static RSCaret getWordBeg(LDOM.LPageObj obj, TextMetrics tm,
            RSCaret initCaret)
        {
            // A backward selection walk with shift set yields the left edge.
            return moveWordSelect(obj, initCaret, true, false);
        }

        //-----------------------------------------------------------------

        public static RSCaret moveWord(LDOM.LPageObj layt, RSCaret caret,
            bool shift, bool fwd)
        {
            WordWalk walk = new WordWalk(layt, shift, fwd);
            RSCaret ret = walk.tryNextWord(caret);
            // A null from the walk is replaced by the input caret, so when no move is possible the
            // caller gets the caret back unmoved.
            return (ret != null) ? ret : caret;
        }

        //-----------------------------------------------------------------

        public static RSCaret moveWordSelect(LDOM.LPageObj layt, RSCaret caret,
            bool shift, bool fwd)
        {
            WordWalk walk = new WordWalk(layt, shift, fwd);
            RSCaret ret = walk.tryNextWordSelect(caret);
            // Same fallback as moveWord, but the walk uses the selection rules in
            // tryNextWordSelect.
            return (ret != null) ? ret : caret;
        }

        //-----------------------------------------------------------------

        private RSCaret tryNextWordSelect(RSCaret caret)
        {
            // Selection classifies with getCaretElemKindForSelect rather than the getCaretElemKind
            // used by tryNextWord, so the starting kind follows CharWalk's selection rules.
            CaretElemKind elemKind = CharWalk.getCaretElemKindForSelect(layt,
                caret, shift, fwd);
            RSCaret ret;
            if (elemKind.isNonwhiteSpace())
            {
                ret = tryNextWordNonWSSelect(caret);
            }
            else if (elemKind.isWhiteSpace())
            {
                ret = tryNextWordWSSelect(caret);
            }
            else if (elemKind.isOther())
            {
                CaretOtherElemKind other = elemKind.asOther();
                if (other.isParEnd())
                {
                    // At a paragraph end, empty content or a before/after-element position, this
                    // side of the selection stays at the caret.
                    ret = caret;
                }
                else if (other.isEmptyContent())
                {
                    ret = caret;
                }
                else if (other.isBeforeOrAfterElem())
                {
                    ret = caret;
                }
                else if (other.isElement())
                {
                    // An element is taken whole: this side moves to the element's left or right
                    // edge, as fwd decides.
                    ret = nextWordOtherSelect(caret);
                }
                else
                {
                    // Any other sub-kind is not expected here and throws with the kind attached.
                    throw ocean.common.Err.errM(other);
                }
            }
            else
            {
                throw GeomErr.err();
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret nextWordOtherSelect(RSCaret caret)
        {
            CaretElemKind elemKind = null;
            RSCaret prevCaret = null;
            RSCaret ret;
            if (fwd)
            {
                // Forward, the end is placed with selectOtherForward, which depends on which side
                // of the element the caret is on.
                ret = findNonWSOrWSSelect(caret);
            }
            else
            {
                // Backward, the walk first looks one step behind the caret.
                prevCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (prevCaret == null)
                {
                    // With no position behind, the caret is already the begin.
                    ret = caret;
                }
                else
                {
                    elemKind = CharWalk.getCaretElemKindForSelect(layt, prevCaret,
                        shift, fwd);
                    // Each recognized kind leads to the same call from the original caret, not
                    // from prevCaret, so this lookup only rejects an unrecognized kind, which
                    // throws.
                    if (elemKind.isWhiteSpace())
                    {
                        ret = findAheadNonWSOrWSSelect(caret);
                    }
                    else if (elemKind.isNonwhiteSpace())
                    {
                        ret = findAheadNonWSOrWSSelect(caret);
                    }
                    else if (elemKind.isOther())
                    {
                        ret = findAheadNonWSOrWSSelect(caret);
                    }
                    else
                    {
                        throw GeomErr.err();
                    }
                }
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret findAheadNonWSOrWSSelect(RSCaret caret)
        {
            RSCaret nextCaret = null;
            // Only one step is taken, because an element spans a single step.
            nextCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
            RSCaret ret;
            if (nextCaret == null)
            {
                // When no step is possible, the caret stays as the begin.
                ret = caret;
            }
            else
            {
                ret = selectOtherBackward(caret, nextCaret);
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret selectOtherBackward(RSCaret caret, RSCaret nextCaret)
        {
            RSCaret ret;
            // Worked case going backward: on the element's left side, the caret is already the
            // begin and is kept; on the right side, the single step back in nextCaret is taken.
            // selectOtherForward mirrors this, so selectWord brackets the element from both sides.
            if (isCaretOnLeftSide(caret))
            {
                ret = caret;
            }
            else
            {
                ret = nextCaret;
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret findNonWSOrWSSelect(RSCaret caret)
        {
            RSCaret nextCaret = null;
            // Single forward step, paired with the side test below.
            nextCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
            RSCaret ret;
            if (nextCaret == null)
            {
                ret = caret;
            }
            else
            {
                ret = selectOtherForward(caret, nextCaret);
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret selectOtherForward(RSCaret caret, RSCaret nextCaret)
        {
            RSCaret ret;
            // On the left side, the one forward step is taken to pass over the element; on the
            // right side, the caret is already past it and is kept.
            if (isCaretOnLeftSide(caret))
            {
                ret = nextCaret;
            }
            else
            {
                ret = caret;
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret tryNextWordNonWSSelect(RSCaret caret)
        {
            CaretElemKind elemKind = null;
            RSCaret prevCaret = null;

            RSCaret ret;
            if (fwd)
            {
                // Forward, the end goes to the first position classified as whitespace or other,
                // which is where the word stops.
                ret = tryFindWSOrOther(caret);
            }
            else
            {
                // Backward, one step back shows what precedes the caret.
                prevCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (prevCaret == null)
                {
                    // With nothing behind, the caret is the begin.
                    ret = caret;
                }
                else
                {
                    elemKind = CharWalk.getCaretElemKindForSelect(layt, prevCaret,
                        shift, fwd);
                    if (elemKind.isNonwhiteSpace())
                    {
                        // Word characters behind: the walk continues from prevCaret back over them
                        // and stops on the word's first character.
                        ret = tryFindAheadWSOrOther(prevCaret);
                    }
                    else if (elemKind.isWhiteSpace())
                    {
                        // The caret sits at the start of a word with spaces before it, so the
                        // begin end stays at the caret and takes in no space.
                        ret = caret;
                    }
                    else if (elemKind.isOther())
                    {
                        // An element or boundary behind means the caret already starts the word.
                        ret = caret;
                    }
                    else
                    {
                        throw GeomErr.err();
                    }
                }
            }
            return ret;
        }
    
        //-----------------------------------------------------------------

        private RSCaret tryNextWord(RSCaret caret)
        {
            // Plain moves classify with getCaretElemKind and send each kind to its own helper.
            // Those helpers may call back into this method, so one move can pass through several
            // kinds in turn.
            CaretElemKind elemKind = CharWalk.getCaretElemKind(layt, caret,
                shift, fwd);
            RSCaret ret;
            if (elemKind.isNonwhiteSpace())
            {
                ret = tryNextWordNonWS(caret);
            }
            else if (elemKind.isWhiteSpace())
            {
                ret = tryNextWordWS(caret);
            }
            else if (elemKind.isOther())
            {
                ret = tryNextWordOther(caret);
            }
            else
            {
                throw GeomErr.err();
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret tryNextWordOther(RSCaret caret)
        {
            CaretElemKind elemKind = null;
            RSCaret nextCaret = null;

            RSCaret ret;
            if (fwd)
            {
                // Forward from an element or boundary, whitespace is skipped and the move stops on
                // the first word character or other position.
                ret = tryFindNonWSOrOther(caret);
            }
            else
            {
                // Backward, one step is tried first; if it fails, the caret stays.
                nextCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (nextCaret == null)
                {
                    ret = caret;
                }
                else
                {
                    RSCaretPtr sufix = caret.getSufix();
                    // With an empty-content suffix, the single step back is the whole move.
                    if (sufix.isEmptyContent())
                    {
                        ret = nextCaret;
                    }
                    else if (sufix.isInside())
                    {
                        // With an inside suffix, the kind one step back decides how far the move
                        // goes.
                        elemKind = CharWalk.getCaretElemKind(layt, nextCaret,
                            shift, fwd);
                        if (elemKind.isWhiteSpace())
                        {
                            // Whitespace behind: first skip back over the spaces to the first word
                            // character or other position, then walk back over that word to its
                            // first character.
                            RSCaret tempCaret = tryFindNonWSOrOther(caret);
                            if (tempCaret != null)
                            {
                                ret = tryFindAheadWSOrOther(tempCaret);
                            }
                            else
                            {
                                ret = (tempCaret);
                            }
                        }
                        else if (elemKind.isNonwhiteSpace())
                        {
                            // A word behind: walk back over it to its first character.
                            ret = tryFindAheadWSOrOther(caret);
                        }
                        else if (elemKind.isOther())
                        {
                            CaretOtherElemKind other = elemKind.asOther();
                            if (other.isBeforeOrAfterElem() ||
                                other.isEmptyContent() ||
                                other.isParEnd())
                            {
                                // A boundary behind: take one step, or stay if none is possible,
                                // then continue back over any word characters from there.
                                RSCaret tempCaret = findAheadNonWSOrWS(caret);
                                ret = tryFindAheadWSOrOther(tempCaret);
                            }
                            else if (other.isElement())
                            {
                                // An element behind is passed with a single step back.
                                ret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                            }
                            else
                            {
                                throw ocean.common.Err.errM(other);
                            }
                        }
                        else
                        {
                            throw GeomErr.err();
                        }
                    }
                    else
                    {
                        // A suffix that is neither empty content nor inside throws with the suffix
                        // attached.
                        throw ocean.common.Err.errM(sufix);
                    }
                }
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret findAheadNonWSOrWS(RSCaret caret)
        {
            RSCaret nextCaret = null;
            // One step in fwd direction, or the input caret when no step is possible.
            nextCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
            RSCaret ret;
            if (nextCaret == null)
            {
                ret = caret;
            }
            else
            {
                ret = nextCaret;
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret findNonWSOrWS(RSCaret caret)
        {
            RSCaret nextCaret = null;
            // Same single step with the same fallback to the input caret.
            nextCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
            RSCaret ret;
            if (nextCaret == null)
            {
                ret = caret;
            }
            else
            {
                ret = nextCaret;
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret tryNextWordWS(RSCaret caret)
        {
            CaretElemKind elemKind = null;
            RSCaret nextCaret = null;

            RSCaret ret;
            if (fwd)
            {
                // Forward from whitespace, the run is skipped and the move stops on the next word
                // character or other position, which is the start of the next word.
                ret = tryFindNonWSOrOther(caret);
            }
            else
            {
                // Backward, one step is tried; if it fails, the caret stays.
                nextCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (nextCaret == null)
                {
                    ret = caret;
                }
                else
                {
                    caret = nextCaret;
                    // From here, caret and the kind refer to the position one step back.
                    elemKind =CharWalk.getCaretElemKind(layt, caret, shift, fwd);
                    if (elemKind.isWhiteSpace())
                    {
                        // Still whitespace: tryNextWord reads the kind again and, for whitespace,
                        // returns here to take another step, so a run of n spaces costs n nested
                        // calls before a word or boundary is reached.
                        ret = tryNextWord(caret);
                    }
                    else if (elemKind.isNonwhiteSpace())
                    {
                        // Reached a word: walk back over it so the move ends on its first
                        // character.
                        ret = tryFindAheadWSOrOther(caret);
                    }
                    else if (elemKind.isOther())
                    {
                        // Reached a boundary: the move stops on it.
                        ret = caret;
                    }
                    else
                    {
                        throw GeomErr.err();
                    }
                }
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret tryNextWordWSSelect(RSCaret caret)
        {
            CaretElemKind elemKind = null;
            RSCaret prevCaret = null;

            RSCaret ret;
            if (fwd)
            {
                // Forward selection from whitespace also skips the run to the next word character
                // or other position.
                ret = tryFindNonWSOrOther(caret);
            }
            else
            {
                // Backward, one step shows what precedes the caret.
                prevCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (prevCaret == null)
                {
                    ret = caret;
                }
                else
                {
                    elemKind = CharWalk.getCaretElemKindForSelect(layt, prevCaret,
                        shift, fwd);
                    if (elemKind.isWhiteSpace())
                    {
                        // Whitespace behind: the begin moves back over the whole run and stops
                        // just before the first word character or other position, so the spaces
                        // are taken in but no neighboring word.
                        ret = tryFindAheadNonWSOrOther(prevCaret);
                    }
                    else if (elemKind.isNonwhiteSpace())
                    {
                        // A word behind: the begin moves to that word's first character.
                        ret = tryFindAheadWSOrOther(prevCaret);
                    }
                    else if (elemKind.isOther())
                    {
                        // A boundary behind keeps the begin at the caret.
                        ret = caret;
                    }
                    else
                    {
                        throw GeomErr.err();
                    }
                }
            }
            return ret;
        }


        //-----------------------------------------------------------------

        private RSCaret tryNextWordNonWS(RSCaret caret)
        {
            CaretElemKind elemKind = null;
            RSCaret prevCaret = null;

            RSCaret ret;
            if (fwd)
            {
                // Forward, the move first reaches the first whitespace or other position after the
                // current word.
                ret = tryFindWSOrOther(caret);
                if (ret != null)
                {
                    elemKind = CharWalk.getCaretElemKind(layt, ret, shift, fwd);
                    // Example: with kinds word, word, space, word ahead, the helper stops on the
                    // space, and tryNextWord then skips the whitespace, so the move ends on the
                    // next word's first character rather than just after the current word.
                    if (elemKind.isWhiteSpace() || elemKind.isNonwhiteSpace())
                    {
                        ret = tryNextWord(ret);
                    }
                    else if (elemKind.isOther())
                    {
                        // An element or boundary ends the move right there.
                        ret = ret;
                    }
                    else
                    {
                        throw ocean.common.Err.errM(elemKind);
                    }
                }
                else
                {
                    ret = ret;
                }
            }
            else
            {
                // Backward, one step shows what precedes the caret; if it fails, the caret stays.
                prevCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (prevCaret == null)
                {
                    ret = caret;
                }
                else
                {
                    caret = prevCaret;
                    elemKind = CharWalk.getCaretElemKind(layt, caret, shift, fwd);
                    if (elemKind.isNonwhiteSpace())
                    {
                        // A word behind: walk back to its first character.
                        ret = tryFindAheadWSOrOther(caret);
                    }
                    else if (elemKind.isWhiteSpace())
                    {
                        // Whitespace behind: skip back to the last whitespace position before a
                        // word or boundary. If that position still reads as whitespace,
                        // tryNextWord steps once into the preceding word through tryNextWordWS and
                        // walks to its start.
                        RSCaret temp = tryFindAheadNonWSOrOther(caret);
                        if (temp != null)
                        {
                            ret = tryNextWord(temp);
                        }
                        else
                        {
                            ret = (temp);
                        }
                    }
                    else if (elemKind.isOther())
                    {
                        // A boundary behind: the move stops on it.
                        ret = caret;
                    }
                    else
                    {
                        throw GeomErr.err();
                    }
                }
            }

            return ret;
        }

        //-----------------------------------------------------------------

        private bool isCaretOnLeftSide(RSCaret caret)
        {
            bool ret = false;
            // Only two cases count as the left side: a paragraph element pointer whose side is
            // Left, and a paragraph-end pointer. Text positions, before/after-element pointers and
            // empty content count as not left. Any other pointer shape throws with the pointer
            // attached.
            RSCaretPtr ptr = caret.getSufix();
            if (ptr.isInside())
            {
                RSCaretElemPtr elemPtr = ptr.asInside().getElemPtr();
                if (elemPtr.isPar())
                {
                    RSCaretParPtr parPtr = elemPtr.asPar();
                    if (parPtr.isInside())
                    {
                        RSCaretElemPar elemPar = parPtr.asInside();
                        RSParElemPtr parElemPtr = elemPar.getParElemPtr();
                        if (parElemPtr.isOther())
                        {
                            Side pos = parElemPtr.asOther();
                            if (pos.isLeft())
                            {
                                ret = true;
                            }
                            else if (pos.isRight())
                            {
                                ret = false;
                            }
                            else
                            {
                                throw ocean.common.Err.errM(ptr);
                            }
                        }
                        else if (parElemPtr.isTextPos())
                        {
                            // A text position inside a paragraph is never treated as the left side
                            // of an element.
                            ret = false;
                        }
                        else
                        {
                            throw ocean.common.Err.errM(ptr);
                        }
                    }
                    else if (parPtr.isParEnd())
                    {
                        ret = true;
                    }
                    else
                    {
                        throw ocean.common.Err.errM(ptr);
                    }
                }
                else if (elemPtr.isAfterElem() ||
                    elemPtr.isBeforeElem())
                {
                    // Before- and after-element positions are treated as not left, so selection
                    // steps from them like a right side.
                    ret = false;
                }
                else
                {
                    throw ocean.common.Err.errM(ptr);
                }
            }
            else if (ptr.isEmptyContent())
            {
                // Empty content is treated as not left.
                ret = false;
            }
            else
            {
                throw ocean.common.Err.errM(ptr);
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret tryFindAheadWSOrOther(RSCaret caret)
        {
            RSCaret prevCaret = null;
            RSCaret ret;
            // Walks while each stepped-to position is a word character and returns the last such
            // position, stopping before the boundary. Example: steps reach P1 word, P2 word, P3
            // whitespace, so P2 is returned; if a step fails, the last position reached is
            // returned.
            while (true)
            {
                prevCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (prevCaret == null)
                {
                    ret = caret;
                    break;
                }
                else
                {
                    CaretElemKind elemKind = CharWalk.getCaretElemKind(layt,
                        prevCaret, shift, fwd);
                    if (elemKind.isWhiteSpace() || elemKind.isOther())
                    {
                        ret = caret;
                        break;
                    }
                    else if (elemKind.isNonwhiteSpace())
                    {
                    }
                    else
                    {
                        // A kind outside the three recognized ones throws.
                        throw ocean.common.Err.errM(elemKind);
                    }
                    // Advance only after the new position has passed the check, so ret always
                    // trails the boundary by one step.
                    caret = prevCaret;
                }
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret tryFindAheadNonWSOrOther(RSCaret caret)
        {
            RSCaret prevCaret = null;
            RSCaret ret;
            // Mirror of tryFindAheadWSOrOther for whitespace. Example: P1 space, P2 space, P3 word
            // gives P2, the last whitespace before the word.
            while (true)
            {
                prevCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (prevCaret == null)
                {
                    ret = caret;
                    break;
                }
                else
                {
                    CaretElemKind elemKind = CharWalk.getCaretElemKind(layt,
                        prevCaret, shift, fwd);
                    if (elemKind.isNonwhiteSpace() || elemKind.isOther())
                    {
                        ret = caret;
                        break;
                    }
                    else if (elemKind.isWhiteSpace())
                    {
                    }
                    else
                    {
                        throw ocean.common.Err.errM(elemKind);
                    }
                    caret = prevCaret;
                }
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret tryFindWSOrOther(RSCaret caret)
        {
            RSCaret prevCaret = null;
            RSCaret ret;
            // Unlike the Ahead helpers, this returns the boundary position itself. Example: P1
            // word, P2 space gives P2, and an element at P2 also gives P2.
            while (true)
            {
                prevCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (prevCaret == null)
                {
                    ret = caret;
                    break;
                }
                else
                {
                    CaretElemKind elemKind = CharWalk.getCaretElemKind(layt,
                        prevCaret, shift, fwd);
                    if (elemKind.isWhiteSpace())
                    {
                        // Whitespace ends the scan, and the whitespace position is returned.
                        ret = prevCaret;
                        break;
                    }
                    else if (elemKind.isNonwhiteSpace())
                    {
                    }
                    else if (elemKind.isOther())
                    {
                        // An element or other boundary also ends the scan and is returned.
                        ret = prevCaret;
                        break;
                    }
                    else
                    {
                        throw ocean.common.Err.errM(elemKind);
                    }
                    caret = prevCaret;
                }
            }
            return ret;
        }

        //-----------------------------------------------------------------

        private RSCaret tryFindNonWSOrOther(RSCaret caret)
        {
            RSCaret prevCaret = null;
            RSCaret ret;
            // Skips whitespace and returns the first word character or other position. Example: P1
            // space, P2 space, P3 word gives P3; if the steps run out, the last position reached
            // is returned.
            while (true)
            {
                prevCaret = CharWalk.tryMoveChar(layt, caret, shift, fwd);
                if (prevCaret == null)
                {
                    ret = caret;
                    break;
                }
                else
                {
                    CaretElemKind elemKind = CharWalk.getCaretElemKind(layt,
                        prevCaret, shift, fwd);
                    if (elemKind.isWhiteSpace())
                    {
                    }
                    else if (elemKind.isNonwhiteSpace())
                    {
                        ret = prevCaret;
                        break;
                    }
                    else if (elemKind.isOther())
                    {
                        ret = prevCaret;
                        break;
                    }
                    else
                    {
                        throw ocean.common.Err.errM(elemKind);
                    }
                    caret = prevCaret;
                }
            }
            return ret;
        }


        //-----------------------------------------------------------------

    }
}
