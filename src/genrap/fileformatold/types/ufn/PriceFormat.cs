/*
 * Holds an immutable pair of a currency string and a BaseNumberFormat, with value equality, a
 * cached hash code and the schema runtime's two access paths. Instances come only from create,
 * which checks both parts for null, and the set methods return a new instance instead of changing
 * this one. Constr and its nested FieldConstr build a value field by field: the caller takes each
 * field's constructor in order (currency, then number format), calls done, then calls dispose.
 * FieldTraverser goes the other way and hands out the fields of an existing value by index, in the
 * same order.
 */
using System;

namespace genrap.fileformatold.types.ufn
{
	
	using SchemaException = schema.runtime.err.SchemaException;
	using SimpleVal = schema.runtime.accessors.types.SimpleVal;
	using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
	using Schema = schema.runtime.types.Schema;
	using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
	using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
	
	public class  PriceFormat:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Private, so instances are made only through create or the set methods, which run the
		/// null checks first; a hash of 0 means the hash code has not been computed yet.
		/// </summary>
		private PriceFormat(System.String curency, genrap.fileformatold.types.ufn.BaseNumberFormat numer)
		{
			hash = 0;

			this.curency = curency;
			this.numer = numer;
		}
		public static genrap.fileformatold.types.ufn.PriceFormat create(System.String curency, genrap.fileformatold.types.ufn.BaseNumberFormat numer)
		{
			// Both parts are checked with ensure before construction, so a created instance holds
			// non-null fields and GetHashCode can call into both without a null test.
			schema.runtime.err.SchemaException.ensure(curency != null);
			schema.runtime.err.SchemaException.ensure(numer != null);
			return new genrap.fileformatold.types.ufn.PriceFormat(curency, numer);
		}

		public virtual System.String getCurency()
		{
			return curency;
		}
		public virtual genrap.fileformatold.types.ufn.BaseNumberFormat getNumer()
		{
			return numer;
		}
		
		/// <summary>
		/// Returns a copy with the new currency and the same number format; the receiver is
		/// unchanged, so callers must keep the returned value.
		/// </summary>
		public virtual genrap.fileformatold.types.ufn.PriceFormat setCurency(System.String curency)
		{
			schema.runtime.err.SchemaException.ensure(curency != null);
			return new genrap.fileformatold.types.ufn.PriceFormat(curency, numer);
		}
		public virtual genrap.fileformatold.types.ufn.PriceFormat setNumer(genrap.fileformatold.types.ufn.BaseNumberFormat numer)
		{
			schema.runtime.err.SchemaException.ensure(numer != null);
			return new genrap.fileformatold.types.ufn.PriceFormat(curency, numer);
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is PriceFormat && eq((PriceFormat) obj))?true:false;
		}
		/// <summary>
		/// Null gives false and the same reference gives true before any field is read; otherwise
		/// both the currency and the number format must match.
		/// </summary>
		public virtual System.Boolean eq(genrap.fileformatold.types.ufn.PriceFormat obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			return (eqCurency(this, obj) && eqNumer(this, obj))?true:false;
		}
		private static System.Boolean eqCurency(genrap.fileformatold.types.ufn.PriceFormat o1, genrap.fileformatold.types.ufn.PriceFormat o2)
		{
			System.String a = o1.getCurency();
			System.String b = o2.getCurency();
			// Both operands are typed System.String, so == compares the text, not the references.
			return
				(a == null)
				? 
					(b == null)
				: 
					(b != null && a == b);
		}
		private static System.Boolean eqNumer(genrap.fileformatold.types.ufn.PriceFormat o1, genrap.fileformatold.types.ufn.PriceFormat o2)
		{
			genrap.fileformatold.types.ufn.BaseNumberFormat a = o1.getNumer();
			genrap.fileformatold.types.ufn.BaseNumberFormat b = o2.getNumer();
			return
				(a == null)
				? 
					(b == null)
				: 
					(b != null && a.eq(b));
		}
		public override System.String ToString()
		{
			java.lang.StringBuffer a = new java.lang.StringBuffer();
			a.append("{");
			a.append("curency=");
			a.append(getCurency());
			a.append(", ");
			a.append("numer=");
			a.append((System.Object) getNumer());
			a.append("}");
			return a.ToString();
		}
		public override System.Int32 GetHashCode()
		{
			// The hash is computed once and cached; 0 is reserved to mean "not yet computed".
			if (hash != 0)
				return hash;
			System.Int32 a = -1460903296;
			a ^= com.ms.vjsharp.lang.StringImpl.hashCode(curency) + -1277110833;
			a ^= numer.GetHashCode() + -1600111773;
			// A mixed value of 0 is replaced by the seed (the same value as TYPE_HASH), so a value
			// whose fields mix to 0 stores -1460903296 and later calls return it from the cache
			// instead of recomputing.
			hash = ((a != 0)?a:-1460903296);
			return hash;
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
		}
		public static genrap.fileformatold.types.ufn.PriceFormat.Constr constructor()
		{
			return new genrap.fileformatold.types.ufn.PriceFormat.Constr();
		}
		/// <summary>
		/// Shared build state for FieldConstr: next is the index of the next field to hand out, the
		/// two OrNull fields hold the constructor still in progress, and the two Val fields hold
		/// finished field values.
		/// </summary>
		public class  Constr
		{
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
			}
			
			/// <summary>
			/// Valid only after FieldConstr.done; create then checks the collected values again for
			/// null.
			/// </summary>
			public virtual genrap.fileformatold.types.ufn.PriceFormat dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return genrap.fileformatold.types.ufn.PriceFormat.create(curencyVal, numerVal);
			}
			private System.Int32 next;
			private System.Boolean isDone;
			private schema.runtime.accessors.constructors.SimpleConstr curencyConstrOrNull;
			private genrap.fileformatold.types.ufn.BaseNumberFormat.Constr numerConstrOrNull;
			private System.String curencyVal;
			private genrap.fileformatold.types.ufn.BaseNumberFormat numerVal;

			public Constr()
			{
				next = 0;
				isDone = false;
				curencyConstrOrNull = null;
				numerConstrOrNull = null;
			}

			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// The assignment stores next+1 and the switch sees the old value, so the first
					// call runs case 0 with next becoming 1, and the second runs case 1 with next
					// becoming 2; a third call finishes the number format and then throws.
					switch ((this.owner.next = this.owner.next + 1) - 1)
					{
						case 0:
							this.owner.curencyConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.curencyConstrOrNull);
						case 1:
							this.owner.numerConstrOrNull = genrap.fileformatold.types.ufn.BaseNumberFormat.constructor();
							return this.owner.numerConstrOrNull.asUntyped();
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}
				/// <summary>
				/// There are no optional fields, so every call throws, after finishing the previous
				/// field and advancing next.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					this.disposePrevious();
					switch ((this.owner.next = this.owner.next + 1) - 1)
					{
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}
				/// <summary>
				/// No field has a default value, so this can never be used.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Finishes the constructor handed out by the previous nextFieldConstr call, chosen
				/// by next-1: -1 means nothing was handed out yet, 0 stores the currency and 1
				/// stores the number format. Clearing the pending reference afterwards keeps a
				/// later call from finishing the same field twice.
				/// </summary>
				private void  disposePrevious()
				{
					switch (this.owner.next - 1)
					{
						case -1:
							break;
						case 0:
							schema.runtime.err.SchemaException.ensure(this.owner.curencyConstrOrNull != null);
							this.owner.curencyVal = this.owner.curencyConstrOrNull.dispose().asString();
							this.owner.curencyConstrOrNull = null;
							break;
						case 1:
							schema.runtime.err.SchemaException.ensure(this.owner.numerConstrOrNull != null);
							this.owner.numerVal = this.owner.numerConstrOrNull.dispose();
							this.owner.numerConstrOrNull = null;
							break;
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}
				/// <summary>
				/// Both fields must have been handed out (next is 2) and done must not have run
				/// yet; the last field is finished here because no further nextFieldConstr call
				/// will do it.
				/// </summary>
				public virtual void  done()
				{
					schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
					schema.runtime.err.SchemaException.ensure((this.owner.next == 2)?true:false);
					this.disposePrevious();
					this.owner.isDone = true;
				}
				#region gen2
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr owner;
				#endregion gen2
				
				/// <summary>
				/// A null argument raises NullReferenceException through the GetType call, so owner
				/// is never null.
				/// </summary>
				public FieldConstr(Constr a)
				{
					{
						if (a == null)
							a.GetType();
					}
					this.owner = a;
				}
			}

		}
		public class  FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			/// <summary>
			/// Field 0 gives the currency wrapped as a string value and field 1 delegates to the
			/// number format's own traverser; any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					
					case 0:
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(this.owner.getCurency()));
					case 1:
						return this.owner.getNumer().traverser();
					default:
						throw schema.runtime.err.SchemaException.err();
				}
			}
			/// <summary>
			/// No field of this type has a default, so every field is reported as explicitly
			/// present.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				return false;
			}
			#region gen4
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private PriceFormat owner;
			#endregion gen4
			
			public FieldTraverser(PriceFormat a)
			{
				{
					if (a == null)
						a.GetType();
				}
				this.owner = a;
			}
		}
		
		#region EndGen
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(PriceFormat));
		public const System.String TYPE_NAME = "PriceFormat";
		private const System.Int32 TYPE_HASH = -1460903296;
		private System.Int32 hash;
		private readonly System.String curency;
		private readonly genrap.fileformatold.types.ufn.BaseNumberFormat numer;
		#endregion EndGen
	}
}
