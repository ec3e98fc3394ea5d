/*
 * Pairs an EnumValues with an EnumDefault in an immutable record whose two fields may not be null.
 * setValues and setDefaultValue return a new record and leave the old one untouched. Building goes
 * through Constr: a reader asks FieldConstr for each field's child constructor in order, field 0
 * then field 1. Each request first turns the previous child into its finished value. done finishes
 * the last child, after which dispose assembles the record through create. FieldTraverser walks
 * the same two fields by index for reading.
 */
using System.Text;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.types;


namespace genrap.fileformatold.types.ufn
{
	public partial class EnumFormat : System.Object, schema.runtime.datatypes.ImmObject
	{
		public readonly static Schema SCHEMA = 
			createDefaultSchema();
		public const System.String TYPE_NAME = "EnumFormat";
		
		private const int TYPE_HASH = 183029880;
		
		/// <summary>
		/// Cached hash code where 0 means not yet computed.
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
		
		public static EnumFormat create(EnumValues values, EnumDefault defaultValue)
		{
			// The private constructor does no checks of its own. create, setValues and
			// setDefaultValue each reject a null field before calling it.
			SchemaException.ensure(values != null);
			SchemaException.ensure(defaultValue != null);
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
		
		public virtual EnumFormat setValues(EnumValues values)
		{
			SchemaException.ensure(values != null);
			return new EnumFormat(values, this.defaultValue);
		}
		
		public virtual EnumFormat setDefaultValue(EnumDefault defaultValue)
		{
			SchemaException.ensure(defaultValue != null);
			return new EnumFormat(this.values, defaultValue);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is EnumFormat && eq((EnumFormat) obj);
		}
		
		public virtual bool eq(EnumFormat obj)
		{
			if (((System.Object) obj == null))
			{
				return false;
			}
			if (((System.Object) this == (System.Object) obj))
			{
				return true;
			}
			if (!(eqValues(this, obj)))
			{
				return false;
			}
			if (!(eqDefaultValue(this, obj)))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqValues(EnumFormat o1, EnumFormat o2)
		{
			EnumValues v1 = o1.getValues();
			EnumValues v2 = o2.getValues();
			// Two nulls match and a single null does not; otherwise EnumValues.eq decides.
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}
		
		private static bool eqDefaultValue(EnumFormat o1, EnumFormat o2)
		{
			EnumDefault v1 = o1.getDefaultValue();
			EnumDefault v2 = o2.getDefaultValue();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("{");
			result.Append("values=");
			result.Append(getValues());
			result.Append(", ");
			result.Append("defaultValue=");
			result.Append(getDefaultValue());
			result.Append("}");
			return result.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int __hash = TYPE_HASH;
				// Each field's hash is offset by its own constant before the XOR, so the two
				// fields do not contribute symmetrically. The additions wrap on overflow in the
				// default unchecked context.
				__hash = __hash ^ (this.values.GetHashCode() + 2146690674);
				__hash = __hash ^ (this.defaultValue.GetHashCode() + 907843840);
				// A computed 0 is replaced by TYPE_HASH so the cache sentinel is never stored.
				this.hash = (__hash != 0)?__hash:TYPE_HASH;
			}
			return this.hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		public class Constr : System.Object
		{
			/// <summary>
			/// Index of the next field to hand out: 0 before any field, 1 after values, 2 after
			/// defaultValue.
			/// </summary>
			private int next;
			private bool isDone;
			
			/// <summary>
			/// Child constructor of the field being filled. It is disposed and cleared when the
			/// next field is requested or when done is called.
			/// </summary>
			private EnumValues.Constr valuesConstrOrNull;
			private EnumDefault.Constr defaultValueConstrOrNull;
			
			private EnumValues valuesVal;
			private EnumDefault defaultValueVal;
			
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.valuesConstrOrNull = null;
				this.defaultValueConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			
			public virtual EnumFormat dispose()
			{
				// Valid only after FieldConstr.done has run; create then checks both values again
				// for null.
				SchemaException.ensure(this.isDone);
				return EnumFormat.create(this.valuesVal, this.defaultValueVal);
			}

            public object MemberwiseClone()
            {
                return base.MemberwiseClone();
            }

            public override System.String ToString()
			{
			    return GetType().FullName + '@' + this.GetHashCode().ToString("x");
			}
			
			public class FieldConstr : System.Object, StructConstr
			{
				private EnumFormat.Constr owner;
				
				private void  disposePrevious()
				{
					// Looks at the field handed out last (next - 1), where -1 means no field has
					// started and there is nothing to finish. For example, the second
					// nextFieldConstr call sees next = 1 and finishes the values child.
					switch (this.owner.next - 1)
					{
						
						case - 1: 
							break;
						
						case 0: 
							SchemaException.ensure(this.owner.valuesConstrOrNull != null);
							this.owner.valuesVal = this.owner.valuesConstrOrNull.dispose();
							this.owner.valuesConstrOrNull = null;
							break;
						
						case 1: 
							SchemaException.ensure(this.owner.defaultValueConstrOrNull != null);
							this.owner.defaultValueVal = this.owner.defaultValueConstrOrNull.dispose();
							this.owner.defaultValueConstrOrNull = null;
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// next is read before it is incremented, so the first call returns field 0's
					// constructor and leaves next at 1.
					switch (this.owner.next++ + 0)
					{
						
						case 0: 
							this.owner.valuesConstrOrNull = EnumValues.constructor();
							return this.owner.valuesConstrOrNull.asUntyped();
						
						case 1: 
							this.owner.defaultValueConstrOrNull = EnumDefault.constructor();
							return this.owner.defaultValueConstrOrNull.asUntyped();
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// No field of this record is optional, so every call throws once the previous
				/// field has been finished.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					switch (this.owner.next++ + 0)
					{
						
						default: 
							throw SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// No field has a default either, so this throws unconditionally.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				public virtual void  done()
				{
					SchemaException.ensure(!(this.owner.isDone));
					// Both fields must have been requested. With next == 2, disposePrevious
					// finishes the defaultValue child before the record is marked done.
					SchemaException.ensure(this.owner.next == 2);
					this.disposePrevious();
					this.owner.isDone = true;
				}
				
				public FieldConstr(EnumFormat.Constr owner)
				{
					this.owner = owner;
				}
				
				public object MemberwiseClone()
				{
				    return base.MemberwiseClone();
				}
				
				public override System.String ToString()
				{
				    return GetType().FullName + '@' + this.GetHashCode().ToString("x");
				}
				
			}
		}
		
		public class FieldTraverser : System.Object, StructTraverser
		{
			private EnumFormat target;
			
			/// <summary>
			/// Index 0 is values and 1 is defaultValue, the same order FieldConstr builds them in;
			/// any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
						return this.target.getValues().traverser();
					
					case 1: 
						return this.target.getDefaultValue().traverser();
					
					default: 
						throw SchemaException.err();
					
				}
			}
			
			public virtual bool isDefault(int fieldIndex)
			{
				// Neither field has a default, so no field is reported as one.
				return false;
			}

			public FieldTraverser(EnumFormat target)
			{
				this.target = target;
			}
			
			public object MemberwiseClone()
			{
			    return base.MemberwiseClone();
			}
			
			public override System.String ToString()
			{
			    return GetType().FullName + '@' + this.GetHashCode().ToString("x");
			}
			
		}
	}
}
