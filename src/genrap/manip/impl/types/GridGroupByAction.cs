/*
 * Wraps a single integer, pos, as an immutable value. create and setPos both build a fresh
 * instance, so setPos never alters the receiver and the caller keeps the returned copy. Equality,
 * ToString and the cached GetHashCode all work from that one field, following the same pattern as
 * the other action types here.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types
{
   public class GridGroupByAction : ImmObject
   {
      private const int TYPE_HASH = -884741306;
      private int hash;

      private readonly int pos;

      private GridGroupByAction(int pos)
      {
         this.hash = 0;
         this.pos = pos;
      }

      public static GridGroupByAction create(int pos)
      {
         SchemaException.ensure(true);
         return new GridGroupByAction(pos);
      }

      public virtual int getPos()
      {
         return pos;
      }

      public virtual GridGroupByAction setPos(int pos)
      {
         SchemaException.ensure(true);
         return new GridGroupByAction(pos);
      }

      public override bool Equals(Object obj)
      {
         return obj is GridGroupByAction && eq((GridGroupByAction) obj);
      }

      /// <summary>
      /// Null gives false and the same reference gives true. Otherwise the result is simply whether
      /// the two pos values match.
      /// </summary>
      public virtual bool eq(GridGroupByAction obj)
      {
         if (obj == null) return (false);
         if (((Object) this) == ((Object) obj)) return (true);
         return (eqPos(this, obj));
      }

      private static bool eqPos(GridGroupByAction o1, GridGroupByAction o2)
      {
         var v1 = o1.getPos();
         var v2 = o2.getPos();
         return (v1 == v2);
      }

      public override String ToString()
      {
         var buf = new StringBuilder();
         buf.Append("{");
         buf.Append("pos=");
         buf.Append(getPos());
         buf.Append("}");
         return (buf.ToString());
      }

      /// <summary>
      /// Computed once, then served from the field. The local declared inside shadows the field,
      /// which is why the store uses this.hash.
      /// </summary>
      public override int GetHashCode()
      {
         if (hash == 0)
         {
            var hash = TYPE_HASH;
            hash ^= (pos + 1227385604);
            // If TYPE_HASH XOR (pos plus offset) happened to be 0, TYPE_HASH is stored instead.
            // This keeps 0 free as the uncomputed marker.
            this.hash = (hash == 0 ? TYPE_HASH : hash);
         }

         return (hash);
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public new virtual object MemberwiseClone()
      {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return (base.MemberwiseClone());
      }
   }
}
