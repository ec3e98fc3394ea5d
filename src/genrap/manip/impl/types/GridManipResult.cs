/*
 * Packages three non-null references, an RSGrid, an RSContent and a ManipShape, as one immutable
 * result value. create and the three set methods each guard their argument against null and return
 * a new instance, so a result is never modified in place. Equality delegates to each component's
 * eq in the order grid, content, shape. GetHashCode caches a mix of the three components' hash
 * codes.
 */
using System;
using System.Text;
using genrap.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
using RSContent = genrap.reportschema.document.RSContent;
using RSGrid = genrap.reportschema.document.RSGrid;

namespace genrap.manip.impl.types
{
   public class GridManipResult : ImmObject
   {
      private const int TYPE_HASH = -1248993224;
      private int hash;

      private readonly RSGrid grid;
      private readonly RSContent content;
      /// <summary>
      /// All three references are shared with the caller, not copied, so immutability here covers
      /// only which objects are held.
      /// </summary>
      private readonly ManipShape shape;

      private GridManipResult(RSGrid grid, RSContent content, ManipShape shape)
      {
         this.hash = 0;
         this.grid = grid;
         this.content = content;
         this.shape = shape;
      }

      /// <summary>
      /// Each of the three arguments is checked for null before construction. GetHashCode depends
      /// on all three being non-null.
      /// </summary>
      public static GridManipResult create(RSGrid grid, RSContent content, ManipShape shape)
      {
         SchemaException.ensure(grid != null);
         SchemaException.ensure(content != null);
         SchemaException.ensure(shape != null);
         return new GridManipResult(grid, content, shape);
      }

      public virtual RSGrid getGrid()
      {
         return grid;
      }

      public virtual RSContent getContent()
      {
         return content;
      }

      public virtual ManipShape getShape()
      {
         return shape;
      }

      public virtual GridManipResult setGrid(RSGrid grid)
      {
         SchemaException.ensure(grid != null);
         return new GridManipResult(grid, content, shape);
      }

      /// <summary>
      /// Replaces only the content. The grid and shape references carry over unchanged into the new
      /// instance.
      /// </summary>
      public virtual GridManipResult setContent(RSContent content)
      {
         SchemaException.ensure(content != null);
         return new GridManipResult(grid, content, shape);
      }

      public virtual GridManipResult setShape(ManipShape shape)
      {
         SchemaException.ensure(shape != null);
         return new GridManipResult(grid, content, shape);
      }

      public override bool Equals(Object obj)
      {
         return obj is GridManipResult && eq((GridManipResult) obj);
      }

      /// <summary>
      /// Components are compared in the order grid, content, shape. The first mismatch ends the
      /// check without calling the remaining eq methods.
      /// </summary>
      public virtual bool eq(GridManipResult obj)
      {
         if (obj == null) return (false);
         if (((Object) this) == ((Object) obj)) return (true);
         return (eqGrid(this, obj) &&
                 eqContent(this, obj) &&
                 eqShape(this, obj));
      }

      /// <summary>
      /// These helpers treat two nulls as equal and one null as unequal. Otherwise they defer to
      /// the component's eq method.
      /// </summary>
      private static bool eqGrid(GridManipResult o1, GridManipResult o2)
      {
         var v1 = o1.getGrid();
         var v2 = o2.getGrid();
         return (v1 == null && v2 == null || v1 != null && v2 != null && v1.eq(v2));
      }

      private static bool eqContent(GridManipResult o1, GridManipResult o2)
      {
         var v1 = o1.getContent();
         var v2 = o2.getContent();
         return (v1 == null && v2 == null || v1 != null && v2 != null && v1.eq(v2));
      }

      private static bool eqShape(GridManipResult o1, GridManipResult o2)
      {
         var v1 = o1.getShape();
         var v2 = o2.getShape();
         return (v1 == null && v2 == null || v1 != null && v2 != null && v1.eq(v2));
      }

      public override String ToString()
      {
         var buf = new StringBuilder();
         buf.Append("{");
         buf.Append("grid=");
         // Each component is appended through its own ToString, giving {grid=..., content=...,
         // shape=...}.
         buf.Append(getGrid());
         buf.Append(", ");
         buf.Append("content=");
         buf.Append(getContent());
         buf.Append(", ");
         buf.Append("shape=");
         buf.Append(getShape());
         buf.Append("}");
         return (buf.ToString());
      }

      public override int GetHashCode()
      {
         if (hash == 0)
         {
            var hash = TYPE_HASH;
            // Each component hash gets its own offset before the XOR. Two different components
            // with equal hashes therefore do not cancel each other out.
            hash ^= (grid.GetHashCode() + -606017386);
            hash ^= (content.GetHashCode() + -1452141271);
            hash ^= (shape.GetHashCode() + -1595892655);
            this.hash = (hash == 0 ? TYPE_HASH : hash);
         }

         return (hash);
      }

      /// <summary>
      /// Shallow copy: the clone holds the same grid, content and shape objects as the original.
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
