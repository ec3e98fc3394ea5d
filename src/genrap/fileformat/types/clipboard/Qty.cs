/*
 * Models a three-valued tag (one, many, unknownVariant) as shared immutable instances that differ
 * only by an integer variant code 0, 1 or 2. The factory methods hand back those shared instances.
 * The Constr builder and VariantTraverserImpl let schema-driven code build and read the tag by
 * variant name, using the same name strings that ToString returns. Equality and hashing compare
 * only the variant code.
 */
using System;
// generated
namespace genrap.fileformat.types.clipboard {
   public class Qty: schema.runtime.datatypes.ImmObject {
      public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Qty));
      public const String TYPE_NAME = "Qty";
      const int TYPE_HASH = 81558;

      /// <summary>
      /// Each call returns the same shared instance, so two values of the same variant obtained
      /// here are also the same reference.
      /// </summary>
      public static Qty createOne() { return CONST_ONE; }
      public static Qty createMany() { return CONST_MANY; }
      public static Qty createUnknownVariant() { return CONST_UNKNOWNVARIANT; }

      /// <summary>
      /// Set only through the private constructor, which the class calls just for the three shared
      /// instances below.
      /// </summary>
      private readonly int variant;
      private Qty(int variant) {
         this.variant = variant;
      }
      private static readonly Qty CONST_ONE = new Qty(0);
      private static readonly Qty CONST_MANY = new Qty(1);
      private static readonly Qty CONST_UNKNOWNVARIANT = new Qty(2);

      /// <summary>
      /// Only checks that the variant is one of the three known codes; each known branch is empty,
      /// and any other code throws.
      /// </summary>
      public virtual void match() {
         if (isOne()) {
         } else if (isMany()) {
         } else if (isUnknownVariant()) {
         } else {
            throw ocean.common.Err.errM(this);
         }
      }

      public virtual bool isOne() { return  variant==(0); }
      public virtual bool isMany() { return  variant==(1); }
      public virtual bool isUnknownVariant() { return  variant==(2); }
      public override String ToString() {
         if (isOne()) {
            return "one";
         } else if (isMany()) {
            return "many";
         } else if (isUnknownVariant()) {
            return "unknownVariant";
         } else {
            throw schema.runtime.err.SchemaException.err();
         }
      }
      /// <summary>
      /// Compares variant codes, so any two values of the same variant are equal; a null argument
      /// gives false rather than throwing.
      /// </summary>
      public virtual bool eq(Qty obj) {
         if (obj == null) {
            return false;
         } else {
            return variant == obj.variant;
         }
      }
      public override bool Equals(Object obj) {
         return obj is Qty  && eq(((Qty)obj));
      }
      /// <summary>
      /// Because * and + bind tighter than ^, the product is formed first: variant 0 gives 1601,
      /// variant 1 gives 1*(-78)+1601 = 1523, variant 2 gives 2*(-77)+1601 = 1447, each then XORed
      /// with TYPE_HASH.
      /// </summary>
      public override int GetHashCode() {
         return variant*(variant-79)+1601 ^ TYPE_HASH;
      }

      public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
         return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
      }
      public static Qty.Constr constructor() {
         return new Qty.Constr();
      }
      public class Constr {
         /// <summary>
         /// -1 means no variant has been named yet; untypedVariantConstr accepts a name only while
         /// it is -1, so a second name is rejected.
         /// </summary>
         private int chosen;
         private Qty resultOrNull;
         public Constr() {
            chosen = -1;
            resultOrNull = null;
         }
         public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
            return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
         }
         /// <summary>
         /// Requires done() to have run on the variant constructor first; before that the result is
         /// still null and the ensure check fails.
         /// </summary>
         public virtual Qty dispose() {
            schema.runtime.err.SchemaException.ensure(resultOrNull!=null);
            return resultOrNull;
         }
         public class VariantConstrImpl: schema.runtime.accessors.constructors.VariantConstr {
            public VariantConstrImpl(Qty.Constr constr) {
               this.owner = constr;
            }
            private Qty.Constr owner;
            /// <summary>
            /// Always throws, since none of the variants carries a value to construct.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(String variantName) {
               throw schema.runtime.err.SchemaException.err();
            }
            public virtual void untypedVariantConstr(String variantName) {
               schema.runtime.err.SchemaException.ensure(owner.chosen==-1);
               if (variantName.Equals("one")) {
                  owner.chosen = 0;
               } else if (variantName.Equals("many")) {
                  owner.chosen = 1;
               } else if (variantName.Equals("unknownVariant")) {
                  owner.chosen = 2;
               } else {
                  throw schema.runtime.err.SchemaException.err();
               }
            }
            /// <summary>
            /// May run only once, because a set result fails the first check; with chosen still -1
            /// it reaches the default branch and throws.
            /// </summary>
            public virtual void done() {
               schema.runtime.err.SchemaException.ensure(owner.resultOrNull==null);
               switch (owner.chosen) {
               case 0:owner.resultOrNull = Qty.createOne();
                  break;
               case 1:owner.resultOrNull = Qty.createMany();
                  break;
               case 2:owner.resultOrNull = Qty.createUnknownVariant();
                  break;
               default:
                  throw schema.runtime.err.SchemaException.err();
               }
            }
         }
      }
      public class VariantTraverserImpl: schema.runtime.accessors.traversers.VariantTraverser {
         public VariantTraverserImpl(Qty value) {
            this.owner = value;
         }
         private Qty owner;
         /// <summary>
         /// Returns null because no variant carries a payload to traverse.
         /// </summary>
         public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
            return null;
         }
         public virtual String getVariantName() {
            if (owner.isOne()) {
               return "one";
            } else if (owner.isMany()) {
               return "many";
            } else if (owner.isUnknownVariant()) {
               return "unknownVariant";
            } else {
               throw schema.runtime.err.SchemaException.err();
            }
         }
      }
   }
}
