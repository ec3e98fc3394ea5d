   /*
    * Pairs a set of enum values with an EnumDefault in an immutable two-field record. Both fields
    * are non-null whenever an instance is made through create or the setters, and each setter
    * returns a new instance rather than changing the current one. Reading goes through
    * StructTraverserImpl, which exposes the fields by index, values at 0 and defaultValue at 1.
    * Building goes through Constr, which must receive the fields strictly in that order and stores
    * each one from its own sub-builder. Equality is field by field, and the hash is cached lazily
    * as in EnumDefault.
    */
   namespace genrap.fileformat.types.ufn
   {
      [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
      public class EnumFormat : schema.runtime.datatypes.ImmObject
      {
         public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(EnumFormat));

         public const string TYPE_NAME = "EnumFormat";

         private const int TYPE_HASH = 183029880;

         /// <summary>
         /// Cached GetHashCode result; 0 means not computed yet.
         /// </summary>
         private int hash;

         private readonly EnumValues values;

         private readonly EnumDefault defaultValue;

         private EnumFormat(EnumValues values, EnumDefault defaultValue)
         {
            this.hash = 0;
            this.values = values;
            this.defaultValue = defaultValue;
         }

         /// <summary>
         /// Single entry point for new instances: both arguments must be non-null, which
         /// GetHashCode relies on when it calls GetHashCode on each field without checks.
         /// </summary>
         public static EnumFormat create(EnumValues values, EnumDefault defaultValue)
         {
            schema.runtime.err.SchemaException.ensure(values != null);
            schema.runtime.err.SchemaException.ensure(defaultValue != null);
            return new EnumFormat(values, defaultValue);
         }

         public virtual EnumValues getValues()
         {
            return this.values;
         }

         public virtual EnumDefault getDefaultValue()
         {
            return this.defaultValue;
         }

         /// <summary>
         /// Copy-with-change: keeps defaultValue and swaps values; the current instance is
         /// untouched.
         /// </summary>
         public virtual EnumFormat setValues(EnumValues values)
         {
            schema.runtime.err.SchemaException.ensure(values != null);
            return new EnumFormat(values, this.defaultValue);
         }

         public virtual EnumFormat setDefaultValue(EnumDefault defaultValue)
         {
            schema.runtime.err.SchemaException.ensure(defaultValue != null);
            return new EnumFormat(this.values, defaultValue);
         }

         public override bool Equals(object obj)
         {
            return obj is EnumFormat && this.eq((EnumFormat) obj);
         }

         public virtual bool eq(EnumFormat obj)
         {
            if (obj == null)
            {
               return false;
            }
            if (object.ReferenceEquals(this, obj))
            {
               return true;
            }
            // Fields are compared with their own eq methods, values first and then defaultValue.
            return EnumFormat.eqValues(this, obj) && EnumFormat.eqDefaultValue(this, obj);
         }

         private static bool eqValues(EnumFormat o1, EnumFormat o2)
         {
            EnumValues values = o1.getValues();
            EnumValues values2 = o2.getValues();
            // Null fields count as equal to each other and unequal to anything else, before eq is
            // called.
            return (values == null) ? (values2 == null) : (values2 != null && values.eq(values2));
         }

         private static bool eqDefaultValue(EnumFormat o1, EnumFormat o2)
         {
            EnumDefault defaultValue = o1.getDefaultValue();
            EnumDefault defaultValue2 = o2.getDefaultValue();
            return (defaultValue == null) ? (defaultValue2 == null) : (defaultValue2 != null && defaultValue.eq(defaultValue2));
         }

         public override string ToString()
         {
            // Output looks like {values=…, defaultValue=value(red)}, with each part taken from
            // that field's ToString.
            return new java.lang.StringBuffer().append("{").append("values=").append(this.getValues()).append(", ").append("defaultValue=").append(this.getDefaultValue()).append("}").ToString();
         }

         public override int GetHashCode()
         {
            if (this.hash == 0)
            {
               int num = EnumFormat.TYPE_HASH;
               // Each field's hash gets its own offset before the XOR, so two fields with equal
               // hashes do not cancel each other out.
               num ^= this.values.GetHashCode() + 2146690674;
               num ^= this.defaultValue.GetHashCode() + 907843840;
               // A zero result is replaced by TYPE_HASH so the cache field can keep using 0 for
               // not computed.
               this.hash = ((num != 0) ? num : EnumFormat.TYPE_HASH);
            }
            return this.hash;
         }

         public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
         {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new EnumFormat.StructTraverserImpl(this));
         }

         [com.ms.vjsharp.cor.JavaFlags(25)]
         public static EnumFormat.Constr constructor()
         {
            return new EnumFormat.Constr();
         }

         [com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         public virtual object MemberwiseClone()
         {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
         }

         /// <summary>
         /// Builds an EnumFormat one field at a time through the StructConstr view from asUntyped,
         /// then hands out the finished record through dispose.
         /// </summary>
         [com.ms.vjsharp.cor.JavaFlags(41)]
         public class Constr
         {
            /// <summary>
            /// Count of fields started so far: 0 before the first, 1 while values is being built, 2
            /// while defaultValue is being built or finished.
            /// </summary>
            private int next;

            private bool isDone;

            /// <summary>
            /// Sub-builder of the field now being filled; set to null again once its value has been
            /// read out into valuesVal or defaultValueVal.
            /// </summary>
            private EnumValues.Constr valuesConstrOrNull;

            private EnumDefault.Constr defaultValueConstrOrNull;

            private EnumValues valuesVal;

            private EnumDefault defaultValueVal;

            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
               this.next = 0;
               this.isDone = false;
               this.valuesConstrOrNull = null;
               this.defaultValueConstrOrNull = null;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
               return new schema.runtime.accessors.constructors.UntypedConstr(new EnumFormat.Constr.StructConstrImpl(this));
            }

            /// <summary>
            /// Only valid after done; the stored fields go through create, so a missing field value
            /// fails its non-null check there.
            /// </summary>
            public virtual EnumFormat dispose()
            {
               schema.runtime.err.SchemaException.ensure(this.isDone);
               return EnumFormat.create(this.valuesVal, this.defaultValueVal);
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

            [com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;"), com.ms.vjsharp.cor.JavaFlags(32)]
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
            {
               [com.ms.vjsharp.cor.JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
               private EnumFormat.Constr owner;

               /// <summary>
               /// Finishes the sub-builder started by the last nextFieldConstr, chosen by next - 1.
               /// With next 0 nothing was started; with next 1 the values builder is disposed into
               /// valuesVal; with next 2 the defaultValue builder is disposed into defaultValueVal.
               /// </summary>
               private void disposePrevious()
               {
                  switch (this.owner.next - 1)
                  {
                  case -1:
                     return;
                  case 0:
                     schema.runtime.err.SchemaException.ensure(this.owner.valuesConstrOrNull != null);
                     this.owner.valuesVal = this.owner.valuesConstrOrNull.dispose();
                     this.owner.valuesConstrOrNull = null;
                     return;
                  case 1:
                     schema.runtime.err.SchemaException.ensure(this.owner.defaultValueConstrOrNull != null);
                     this.owner.defaultValueVal = this.owner.defaultValueConstrOrNull.dispose();
                     this.owner.defaultValueConstrOrNull = null;
                     return;
                  default:
                     throw schema.runtime.err.SchemaException.err();
                  }
               }

               public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
               {
                  // Storing the previous field first is what lets one sub-builder slot per field
                  // be cleared as the construction moves on.
                  this.disposePrevious();
                  int next = this.owner.next++;
                  // Trace: the first call sees next 0, moves it to 1 and returns a values builder;
                  // the second sees next 1, stores values, moves it to 2 and returns a
                  // defaultValue builder. A third call stores defaultValue, moves next to 3 and
                  // then raises an error.
                  switch (next)
                  {
                  case 0:
                     this.owner.valuesConstrOrNull = EnumValues.constructor();
                     return this.owner.valuesConstrOrNull.asUntyped();
                  case 1:
                     this.owner.defaultValueConstrOrNull = EnumDefault.constructor();
                     return this.owner.defaultValueConstrOrNull.asUntyped();
                  default:
                     throw schema.runtime.err.SchemaException.err();
                  }
               }

               /// <summary>
               /// Advances past the previous field and the skipped slot, but then always raises an
               /// error, so neither field can be left out.
               /// </summary>
               public virtual void skipNextOptField()
               {
                  this.disposePrevious();
                  this.owner.next++;
                  throw schema.runtime.err.SchemaException.err();
               }

               /// <summary>
               /// Always raises an error, so no field can be skipped in favour of a default.
               /// </summary>
               public virtual void skipNextDefField()
               {
                  throw schema.runtime.err.SchemaException.err();
               }

               public virtual void done()
               {
                  // Both fields must have been started, in order, before done; the disposePrevious
                  // call then stores defaultValue, the last open sub-builder.
                  schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                  schema.runtime.err.SchemaException.ensure(this.owner.next == 2);
                  this.disposePrevious();
                  this.owner.isDone = true;
               }

               public StructConstrImpl(EnumFormat.Constr owner)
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

         /// <summary>
         /// Read-side view of an EnumFormat, using the same field order as Constr so that a
         /// traversed record can be rebuilt field by field.
         /// </summary>
         [com.ms.vjsharp.cor.InnerAttribute, com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;"), com.ms.vjsharp.cor.JavaFlags(32)]
         public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
         {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), com.ms.vjsharp.cor.JavaFlags(32770)]
            private EnumFormat owner;

            /// <summary>
            /// Index 0 gives the values traverser and index 1 the defaultValue traverser; any other
            /// index raises an error.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
               switch (fieldIndex)
               {
               case 0:
                  return this.owner.getValues().traverser();
               case 1:
                  return this.owner.getDefaultValue().traverser();
               default:
                  throw schema.runtime.err.SchemaException.err();
               }
            }

            /// <summary>
            /// Returns false for every index, matching the builder, which never skips a field in
            /// favour of a default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
               return false;
            }

            public StructTraverserImpl(EnumFormat owner)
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
   }
