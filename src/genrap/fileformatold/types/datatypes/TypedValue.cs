/*
 * An immutable pair of an optional string value and a required DataType. Values are made directly
 * through create, setValue and setType, which reject a null type, or field by field through
 * Constr. There, FieldConstr visits the fields in order (0 = value, 1 = type) and finishes each
 * field's constructor before the next one starts. done checks that both fields were visited, and
 * dispose then calls create. Traverser exposes the same two fields by index for reading. Equality
 * compares both fields with null-aware checks, and the hash code is computed on first use and
 * cached.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.fileformatold.types.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.err;
using schema.runtime.types;
using ImmObject = schema.runtime.datatypes.ImmObject;

namespace genrap.fileformatold.types.datatypes
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TypedValue : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(TypedValue));
		
		public const string TYPE_NAME = "TypedValue";
		
		/// <summary>
		/// Used as the seed of GetHashCode, and as the stored hash when the mixed value comes out
		/// as 0.
		/// </summary>
		private const int TYPE_HASH = 1029232455;
		
		/// <summary>
		/// Cached hash code, where 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly string value;
		
		private readonly DataType type;
		
		[JavaFlags(41)]
		public class Constr
		{
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class FieldConstr : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private genrap.fileformatold.types.datatypes.TypedValue.Constr owner;
				
				private void disposePrevious()
				{
					// owner.next - 1 is the field most recently started: -1 when none has been, 0
					// for value, 1 for type.
					switch (owner.next - 1)
					{
						case -1:
							break;
						
						case 0:
							// The value constructor is absent when skipNextOptField skipped the
							// field, and valueVal then stays null.
							if (owner.valueConstrOrNull != null)
							{
								owner.valueVal = owner.valueConstrOrNull.dispose().asString();
								owner.valueConstrOrNull = null;
							}
							break;
						
						case 1:
							int num;
							if (owner.typeConstrOrNull == null)
							{
								num = 0;
							}
							else
							{
								num = 1;
							}
							// Type has no skip path, so a missing constructor here is an error.
							SchemaException.ensure(num != 0);
							owner.typeVal = owner.typeConstrOrNull.dispose();
							owner.typeConstrOrNull = null;
							break;
						
						default:
							throw SchemaException.err();
					}
				}
				
				public virtual UntypedConstr nextFieldConstr()
				{
					FieldConstr self = this;
					self.disposePrevious();
					int num;
					// Post-increment: num is the field being started now and next moves past it.
					// The first call starts field 0 and leaves next at 1.
					owner.next = (num = owner.next) + 1;
					switch (num)
					{
						case 0:
							owner.valueConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(owner.valueConstrOrNull);
						
						case 1:
							owner.typeConstrOrNull = DataType.constructor();
							return owner.typeConstrOrNull.asUntyped();
						
						default:
							throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// Only field 0 (value) may be skipped, which stores a null value. Skipping at any
				/// other position throws, so type must always be built.
				/// </summary>
				public virtual void skipNextOptField()
				{
					FieldConstr self = this;
					self.disposePrevious();
					int num;
					owner.next = (num = owner.next) + 1;
					switch (num)
					{
						case 0:
							owner.valueVal = null;
							break;
						
						default:
							throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// No field has a default, so this always throws.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				
				public virtual void done()
				{
					bool invert = true;
					FieldConstr self = this;
					SchemaException.ensure(owner.isDone ^ invert);
					// next == 2 means both fields were started or skipped. Calling done while type
					// is still missing throws.
					SchemaException.ensure((owner.next == 2 ? 1 : 0) != 0);
					self.disposePrevious();
					owner.isDone = true;
				}
				
				public FieldConstr(Constr outer) : base()
				{
					owner = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
					}
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public new virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
			
			/// <summary>
			/// Index of the next field to start, running from 0 to 2.
			/// </summary>
			private int next;
			
			private bool isDone;
			
			private SimpleConstr valueConstrOrNull;
			
			private DataType.Constr typeConstrOrNull;
			
			private string valueVal;
			
			private DataType typeVal;
			
			[JavaFlags(2)]
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.valueConstrOrNull = null;
				this.typeConstrOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			
			public virtual TypedValue dispose()
			{
				SchemaException.ensure(this.isDone);
				// create throws if typeVal is null, so a built TypedValue always has a type.
				return TypedValue.create(this.valueVal, this.typeVal);
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute]
		public class Traverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private genrap.fileformatold.types.datatypes.TypedValue owner;
			
			/// <summary>
			/// Field 0 yields null when the value is absent and otherwise wraps the string. Field 1
			/// yields the type's traverser, and any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						if (owner.tryGetValue() == null)
						{
							return null;
						}
						return new SchemaTraverser(SimpleVal.createString(owner.tryGetValue()));
					
					case 1:
						return owner.getType().traverser();
					
					default:
						throw SchemaException.err();
				}
			}
			
			/// <summary>
			/// Always false, matching skipNextDefField: no field has a default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			
			public Traverser(TypedValue outer) : base()
			{
				owner = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public new virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		private TypedValue(string value, DataType type)
		{
			this.hash = 0;
			this.value = value;
			this.type = type;
		}
		
		public static TypedValue create(string valueOrNull, DataType type)
		{
			int num;
			if (type == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new TypedValue(valueOrNull, type);
		}
		
		public virtual string tryGetValue()
		{
			return this.value;
		}
		
		public virtual DataType getType()
		{
			return this.type;
		}
		
		public virtual TypedValue setValue(string valueOrNull)
		{
			return new TypedValue(valueOrNull, this.type);
		}
		
		public virtual TypedValue setType(DataType type)
		{
			int num;
			if (type == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new TypedValue(this.value, type);
		}
		
		public override bool Equals(object obj)
		{
			int eq;
			if (!(obj is TypedValue) || !this.eq((TypedValue)obj))
			{
				eq = 0;
			}
			else
			{
				eq = 1;
			}
			return eq != 0;
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise both fields must
		/// match.
		/// </summary>
		public virtual bool eq(TypedValue obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			int eq;
			if (!TypedValue.eqValue(this, obj) || !TypedValue.eqType(this, obj))
			{
				eq = 0;
			}
			else
			{
				eq = 1;
			}
			return eq != 0;
		}
		
		/// <summary>
		/// Two null values count as equal. A null and a non-null value are unequal. Otherwise
		/// string equality decides.
		/// </summary>
		private static bool eqValue(TypedValue o1, TypedValue o2)
		{
			string value = o1.tryGetValue();
			string otherValue = o2.tryGetValue();
			int num;
			if (value == null)
			{
				if (otherValue != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (otherValue == null || !StringImpl.equals(value, otherValue))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}
		
		/// <summary>
		/// Follows the same null rules as eqValue but compares types with DataType.eq.
		/// </summary>
		private static bool eqType(TypedValue o1, TypedValue o2)
		{
			DataType type = o1.getType();
			DataType otherType = o2.getType();
			int num;
			if (type == null)
			{
				if (otherType != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (otherType == null || !type.eq(otherType))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}
		
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("value=");
			stringBuffer.append(this.tryGetValue());
			stringBuffer.append(", ");
			stringBuffer.append("type=");
			stringBuffer.append((object)this.getType());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}
		
		/// <summary>
		/// Mixes the seed with the value's hash (or just the offset when the value is null) and
		/// with the type's hash, each plus a fixed offset. A result of 0 is stored as the seed
		/// instead, so that 0 keeps meaning "not computed" and the work is not redone on every
		/// call.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = 1029232455;
				num ^= ((this.value != null) ? (StringImpl.hashCode(this.value) + -1593319903) : -1593319903);
				// type is never null here, because create and setType reject null.
				num ^= this.type.GetHashCode() + -605623158;
				this.hash = ((num != 0) ? num : 1029232455);
			}
			return this.hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Traverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
