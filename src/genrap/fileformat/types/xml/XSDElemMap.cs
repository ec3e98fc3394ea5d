/*
 * Immutable map from key string to XSDElem, stored in an ObjectRecord under each element's own
 * key. put and remove return new maps, and the shared EMPTY map is both the result of create and
 * the start of every builder. Constr fills a map through ElemsConstr, which hands out one XSDElem
 * builder at a time. Each finished element is put into the map when the next builder is requested
 * or when done is called. ElemsTraverser walks the stored entries and yields each element's
 * traverser.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.xml;
using java.lang;
using java.util;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System.ComponentModel;

namespace genrap.fileformat.types.xml
{
   [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class XSDElemMap : ImmObject
   {
      /// <summary>
      /// Shared empty map; create returns it and new builders start from it.
      /// </summary>
      public static readonly XSDElemMap EMPTY = new XSDElemMap(ObjectRecord.ZERO);

      /// <summary>
      /// Replaces a zero XOR result in GetHashCode, which includes the empty map.
      /// </summary>
      private const int TYPE_HASH = -1554373020;

      public static readonly Schema SCHEMA = new Schema(typeof(XSDElemMap));

      public const string TYPE_NAME = "XSDElemMap";

      /// <summary>
      /// Entries keyed by each XSDElem's getKey(); the stored values are the XSDElem objects
      /// themselves.
      /// </summary>
      private readonly ObjectRecord map;

      private int hash;

      private XSDElemMap(ObjectRecord map)
      {
         this.hash = 0;
         this.map = map;
      }

      private XSDElemMap() : this(ObjectRecord.ZERO)
      {
      }

      [JavaFlags(25)]
      public static XSDElemMap create()
      {
         return XSDElemMap.EMPTY;
      }

      /// <summary>
      /// Sizes must match first. Then each element here is looked up in obj by its own key and
      /// compared with XSDElem.eq. Matching is by key lookup, so entry order plays no part.
      /// </summary>
      public virtual bool eq(XSDElemMap obj)
      {
         if (obj == null)
            return false;
         if (this == obj)
            return true;
         if (this.map.size() != obj.map.size())
            return false;
         Iterator it;
         it = this.map.iterator();
         while (it.hasNext())
         {
            object itEntry;
            XSDElem o1;
            XSDElem o2;
            itEntry = ((ObjectRecord.Entry)it.next()).value;
            o1 = XSDElemMap.castElem(itEntry);
            // A null result from the lookup counts as a mismatch.
            o2 = obj.tryGet(this.getKey(o1));
            if (o2 == null)
               return false;
            if (!XSDElemMap.eqElem(o1, o2))
               return false;
         }
         return true;
      }

      /// <summary>
      /// Two nulls count as equal and exactly one null as unequal; otherwise XSDElem.eq decides.
      /// </summary>
      private static bool eqElem(XSDElem o1, XSDElem o2)
      {
         XSDElem canBeNull;
         XSDElem canBeNull1;
         canBeNull = o1;
         canBeNull1 = o2;
         if (canBeNull == null)
         {
            if (canBeNull1 == null)
               return true;
            return false;
         }
         else if (canBeNull1 == null || !canBeNull.eq(canBeNull1))
            return false;
         return true;
      }

      public override bool Equals(object obj)
      {
         return 0 != ((obj is XSDElemMap) && this.eq((XSDElemMap)obj) ? 1 : 0);
      }

      public virtual bool hasKey(string key)
      {
         return this.map.hasField(key);
      }

      /// <summary>
      /// Casts a stored record value back to XSDElem. Lookup, listing, equality and traversal all
      /// read values through it.
      /// </summary>
      private static  XSDElem castElem(object obj)
      {
         XSDElem XSDElem_result;
         XSDElem_result = (XSDElem)obj;
         return XSDElem_result;
      }

      /// <summary>
      /// Casts whatever ObjectRecord.get returns; a null result stays null through the cast.
      /// </summary>
      public virtual XSDElem tryGet(string key)
      {
         return XSDElemMap.castElem(this.map.get(key));
      }

      /// <summary>
      /// Copies the values into a new array sized to the map, in the record's iteration order.
      /// </summary>
      public virtual XSDElem[] getAll()
      {
         XSDElem[] result;
         int pos;
         Iterator it;
         object itField;
         result = new XSDElem[this.map.size()];
         pos = 0;
         it = this.map.iterator();
         while (it.hasNext())
         {
            itField = ((ObjectRecord.Entry)it.next()).value;
            result[ pos++] = XSDElemMap.castElem(itField);
         }
         return (XSDElem[])result;
      }

      public virtual int size()
      {
         return this.map.size();
      }

      /// <summary>
      /// The element and its key must both be non-null. The key is taken from the element itself,
      /// so map key and element key always agree.
      /// </summary>
      public virtual XSDElemMap put(XSDElem elem)
      {
         SchemaException.ensure((0 != (elem == null || this.getKey(elem) == null ? 0 : 1)));
         return new XSDElemMap(this.map.put(this.getKey(elem), elem));
      }

      private string getKey(XSDElem elem)
      {
         return elem.getKey();
      }

      /// <summary>
      /// Returns a new map without the key; this map is unchanged. A null key is rejected.
      /// </summary>
      public virtual XSDElemMap remove(string key)
      {
         SchemaException.ensure((0 != (key == null ? 0 : 1)));
         return new XSDElemMap(this.map.removeKey(key));
      }

      /// <summary>
      /// Output has the form [elem, elem], built from getAll. The separator test uses size(), which
      /// equals vals.Length.
      /// </summary>
      public override string ToString()
      {
         XSDElem[] vals;
         StringBuffer buf;
         int i;
         vals = this.getAll();
         buf = new StringBuffer();
         buf.append("[");
         for (i = 0; i < vals.Length; i++)
         {
            buf.append(vals[i]);
            if (i < size() - 1)
               buf.append(", ");
         }
         buf.append("]");
         return buf.ToString();
      }

      /// <summary>
      /// XORs the hashes of all stored values, so iteration order does not change the result. The
      /// loop starts from this.hash, which is 0 inside this branch. A zero result, as for an empty
      /// map, is replaced by TYPE_HASH and cached.
      /// </summary>
      public override int GetHashCode()
      {
         Iterator it;
         if (this.hash == 0)
         {
            int hash;
            hash = this.hash;
            it = this.map.iterator();
            while (it.hasNext())
            {
               object itField;
               int g;
               object o;
               itField = ((ObjectRecord.Entry)it.next()).value;
               g = hash;
               o = itField;
               // String values use StringImpl.hashCode; every other value uses
               // ObjectImpl.hashCode.
               hash = g ^ ((!(o is string) ? ObjectImpl.hashCode(o) : StringImpl.hashCode((string)o)));
            }
            this.hash = ((0 != hash ? hash : XSDElemMap.TYPE_HASH));
         }
         return this.hash;
      }

      public virtual SchemaTraverser traverser()
      {
         return new SchemaTraverser(new XSDElemMap.ElemsTraverser(this));
      }

      [JavaFlags(25)]
      public static XSDElemMap.Constr constructor()
      {
         return new XSDElemMap.Constr();
      }

      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [JavaFlags(4227077)]
      public virtual object MemberwiseClone()
      {
         ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }

      [JavaFlags(41)]
      public class Constr
      {
         [JavaFlags(2)]
         public Constr()
         {
            this.constructed = XSDElemMap.EMPTY;
            this.isDone = false;
         }

         public virtual UntypedConstr asUntyped()
         {
            return new UntypedConstr(new XSDElemMap.Constr.ElemsConstr(this));
         }

         /// <summary>
         /// Valid only after done; returns the map as accumulated so far.
         /// </summary>
         public virtual XSDElemMap dispose()
         {
            SchemaException.ensure(this.isDone);
            return this.constructed;
         }

         [JavaFlags(4227077)]
         [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         public virtual object MemberwiseClone()
         {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
         }

         [JavaFlags(4227073)]
         public override string ToString()
         {
            return ObjectImpl.jloToString(this);
         }

         private XSDElemMap constructed;

         private bool isDone;

         [InnerAttribute]
         [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
         [JavaFlags(32)]
         public class ElemsConstr : ArrayConstr
         {
            /// <summary>
            /// If an element builder is open, finishes it and puts its XSDElem into the owner's
            /// map. nextOrNull is not cleared here because nextElemConstr overwrites it right away.
            /// </summary>
            private void disposePrevious()
            {
               if (this.nextOrNull != null)
                  this.owner.constructed = this.owner.constructed.put(this.nextOrNull.dispose());
            }

            /// <summary>
            /// Example: the first call finds nextOrNull null and only opens a builder. The second
            /// call puts the first finished element, then opens another builder.
            /// </summary>
            public virtual UntypedConstr nextElemConstr()
            {
               this.disposePrevious();
               this.nextOrNull = XSDElem.constructor();
               return this.nextOrNull.asUntyped();
            }

            /// <summary>
            /// Puts the last open element and marks the builder done. A second done raises a
            /// SchemaException.
            /// </summary>
            public virtual void done()
            {
               SchemaException.ensure(!this.owner.isDone);
               this.disposePrevious();
               this.owner.isDone = true;
            }

            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private XSDElemMap.Constr owner;

            /// <summary>
            /// Element builder handed out most recently, or null before the first nextElemConstr
            /// call.
            /// </summary>
            private XSDElem.Constr nextOrNull;

            public ElemsConstr(XSDElemMap.Constr XSDElemMap_Constr)
            {
               this.owner = XSDElemMap_Constr;
               this.nextOrNull = null;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
               ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
               return ObjectImpl.jloToString(this);
            }
         }

      }

      [InnerAttribute]
      [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
      [JavaFlags(32)]
      public class ElemsTraverser : ArrayTraverser
      {
         /// <summary>
         /// Does no end check of its own; the iterator decides what happens past the end, so
         /// callers test hasNext first.
         /// </summary>
         public virtual SchemaTraverser next()
         {
            return XSDElemMap.castElem(((ObjectRecord.Entry)this.iter.next()).value).traverser();
         }

         public virtual bool hasNext()
         {
            return this.iter.hasNext();
         }

         [JavaFlags(32770)]
         [EditorBrowsable(EditorBrowsableState.Never)]
         private  XSDElemMap owner;
         private Iterator iter;

         public ElemsTraverser(XSDElemMap XSDElemMap_this)
         {
            this.owner = XSDElemMap_this;
            this.iter = this.owner.map.iterator();
         }

         [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         [JavaFlags(4227077)]
         public virtual object MemberwiseClone()
         {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
         }

         [JavaFlags(4227073)]
         public override string ToString()
         {
            return ObjectImpl.jloToString(this);
         }
      }

   }

}
