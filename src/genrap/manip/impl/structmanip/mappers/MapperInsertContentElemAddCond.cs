/*
 * Moves conditional selections written against pasted content into the numbering of the content it
 * was pasted into, by adding contentPosOffset to every content position. Grid, grid-cells and
 * table selections only get that shift. Normal selections shift both endpoints, and the end may
 * also be re-pointed. This happens when it sits on the pasted block's last element, that element
 * is a paragraph, and the element right after the block in content is a paragraph. In that case a
 * paragraph-end pointer is replaced by a pointer to the paragraph's last element. Unknown kinds
 * throw an inconsistent-schema error.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;
/**
 *
 * Zmienia pozycję selekcji, jeżeli na początku pasty znajduje się dokładnie jeden par powstały z przejście do następnego
 * Na przykład coś takiego: contenElem.getPos() + separorIfTextJest[pastaContent]
 */
namespace genrap.manip.impl.structmanip.mappers
{
public class MapperInsertContentElemAddCond
    : CondSelMapper
{
    /**
     * Miejsce, w które kończy się pasta.
     * Liczone po scaleniu Parów
     */
    private readonly int contentPosOffset;

    /**
     * Content do którego wklejamy pastę
     * Po scaleniu Parów
     */
    private readonly RSContent content;

    /// <summary>
    /// The pasted elements in their own numbering. Its element count locates the block's last
    /// element, and its last element is the paragraph whose end may be re-pointed.
    /// </summary>
    private readonly RSContent pasteContent;

    public MapperInsertContentElemAddCond(int contentPosOffset, RSContent content, RSContent pasteContent)
{
        this.contentPosOffset = contentPosOffset;
        this.content = content;
        this.pasteContent = pasteContent;
    }

    public RSCondSel tryMap(RSCondSel sel)
{
        if (sel.isNormal())
{
            return RSCondSel.createNormal(mapNormal(sel.asNormal()));
        }
        else if (sel.isGrid())
{
            return RSCondSel.createGrid(mapGrid(sel.asGrid()));
        }
        else if (sel.isGridCells())
{
            return RSCondSel.createGridCells(mapGrid(sel.asGridCells()));
        }
        else if (sel.isTable())
{
            return RSCondSel.createTable(mapTable(sel.asTable()));
        }
        else
{
            throw ManipErrors.inconsistentSchema();
        }
    }

    private RSNormalCondSel mapNormal(RSNormalCondSel normalSel)
{
        RSSelPtr begin = normalSel.getBegin();
        RSSelPtr end = normalSel.getEnd();
        int beginPos = begin.getPos();
        int endPos = end.getPos();
        begin = RSSelPtr.create(beginPos + this.contentPosOffset, begin.getElemPtr());
        // mapEndPtr gets the end still in paste numbering, because it compares the position with
        // the paste's last index. The offset is added on the next line from the saved endPos.
        end = mapEndPtr(end);
        end = RSSelPtr.create(endPos + this.contentPosOffset, end.getElemPtr());
        return RSNormalCondSel.create(begin, end);
    }

    private RSSelPtr mapEndPtr(RSSelPtr end)
{
        // This is where the pasted block's last element sits in content. For example, offset 5
        // with 3 pasted elements gives 7, so content element 8 is the one checked for being a
        // paragraph.
        int firstIndex = contentPosOffset + pasteContent.getElems().size() - 1;
        RSContentElem lastContentElem = pasteContent.getElems().get(pasteContent.getElems().size() - 1);
        // Any of these leaves the end alone: it is not on the last pasted element, nothing follows
        // the block in content, or what follows is not a paragraph.
        if (end.getPos() != pasteContent.getElems().size() - 1 || firstIndex + 1 >= content.getElems().size() || !isPar(content.getElems().get(firstIndex + 1)))
{
            return end;
        }
        else if (lastContentElem.isPar())
{
            return mapEndPtr(end, lastContentElem.asPar());
        }
        else if (lastContentElem.isTable())
{
            return end;
        }
        else if (lastContentElem.isGrid())
{
            return end;
        }
        else if (lastContentElem.isPageBr())
{
            return end;
        }
        else if (lastContentElem.isChart())
{
            return end;
        }
        else
{
            throw ManipErrors.inconsistentSchema();
        }
    }

    private RSSelPtr mapEndPtr(RSSelPtr end, RSPar par)
{
        RSSelElemPtr elemPtr = end.getElemPtr();
        if (elemPtr.isPar())
{
            RSSelParPtr ptr = elemPtr.asPar();
            if (ptr.isParEnd())
{
                // Only a paragraph-end pointer is replaced; pointers already on a text or other
                // element keep their place.
                return end.setElemPtr(RSSelElemPtr.createPar(getNewEndPtr(par)));
            }
            else if (ptr.isTextElem() || ptr.isOtherElem())
{
                return end;
            }
            else
{
                throw ManipErrors.inconsistentSchema();
            }
        }
        else if (elemPtr.isTableRow())
{
            return end;
        }
        else if (elemPtr.isGridRow())
{
            return end;
        }
        else if (elemPtr.isPageBr())
{
            return end;
        }
        else if (elemPtr.isChart())
{
            return end;
        }
        else
{
            throw ManipErrors.inconsistentSchema();
        }
    }

    private RSSelParPtr getNewEndPtr(RSPar par)
{
        int posOfLastElemInPar = par.getElems().size() - 1;
        RSParElemKind kind = par.getElems().get(posOfLastElemInPar).getKind();
        if (kind.isText())
{
            // A text element is pointed at its last character; for text "abc" the character offset
            // is 2.
            return RSSelParPtr.createTextElem(RSSelTextPtr.create(posOfLastElemInPar, kind.asText().Length - 1));
        }
        else if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor() || kind.isBarcode())
{
            return RSSelParPtr.createOtherElem(posOfLastElemInPar);
        }
        else
{
            throw ManipErrors.inconsistentSchema();
        }
    }

    /// <summary>
    /// Any element kind other than the five listed throws an inconsistent-schema error rather than
    /// counting as a non-paragraph.
    /// </summary>
    private bool isPar(RSContentElem elem)
{
        if (elem.isPar())
{
            return true;
        }
        else if (elem.isTable())
{
            return false;
        }
        else if (elem.isGrid())
{
            return false;
        }
        else if (elem.isPageBr())
{
            return false;
        }
        else if (elem.isChart())
{
            return false;
        }
        else
{
            throw ManipErrors.inconsistentSchema();
        }
    }

    private RSGridCondSel mapGrid(RSGridCondSel sel)
{
        return sel.setPos(sel.getPos() + contentPosOffset);
    }

    private RSTableCondSel mapTable(RSTableCondSel sel)
{
        return sel.setPos(sel.getPos() + contentPosOffset);
    }
}
}
