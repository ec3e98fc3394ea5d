/*
 * Filters a mixed hint array down to its XML hints and answers questions about them: flag hints
 * are checked by searching for an equal hint instance, while rename and converter names come from
 * the first matching hint.
 */
using System;
using ocean.common;
using schema.runtime.types;
namespace schema.schemaxml.helpers
{







public class XmlHintsExt {
    private readonly XmlHints hints;

    public static XmlHintsExt create(HintArray hints) {
        return new XmlHintsExt(hints);
    }

    private XmlHintsExt(HintArray allHints) {
        // Starts from XmlHints.EMPTY, so a type without XML hints gives an empty set rather than
        // null.
        XmlHints allXmlHints = XmlHints.EMPTY;
        for (int i = 0; i < allHints.size(); i++) {
            if (allHints.get(i).isXml()) {
                allXmlHints = allXmlHints.add(allHints.get(i).asXml());
            }
        }
        this.hints = allXmlHints;
    }

    /// <summary>
    /// find returns -1 when no hint equal to the probe is present.
    /// </summary>
    private bool isInside(XmlHint hint) {
        return hints.find(hint) != -1;
    }

    public bool hasNoAttrs() {
        return isInside(XmlHint.createNoAttr());
    }

    public bool hasNoInline() {
        return isInside(XmlHint.createNoInline());
    }

    public bool hasInline() {
        return isInside(XmlHint.createInline());
    }

    public String tryGetRename() {
        for (int i = 0; i < hints.size(); i++) {
            if (hints.get(i).isRename()) {
                // The first rename wins if several are present.
                return hints.get(i).asRename();
            }
        }
        return null;
    }
    
    public String tryGetConverterName() {
        for (int i = 0; i < hints.size(); i++) {
            if (hints.get(i).isConversion()) {
                return hints.get(i).asConversion();
            }
        }
        return null;
    }

    public bool hasDefaultVal() {
        for (int i = 0; i < hints.size(); i++) {
            XmlHint hint = hints.get(i);
            if (hint.isDefaultValue() || hint.isDefaultTypeValue()) {
                return true;
            } else if (hint.isConversion()||hint.isInline()||hint.isNoAttr()||hint.isNoInline()||hint.isRename()) {
            } else {
                // A hint kind not listed above raises an error instead of being ignored.
                throw Err.err();
            }
        }
        return false;
    }

    public override string ToString() {
        return hints.ToString();
    }
}
}
