/*
 * Immutable record with a required FunctionRef and two optional parts, ValueExprs args and a
 * SelectedEntityFieldArray fileds, with null-aware equality, a cached hash and schema hooks. Each
 * set method returns a copy with one field replaced. Constr builds an instance field by field in
 * the fixed order ref, args, fileds. Its FieldsConstr either opens a sub-constructor for a field
 * or skips an optional one, finishes the previous field each time it moves on, and done checks
 * that all three fields were visited. dispose then passes the collected values to create, and
 * FieldsTraverser exposes the same three fields by index 0 to 2.
 */
namespace genrap.fileformat.types.clipboard
{
	using System;
	using genrap.fileformat.types.expr;
	using schema.runtime;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	
	using StringBuffer = java.lang.StringBuffer;
	public class FunctionClipboardExt : ImmObject
	{
		public static readonly Schema SCHEMA = null;
		public const System.String TYPE_NAME = "FunctionClipboardExt";
		private const int TYPE_HASH = -1105642301;
		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		
		private readonly FunctionRef @ref;

		private readonly ValueExprs args;

		private readonly SelectedEntityFieldArray fileds;
		
		private FunctionClipboardExt(FunctionRef @ref, ValueExprs args, SelectedEntityFieldArray fileds)
		{
			this.@ref = @ref;
			this.args = args;
			this.fileds = fileds;
		}
		/// <summary>
		/// Only ref is required; a null args or fileds means that part is absent.
		/// </summary>
		public static FunctionClipboardExt create(FunctionRef @ref, /*OPT*/ ValueExprs argsOrNull, /*OPT*/ SelectedEntityFieldArray filedsOrNull)
		{
			SchemaException.ensure(@ref != null);
			return new FunctionClipboardExt(@ref, argsOrNull, filedsOrNull);
		}
		public virtual FunctionRef getRef()
		{
			return @ref;
		}
		public virtual ValueExprs tryGetArgs()
		{
			return args;
		}
		public virtual SelectedEntityFieldArray tryGetFileds()
		{
			return fileds;
		}
		public virtual FunctionClipboardExt setRef(FunctionRef @ref)
		{
			SchemaException.ensure(@ref != null);
			return new FunctionClipboardExt(@ref, this.args, this.fileds);
		}
		public virtual FunctionClipboardExt setArgs(/*OPT*/ ValueExprs argsOrNull)
		{
			return new FunctionClipboardExt(this.@ref, argsOrNull, this.fileds);
		}
		public virtual FunctionClipboardExt setFileds(/*OPT*/ SelectedEntityFieldArray filedsOrNull)
		{
			return new FunctionClipboardExt(this.@ref, this.args, filedsOrNull);
		}

		public override bool Equals(System.Object obj)
		{
			return obj is FunctionClipboardExt && eq((FunctionClipboardExt) obj);
		}
		public virtual bool eq(FunctionClipboardExt obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// Each helper compares one field null-safely, and && stops at the first
				// difference.
				return eqRef(this, obj) && eqArgs(this, obj) && eqFileds(this, obj);
			}
		}

		private static bool eqRef(FunctionClipboardExt o1, FunctionClipboardExt o2)
		{
			FunctionRef v1 = o1.getRef();
			FunctionRef v2 = o2.getRef();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}
		
		private static bool eqArgs(FunctionClipboardExt o1, FunctionClipboardExt o2)
		{
			ValueExprs v1 = o1.tryGetArgs();
			ValueExprs v2 = o2.tryGetArgs();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}

		private static bool eqFileds(FunctionClipboardExt o1, FunctionClipboardExt o2)
		{
			SelectedEntityFieldArray v1 = o1.tryGetFileds();
			SelectedEntityFieldArray v2 = o2.tryGetFileds();
			return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
		}
		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("ref=");
			sb.append(getRef());
			sb.append(", ");
			sb.append("args=");
			sb.append(tryGetArgs());
			sb.append(", ");
			sb.append("fileds=");
			sb.append(tryGetFileds());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from TYPE_HASH and XORs in one term per field: the field's hash plus a
				// per-field constant, or the constant alone when an optional field is null, so a
				// null field still changes the result. @ref is hashed without a null check because
				// create and setRef require it.
				int result = TYPE_HASH;
				result ^= @ref.GetHashCode() + 1227387203;
				result ^= (args != null) ? args.GetHashCode() + -606196179 : -606196179;
				result ^= (fileds != null) ? fileds.GetHashCode() + 1695997019 : 1695997019;
				// A computed 0 becomes TYPE_HASH, keeping 0 free as the "not computed" marker.
				hash = (result != 0) ? result : TYPE_HASH;
			}
			return hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldsTraverser(this));
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		public class Constr
		{
			/// <summary>
			/// Index of the next field to open (0 ref, 1 args, 2 fileds); it reaches 3 once all
			/// fields have been visited.
			/// </summary>
			private int next;
			private bool isDone;
			private FunctionRef.Constr refConstrOrNull;
			private ValueExprs.Constr argsConstrOrNull;
			private SelectedEntityFieldArray.Constr filedsConstrOrNull;
			private FunctionRef refVal;
			private ValueExprs argsVal;
			private SelectedEntityFieldArray filedsVal;
			public Constr()
			{
				next = 0;
				isDone = false;
				refConstrOrNull = null;
				argsConstrOrNull = null;
				filedsConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldsConstr(this));
			}
			public virtual FunctionClipboardExt dispose()
			{
				// create checks again that ref is non-null.
				SchemaException.ensure(isDone);
				return FunctionClipboardExt.create(refVal, argsVal, filedsVal);
			}
			public class FieldsConstr : StructConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private FunctionClipboardExt.Constr owner;
				/// <summary>
				/// Finishes the field opened by the previous step, which is at index next - 1.
				/// </summary>
				private void  disposePrevious()
				{
					switch (owner.next - 1)
					{
						
						// -1: nothing has been opened yet.
						case -1: 
							break;
						
						case 0: 
							// ref is required, so its constructor must exist.
							SchemaException.ensure(owner.refConstrOrNull != null);
							owner.refVal = owner.refConstrOrNull.dispose();
							owner.refConstrOrNull = null;
							break;
						
						case 1: 
							// An optional field may have been skipped and have no constructor; in
							// that case skipNextOptField has already set its value to null.
							if (owner.argsConstrOrNull != null)
							{
								owner.argsVal = owner.argsConstrOrNull.dispose();
								owner.argsConstrOrNull = null;
							}
							break;
						
						case 2: 
							if (owner.filedsConstrOrNull != null)
							{
								owner.filedsVal = owner.filedsConstrOrNull.dispose();
								owner.filedsConstrOrNull = null;
							}
							break;
						
						// The index is past the last field.
						default: 
							throw SchemaException.err();
						
					}
				}
				/// <summary>
				/// Finishes the previous field, then opens the field at next and advances next. For
				/// example, with next at 1 after ref was opened, the ref value is disposed, an args
				/// constructor is returned, and next becomes 2.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (this.owner.next++)
					{
						
						case 0: 
							return (this.owner.refConstrOrNull = FunctionRef.constructor()).asUntyped();
						
						case 1: 
							return (this.owner.argsConstrOrNull = ValueExprs.constructor()).asUntyped();
						
						case 2: 
							return (this.owner.filedsConstrOrNull = SelectedEntityFieldArray.constructor()).asUntyped();
						
						default: 
							throw SchemaException.err();
						
					}
				}
				/// <summary>
				/// Only args and fileds may be skipped; skipping ref at next 0 throws.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					disposePrevious();
					switch (this.owner.next++)
					{
						
						case 1: 
							this.owner.argsVal = null;
							break;
						
						case 2: 
							this.owner.filedsVal = null;
							break;
						
						default: 
							throw SchemaException.err();
						
					}
				}
				public virtual void  skipNextDefField()
				{
					// No field has a default, so this always throws.
					throw SchemaException.err();
				}
				public virtual void  done()
				{
					bool shouldTrue = true;
					SchemaException.ensure(this.owner.isDone ^ shouldTrue);
					// All three fields must have been opened or skipped; disposePrevious then
					// finishes fileds.
					SchemaException.ensure(this.owner.next == 3);
					disposePrevious();
					this.owner.isDone = true;
				}
				public FieldsConstr(FunctionClipboardExt.Constr owner)
				{
					this.owner = owner;
				}
			}
		}
		
		
		public class FieldsTraverser : StructTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private FunctionClipboardExt owner;
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				// An absent optional field gives null rather than a traverser; indexes outside 0
				// to 2 throw.
				switch (fieldIndex)
				{
					
					case 0: 
						return owner.getRef().traverser();
					
					case 1: 
						return (owner.tryGetArgs() == null)?null:owner.tryGetArgs().traverser();
					
					case 2: 
						return (owner.tryGetFileds() == null)?null:owner.tryGetFileds().traverser();
					
					default: 
						throw SchemaException.err();
					
				}
			}
			public virtual bool isDefault(int fieldIndex)
			{
				// No field has a default value, so every index reports false.
				return false;
			}
			public FieldsTraverser(FunctionClipboardExt owner)
			{
				this.owner = owner;
			}
		}
	}
}
