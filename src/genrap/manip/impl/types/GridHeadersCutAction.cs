/*
 * Bundles a grid reference, two flags and an integer position into an immutable value. create and
 * each set method construct a new instance, and the grid is guarded against null in both paths.
 * Equality compares the grid with RSGrid.eq and the other three fields by value, in declaration
 * order. GetHashCode caches a mix of all four fields, including the grid's own hash code.
 */
using System;
using System.Text;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
using RSGrid = genrap.reportschema.document.RSGrid;

namespace genrap.manip.impl.types
{
   public class GridHeadersCutAction : ImmObject
   {
      private const int TYPE_HASH = 1667707320;
      private int hash;

      /// <summary>
      /// The grid reference is shared, not copied. GetHashCode calls gr.GetHashCode without a null
      /// check, so it relies on create and setGr guarding against null.
      /// </summary>
      private readonly RSGrid gr;
      private readonly bool isHeader;
      private readonly bool isPage;
      private readonly int pos;

      private GridHeadersCutAction(RSGrid gr, bool isHeader, bool isPage, int pos)
      {
         this.hash = 0;
         this.gr = gr;
         this.isHeader = isHeader;
         this.isPage = isPage;
         this.pos = pos;
      }

      /// <summary>
      /// Checks the grid for null through SchemaException.ensure before constructing. The flags and
      /// pos are stored as given.
      /// </summary>
      public static GridHeadersCutAction create(RSGrid gr, bool isHeader, bool isPage, int pos)
      {
         SchemaException.ensure(gr != null);
         SchemaException.ensure(isHeader == true || isHeader == false);
         SchemaException.ensure(isPage == true || isPage == false);
         SchemaException.ensure(true);
         return new GridHeadersCutAction(gr, isHeader, isPage, pos);
      }

      public virtual RSGrid getGr()
      {
         return gr;
      }

      public virtual bool getIsHeader()
      {
         return isHeader;
      }

      public virtual bool getIsPage()
      {
         return isPage;
      }

      public virtual int getPos()
      {
         return pos;
      }

      /// <summary>
      /// Returns a copy that points at another grid while keeping isHeader, isPage and pos. The
      /// same null guard as create applies.
      /// </summary>
      public virtual GridHeadersCutAction setGr(RSGrid gr)
      {
         SchemaException.ensure(gr != null);
         return new GridHeadersCutAction(gr, isHeader, isPage, pos);
      }

      public virtual GridHeadersCutAction setIsHeader(bool isHeader)
      {
         SchemaException.ensure(isHeader == true || isHeader == false);
         return new GridHeadersCutAction(gr, isHeader, isPage, pos);
      }

      public virtual GridHeadersCutAction setIsPage(bool isPage)
      {
         SchemaException.ensure(isPage == true || isPage == false);
         return new GridHeadersCutAction(gr, isHeader, isPage, pos);
      }

      public virtual GridHeadersCutAction setPos(int pos)
      {
         SchemaException.ensure(true);
         return new GridHeadersCutAction(gr, isHeader, isPage, pos);
      }

      public override bool Equals(Object obj)
      {
         return obj is GridHeadersCutAction && eq((GridHeadersCutAction) obj);
      }

      /// <summary>
      /// Cheap exits come first: null gives false and the same reference gives true. Then the grid
      /// comparison runs before the flag and pos checks.
      /// </summary>
      public virtual bool eq(GridHeadersCutAction obj)
      {
         if (obj == null) return (false);
         if (((Object) this) == ((Object) obj)) return (true);
         return (eqGr(this, obj) &&
                 eqIsHeader(this, obj) &&
                 eqIsPage(this, obj) &&
                 eqPos(this, obj));
      }

      /// <summary>
      /// Compares grids with RSGrid.eq rather than by reference, so two actions over distinct but
      /// equal grids are equal. Two null grids also count as equal.
      /// </summary>
      private static bool eqGr(GridHeadersCutAction o1, GridHeadersCutAction o2)
      {
         var v1 = o1.getGr();
         var v2 = o2.getGr();
         return (v1 == null && v2 == null || v1 != null && v2 != null && v1.eq(v2));
      }

      private static bool eqIsHeader(GridHeadersCutAction o1, GridHeadersCutAction o2)
      {
         var v1 = o1.getIsHeader();
         var v2 = o2.getIsHeader();
         return (v1 == v2);
      }

      private static bool eqIsPage(GridHeadersCutAction o1, GridHeadersCutAction o2)
      {
         var v1 = o1.getIsPage();
         var v2 = o2.getIsPage();
         return (v1 == v2);
      }

      private static bool eqPos(GridHeadersCutAction o1, GridHeadersCutAction o2)
      {
         var v1 = o1.getPos();
         var v2 = o2.getPos();
         return (v1 == v2);
      }

      public override String ToString()
      {
         var buf = new StringBuilder();
         buf.Append("{");
         buf.Append("gr=");
         // StringBuilder.Append(object) uses the grid's own ToString, so the printed form nests
         // whatever RSGrid produces.
         buf.Append(getGr());
         buf.Append(", ");
         buf.Append("isHeader=");
         buf.Append(getIsHeader() ? "true" : "false");
         buf.Append(", ");
         buf.Append("isPage=");
         buf.Append(getIsPage() ? "true" : "false");
         buf.Append(", ");
         buf.Append("pos=");
         buf.Append(getPos());
         buf.Append("}");
         return (buf.ToString());
      }

      public override int GetHashCode()
      {
         if (hash == 0)
         {
            var hash = TYPE_HASH;
            // The grid's hash is offset and XORed in like the plain fields. The two flags each
            // pick one of two constants, so flipping either flag changes the result.
            hash ^= (gr.GetHashCode() + -1345880517);
            hash ^= (isHeader ? -2046621273 : 2046621272);
            hash ^= (isPage ? 1790281769 : -1790281770);
            hash ^= (pos + 1227385604);
            this.hash = (hash == 0 ? TYPE_HASH : hash);
         }

         return (hash);
      }

      /// <summary>
      /// Returns a shallow copy after the ObjectImpl.clone call. The grid reference in the copy is
      /// the same object, not a new grid.
      /// </summary>
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      public new virtual object MemberwiseClone()
      {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return (base.MemberwiseClone());
      }
   }
}
