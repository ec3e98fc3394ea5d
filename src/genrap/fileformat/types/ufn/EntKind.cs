/*
 * Models a five-way tagged choice whose variant number selects stProc (0), userQuery (1),
 * baseEntFilter (2), unionEnt (3) or unknownVariant (4). Variants 1–3 carry a non-null payload in
 * value; the other two carry none and are returned as shared instances by createStProc and
 * createUnknownVariant. Callers test the variant with the is methods and read payloads with the
 * matching as methods, which fail on the wrong variant. KindTraverser exposes the variant name and
 * payload to schema traversal, and Constr with its KindConstr rebuilds an instance from the same
 * names: choose one variant, fill any payload constructor, call done, then dispose.
 */
using schema.runtime.err;
using schema.runtime.accessors;
using schema.runtime.accessors.types;

using schema.runtime.types;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using genrap.fileformat.types.filterent;
namespace genrap.fileformat.types.ufn
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntKind : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA;
		
		public const System.String TYPE_NAME = "EntKind";
		
		private const int TYPE_HASH = 71918335;
		
		/// <summary>
		/// Cached hash code, with 0 meaning not yet computed; GetHashCode never stores 0, so a
		/// value is computed once.
		/// </summary>
		private int hash;
		
		private static readonly genrap.fileformat.types.ufn.EntKind CONST_STPROC;
		
		private static readonly genrap.fileformat.types.ufn.EntKind CONST_UNKNOWNVARIANT = new genrap.fileformat.types.ufn.EntKind(4);
		
		/// <summary>
		/// The constructors are private, and every caller shown passes 0–4, so the final else
		/// branches below only fire for a variant outside that range.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		/// <summary>
		/// Payload-free form, used for the stProc and unknownVariant singletons.
		/// </summary>
		private EntKind(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Rejects a null payload, so createUserQuery(null) fails here, and variants 1–3 always
		/// have a non-null value.
		/// </summary>
		private EntKind(int variant, System.Object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.fileformat.types.ufn.EntKind createStProc()
		{
			return CONST_STPROC;
		}
		public static genrap.fileformat.types.ufn.EntKind createUserQuery(System.String value)
		{
			return new genrap.fileformat.types.ufn.EntKind(1, value);
		}
		public static genrap.fileformat.types.ufn.EntKind createBaseEntFilter(genrap.fileformat.types.filterent.BaseEntFilter value)
		{
			return new genrap.fileformat.types.ufn.EntKind(2, value);
		}
		public static genrap.fileformat.types.ufn.EntKind createUnionEnt(genrap.fileformat.types.erschema.UnionEnt value)
		{
			return new genrap.fileformat.types.ufn.EntKind(3, value);
		}
		public static genrap.fileformat.types.ufn.EntKind createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		public virtual bool isStProc()
		{
			if (this.variant == 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public virtual bool isUserQuery()
		{
			return this.variant == 1?true:false;
		}
		/// <summary>
		/// The isUserQuery guard turns a request for the wrong payload into a SchemaException
		/// rather than a bad cast; asBaseEntFilter and asUnionEnt follow the same pattern.
		/// </summary>
		public virtual System.String asUserQuery()
		{
			schema.runtime.err.SchemaException.ensure(this.isUserQuery());
			return com.ms.vjsharp.lang.VerifierFix.genCastToString(this.value);
		}
		public virtual bool isBaseEntFilter()
		{
			return this.variant == 2?true:false;
		}
		public virtual genrap.fileformat.types.filterent.BaseEntFilter asBaseEntFilter()
		{
			schema.runtime.err.SchemaException.ensure(this.isBaseEntFilter());
			return (genrap.fileformat.types.filterent.BaseEntFilter) this.value;
		}
		public virtual bool isUnionEnt()
		{
			return this.variant == 3?true:false;
		}
		public virtual genrap.fileformat.types.erschema.UnionEnt asUnionEnt()
		{
			schema.runtime.err.SchemaException.ensure(this.isUnionEnt());
			return (genrap.fileformat.types.erschema.UnionEnt) this.value;
		}
		public virtual bool isUnknownVariant()
		{
			return this.variant == 4?true:false;
		}
		/// <summary>
		/// Tests the variants in order; only a variant outside 0–4 reaches the Err.errM throw.
		/// </summary>
		public virtual void  match()
		{
			if (this.isStProc())
			{
				
			}
			else if (this.isUserQuery())
			{
				
			}
			else if (this.isBaseEntFilter())
			{
				
			}
			else if (this.isUnionEnt())
			{
				
			}
			else if (this.isUnknownVariant())
			{
				
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Same dispatch as match, but for each variant that carries a payload it also calls the
		/// matching as accessor.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (this.isStProc())
			{
				
			}
			else if (this.isUserQuery())
			{
				this.asUserQuery();
			}
			else if (this.isBaseEntFilter())
			{
				this.asBaseEntFilter();
			}
			else if (this.isUnionEnt())
			{
				this.asUnionEnt();
			}
			else if (this.isUnknownVariant())
			{
				
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Payload variants print as name(payload), so a userQuery holding q prints userQuery(q);
		/// payload-free variants print just their name.
		/// </summary>
		public override System.String ToString()
		{
			if (this.isStProc())
			{
				return "stProc";
			}
			else if (this.isUserQuery())
			{
				return new System.Text.StringBuilder().Append("userQuery(").Append(this.asUserQuery()).Append(")").ToString();
			}
			else if (this.isBaseEntFilter())
			{
				return new System.Text.StringBuilder().Append("baseEntFilter(").Append(this.asBaseEntFilter()).Append(")").ToString();
			}
			else if (this.isUnionEnt())
			{
				return new System.Text.StringBuilder().Append("unionEnt(").Append(this.asUnionEnt()).Append(")").ToString();
			}
			else if (this.isUnknownVariant())
			{
				return "unknownVariant";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		/// <summary>
		/// null is never equal. Otherwise two kinds match when their variants agree and their
		/// values are both null or equal by Equals, so two separately created userQuery("q")
		/// instances are equal.
		/// </summary>
		public virtual bool eq(genrap.fileformat.types.ufn.EntKind obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (this.variant == obj.variant && (this.value == null?obj.value == null:(obj.value != null && this.value.Equals(obj.value))))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public override bool Equals(System.Object obj)
		{
			bool isEntKind = obj is genrap.fileformat.types.ufn.EntKind;
			if (isEntKind && this.eq((genrap.fileformat.types.ufn.EntKind) obj))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds the hash from the variant number. Variant 0 gives 0·(0−79)+1601 = 1601,
				// then XOR with TYPE_HASH because there is no value. Variant 1 gives 1·(1−79)+1601
				// = 1523, then XOR with the query string's hash from StringImpl.hashCode.
				int result = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					result ^= this.value is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value):com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
				}
				else
				{
					result ^= TYPE_HASH;
				}
				// If the XOR comes out 0, TYPE_HASH is stored instead, so 0 keeps meaning not
				// computed.
				this.hash = result != 0?result:TYPE_HASH;
			}
			return this.hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new KindTraverser(this));
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static genrap.fileformat.types.ufn.EntKind.Constr constructor()
		{
			return new genrap.fileformat.types.ufn.EntKind.Constr();
		}
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			private schema.runtime.accessors.constructors.SimpleConstr userQueryConstr;
			private genrap.fileformat.types.filterent.BaseEntFilter.Constr baseEntFilterConstr;
			private genrap.fileformat.types.erschema.UnionEnt.Constr unionEntConstr;
			/// <summary>
			/// −1 until a variant is picked; after that it holds the variant number the built
			/// EntKind will get.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Set by done; while it is null, dispose fails, and once it is set, a second done
			/// fails.
			/// </summary>
			private genrap.fileformat.types.ufn.EntKind resultOrNull;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				userQueryConstr = null;
				baseEntFilterConstr = null;
				unionEntConstr = null;
				chosen = - 1;
				resultOrNull = null;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new KindConstr(this));
			}
			public virtual genrap.fileformat.types.ufn.EntKind dispose()
			{
				schema.runtime.err.SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class KindConstr : VariantConstr
			{
				/// <summary>
				/// Handles variants that carry a payload. It records the choice, creates the
				/// matching sub-constructor and returns it untyped so the caller can fill in the
				/// payload; that sub-constructor is disposed only in done. The chosen == −1 check
				/// allows one choice per Constr, and any other name, including stProc, throws.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(owner.chosen == - 1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "userQuery"))
					{
						owner.chosen = 1;
						owner.userQueryConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new UntypedConstr(owner.userQueryConstr);
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "baseEntFilter"))
					{
						owner.chosen = 2;
						owner.baseEntFilterConstr = genrap.fileformat.types.filterent.BaseEntFilter.constructor();
						return owner.baseEntFilterConstr.asUntyped();
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unionEnt"))
					{
						owner.chosen = 3;
						owner.unionEntConstr = genrap.fileformat.types.erschema.UnionEnt.constructor();
						return owner.unionEntConstr.asUntyped();
					}
					else
					{
						throw SchemaException.err();
					}
				}
				/// <summary>
				/// Counterpart for variants without payload: only stProc and unknownVariant are
				/// accepted, and a name that needs a payload throws here.
				/// </summary>
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					schema.runtime.err.SchemaException.ensure(owner.chosen == - 1);
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "stProc"))
					{
						owner.chosen = 0;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, "unknownVariant"))
					{
						owner.chosen = 4;
					}
					else
					{
						throw schema.runtime.err.SchemaException.err();
					}
				}
				public virtual void  done()
				{
					bool notYetDone = owner.resultOrNull == null;
					schema.runtime.err.SchemaException.ensure(notYetDone);
				{
						// Builds the result from chosen, disposing the sub-constructor picked
						// earlier. If no variant was chosen, chosen is still −1 and the default
						// branch throws.
						switch (owner.chosen)
						{
							
							case 0: 
							{
								owner.resultOrNull = genrap.fileformat.types.ufn.EntKind.createStProc();
								break;
							}
							
							case 1: 
							{
								owner.resultOrNull = genrap.fileformat.types.ufn.EntKind.createUserQuery(owner.userQueryConstr.dispose().asString());
								break;
							}
							
							case 2: 
							{
								owner.resultOrNull = genrap.fileformat.types.ufn.EntKind.createBaseEntFilter(owner.baseEntFilterConstr.dispose());
								break;
							}
							
							case 3: 
							{
								owner.resultOrNull = genrap.fileformat.types.ufn.EntKind.createUnionEnt(owner.unionEntConstr.dispose());
								break;
							}
							
							case 4: 
							{
								owner.resultOrNull = genrap.fileformat.types.ufn.EntKind.createUnknownVariant();
								break;
							}
							
							default: 
							{
								throw schema.runtime.err.SchemaException.err();
							}
						
						}
					}
				}
				public KindConstr(genrap.fileformat.types.ufn.EntKind.Constr owner) : base()
				{
					this.owner = owner;
				}
				
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private genrap.fileformat.types.ufn.EntKind.Constr owner;
			}

		}
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class KindTraverser : VariantTraverser
		{
			/// <summary>
			/// Returns null for the payload-free variants, a string value for userQuery, and the
			/// payload's own traverser for baseEntFilter and unionEnt, so traversal continues into
			/// those nested types.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (this.kind.isStProc())
				{
					return null;
				}
				else if (this.kind.isUserQuery())
				{
					return new SchemaTraverser(SimpleVal.createString(this.kind.asUserQuery()));
				}
				else if (this.kind.isBaseEntFilter())
				{
					return this.kind.asBaseEntFilter().traverser();
				}
				else if (this.kind.isUnionEnt())
				{
					return this.kind.asUnionEnt().traverser();
				}
				else if (this.kind.isUnknownVariant())
				{
					return null;
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}
			/// <summary>
			/// These names are the same strings KindConstr accepts, so a traversed EntKind can be
			/// rebuilt through Constr as the same variant.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (this.kind.isStProc())
				{
					return "stProc";
				}
				else if (this.kind.isUserQuery())
				{
					return "userQuery";
				}
				else if (this.kind.isBaseEntFilter())
				{
					return "baseEntFilter";
				}
				else if (this.kind.isUnionEnt())
				{
					return "unionEnt";
				}
				else if (this.kind.isUnknownVariant())
				{
					return "unknownVariant";
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}
			public KindTraverser(genrap.fileformat.types.ufn.EntKind kind) : base()
			{
				this.kind = kind;
			}
			
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private genrap.fileformat.types.ufn.EntKind kind;
		}
		/// <summary>
		/// Creates SCHEMA and the stProc singleton, and assigns CONST_UNKNOWNVARIANT a variant-4
		/// instance, before the factory methods are first used.
		/// </summary>
		static EntKind()
		{
			SCHEMA = new schema.runtime.types.Schema(typeof(EntKind));
			CONST_STPROC = new genrap.fileformat.types.ufn.EntKind(0);
			CONST_UNKNOWNVARIANT = new genrap.fileformat.types.ufn.EntKind(4);
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
