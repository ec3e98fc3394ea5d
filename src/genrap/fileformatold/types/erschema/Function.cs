/*
 * Defines an immutable value that pairs a FunctionParams with a ReturnType, along with a traverser
 * that exposes the two as indexed fields and a step-by-step builder that assembles one from nested
 * builders. Instances come only from create, which rejects null parts, and the setters return new
 * instances instead of changing this one. Equality compares both parts through their eq methods,
 * and the hash is computed on first request and then cached. Building runs through Constr: each
 * nextFieldConstr call finishes the previous field's nested builder and opens the next, done
 * finishes the last one, and dispose then yields the Function.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Function : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(Function));
		public const System.String TYPE_NAME = "Function";
		private const int TYPE_HASH = 1445582840;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; GetHashCode fills it in lazily.
		/// </summary>
		private int hash;
		private readonly FunctionParams @params;
		private readonly ReturnType returnType;
		private Function(FunctionParams @params, ReturnType returnType) : base()
		{
			hash = 0;
			this.@params = @params;
			this.returnType = returnType;
		}
		/// <summary>
		/// The only way outside this class to get an instance; both parts must be non-null or
		/// SchemaException.ensure fails.
		/// </summary>
		public static Function create(FunctionParams @params, ReturnType returnType)
		{
			SchemaException.ensure(@params != null);
			SchemaException.ensure(returnType != null);
			return new Function(@params, returnType);
		}
		public virtual FunctionParams getParams()
		{
			return this.@params;
		}
		public virtual ReturnType getReturnType()
		{
			return this.returnType;
		}
		/// <summary>
		/// Leaves this instance unchanged and returns a copy that carries the new params and the
		/// existing return type; setReturnType works the same way for the other part.
		/// </summary>
		public virtual Function setParams(FunctionParams @params)
		{
			SchemaException.ensure(@params != null);
			return new Function(@params, returnType);
		}
		public virtual Function setReturnType(ReturnType returnType)
		{
			SchemaException.ensure(returnType != null);
			return new Function(@params, returnType);
		}
		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is Function && eq((Function)obj)) ? true : false;
		}
		/// <summary>
		/// An identical reference short-circuits to true; otherwise both parts must match through
		/// their own eq methods.
		/// </summary>
		public virtual System.Boolean eq(Function obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this != (System.Object)obj)
			{
				if (!eqParams(this, obj) || !eqReturnType(this, obj))
				{
					return false;
				}
			}
			return true;
		}
		private static System.Boolean eqParams(Function o1, Function o2)
		{
			FunctionParams params1 = o1.getParams();
			FunctionParams params2 = o2.getParams();
			// Treats two nulls as equal and one null as unequal, then defers to FunctionParams.eq.
			if (params1 == null ? params2 != null : (params2 == null || !params1.eq(params2)))
			{
				return false;
			}
			return true;
		}
		private static System.Boolean eqReturnType(Function o1, Function o2)
		{
			ReturnType returnType1 = o1.getReturnType();
			ReturnType returnType2 = o2.getReturnType();
			if (returnType1 == null ? returnType2 != null : (returnType2 == null || !returnType1.eq(returnType2)))
			{
				return false;
			}
			return true;
		}
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("params=");
			buf.Append(getParams());
			buf.Append(", ");
			buf.Append("returnType=");
			buf.Append(getReturnType());
			buf.Append("}");
			return buf.ToString();
		}
		/// <summary>
		/// XORs a per-part term for each part into TYPE_HASH. If the result happens to be 0,
		/// TYPE_HASH is stored instead, so the cache never holds the "not computed" marker and is
		/// not recomputed on every call.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 h = TYPE_HASH;
				h ^= @params.GetHashCode() + 1975075542;
				h ^= returnType.GetHashCode() + -757249574;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldTraverser(this));
		}
		
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : StructTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private Function function;
			/// <summary>
			/// Index 0 is params and 1 is returnType, matching the order in which Constr builds
			/// them; any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(System.Int32 fieldIndex)
			{
				switch (fieldIndex)
				{
					case 0:
						return function.getParams().traverser();
					
					case 1:
						return function.getReturnType().traverser();
					
				}
				throw SchemaException.err();
			}
			/// <summary>
			/// Neither field has a default, so this is false for every index.
			/// </summary>
			public virtual System.Boolean isDefault(System.Int32 fieldIndex)
			{
				return false;
			}
			public FieldTraverser(Function function)
			{
				this.function = function;
			}
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		[JavaFlags(25)]
		public static Function.Constr constructor()
		{
			return new Function.Constr();
		}
		
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Mutable builder whose fields are filled in order by FieldConstr; it is meant for a
		/// single Function and cannot be restarted once done.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			[JavaFlags(2)]
			public Constr() : base()
			{
				next = 0;
				isDone = false;
				paramsConstrOrNull = null;
				returnTypeConstrOrNull = null;
			}
			/// <summary>
			/// Index of the next field to open: 0 is params, 1 is returnType and 2 means both have
			/// been opened.
			/// </summary>
			private System.Int32 next;
			private System.Boolean isDone;
			private FunctionParams.Constr paramsConstrOrNull;
			private ReturnType.Constr returnTypeConstrOrNull;
			private FunctionParams paramsVal;
			private ReturnType returnTypeVal;
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}
			/// <summary>
			/// Valid only after FieldConstr.done has run; the collected values then go through
			/// create, which checks them for null again.
			/// </summary>
			public virtual Function dispose()
			{
				SchemaException.ensure(isDone);
				return Function.create(paramsVal, returnTypeVal);
			}
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Function.Constr owner;
				/// <summary>
				/// Finishes the nested builder of the field opened last (index next - 1), stores
				/// its value and clears the builder slot. With next = 0 there is nothing to finish;
				/// with next = 2 the returnType builder is finished.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.owner.next - 1)
					{
						case -1:
						{
							break;
						}
						
						case 0:
						{
							SchemaException.ensure(this.owner.paramsConstrOrNull != null);
							this.owner.paramsVal = this.owner.paramsConstrOrNull.dispose();
							this.owner.paramsConstrOrNull = null;
							break;
						}
						
						case 1:
						{
							SchemaException.ensure(this.owner.returnTypeConstrOrNull != null);
							this.owner.returnTypeVal = this.owner.returnTypeConstrOrNull.dispose();
							this.owner.returnTypeConstrOrNull = null;
							break;
						}
						
						default:
						{
							throw SchemaException.err();
						}
						
					}
				}
				/// <summary>
				/// Trace: the first call opens the params builder and moves next to 1. The second
				/// call finishes params into paramsVal, opens the returnType builder and moves next
				/// to 2. A third call finishes returnType and then throws.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (this.owner.next++)
					{
						case 0:
						{
							this.owner.paramsConstrOrNull = FunctionParams.constructor();
							return this.owner.paramsConstrOrNull.asUntyped();
						}
						
						case 1:
						{
							this.owner.returnTypeConstrOrNull = ReturnType.constructor();
							return this.owner.returnTypeConstrOrNull.asUntyped();
						}
						
						default:
						{
							throw SchemaException.err();
						}
						
					}
				}
				/// <summary>
				/// Both fields are required, so this always throws, but only after it has finished
				/// the previous field and advanced next.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch (this.owner.next++)
					{
						default:
						{
							throw SchemaException.err();
						}
						
					}
				}
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}
				/// <summary>
				/// XOR with true negates isDone, so done may run only once, and only after both
				/// fields have been opened (next == 2). It then finishes the returnType builder so
				/// dispose can read returnTypeVal.
				/// </summary>
				public virtual void done()
				{
					System.Boolean c_ = true;
					SchemaException.ensure(this.owner.isDone ^ c_);
					SchemaException.ensure(this.owner.next == 2 ? true : false);
					disposePrevious();
					this.owner.isDone = true;
				}
				public FieldConstr(Function.Constr owner)
				{
					this.owner = owner;
				}
				[JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
	}
}
