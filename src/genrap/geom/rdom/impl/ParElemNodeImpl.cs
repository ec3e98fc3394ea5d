/*
 * Wraps one paragraph element from the schema, together with its position in the parent paragraph
 * and a data context. Non-text elements are formatted through data.format. Static text is
 * formatted through data.formatText with the element's font. The text accessors branch on the
 * element kind, returning static text, an evaluated expression or a barcode value, and null for
 * the other kinds.
 */
using genrap.geom.common;
using genrap.geom.data;
using genrap.geom.data.formating;
using genrap.geom.data.types;
using genrap.geom.rdom.intf;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.geom.rdom.impl
{
public class ParElemNodeImpl : RDOM.ParElemNode {

    private readonly int pos;
    private readonly ParNodeImpl parent;
    private readonly RSParElem rs;
    private readonly DataContext data;
    
    public ParElemNodeImpl(
        int pos,
        ParNodeImpl parent,
        RSParElem rs,
        DataContext data
    ) {
        this.pos = pos;
        this.parent = parent;
        this.rs = rs;
        this.data = data;
    }

    public virtual RSParElem getRS() {
        return rs;
    }

    public virtual FormattedParElem getFormatedOther(
        TextMetrics tm, 
        RSContentModifierArray sel,
        ExprValues selValues
    ) {
        // Hands the whole schema element to the context, so the context decides how the element
        // kind is rendered.
        return this.data.format(tm, rs, sel, selValues);
    }

    public virtual FormattedParElems getFormatedText(
        TextMetrics tm, 
        ParSelAccessor sel,
        int charPos
    ) {
        // Only text-kind elements can be formatted here. Any other kind makes tryGetText return
        // null, and this method then throws GeomErr.err().
        string text = tryGetText();
        if (text == null) {
            throw GeomErr.err();
        } else {
            return this.data.formatText(tm, text, rs.getFont(), sel, charPos);
        }
    }

    public virtual RDOM.ParNode getParent() {
        return parent;
    }

    public virtual int getParPos() {
        return pos;
    }

    /** Vrati staticky text -- pokud text nema, je to null */
    public virtual string tryGetText() {
        // Kinds that appear in neither branch raise Err.errM with the kind.
        RSParElemKind kind = rs.getKind();
        if (kind.isText()) {
            return kind.asText();
        } else if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor() || kind.isBarcode()) {
            return null;
        } else {
            throw Err.errM(kind);
        }
    }

    /** Vrati promennou textu. Pokud text nema, je to null */
    public virtual string tryGetVarText() {
        // Expressions are evaluated through the data context. A barcode yields the value from the
        // same getBarcodeValue call that tryGetVarDataString uses, reduced to getDs().getVal().
        RSParElemKind kind = rs.getKind();
        if (kind.isExpr()) {
            return data.getValue(kind.asExpr());
        } else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor()) {
            return null;
        } else if (kind.isBarcode()) {
            return data.getBarcodeValue(kind.asBarcode().getExpr(), kind.asBarcode().getType()).getDs().getVal();
        } else {
            throw Err.errM(kind);
        }
    }
    
    public virtual DataStringWithSizeErrInfo tryGetVarDataString() {
        // Only barcode elements give a non-null result here. Every other listed kind, expressions
        // included, returns null, and an unlisted kind raises Err.errM.
        RSParElemKind kind = rs.getKind();
        if (kind.isText()) {
            return null;     
        } else if (kind.isExpr()) {
            return null;
        } else if(kind.isBr()) {
        	return null;
        } else if(kind.isHTab()) {
        	return null;
        } else if(kind.isNbsp()) {
        	return null;
        } else if(kind.isImage()) {
        	return null;
        } else if(kind.isAnchor()) {
        	return null;
        } else if (kind.isBarcode()) {
            return data.getBarcodeValue(kind.asBarcode().getExpr(), kind.asBarcode().getType());
        } else {
            throw Err.errM(kind);
        }
    }

}
}
