/*
 * Pairs an integer position with a non-null RSContentElemPtr as an immutable value. create and
 * setPtr guard the pointer against null, and every setter returns a new instance. Equality
 * compares pos and then the pointer through its eq method. GetHashCode caches a mix of pos and the
 * pointer's hash code.
 */
using System;
using System.Text;
using genrap.reportschema.selAndPtrs;
using schema.runtime.datatypes;
using schema.runtime.err;
using RSContentElemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr;

namespace genrap.manip.impl.types
{
   public class GridUngroupAction : ImmObject
   {
      private const int TYPE_HASH = 1965372310;
      private int hash;

      private readonly int pos;
      /// <summary>
      /// Shared reference, guarded against null at creation. GetHashCode dereferences it without
      /// checking.
      /// </summary>
      private readonly RSContentElemPtr ptr;

      private GridUngroupAction(int pos, RSContentElemPtr ptr)
      {
         this.hash = 0;
         this.pos = pos;
         this.ptr = ptr;
      }

      /// <summary>
      /// Only the pointer gets a null check. pos may be any int.
      /// </summary>
      public static GridUngroupAction create(int pos, RSContentElemPtr ptr)
      {
         SchemaException.ensure(true);
         SchemaException.ensure(ptr != null);
         return new GridUngroupAction(pos, ptr);
      }

      public virtual int getPos()
      {
         return pos;
      }

      public virtual RSContentElemPtr getPtr()
      {
         return ptr;
      }

      public virtual GridUngroupAction setPos(int pos)
      {
         SchemaException.ensure(true);
         return new GridUngroupAction(pos, ptr);
      }

      /// <summary>
      /// Returns a copy with a different pointer while keeping pos. The same null guard as create
      /// applies.
      /// </summary>
      public virtual GridUngroupAction setPtr(RSContentElemPtr ptr)
      {
         SchemaException.ensure(ptr != null);
         return new GridUngroupAction(pos, ptr);
      }

      public override bool Equals(Object obj)
      {
         return obj is GridUngroupAction && eq((GridUngroupAction) obj);
      }

      public virtual bool eq(GridUngroupAction obj)
      {
         if (obj == null) return (false);
         if (((Object) this) == ((Object) obj)) return (true);
         return (eqPos(this, obj) &&
                 eqPtr(this, obj));
      }

      private static bool eqPos(GridUngroupAction o1, GridUngroupAction o2)
      {
         var v1 = o1.getPos();
         var v2 = o2.getPos();
         return (v1 == v2);
      }

      /// <summary>
      /// Compares pointers with RSContentElemPtr.eq, not by reference. Two null pointers count as
      /// equal here.
      /// </summary>
      private static bool eqPtr(GridUngroupAction o1, GridUngroupAction o2)
      {
         var v1 = o1.getPtr();
         var v2 = o2.getPtr();
         return (v1 == null && v2 == null || v1 != null && v2 != null && v1.eq(v2));
      }

      public override String ToString()
      {
         var buf = new StringBuilder();
         buf.Append("{");
         buf.Append("pos=");
         buf.Append(getPos());
         buf.Append(", ");
         buf.Append("ptr=");
         buf.Append(getPtr());
         buf.Append("}");
         return (buf.ToString());
      }

      public override int GetHashCode()
      {
         if (hash == 0)
         {
            var hash = TYPE_HASH;
            hash ^= (pos + 1227385604);
            // The pointer's own hash, plus an offset, is XORed in after pos.
            hash ^= (ptr.GetHashCode() + 1227385758);
            this.hash = (hash == 0 ? TYPE_HASH : hash);
         }

         return (hash);
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public new virtual object MemberwiseClone()
      {
         // Shallow copy: the clone refers to the same pointer object as the original.
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return (base.MemberwiseClone());
      }
   }
}
