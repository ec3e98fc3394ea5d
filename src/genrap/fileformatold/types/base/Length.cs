/*
 * Immutable value pairing a double with a non-null unit string, plus the two helpers the schema
 * runtime uses to read and build it. Setters return new instances, and the hash is computed lazily
 * and cached. Traverser exposes field 0 as a double and field 1 as a string. Constr, through its
 * FieldConstr, rebuilds a Length by taking those same fields in that order. It stores each field's
 * value when the next step begins, and yields a result only after done.
 */
namespace genrap.fileformatold.types.@base
{
	
	using System;
	
	public class Length : schema.runtime.datatypes.ImmObject
	{
		#region Static
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Length));
		public const System.String TYPE_NAME = "Length";
		private const System.Int32 TYPE_HASH = -2022496506;
		
		/// <summary>
		/// Public way to build a Length; a null unit fails the ensure check, so every instance made
		/// here has a unit.
		/// </summary>
		public static Length create(double value, System.String unit)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(unit != null);
			return new Length(value, unit);
		}
		
		#endregion
		
		/// <summary>
		/// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private System.Int32 hash;
		private readonly double value;
		private readonly System.String unit;
		
		private Length(double value, System.String unit)
		{
			this.hash = 0;
			this.value = value;
			this.unit = unit;
		}
		
		public virtual double getValue()
		{
			return this.value;
		}
		
		public virtual System.String getUnit()
		{
			return this.unit;
		}
		
		/// <summary>
		/// Returns a new Length with this unit and the given value; the receiver is unchanged.
		/// </summary>
		public virtual Length setValue(double value)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Length(value, this.unit);
		}
		
		/// <summary>
		/// Same null rule as create; the new instance keeps this value.
		/// </summary>
		public virtual Length setUnit(System.String unit)
		{
			schema.runtime.err.SchemaException.ensure(unit != null);
			return new Length(this.value, unit);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is Length) && this.eq((Length) obj);
		}
		
		public virtual System.Boolean eq(Length obj)
		{
			if (obj == null)
				return false;
			// The reference check runs first, so a Length whose value is NaN still equals itself
			// even though eqValue would report NaN as unequal.
			if (this == obj)
				return true;
			return Length.eqValue(this, obj) && Length.eqUnit(this, obj);
		}
		
		private static System.Boolean eqValue(Length o1, Length o2)
		{
			double v1 = o1.getValue();
			double v2 = o2.getValue();
			// Plain double comparison: 0.0 and -0.0 compare equal, NaN never equals anything.
			return v1 == v2;
		}
		
		private static System.Boolean eqUnit(Length o1, Length o2)
		{
			System.String v1 = o1.getUnit();
			System.String v2 = o2.getUnit();
			// Ordinal, case-sensitive comparison of the text; two null units compare equal, though
			// create and setUnit never store null.
			if (v1 != null)
				return v2 != null && new System.String(v1.ToCharArray()).Equals(v2);
			else
				return v2 == null;
		}
		
		/// <summary>
		/// Produces text of the form {value=..., unit=...}.
		/// </summary>
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("value=");
			sb.append(this.getValue());
			sb.append(", ");
			sb.append("unit=");
			sb.append(this.getUnit());
			sb.append("}");
			return sb.ToString();
		}
		
		public  override System.Int32 GetHashCode()
		{
			// Computed once; the fields are readonly, so the cached value stays valid for the
			// object's life.
			if (this.hash == 0)
			{
				System.Int32 h = Length.TYPE_HASH;
				// Folds two integer conversions of value, one of them from a scaled copy, into the
				// type seed with a fixed offset; the unit's string hash follows with its own
				// offset.
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(this.value) ^ com.ms.vjsharp.util.Utilities.doubleToInt(this.value * -2147483648.0)) + -1593319903;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.unit) + -605604140;
				// If the mix comes out as 0 the type seed is stored instead, keeping 0 free as the
				// not-computed marker.
				this.hash = h == 0?Length.TYPE_HASH:h;
			}
			return this.hash;
		}
		
		public  virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new Traverser(this));
		}
		
		public new System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public  class Traverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private Length that;
			
			public Traverser(Length that) : base()
			{
				this.that = that;
			}
			
			/// <summary>
			/// Field order here, 0 for value and 1 for unit, must match the order in which
			/// FieldConstr.nextFieldConstr hands out builders.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0: 
					{
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createDouble(that.getValue()));
					}
					
					case 1: 
					{
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(that.getUnit()));
					}
					
					// Any other index is rejected, since Length has exactly two fields.
					default: 
					{
						throw schema.runtime.err.SchemaException.err();
					}
					
				}
			}
			
			/// <summary>
			/// No field of Length is ever reported as holding a default.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				return false;
			}
			
			public new System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			public  override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public  class Constr
		{
			/// <summary>
			/// Index of the next field to start; after both fields it is 2, which done checks.
			/// </summary>
			private System.Int32 next;
			private System.Boolean isDone;
			/// <summary>
			/// Builder for the field currently being filled; cleared once its result is read into
			/// valueVal or unitVal.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr valueConstrOrNull;
			private schema.runtime.accessors.constructors.SimpleConstr unitConstrOrNull;
			private double valueVal;
			private System.String unitVal;
			
			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.valueConstrOrNull = null;
				this.unitConstrOrNull = null;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
			}
			
			/// <summary>
			/// Requires done to have run first; create then rejects a null unitVal.
			/// </summary>
			public virtual Length dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return Length.create(this.valueVal, this.unitVal);
			}
			
			public new System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public  override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				public FieldConstr(Length.Constr enclInstance)
				{
					InitBlock(enclInstance);
				}
				private void  InitBlock(Length.Constr enclInstance)
				{
					this.enclInstance = enclInstance;
				}
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Length.Constr enclInstance;
				
				/// <summary>
				/// Finishes the field started by the previous nextFieldConstr call. With next at 0
				/// nothing was started, at 1 the value builder is read as a double, and at 2 the
				/// unit builder is read as a string.
				/// </summary>
				private void  disposePrevious()
				{
					System.Int32 previous = this.enclInstance.next - 1;
					if (previous == - 1)
					{
					}
					else if (previous == 0)
					{
						schema.runtime.err.SchemaException.ensure(this.enclInstance.valueConstrOrNull != null);
						this.enclInstance.valueVal = this.enclInstance.valueConstrOrNull.dispose().asDouble();
						this.enclInstance.valueConstrOrNull = null;
					}
					else if (previous == 1)
					{
						schema.runtime.err.SchemaException.ensure(this.enclInstance.unitConstrOrNull != null);
						this.enclInstance.unitVal = this.enclInstance.unitConstrOrNull.dispose().asString();
						this.enclInstance.unitConstrOrNull = null;
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				
				/// <summary>
				/// Example sequence: the first call moves next from 0 to 1 and returns the value
				/// builder. The second stores valueVal, moves next to 2 and returns the unit
				/// builder. A third would store unitVal and then throw, because index 2 has no
				/// field.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					System.Int32 current;
					current = this.enclInstance.next++;
					switch (current)
					{
						
						case 0: 
						{
							this.enclInstance.valueConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(this.enclInstance.valueConstrOrNull);
						}
						
						case 1: 
						{
							this.enclInstance.unitConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(this.enclInstance.unitConstrOrNull);
						}
						
						default: 
						{
							throw schema.runtime.err.SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// Stores any previous field and advances next, then always throws.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					this.enclInstance.next++;
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Always throws, in line with Traverser.isDefault reporting no defaults.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Must be called exactly once and only after both fields were started; it stores
				/// the unit field, which no later nextFieldConstr call would do.
				/// </summary>
				public virtual void  done()
				{
					schema.runtime.err.SchemaException.ensure(!this.enclInstance.isDone);
					schema.runtime.err.SchemaException.ensure(this.enclInstance.next == 2);
					this.disposePrevious();
					this.enclInstance.isDone = true;
				}
				
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				public new System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				public  override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
	}
}
