/*
 * Represents an immutable three-way tagged union whose payload is a query variable reference
 * ("global"), a NewLocalExpr ("local") or an error message string ("error"). The private integer
 * variant (0, 1 or 2) selects the case, value holds the payload, and the is/as pairs test and
 * unwrap it. Each as method fails through SchemaException.ensure when the tag does not match.
 * SCHEMA describes the same three named cases to the schema runtime. The nested Constr builds an
 * instance from that description one variant at a time, and InnerVariantTraverserForExprKind walks
 * an existing one by reporting its variant name and a traverser for the payload.
 */
using java.lang;
namespace genrap.fileformatold.types.document
{
	using ocean.common;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.types;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprKind:ImmObject
	{
		public const System.String TYPE_NAME = "ExprKind";
		/// <summary>
		/// The field order of this variant schema matches the tag numbers used below: global is 0,
		/// local is 1 and error is 2. The same names are checked in the Constr and the traverser.
		/// </summary>
		public static readonly Schema SCHEMA = SchemaOfVariant.create("ExprKind"
		                                                              , new SchemaField("global", GlobalSchemaRef.create(typeof(genrap.fileformatold.types.query.RSQueryVarRef).FullName), "")
		                                                              , new SchemaField("local", GlobalSchemaRef.create(typeof(NewLocalExpr).FullName), "")
		                                                              , new SchemaField("error", SimpleSchemaRef.create(Schema.TYPE_PACK_NAME_STRING), ""));
		
		/// <summary>
		/// Used in GetHashCode as the fallback so that a computed hash never stays 0, since 0 marks
		/// a hash not yet cached.
		/// </summary>
		private const int TYPE_HASH = - 1859794103;
		
		/// <summary>
		/// Lazily computed cache for GetHashCode, where 0 means not computed yet; being
		/// NonSerialized, it starts at 0 again after deserialization and is recomputed.
		/// </summary>
		[System.NonSerialized]
		private int hash;
		
		private readonly int variant;
		private readonly System.Object value;
		
		/// <summary>
		/// Private, so instances come only from the create methods, which pair each tag with the
		/// matching payload type; a null payload is rejected here, so value is never null
		/// afterwards.
		/// </summary>
		private ExprKind(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static ExprKind createGlobal(genrap.fileformatold.types.query.RSQueryVarRef value)
		{
			return new ExprKind(0, value);
		}
		public static ExprKind createLocal(NewLocalExpr value)
		{
			return new ExprKind(1, value);
		}
		public static ExprKind createError(System.String value)
		{
			return new ExprKind(2, value);
		}
		
		/// <summary>
		/// Builds the NewLocalExpr from its text and kind, then wraps it as the local variant.
		/// </summary>
		public static ExprKind mkLocal(System.String text, NewLocalExprKind kind)
		{
			return createLocal(NewLocalExpr.create(text, kind));
		}
		
		public virtual bool isGlobal()
		{
			return variant == 0;
		}
		/// <summary>
		/// The cast relies on the tag check, because only createGlobal stores variant 0.
		/// </summary>
		public virtual genrap.fileformatold.types.query.RSQueryVarRef asGlobal()
		{
			SchemaException.ensure(isGlobal());
			return (genrap.fileformatold.types.query.RSQueryVarRef) value;
		}
		
		public virtual bool isLocal()
		{
			return variant == 1;
		}
		public virtual NewLocalExpr asLocal()
		{
			SchemaException.ensure(isLocal());
			return (NewLocalExpr) value;
		}
		
		public virtual bool isError()
		{
			return variant == 2;
		}
		public virtual System.String asError()
		{
			SchemaException.ensure(isError());
			return (System.String) value;
		}
		
		public virtual void  match()
		{
			if (isGlobal())
			{
			}
			else if (isLocal())
			{
			}
			else if (isError())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		public virtual void  matchUnpack()
		{
			if (isGlobal())
			{
				genrap.fileformatold.types.query.RSQueryVarRef _;
				_ = asGlobal();
			}
			else if (isLocal())
			{
				NewLocalExpr _;
				_ = asLocal();
			}
			else if (isError())
			{
				System.String _;
				_ = asError();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Renders the variant name around the payload text, for example error(msg) for an error
		/// whose message is msg.
		/// </summary>
		public override System.String ToString()
		{
			if (isGlobal())
			{
				return new StringBuffer().append("global(").append(asGlobal()).append(")").ToString();
			}
			else if (isLocal())
			{
				return new StringBuffer().append("local(").append(asLocal()).append(")").ToString();
			}
			else if (isError())
			{
				return new StringBuffer().append("error(").append(asError()).append(")").ToString();
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		/// <summary>
		/// Two instances are equal when they hold the same tag and their payloads are equal by
		/// Equals; a different tag means unequal even if the payloads compare equal.
		/// </summary>
		public virtual bool eq(ExprKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				if (value == null?obj.value == null:(obj.value != null && this.value.Equals(obj.value)))
				{
					return true;
				}
			}
			return false;
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is ExprKind && this.eq((ExprKind) obj);
		}
		
		/// <summary>
		/// The tag is mixed in first: variant*(variant-79)+1601 gives 1601 for global, 1523 for
		/// local and 1447 for error. That value is then XORed with the payload hash, computed by
		/// StringImpl.hashCode for strings and ObjectImpl.hashCode otherwise.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				var h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					var v = (this.value is System.String)?StringImpl.hashCode((System.String) this.value):ObjectImpl.hashCode(this.value);
					h ^= v;
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A result of 0 is replaced by TYPE_HASH so the cache test above does not
				// recompute it on every call.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		
		/// <summary>
		/// Wraps this instance in a variant traverser that reports which case is set and descends
		/// into its payload.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(
				new InnerVariantTraverserForExprKind(
					this));
		}
		
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Builder driven by the schema runtime. A caller takes the untyped view from asUntyped,
		/// picks exactly one variant through typedVariantConstr and fills the returned
		/// sub-constructor. It then calls done and reads the result with dispose.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
	        private int chosen;
	        private genrap.fileformatold.types.query.RSQueryVarRef.Constr globalConstr;
	        private NewLocalExpr.Constr localConstr;
	        private SimpleConstr errorConstr;

	        private ExprKind resultOrNull;
			
			[JavaFlags(2)]
			public Constr()
			{
				globalConstr = null;
				localConstr = null;
				errorConstr = null;
				// -1 means no variant chosen yet; typedVariantConstr requires this value, so a
				// variant can be chosen only once per Constr.
				chosen = - 1;
				resultOrNull = null;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(
					new InnerVariantConstrForExprKind(
						this));
			}
			
			/// <summary>
			/// Fails unless done has already stored a result.
			/// </summary>
			public virtual ExprKind dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
			
			[JavaFlags(32), InnerAttribute(), JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class InnerVariantConstrForExprKind:VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
				private Constr __enclosing_instance;
				/// <summary>
				/// Sets chosen and stores a fresh sub-constructor for the named variant, returning
				/// its untyped view for the caller to fill. The error variant uses a SimpleConstr
				/// whose value done later reads as a string. An unknown name throws.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(__enclosing_instance.chosen == - 1);
					if (StringImpl.equals(variantName, "global"))
					{
						__enclosing_instance.chosen = 0;
						__enclosing_instance.globalConstr = genrap.fileformatold.types.query.RSQueryVarRef.constructor();
						return __enclosing_instance.globalConstr.asUntyped();
					}
					else if (StringImpl.equals(variantName, "local"))
					{
						__enclosing_instance.chosen = 1;
						__enclosing_instance.localConstr = NewLocalExpr.constructor();
						return __enclosing_instance.localConstr.asUntyped();
					}
					else if (StringImpl.equals(variantName, "error"))
					{
						__enclosing_instance.chosen = 2;
						__enclosing_instance.errorConstr = SimpleConstr.create();
						return new UntypedConstr(__enclosing_instance.errorConstr);
					}
					else
					{
						throw SchemaException.err();
					}
				}
				/// <summary>
				/// Every call throws, after first checking that no variant was chosen yet; each of
				/// the three cases in SCHEMA carries a payload.
				/// </summary>
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(__enclosing_instance.chosen == - 1);
					throw SchemaException.err();
				}
				/// <summary>
				/// Disposes the chosen sub-constructor and wraps its value with the matching create
				/// method. It may run only once per Constr and throws if no variant was chosen.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(__enclosing_instance.resultOrNull == null);
					switch (__enclosing_instance.chosen)
					{
						case 0:  __enclosing_instance.resultOrNull = createGlobal(__enclosing_instance.globalConstr.dispose()); break; 
						case 1:  __enclosing_instance.resultOrNull = createLocal(__enclosing_instance.localConstr.dispose()); break; 
						case 2:  __enclosing_instance.resultOrNull = createError(__enclosing_instance.errorConstr.dispose().asString()); break; 							
						default: 
							throw SchemaException.err();
					}
				}
				public InnerVariantConstrForExprKind(Constr paramContainer)
				{
					this.__enclosing_instance = paramContainer;
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
		
		[JavaFlags(32), InnerAttribute(), JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class InnerVariantTraverserForExprKind:VariantTraverser
		{
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private ExprKind __enclosing_instance;
			/// <summary>
			/// Returns a traverser over the payload: the nested type's own traverser for global and
			/// local, and a simple string value for error.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (__enclosing_instance.isGlobal())
				{
					return __enclosing_instance.asGlobal().traverser();
				}
				else if (__enclosing_instance.isLocal())
				{
					return __enclosing_instance.asLocal().traverser();
				}
				else if (__enclosing_instance.isError())
				{
					return new SchemaTraverser(SimpleVal.createString(__enclosing_instance.asError()));
				}
				else
				{
					throw SchemaException.err();
				}
			}
			
			/// <summary>
			/// These names must stay identical to the SchemaField names in SCHEMA and to those
			/// accepted by typedVariantConstr.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (__enclosing_instance.isGlobal())
				{
					return "global";
				}
				else if (__enclosing_instance.isLocal())
				{
					return "local";
				}
				else if (__enclosing_instance.isError())
				{
					return "error";
				}
				else
				{
					throw SchemaException.err();
				}
			}
			
			public InnerVariantTraverserForExprKind(ExprKind paramContainer)
			{
				this.__enclosing_instance = paramContainer;
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
