/*
 * Turns compare conflicts into localized, readable text with one line per conflict. Each static
 * prettyPrint call creates a fresh printer holding an empty buffer and the caller's dictionary. It
 * then dispatches on the conflict kind (entity, relation or function) and on that conflict's
 * description variant. A line is built as a kind label, the item's name, a hyphen separator and a
 * description label taken from the dictionary, and appendln ends it with a newline. Any variant
 * that no branch recognizes throws the result of Err.errM.
 */
using com.ms.vjsharp.lang;

namespace genrap.ui.appLogic.mgrs.operations
{
  using genrap.lang.helpers;
  using ocean.common;

  public class CompareConflictsPrinter
  {
    private const string HYPH = " - ";

    /// <summary>
    /// Shared output buffer that every print overload appends to. Because each prettyPrint call
    /// builds its own instance, the text never carries over from an earlier call.
    /// </summary>
    private readonly java.lang.StringBuffer sb;

    private readonly genrap.ui.lang.Dictionary dictionary;

    /// <summary>
    /// Prints every conflict in the collection and returns the whole text, with one
    /// newline-terminated line per conflict.
    /// </summary>
    public static string prettyPrint(genrap.odl.intf.types.misc.AllCompareConflicts
      allConflicts, genrap.ui.lang.Dictionary dictionary)
    {
      CompareConflictsPrinter printer = new CompareConflictsPrinter(dictionary);
      string res = printer.printToString(allConflicts);

      return res;
    }

    /// <summary>
    /// Prints a single conflict in the same one-line format used for the collection overload.
    /// </summary>
    public static string prettyPrint(genrap.odl.intf.types.misc.CompareConflict cc,
      genrap.ui.lang.Dictionary dictionary)
    {
      CompareConflictsPrinter printer = new CompareConflictsPrinter(dictionary);
      string res = printer.printToString(cc);

      return res;
    }

    private CompareConflictsPrinter(genrap.ui.lang.Dictionary dictionary)
    {
      // Starts with a capacity of 1024; the buffer still grows if the text is longer.
      this.sb = new java.lang.StringBuffer(1024);

      this.dictionary = dictionary;
    }

    private string printToString(genrap.odl.intf.types.misc.AllCompareConflicts allConflicts)
    {
      CompareConflictsPrinter printer = this;
      // Output order is fixed: all entity conflicts first, then function conflicts, then relation
      // conflicts. This holds whatever order the conflicts were found in.
      printer.print(allConflicts.getEnts());
      printer.print(allConflicts.getFuncs());
      printer.print(allConflicts.getRels());
      string str = printer.sb.ToString();

      return str;
    }

    private string printToString(genrap.odl.intf.types.misc.CompareConflict cc)
    {
      CompareConflictsPrinter printer = this;
      // Same dispatch as print(CompareConflict) but returns the text. A conflict that is none of
      // the three kinds throws before anything is read from the buffer.
      if(cc.isEntity())
        printer.print(cc.asEntity());
      else if(cc.isRel())
        printer.print(cc.asRel());
      else if(cc.isFunc())
        printer.print(cc.asFunc());
      else
        throw Err.errM(cc);

      string str = printer.sb.ToString();

      return str;
    }

    private void print(genrap.odl.intf.types.misc.CompareConflicts conflicts)
    {
      CompareConflictsPrinter printer = this;

      // An empty collection adds nothing, so an empty container yields an empty string.
      for(int i = 0; i < conflicts.size(); i++)
      {
        genrap.odl.intf.types.misc.CompareConflict cc = conflicts.get(i);
        printer.print(cc);
      }
    }

    /// <summary>
    /// Chooses the overload from the conflict's kind test. The checks run in the order entity,
    /// relation, function, so only the first kind that matches is printed.
    /// </summary>
    private void print(genrap.odl.intf.types.misc.CompareConflict cc)
    {
      CompareConflictsPrinter printer = this;
      if(cc.isEntity())
        printer.print(cc.asEntity());
      else if(cc.isRel())
        printer.print(cc.asRel());
      else if(cc.isFunc())
        printer.print(cc.asFunc());
      else
        throw Err.errM(cc);
    }

    private void print(genrap.odl.intf.types.misc.EntityConflict ec)
    {
      CompareConflictsPrinter printer = this;

      // Starts the line with the dataset label and a space. The literal " - " appended next has
      // the same value as HYPH.
      this.sb.append(((string)this.dictionary.get(LabelDictLabelKeys.getMetadataDataSet())
        .get())).append(" ");
      this.sb.append(ec.getEnt().getEntityName()).append(" - ");
      printer.print(ec.getDescr());
    }

    private void print(genrap.odl.intf.types.misc.EntityConflictDescr descr)
    {
      CompareConflictsPrinter printer = this;

      // Only one branch can apply. For example, a new entity produces "<dataset label> <name> -
      // <new dataset label>\n".
      if(descr.isNewEnt())
        printer.appendln((string)this.dictionary.get(OtherlabelDictLabelKeys
          .getMetadataNewDataSet()).get());
      else if(descr.isDiffAttrsPK())
        printer.print(descr.asDiffAttrsPK());
      else if(descr.isDiffTableType())
        printer.appendln((string)this.dictionary.get(OtherlabelDictLabelKeys
          .getMetadataDiffDataSet()).get());
      else if(descr.isDiffSqlQuery())
        printer.appendln((string)this.dictionary.get(OtherlabelDictLabelKeys
          .getMetadataDiffQuery()).get());
      else if(descr.isDiffEntWithFilter())
        printer.appendln((string)this.dictionary.get(OtherlabelDictLabelKeys
          .getMetadataDiffEntFilter()).get());
      else if(descr.isDiffUnionEnt())
        printer.appendln((string)this.dictionary.get(OtherlabelDictLabelKeys
          .getMetadataDiffUnion()).get());
      else
        throw Err.errM(descr);
    }

    /// <summary>
    /// Joins up to three labels with ", " into one description. For example, with conflicting
    /// attributes, no new attributes and a PK conflict, the result is "&lt;diff attrs label&gt;,
    /// &lt;diff pk label&gt;".
    /// </summary>
    private void print(genrap.odl.intf.types.misc.AttrsPKConflict apkc)
    {
      CompareConflictsPrinter printer = this;
      // Local buffer that shadows the sb field. The parts are collected here so the comma logic
      // can check its length before anything reaches the shared output.
      java.lang.StringBuffer sb = new java.lang.StringBuffer(128);
      if(apkc.getConflictAttrs().size() > 0)
        sb.append(((string)this.dictionary.get(OtherlabelDictLabelKeys
          .getMetadataDiffAttrs()).get()));

      if(apkc.getNewAttrs().size() > 0)
      {
        // A separator is added only when an earlier label exists, so the list never starts with ",
        // ".
        if(sb.length() > 0)
          sb.append(", ");

        sb.append(((string)this.dictionary.get(OtherlabelDictLabelKeys.getMetadataNewAttrs
          ()).get()));
      }

      if(apkc.getPkConflict())
      {
        if(sb.length() > 0)
          sb.append(", ");

        sb.append(((string)this.dictionary.get(OtherlabelDictLabelKeys.getMetadataDiffPk()
          ).get()));
      }

      // If none of the three conditions holds, the local buffer is empty and appendln ends the
      // line with just the newline after the hyphen.
      printer.appendln(sb.ToString());
    }

    private void print(genrap.odl.intf.types.misc.RelConflict rc)
    {
      CompareConflictsPrinter printer = this;

      // Relation lines follow the entity layout: label, space, relation name, then HYPH.
      this.sb.append(((string)this.dictionary.get(LabelDictLabelKeys.getMetadataRelation()
        ).get())).append(" ");
      this.sb.append(rc.getRel().getRelName()).append(HYPH);
      printer.print(rc.getDescr());
    }

    private void print(genrap.odl.intf.types.misc.RelConflictDescr descr)
    {
      CompareConflictsPrinter printer = this;

      // Each recognized description adds a single label and ends the line.
      if(descr.isNewRel())
        printer.appendln(((string)printer.dictionary.get(OtherlabelDictLabelKeys.getMetadataNewRelation
          ()).get()));
      else if(descr.isEntConflict())
        printer.appendln(((string)printer.dictionary.get(OtherlabelDictLabelKeys.getMetadataDiffRelEnts
          ()).get()));
      else if(descr.isQTyConflict())
        printer.appendln(((string)printer.dictionary.get(OtherlabelDictLabelKeys.getMetadataDiffQty()).get
          ()));
      else if(descr.isEqColsConflict())
        printer.appendln(((string)printer.dictionary.get(OtherlabelDictLabelKeys.getMetadataDiffEqcols
          ()).get()));
      else
        throw Err.errM(descr);
    }

    private void print(genrap.odl.intf.types.misc.FuncConflict fc)
    {
      CompareConflictsPrinter printer = this;

      // Function lines use the function label, a space, the value of getFn() and HYPH.
      this.sb.append(((string)dictionary.get(LabelDictLabelKeys.getMetadataFunction()).get
        ())).append(" ");
      this.sb.append(fc.getFunc().getFn()).append(HYPH);
      printer.print(fc.getDescr());
    }

    private void print(genrap.odl.intf.types.misc.FuncConflictDescr descr)
    {
      CompareConflictsPrinter printer = this;

      // Both the new-function variant and the new-function-with-return-table variant print the
      // same dictionary label.
      if(descr.isNewFunc())
        printer.appendln(((string)printer.dictionary.get(OtherlabelDictLabelKeys.getMetadataNewFunc()
          ).get()));
      else if(descr.isNewFuncAndRetTable())
        printer.appendln(((string)printer.dictionary.get(OtherlabelDictLabelKeys.getMetadataNewFunc()
          ).get()));
      else if(descr.isEntExists())
        printer.appendln(((string)printer.dictionary.get(OtherlabelDictLabelKeys.getMetadataFuncEntConflict
          ()).get()));
      else if(descr.isParamConflict())
        printer.appendln(((string)printer.dictionary.get(OtherlabelDictLabelKeys.getMetadataDiffFuncParams
          ()).get()));
      else if(descr.isKindConflict())
        printer.appendln(((string)printer.dictionary.get(OtherlabelDictLabelKeys.getMetadataDiffFuncKind
          ()).get()));
      else if(descr.isRetConflict())
        printer.appendln(((string)printer.dictionary.get(OtherlabelDictLabelKeys.getMetadataDiffFuncResult
          ()).get()));
      else if(descr.isNewTableRet())
        printer.appendln(((string)printer.dictionary.get(OtherlabelDictLabelKeys.getMetadataNewFuncRetDataSet
          ()).get()));
      else if(descr.isRetTableConflict())
      {
        // In this branch the line is not ended here. The label and a space are written, and the
        // print overload for the return-table conflict supplies the rest of the line.
        this.sb.append(((string)this.dictionary.get(LabelDictLabelKeys
          .getMetadataDiffFuncRetDataSet()).get())).append(" ");
        printer.print(descr.asRetTableConflict());
      }
      else
        throw Err.errM(descr);
    }

    /// <summary>
    /// Every completed conflict line ends here with "\n", so the output has one line per conflict.
    /// </summary>
    private void appendln(string str)
    {
      this.sb.append(str).append("\n");
    }
  }
}
