/*
 * Defines two immutable value types: EnumValue, a pair of non-null key and value strings, and
 * EnumValues, a collection of EnumValue entries stored in an ObjectRecord under each entry's key.
 * Setters, put and remove return a new instance and leave the receiver unchanged, and both types
 * compute their hash code lazily and cache it. Generic schema code reads them through traverser(),
 * which shows EnumValue as a two-field struct and EnumValues as an array of those structs. It
 * builds them through constructor().asUntyped(), which fills fields or elements in order and needs
 * done() before dispose() returns the value.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.util;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document {
   [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class EnumValue : schema.runtime.datatypes.ImmObject {
      public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EnumValue));
      public const string TYPE_NAME = "EnumValue";
      /// <summary>
      /// Seed for the hash and the fallback when the hash works out to zero; because it is nonzero,
      /// a computed hash is never stored as 0.
      /// </summary>
      private const int TYPE_HASH = -2057952048;
      /// <summary>
      /// Cached hash code, where 0 means not computed yet; GetHashCode fills it on first use.
      /// </summary>
      private int hash;
      private readonly string @key;
      private readonly string @value;
      /// <summary>
      /// Does no null checks itself; create, setKey and setValue check their arguments before
      /// calling it.
      /// </summary>
      private EnumValue(string key, string value) {
         this.hash = 0;
         this.@key = key;
         this.@value = value;
      }

      /// <summary>
      /// Rejects a null key or value through SchemaException.ensure, so every instance built here
      /// holds two non-null strings.
      /// </summary>
      public static EnumValue create(string key, string value) {
         SchemaException.ensure(key != null);
         SchemaException.ensure(value != null);
         return new EnumValue(key, value);
      }

      public virtual string getKey() {
         return this.@key;
      }

      public virtual string getValue() {
         return this.@value;
      }

      /// <summary>
      /// Returns a new instance with the same value, and the new instance computes its own hash.
      /// setValue below works the same way for the value.
      /// </summary>
      public virtual EnumValue setKey(string key) {
         SchemaException.ensure(key != null);
         return new EnumValue(key, this.@value);
      }

      public virtual EnumValue setValue(string value) {
         SchemaException.ensure(value != null);
         return new EnumValue(this.@key, value);
      }

      public override bool Equals(object obj) {
         return obj is EnumValue && this.eq((EnumValue)obj);
      }

      /// <summary>
      /// Returns false for null, takes a shortcut when both references are the same object, and
      /// otherwise compares key and value as strings.
      /// </summary>
      public virtual bool eq(EnumValue obj) {
         if (obj == null) {
            return false;
         }
         else if (((object)this) == ((object)obj)) {
            return true;
         }
         else {
            return EnumValue.eqKey(this, obj) && EnumValue.eqValue(this, obj);
         }
      }

      /// <summary>
      /// Two null keys count as equal, a null and a non-null key do not, and two non-null keys are
      /// compared with StringImpl.equals. eqValue below follows the same rules for the value.
      /// </summary>
      private static bool eqKey(EnumValue o1, EnumValue o2) {
         string o1key = o1.getKey();
         string o2key = o2.getKey();
         if (o1key == null) {
            return o2key == null;
         }
         else {
            return o2key != null && StringImpl.equals(o1key, (object)o2key);
         }
      }

      private static bool eqValue(EnumValue o1, EnumValue o2) {
         string o1value = o1.getValue();
         string o2value = o2.getValue();
         if (o1value == null) {
            return o2value == null;
         }
         else {
            return o2value != null && StringImpl.equals(o1value, (object)o2value);
         }
      }

      /// <summary>
      /// Writes the pair in the form {key=a, value=b}.
      /// </summary>
      public override string ToString() {
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("{");
         buf.append("key=");
         buf.append((this.getKey()));
         buf.append(", ");
         buf.append("value=");
         buf.append((this.getValue()));
         buf.append("}");
         return buf.ToString();
      }

      /// <summary>
      /// XORs TYPE_HASH with each field's string hash plus a fixed offset. It uses the same two
      /// fields that eq compares, so equal pairs get equal hashes. A result of zero is replaced by
      /// TYPE_HASH, so the cache never falsely reads as "not computed".
      /// </summary>
      public override int GetHashCode() {
         if (this.hash == 0) {
            int h = EnumValue.TYPE_HASH;
            h ^= (StringImpl.hashCode(this.@key)) + 1227380495;
            h ^= (StringImpl.hashCode(this.@value)) + (-1593319903);
            this.hash = h != 0 ? h : EnumValue.TYPE_HASH;
         }
         return this.hash;
      }

      /// <summary>
      /// Field 0 is the key and field 1 is the value, the same order that Constr fills them in.
      /// </summary>
      public virtual SchemaTraverser traverser() {
         return new SchemaTraverser((StructTraverser)(new EnumValue.StructTraverserImpl(this)));
      }

      [JavaFlags(25)]
      public static Constr constructor() {
         return new Constr();
      }

      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
      public virtual object MemberwiseClone() {
         ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }

      [JavaFlags(41)]
      public class Constr {
         /// <summary>
         /// Index of the next field to start: 0 for the key, 1 for the value, and 2 once both have
         /// been started.
         /// </summary>
         private int next;
         private bool isDone;
         /// <summary>
         /// Holds the key's builder while its content is being supplied, until disposePrevious
         /// reads it and clears it; valueConstrOrNull does the same for the value.
         /// </summary>
         private SimpleConstr keyConstrOrNull;
         private SimpleConstr valueConstrOrNull;
         private string keyVal;
         private string valueVal;
         [JavaFlags(2)]
         public Constr() {
            this.next = 0;
            this.isDone = false;
            this.keyConstrOrNull = (SimpleConstr)null;
            this.valueConstrOrNull = (SimpleConstr)null;
         }

         public virtual UntypedConstr asUntyped() {
            return new UntypedConstr((StructConstr)(new EnumValue.Constr.StructConstrImpl(this)));
         }

         /// <summary>
         /// Allowed only after done(). Because done() requires both fields to have been started,
         /// keyVal and valueVal are both set here, and create then checks them for null again.
         /// </summary>
         public virtual EnumValue dispose() {
            SchemaException.ensure(this.isDone);
            return EnumValue.create(this.keyVal, this.valueVal);
         }

         [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
         }

         [JavaFlags(4227073)]
         public override string ToString() {
            return ObjectImpl.jloToString(this);
         }

         [InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
         public class StructConstrImpl : StructConstr {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private EnumValue.Constr owner;
            /// <summary>
            /// n is the index of the field started most recently. For example, after two
            /// nextFieldConstr calls next is 2, so n is 1 and the value's string is collected. When
            /// next is 0, n is -1 and there is nothing to collect.
            /// </summary>
            private void disposePrevious() {
               int n = this.owner.next - 1;
               switch (n) {
                  case 0: {
                     SchemaException.ensure(this.owner.keyConstrOrNull != null);
                     this.owner.keyVal = this.owner.keyConstrOrNull.dispose().asString();
                     this.owner.keyConstrOrNull = (SimpleConstr)null;
                     break;
                  }

                  case 1: {
                     SchemaException.ensure(this.owner.valueConstrOrNull != null);
                     this.owner.valueVal = this.owner.valueConstrOrNull.dispose().asString();
                     this.owner.valueConstrOrNull = (SimpleConstr)null;
                     break;
                  }

                  case -1: {
                     break;
                  }

                  default: {
                     throw SchemaException.err();
                  }

               }
            }

            /// <summary>
            /// First finishes the field started before, then starts the field at next and moves
            /// next forward. A third call collects the value, advances next to 3 and then throws,
            /// leaving the builder unusable.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr() {
               this.disposePrevious();
               int prevN = this.owner.next++;
               switch (prevN) {
                  case 0: {
                     SimpleConstr c = this.owner.keyConstrOrNull = SimpleConstr.create();
                     return new UntypedConstr(c);
                  }

                  case 1: {
                     SimpleConstr c = this.owner.valueConstrOrNull = SimpleConstr.create();
                     return new UntypedConstr(c);
                  }

                  default: {
                     throw SchemaException.err();
                  }

               }
            }

            /// <summary>
            /// Neither field is optional, so skipping always throws. It does so only after
            /// collecting the previous field and advancing next.
            /// </summary>
            public virtual void skipNextOptField() {
               this.disposePrevious();
               this.owner.next++;
               throw SchemaException.err();
            }

            /// <summary>
            /// EnumValue has no fields with defaults, so this always throws.
            /// </summary>
            public virtual void skipNextDefField() {
               throw SchemaException.err();
            }

            /// <summary>
            /// Needs both fields started (next == 2) and no earlier done(). It then collects the
            /// value field, which is still open because nothing else finishes the last field.
            /// </summary>
            public virtual void done() {
               SchemaException.ensure(!this.owner.isDone);
               SchemaException.ensure(this.owner.next == 2);
               this.disposePrevious();
               this.owner.isDone = true;
            }

            public StructConstrImpl(Constr a) {
               this.owner = a;
               if (a == null) {
                  ObjectImpl.getClass(a);
               }
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
               ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
               return ObjectImpl.jloToString(this);
            }
         }

      }

      [InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), JavaFlags(32)]
      public class StructTraverserImpl : StructTraverser {
         [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
         private EnumValue owner;
         /// <summary>
         /// Index 0 gives the key and index 1 the value, each wrapped as a string SimpleVal; any
         /// other index throws.
         /// </summary>
         public virtual SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
               case 0: {
                  return new SchemaTraverser((SimpleVal)SimpleVal.createString(this.owner.getKey()));
               }

               case 1: {
                  return new SchemaTraverser((SimpleVal)SimpleVal.createString(this.owner.getValue()));
               }

               default: {
                  throw SchemaException.err();
               }

            }
         }

         /// <summary>
         /// Always false, which matches skipNextDefField throwing: neither field has a default.
         /// </summary>
         public virtual bool isDefault(int fieldIndex) {
            return false;
         }

         public StructTraverserImpl(EnumValue a) {
            this.owner = a;
            if (a == null) {
               ObjectImpl.getClass(a);
            }
         }

         [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
         }

         [JavaFlags(4227073)]
         public override string ToString() {
            return ObjectImpl.jloToString(this);
         }
      }

   }

   [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class EnumValues : schema.runtime.datatypes.ImmObject {
      /// <summary>
      /// Shared empty collection. create() returns it, and every Constr starts from it. Its
      /// constructor uses only ObjectRecord.ZERO, so building it before SCHEMA is assigned does no
      /// harm.
      /// </summary>
      public static readonly EnumValues EMPTY = new EnumValues();
      private const int TYPE_HASH = 627996067;
      public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EnumValues));
      public const string TYPE_NAME = "EnumValues";
      /// <summary>
      /// Holds the entries with each element's own key as the map key, so each lookup by key finds
      /// at most one element.
      /// </summary>
      private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
      /// <summary>
      /// Cached hash code, where 0 means not computed yet.
      /// </summary>
      private int hash;
      private EnumValues(schema.runtime.@internal.datatypes.ObjectRecord map) {
         this.hash = 0;
         this.map = map;
      }

      private EnumValues()
         : this(ObjectRecord.ZERO) {
         
      }

      [JavaFlags(25)]
      public static EnumValues create() {
         return EnumValues.EMPTY;
      }

      /// <summary>
      /// Compares sizes first, then looks up each of this collection's elements in obj by key and
      /// compares them. Because matching is by key, the order in which either map iterates does not
      /// matter.
      /// </summary>
      public virtual bool eq(EnumValues obj) {
         if (obj == null) {
            return false;
         }
         else if (((object)this) == ((object)obj)) {
            return true;
         }
         else if (this.map.size() != obj.map.size()) {
            return false;
         }
         else {
            java.util.Iterator i = this.map.iterator();
            while ((i.hasNext())) {
               object elem = ((ObjectRecord.Entry)i.next()).value;
               EnumValue thisElem = EnumValues.castElem(elem);
               EnumValue otherElem = obj.tryGet(this.getKey(thisElem));
               if (otherElem == null) {
                  return false;
               }
               else if (!EnumValues.eqElem(thisElem, otherElem)) {
                  return false;
               }
            }
            return true;
         }
      }

      /// <summary>
      /// Two nulls count as equal; otherwise it defers to EnumValue.eq.
      /// </summary>
      private static bool eqElem(EnumValue o1, EnumValue o2) {
         if (o1 == null) {
            return o2 == null;
         }
         else {
            return o2 != null && o1.eq(o2);
         }
      }

      public override bool Equals(object obj) {
         return obj is EnumValues && this.eq((EnumValues)obj);
      }

      public virtual bool hasKey(string key) {
         return this.map.hasField(key);
      }

      private static EnumValue castElem(object obj) {
         return (EnumValue)obj;
      }

      /// <summary>
      /// eq treats a null result from this lookup as a missing key.
      /// </summary>
      public virtual EnumValue tryGet(string key) {
         return (EnumValue)this.map.get(key);
      }

      /// <summary>
      /// Copies the elements into a new array in the map's iteration order; changing the returned
      /// array does not change the collection.
      /// </summary>
      public virtual EnumValue[] getAll() {
         int size = this.map.size();
         if (size < 0) {
            throw new java.lang.NegativeArraySizeException();
         }
         EnumValue[] retVal = new EnumValue[size];

         int i = 0;
         for (java.util.Iterator j__1 = this.map.iterator(); j__1.hasNext(); ) {
            object o = ((ObjectRecord.Entry)j__1.next()).value;
            EnumValue castO = EnumValues.castElem(o);
            retVal[i++] = castO;
         }
         return retVal;
      }

      public virtual int size() {
         return this.map.size();
      }

      /// <summary>
      /// Needs a non-null element with a non-null key. It stores the element under its own key in a
      /// new collection and leaves the receiver unchanged.
      /// </summary>
      public virtual EnumValues put(EnumValue elem) {
         SchemaException.ensure(elem != null && this.getKey(elem) != null);
         return new EnumValues(this.map.put(this.getKey(elem), (object)elem));
      }

      private string getKey(EnumValue elem) {
         return elem.getKey();
      }

      /// <summary>
      /// Needs a non-null key and returns a new collection without that key; the receiver is
      /// unchanged.
      /// </summary>
      public virtual EnumValues remove(string key) {
         SchemaException.ensure(key != null);
         return new EnumValues(this.map.removeKey(key));
      }

      /// <summary>
      /// For example, two entries print as [{key=a, value=1}, {key=b, value=2}], in getAll order.
      /// </summary>
      public override string ToString() {
         EnumValue[] vals = this.getAll();
         java.lang.StringBuffer buf = new java.lang.StringBuffer();
         buf.append("[");
         for (int i = 0; i < vals.Length; i++) {
            buf.append((object)(vals[i]));
            if (i < this.size() - 1) {
               buf.append(", ");
            }
         }
         buf.append("]");
         return buf.ToString();
      }

      /// <summary>
      /// XORs together the hashes of the elements. XOR gives the same result in any order, which
      /// keeps it consistent with eq, which also ignores order. Zero, for example an empty
      /// collection or two elements whose hashes cancel (h ^ h = 0), is stored as TYPE_HASH
      /// instead.
      /// </summary>
      public override int GetHashCode() {
         if (this.hash == 0) {
            // this.hash is 0 on this path, so the XOR starts from zero.
            int h = this.hash;
            for (java.util.Iterator j__1 = this.map.iterator(); j__1.hasNext(); ) {
               object obj = ((ObjectRecord.Entry)j__1.next()).value;
               h ^= ((!(obj is string)) ? (ObjectImpl.hashCode(obj)) : (StringImpl.hashCode((string)obj)));
            }
            this.hash = h != 0 ? h : EnumValues.TYPE_HASH;
         }
         return this.hash;
      }

      /// <summary>
      /// Walks the elements in the map's iteration order and shows each one through its own struct
      /// traverser.
      /// </summary>
      public virtual SchemaTraverser traverser() {
         return new SchemaTraverser((ArrayTraverser)(new EnumValues.ArrayTraverserImpl(this)));
      }

      [JavaFlags(25)]
      public static Constr constructor() {
         return new Constr();
      }

      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
      public virtual object MemberwiseClone() {
         ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }

      [JavaFlags(41)]
      public class Constr {
         /// <summary>
         /// Starts as EMPTY and is replaced by one put for each finished element, so building with
         /// no elements returns EMPTY.
         /// </summary>
         private EnumValues constructed;
         private bool isDone;
         [JavaFlags(2)]
         public Constr() {
            this.constructed = EnumValues.EMPTY;
            this.isDone = false;
         }

         public virtual UntypedConstr asUntyped() {
            return new UntypedConstr((ArrayConstr)(new EnumValues.Constr.ArrayConstrImpl(this)));
         }

         /// <summary>
         /// Allowed only after done(); it returns the collection built so far without copying it.
         /// </summary>
         public virtual EnumValues dispose() {
            SchemaException.ensure(this.isDone);
            return this.constructed;
         }

         [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
         }

         [JavaFlags(4227073)]
         public override string ToString() {
            return ObjectImpl.jloToString(this);
         }

         [InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
         public class ArrayConstrImpl : ArrayConstr {
            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private EnumValues.Constr owner;
            /// <summary>
            /// Builder for the element currently being filled. It is added to the collection when
            /// the next element starts or when done() is called.
            /// </summary>
            private EnumValue.Constr nextOrNull;
            private void disposePrevious() {
               if (this.nextOrNull != null) {
                  // Calls the element builder's dispose, which fails unless that element's own
                  // done() was called. The element is then stored under its key.
                  this.owner.constructed = (this.owner.constructed.put((this.nextOrNull.dispose())));
               }
            }

            /// <summary>
            /// Finishes the previous element before starting a fresh EnumValue builder. The caller
            /// fills the new element through the returned untyped constructor.
            /// </summary>
            public virtual UntypedConstr nextElemConstr() {
               this.disposePrevious();
               this.nextOrNull = (EnumValue.Constr)EnumValue.constructor();
               return this.nextOrNull.asUntyped();
            }

            /// <summary>
            /// Adds the last element if there is one and blocks a second done(). With no elements
            /// started, the collection stays EMPTY.
            /// </summary>
            public virtual void done() {
               SchemaException.ensure(!this.owner.isDone);
               this.disposePrevious();
               this.owner.isDone = true;
            }

            public ArrayConstrImpl(EnumValues.Constr a) {
               this.owner = a;
               if (a == null) {
                  ObjectImpl.getClass(a);
               }
               this.nextOrNull = (EnumValue.Constr)null;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
               ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
               return ObjectImpl.jloToString(this);
            }
         }

      }

      [InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), JavaFlags(32)]
      public class ArrayTraverserImpl : ArrayTraverser {
         /// <summary>
         /// Created once from the map in the constructor, so each traverser passes over the
         /// elements only once; call traverser() again to start over.
         /// </summary>
         private java.util.Iterator iter;
         [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
         private EnumValues owner;
         /// <summary>
         /// Does not check hasNext itself; callers are expected to check hasNext() first.
         /// </summary>
         public virtual SchemaTraverser next() {
            return EnumValues.castElem(((ObjectRecord.Entry)this.iter.next()).value).traverser();
         }

         public virtual bool hasNext() {
            return this.iter.hasNext();
         }

         public ArrayTraverserImpl(EnumValues a) {
            this.owner = a;
            if (a == null) {
               ObjectImpl.getClass(a);
            }
            this.iter = (java.util.Iterator)this.owner.map.iterator();
         }

         [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
         }

         [JavaFlags(4227073)]
         public override string ToString() {
            return ObjectImpl.jloToString(this);
         }
      }

   }

}
