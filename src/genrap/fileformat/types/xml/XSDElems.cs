/*
 * Immutable ordered list of XSDElem values backed by an ObjectArray. Every change (add, put,
 * insert, remove, move, concat) returns a new list and leaves this one unchanged; equality and
 * hashing go to the array. Constr builds a list through ElemsConstr, which hands out one XSDElem
 * builder at a time. Each finished element is appended when the next builder is requested or on
 * done. ElemsTraverser walks the list by index and yields each element's traverser.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.xml;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using System.ComponentModel;

namespace genrap.fileformat.types.xml
{
   [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class XSDElems : ImmObject
   {
      /// <summary>
      /// Shared empty list, used as the starting value of every builder.
      /// </summary>
      public static readonly XSDElems EMPTY = new XSDElems(ObjectArray.ZERO);

      public static readonly Schema SCHEMA = new Schema(typeof(XSDElems));

      public const string TYPE_NAME = "XSDElems";

      private readonly ObjectArray arr;

      private XSDElems(ObjectArray arr)
      {
         this.arr = arr;
      }

      /// <summary>
      /// Public empty constructor; its content matches EMPTY, but it is a separate instance.
      /// </summary>
      public XSDElems() : this(ObjectArray.ZERO)
      {
      }

      /// <summary>
      /// Compares the element sequences through ObjectArray.Equals. Equals filters out null before
      /// calling this, so a direct caller must pass a non-null obj.
      /// </summary>
      public virtual bool eq(XSDElems obj)
      {
         return this.arr.Equals(obj.arr);
      }

      public override bool Equals(object obj)
      {
         return 0 != ((obj is XSDElems) && this.eq((XSDElems)obj) ? 1 : 0);
      }

      public virtual int size()
      {
         return this.arr.size();
      }

      /// <summary>
      /// Appends at the end. Null is rejected here, as in put and insert.
      /// </summary>
      public virtual XSDElems add(XSDElem elem)
      {
         SchemaException.ensure((0 != (elem == null ? 0 : 1)));
         return new XSDElems(this.arr.add(elem));
      }

      /// <summary>
      /// Replaces the element at index i; ObjectArray handles the range.
      /// </summary>
      public virtual XSDElems put(int i, XSDElem elem)
      {
         SchemaException.ensure((0 != (elem == null ? 0 : 1)));
         return new XSDElems(this.arr.put(i, elem));
      }

      public virtual XSDElems insert(int pos, XSDElem elem)
      {
         SchemaException.ensure((0 != (elem == null ? 0 : 1)));
         return new XSDElems(this.arr.insert(pos, elem));
      }

      /// <summary>
      /// Index handling is left to ObjectArray.remove.
      /// </summary>
      public virtual XSDElems remove(int index)
      {
         return new XSDElems(this.arr.remove(index));
      }

      /// <summary>
      /// Both positions are passed to ObjectArray.move unchanged.
      /// </summary>
      public virtual XSDElems move(int oldpos, int newpos)
      {
         return new XSDElems(this.arr.move(oldpos, newpos));
      }

      /// <summary>
      /// Appends obj's elements one at a time through add, so every step makes a new list. Example:
      /// [a] concat [b, c] builds [a, b] and then [a, b, c]. An empty obj returns this same
      /// instance.
      /// </summary>
      public virtual XSDElems concat(XSDElems obj)
      {
         XSDElems result;
         int i;
         result = this;
         for (i = 0; i < obj.size(); i++)
            result = result.add(obj.get(i));
         return result;
      }

      /// <summary>
      /// Casts the stored object back to XSDElem.
      /// </summary>
      public virtual XSDElem get(int ix)
      {
         XSDElem result;
         result = (XSDElem)this.arr.get(ix);
         return result;
      }

      /// <summary>
      /// Returns what ObjectArray.find reports; its matching rule and not-found result come from
      /// ObjectArray.
      /// </summary>
      public virtual int find(XSDElem elem)
      {
         return this.arr.find(elem);
      }

      /// <summary>
      /// Output has the form [elem, elem], with each element in its own string form.
      /// </summary>
      public override string ToString()
      {
         StringBuffer buf;
         int i;
         buf = new StringBuffer();
         buf.append("[");
         for (i = 0; i < this.size(); i++)
         {
            buf.append(this.get(i));
            if (i < this.size() - 1)
               buf.append(", ");
         }
         buf.append("]");
         return buf.ToString();
      }

      /// <summary>
      /// Not cached, unlike XSDElem and XSDElemMap; each call asks the array again.
      /// </summary>
      public override int GetHashCode()
      {
         return this.arr.GetHashCode();
      }

      public virtual SchemaTraverser traverser()
      {
         return new SchemaTraverser(new XSDElems.ElemsTraverser(this));
      }

      [JavaFlags(25)]
      public static XSDElems.Constr constructor()
      {
         return new XSDElems.Constr();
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
            this.constructed = XSDElems.EMPTY;
            this.isDone = false;
         }

         public virtual UntypedConstr asUntyped()
         {
            return new UntypedConstr(new XSDElems.Constr.ElemsConstr(this));
         }

         /// <summary>
         /// Valid only after done; returns the accumulated list.
         /// </summary>
         public virtual XSDElems dispose()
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

         private XSDElems constructed;

         private bool isDone;

         [InnerAttribute]
         [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
         [JavaFlags(32)]
         public class ElemsConstr : ArrayConstr
         {
            /// <summary>
            /// Appends, so the element order in the result matches the order in which the builders
            /// were handed out.
            /// </summary>
            private void disposePrevious()
            {
               if (this.nextOrNull != null)
                  this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
            }

            /// <summary>
            /// Finishes and appends the previous element before opening a new builder. The first
            /// call only opens one.
            /// </summary>
            public virtual UntypedConstr nextElemConstr()
            {
               this.disposePrevious();
               this.nextOrNull = XSDElem.constructor();
               return this.nextOrNull.asUntyped();
            }

            /// <summary>
            /// Appends the last open element and marks the builder done. A second call raises a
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
            private XSDElems.Constr owner;

            private XSDElem.Constr nextOrNull;

            public ElemsConstr(XSDElems.Constr XSDElems_Constr)
            {
               this.owner = XSDElems_Constr;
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
         /// Fails through ensure once past the end. Otherwise it increments position first and then
         /// reads the element at position - 1.
         /// </summary>
         public virtual SchemaTraverser next()
         {
            SchemaException.ensure(this.hasNext());
            this.position++;
            return this.owner.get(this.position - 1).traverser();
         }

         public virtual bool hasNext()
         {
            return 0 != ((this.position < this.owner.size() ? 1 : 0));
         }

         [JavaFlags(32770)]
         [EditorBrowsable(EditorBrowsableState.Never)]
         private  XSDElems owner;
         private int position;

         public ElemsTraverser(XSDElems XSDElems_this)
         {
            this.owner = XSDElems_this;
            this.position = 0;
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
