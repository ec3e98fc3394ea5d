  /*
   * Entry points for styles. apply passes the schema, selection and paragraph style to
   * StyleApplier, and getSelectionStyle builds a StyleInf from the optional font style and asks it
   * for the style of the selection.
   */
  using genrap.reportschema;
  using genrap.reportschema.@base;
  using genrap.reportschema.document;
  using genrap.reportschema.selAndPtrs;

  using genrap.manip.intf.types;

  using genrap.manip.impl.err;
  using genrap.manip.impl.helpers;
  using genrap.manip.impl.simple.styles;
  using genrap.manip.impl.types;

  namespace genrap.manip.impl.simple
  {

  public class StyleImpl
  {

  public static NewManipResult apply(ReportSchema report, RSSel sel, ManipParStyle modifier)
  {

  NewManipResult ret = StyleApplier.apply(report, sel, modifier);

  return ret;
  }

  public static ManipStyle getSelectionStyle(ReportSchema report, RSSel sel, ManipFontStyle styleOrNull)
  {

  StyleInf styleInf = new StyleInf(styleOrNull);

  ManipStyle style = styleInf.getSelectionStyle(report, sel);

  return style;
  }

  }

  }
