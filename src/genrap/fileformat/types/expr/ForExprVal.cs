using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.fileformat.types.expr;
using java.io;
using java.lang;
namespace genrap.fileformat.types.expr
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ForExprVal
	: schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ForExprVal));
		public const string TYPE_NAME = "ForExprVal";
		private const int TYPE_HASH = 1832515587;
		private int hash = 0;
		/// <summary>
		/// Single shared instance for the only payload-less variant, returned by
		/// createUnknownVariant on every call.
		/// </summary>
		private static readonly ForExprVal CONST_UNKNOWNVARIANT = new ForExprVal(2);
		/// <summary>
		/// Tag: 0 forExpr, 1 ref, 2 unknownVariant; all dispatch code in this class follows this
		/// numbering.
		/// </summary>
		private readonly int variant;
		private readonly object value;

		private ForExprVal(int variant)
		{
			this.variant = variant;
			this.value = null;
		}

		private ForExprVal(int variant, object value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static ForExprVal createForExpr(ForExpr value)
		{
			return new ForExprVal(0, value);
		}

		/// <summary>
		/// The two-argument constructor rejects null, so a ref always holds a non-null string,
		/// though an empty one is accepted.
		/// </summary>
		public static ForExprVal createRef(string value)
		{
			return new ForExprVal(1, value);
		}

		public static ForExprVal createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}

		public virtual bool isForExpr()
		{
			return this.variant == 0;
		}

		public virtual ForExpr asForExpr()
		{
			schema.runtime.err.SchemaException.ensure(this.isForExpr());
			return (ForExpr)this.value;
		}

		public virtual bool isRef()
		{
			return this.variant == 1;
		}

		/// <summary>
		/// Checks the tag before casting, so calling this on a forExpr or unknown value raises a
		/// SchemaException.
		/// </summary>
		public virtual string asRef()
		{
			schema.runtime.err.SchemaException.ensure(this.isRef());
			return (string)(object)this.value;
		}

		public virtual bool isUnknownVariant()
		{
			return this.variant == 2;
		}

		public virtual void match()
		{
			if (this.isForExpr())
			{
			}
			else if (this.isRef())
			{
			}
			else if (this.isUnknownVariant())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Same dispatch as match but also runs each payload accessor's tag check and cast.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isForExpr())
			{
				this.asForExpr();
			}
			else if (this.isRef())
			{
				this.asRef();
			}
			else if (this.isUnknownVariant())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// The ref text is appended as is, with no quoting or escaping, e.g. a reference "a" prints
		/// as ref(a).
		/// </summary>
		public override string ToString()
		{
			if (this.isForExpr())
				return (new StringBuffer()).append("forExpr(").append((object)this.asForExpr()).append(")").ToString();
			else if (this.isRef())
				return (new StringBuffer()).append("ref(").append(this.asRef()).append(")").ToString();
			else if (this.isUnknownVariant())
				return "unknownVariant";
			else
				throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(ForExprVal obj)
		{
			if (obj == null)
				return false;
			if ((object)this == (object)obj)
				return true;
			return 
						
				this.variant == obj.variant
				&& 
						
				(this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)));
		}

		public override bool Equals(object obj)
		{
			return obj is ForExprVal && this.eq((ForExprVal)obj);
		}

		/// <summary>
		/// Same scheme as ForExpr: a tag seed combined with the payload hash, or with TYPE_HASH
		/// when empty, cached with 0 meaning "not computed".
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds are 1601 for tag 0, 1*(1-79)+1601 = 1523 for ref and 2*(2-79)+1601 = 1447
				// for unknownVariant.
				int result = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int previous = result;
					object current = this.value;
					// A ref payload is a string and takes the string hash path, while a forExpr
					// payload goes through the general object hash.
					result = previous ^ (current is string ? StringImpl.hashCode((string)current) : ObjectImpl.hashCode(current));
				}
				else
				{
					result ^= TYPE_HASH;
				}
				this.hash = result == 0 ? TYPE_HASH : result;
			}
			return this.hash;
		}

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
        }

		#region Inner Class: VariantTraverserImpl
        [JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
        [JavaFlags(0x20)]
        [InnerAttribute]
        public class VariantTraverserImpl: schema.runtime.accessors.traversers.VariantTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(0x8002)]
            private ForExprVal _this;

            /// <summary>
            /// A ref has no schema type of its own, so its string is wrapped as a SimpleVal and
            /// traversed as a leaf; only unknownVariant yields null.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
            {
                if (this._this.isForExpr())
                    return this._this.asForExpr().traverser();
                else if (this._this.isRef())
                {
                    schema.runtime.accessors.types.SimpleVal val = schema.runtime.accessors.types.SimpleVal.createString(this._this.asRef());
                    return new schema.runtime.accessors.traversers.SchemaTraverser(val);
                }
                else if (this._this.isUnknownVariant())
                    return null;
                else
                    throw schema.runtime.err.SchemaException.err();
            }

            /// <summary>
            /// Names match those accepted by Constr's VariantConstrImpl, so traversal output can
            /// drive reconstruction.
            /// </summary>
            public virtual string getVariantName()
            {
                if (this._this.isForExpr())
                    return "forExpr";
                else if (this._this.isRef())
                    return "ref";
                else if (this._this.isUnknownVariant())
                    return "unknownVariant";
                else
                    throw schema.runtime.err.SchemaException.err();
            }
            
            public VariantTraverserImpl(ForExprVal outer)
            {
                _this = outer;
                if (outer == null)
			        ObjectImpl.getClass(outer);
            }
            [JavaFlags(0x408005)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(0x408001)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
		}
		#endregion
		#region Inner Class: Constr
		/// <summary>
		/// Single-use, name-driven builder: select "forExpr", "ref" or "unknownVariant" once, fill
		/// any returned sub-constructor, call done, then dispose.
		/// </summary>
		[JavaFlags(0x29)]
		public class Constr
		{
			private genrap.fileformat.types.expr.ForExpr.Constr forExprConstr;
			/// <summary>
			/// Collects the ref string; done reads it back with asString, so it must have been
			/// given a string value before done.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr refConstr;
			/// <summary>
			/// -1 until a variant is selected; both selection methods require -1, so a second
			/// selection fails.
			/// </summary>
			private int chosen;
			private genrap.fileformat.types.expr.ForExprVal resultOrNull;

			[JavaFlags(0x2)]
			public Constr()
			{
				this.forExprConstr = null;
				this.refConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
			}

			public virtual ForExprVal dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}

			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(0x408001)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			#region Inner Class: VariantConstrImpl
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[JavaFlags(0x20)]
			[InnerAttribute]
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(0x8002)]
				private ForExprVal.Constr _this;

				/// <summary>
				/// Returns a nested ForExpr constructor for "forExpr" or a bare SimpleConstr for
				/// "ref"; any other name raises a SchemaException.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
				{
					schema.runtime.err.SchemaException.ensure(this._this.chosen == -1);
					if (StringImpl.equals(variantName, "forExpr"))
					{
						this._this.chosen = 0;
						this._this.forExprConstr = ForExpr.constructor();
						return this._this.forExprConstr.asUntyped();
					}
					else if (StringImpl.equals(variantName, "ref"))
					{
						this._this.chosen = 1;
						this._this.refConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(this._this.refConstr);
					}
					else
						throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Only "unknownVariant" carries no payload; "forExpr" and "ref" are rejected here
				/// and must go through typedVariantConstr.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					schema.runtime.err.SchemaException.ensure(this._this.chosen == -1);
					if (StringImpl.equals(variantName, "unknownVariant"))
						this._this.chosen = 2;
					else
						throw schema.runtime.err.SchemaException.err();
				}

				/// <summary>
				/// Builds the result once from the chosen tag, disposing the selected
				/// sub-constructor. With nothing chosen it reaches the default branch and fails,
				/// and a second call fails the null check.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(this._this.resultOrNull == null);
					switch (this._this.chosen)
					{
						case 0:
							this._this.resultOrNull = ForExprVal.createForExpr(this._this.forExprConstr.dispose());
							break;
						case 1:
							this._this.resultOrNull = ForExprVal.createRef(this._this.refConstr.dispose().asString());
							break;
						case 2:
							this._this.resultOrNull = ForExprVal.createUnknownVariant();
							break;
						default:
							throw schema.runtime.err.SchemaException.err();
					}
				}
					
				
				public VariantConstrImpl(ForExprVal.Constr outer)
				{
					_this = outer;
					if (outer == null)
						ObjectImpl.getClass(outer);
				}
				[JavaFlags(0x408005)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(0x408001)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
			#endregion
		}
		#endregion

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Entry point for name-driven construction, returning a fresh builder with no variant
		/// chosen.
		/// </summary>
		[JavaFlags(0x19)]
		public static Constr constructor()
		{
			return new Constr();
		}
	}
}
