/*
 * Holds an immutable pair of non-null strings, a path and a file, with value equality, a cached
 * hash and two generic accessors. The traverser exposes the path as field 0 and the file as field
 * 1. The constructor builds an instance field by field: call constructor(), pass asUntyped() to
 * the generic reader, which calls nextFieldConstr() once per field and then done(), and finally
 * call dispose() to get the object. The setters return a new instance instead of changing this
 * one.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformatold {
  public class UFNFilePath : ImmObject {
    public static readonly Schema SCHEMA = new Schema(typeof(UFNFilePath));
    public const string TYPE_NAME = "UFNFilePath";
    private const int TYPE_HASH = 1088368318;
    /// <summary>
    /// Cached hash, where 0 means not computed yet; GetHashCode never stores 0, so a computed value
    /// is kept.
    /// </summary>
    private int hash;
    private readonly string ufnPath;
    private readonly string ufnFile;

    private UFNFilePath(string ufnPath, string ufnFile) {
      hash = 0;
      this.ufnPath = ufnPath;
      this.ufnFile = ufnFile;
    }

    /// <summary>
    /// The only public factory, and it requires both strings to be non-null; the setters and
    /// Constr.dispose keep the same rule, so instances hold two non-null fields.
    /// </summary>
    public static UFNFilePath create(string ufnPath, string ufnFile) {
      SchemaException.ensure(ufnPath != null);
      SchemaException.ensure(ufnFile != null);
      return new UFNFilePath(ufnPath, ufnFile);
    }

    public virtual string getUfnPath() {
      return ufnPath;
    }

    public virtual string getUfnFile() {
      return ufnFile;
    }

    /// <summary>
    /// Returns a copy with the path replaced and leaves this instance unchanged.
    /// </summary>
    public virtual UFNFilePath setUfnPath(string ufnPath) {
      SchemaException.ensure(ufnPath != null);
      return new UFNFilePath(ufnPath, ufnFile);
    }

    public virtual UFNFilePath setUfnFile(string ufnFile) {
      SchemaException.ensure(ufnFile != null);
      return new UFNFilePath(ufnPath, ufnFile);
    }

    public override bool Equals(object obj) {
      return obj is UFNFilePath && eq((UFNFilePath)obj);
    }

    /// <summary>
    /// After a null check and a same-reference shortcut, both fields must match for the result to
    /// be true.
    /// </summary>
    public virtual bool eq(UFNFilePath obj) {
      if (obj == null) {
        return false;
      }
      if (this == obj) {
        return true;
      }
      return eqUfnPath(this, obj) && eqUfnFile(this, obj);
    }

    /// <summary>
    /// Two null paths count as equal and one null as unequal, although create and the setters keep
    /// the fields non-null.
    /// </summary>
    private static bool eqUfnPath(UFNFilePath o1, UFNFilePath o2) {
      string s1 = o1.getUfnPath();
      string s2 = o2.getUfnPath();
      if (s1 == null) {
        return s2 == null;
      }
      return s2 != null && s1.Equals(s2);
    }

    private static bool eqUfnFile(UFNFilePath o1, UFNFilePath o2) {
      string s1 = o1.getUfnFile();
      string s2 = o2.getUfnFile();
      if (s1 == null) {
        return s2 == null;
      }
      return s2 != null && s1.Equals(s2);
    }

    public override string ToString() {
      StringBuffer buf = new StringBuffer();
      buf.append("{");
      buf.append("ufnPath=");
      buf.append(getUfnPath());
      buf.append(", ");
      buf.append("ufnFile=");
      buf.append(getUfnFile());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode() {
      // Mixes the type constant with each field's string hash, offset by a per-field constant,
      // using XOR. A result of 0 is replaced by TYPE_HASH, because 0 marks the cache as empty and
      // would force a recomputation on every call.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= StringImpl.hashCode(ufnPath) + 1379284594;
        h ^= StringImpl.hashCode(ufnFile) + 1378994121;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Lets generic code read field 0 (the path) and field 1 (the file) as string values.
    /// </summary>
    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser(
        new UFNFilePath.FieldTraverser(this)
      );
    }

    public static UFNFilePath.Constr constructor() {
      return new UFNFilePath.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to open: 0 before any field, 1 after the path has been opened, 2
      /// after the file.
      /// </summary>
      private int next;
      private bool isDone;
      /// <summary>
      /// Sub-constructor of the field opened most recently; disposePrevious takes its string out
      /// and then clears it.
      /// </summary>
      private SimpleConstr ufnPathConstrOrNull;
      private SimpleConstr ufnFileConstrOrNull;
      private string ufnPathVal;
      private string ufnFileVal;

      public Constr() {
        next = 0;
        isDone = false;
        ufnPathConstrOrNull = null;
        ufnFileConstrOrNull = null;
      }

      public virtual UntypedConstr asUntyped() {
        return new UntypedConstr(
          new UFNFilePath.Constr.StructConstrImpl(this)
        );
      }

      /// <summary>
      /// Valid only after done(); the collected strings pass through create, which again requires
      /// both to be non-null.
      /// </summary>
      public virtual UFNFilePath dispose() {
        SchemaException.ensure(isDone);
        return UFNFilePath.create(ufnPathVal, ufnFileVal);
      }

      public override string ToString() {
        return ObjectImpl.jloToString(this);
      }

      public class StructConstrImpl : StructConstr {
        private UFNFilePath.Constr owner;

        private void disposePrevious() {
          // owner.next - 1 is the index of the field opened last, and -1 means nothing has been
          // opened. That field's SimpleConstr is disposed, its string is stored and the slot is
          // cleared. For example, after the path is opened next is 1, so case 0 fills ufnPathVal.
          switch (owner.next - 1) {
            case -1: {
              break;
            }
            case 0: {
              SchemaException.ensure(owner.ufnPathConstrOrNull != null);
              owner.ufnPathVal = owner.ufnPathConstrOrNull.dispose().asString();
              owner.ufnPathConstrOrNull = null;
              break;
            }
            case 1: {
              SchemaException.ensure(owner.ufnFileConstrOrNull != null);
              owner.ufnFileVal = owner.ufnFileConstrOrNull.dispose().asString();
              owner.ufnFileConstrOrNull = null;
              break;
            }
            default: {
              throw SchemaException.err();
            }
          }
        }

        /// <summary>
        /// Closes the previous field, then opens a fresh SimpleConstr for field next and advances
        /// next; a third call reaches default and fails, because there are only two fields.
        /// </summary>
        public virtual UntypedConstr nextFieldConstr() {
          disposePrevious();
          switch (owner.next++) {
            case 0: {
              owner.ufnPathConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(owner.ufnPathConstrOrNull);
            }
            case 1: {
              owner.ufnFileConstrOrNull = SimpleConstr.create();
              return new UntypedConstr(owner.ufnFileConstrOrNull);
            }
            default: {
              throw SchemaException.err();
            }
          }
        }

        /// <summary>
        /// Neither field is optional, so after the previous field is closed the switch has only the
        /// failing default branch.
        /// </summary>
        public virtual void skipNextOptField() {
          disposePrevious();
          switch (owner.next++) {
            default: {
              throw SchemaException.err();
            }
          }
        }

        public virtual void skipNextDefField() {
          throw SchemaException.err();
        }

        /// <summary>
        /// Requires that both fields were opened (next == 2) and that done has not run yet;
        /// disposePrevious then stores ufnFileVal, and isDone allows dispose.
        /// </summary>
        public virtual void done() {
          SchemaException.ensure(!owner.isDone);
          SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public StructConstrImpl(Constr owner) {
          this.owner = owner;
        }

        public override string ToString() {
          return ObjectImpl.jloToString(this);
        }
      }
    }

    public class FieldTraverser : StructTraverser {
      private UFNFilePath filePath;

      /// <summary>
      /// Index 0 gives the path and index 1 gives the file, each wrapped as a string value; any
      /// other index fails.
      /// </summary>
      public virtual SchemaTraverser tryGetField(int fieldIndex) {
        switch (fieldIndex) {
          case 0: {
            return new SchemaTraverser(SimpleVal.createString(filePath.getUfnPath()));
          }
          case 1: {
            return new SchemaTraverser(SimpleVal.createString(filePath.getUfnFile()));
          }
          default: {
            throw SchemaException.err();
          }
        }
      }

      /// <summary>
      /// Neither field has a default value, so no index is reported as default.
      /// </summary>
      public virtual bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(UFNFilePath filePath) {
        this.filePath = filePath;
      }

      public override string ToString() {
        return ObjectImpl.jloToString(this);
      }
    }
  }
}
