/*
 * Collects the CSS that applies to an HTML node tree into one flat SimpleStyleSheet. extract walks
 * the tree depth first and sends each LINK or STYLE tag, with the default medium, to
 * processLinkTag or processStyleTag. Both paths end in simplifyStyleSheet, which keeps style rules
 * whose media match, makes url() values absolute and pulls in @import targets through
 * retrieveSimpleStyleSheetFromURL. That method downloads text via TextLoader and parses it one
 * depth level deeper, so import chains stop after a fixed depth. Results join in document order,
 * with imports ahead of the rules of the sheet that imports them.
 */
namespace genrap.htmlparser.parser.css.stylesheet {
  using genrap.convertschema;
  using genrap.htmlparser.parser.css.intf;
  using genrap.htmlparser.parser.css.intf.types;
  using genrap.htmlparser.parser.css.stylesheet.helpers;
  using genrap.htmlparser.parser.css.textloader;
  using genrap.htmlparser.parser.css.types;
  using genrap.htmlparser.resourcereader;
  using ocean.common;
  using System;
  public class DocStyleSheetExtractor {
    private readonly CSSParser cssParser;
    private readonly ResourceReader resReader;
    private readonly TextLoader textLoader;
    /// <summary>
    /// Highest depth that still downloads: a LINK sheet is fetched at 1 and its nested imports at 2
    /// through 8, and an import one level further comes back empty, which also ends import cycles.
    /// </summary>
    private const int maxRecurrenceDepth = 8;
    private const int initialInvocation = 1;
    public DocStyleSheetExtractor(CSSParser cssParser, ResourceReader resReader) {
      this.cssParser = cssParser;
      this.resReader = resReader;
      this.textLoader = new TextLoader(resReader);
    }
    /// <summary>
    /// A tag's own sheet is appended before its children are walked, so ancestors come first;
    /// children of LINK and STYLE are walked too. Text and remark nodes add nothing, and any other
    /// node kind throws.
    /// </summary>
    public virtual SimpleStyleSheet extract(NodeArray @in) {
      SimpleStyleSheet out_Renamed = SimpleStyleSheet.EMPTY;
      for (int i = 0; i < @in.size(); i++) {
        Node node = @in.get(i);
        if (node.isTag()) {
          Tag t = node.asTag();
          string tagName = t.getName();
          if (tagName.Equals("LINK", StringComparison.OrdinalIgnoreCase)) {
            out_Renamed = out_Renamed.concat(processLinkTag(t, MediaListHelper.getDefaultMedia()));
          } else if (tagName.Equals("STYLE", StringComparison.OrdinalIgnoreCase)) {
            out_Renamed = out_Renamed.concat(processStyleTag(t, MediaListHelper.getDefaultMedia()));
          }
          out_Renamed = out_Renamed.concat(extract(t.getChildren()));
        } else if (node.isText()) {
        } else if (node.isRemark()) {
        } else {
          throw Err.errM(node);
        }
      }
      return out_Renamed;
    }
    private SimpleStyleSheet processStyleTag(Tag tag, string acceptedMedia) {
      SimpleStyleSheet out_Renamed = SimpleStyleSheet.EMPTY;
      // Only a STYLE with exactly one child, and that child text, is parsed; empty or mixed
      // content gives an empty sheet. The null context leaves relative url() and @import addresses
      // as written.
      if (tag.getChildren().size() == 1) {
        
        Node child0 = tag.getChildren().get(0);
        if (child0.isText()) {
          out_Renamed = parseToSimpleStyleSheet(child0.asText(), null, acceptedMedia, initialInvocation);
        }
        else if (child0.isRemark()) {
        }
        else if (child0.isTag()) {
        }
        else {
          throw Err.errM(child0);
        }
      }
      return out_Renamed;
    }
    private SimpleStyleSheet processLinkTag(Tag tag, string acceptedMedia) {
      // Each check returns an empty sheet on failure: href and rel must exist, rel must equal
      // stylesheet as a whole, type may be absent but otherwise must be text/css, and media, when
      // given, must match.
      string hrefAttr = tryFindingAttrByName(tag.getAttrs(), "href");
      if (hrefAttr == null) {
        return SimpleStyleSheet.EMPTY;
      }
      string relAttr = tryFindingAttrByName(tag.getAttrs(), "rel");
      if (relAttr == null) {
        return SimpleStyleSheet.EMPTY;
      }
      if (!relAttr.Equals("stylesheet", StringComparison.OrdinalIgnoreCase)) {
        return SimpleStyleSheet.EMPTY;
      }
      string typeAttr = tryFindingAttrByName(tag.getAttrs(), "type");
      if (typeAttr != null) {
        if (!typeAttr.Equals("text/css", StringComparison.OrdinalIgnoreCase)) {
          return SimpleStyleSheet.EMPTY;
        }
      }
      string mediaAttr = tryFindingAttrByName(tag.getAttrs(), "media");
      if (mediaAttr != null) {
        MediaList mediaList = MediaListHelper.create(mediaAttr);
        if (!MediaListHelper.match(acceptedMedia, mediaList)) {
          return SimpleStyleSheet.EMPTY;
        }
      }
      return retrieveSimpleStyleSheetFromURL(null, hrefAttr, acceptedMedia, initialInvocation);
    }
    /// <summary>
    /// Names compare case-insensitively and the first match wins; null means the attribute is
    /// absent.
    /// </summary>
    private string tryFindingAttrByName(Attrs attrs, string name) {
      for (int i = 0; i < attrs.size(); i++) {
        Attr attr = attrs.get(i);
        if (attr.getName().Equals(name, StringComparison.OrdinalIgnoreCase)) {
          return attr.getValue();
        }
      }
      return null;
    }
    private SimpleStyleSheet simplifyStyleSheet(StyleSheet styleSheet, string urlContextOrNull, string acceptedMedia, int recurrenceDepth) {
      SimpleStyleSheet out_Renamed = SimpleStyleSheet.EMPTY;
      SimpleStyleSheet simpleImportedStyleSheets = SimpleStyleSheet.EMPTY;
      for (int i = 0; i < styleSheet.size(); i++) {
        Rule rule = styleSheet.get(i);
        if (rule.isStyleRule()) {
          SimpleStyleRule simpleStyleRule = trySimplifyStyleRule(rule.asStyleRule(), urlContextOrNull, acceptedMedia);
          if (simpleStyleRule != null) {
            SimpleRule simpleRule = SimpleRule.createSimpleStyleRule(simpleStyleRule); 
            out_Renamed = out_Renamed.add(simpleRule);
          }
        }
        else if (rule.isImportRule()) {
          MediaList mediaList = rule.asImportRule().getMediaList();
          if (!MediaListHelper.match(acceptedMedia, mediaList)) {
            continue;
          }
          SimpleStyleSheet create = retrieveSimpleStyleSheetFromURL(urlContextOrNull, rule.asImportRule().getUri(), acceptedMedia, recurrenceDepth);
          simpleImportedStyleSheets = simpleImportedStyleSheets.concat(create);
        }
        else {
          throw Err.errM(rule);
        }
      }
      return simpleImportedStyleSheets.concat(out_Renamed);
    }
    /// <summary>
    /// A null result tells simplifyStyleSheet to drop the rule; selectors are kept and only the
    /// declaration is rewritten.
    /// </summary>
    private SimpleStyleRule trySimplifyStyleRule(StyleRule styleRule, string urlContextOrNull, string acceptedMedia) {
      MediaList mediaList = styleRule.getMediaList();
      if (!MediaListHelper.match(acceptedMedia, mediaList)) {
        return null;
      }
      StyleDeclaration declaration = simplifyStyleDeclaration(styleRule.getDeclaration(), urlContextOrNull);
      return SimpleStyleRule.create(styleRule.getSelectors(), declaration);
    }
    private StyleDeclaration simplifyStyleDeclaration(StyleDeclaration styleDecl, string urlContextOrNull) {
      StyleDeclaration out_Renamed = StyleDeclaration.EMPTY;
      for (int i = 0; i < styleDecl.size(); i++) {
        Property simpleProperty = simplifyProperty(styleDecl.get(i), urlContextOrNull);
        out_Renamed = out_Renamed.add(simpleProperty);
      }
      return out_Renamed;
    }
    private Property simplifyProperty(Property prop, string urlContextOrNull) {
      PropertyValues values = simplifyPropertyValues(prop.getValues(), urlContextOrNull);
      return Property.create(prop.getName(), values);
    }
    private PropertyValues simplifyPropertyValues(PropertyValues values, string urlContextOrNull) {
      PropertyValues out_Renamed = PropertyValues.EMPTY;
      for (int i = 0; i < values.size(); i++) {
        PropertyValue simpleValue = simplifyPropertyValue(values.get(i), urlContextOrNull);
        out_Renamed = out_Renamed.add(simpleValue);
      }
      return out_Renamed;
    }
    /// <summary>
    /// Strings, lengths and colours pass unchanged; a url() is resolved against the sheet's own
    /// address and stays as written when there is no context or resolution fails.
    /// </summary>
    private PropertyValue simplifyPropertyValue(PropertyValue value, string urlContextOrNull) {
      PropertyValue out_Renamed;
      if (value.isStr()){
        out_Renamed = value;
      }
      else if (value.isLen()) {
        out_Renamed = value;
      }
      else if (value.isCol()) {
        out_Renamed = value;
      }
      else if (value.isUrl()) {
        if (urlContextOrNull == null) {
          return value;
        }
        string absURL = resReader.tryResolveAddress(urlContextOrNull, value.asUrl());
        if (absURL == null) {
          return value;
        }
        out_Renamed = PropertyValue.createUrl(absURL);
      }
      else{
        throw Err.errM(value);
      }
      return out_Renamed;
    }
    /// <summary>
    /// A sheet the parser cannot read adds nothing instead of failing the whole extraction.
    /// </summary>
    private SimpleStyleSheet parseToSimpleStyleSheet(string s, string urlContextOrNull, string acceptedMedia, int recurrenceDepth) {
      StyleSheet parsedStyleSheet = cssParser.tryParseStyleSheet(s);
      if (parsedStyleSheet == null) {
        return SimpleStyleSheet.EMPTY;
      }
      else {
        return simplifyStyleSheet(parsedStyleSheet, urlContextOrNull, acceptedMedia, recurrenceDepth);
      }
    }
    /// <summary>
    /// The downloaded text is parsed with its own absolute address as context, so relative URLs
    /// inside it resolve against where it came from. The depth limit, a failed resolution or a
    /// failed download each give an empty sheet.
    /// </summary>
    private SimpleStyleSheet retrieveSimpleStyleSheetFromURL(string urlContextOrNull, string urlString, string acceptedMedia, int recurrenceDepth) {
      if (maxRecurrenceDepth < recurrenceDepth) {
        return SimpleStyleSheet.EMPTY;
      }
      string absoluteURLString;
      if (urlContextOrNull == null) {
        absoluteURLString = urlString;
      }
      else {
        string absURL = resReader.tryResolveAddress(urlContextOrNull, urlString);
        if (absURL == null) {
          return SimpleStyleSheet.EMPTY;
        }
        absoluteURLString = absURL;
      }
      string downloadedText = textLoader.tryDownload(absoluteURLString);
      if (downloadedText == null) {
        return SimpleStyleSheet.EMPTY;
      }
      else {
        return parseToSimpleStyleSheet(downloadedText, absoluteURLString, acceptedMedia, recurrenceDepth + 1);
      }
    }
  }
}
