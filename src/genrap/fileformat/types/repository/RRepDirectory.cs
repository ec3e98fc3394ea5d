/*
 * Immutable directory node that holds an id, a label, a collection of report data nodes and a
 * collection of child directories, so directories nest into a tree through subDirs. Instances come
 * from create, which rejects null fields, or from the setters, which each return a new copy with
 * one field replaced. The schema runtime reads a directory through StructTraverserImpl by field
 * index, in the order id, reports, subDirs, label. It rebuilds one through Constr, whose
 * StructConstrImpl hands out one sub-constructor per field in that same order and collects each
 * value when the next field is requested or done is called. Equality and the cached hash both
 * cover all four fields.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.repository;
using genrap.fileformat.types.ufn;
using java.lang;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.repository
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RRepDirectory : ImmObject
  {
    public static readonly Schema SCHEMA = new Schema(typeof(RRepDirectory));
    public const string TYPE_NAME = "RRepDirectory";
    /// <summary>
    /// Seed for GetHashCode, and the value stored instead whenever the combined hash comes out as
    /// exactly zero.
    /// </summary>
    private const int TYPE_HASH = -1186115646;

    /// <summary>
    /// Cached hash; zero means not yet computed, which is why GetHashCode never stores zero.
    /// </summary>
    private int hash;
    private readonly string id;
    private readonly RRepDataNodes reports;
    private readonly RRepDirectories subDirs;
    private readonly string label;

    /// <summary>
    /// Does no null checks of its own; create and the setters, its only callers, make them first.
    /// </summary>
    private RRepDirectory(string id, RRepDataNodes reports, RRepDirectories subDirs, string label)
    {
      this.hash = 0;
      this.id = id;
      this.reports = reports;
      this.subDirs = subDirs;
      this.label = label;
    }

    /// <summary>
    /// Each ensure throws a schema error if its field is null, so every directory built here or by
    /// a setter has four non-null fields.
    /// </summary>
    public static RRepDirectory create(string id, RRepDataNodes reports, RRepDirectories subDirs, string label)
    {
      SchemaException.ensure(id != null);
      SchemaException.ensure(reports != null);
      SchemaException.ensure(subDirs != null);
      SchemaException.ensure(label != null);
      return new RRepDirectory(id, reports, subDirs, label);
    }

    public virtual string getId()
    {
      return this.id;
    }

    public virtual RRepDataNodes getReports()
    {
      return this.reports;
    }

    public virtual RRepDirectories getSubDirs()
    {
      return this.subDirs;
    }

    public virtual string getLabel()
    {
      return this.label;
    }

    /// <summary>
    /// Setters leave this instance unchanged: each checks the new value for null and returns a new
    /// directory that passes on the other three field references as they are.
    /// </summary>
    public virtual RRepDirectory setId(string id)
    {
      SchemaException.ensure(id != null);
      return new RRepDirectory(id, this.reports, this.subDirs, this.label);
    }

    public virtual RRepDirectory setReports(RRepDataNodes reports)
    {
      SchemaException.ensure(reports != null);
      return new RRepDirectory(this.id, reports, this.subDirs, this.label);
    }

    public virtual RRepDirectory setSubDirs(RRepDirectories subDirs)
    {
      SchemaException.ensure(subDirs != null);
      return new RRepDirectory(this.id, this.reports, subDirs, this.label);
    }

    public virtual RRepDirectory setLabel(string label)
    {
      SchemaException.ensure(label != null);
      return new RRepDirectory(this.id, this.reports, this.subDirs, label);
    }

    public override bool Equals(object obj)
    {
      return obj is RRepDirectory && this.eq((RRepDirectory) obj);
    }

    /// <summary>
    /// The reference check settles self-comparison at once, and the short-circuit &amp;&amp; means
    /// a mismatched id skips comparing the report and subdirectory collections.
    /// </summary>
    public virtual bool eq(RRepDirectory obj)
    {
      if (obj == null)
        return false;
      if ((object) this == (object) obj)
        return true;
      return eqId(this, obj) && eqReports(this, obj) && eqSubDirs(this, obj) && eqLabel(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal and one null as unequal; otherwise the strings are compared by
    /// content.
    /// </summary>
    private static bool eqId(RRepDirectory o1, RRepDirectory o2)
    {
      string first = o1.getId();
      string second = o2.getId();
      if (first == null)
        return second == null;
      return second != null && StringImpl.equals(first, (object) second);
    }

    /// <summary>
    /// The collection comparison is delegated to RRepDataNodes.eq, and eqSubDirs does the same with
    /// RRepDirectories.eq.
    /// </summary>
    private static bool eqReports(RRepDirectory o1, RRepDirectory o2)
    {
      RRepDataNodes first = o1.getReports();
      RRepDataNodes second = o2.getReports();
      if (first == null)
        return second == null;
      return second != null && first.eq(second);
    }

    private static bool eqSubDirs(RRepDirectory o1, RRepDirectory o2)
    {
      RRepDirectories first = o1.getSubDirs();
      RRepDirectories second = o2.getSubDirs();
      if (first == null)
        return second == null;
      return second != null && first.eq(second);
    }

    private static bool eqLabel(RRepDirectory o1, RRepDirectory o2)
    {
      string first = o1.getLabel();
      string second = o2.getLabel();
      if (first == null)
        return second == null;
      return second != null && StringImpl.equals(first, (object) second);
    }

    /// <summary>
    /// Produces text of the form {id=..., reports=..., subDirs=..., label=...}, where the two
    /// collections render through their own ToString.
    /// </summary>
    public override string ToString()
    {
      StringBuffer buffer = new StringBuffer();
      buffer.append("{").append("id=").append(this.getId());
      buffer.append(", ").append("reports=").append((object) this.getReports());
      buffer.append(", ").append("subDirs=").append((object) this.getSubDirs());
      buffer.append(", ").append("label=").append(this.getLabel());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and then cached in hash. Each field's hash is offset by its own constant and
    /// XORed into TYPE_HASH. A zero result is replaced by TYPE_HASH, because a stored zero would
    /// look uncomputed and force recomputation on every call. The method calls GetHashCode on
    /// reports and subDirs directly, relying on create and the setters having rejected nulls.
    /// </summary>
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int num = TYPE_HASH;
        num ^= StringImpl.hashCode(this.id) + -1345880469;
        num ^= this.reports.GetHashCode() + -1309068689;
        num ^= this.subDirs.GetHashCode() + 22282390;
        num ^= StringImpl.hashCode(this.label) + -1602565212;
        this.hash = num != 0 ? num : TYPE_HASH;
      }
      return this.hash;
    }

    public virtual SchemaTraverser traverser()
    {
      return new SchemaTraverser((StructTraverser) new RRepDirectory.StructTraverserImpl(this));
    }

    /// <summary>
    /// Returns a fresh builder; its done can complete only once, and dispose works only after that.
    /// </summary>
    [JavaFlags(25)]
    public static RRepDirectory.Constr constructor()
    {
      return new RRepDirectory.Constr();
    }

    /// <summary>
    /// Returns a shallow member-wise copy, so the copy shares every field reference with this
    /// directory.
    /// </summary>
    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

    [JavaFlags(41)]
    public class Constr
    {
      /// <summary>
      /// Every call wraps this same builder in a new StructConstrImpl, and all cursor and value
      /// state lives on the builder, so those wrappers share one field sequence.
      /// </summary>
      public virtual UntypedConstr asUntyped()
      {
        return new UntypedConstr(((StructConstr) new RRepDirectory.Constr.StructConstrImpl(this)));
      }

      /// <summary>
      /// Valid only after StructConstrImpl.done has set isDone; create then checks that all four
      /// collected values are non-null.
      /// </summary>
      public virtual RRepDirectory dispose()
      {
        SchemaException.ensure(this.isDone);
        return RRepDirectory.create(this.idVal, this.reportsVal, this.subDirsVal, this.labelVal);
      }

      [JavaFlags(4227077)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public new virtual object MemberwiseClone()
      {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [JavaFlags(4227073)]
      public override string ToString()
      {
        return ObjectImpl.jloToString(this);
      }

      /// <summary>
      /// Index of the next field to hand out; once all four have been requested it equals 4, which
      /// done requires.
      /// </summary>
      private int next;
      private bool isDone;
      /// <summary>
      /// At most one of these four sub-constructors is non-null at a time: the one for field next -
      /// 1, which is cleared once its value moves into the matching Val field.
      /// </summary>
      private SimpleConstr idConstrOrNull;
      private RRepDataNodes.Constr reportsConstrOrNull;
      private RRepDirectories.Constr subDirsConstrOrNull;
      private SimpleConstr labelConstrOrNull;
      private string idVal;
      private RRepDataNodes reportsVal;
      private RRepDirectories subDirsVal;
      private string labelVal;

      [JavaFlags(2)]
      public Constr()
      {
        this.next = 0;
        this.isDone = false;
        this.idConstrOrNull = (SimpleConstr) null;
        this.reportsConstrOrNull = (RRepDataNodes.Constr) null;
        this.subDirsConstrOrNull = (RRepDirectories.Constr) null;
        this.labelConstrOrNull = (SimpleConstr) null;
      }

      [JavaFlags(32)]
      [InnerAttribute]
      [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
      public class StructConstrImpl : StructConstr
      {
        /// <summary>
        /// First finishes the previous field, then post-increments next and opens a constructor for
        /// the field at the old index. Example: on a fresh builder next is 0, so disposePrevious
        /// does nothing, the id SimpleConstr is returned and next becomes 1. The following call
        /// stores idVal and returns the reports constructor. A fifth call throws from the default
        /// case after next has already moved to 5.
        /// </summary>
        public virtual UntypedConstr nextFieldConstr()
        {
          this.disposePrevious();
          int field = this.owner.next++;
          switch (field)
          {
            case 0:
              this.owner.idConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(this.owner.idConstrOrNull);
            case 1:
              this.owner.reportsConstrOrNull = RRepDataNodes.constructor();
              return this.owner.reportsConstrOrNull.asUntyped();
            case 2:
              this.owner.subDirsConstrOrNull = RRepDirectories.constructor();
              return this.owner.subDirsConstrOrNull.asUntyped();
            case 3:
              this.owner.labelConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(this.owner.labelConstrOrNull);
            default:
              throw SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the current field and advances past the next one, then always throws, because
        /// no field of this struct is optional.
        /// </summary>
        public virtual void skipNextOptField()
        {
          this.disposePrevious();
          this.owner.next++;
          throw SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so this always throws.
        /// </summary>
        public virtual void skipNextDefField()
        {
          throw SchemaException.err();
        }

        /// <summary>
        /// Index next - 1 is the field whose constructor is still open, and -1 means none has been
        /// opened yet. Each case ensures that sub-constructor exists, moves its disposed value into
        /// the matching Val field and clears the reference. Running this twice for the same index
        /// therefore fails the ensure on the second run.
        /// </summary>
        private void disposePrevious()
        {
          int num = this.owner.next - 1;
          if (num != -1)
          {
            switch (num)
            {
              case 0:
                SchemaException.ensure(this.owner.idConstrOrNull != null);
                this.owner.idVal = this.owner.idConstrOrNull.dispose().asString();
                this.owner.idConstrOrNull = (SimpleConstr) null;
                break;
              case 1:
                SchemaException.ensure(this.owner.reportsConstrOrNull != null);
                this.owner.reportsVal = this.owner.reportsConstrOrNull.dispose();
                this.owner.reportsConstrOrNull = (RRepDataNodes.Constr) null;
                break;
              case 2:
                SchemaException.ensure(this.owner.subDirsConstrOrNull != null);
                this.owner.subDirsVal = this.owner.subDirsConstrOrNull.dispose();
                this.owner.subDirsConstrOrNull = (RRepDirectories.Constr) null;
                break;
              case 3:
                SchemaException.ensure(this.owner.labelConstrOrNull != null);
                this.owner.labelVal = this.owner.labelConstrOrNull.dispose().asString();
                this.owner.labelConstrOrNull = (SimpleConstr) null;
                break;
              default:
                throw SchemaException.err();
            }
          }
        }

        /// <summary>
        /// Accepts only a builder that has handed out exactly four fields and was not finished
        /// before. It then collects the label value still held by the last sub-constructor and
        /// marks the builder finished so dispose can run.
        /// </summary>
        public virtual void done()
        {
          SchemaException.ensure(!this.owner.isDone);
          SchemaException.ensure(this.owner.next == 4);
          this.disposePrevious();
          this.owner.isDone = true;
        }

        public StructConstrImpl(RRepDirectory.Constr owner)
        {
          this.owner = owner;
          if (owner == null)
            ObjectImpl.getClass(owner);
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public new virtual object MemberwiseClone()
        {
          ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
          return ObjectImpl.jloToString(this);
        }

        [JavaFlags(32770)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RRepDirectory.Constr owner;
      }
    }

    [InnerAttribute]
    [JavaFlags(32)]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class StructTraverserImpl : StructTraverser
    {
      /// <summary>
      /// Indices follow the builder's order: 0 id, 1 reports, 2 subDirs, 3 label. The strings are
      /// wrapped as simple values, the collections supply their own traversers, and any other index
      /// throws.
      /// </summary>
      public virtual SchemaTraverser tryGetField(int fieldIndex)
      {
        switch (fieldIndex)
        {
          case 0:
            return new SchemaTraverser(SimpleVal.createString(this.directory.getId()));
          case 1:
            return this.directory.getReports().traverser();
          case 2:
            return this.directory.getSubDirs().traverser();
          case 3:
            return new SchemaTraverser(SimpleVal.createString(this.directory.getLabel()));
          default:
            throw SchemaException.err();
        }
      }

      /// <summary>
      /// Reports false for every index, including out-of-range ones, in line with skipNextDefField
      /// refusing to skip.
      /// </summary>
      public virtual bool isDefault(int fieldIndex)
      {
        return false;
      }

      public StructTraverserImpl(RRepDirectory directory)
      {
        this.directory = directory;
        if (directory == null)
          ObjectImpl.getClass(directory);
      }

      [JavaFlags(4227077)]
      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public new virtual object MemberwiseClone()
      {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [JavaFlags(4227073)]
      public override string ToString()
      {
        return ObjectImpl.jloToString(this);
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      [JavaFlags(32770)]
      private RRepDirectory directory;
    }
  }
}
