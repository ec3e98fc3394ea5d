   /*
    * Holds one of three immutable variants, none, value with a string, or unknownVariant, as an
    * integer tag plus an optional payload. Values come either from the static factory methods or
    * from a Constr that is fed a variant name, and possibly a string, and then finished with done
    * and dispose. A VariantTraverserImpl does the reverse for reading: it reports the variant name
    * and, for value only, a string traverser. Equality compares tag and payload, and the hash is
    * computed lazily and cached in a field whose zero value means not yet computed.
    */
   using System;

   namespace genrap.fileformat.types.ufn
   {
      [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
      public class EnumDefault : schema.runtime.datatypes.ImmObject
      {
         public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EnumDefault));

         public const string TYPE_NAME = "EnumDefault";

         /// <summary>
         /// Mixed into the hash of the payload-less variants, and used in place of any hash that
         /// comes out as zero.
         /// </summary>
         private const int TYPE_HASH = -693760544;

         /// <summary>
         /// Cached result of GetHashCode; 0 means not yet computed, which is why a computed zero is
         /// never stored.
         /// </summary>
         private int hash;

         /// <summary>
         /// The none and unknownVariant variants carry no payload, so a single shared instance of
         /// each is handed out by the factory methods.
         /// </summary>
         private static readonly EnumDefault CONST_NONE = new EnumDefault(0);

         private static readonly EnumDefault CONST_UNKNOWNVARIANT = new EnumDefault(2);

         /// <summary>
         /// Tag read by isNone, isValue and isUnknownVariant: 0 is none, 1 is value, 2 is
         /// unknownVariant.
         /// </summary>
         private readonly int variant;

         /// <summary>
         /// Null for the payload-less variants; for variant 1 the constructor below makes sure it
         /// is non-null.
         /// </summary>
         private readonly object value;

         private EnumDefault(int variant)
         {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
         }

         private EnumDefault(int variant, object value)
         {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
         }

         public static EnumDefault createNone()
         {
            return EnumDefault.CONST_NONE;
         }

         /// <summary>
         /// Builds a new instance on each call, so two value results are equal by eq but not by
         /// reference; a null string fails the non-null check in the constructor.
         /// </summary>
         public static EnumDefault createValue(string value)
         {
            return new EnumDefault(1, value);
         }

         public static EnumDefault createUnknownVariant()
         {
            return EnumDefault.CONST_UNKNOWNVARIANT;
         }

         public virtual bool isNone()
         {
            return this.variant == 0;
         }

         public virtual bool isValue()
         {
            return this.variant == 1;
         }

         /// <summary>
         /// Fails the check for none and unknownVariant instead of returning null, so callers test
         /// isValue first.
         /// </summary>
         public virtual string asValue()
         {
            schema.runtime.err.SchemaException.ensure(this.isValue());
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
         }

         public virtual bool isUnknownVariant()
         {
            return this.variant == 2;
         }

         /// <summary>
         /// Returns without effect for the three known tags; only a tag outside 0, 1 and 2 reaches
         /// the error.
         /// </summary>
         public virtual void match()
         {
            if (this.isNone())
            {
               return ;
            }
            if (this.isValue())
            {
            }
            else if (!this.isUnknownVariant())
            {
               throw ocean.common.Err.errM(this);
            }
         }

         /// <summary>
         /// Same branching as match, except that for the value variant it calls asValue, which runs
         /// its check and cast and discards the string.
         /// </summary>
         public virtual void matchUnpack()
         {
            if (this.isNone())
            {
               return ;
            }
            if (this.isValue())
            {
               this.asValue();
            }
            else if (!this.isUnknownVariant())
            {
               throw ocean.common.Err.errM(this);
            }
         }

         /// <summary>
         /// Renders as none, unknownVariant or value(x); for example createValue("red") prints
         /// value(red).
         /// </summary>
         public override string ToString()
         {
            if (this.isNone())
            {
               return "none";
            }
            if (this.isValue())
            {
               return "value(" + this.asValue() + ")";
            }
            if (this.isUnknownVariant())
            {
               return "unknownVariant";
            }
            throw schema.runtime.err.SchemaException.err();
         }

         /// <summary>
         /// Two instances are equal when they have the same tag and either both payloads are null
         /// or the payloads are equal by Equals.
         /// </summary>
         public virtual bool eq(EnumDefault obj)
         {
            if (obj == null)
            {
               return false;
            }
            if (object.ReferenceEquals(this, obj))
            {
               return true;
            }
            bool flag = this.variant == obj.variant;
            flag = flag && (this.value == null ? (obj.value == null) : (obj.value != null && this.value.Equals(obj.value)));
            if (flag)
            {
               return true;
            }
            return false;
         }

         public override bool Equals(object obj)
         {
            return obj is EnumDefault && this.eq((EnumDefault) obj);
         }

         public override int GetHashCode()
         {
            // Worked values of the seed: tag 0 gives 0*(0-79)+1601 = 1601, tag 1 gives
            // 1*(1-79)+1601 = 1523, tag 2 gives 2*(2-79)+1601 = 1447.
            if (this.hash == 0)
            {
               int num = this.variant * (this.variant - 79) + 1601;
               if (this.value != null)
               {
                  int num2 = num;
                  object obj = this.value;
                  // For the value variant the seed 1523 is combined by XOR with the string hash of
                  // the payload; the payload-less variants use TYPE_HASH instead.
                  num = num2 ^ (!(obj is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(obj) : com.ms.vjsharp.lang.StringImpl.hashCode((string) obj));
               }
               else
               {
                  num ^= EnumDefault.TYPE_HASH;
               }
               // A zero result would look like an empty cache, so it is swapped for TYPE_HASH.
               this.hash = ((num != 0) ? num : EnumDefault.TYPE_HASH);
            }
            return this.hash;
         }

         public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
         {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new EnumDefault.VariantTraverserImpl(this));
         }

         /// <summary>
         /// Each call returns a fresh builder; the caller picks a variant through its asUntyped
         /// view, calls done, then reads the result with dispose.
         /// </summary>
         [com.ms.vjsharp.cor.JavaFlags(25)]
         public static EnumDefault.Constr constructor()
         {
            return new EnumDefault.Constr();
         }

         [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         public virtual object MemberwiseClone()
         {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
         }

         [com.ms.vjsharp.cor.JavaFlags(41)]
         public class Constr
         {
            private schema.runtime.accessors.constructors.SimpleConstr valueConstr;

            /// <summary>
            /// -1 until a variant is picked; then holds the same tag values as EnumDefault.variant.
            /// </summary>
            private int chosen;

            /// <summary>
            /// Stays null until done has run; dispose refuses to return before then.
            /// </summary>
            private EnumDefault resultOrNull;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
               this.valueConstr = null;
               this.chosen = -1;
               this.resultOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
               return new schema.runtime.accessors.constructors.UntypedConstr(new EnumDefault.Constr.VariantConstrImpl(this));
            }

            public virtual EnumDefault dispose()
            {
               schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
               return this.resultOrNull;
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
               com.ms.vjsharp.lang.ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
               return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Lets the generic construction code pick a variant by name and write into the owning
            /// Constr, which holds all state.
            /// </summary>
            [com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), com.ms.vjsharp.cor.JavaFlags(32)]
            public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
            {
               [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
               private EnumDefault.Constr owner;

               /// <summary>
               /// Only value carries data, so only that name is accepted here; it records tag 1 and
               /// returns a fresh string builder that the caller fills before done. Picking a
               /// second variant fails the chosen == -1 check.
               /// </summary>
               public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
               {
                  schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
                  if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "value"))
                  {
                     this.owner.chosen = 1;
                     this.owner.valueConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
                     return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.valueConstr);
                  }
                  throw schema.runtime.err.SchemaException.err();
               }

               /// <summary>
               /// Accepts only the payload-less names none and unknownVariant; any other name,
               /// value included, raises an error.
               /// </summary>
               public virtual void untypedVariantConstr(string variantName)
               {
                  schema.runtime.err.SchemaException.ensure(this.owner.chosen == -1);
                  if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "none"))
                  {
                     this.owner.chosen = 0;
                  }
                  else
                  {
                     if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
                     {
                        this.owner.chosen = 2;
                     }
                     else
                     {
                        throw schema.runtime.err.SchemaException.err();
                     }
                  }
               }

               /// <summary>
               /// Runs at most once, because a second call finds resultOrNull already set. If no
               /// variant was picked, chosen is still -1 and the default branch raises an error.
               /// </summary>
               public virtual void done()
               {
                  schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);
                  int chosen = this.owner.chosen;
                  if (chosen != 0)
                  {
                     if (chosen != 1)
                     {
                        if (chosen != 2)
                        {
                           throw schema.runtime.err.SchemaException.err();
                        }
                        this.owner.resultOrNull = EnumDefault.createUnknownVariant();
                        return;
                     }
                     // Reads the string out of the builder returned by typedVariantConstr; if that
                     // builder was never filled, its own dispose decides what happens.
                     this.owner.resultOrNull = EnumDefault.createValue(this.owner.valueConstr.dispose().asString());
                     return;
                  }
                  else
                  {
                     this.owner.resultOrNull = EnumDefault.createNone();
                  }
               }

               public VariantConstrImpl(EnumDefault.Constr owner)
               {
                  this.owner = owner;
                  if (owner == null)
                  {
                     com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
                  }
               }

               [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
               public virtual object MemberwiseClone()
               {
                  com.ms.vjsharp.lang.ObjectImpl.clone(this);
                  return base.MemberwiseClone();
               }

               [com.ms.vjsharp.cor.JavaFlags(4227073)]
               public override string ToString()
               {
                  return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
               }
            }
         }

         /// <summary>
         /// Read-side counterpart of VariantConstrImpl; its variant names match the names that
         /// builder accepts, so traversing and rebuilding gives the same variant back.
         /// </summary>
         [com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), com.ms.vjsharp.cor.JavaFlags(32)]
         public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
         {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
            private EnumDefault owner;

            /// <summary>
            /// Returns null for both payload-less variants and a string-valued traverser for value.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
            {
               if (this.owner.isNone())
               {
                  return null;
               }
               if (this.owner.isValue())
               {
                  return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.asValue()));
               }
               if (this.owner.isUnknownVariant())
               {
                  return null;
               }
               throw schema.runtime.err.SchemaException.err();
            }

            public virtual string getVariantName()
            {
               if (this.owner.isNone())
               {
                  return "none";
               }
               if (this.owner.isValue())
               {
                  return "value";
               }
               if (this.owner.isUnknownVariant())
               {
                  return "unknownVariant";
               }
               throw schema.runtime.err.SchemaException.err();
            }

            public VariantTraverserImpl(EnumDefault owner)
            {
               this.owner = owner;
               if (owner == null)
               {
                  com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
               }
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
               com.ms.vjsharp.lang.ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
               return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
         }
      }
   }
