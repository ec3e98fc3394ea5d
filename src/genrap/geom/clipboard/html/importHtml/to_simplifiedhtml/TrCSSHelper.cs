/*
 * Copies the height found in a table row tag's inline CSS into a row style. The name is matched
 * case-insensitively; every other declaration is skipped. Each matching declaration is applied in
 * turn, so a later height overrides an earlier one.
 */
using System;
using genrap.convertschema;
using ocean.common;
using genrap.geom.clipboard.html.importHtml.types;


namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml {
    public class TrCSSHelper {
        public static SimplifiedHTMLTableRowStyle setTrCSS(SimplifiedHTMLTableRowStyle styleTr, Tag tag) {

            StyleDeclaration cspDecs = tag.getStyle();

            for(int i = 0; i < cspDecs.size(); i++) {

                String name = cspDecs.get(i).getName();
                PropertyValues   value = cspDecs.get(i).getValues();

                if(name.ToLower().Equals("height"))
                {
                    styleTr = setTrCSSHeight(styleTr,value);
                }

            }
            return styleTr;
        }

        /// <summary>
        /// Walks every value of a height declaration, and each length value replaces the height set
        /// before it. String, color and url values leave the style unchanged. Any other value kind
        /// throws through Err.errM.
        /// </summary>
        private static SimplifiedHTMLTableRowStyle setTrCSSHeight(SimplifiedHTMLTableRowStyle styleTr, PropertyValues value) {
            for(int i = 0; i < value.size(); i++) {

                PropertyValue pv = value.get(i);

                if(pv.isStr()) {
                    //just do nothing
                }
                else
                    if(pv.isLen())
                    {
                        styleTr = styleTr.setHeight(pv.asLen());
                    }
                    else if(pv.isCol()) {
                    }
                    else if(pv.isUrl()) {
                    }
                    else {
                        throw Err.errM(pv);		}
            }
            return styleTr;
        }

    }
}
