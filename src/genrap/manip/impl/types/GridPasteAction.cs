/*
 * Holds three integers, pos, col and newCols, as an immutable value. create and the three set
 * methods build new instances, so a set call returns a copy with one integer changed. Equality,
 * ToString and the cached GetHashCode each cover all three integers in declaration order.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types
{
   public class GridPasteAction : ImmObject
   {
      private const int TYPE_HASH = 1832663907;
      private int hash;

      private readonly int pos;
      private readonly int col;
      private readonly int newCols;

      private GridPasteAction(int pos, int col, int newCols)
      {
         this.hash = 0;
         this.pos = pos;
         this.col = col;
         this.newCols = newCols;
      }

      /// <summary>
      /// Factory for new instances. No range or sign is enforced on any of the three integers, so
      /// zero or negative values are stored as given.
      /// </summary>
      public static GridPasteAction create(int pos, int col, int newCols)
      {
         SchemaException.ensure(true);
         SchemaException.ensure(true);
         SchemaException.ensure(true);
         return new GridPasteAction(pos, col, newCols);
      }

      public virtual int getPos()
      {
         return pos;
      }

      public virtual int getCol()
      {
         return col;
      }

      public virtual int getNewCols()
      {
         return newCols;
      }

      /// <summary>
      /// Copy with pos replaced. col and newCols carry over, and the new instance recomputes its
      /// hash lazily.
      /// </summary>
      public virtual GridPasteAction setPos(int pos)
      {
         SchemaException.ensure(true);
         return new GridPasteAction(pos, col, newCols);
      }

      public virtual GridPasteAction setCol(int col)
      {
         SchemaException.ensure(true);
         return new GridPasteAction(pos, col, newCols);
      }

      public virtual GridPasteAction setNewCols(int newCols)
      {
         SchemaException.ensure(true);
         return new GridPasteAction(pos, col, newCols);
      }

      public override bool Equals(Object obj)
      {
         return obj is GridPasteAction && eq((GridPasteAction) obj);
      }

      /// <summary>
      /// Null gives false and the same reference gives true. Otherwise all three integers must
      /// match, compared pos first.
      /// </summary>
      public virtual bool eq(GridPasteAction obj)
      {
         if (obj == null) return (false);
         if (((Object) this) == ((Object) obj)) return (true);
         return (eqPos(this, obj) &&
                 eqCol(this, obj) &&
                 eqNewCols(this, obj));
      }

      private static bool eqPos(GridPasteAction o1, GridPasteAction o2)
      {
         var v1 = o1.getPos();
         var v2 = o2.getPos();
         return (v1 == v2);
      }

      private static bool eqCol(GridPasteAction o1, GridPasteAction o2)
      {
         var v1 = o1.getCol();
         var v2 = o2.getCol();
         return (v1 == v2);
      }

      private static bool eqNewCols(GridPasteAction o1, GridPasteAction o2)
      {
         var v1 = o1.getNewCols();
         var v2 = o2.getNewCols();
         return (v1 == v2);
      }

      /// <summary>
      /// Example output: an action with pos 1, col 4 and newCols 2 prints as {pos=1, col=4,
      /// newCols=2}.
      /// </summary>
      public override String ToString()
      {
         var buf = new StringBuilder();
         buf.Append("{");
         buf.Append("pos=");
         buf.Append(getPos());
         buf.Append(", ");
         buf.Append("col=");
         buf.Append(getCol());
         buf.Append(", ");
         buf.Append("newCols=");
         buf.Append(getNewCols());
         buf.Append("}");
         return (buf.ToString());
      }

      public override int GetHashCode()
      {
         if (hash == 0)
         {
            // Each integer gets a separate offset before the XOR. Swapping the values of pos and
            // col therefore generally gives a different hash. The additions wrap in the default
            // unchecked context.
            var hash = TYPE_HASH;
            hash ^= (pos + 1227385604);
            hash ^= (col + 1227373104);
            hash ^= (newCols + -558965405);
            // A zero result is stored as TYPE_HASH, so 0 keeps meaning not computed.
            this.hash = (hash == 0 ? TYPE_HASH : hash);
         }

         return (hash);
      }

      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      public new virtual object MemberwiseClone()
      {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return (base.MemberwiseClone());
      }
   }
}
