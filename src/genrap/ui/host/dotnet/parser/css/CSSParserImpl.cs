/*
 * Turns CSS text into the project's StyleSheet or StyleDeclaration through a SAC parser held for
 * the instance's lifetime. Each call wraps the text in an InputSource and registers a new
 * SACDocumentHandlerImpl as the parser's handler. It then parses and returns what that handler
 * collected. Any java.lang.Exception or java.lang.Error raised while parsing yields null instead
 * of a partial result.
 */
#region Using Directives

using System;

using genrap.htmlparser.parser.css.intf;
using genrap.htmlparser.parser.css.intf.types;

using org.w3c.css.sac;

#endregion

namespace genrap.ui.host.dotnet.parser.css {

    public class CSSParserImpl : CSSParser {

        Parser sacParser;

        public CSSParserImpl() {
            sacParser = new com.steadystate.css.parser.SACParser();
        }

        public StyleSheet tryParseStyleSheet(String s) {

            java.io.StringReader strReader = new java.io.StringReader(s);

            InputSource srcStr = new InputSource();
            srcStr.setCharacterStream(strReader);

            SACDocumentHandlerImpl docHandler =
                new SACDocumentHandlerImpl();

            // A new handler is registered on every call, so results from an earlier parse do not
            // carry into this one.
            sacParser.setDocumentHandler(docHandler);

            try {

                sacParser.parseStyleSheet(srcStr);

            } catch (java.lang.Exception e) {

                // Parse failures are turned into null; callers must check for it.
                return null;

            } catch (java.lang.Error e) {

                return null;
            }

            StyleSheet styleSheet = docHandler.getResultingStyleSheet();

            return styleSheet;
        }

        public genrap.convertschema.StyleDeclaration
              tryParseStyleDeclaration(String s) {

            // The declaration text is wrapped in braces before parsing. For example, "color: red"
            // is parsed as "{color: red}".
            java.io.StringReader strReader = new java.io.StringReader("{" + s + "}");

            InputSource srcStr = new InputSource();
            srcStr.setCharacterStream(strReader);

            SACDocumentHandlerImpl docHandler =
                new SACDocumentHandlerImpl();

            sacParser.setDocumentHandler(docHandler);

            try {

                sacParser.parseStyleDeclaration(srcStr);

            } catch (java.lang.Exception e) {

                return null;

            } catch (java.lang.Error e) {

                return null;
            }

            genrap.convertschema.StyleDeclaration decl =
                docHandler.getResultingStyleDeclaration();

            return decl;
        }
    }
}
