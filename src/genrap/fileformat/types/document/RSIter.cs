/*
 * RSIter is an immutable value with three required parts: an IterRef base, an RSContent and an
 * RSIterHeaders. create and every setter reject null parts. A setter returns a new RSIter and
 * leaves the receiver unchanged. Reading goes through traverser, whose FieldTraverser returns a
 * nested traverser for field index 0, 1 or 2. Building goes through constructor: its Constr opens
 * one sub-constructor per field in that order, turns each into a value when the next field starts,
 * and builds the RSIter through create in dispose, once done has run.
 */
#pragma warning disable 108
#pragma warning disable 162

namespace genrap.fileformat.types.document
{
  using System;
  using System.ComponentModel;
  using schema.runtime.err;

  /// <summary>
  /// Equality is structural, over the three parts. The hash code is computed on first use and then
  /// cached in hash.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSIter:
    schema.runtime.datatypes.ImmObject
  {
    /// <summary>
    /// One schema descriptor shared by all instances, built from the runtime type.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSIter));
    public const System.String TYPE_NAME = "RSIter";
    /// <summary>
    /// Seed of the hash mix in GetHashCode. It is also the stored result when the mix comes out as
    /// 0.
    /// </summary>
    private const System.Int32 TYPE_HASH = -1868435207;
    /// <summary>
    /// Cached hash code. The value 0 means it has not been computed yet.
    /// </summary>
    private System.Int32 hash;
    private readonly genrap.fileformat.types.document.IterRef baseRef;
    private readonly genrap.fileformat.types.document.RSContent content;
    private readonly genrap.fileformat.types.document.RSIterHeaders headers;
    /// <summary>
    /// Performs no checks of its own. Only create and the setters call it, after checking their
    /// arguments. hash starts at 0, so every new instance computes its own hash code.
    /// </summary>
    private RSIter(genrap.fileformat.types.document.IterRef baseRef, genrap.fileformat.types.document.RSContent content, genrap.fileformat.types.document.RSIterHeaders headers)
    {
      this.hash = 0;
      this.baseRef = baseRef;
      this.content = content;
      this.headers = headers;
    }

    /// <summary>
    /// The only public way to build an RSIter directly. Each argument goes through
    /// SchemaException.ensure, so a null part is rejected before any object is allocated.
    /// </summary>
    public static RSIter create(genrap.fileformat.types.document.IterRef baseRef, genrap.fileformat.types.document.RSContent content, genrap.fileformat.types.document.RSIterHeaders headers)
    {
      SchemaException.ensure(baseRef != null);
      SchemaException.ensure(content != null);
      SchemaException.ensure(headers != null);
      return new genrap.fileformat.types.document.RSIter(baseRef, content, headers);
    }

    public virtual genrap.fileformat.types.document.IterRef getBaseRef()
    {
      return this.baseRef;
    }

    public virtual genrap.fileformat.types.document.RSContent getContent()
    {
      return this.content;
    }

    public virtual genrap.fileformat.types.document.RSIterHeaders getHeaders()
    {
      return this.headers;
    }

    /// <summary>
    /// Copy-on-write: the result shares content and headers with this instance and differs only in
    /// baseRef. The same pattern applies to setContent and setHeaders below.
    /// </summary>
    public virtual genrap.fileformat.types.document.RSIter setBaseRef(genrap.fileformat.types.document.IterRef baseRef)
    {
      SchemaException.ensure(baseRef != null);
      return new genrap.fileformat.types.document.RSIter(baseRef, this.content, this.headers);
    }

    public virtual genrap.fileformat.types.document.RSIter setContent(genrap.fileformat.types.document.RSContent content)
    {
      SchemaException.ensure(content != null);
      return new genrap.fileformat.types.document.RSIter(this.baseRef, content, this.headers);
    }

    public virtual genrap.fileformat.types.document.RSIter setHeaders(genrap.fileformat.types.document.RSIterHeaders headers)
    {
      SchemaException.ensure(headers != null);
      return new genrap.fileformat.types.document.RSIter(this.baseRef, this.content, headers);
    }

    /// <summary>
    /// Accepts only RSIter instances and then defers to eq. Any other type, or null, gives false
    /// without calling eq.
    /// </summary>
    public override System.Boolean Equals(System.Object obj)
    {
      return obj is genrap.fileformat.types.document.RSIter && this.eq((genrap.fileformat.types.document.RSIter)obj);
    }

    /// <summary>
    /// Compares by value, not by reference. The checks run in the order baseRef, content, headers
    /// and stop at the first mismatch.
    /// </summary>
    public virtual System.Boolean eq(genrap.fileformat.types.document.RSIter obj)
    {
      if(obj == null)
      {
        return false;
      }

      // If both references point to the same object, the answer is true without comparing any
      // parts.
      if(this == obj)
      {
        return true;
      }

      return eqBaseRef(this, obj) && eqContent(this, obj) && eqHeaders(this, obj);
    }

    private static System.Boolean eqBaseRef(genrap.fileformat.types.document.RSIter o1, genrap.fileformat.types.document.RSIter o2)
    {
      genrap.fileformat.types.document.IterRef x1 = o1.getBaseRef();
      genrap.fileformat.types.document.IterRef x2 = o2.getBaseRef();
      // Null-aware comparison: two nulls are equal and exactly one null is unequal. create forbids
      // nulls, so in practice this reaches x1.eq(x2).
      return x1 == null? x2 == null: x2 != null && x1.eq(x2);
    }

    private static System.Boolean eqContent(genrap.fileformat.types.document.RSIter o1, genrap.fileformat.types.document.RSIter o2)
    {
      genrap.fileformat.types.document.RSContent x1 = o1.getContent();
      genrap.fileformat.types.document.RSContent x2 = o2.getContent();
      return x1 == null? x2 == null: x2 != null && x1.eq(x2);
    }

    private static System.Boolean eqHeaders(genrap.fileformat.types.document.RSIter o1, genrap.fileformat.types.document.RSIter o2)
    {
      genrap.fileformat.types.document.RSIterHeaders x1 = o1.getHeaders();
      genrap.fileformat.types.document.RSIterHeaders x2 = o2.getHeaders();
      return x1 == null? x2 == null: x2 != null && x1.eq(x2);
    }

    /// <summary>
    /// Builds text of the form {baseRef=..., content=..., headers=...}. Each part is appended
    /// through its own string form, and the parts appear in field order.
    /// </summary>
    public override System.String ToString()
    {
      java.lang.StringBuffer str = new java.lang.StringBuffer();
      str.append("{");
      str.append("baseRef=");
      str.append((System.Object)this.getBaseRef());
      str.append(", ");
      str.append("content=");
      str.append((System.Object)this.getContent());
      str.append(", ");
      str.append("headers=");
      str.append((System.Object)this.getHeaders());
      str.append("}");
      return str.ToString();
    }

    /// <summary>
    /// The hash is computed lazily from TYPE_HASH, XOR-ing in each part's hash code shifted by a
    /// fixed offset. Integer addition wraps around on overflow rather than failing. Later calls
    /// return the cached value.
    /// </summary>
    public override System.Int32 GetHashCode()
    {
      if(this.hash == 0)
      {
        System.Int32 hashT = TYPE_HASH;
        hashT = hashT ^ (baseRef.GetHashCode() + 1558666418);
        hashT = hashT ^ (content.GetHashCode() - 1452141271);
        hashT = hashT ^ (headers.GetHashCode() - 1608363978);
        // A mix of exactly 0 is replaced with TYPE_HASH, because 0 is reserved to mean "not
        // computed"; otherwise the hash would be recomputed on every call.
        this.hash = hashT == 0? TYPE_HASH: hashT;
      }

      return this.hash;
    }

    /// <summary>
    /// Wraps a FieldTraverser over this instance, which exposes the three parts by index.
    /// </summary>
    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
    {
      return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
    }
    /// <summary>
    /// Maps a field index to a nested traverser of that part. The indexes follow the declaration
    /// order used by Constr.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.InnerAttribute]
    public class FieldTraverser: schema.runtime.accessors.traversers.StructTraverser
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private genrap.fileformat.types.document.RSIter owner;

        /// <summary>
        /// Index 0 gives the baseRef traverser, 1 the content traverser and 2 the headers
        /// traverser. Each part supplies its own traverser.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex)
        {
            System.Int32 switchcond = fieldIndex;

            switch(switchcond)
            {
                case 0:
                    return this.owner.getBaseRef().traverser();

                case 1:
                    return this.owner.getContent().traverser();

                case 2:
                    return this.owner.getHeaders().traverser();
            }

            // Any index outside 0 to 2, negative ones included, raises a SchemaException.
            throw SchemaException.err();
        }

        /// <summary>
        /// Returns false for every index, including out-of-range ones. No part of RSIter is ever
        /// reported as holding a default.
        /// </summary>
        public virtual System.Boolean isDefault(System.Int32 fieldIndex)
        {
            return false;
        }

        /// <summary>
        /// Stores the RSIter whose parts are traversed. Nothing is copied.
        /// </summary>
        public FieldTraverser(genrap.fileformat.types.document.RSIter owner)
        {
            this.owner = owner;
            if(owner == null)
              com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
        }

        /// <summary>
        /// The copy comes from base.MemberwiseClone, a shallow copy, so it points at the same
        /// owner.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
          com.ms.vjsharp.lang.ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
          return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }

    /// <summary>
    /// Each call returns a fresh builder. A builder is meant to produce one RSIter, because done
    /// refuses a second run.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static Constr constructor()
    {
      return new Constr();
    }
    /// <summary>
    /// A builder that fills the fields strictly in the order baseRef, content, headers. It is
    /// driven through the FieldConstr returned by asUntyped.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr
    {
      /// <summary>
      /// Index of the next field to open. Its value minus 1 is the field whose sub-constructor is
      /// currently open.
      /// </summary>
      private System.Int32 next;
      private System.Boolean isDone;
      /// <summary>
      /// These hold a field's sub-constructor only while that field is being filled. They are set
      /// back to null once its value has been taken out.
      /// </summary>
      private genrap.fileformat.types.document.IterRef.Constr baseRefConstrOrNull;
      private genrap.fileformat.types.document.RSContent.Constr contentConstrOrNull;
      private genrap.fileformat.types.document.RSIterHeaders.Constr headersConstrOrNull;
      /// <summary>
      /// These receive the finished part values. dispose passes them to create.
      /// </summary>
      private genrap.fileformat.types.document.IterRef baseRefVal;
      private genrap.fileformat.types.document.RSContent contentVal;
      private genrap.fileformat.types.document.RSIterHeaders headersVal;
      [com.ms.vjsharp.cor.JavaFlags(2)]
      public Constr()
      {
        this.next = 0;
        this.isDone = false;
        this.baseRefConstrOrNull = null;
        this.contentConstrOrNull = null;
        this.headersConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
      {
        // Each call wraps a new FieldConstr, but every FieldConstr shares this builder's cursor
        // and values.
        return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
      }

      /// <summary>
      /// This may be called only after done. It then assembles the RSIter, and create checks again
      /// that no part is null.
      /// </summary>
      public virtual genrap.fileformat.types.document.RSIter dispose()
      {
        SchemaException.ensure(this.isDone);
        return genrap.fileformat.types.document.RSIter.create(this.baseRefVal, this.contentVal, this.headersVal);
      }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
          com.ms.vjsharp.lang.ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override System.String ToString()
        {
          return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// The untyped face of Constr. Every call reads or changes the owning Constr's state.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class FieldConstr: schema.runtime.accessors.constructors.StructConstr
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private genrap.fileformat.types.document.RSIter.Constr owner;

            /// <summary>
            /// Turns the sub-constructor of the field opened last into its value and releases it.
            /// The caller must have finished filling that sub-constructor first, because its
            /// dispose is called here.
            /// </summary>
            private void disposePrevious()
            {
              // For example, with next at 2, content was opened last, so case 1 disposes
              // contentConstrOrNull into contentVal.
              System.Int32 switchcond = this.owner.next - 1;

              switch(switchcond)
              {
                  // next is still 0, meaning no field has been opened, so there is nothing to
                  // flush.
                  case -1:
                    break;

                  case 0:
                    SchemaException.ensure(this.owner.baseRefConstrOrNull != null);
                    this.owner.baseRefVal = this.owner.baseRefConstrOrNull.dispose();
                    this.owner.baseRefConstrOrNull = null;
                    break;

                  case 1:
                    SchemaException.ensure(this.owner.contentConstrOrNull != null);
                    this.owner.contentVal = this.owner.contentConstrOrNull.dispose();
                    this.owner.contentConstrOrNull = null;
                    break;

                  case 2:
                    SchemaException.ensure(this.owner.headersConstrOrNull != null);
                    this.owner.headersVal = this.owner.headersConstrOrNull.dispose();
                    this.owner.headersConstrOrNull = null;
                    break;

                  // next is above 3, so the cursor has run past the last field.
                  default:
                    throw SchemaException.err();
              }
            }

            /// <summary>
            /// Flushes the previous field and then opens the next one. Traced from a fresh builder:
            /// the first call opens baseRef (next becomes 1), the second flushes baseRef and opens
            /// content (next becomes 2), and the third flushes content and opens headers (next
            /// becomes 3).
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
            {
              this.disposePrevious();

              // Post-increment: the switch sees the old index while next already points one
              // further.
              switch(this.owner.next++)
              {
                  case 0:
                    this.owner.baseRefConstrOrNull = genrap.fileformat.types.document.IterRef.constructor();
                    return this.owner.baseRefConstrOrNull.asUntyped();

                  case 1:
                    this.owner.contentConstrOrNull = genrap.fileformat.types.document.RSContent.constructor();
                    return this.owner.contentConstrOrNull.asUntyped();

                  case 2:
                    this.owner.headersConstrOrNull = genrap.fileformat.types.document.RSIterHeaders.constructor();
                    return this.owner.headersConstrOrNull.asUntyped();
              }

              // A fourth call lands here after flushing headers, with next left at 4. After that,
              // done can no longer succeed.
              throw SchemaException.err();
            }

            /// <summary>
            /// This flushes the previous field and advances the cursor, but it always ends in a
            /// SchemaException.
            /// </summary>
            public virtual void skipNextOptField()
            {
              this.disposePrevious();
              this.owner.next++;
              throw SchemaException.err();
            }

            /// <summary>
            /// Always throws.
            /// </summary>
            public virtual void skipNextDefField()
            {
              throw SchemaException.err();
            }

            /// <summary>
            /// Ends construction. It is allowed once only and requires all three fields to have
            /// been opened.
            /// </summary>
            public virtual void done()
            {
              SchemaException.ensure(!this.owner.isDone);
              // next equal to 3 means headers was the last field opened and has not been flushed
              // yet.
              SchemaException.ensure(this.owner.next == 3);
              // This flushes headers into headersVal. Only after that does dispose accept the
              // builder.
              this.disposePrevious();
              this.owner.isDone = true;
            }

          /// <summary>
          /// Binds the FieldConstr to its builder. All of its state lives in that owner.
          /// </summary>
          public FieldConstr(genrap.fileformat.types.document.RSIter.Constr owner)
          {
            this.owner = owner;
            if(owner == null)
              com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
          }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
              com.ms.vjsharp.lang.ObjectImpl.clone(this);
              return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override System.String ToString()
            {
              return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }

    /// <summary>
    /// A shallow copy through base.MemberwiseClone. It also copies the cached hash and shares the
    /// part objects.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
  }

}
