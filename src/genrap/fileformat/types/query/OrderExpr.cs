/*
 * Describes one sort key for the records of a set: a text-bearing value expression plus an
 * ascending flag, kept in an immutable object. Values come from create or a setter, both of which
 * reject a null expression, or from the nested Constr, which builds the two fields in order and
 * then calls create. InnerStructTraverser reads the same two fields back by index: 0 for the
 * expression and 1 for the flag. Equality compares both fields, and the hash is computed lazily
 * and cached in the instance.
 */
using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformat.types.expr;

namespace genrap.fileformat.types.query
{
   // <summary>
   // Wyrażenie związane z określeniem porządku rekordów zbioru
   //
   // Parametry:
   //    expr -- wyrażenie, według którego porządkowane są rekordy
   //
   //    ascending -- kolejność rosnąca
   // </summary>
   public class OrderExpr : ImmObject
   {
      public static readonly Schema SCHEMA = new Schema(typeof(OrderExpr));

      public const String TYPE_NAME = (String)"OrderExpr";

      /// <summary>
      /// Same value that GetHashCode uses as its starting seed and as its substitute for a zero
      /// result.
      /// </summary>
      private const int TYPE_HASH = (int)1611955779;

      /// <summary>
      /// Cache for GetHashCode; 0 means not computed yet, so a computed hash is never stored as 0.
      /// </summary>
      private int hash;

      private readonly ValueExprWithText expr;

      private readonly bool ascending;

      /// <summary>
      /// Performs no checks; public creation goes through create, the setters or Constr.dispose,
      /// which enforce a non-null expression.
      /// </summary>
      private OrderExpr(ValueExprWithText expr, bool ascending)
      {
         this.hash = (int)0;
         this.expr = expr;
         this.ascending = ascending;
      }

      public static OrderExpr create(ValueExprWithText expr, bool ascending)
      {
         // null in expr
         SchemaException.ensure(expr != (ValueExprWithText)null);
         // undef in ascending
         SchemaException.ensure(true);
         return new OrderExpr(expr, ascending);
      }

      public virtual ValueExprWithText getExpr()
      {
         return this.expr;
      }

      public virtual bool getAscending()
      {
         return this.ascending;
      }

      /// <summary>
      /// Returns a new instance with the other field copied and a fresh hash cache; the receiver is
      /// left unchanged.
      /// </summary>
      public virtual OrderExpr setExpr(ValueExprWithText expr)
      {
         // null in expr
         SchemaException.ensure(expr != (ValueExprWithText)null);
         return new OrderExpr(expr, this.ascending);
      }

      public virtual OrderExpr setAscending(bool ascending)
      {
         // undef in ascending
         SchemaException.ensure(true);
         return new OrderExpr(this.expr, ascending);
      }

      public override bool Equals(Object obj)
      {
         return (obj is OrderExpr) && this.eq((OrderExpr)obj);
      }

      /// <summary>
      /// Returns true at once for the same reference; otherwise both fields must match, with the
      /// expression compared by its own eq rather than by reference.
      /// </summary>
      public virtual bool eq(OrderExpr obj)
      {
         return (obj != null) && ((this == obj) || (OrderExpr.eqExpr(this, obj) && OrderExpr.eqAscending(this, obj)));
      }

      private static bool eqExpr(OrderExpr o1, OrderExpr o2)
      {
         ValueExprWithText a1 = o1.getExpr();
         ValueExprWithText a2 = o2.getExpr();
         // Two null expressions count as equal; one null and one non-null do not.
         return (a1 == (ValueExprWithText)null) ? (a2 == (ValueExprWithText)null) : ((a2 != (ValueExprWithText)null) && a1.eq(a2));
      }

      private static bool eqAscending(OrderExpr o1, OrderExpr o2)
      {
         bool a1 = o1.getAscending();
         bool a2 = o2.getAscending();
         return a1 == a2;
      }

      /// <summary>
      /// Produces text such as {expr=&lt;expression text&gt;, ascending=true}, with the expression
      /// rendered by its own ToString.
      /// </summary>
      public override String ToString()
      {
         java.lang.StringBuffer b = new java.lang.StringBuffer();
         b.append((String)"{");
         b.append((String)"expr=");
         b.append((Object)this.getExpr());
         b.append((String)", ");
         b.append((String)"ascending=");
         b.append(this.getAscending());
         b.append((String)"}");
         return b.ToString();
      }

      /// <summary>
      /// The result is computed once and then read from the cache; a later change to the
      /// expression's own hash would not be seen.
      /// </summary>
      public override int GetHashCode()
      {
         if (this.hash == 0)
         {
            int a = (int)1611955779;
            // Starts from the type seed and XORs in the expression hash shifted by a fixed offset,
            // then a different constant for each value of ascending.
            a ^= this.expr.GetHashCode() + (int)-606070971;
            a ^= !this.ascending ? (int)-758789001 : (int)758789000;
            // If the XOR chain happens to give 0, the seed is stored instead, so the cache check
            // never mistakes a real hash for an empty one.
            this.hash = a != 0 ? a : (int)1611955779;
         }
         return this.hash;
      }

      public virtual SchemaTraverser traverser()
      {
         return new SchemaTraverser(new OrderExpr.InnerStructTraverser(this));
      }

      public static OrderExpr.Constr constructor()
      {
         return new OrderExpr.Constr();
      }

      /// <summary>
      /// Step-by-step builder: field constructors are requested in order, done closes the sequence,
      /// and dispose then returns the finished OrderExpr.
      /// </summary>
      public class Constr
      {
         /// <summary>
         /// Number of fields handed out so far; next - 1 is the field whose constructor is still
         /// open.
         /// </summary>
         private int next;

         private bool isDone;

         private ValueExprWithText.Constr exprConstrOrNull;

         private SimpleConstr ascendingConstrOrNull;

         private ValueExprWithText exprVal;

         private bool ascendingVal;

         public Constr()
         {
            this.next = (int)0;
            this.isDone = false;
            this.exprConstrOrNull = (ValueExprWithText.Constr)null;
            this.ascendingConstrOrNull = (SimpleConstr)null;
         }

         public virtual UntypedConstr asUntyped()
         {
            return new UntypedConstr(new OrderExpr.Constr.InnerStructConstr(this));
         }

         /// <summary>
         /// Fails unless done has already run, and create re-checks that the built expression is
         /// not null.
         /// </summary>
         public virtual OrderExpr dispose()
         {
            SchemaException.ensure(this.isDone);
            return OrderExpr.create(this.exprVal, this.ascendingVal);
         }

         public class InnerStructConstr : StructConstr
         {
            private OrderExpr.Constr owner;

            public InnerStructConstr(OrderExpr.Constr owner)
            {
               this.owner = owner;
            }

            /// <summary>
            /// Finishes the field opened by the previous call, storing its result in exprVal or
            /// ascendingVal and clearing the sub-constructor. When next is 0 nothing is open yet.
            /// </summary>
            private void disposePrevious()
            {
               switch (owner.next - 1)
               {
                  case -1:
                     break;
                  case 0:
                     SchemaException.ensure(owner.exprConstrOrNull != (ValueExprWithText.Constr)null);
                     owner.exprVal = owner.exprConstrOrNull.dispose();
                     owner.exprConstrOrNull = (ValueExprWithText.Constr)null;
                     break;
                  case 1:
                     SchemaException.ensure(owner.ascendingConstrOrNull != (SimpleConstr)null);
                     // The ascending value arrives as a generic simple value and is read as a bool
                     // here.
                     owner.ascendingVal = owner.ascendingConstrOrNull.dispose().asBool();
                     owner.ascendingConstrOrNull = (SimpleConstr)null;
                     break;
                  default:
                     throw SchemaException.err();
               }
            }

            /// <summary>
            /// Trace: with next at 0, nothing is closed and the expression constructor is returned,
            /// leaving next at 1. The second call closes the expression into exprVal and returns a
            /// simple constructor for the flag, leaving next at 2. A third call fails inside
            /// disposePrevious.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr()
            {
               disposePrevious();
               switch (owner.next++)
               {
                  case 0:
                     owner.exprConstrOrNull = ValueExprWithText.constructor();
                     return owner.exprConstrOrNull.asUntyped();
                  case 1:
                     owner.ascendingConstrOrNull = SimpleConstr.create();
                     return new UntypedConstr(owner.ascendingConstrOrNull);
                  default:
                     throw SchemaException.err();
               }
            }

            public virtual void skipNextOptField()
            {
               disposePrevious();
               owner.next++;
               // Always ends with an error after closing the previous field and moving next
               // forward.
               throw SchemaException.err();
            }

            public virtual void skipNextDefField()
            {
               // Always fails.
               throw SchemaException.err();
            }

            /// <summary>
            /// Requires both fields to have been requested exactly once and the builder to be open;
            /// it closes the flag constructor before marking the builder done.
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

      /// <summary>
      /// Exposes the fields by the same indexes the builder uses: 0 for the expression, 1 for the
      /// flag.
      /// </summary>
      public class InnerStructTraverser : StructTraverser
      {
         private OrderExpr owner;

         public InnerStructTraverser(OrderExpr owner)
         {
            this.owner = owner;
         }

         public virtual SchemaTraverser tryGetField(int fieldIndex)
         {
            switch (fieldIndex)
            {
               case 0:
                  return owner.getExpr().traverser();
               case 1:
                  // The bool is wrapped as a simple value so that it can be traversed like any
                  // other field.
                  return new SchemaTraverser(SimpleVal.createBool(owner.getAscending()));
               default:
                  throw SchemaException.err();
            }
         }

         public virtual bool isDefault(int fieldIndex)
         {
            // Always false, because neither field has a default value.
            return false;
         }
      }
   }
}
