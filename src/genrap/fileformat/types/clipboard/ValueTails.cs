/*
 * Holds an immutable string-keyed dictionary of ValueTail values on top of an ObjectRecord. put
 * and remove return new ValueTails instances and leave the receiver unchanged. Reads go through
 * the record's iterator or field lookups; equality compares sizes and then each entry with
 * ValueTail.eq, and the hash is computed once and cached. Constr builds an instance step by step
 * through the schema constructor interfaces: asUntyped, then for each element nextElemConstr,
 * entryConstr, the value's own construction and done(key), then the array's done, and finally
 * dispose. ArrayTraverserImpl walks the entries in the record's iteration order, exposing each key
 * and the value's own traverser.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.clipboard
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueTails : ImmObject
  {
    /// <summary>
    /// Shared instance over ObjectRecord.ZERO; Constr starts from it, so every built dictionary
    /// grows from this empty value through successive put calls.
    /// </summary>
    public static readonly ValueTails EMPTY = new ValueTails();
    /// <summary>
    /// Fallback hash used when the mixed entry hash comes out as 0, because 0 in the hash field
    /// means not yet computed.
    /// </summary>
    private const int TYPE_HASH = -268898478;
    public static readonly Schema SCHEMA = new Schema(typeof(ValueTails));
    public const string TYPE_NAME = "ValueTails";
    /// <summary>
    /// Backing record; it is never reassigned, so contents change only by wrapping the record
    /// returned from put or removeKey in a new ValueTails.
    /// </summary>
    private readonly ObjectRecord map;
    /// <summary>
    /// Lazily cached hash; 0 means not computed yet (see GetHashCode).
    /// </summary>
    private int hash;

    private ValueTails(ObjectRecord map)
    {
      this.hash = 0;
      this.map = map;
    }

    public ValueTails()
      : this(ObjectRecord.ZERO)
    {
    }

    /// <summary>
    /// Sizes are compared first so a map with a different entry count fails fast; then each entry
    /// of this map is looked up in obj by key and compared value by value.
    /// </summary>
    public virtual bool eq(ValueTails obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      if (this.map.size() != obj.map.size())
        return false;
      Iterator iterator = this.map.iterator();
      while (iterator.hasNext())
      {
        ObjectRecord.Entry next = (ObjectRecord.Entry) iterator.next();
        // tryGetEntry returns null for a key obj lacks, which fails the comparison before any
        // value is read.
        if (obj.tryGetEntry(next.key) == null || !ValueTails.eqElem(ValueTails.castElem(next.value), obj.tryGetEntry(next.key).value))
          return false;
      }
      return true;
    }

    /// <summary>
    /// Null-tolerant comparison: two nulls are equal, exactly one null is not, otherwise
    /// ValueTail.eq decides.
    /// </summary>
    private static bool eqElem(ValueTail o1, ValueTail o2)
    {
      if (o1 == null)
        return o2 == null;
      return o2 != null && o1.eq(o2);
    }

    public override bool Equals(object obj)
    {
      if (obj is ValueTails)
        return this.eq((ValueTails) obj);
      return false;
    }

    public virtual bool hasKey(string key)
    {
      return this.map.hasField(key);
    }

    private static ValueTail castElem(object obj)
    {
      return (ValueTail) obj;
    }

    /// <summary>
    /// Returns the raw record value cast to ValueTail, without the hasKey check that tryGetEntry
    /// performs.
    /// </summary>
    public virtual ValueTail tryGet(string key)
    {
      return (ValueTail) this.map.get(key);
    }

    /// <summary>
    /// Wraps the key and its value in a fresh Entry, or returns null when hasKey is false.
    /// </summary>
    public virtual ValueTails.Entry tryGetEntry(string key)
    {
      if (this.hasKey(key))
        return new ValueTails.Entry(key, ValueTails.castElem(this.map.get(key)));
      return (ValueTails.Entry) null;
    }

    /// <summary>
    /// Copies the entries into an array in the record's iteration order; the array is sized from
    /// map.size(), so the iterator is expected to yield exactly that many entries.
    /// </summary>
    public virtual ValueTails.Entry[] getAll()
    {
      int size = this.map.size();
      if (size < 0)
        throw new NegativeArraySizeException();
      ValueTails.Entry[] entryArray = new ValueTails.Entry[size];
      int index = 0;
      Iterator iterator = this.map.iterator();
      while (iterator.hasNext())
      {
        ObjectRecord.Entry next = (ObjectRecord.Entry) iterator.next();
        entryArray[index++] = new ValueTails.Entry(next.key, ValueTails.castElem(next.value));
      }
      return entryArray;
    }

    public virtual ValueTail[] getAllValues()
    {
      int size = this.map.size();
      if (size < 0)
        throw new NegativeArraySizeException();
      ValueTail[] valueTailArray = new ValueTail[size];
      int index = 0;
      Iterator iterator = this.map.iterator();
      while (iterator.hasNext())
      {
        object obj = ((ObjectRecord.Entry) iterator.next()).value;
        valueTailArray[index++] = ValueTails.castElem(obj);
      }
      return valueTailArray;
    }

    /// <summary>
    /// Copy-on-write insert: a null key or null element fails the SchemaException.ensure check
    /// before the record is touched; otherwise a new ValueTails wraps the record returned by
    /// map.put, and this instance keeps its old contents.
    /// </summary>
    public virtual ValueTails put(string key, ValueTail elem)
    {
      int num = elem == null || key == null ? 0 : 1;
      SchemaException.ensure(num != 0);
      return new ValueTails(this.map.put(key, (object) elem));
    }

    /// <summary>
    /// Same pattern as put: only a null key is rejected, and the result wraps the record returned
    /// by map.removeKey.
    /// </summary>
    public virtual ValueTails remove(string key)
    {
      int num = key == null ? 0 : 1;
      SchemaException.ensure(num != 0);
      return new ValueTails(this.map.removeKey(key));
    }

    public virtual int size()
    {
      return this.map.size();
    }

    /// <summary>
    /// Renders the entries as [k1 = v1, k2 = v2]; the comma follows every entry except the last, so
    /// with two entries only index 0 gets one.
    /// </summary>
    public override string ToString()
    {
      ValueTails.Entry[] all = this.getAll();
      StringBuffer stringBuffer = new StringBuffer();
      stringBuffer.append("[");
      int index = 0;
      while (index < all.Length)
      {
        stringBuffer.append(new StringBuffer().append(all[index].key).append(" = ").append((object) all[index].value).ToString());
        if (index < this.size() - 1)
          stringBuffer.append(", ");
        ++index;
      }
      stringBuffer.append("]");
      return stringBuffer.ToString();
    }

    /// <summary>
    /// Computed once and stored in hash. Each entry contributes its value hash ORed with the
    /// bitwise complement of its key hash (num2 ^ -1). The contributions are combined with XOR, so
    /// the result does not depend on iteration order. An empty map leaves num1 at 1.
    /// </summary>
    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int num1 = 1;
        Iterator iterator = this.map.iterator();
        while (iterator.hasNext())
        {
          ObjectRecord.Entry next = (ObjectRecord.Entry) iterator.next();
          int num2 = StringImpl.hashCode(next.key);
          object obj = next.value;
          // String values are hashed through StringImpl and all other values through ObjectImpl.
          int num3 = !(obj is string) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((string) obj);
          num1 ^= num3 | num2 ^ -1;
        }
        // A result of 0 is replaced by TYPE_HASH so the cache test above does not fall through and
        // recompute on every call.
        this.hash = num1 != 0 ? num1 : ValueTails.TYPE_HASH;
      }
      return this.hash;
    }

    /// <summary>
    /// Each call builds a traverser with its own iterator over map, so separate traversals do not
    /// share position.
    /// </summary>
    public virtual SchemaTraverser traverser()
    {
      return new SchemaTraverser((ArrayTraverser) new ValueTails.ArrayTraverserImpl(this));
    }

    [JavaFlags(25)]
    public static ValueTails.Constr constructor()
    {
      return new ValueTails.Constr();
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone((object) this);
      return base.MemberwiseClone();
    }

    [JavaFlags(57)]
    public sealed class Entry
    {
      public readonly string key;
      public readonly ValueTail value;

      public Entry(string key, ValueTail value)
      {
        this.key = key;
        this.value = value;
      }

      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [JavaFlags(4227077)]
      public object MemberwiseClone()
      {
        ObjectImpl.clone((object) this);
        return base.MemberwiseClone();
      }

      [JavaFlags(4227073)]
      public override string ToString()
      {
        return ObjectImpl.jloToString((object) this);
      }
    }

    /// <summary>
    /// Mutable builder: constructed starts at EMPTY and grows by one put per finished element, and
    /// isDone flips once when the array-level done is called. dispose refuses to return before
    /// that.
    /// </summary>
    [JavaFlags(41)]
    public class Constr
    {
      private ValueTails constructed;
      private bool isDone;

      [JavaFlags(2)]
      public Constr()
      {
        this.constructed = ValueTails.EMPTY;
        this.isDone = false;
      }

      public virtual UntypedConstr asUntyped()
      {
        return new UntypedConstr((ArrayConstr) new ValueTails.Constr.ArrayConstrImpl(this));
      }

      /// <summary>
      /// Fails the ensure check unless ArrayConstrImpl.done has run; otherwise returns the
      /// accumulated dictionary.
      /// </summary>
      public virtual ValueTails dispose()
      {
        SchemaException.ensure(this.isDone);
        return this.constructed;
      }

      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [JavaFlags(4227077)]
      public virtual object MemberwiseClone()
      {
        ObjectImpl.clone((object) this);
        return base.MemberwiseClone();
      }

      [JavaFlags(4227073)]
      public override string ToString()
      {
        return ObjectImpl.jloToString((object) this);
      }

      [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
      [InnerAttribute]
      [JavaFlags(32)]
      public class ArrayConstrImpl : ArrayConstr
      {
        /// <summary>
        /// Constructor of the element value currently being built. ElemConstrImpl.entryConstr sets
        /// it and ElemConstrImpl.done reads it, so elements must be completed one at a time because
        /// they all share this slot.
        /// </summary>
        private ValueTail.Constr nextValOrNull;
        [JavaFlags(32770)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ValueTails.Constr outer;

        public virtual UntypedConstr nextElemConstr()
        {
          return new UntypedConstr((DictExtKeyElemConstr) new ValueTails.Constr.ArrayConstrImpl.ElemConstrImpl(this));
        }

        /// <summary>
        /// isDone ^ true equals !isDone, so a second done call fails the check.
        /// </summary>
        public virtual void done()
        {
          bool flag = true;
          SchemaException.ensure(this.outer.isDone ^ flag);
          this.outer.isDone = true;
        }

        public ArrayConstrImpl(ValueTails.Constr outer)
        {
          this.outer = outer;
          if (outer == null)
            ObjectImpl.getClass((object) outer);
          this.nextValOrNull = (ValueTail.Constr) null;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
          ObjectImpl.clone((object) this);
          return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
          return ObjectImpl.jloToString((object) this);
        }

        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;")]
        public class ElemConstrImpl : DictExtKeyElemConstr
        {
          private bool isDone;
          [JavaFlags(32770)]
          [EditorBrowsable(EditorBrowsableState.Never)]
          private ValueTails.Constr.ArrayConstrImpl outer;

          /// <summary>
          /// Starts a new ValueTail constructor and stores it in the shared nextValOrNull slot;
          /// this is allowed only while this element is unfinished.
          /// </summary>
          public virtual UntypedConstr entryConstr()
          {
            bool flag = true;
            SchemaException.ensure(this.isDone ^ flag);
            this.outer.nextValOrNull = ValueTail.constructor();
            return this.outer.nextValOrNull.asUntyped();
          }

          /// <summary>
          /// Disposes whatever constructor nextValOrNull holds and stores the result under key in
          /// the outer builder, so entryConstr must run first for this element. After this, the
          /// element rejects further entryConstr and done calls.
          /// </summary>
          public virtual void done(string key)
          {
            bool flag = true;
            SchemaException.ensure(this.isDone ^ flag);
            this.outer.outer.constructed = this.outer.outer.constructed.put(key, this.outer.nextValOrNull.dispose());
            this.isDone = true;
          }

          public ElemConstrImpl(ValueTails.Constr.ArrayConstrImpl outer)
          {
            this.outer = outer;
            if (outer == null)
              ObjectImpl.getClass((object) outer);
            this.isDone = false;
          }

          [JavaFlags(4227077)]
          [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
          public virtual object MemberwiseClone()
          {
            ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
          }

          [JavaFlags(4227073)]
          public override string ToString()
          {
            return ObjectImpl.jloToString((object) this);
          }
        }
      }
    }

    [InnerAttribute]
    [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
    [JavaFlags(32)]
    public class ArrayTraverserImpl : ArrayTraverser
    {
      /// <summary>
      /// Single iterator shared by all element traversers created from this instance.
      /// </summary>
      private Iterator iter;
      [JavaFlags(32770)]
      [EditorBrowsable(EditorBrowsableState.Never)]
      private ValueTails outer;

      /// <summary>
      /// Each returned element traverser advances iter in its constructor, so every next() call
      /// consumes one entry; check hasNext before calling it.
      /// </summary>
      public virtual SchemaTraverser next()
      {
        return new SchemaTraverser((DictExtKeyElemTraverser) new ValueTails.ArrayTraverserImpl.ElemTraverserImpl(this));
      }

      public virtual bool hasNext()
      {
        return this.iter.hasNext();
      }

      public ArrayTraverserImpl(ValueTails outer)
      {
        this.outer = outer;
        if (outer == null)
          ObjectImpl.getClass((object) outer);
        this.iter = this.outer.map.iterator();
      }

      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [JavaFlags(4227077)]
      public virtual object MemberwiseClone()
      {
        ObjectImpl.clone((object) this);
        return base.MemberwiseClone();
      }

      [JavaFlags(4227073)]
      public override string ToString()
      {
        return ObjectImpl.jloToString((object) this);
      }

      [InnerAttribute]
      [JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;")]
      [JavaFlags(32)]
      public class ElemTraverserImpl : DictExtKeyElemTraverser
      {
        private ObjectRecord.Entry entry;
        [JavaFlags(32770)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ValueTails.ArrayTraverserImpl outer;

        /// <summary>
        /// Delegates to the value's own traverser for the captured entry.
        /// </summary>
        public virtual SchemaTraverser getEntry()
        {
          ValueTail elem = ValueTails.castElem(this.entry.value);
          return elem.traverser();
        }

        public virtual string getKey()
        {
          return this.entry.key;
        }

        public ElemTraverserImpl(ValueTails.ArrayTraverserImpl outer)
        {
          this.outer = outer;
          if (outer == null)
            ObjectImpl.getClass((object) outer);
          // Captures the current entry at creation; getKey and getEntry later read this captured
          // entry and not the iterator.
          this.entry = (ObjectRecord.Entry) this.outer.iter.next();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
          ObjectImpl.clone((object) this);
          return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
          return ObjectImpl.jloToString((object) this);
        }
      }
    }
  }
}
