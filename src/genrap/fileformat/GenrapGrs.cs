/*
 * Holds ten report-generation inputs as one immutable value. The report schema, tree data, query
 * arguments and server option are required. Data limits, the two ODDL forms, a data limit, a UFN
 * file path and entity filters may be null. Instances come only from create or from the nested
 * Constr builder, and each set method returns a fresh copy with one field replaced. Equality
 * compares the fields one by one through their own eq methods, and the hash is computed once and
 * then cached. Constr fills the fields in a fixed order 0 to 9 and Traverser reads them back by
 * the same indices, so the two switch tables and create's argument order must stay aligned.
 */
using System;
using genrap.fileformat.types.erschema;
using genrap.fileformat.types.query;
using genrap.fileformat.types.ufn;
using genrap.fileformat.types.filterent;
using genrap.fileformat.types.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using genrap.fileformat.types.document;

namespace genrap.fileformat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GenrapGrs: ImmObject {
    /// <summary>
    /// Shared schema descriptor built from this type once, when the class is initialized.
    /// </summary>
    public static readonly Schema SCHEMA = new Schema(typeof(GenrapGrs));
    public const string TYPE_NAME = "GenrapGrs";

    /// <summary>
    /// Starting value for GetHashCode, and also its fallback when the mixed result comes out as
    /// zero.
    /// </summary>
    private const int TYPE_HASH = -1647160265;
    /// <summary>
    /// Cached hash, where zero means not yet computed. It is not readonly so that the first
    /// GetHashCode call can fill it in, and GetHashCode never stores zero.
    /// </summary>
    private int hash = 0;
    private readonly ReportSchema rpt;
    private readonly TreeData data;
    private readonly TreeDataLimits dataLimits;
    private readonly ODDLCompact oddl;
    private readonly ODDLSchema oddlSchema;
    private readonly RSQueryArgs args;
    private readonly DataLimit dataLimit;
    private readonly DatabaseServerOption server;
    private readonly UFNFilePath ufnFile;
    private readonly EntWithFilterDict entFilters;
    /// <summary>
    /// Private, so that every instance is made through create or a set method, which check the
    /// required fields. The constructor itself checks nothing.
    /// </summary>
    private GenrapGrs(ReportSchema rpt, TreeData data, TreeDataLimits dataLimits, ODDLCompact oddl, ODDLSchema oddlSchema, RSQueryArgs args, DataLimit dataLimit, DatabaseServerOption server, UFNFilePath ufnFile, EntWithFilterDict entFilters) {
      this.rpt = rpt;
      this.data = data;
      this.dataLimits = dataLimits;
      this.oddl = oddl;
      this.oddlSchema = oddlSchema;
      this.args = args;
      this.dataLimit = dataLimit;
      this.server = server;
      this.ufnFile = ufnFile;
      this.entFilters = entFilters;
    }

    /// <summary>
    /// The required arguments rpt, data, args and server are checked with SchemaException.ensure
    /// before construction. Parameters whose names end in OrNull may be null and are stored as
    /// given.
    /// </summary>
    public static GenrapGrs create(ReportSchema rpt, TreeData data, TreeDataLimits dataLimitsOrNull, ODDLCompact oddlOrNull, ODDLSchema oddlSchemaOrNull, RSQueryArgs args, DataLimit dataLimitOrNull, DatabaseServerOption server, UFNFilePath ufnFileOrNull, EntWithFilterDict entFiltersOrNull) {
      SchemaException.ensure(rpt != null);
      SchemaException.ensure(data != null);
      SchemaException.ensure(args != null);
      SchemaException.ensure(server != null);
      return new GenrapGrs(rpt, data, dataLimitsOrNull, oddlOrNull, oddlSchemaOrNull, args, dataLimitOrNull, server, ufnFileOrNull, entFiltersOrNull);
    }

    public virtual ReportSchema getRpt() {
      return rpt;
    }

    public virtual TreeData getData() {
      return data;
    }

    /// <summary>
    /// The tryGet accessors return null when the optional field is absent. The get accessors return
    /// values that create has already checked as non-null.
    /// </summary>
    public virtual TreeDataLimits tryGetDataLimits() {
      return dataLimits;
    }

    public virtual ODDLCompact tryGetOddl() {
      return oddl;
    }

    public virtual ODDLSchema tryGetOddlSchema() {
      return oddlSchema;
    }

    public virtual RSQueryArgs getArgs() {
      return args;
    }

    public virtual DataLimit tryGetDataLimit() {
      return dataLimit;
    }

    public virtual DatabaseServerOption getServer() {
      return server;
    }

    public virtual UFNFilePath tryGetUfnFile() {
      return ufnFile;
    }

    public virtual EntWithFilterDict tryGetEntFilters() {
      return entFilters;
    }

    /// <summary>
    /// Copy-on-write: returns a new instance that shares every other field reference with this one
    /// and leaves this instance unchanged. The cached hash is not carried over, so the copy
    /// computes its own.
    /// </summary>
    public virtual GenrapGrs setRpt(ReportSchema rpt) {
      SchemaException.ensure(rpt != null);
      return new GenrapGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFile, entFilters);
    }

    public virtual GenrapGrs setData(TreeData data) {
      SchemaException.ensure(data != null);
      return new GenrapGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFile, entFilters);
    }

    /// <summary>
    /// Optional fields accept null, so passing null here produces a copy with this field absent.
    /// </summary>
    public virtual GenrapGrs setDataLimits(TreeDataLimits dataLimitsOrNull) {
      return new GenrapGrs(rpt, data, dataLimitsOrNull, oddl, oddlSchema, args, dataLimit, server, ufnFile, entFilters);
    }

    public virtual GenrapGrs setOddl(ODDLCompact oddlOrNull) {
      return new GenrapGrs(rpt, data, dataLimits, oddlOrNull, oddlSchema, args, dataLimit, server, ufnFile, entFilters);
    }

    public virtual GenrapGrs setOddlSchema(ODDLSchema oddlSchemaOrNull) {
      return new GenrapGrs(rpt, data, dataLimits, oddl, oddlSchemaOrNull, args, dataLimit, server, ufnFile, entFilters);
    }

    public virtual GenrapGrs setArgs(RSQueryArgs args) {
      SchemaException.ensure(args != null);
      return new GenrapGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFile, entFilters);
    }

    public virtual GenrapGrs setDataLimit(DataLimit dataLimitOrNull) {
      return new GenrapGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimitOrNull, server, ufnFile, entFilters);
    }

    public virtual GenrapGrs setServer(DatabaseServerOption server) {
      SchemaException.ensure(server != null);
      return new GenrapGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFile, entFilters);
    }

    public virtual GenrapGrs setUfnFile(UFNFilePath ufnFileOrNull) {
      return new GenrapGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFileOrNull, entFilters);
    }

    public virtual GenrapGrs setEntFilters(EntWithFilterDict entFiltersOrNull) {
      return new GenrapGrs(rpt, data, dataLimits, oddl, oddlSchema, args, dataLimit, server, ufnFile, entFiltersOrNull);
    }

    /// <summary>
    /// Objects of other types, and null, give false because they fail the is test.
    /// </summary>
    public override bool Equals(System.Object obj) {
      return (obj is GenrapGrs) && eq((GenrapGrs)obj);
    }

    /// <summary>
    /// Reference equality short-circuits first. Otherwise the helpers run in field order, and
    /// &amp;&amp; stops at the first field that differs.
    /// </summary>
    public virtual bool eq(GenrapGrs obj) {
      if (obj == null) return false;
      if ((object)this == (object)obj) return true;
      return eqRpt(this, obj) && eqData(this, obj) && eqDataLimits(this, obj) && eqOddl(this, obj) && eqOddlSchema(this, obj) && eqArgs(this, obj) && eqDataLimit(this, obj) && eqServer(this, obj) && eqUfnFile(this, obj) && eqEntFilters(this, obj);
    }

    /// <summary>
    /// Each eqX helper treats two nulls as equal and one null as unequal, and otherwise defers to
    /// the field type's eq. Equality is therefore structural rather than by reference.
    /// </summary>
    private static bool eqRpt(GenrapGrs o1, GenrapGrs o2) {
      ReportSchema x1 = o1.getRpt();
      ReportSchema x2 = o2.getRpt();
      if (x1 == null) {
        if (x2 != null) return false;
      } else {
        if (x2 == null || !x1.eq(x2)) return false;
      }
      return true;
    }

    private static bool eqData(GenrapGrs o1, GenrapGrs o2) {
      TreeData x1 = o1.getData();
      TreeData x2 = o2.getData();
      if (x1 == null) {
        if (x2 != null) return false;
      } else {
        if (x2 == null || !x1.eq(x2)) return false;
      }
      return true;
    }

    private static bool eqDataLimits(GenrapGrs o1, GenrapGrs o2) {
      TreeDataLimits x1 = o1.tryGetDataLimits();
      TreeDataLimits x2 = o2.tryGetDataLimits();
      if (x1 == null) {
        if (x2 != null) return false;
      } else {
        if (x2 == null || !x1.eq(x2)) return false;
      }
      return true;
    }

    private static bool eqOddl(GenrapGrs o1, GenrapGrs o2) {
      ODDLCompact x1 = o1.tryGetOddl();
      ODDLCompact x2 = o2.tryGetOddl();
      if (x1 == null) {
        if (x2 != null) return false;
      } else {
        if (x2 == null || !x1.eq(x2)) return false;
      }
      return true;
    }

    private static bool eqOddlSchema(GenrapGrs o1, GenrapGrs o2) {
      ODDLSchema x1 = o1.tryGetOddlSchema();
      ODDLSchema x2 = o2.tryGetOddlSchema();
      if (x1 == null) {
        if (x2 != null) return false;
      } else {
        if (x2 == null || !x1.eq(x2)) return false;
      }
      return true;
    }

    private static bool eqArgs(GenrapGrs o1, GenrapGrs o2) {
      RSQueryArgs x1 = o1.getArgs();
      RSQueryArgs x2 = o2.getArgs();
      if (x1 == null) {
        if (x2 != null) return false;
      } else {
        if (x2 == null || !x1.eq(x2)) return false;
      }
      return true;
    }

    private static bool eqDataLimit(GenrapGrs o1, GenrapGrs o2) {
      DataLimit x1 = o1.tryGetDataLimit();
      DataLimit x2 = o2.tryGetDataLimit();
      if (x1 == null) {
        if (x2 != null) return false;
      } else {
        if (x2 == null || !x1.eq(x2)) return false;
      }
      return true;
    }

    private static bool eqServer(GenrapGrs o1, GenrapGrs o2) {
      DatabaseServerOption x1 = o1.getServer();
      DatabaseServerOption x2 = o2.getServer();
      if (x1 == null) {
        if (x2 != null) return false;
      } else {
        if (x2 == null || !x1.eq(x2)) return false;
      }
      return true;
    }

    private static bool eqUfnFile(GenrapGrs o1, GenrapGrs o2) {
      UFNFilePath x1 = o1.tryGetUfnFile();
      UFNFilePath x2 = o2.tryGetUfnFile();
      if (x1 == null) {
        if (x2 != null) return false;
      } else {
        if (x2 == null || !x1.eq(x2)) return false;
      }
      return true;
    }

    private static bool eqEntFilters(GenrapGrs o1, GenrapGrs o2) {
      EntWithFilterDict x1 = o1.tryGetEntFilters();
      EntWithFilterDict x2 = o2.tryGetEntFilters();
      if (x1 == null) {
        if (x2 != null) return false;
      } else {
        if (x2 == null || !x1.eq(x2)) return false;
      }
      return true;
    }

    /// <summary>
    /// Builds a brace-wrapped list of name=value pairs in field order, such as {rpt=..., data=...,
    /// ...}, using each field's own string form.
    /// </summary>
    public override System.String ToString() {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("rpt=");
      buf.append((object)getRpt());
      buf.append(", ");
      buf.append("data=");
      buf.append((object)getData());
      buf.append(", ");
      buf.append("dataLimits=");
      buf.append((object)tryGetDataLimits());
      buf.append(", ");
      buf.append("oddl=");
      buf.append((object)tryGetOddl());
      buf.append(", ");
      buf.append("oddlSchema=");
      buf.append((object)tryGetOddlSchema());
      buf.append(", ");
      buf.append("args=");
      buf.append((object)getArgs());
      buf.append(", ");
      buf.append("dataLimit=");
      buf.append((object)tryGetDataLimit());
      buf.append(", ");
      buf.append("server=");
      buf.append((object)getServer());
      buf.append(", ");
      buf.append("ufnFile=");
      buf.append((object)tryGetUfnFile());
      buf.append(", ");
      buf.append("entFilters=");
      buf.append((object)tryGetEntFilters());
      buf.append("}");
      return buf.ToString();
    }

    /// <summary>
    /// Mixes into TYPE_HASH, with XOR, each field's hash plus a fixed per-field constant. An absent
    /// optional field contributes 0 plus its constant. Required fields are dereferenced without a
    /// null test, relying on create having checked them.
    /// </summary>
    public override System.Int32 GetHashCode() {
      if (hash == 0) {
        int tmpHash = TYPE_HASH;
        tmpHash ^= rpt.GetHashCode() + 1227387558;
        tmpHash ^= data.GetHashCode() + -606122758;
        tmpHash ^= (dataLimits != null ? dataLimits.GetHashCode() : 0) + -1028177486;
        tmpHash ^= (oddl != null ? oddl.GetHashCode() : 0) + -605792659;
        tmpHash ^= (oddlSchema != null ? oddlSchema.GetHashCode() : 0) + -770100626;
        tmpHash ^= args.GetHashCode() + -606196179;
        tmpHash ^= (dataLimit != null ? dataLimit.GetHashCode() : 0) + 382474977;
        tmpHash ^= server.GetHashCode() + 2064677011;
        tmpHash ^= (ufnFile != null ? ufnFile.GetHashCode() : 0) + 1378994121;
        tmpHash ^= (entFilters != null ? entFilters.GetHashCode() : 0) + -606337568;
        // A result of exactly 0 is replaced by TYPE_HASH, because 0 in the cache means not
        // computed and would otherwise force a recompute on every call.
        hash = (tmpHash != 0 ? tmpHash : TYPE_HASH);
      }
      return hash;
    }

    /// <summary>
    /// Wraps a Traverser over this instance so that generic schema code can read the fields by
    /// index.
    /// </summary>
    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(new Traverser(this));
    }

    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static GenrapGrs.Constr constructor() {
      return new GenrapGrs.Constr();
    }

    /// <summary>
    /// Staged builder, driven through asUntyped. Callers open or skip each field in index order: 0
    /// rpt, 1 data, 2 dataLimits, 3 oddl, 4 oddlSchema, 5 args, 6 dataLimit, 7 server, 8 ufnFile, 9
    /// entFilters. They then call done, then dispose.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr {
      /// <summary>
      /// Index of the next field to be supplied. It reaches 10 after all ten fields, which done
      /// requires.
      /// </summary>
      private int next;
      private bool isDone;
      /// <summary>
      /// Sub-constructor of the field currently being filled. When the builder moves past that
      /// field, its result goes into the matching Val field and this slot is reset to null.
      /// </summary>
      private ReportSchema.Constr rptConstrOrNull;
      private TreeData.Constr dataConstrOrNull;
      private TreeDataLimits.Constr dataLimitsConstrOrNull;
      private ODDLCompact.Constr oddlConstrOrNull;
      private ODDLSchema.Constr oddlSchemaConstrOrNull;
      private RSQueryArgs.Constr argsConstrOrNull;
      private DataLimit.Constr dataLimitConstrOrNull;
      private DatabaseServerOption.Constr serverConstrOrNull;
      private UFNFilePath.Constr ufnFileConstrOrNull;
      private EntWithFilterDict.Constr entFiltersConstrOrNull;

      /// <summary>
      /// Finished field values that dispose hands to create. Skipped optional fields stay null.
      /// </summary>
      private ReportSchema rptVal;
      private TreeData dataVal;
      private TreeDataLimits dataLimitsVal;
      private ODDLCompact oddlVal;
      private ODDLSchema oddlSchemaVal;
      private RSQueryArgs argsVal;
      private DataLimit dataLimitVal;
      private DatabaseServerOption serverVal;
      private UFNFilePath ufnFileVal;
      private EntWithFilterDict entFiltersVal;

      public Constr() {
        next = 0;
        isDone = false;
        rptConstrOrNull = null;
        dataConstrOrNull = null;
        dataLimitsConstrOrNull = null;
        oddlConstrOrNull = null;
        oddlSchemaConstrOrNull = null;
        argsConstrOrNull = null;
        dataLimitConstrOrNull = null;
        serverConstrOrNull = null;
        ufnFileConstrOrNull = null;
        entFiltersConstrOrNull = null;
      }

      /// <summary>
      /// Exposes this builder through the generic untyped constructor interface. The wrapper works
      /// on this builder's own fields, so progress made through it shows here.
      /// </summary>
      public virtual UntypedConstr asUntyped() {
        return new UntypedConstr(new StructConstrImpl(this));
      }

      /// <summary>
      /// Valid only after done. create then checks the required fields again, so a required value
      /// left null fails here as well.
      /// </summary>
      public virtual GenrapGrs dispose() {
        SchemaException.ensure(isDone);
        return create(rptVal, dataVal, dataLimitsVal, oddlVal, oddlSchemaVal, argsVal, dataLimitVal, serverVal, ufnFileVal, entFiltersVal);
      }

      [com.ms.vjsharp.cor.InnerAttribute]
      [com.ms.vjsharp.cor.JavaFlags(32)]
      [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
      public class StructConstrImpl: StructConstr {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private Constr ccy;

        /// <summary>
        /// Finishes the field at index next-1 by storing its sub-constructor's result in the Val
        /// field. For a required field (0, 1, 5, 7) the sub-constructor must exist. For an optional
        /// field, a null sub-constructor means the field was skipped, and its Val stays null. Index
        /// -1 means no field has been started yet.
        /// </summary>
        private void disposePrevious() {
          int num = ccy.next - 1;
          // next was 0, so no field comes before the one about to start.
          if (num == -1) { }
          else if (num == 0) {
            SchemaException.ensure(ccy.rptConstrOrNull != null);
            ccy.rptVal = ccy.rptConstrOrNull.dispose();
            ccy.rptConstrOrNull = null;
          } else if (num == 1) {
            SchemaException.ensure(ccy.dataConstrOrNull != null);
            ccy.dataVal = ccy.dataConstrOrNull.dispose();
            ccy.dataConstrOrNull = null;
          } else if (num == 2) {
            if (ccy.dataLimitsConstrOrNull != null) {
              ccy.dataLimitsVal = ccy.dataLimitsConstrOrNull.dispose();
              ccy.dataLimitsConstrOrNull = null;
            }
          } else if (num == 3) {
            if (ccy.oddlConstrOrNull != null) {
              ccy.oddlVal = ccy.oddlConstrOrNull.dispose();
              ccy.oddlConstrOrNull = null;
            }
          } else if (num == 4) {
            if (ccy.oddlSchemaConstrOrNull != null) {
              ccy.oddlSchemaVal = ccy.oddlSchemaConstrOrNull.dispose();
              ccy.oddlSchemaConstrOrNull = null;
            }
          } else if (num == 5) {
            SchemaException.ensure(ccy.argsConstrOrNull != null);
            ccy.argsVal = ccy.argsConstrOrNull.dispose();
            ccy.argsConstrOrNull = null;
          } else if (num == 6) {
            if (ccy.dataLimitConstrOrNull != null) {
              ccy.dataLimitVal = ccy.dataLimitConstrOrNull.dispose();
              ccy.dataLimitConstrOrNull = null;
            }
          } else if (num == 7) {
            SchemaException.ensure(ccy.serverConstrOrNull != null);
            ccy.serverVal = ccy.serverConstrOrNull.dispose();
            ccy.serverConstrOrNull = null;
          } else if (num == 8) {
            if (ccy.ufnFileConstrOrNull != null) {
              ccy.ufnFileVal = ccy.ufnFileConstrOrNull.dispose();
              ccy.ufnFileConstrOrNull = null;
            }
          } else if (num == 9) {
            if (ccy.entFiltersConstrOrNull != null) {
              ccy.entFiltersVal = ccy.entFiltersConstrOrNull.dispose();
              ccy.entFiltersConstrOrNull = null;
            }
          } else {
            // Any index past 9 means the builder has already advanced beyond the last field.
            throw SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field first, then advances next and opens a sub-constructor for the
        /// old index. Trace: the first call sees next 0, finishes nothing, sets next to 1 and
        /// returns an rpt builder. The second call finishes rpt into rptVal, sets next to 2 and
        /// returns a data builder.
        /// </summary>
        public virtual UntypedConstr nextFieldConstr() {
          this.disposePrevious();
          int num;
          // Post-increment: num keeps the index being opened, while next already points at the
          // following field.
          ccy.next = (num = ccy.next) + 1;
          int num2 = num;
          switch (num2) {
            case 0: {
              ccy.rptConstrOrNull = genrap.fileformat.types.document.ReportSchema.constructor();
              return ccy.rptConstrOrNull.asUntyped();
            }
            case 1: {
              ccy.dataConstrOrNull = genrap.fileformat.types.datatypes.TreeData.constructor();
              return ccy.dataConstrOrNull.asUntyped();
            }
            case 2: {
              ccy.dataLimitsConstrOrNull = genrap.fileformat.types.datatypes.TreeDataLimits.constructor();
              return ccy.dataLimitsConstrOrNull.asUntyped();
            }
            case 3: {
              ccy.oddlConstrOrNull = genrap.fileformat.types.erschema.ODDLCompact.constructor();
              return ccy.oddlConstrOrNull.asUntyped();
            }
            case 4: {
              ccy.oddlSchemaConstrOrNull = genrap.fileformat.types.erschema.ODDLSchema.constructor();
              return ccy.oddlSchemaConstrOrNull.asUntyped();
            }
            case 5: {
              ccy.argsConstrOrNull = genrap.fileformat.types.query.RSQueryArgs.constructor();
              return ccy.argsConstrOrNull.asUntyped();
            }
            case 6: {
              ccy.dataLimitConstrOrNull = genrap.fileformat.types.query.DataLimit.constructor();
              return ccy.dataLimitConstrOrNull.asUntyped();
            }
            case 7: {
              ccy.serverConstrOrNull = genrap.fileformat.types.ufn.DatabaseServerOption.constructor();
              return ccy.serverConstrOrNull.asUntyped();
            }
            case 8: {
              ccy.ufnFileConstrOrNull = UFNFilePath.constructor();
              return ccy.ufnFileConstrOrNull.asUntyped();
            }
            case 9: {
              ccy.entFiltersConstrOrNull = genrap.fileformat.types.filterent.EntWithFilterDict.constructor();
              return ccy.entFiltersConstrOrNull.asUntyped();
            }
          }
          // Reached when next was 10 or more, meaning all ten fields have already been opened or
          // skipped.
          throw SchemaException.err();
        }

        /// <summary>
        /// Leaves the current optional field absent. Only indices 2, 3, 4, 6, 8 and 9 are accepted;
        /// required ones fall through to the throw. Example with next at 2: this finishes data,
        /// sets next to 3 and nulls dataLimitsVal. The later disposePrevious for index 2 then finds
        /// no sub-constructor and keeps the field null.
        /// </summary>
        public virtual void skipNextOptField() {
          this.disposePrevious();
          int num;
          ccy.next = (num = ccy.next) + 1;
          int num2 = num;
          switch (num2) {
            case 2: {
              ccy.dataLimitsVal = null;
              return;
            }
            case 3: {
              ccy.oddlVal = null;
              return;
            }
            case 4: {
              ccy.oddlSchemaVal = null;
              return;
            }
            case 6: {
              ccy.dataLimitVal = null;
              return;
            }
            case 8: {
              ccy.ufnFileVal = null;
              return;
            }
            case 9: {
              ccy.entFiltersVal = null;
              return;
            }
          }
          throw SchemaException.err();
        }

        /// <summary>
        /// No field of this type has a default value, so skipping to a default is always an error.
        /// Traverser.isDefault likewise reports false for every index.
        /// </summary>
        public virtual void skipNextDefField() {
          throw SchemaException.err();
        }

        /// <summary>
        /// Callable once, and only after all ten fields were opened or skipped (next == 10). Its
        /// disposePrevious call finishes field 9, which no later nextFieldConstr would close.
        /// </summary>
        public virtual void done() {
          SchemaException.ensure(!ccy.isDone);
          SchemaException.ensure(ccy.next == 10);
          this.disposePrevious();
          ccy.isDone = true;
        }

        /// <summary>
        /// A null builder is refused with NullReferenceException.
        /// </summary>
        public StructConstrImpl(Constr a) {
          ccy = a;
          if (a == null) throw new NullReferenceException();
        }
      }
    }
    /// <summary>
    /// Read-side counterpart of Constr. Its field indices must match the order in
    /// StructConstrImpl.nextFieldConstr and in create.
    /// </summary>
    [com.ms.vjsharp.cor.InnerAttribute]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class Traverser: StructTraverser {
      [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
      [com.ms.vjsharp.cor.JavaFlags(32770)]
      private GenrapGrs ccz;

      /// <summary>
      /// Returns a traverser for the field at fieldIndex, or null when that optional field is
      /// absent. Required fields are read without a null test because create guarantees them.
      /// Indices outside 0 to 9 reach the throw.
      /// </summary>
      public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex) {
        int num = fieldIndex;
        switch (num) {
          case 0: {
            return ccz.getRpt().traverser();
          }
          case 1: {
            return ccz.getData().traverser();
          }
          case 2: {
            if (ccz.tryGetDataLimits() == null) return null;
            return ccz.tryGetDataLimits().traverser();
          }
          case 3: {
            if (ccz.tryGetOddl() == null) return null;
            return ccz.tryGetOddl().traverser();
          }
          case 4: {
            if (ccz.tryGetOddlSchema() == null) return null;
            return ccz.tryGetOddlSchema().traverser();
          }
          case 5: {
            return ccz.getArgs().traverser();
          }
          case 6: {
            if (ccz.tryGetDataLimit() == null) return null;
            return ccz.tryGetDataLimit().traverser();
          }
          case 7: {
            return ccz.getServer().traverser();
          }
          case 8: {
            if (ccz.tryGetUfnFile() == null) return null;
            return ccz.tryGetUfnFile().traverser();
          }
          case 9: {
            if (ccz.tryGetEntFilters() == null) return null;
            return ccz.tryGetEntFilters().traverser();
          }
        }
        throw SchemaException.err();
      }

      /// <summary>
      /// Returns false for every index, consistent with skipNextDefField refusing defaults.
      /// </summary>
      public virtual bool isDefault(System.Int32 fieldIndex) {
        return false;
      }

      /// <summary>
      /// Holds the instance to read. A null instance is refused with NullReferenceException.
      /// </summary>
      public Traverser(GenrapGrs a) {
        ccz = a;
        if (a == null) throw new NullReferenceException();
      }
    }
  }
}
