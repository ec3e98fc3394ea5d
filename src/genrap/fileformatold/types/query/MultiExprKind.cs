/*
 * Represents the kind of a multi-value expression as a tagged variant: an int tag from 0 to 8 plus
 * an optional payload, and only tag 3 (userFunc) carries one, a FunctionRef. The factories hand
 * out shared preallocated instances for the payload-free tags and allocate only for userFunc. The
 * nested Constr builds an instance step by step through a VariantConstr adapter: choose a variant
 * name, fill the nested FunctionRef builder for userFunc, call done, then dispose. KindTraverser
 * goes the other way and exposes an existing instance as a variant name plus an optional nested
 * traverser.
 */
using System;

namespace genrap.fileformatold.types.query
{

	using SchemaException = schema.runtime.err.SchemaException;
	using FunctionRef = genrap.fileformatold.types.erschema.FunctionRef;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using VariantConstr = schema.runtime.accessors.constructors.VariantConstr;
	using Schema = schema.runtime.types.Schema;

	// Instances of type MultiExprKind are immutable: they are safe to share
	// and to use in any context.
	public class MultiExprKind : schema.runtime.datatypes.ImmObject
	{
		public static readonly Schema SCHEMA = Schemas.SCHEMA_26;
		public const string TYPE_NAME = "MultiExprKind";
		/// <summary>
		/// Mixed into GetHashCode for payload-free variants, and also the fallback when the
		/// computed hash is zero.
		/// </summary>
		private const int TYPE_HASH = 613648226;
		/// <summary>
		/// Lazily cached hash where zero means not yet computed; GetHashCode stores a nonzero
		/// value, so the work is done once.
		/// </summary>
		private int hash = 0;
		/// <summary>
		/// Singletons for every tag except 3, so payload-free kinds cost no allocation and compare
		/// equal by reference; tag 3 has no singleton because each instance needs its own
		/// FunctionRef.
		/// </summary>
		private static readonly MultiExprKind CONST_SUBSTRING = new MultiExprKind(0);
		private static readonly MultiExprKind CONST_INLIST = new MultiExprKind(1);
		private static readonly MultiExprKind CONST_IFELSE = new MultiExprKind(2);
		private static readonly MultiExprKind CONST_TODAY = new MultiExprKind(4);
		private static readonly MultiExprKind CONST_CREATEDATE = new MultiExprKind(5);
		private static readonly MultiExprKind CONST_CREATETIME = new MultiExprKind(6);
		private static readonly MultiExprKind CONST_STRCAT = new MultiExprKind(7);
		private static readonly MultiExprKind CONST_INFIXSTRCAT = new MultiExprKind(8);
		/// <summary>
		/// Tag that selects the variant; the isX methods and the builder's chosen field use the
		/// same numbering, 0 to 8.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Holds the FunctionRef for tag 3 and is null for every other tag.
		/// </summary>
		private readonly object value;
		
		private MultiExprKind(int variant)
		{
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Used only for tag 3; it rejects a null payload, so asUserFunc never returns null.
		/// </summary>
		private MultiExprKind(int variant, object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static MultiExprKind createSubstring()
		{
			return CONST_SUBSTRING;
		}
		
		public static MultiExprKind createInList()
		{
			return CONST_INLIST;
		}
		
		public static MultiExprKind createIfElse()
		{
			return CONST_IFELSE;
		}
		
		/// <summary>
		/// Unlike the other factories, this allocates a new instance on each call, so two userFunc
		/// kinds are equal only through eq, which compares their FunctionRef values.
		/// </summary>
		public static MultiExprKind createUserFunc(FunctionRef value)
		{
			return new MultiExprKind(3, value);
		}
		
		public static MultiExprKind createToday()
		{
			return CONST_TODAY;
		}
		
		public static MultiExprKind createCreateDate()
		{
			return CONST_CREATEDATE;
		}
		
		public static MultiExprKind createCreateTime()
		{
			return CONST_CREATETIME;
		}
		
		public static MultiExprKind createStrCat()
		{
			return CONST_STRCAT;
		}
		
		public static MultiExprKind createInfixStrCat()
		{
			return CONST_INFIXSTRCAT;
		}
		
		public virtual bool isSubstring()
		{
			return variant == 0;
		}
		
		public virtual bool isInList()
		{
			return variant == 1;
		}
		
		public virtual bool isIfElse()
		{
			return variant == 2;
		}
		
		public virtual bool isUserFunc()
		{
			return variant == 3;
		}
		
		/// <summary>
		/// Fails with a SchemaException on any other variant, so callers check isUserFunc first.
		/// </summary>
		public virtual FunctionRef asUserFunc()
		{
			SchemaException.ensure(isUserFunc());
			return ((FunctionRef) value);
		}
		
		public virtual bool isToday()
		{
			return variant == 4;
		}
		
		public virtual bool isCreateDate()
		{
			return variant == 5;
		}
		
		public virtual bool isCreateTime()
		{
			return variant == 6;
		}
		
		public virtual bool isStrCat()
		{
			return variant == 7;
		}
		
		public virtual bool isInfixStrCat()
		{
			return variant == 8;
		}
		
		/// <summary>
		/// Walks the variants in tag order and throws through Err.errM only for a tag outside 0 to
		/// 8; no branch returns data.
		/// </summary>
		public virtual void  match()
		{
			if (isSubstring())
				return ;
			else if (isInList())
				return ;
			else if (isIfElse())
				return ;
			else if (isUserFunc())
				return ;
			else if (isToday())
				return ;
			else if (isCreateDate())
				return ;
			else if (isCreateTime())
				return ;
			else if (isStrCat())
				return ;
			else if (isInfixStrCat())
				return ;
			else
				throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// Same dispatch as match, except that the userFunc branch reads the payload through
		/// asUserFunc.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isSubstring())
				return ;
			else if (isInList())
				return ;
			else if (isIfElse())
				return ;
			else if (isUserFunc())
				asUserFunc();
			else if (isToday())
				return ;
			else if (isCreateDate())
				return ;
			else if (isCreateTime())
				return ;
			else if (isStrCat())
				return ;
			else if (isInfixStrCat())
				return ;
			else
				throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// The names match those the builder accepts and KindTraverser.getVariantName reports;
		/// userFunc appends its payload, e.g. userFunc(f), where f is the FunctionRef's own string
		/// form.
		/// </summary>
		public override string ToString()
		{
			if (isSubstring())
				return "substring";
			if (isInList())
				return "inList";
			if (isIfElse())
				return "ifElse";
			if (isUserFunc())
				return "userFunc(" + asUserFunc() + ")";
			if (isToday())
				return "today";
			if (isCreateDate())
				return "createDate";
			if (isCreateTime())
				return "createTime";
			if (isStrCat())
				return "strCat";
			if (isInfixStrCat())
				return "infixStrCat";
			throw SchemaException.err();
		}
		
		/// <summary>
		/// Equal when the tags match and the payloads are either both null or equal by Equals;
		/// reference equality short-circuits the shared singletons.
		/// </summary>
		public virtual bool eq(MultiExprKind obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is MultiExprKind && eq((MultiExprKind) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Tag-dependent seed; for example, tag 3 gives 3 * (3 - 79) + 1601 = 1373, and tag
				// 0 gives 1601.
				int hc = variant * (variant - 79) + 1601;
				if (value != null)
					hc ^= value is System.String?javaStringHash((System.String) value):value.GetHashCode();
				else
					hc ^= TYPE_HASH;
				// A zero result is replaced by TYPE_HASH, so the cached value is never the
				// not-yet-computed marker.
				hash = hc != 0?hc:TYPE_HASH;
			}
			return hash;
		}
		
		/// <summary>
		/// Polynomial hash with multiplier 31, the same scheme as Java's String.hashCode; unchecked
		/// lets it wrap on overflow. Example: "ab" gives 31 * 97 + 98 = 3105.
		/// </summary>
		private static int javaStringHash(System.String s)
		{
			int h = 0;
			foreach (char ch in s)
				h = unchecked(31 * h + ch);
			return h;
		}
		
		/// <summary>
		/// Wraps a KindTraverser in a SchemaTraverser so generic schema code can read this value.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new KindTraverser(this));
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		/// <summary>
		/// Single-use builder: pick exactly one variant through KindConstr, call done, then call
		/// dispose to get the result.
		/// </summary>
		public class Constr
		{
			public Constr()
			{
			}
			
			/// <summary>
			/// Nested builder for the FunctionRef payload, created only when userFunc is chosen.
			/// </summary>
			private FunctionRef.Constr userFuncConstr = null;
			/// <summary>
			/// Chosen tag, or -1 while no variant has been picked; both variant methods require -1,
			/// so a second choice fails.
			/// </summary>
			private int chosen = - 1;
			private MultiExprKind resultOrNull = null;
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new KindConstr(this));
			}
			
			/// <summary>
			/// Fails until done has run on the KindConstr.
			/// </summary>
			public virtual MultiExprKind dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			
			public class KindConstr : VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private Constr owner;
				
				/// <summary>
				/// Handles only variants that carry a payload, which here means userFunc alone; the
				/// caller must fill the returned nested builder before done.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(this.owner.chosen == -1);
					if (variantName == "userFunc") {
						this.owner.chosen = 3;
						this.owner.userFuncConstr = FunctionRef.constructor();
						return this.owner.userFuncConstr.asUntyped();
					}
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Handles payload-free variants by name; passing userFunc or an unknown name
				/// throws.
				/// </summary>
				public virtual void  untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(this.owner.chosen == -1);
					if (variantName == "substring") {
						this.owner.chosen = 0;
						return ;
					}
					if (variantName == "inList") {
						this.owner.chosen = 1;
						return ;
					}
					if (variantName == "ifElse") {
						this.owner.chosen = 2;
						return ;
					}
					if (variantName == "today") {
						this.owner.chosen = 4;
						return ;
					}
					if (variantName == "createDate") {
						this.owner.chosen = 5;
						return ;
					}
					if (variantName == "createTime") {
						this.owner.chosen = 6;
						return ;
					}
					if (variantName == "strCat") {
						this.owner.chosen = 7;
						return ;
					}
					if (variantName == "infixStrCat") {
						this.owner.chosen = 8;
						return ;
					}
					throw SchemaException.err();
				}
				
				/// <summary>
				/// Allowed only once. With no variant chosen the tag is still -1 and the default
				/// case throws; for userFunc, disposing the nested builder fails unless that
				/// builder was completed.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen)
					{
						
						case 0: 
						{
							this.owner.resultOrNull = MultiExprKind.createSubstring();
							break;
						}
						
						case 1: 
						{
							this.owner.resultOrNull = MultiExprKind.createInList();
							break;
						}
						
						case 2: 
						{
							this.owner.resultOrNull = MultiExprKind.createIfElse();
							break;
						}
						
						case 3: 
						{
							this.owner.resultOrNull = MultiExprKind.createUserFunc(this.owner.userFuncConstr.dispose());
							break;
						}
						
						case 4: 
						{
							this.owner.resultOrNull = MultiExprKind.createToday();
							break;
						}
						
						case 5: 
						{
							this.owner.resultOrNull = MultiExprKind.createCreateDate();
							break;
						}
						
						case 6: 
						{
							this.owner.resultOrNull = MultiExprKind.createCreateTime();
							break;
						}
						
						case 7: 
						{
							this.owner.resultOrNull = MultiExprKind.createStrCat();
							break;
						}
						
						case 8: 
						{
							this.owner.resultOrNull = MultiExprKind.createInfixStrCat();
							break;
						}
						
						default: 
						{
							throw SchemaException.err();
						}
						
					}
				}
				
				/// <summary>
				/// The field is assigned before the null check, but a null owner still throws
				/// NullReferenceException at construction.
				/// </summary>
				public KindConstr(Constr owner) : base()
				{
					this.owner = owner;
					if (owner == null)
					{
						throw new System.NullReferenceException();
					}
				}
			}
		}
		
		public class KindTraverser : VariantTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private MultiExprKind owner;
			
			/// <summary>
			/// Returns a nested traverser only for userFunc, whose payload is a FunctionRef; every
			/// payload-free variant yields null.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (this.owner.isSubstring())
					return null;
				if (this.owner.isInList())
					return null;
				if (this.owner.isIfElse())
					return null;
				if (this.owner.isUserFunc())
					return this.owner.asUserFunc().traverser();
				if (this.owner.isToday())
					return null;
				if (this.owner.isCreateDate())
					return null;
				if (this.owner.isCreateTime())
					return null;
				if (this.owner.isStrCat())
					return null;
				if (this.owner.isInfixStrCat())
					return null;
				throw SchemaException.err();
			}
			
			/// <summary>
			/// Reports the bare variant name, without the payload that ToString appends for
			/// userFunc.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (this.owner.isSubstring())
					return "substring";
				if (this.owner.isInList())
					return "inList";
				if (this.owner.isIfElse())
					return "ifElse";
				if (this.owner.isUserFunc())
					return "userFunc";
				if (this.owner.isToday())
					return "today";
				if (this.owner.isCreateDate())
					return "createDate";
				if (this.owner.isCreateTime())
					return "createTime";
				if (this.owner.isStrCat())
					return "strCat";
				if (this.owner.isInfixStrCat())
					return "infixStrCat";
				throw SchemaException.err();
			}
			
			public KindTraverser(MultiExprKind owner) : base()
			{
				this.owner = owner;
				if (owner == null)
				{
					throw new System.NullReferenceException();
				}
			}
		}
	}
}
