/*
 * Models a tagged union of query "for" expressions. Each instance holds an integer variant tag
 * and, for four of the six variants, a non-null payload object. The two variants without a payload
 * are shared static instances, while the others are built by the create methods or the mk
 * shortcuts. The is and as accessors check the tag before casting the payload. Equality and
 * hashing combine the tag with the payload's own Equals and hash. Constr and its ChoiceConstr view
 * rebuild an instance by variant name, and Traverser reports that name and a traverser for the
 * payload, using the same name strings.
 */
using genrap.fileformatold.types;
using genrap.fileformatold.types.query;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformatold.types.query {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ForExpr : schema.runtime.datatypes.ImmObject {
		public static readonly Schema SCHEMA = new Schema(typeof(ForExpr));
		public const string TYPE_NAME = "ForExpr";
		private const int TYPE_HASH = 986039870;
		private int hash;
		/// <summary>
		/// Variants 3 and 5 have no payload, so one shared instance of each is reused by
		/// createIterGroup and createError; comparing these two by reference is enough.
		/// </summary>
		private static readonly ForExpr CONST_ITERGROUP = new ForExpr(3);
		private static readonly ForExpr CONST_ERROR = new ForExpr(5);
		/// <summary>
		/// Tag meaning: 0 forEntity, 1 forJoin, 2 groupBy, 3 iterGroup, 4 iterGroupExt, 5 error.
		/// The private constructors are only called with these six values.
		/// </summary>
		private readonly int variant;
		private readonly object value;
		private ForExpr(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Constructor for payload-carrying variants; a null payload fails here, so
		/// createForEntity(null) and the other payload factories throw instead of building an empty
		/// variant.
		/// </summary>
		private ForExpr(int variant, object value) {
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		// Constructors
		public static ForExpr createForEntity(ForEntity value) {
			return new ForExpr(0, value);
		}
		public static ForExpr createForJoin(ForEntities value) {
			return new ForExpr(1, value);
		}
		public static ForExpr createGroupBy(GroupByExpr value) {
			return new ForExpr(2, value);
		}
		public static ForExpr createIterGroup() {
			return ForExpr.CONST_ITERGROUP;
		}
		public static ForExpr createIterGroupExt(IterGroupExpr value) {
			return new ForExpr(4, value);
		}
		public static ForExpr createError() {
			return ForExpr.CONST_ERROR;
		}
		/// <summary>
		/// Shortcuts that build the payload from its parts and wrap it in one call; the payload's
		/// own create method applies its checks, for example the non-null domain and filter in
		/// ForEntity.create.
		/// </summary>
		public static ForExpr mkForEntity(DomainExpr domain, ValueExprWithText filter) {
			return ForExpr.createForEntity(ForEntity.create(domain, filter));
		}
		public static ForExpr mkGroupBy(ForEntity iter, GroupByForExpr iterExtOrNull, GroupItem group, GroupItems groupItems, ValueExpr filter) {
			return ForExpr.createGroupBy(GroupByExpr.create(iter, iterExtOrNull, group, groupItems, filter));
		}
		public static ForExpr mkIterGroupExt(int @ref, ValueExpr filter) {
			return ForExpr.createIterGroupExt(IterGroupExpr.create(@ref, filter));
		}
		// Smart accessors
		public virtual bool isForEntity() {
			return this.variant == 0;
		}
		/// <summary>
		/// Fails when called on another variant instead of returning null or casting wrongly; the
		/// other as methods guard their casts in the same way.
		/// </summary>
		public virtual ForEntity asForEntity() {
			SchemaException.ensure(this.isForEntity());
			return (ForEntity)this.value;
		}
		public virtual bool isForJoin() {
			return this.variant == 1;
		}
		public virtual ForEntities asForJoin() {
			SchemaException.ensure(this.isForJoin());
			return (ForEntities)this.value;
		}
		public virtual bool isGroupBy() {
			return this.variant == 2;
		}
		public virtual GroupByExpr asGroupBy() {
			SchemaException.ensure(this.isGroupBy());
			return (GroupByExpr)this.value;
		}
		public virtual bool isIterGroup() {
			return this.variant == 3;
		}
		public virtual bool isIterGroupExt() {
			return this.variant == 4;
		}
		public virtual IterGroupExpr asIterGroupExt() {
			SchemaException.ensure(this.isIterGroupExt());
			return (IterGroupExpr)this.value;
		}
		public virtual bool isError() {
			return this.variant == 5;
		}
		// Match functions
		public virtual void match() {
			if (this.isForEntity()) {
			} else if (this.isForJoin()) {
			} else if (this.isGroupBy()) {
			} else if (this.isIterGroup()) {
			} else if (this.isIterGroupExt()) {
			} else if (this.isError()) {
			} else {
				throw Err.errM((object)this);
			}
		}
		public virtual void matchUnpack() {
			if (this.isForEntity()) {
				this.asForEntity();
			} else if (this.isForJoin()) {
				this.asForJoin();
			} else if (this.isGroupBy()) {
				this.asGroupBy();
			} else if (this.isIterGroup()) {
			} else if (this.isIterGroupExt()) {
				this.asIterGroupExt();
			} else if (this.isError()) {
			} else {
				throw Err.errM((object)this);
			}
		}
		// Smart ToString()
		public override string ToString() {
			if (this.isForEntity()) {
				return new global::java.lang.StringBuffer().append("forEntity(").append(this.asForEntity()).append(")").ToString();
			}
			if (this.isForJoin()) {
				return new global::java.lang.StringBuffer().append("forJoin(").append(this.asForJoin()).append(")").ToString();
			}
			if (this.isGroupBy()) {
				return new global::java.lang.StringBuffer().append("groupBy(").append(this.asGroupBy()).append(")").ToString();
			}
			if (this.isIterGroup()) {
				return "iterGroup";
			}
			if (this.isIterGroupExt()) {
				return new global::java.lang.StringBuffer().append("iterGroupExt(").append(this.asIterGroupExt()).append(")").ToString();
			}
			if (this.isError()) {
				return "error";
			}
			throw SchemaException.err();
		}
		// Structurally eq
		public virtual bool eq(ForExpr obj) {
			if (obj == null) {
				return false;
			}
			return this == obj||this.variant == obj.variant&&(this.value == null?obj.value == null:obj.value != null&&this.value.Equals(obj.value));
		}
		// Structural Equals
		public override bool Equals(object obj) {
			return obj is ForExpr&&eq((ForExpr)obj);
		}
		// Structural HashCode
		public override int GetHashCode() {
			// The seed depends only on the tag: variant 0 gives 0*(-79)+1601 = 1601, and variant 3
			// gives 3*(-76)+1601 = 1373. A payload hash is XORed into the seed, and variants
			// without a payload XOR in TYPE_HASH instead. A zero result is replaced by TYPE_HASH
			// so the cache stays valid.
			if (this.hash == 0) {
				int h = this.variant*(this.variant-79)+1601;
				if (this.value != null) {
					h ^= !(this.value is string)?global::com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value):global::com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value);
				} else {
					h ^= ForExpr.TYPE_HASH;
				}
				this.hash = h != 0?h:ForExpr.TYPE_HASH;
			}
			return this.hash;
		}
		/// <summary>
		/// Exposes this value as a variant traverser: consumers ask for the variant name first and
		/// then for the payload traverser.
		/// </summary>
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser((VariantTraverser)new ForExpr.Traverser(this));
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static ForExpr.Constr constructor() {
			return new ForExpr.Constr();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
        /// For constructors
        /// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr {
			/// <summary>
			/// Only the child builder for the chosen variant is ever set; the others stay null.
			/// </summary>
			private ForEntity.Constr forEntityConstr;
			private ForEntities.Constr forJoinConstr;
			private GroupByExpr.Constr groupByConstr;
			private IterGroupExpr.Constr iterGroupExtConstr;
			/// <summary>
			/// Tag of the chosen variant with the same numbering as ForExpr, or -1 while nothing
			/// has been chosen yet.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Set once by ChoiceConstr.done; dispose refuses to return anything until then.
			/// </summary>
			private ForExpr resultOrNull;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr() {
				this.forEntityConstr = null;
				this.forJoinConstr = null;
				this.groupByConstr = null;
				this.iterGroupExtConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr((VariantConstr)new ForExpr.Constr.ChoiceConstr(this));
			}
			/// <summary>
			/// Returns the value built by done, and may be called more than once to get the same
			/// instance.
			/// </summary>
			public virtual ForExpr dispose() {
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone() {
				global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString() {
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class ChoiceConstr : VariantConstr {
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				private ForExpr.Constr builder;
				/// <summary>
				/// Handles the four variants that carry a payload. It records the tag and returns
				/// the untyped view of a new child builder, which the caller must fill and finish
				/// before done. Only one variant may be chosen, and an unknown name or a
				/// payload-free name such as "error" throws.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName) {
					SchemaException.ensure(this.builder.chosen == -1);
					if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"forEntity")) {
						this.builder.chosen = 0;
						this.builder.forEntityConstr = ForEntity.constructor();
						return this.builder.forEntityConstr.asUntyped();
					}
					if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"forJoin")) {
						this.builder.chosen = 1;
						this.builder.forJoinConstr = ForEntities.constructor();
						return this.builder.forJoinConstr.asUntyped();
					}
					if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"groupBy")) {
						this.builder.chosen = 2;
						this.builder.groupByConstr = GroupByExpr.constructor();
						return this.builder.groupByConstr.asUntyped();
					}
					if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"iterGroupExt")) {
						this.builder.chosen = 4;
						this.builder.iterGroupExtConstr = IterGroupExpr.constructor();
						return this.builder.iterGroupExtConstr.asUntyped();
					}
					throw SchemaException.err();
				}
				/// <summary>
				/// Handles the two variants without a payload; passing a payload-carrying name here
				/// throws, as does choosing a second time.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName) {
					SchemaException.ensure(this.builder.chosen == -1);
					if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"iterGroup")) {
						this.builder.chosen = 3;
					} else if (global::com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"error")) {
						this.builder.chosen = 5;
					} else {
						throw SchemaException.err();
					}
				}
				/// <summary>
				/// Builds the result from the chosen tag. For payload variants this disposes the
				/// child builder, which fails unless that child was finished first. If no variant
				/// was chosen (tag -1), this throws, and a second call fails the resultOrNull
				/// check.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(this.builder.resultOrNull == null);
					switch (this.builder.chosen) {
						case 0:
							this.builder.resultOrNull = ForExpr.createForEntity(this.builder.forEntityConstr.dispose());
							break;
						case 1:
							this.builder.resultOrNull = ForExpr.createForJoin(this.builder.forJoinConstr.dispose());
							break;
						case 2:
							this.builder.resultOrNull = ForExpr.createGroupBy(this.builder.groupByConstr.dispose());
							break;
						case 3:
							this.builder.resultOrNull = ForExpr.createIterGroup();
							break;
						case 4:
							this.builder.resultOrNull = ForExpr.createIterGroupExt(this.builder.iterGroupExtConstr.dispose());
							break;
						case 5:
							this.builder.resultOrNull = ForExpr.createError();
							break;
						default:
							throw SchemaException.err();
					}
				}
				public ChoiceConstr(ForExpr.Constr builder) : base() {
					this.builder = builder;
					if (builder == null) {
						global::com.ms.vjsharp.lang.ObjectImpl.getClass(builder);
					}
				}
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual object MemberwiseClone() {
					global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString() {
					return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		/// <summary>
        /// For traverser
        /// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class Traverser : VariantTraverser {
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private ForExpr expr;
			/// <summary>
			/// Returns null for iterGroup and error because they have no payload; callers should
			/// read getVariantName to tell these cases apart.
			/// </summary>
			public virtual SchemaTraverser tryGetValue() {
				if (this.expr.isForEntity()) {
					return this.expr.asForEntity().traverser();
				}
				if (this.expr.isForJoin()) {
					return this.expr.asForJoin().traverser();
				}
				if (this.expr.isGroupBy()) {
					return this.expr.asGroupBy().traverser();
				}
				if (this.expr.isIterGroup()) {
					return null;
				}
				if (this.expr.isIterGroupExt()) {
					return this.expr.asIterGroupExt().traverser();
				}
				if (this.expr.isError()) {
					return null;
				}
				throw SchemaException.err();
			}
			/// <summary>
			/// Returns the same name strings that ChoiceConstr accepts, so a name read here can be
			/// passed back to the builder to choose the same variant.
			/// </summary>
			public virtual string getVariantName() {
				if (this.expr.isForEntity()) {
					return "forEntity";
				}
				if (this.expr.isForJoin()) {
					return "forJoin";
				}
				if (this.expr.isGroupBy()) {
					return "groupBy";
				}
				if (this.expr.isIterGroup()) {
					return "iterGroup";
				}
				if (this.expr.isIterGroupExt()) {
					return "iterGroupExt";
				}
				if (this.expr.isError()) {
					return "error";
				}
				throw SchemaException.err();
			}
			public Traverser(ForExpr expr) : base() {
				this.expr = expr;
				if (expr == null) {
					global::com.ms.vjsharp.lang.ObjectImpl.getClass(expr);
				}
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual object MemberwiseClone() {
				global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString() {
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
} // namespace genrap.fileformatold.types.query
