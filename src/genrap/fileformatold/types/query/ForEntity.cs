/*
 * Defines an immutable query record that pairs a required domain expression with a required filter
 * expression, and offers three ways to handle it: direct construction, a field-by-field builder,
 * and a traverser that reads the fields back by index. The builder works in steps. Constr holds
 * the state, and FieldConstr is the StructConstr view that opens one child constructor per field,
 * in order. It closes each child before opening the next, and done must be called before dispose.
 * Equality and hashing are structural over both fields, and the hash is cached after the first
 * computation.
 */
using genrap.fileformatold.types;
using genrap.fileformatold.types.query;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformatold.types.query {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ForEntity : schema.runtime.datatypes.ImmObject {
		public static readonly Schema SCHEMA = new Schema(typeof(ForEntity));
		public const string TYPE_NAME = "ForEntity";
		/// <summary>
		/// Seed for GetHashCode, also stored in place of a computed hash that comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -1612578324;
		/// <summary>
		/// Cached hash; zero means not yet computed, which is why a computed zero is never stored.
		/// </summary>
		private int hash;
		private readonly DomainExpr domain;
		private readonly ValueExprWithText filter;
		private ForEntity(DomainExpr domain, ValueExprWithText filter) {
			this.hash = 0;
			this.domain = domain;
			this.filter = filter;
		}
		/// <summary>
		/// Rejects null for either field, and every other path to an instance (the set methods and
		/// Constr.dispose) also checks or goes through here, so both fields are always non-null.
		/// </summary>
		public static ForEntity create(DomainExpr domain, ValueExprWithText filter) {
			SchemaException.ensure(domain != null);
			SchemaException.ensure(filter != null);
			return new ForEntity(domain, filter);
		}
		public virtual DomainExpr getDomain() {
			return this.domain;
		}
		public virtual ValueExprWithText getFilter() {
			return this.filter;
		}
		/// <summary>
		/// Returns a fresh instance with a reset hash cache and leaves this one unchanged;
		/// setFilter follows the same pattern.
		/// </summary>
		public virtual ForEntity setDomain(DomainExpr domain) {
			SchemaException.ensure(domain != null);
			return new ForEntity(domain, this.filter);
		}
		public virtual ForEntity setFilter(ValueExprWithText filter) {
			SchemaException.ensure(filter != null);
			return new ForEntity(this.domain, filter);
		}
		public override bool Equals(object obj) {
			return obj is ForEntity&&eq((ForEntity)obj);
		}
		/// <summary>
		/// Short-circuits on identity, then compares domain and filter with their own eq methods,
		/// so two separately built instances with equal parts are equal.
		/// </summary>
		public virtual bool eq(ForEntity obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return ForEntity.eqDomain(this, obj)&&ForEntity.eqFilter(this, obj);
		}
		private static bool eqDomain(ForEntity o1, ForEntity o2) {
			DomainExpr f1 = o1.getDomain();
			DomainExpr f2 = o2.getDomain();
			if (f1 == null) {
				return f2 == null;
			}
			return f2 != null&&f1.eq(f2);
		}
		private static bool eqFilter(ForEntity o1, ForEntity o2) {
			ValueExprWithText f1 = o1.getFilter();
			ValueExprWithText f2 = o2.getFilter();
			if (f1 == null) {
				return f2 == null;
			}
			return f2 != null&&f1.eq(f2);
		}
		public override string ToString() {
			global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer();
			sb.append("{");
			sb.append("domain=");
			sb.append(this.getDomain());
			sb.append(", ");
			sb.append("filter=");
			sb.append(this.getFilter());
			sb.append("}");
			return sb.ToString();
		}
		/// <summary>
		/// Dereferences both fields without null checks, relying on the non-null rule enforced in
		/// create. Each field hash is offset by its own constant before being XORed into the type
		/// seed. If the result happens to be zero, the seed is stored instead, so the zero sentinel
		/// keeps meaning "not computed" and the work is not repeated on every call.
		/// </summary>
		public override int GetHashCode() {
			if (this.hash == 0) {
				int h = ForEntity.TYPE_HASH;
				h ^= this.domain.GetHashCode()+1644305940;
				h ^= this.filter.GetHashCode()+1696011464;
				this.hash = h != 0?h:ForEntity.TYPE_HASH;
			}
			return this.hash;
		}
		/// <summary>
		/// Wraps a Traverser as a struct traverser so that generic schema code can walk the two
		/// fields by index.
		/// </summary>
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser((StructTraverser)new ForEntity.Traverser(this));
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static ForEntity.Constr constructor() {
			return new ForEntity.Constr();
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
			/// Index of the next field to open: 0 is domain, 1 is filter, and 2 means both have
			/// been opened.
			/// </summary>
			private int next;
			private bool isDone;
			/// <summary>
			/// Child builder for the field opened most recently, kept until the next step disposes
			/// it into domainVal; filterConstrOrNull is handled the same way for filterVal.
			/// </summary>
			private DomainExpr.Constr domainConstrOrNull;
			private ValueExprWithText.Constr filterConstrOrNull;
			private DomainExpr domainVal;
			private ValueExprWithText filterVal;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr() {
				this.next = 0;
				this.isDone = false;
				this.domainConstrOrNull = null;
				this.filterConstrOrNull = null;
			}
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr((StructConstr)new ForEntity.Constr.FieldConstr(this));
			}
			/// <summary>
			/// Fails unless FieldConstr.done has run, so a caller cannot obtain a ForEntity from a
			/// half-filled builder.
			/// </summary>
			public virtual ForEntity dispose() {
				SchemaException.ensure(this.isDone);
				return ForEntity.create(this.domainVal, this.filterVal);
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
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : StructConstr {
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private ForEntity.Constr builder;
				/// <summary>
				/// Uses next-1 to find the field opened last and turns its child builder into a
				/// value, nulling the builder afterward. When next is 0 nothing has been opened, so
				/// there is nothing to close. Any index beyond 1 throws.
				/// </summary>
				private void disposePrevious() {
					switch (this.builder.next-1) {
						case -1:
							break;
						case 0:
							SchemaException.ensure(this.builder.domainConstrOrNull != null);
							this.builder.domainVal = this.builder.domainConstrOrNull.dispose();
							this.builder.domainConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(this.builder.filterConstrOrNull != null);
							this.builder.filterVal = this.builder.filterConstrOrNull.dispose();
							this.builder.filterConstrOrNull = null;
							break;
						default:
							throw SchemaException.err();
					}
				}
				/// <summary>
				/// Trace from a new builder: the first call finds next-1 = -1, so it disposes
				/// nothing, opens the domain builder and sets next to 1. The second call disposes
				/// the domain into domainVal, opens the filter builder and sets next to 2. A third
				/// call disposes the filter and then throws, because there is no field 2.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr() {
					this.disposePrevious();
					int field = this.builder.next++;
					switch (field) {
						case 0:
							this.builder.domainConstrOrNull = DomainExpr.constructor();
							return this.builder.domainConstrOrNull.asUntyped();
						case 1:
							this.builder.filterConstrOrNull = ValueExprWithText.constructor();
							return this.builder.filterConstrOrNull.asUntyped();
						default:
							throw SchemaException.err();
					}
				}
				/// <summary>
				/// Both fields are required, so skipping is never valid; this still closes the
				/// previous field and advances next before it throws.
				/// </summary>
				public virtual void skipNextOptField() {
					this.disposePrevious();
					this.builder.next++;
					throw SchemaException.err();
				}
				/// <summary>
				/// Neither field has a default value, so skipping to a default always throws, which
				/// agrees with Traverser.isDefault returning false.
				/// </summary>
				public virtual void skipNextDefField() {
					throw SchemaException.err();
				}
				/// <summary>
				/// Requires both fields to have been opened, then closes the filter builder, which
				/// is still open, and marks the builder finished. A second call fails the isDone
				/// check.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(!this.builder.isDone);
					SchemaException.ensure(this.builder.next == 2);
					this.disposePrevious();
					this.builder.isDone = true;
				}
				public FieldConstr(ForEntity.Constr builder) : base() {
					this.builder = builder;
					if (builder == null) {
						global::com.ms.vjsharp.lang.ObjectImpl.getClass(builder);
					}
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
			}
		}
		/// <summary>
        /// For traverser
        /// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class Traverser : StructTraverser {
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private ForEntity entity;
			/// <summary>
			/// The field indexes are the same as the builder order (0 domain, 1 filter), so
			/// traversal and construction see the fields in the same sequence; any other index
			/// throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex) {
				int field = fieldIndex;
				switch (field) {
					case 0:
						return this.entity.getDomain().traverser();
					case 1:
						return this.entity.getFilter().traverser();
					default:
						throw SchemaException.err();
				}
			}
			/// <summary>
			/// Always false, because no field of this type has a default value.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {
				return false;
			}
			public Traverser(ForEntity entity) : base() {
				this.entity = entity;
				if (entity == null) {
					global::com.ms.vjsharp.lang.ObjectImpl.getClass(entity);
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
