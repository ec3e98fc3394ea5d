/*
 * Pairs a for-loop expression that supplies a set's records with the sort order in which those
 * records are produced, in an immutable object. Instances come from create or the setters, which
 * reject null for either field, or from the nested Constr. Constr builds the loop first and the
 * sort order second, and the sort order may be skipped, in which case it is filled with
 * SortOrder.EMPTY. InnerStructTraverser reads the fields by the same indexes and reports the sort
 * order as default when it equals that empty value. Equality compares both fields, and the hash is
 * cached lazily in the instance.
 */
using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformat.types.expr;

namespace genrap.fileformat.types.query
{
   // <summary>
   // Odnosi się do wykorzystania pętli for z listy w celu podania rekordów zbioru
   //
   // Parametry:
   //    sortOrder -- porządek, w którym zostaną podane rekordy
   // </summary>
   public class OrderedForExpr : ImmObject
   {
      public static readonly Schema SCHEMA = new Schema(typeof(OrderedForExpr));

      public const String TYPE_NAME = (String)"OrderedForExpr";

      /// <summary>
      /// Same value that GetHashCode uses as its starting seed and as its substitute for a zero
      /// result.
      /// </summary>
      private const int TYPE_HASH = (int)-1076316847;

      /// <summary>
      /// Cache for GetHashCode; 0 means not computed yet.
      /// </summary>
      private int hash;

      private readonly ForExpr iter;

      private readonly SortOrder sortOrder;

      /// <summary>
      /// Used when the sortOrder field is skipped via skipNextDefField.
      /// </summary>
      private static readonly SortOrder DEFAULT_SORTORDER_VALUE = SortOrder.EMPTY;

      /// <summary>
      /// Performs no checks; create, the setters and Constr.dispose are the paths that enforce
      /// non-null fields.
      /// </summary>
      private OrderedForExpr(ForExpr iter, SortOrder sortOrder)
      {
         this.hash = (int)0;
         this.iter = iter;
         this.sortOrder = sortOrder;
      }

      public static OrderedForExpr create(ForExpr iter, SortOrder sortOrder)
      {
         // null in iter
         SchemaException.ensure(iter != (ForExpr)null);
         // null in sortOrder
         SchemaException.ensure(sortOrder != (SortOrder)null);
         return new OrderedForExpr(iter, sortOrder);
      }

      public virtual ForExpr getIter()
      {
         return this.iter;
      }

      public virtual SortOrder getSortOrder()
      {
         return this.sortOrder;
      }

      /// <summary>
      /// Returns a new instance with the sort order copied and an empty hash cache.
      /// </summary>
      public virtual OrderedForExpr setIter(ForExpr iter)
      {
         // null in iter
         SchemaException.ensure(iter != (ForExpr)null);
         return new OrderedForExpr(iter, this.sortOrder);
      }

      /// <summary>
      /// Returns a new instance with the loop copied; the receiver is left unchanged.
      /// </summary>
      public virtual OrderedForExpr setSortOrder(SortOrder sortOrder)
      {
         // null in sortOrder
         SchemaException.ensure(sortOrder != (SortOrder)null);
         return new OrderedForExpr(this.iter, sortOrder);
      }

      public override bool Equals(Object obj)
      {
         return (obj is OrderedForExpr) && this.eq((OrderedForExpr)obj);
      }

      public virtual bool eq(OrderedForExpr obj)
      {
         // Returns true at once for the same reference; otherwise both the loop and the sort order
         // must match by their own eq.
         return (obj != null) && ((this == obj) || (OrderedForExpr.eqIter(this, obj) && OrderedForExpr.eqSortOrder(this, obj)));
      }

      private static bool eqIter(OrderedForExpr o1, OrderedForExpr o2)
      {
         ForExpr a1 = o1.getIter();
         ForExpr a2 = o2.getIter();
         return (a1 == (ForExpr)null) ? (a2 == (ForExpr)null) : ((a2 != (ForExpr)null) && a1.eq(a2));
      }

      private static bool eqSortOrder(OrderedForExpr o1, OrderedForExpr o2)
      {
         SortOrder a1 = o1.getSortOrder();
         SortOrder a2 = o2.getSortOrder();
         return (a1 == (SortOrder)null) ? (a2 == (SortOrder)null) : ((a2 != (SortOrder)null) && a1.eq(a2));
      }

      /// <summary>
      /// Produces text such as {iter=&lt;loop text&gt;, sortOrder=&lt;order text&gt;}.
      /// </summary>
      public override String ToString()
      {
         java.lang.StringBuffer b = new java.lang.StringBuffer();
         b.append((String)"{");
         b.append((String)"iter=");
         b.append((Object)this.getIter());
         b.append((String)", ");
         b.append((String)"sortOrder=");
         b.append((Object)this.getSortOrder());
         b.append((String)"}");
         return b.ToString();
      }

      /// <summary>
      /// Computed once and then cached, combining both field hashes, each shifted by its own
      /// constant.
      /// </summary>
      public override int GetHashCode()
      {
         if (this.hash == 0)
         {
            int a = (int)-1076316847;
            a ^= this.iter.GetHashCode() + (int)-605955992;
            a ^= this.sortOrder.GetHashCode() + (int)736946432;
            // A zero result is replaced by the seed so that the cache test in the line above stays
            // reliable.
            this.hash = a != 0 ? a : (int)-1076316847;
         }
         return this.hash;
      }

      public virtual SchemaTraverser traverser()
      {
         return new SchemaTraverser(new OrderedForExpr.InnerStructTraverser(this));
      }

      public static OrderedForExpr.Constr constructor()
      {
         return new OrderedForExpr.Constr();
      }

      /// <summary>
      /// Builder for the two fields in order: the loop first, then the sort order, which may be
      /// requested or skipped as a default before done and dispose are called.
      /// </summary>
      public class Constr
      {
         private int next;

         private bool isDone;

         private ForExpr.Constr iterConstrOrNull;

         private SortOrder.Constr sortOrderConstrOrNull;

         private ForExpr iterVal;

         /// <summary>
         /// Holds either the built sort order or the default set by skipNextDefField.
         /// </summary>
         private SortOrder sortOrderVal;

         public Constr()
         {
            this.next = (int)0;
            this.isDone = false;
            this.iterConstrOrNull = (ForExpr.Constr)null;
            this.sortOrderConstrOrNull = (SortOrder.Constr)null;
         }

         public virtual UntypedConstr asUntyped()
         {
            return new UntypedConstr(new OrderedForExpr.Constr.InnerStructConstr(this));
         }

         public virtual OrderedForExpr dispose()
         {
            SchemaException.ensure(this.isDone);
            // Fails unless done has run; create then rejects a null loop or sort order.
            return OrderedForExpr.create(this.iterVal, this.sortOrderVal);
         }

         public class InnerStructConstr : StructConstr
         {
            private OrderedForExpr.Constr owner;

            public InnerStructConstr(OrderedForExpr.Constr owner)
            {
               this.owner = owner;
            }

            /// <summary>
            /// Finishes the field opened by the previous step. When next is 0 nothing is open yet.
            /// </summary>
            private void disposePrevious()
            {
               switch (owner.next - 1)
               {
                  case -1:
                     break;
                  case 0:
                     SchemaException.ensure(owner.iterConstrOrNull != (ForExpr.Constr)null);
                     owner.iterVal = owner.iterConstrOrNull.dispose();
                     owner.iterConstrOrNull = (ForExpr.Constr)null;
                     break;
                  case 1:
                     // The sort order constructor may be absent here because skipNextDefField
                     // fills sortOrderVal directly; in that case the default value is kept.
                     if (owner.sortOrderConstrOrNull != (SortOrder.Constr)null)
                     {
                        owner.sortOrderVal = owner.sortOrderConstrOrNull.dispose();
                     }
                     owner.sortOrderConstrOrNull = (SortOrder.Constr)null;
                     break;
                  default:
                     throw SchemaException.err();
               }
            }

            /// <summary>
            /// Trace: the first call returns the loop constructor, leaving next at 1. The second
            /// call closes the loop into iterVal and returns the sort order constructor, leaving
            /// next at 2. Any later call fails.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr()
            {
               disposePrevious();
               switch (owner.next++)
               {
                  case 0:
                     owner.iterConstrOrNull = ForExpr.constructor();
                     return owner.iterConstrOrNull.asUntyped();
                  case 1:
                     owner.sortOrderConstrOrNull = SortOrder.constructor();
                     return owner.sortOrderConstrOrNull.asUntyped();
                  default:
                     throw SchemaException.err();
               }
            }

            public virtual void skipNextOptField()
            {
               disposePrevious();
               owner.next++;
               // Always ends with an error after closing the previous field and advancing next.
               throw SchemaException.err();
            }

            /// <summary>
            /// Allowed only for the sort order: with next at 1, the loop is closed into iterVal and
            /// SortOrder.EMPTY is stored, leaving next at 2 so that done can follow. For any other
            /// position it fails.
            /// </summary>
            public virtual void skipNextDefField()
            {
               disposePrevious();
               switch (owner.next++)
               {
                  case 1:
                     owner.sortOrderVal = OrderedForExpr.DEFAULT_SORTORDER_VALUE;
                     break;
                  default:
                     throw SchemaException.err();
               }
            }

            /// <summary>
            /// Requires next to be 2, reached either by requesting the sort order or by skipping
            /// it, and closes whatever is still open before marking the builder done.
            /// </summary>
            public virtual void done()
            {
               SchemaException.ensure(!owner.isDone);
               SchemaException.ensure(owner.next == 2);
               disposePrevious();
               owner.isDone = true;
            }
         }
      }

      public class InnerStructTraverser : StructTraverser
      {
         private OrderedForExpr owner;

         public InnerStructTraverser(OrderedForExpr owner)
         {
            this.owner = owner;
         }

         /// <summary>
         /// Index 0 gives the loop's traverser and index 1 the sort order's; any other index fails.
         /// </summary>
         public virtual SchemaTraverser tryGetField(int fieldIndex)
         {
            switch (fieldIndex)
            {
               case 0:
                  return owner.getIter().traverser();
               case 1:
                  return owner.getSortOrder().traverser();
               default:
                  throw SchemaException.err();
            }
         }

         /// <summary>
         /// Only field 1 has a default; it reports true when the stored sort order equals
         /// SortOrder.EMPTY by eq, and field 0 is always false.
         /// </summary>
         public virtual bool isDefault(int fieldIndex)
         {
            switch (fieldIndex)
            {
               case 1:
                  return DEFAULT_SORTORDER_VALUE == (SortOrder)null ? (owner.getSortOrder() == (SortOrder)null) : (owner.getSortOrder() != (SortOrder)null && DEFAULT_SORTORDER_VALUE.eq(owner.getSortOrder()));
               default:
                  return false;
            }
         }
      }
   }
}
