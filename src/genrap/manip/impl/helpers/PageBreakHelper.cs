/*
 * Reads or offsets the character position inside a paragraph-line element pointer of either the
 * other kind or the text kind. The kind is kept. Any other kind throws
 * ManipErrors.inconsistentSchema.
 */
using genrap;
using genrap.reportschema;
using ocean.common;
using genrap.manip.impl.err;

namespace genrap.manip.impl.helpers
{
    public class PageBreakHelper
    {
        /// <summary>
        /// The kind is preserved while the position shifts. For example, text position 5 with add 3
        /// gives text position 8. A negative add moves the position back.
        /// </summary>
        public static ParLineElemPtr addToCharPos(ParLineElemPtr elemPos, int add) 
        {
            ParLineElemPtr result;
            if (elemPos.isOther()) 
            {
                result = ParLineElemPtr.createOther(elemPos.asOther() + add);
            }
            else if (elemPos.isText()) 
            {
                result = ParLineElemPtr.createText(elemPos.asText() + add);
            }
            else 
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }
	
        public static int getCharPos(ParLineElemPtr elemPos) 
        {
            int result;
            if (elemPos.isOther()) 
            {
                result = elemPos.asOther();
            }
            else if (elemPos.isText()) 
            {
                result = elemPos.asText();
            }
            else 
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }
    }
}
