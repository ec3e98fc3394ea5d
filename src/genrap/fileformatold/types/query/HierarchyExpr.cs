/*
 * HierarchyExpr holds an immutable pair of an EnvRef and a HierarchyExprKind. Both fields must be
 * non-null, and the set methods return new instances instead of changing this one. Constr builds a
 * value one field at a time: FieldsConstr hands out a sub-constructor for each field in a fixed
 * order. It collects each result when the next field is requested or when done is called, and
 * dispose then creates the value. FieldsTraverser exposes the same two fields by index for generic
 * schema walks. Equality compares both fields with their eq methods, and the hash code is computed
 * once and cached.
 */
namespace genrap.fileformatold.types.query
{
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	using InnerAttribute = com.ms.vjsharp.cor.InnerAttribute;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using StringBuffer = java.lang.StringBuffer;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using Schema = schema.runtime.types.Schema;
	using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class HierarchyExpr : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(HierarchyExpr));

		public const string TYPE_NAME = "HierarchyExpr";
		private const int TYPE_HASH = 1629801898;
		/// <summary>
		/// A value of 0 means the hash has not been computed yet; GetHashCode never stores 0.
		/// </summary>
		private int hash = 0;
		private readonly EnvRef envRef;
		private readonly HierarchyExprKind kind;
		private HierarchyExpr(EnvRef envRef, HierarchyExprKind kind)
		{
			this.envRef = envRef;
			this.kind = kind;
		}
		/// <summary>
		/// The private constructor does no checks, so create and the set methods enforce the
		/// non-null rule that GetHashCode relies on when it dereferences both fields.
		/// </summary>
		public static HierarchyExpr create(EnvRef envRef, HierarchyExprKind kind)
		{
			SchemaException.ensure(envRef != null);
			SchemaException.ensure(kind != null);
			return new HierarchyExpr(envRef, kind);
		}


		public virtual EnvRef getEnvRef()
		{
			return this.envRef;
		}

		public virtual HierarchyExprKind getKind()
		{
			return this.kind;
		}

		/// <summary>
		/// Returns a new instance that keeps the current kind; the receiver is left unchanged.
		/// </summary>
		public virtual HierarchyExpr setEnvRef(EnvRef envRef)
		{
			SchemaException.ensure(envRef != null);
			return new HierarchyExpr(envRef, this.kind);
		}

		public virtual HierarchyExpr setKind(HierarchyExprKind kind)
		{
			SchemaException.ensure(kind != null);
			return new HierarchyExpr(this.envRef, kind);
		}

		public override bool Equals(object obj)
		{
			return (obj is HierarchyExpr && this.eq((HierarchyExpr) obj));
		}

		public virtual bool eq(HierarchyExpr obj)
		{
			if (null == obj)
			{
				return false;
			}
			// Same reference means equal without comparing fields.
			if (this == obj)
			{
				return true;
			}
			return (eqEnvRef(this, obj) && eqKind(this, obj));

		}

		private static bool eqEnvRef(HierarchyExpr o1, HierarchyExpr o2)
		{
			EnvRef f1 = o1.getEnvRef();
			EnvRef f2 = o2.getEnvRef();
			// Two nulls count as equal and a single null as unequal; otherwise the comparison is
			// delegated to EnvRef.eq.
			return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
		}

		private static bool eqKind(HierarchyExpr o1, HierarchyExpr o2)
		{
			HierarchyExprKind f1 = o1.getKind();
			HierarchyExprKind f2 = o2.getKind();
			return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
		}

		public override string ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("envRef=");
			buffer.append(this.getEnvRef());
			buffer.append(", ");
			buffer.append("kind=");
			buffer.append(this.getKind());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			// The result is cached in hash, so the fields are hashed at most once per instance in
			// single-threaded use.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Each field's hash, offset by its own constant, is XORed into the type seed, so
				// swapping equal-hashed fields still changes the result.
				h ^= this.envRef.GetHashCode() + 1672265142;
				h ^= this.kind.GetHashCode() + -605906716;
				// A computed 0 is replaced by TYPE_HASH so the cache marker is never stored and
				// the work is not repeated.
				this.hash = (h == 0 ? TYPE_HASH : h);
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new FieldsTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new object MemberwiseClone()
		{

			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to hand out: 0 is envRef, 1 is kind, and 2 means both have
			/// been handed out.
			/// </summary>
			private int next = 0;
			/// <summary>
			/// Set by FieldsConstr.done; dispose refuses to build until it is true.
			/// </summary>
			private bool isDone = false;
			/// <summary>
			/// Sub-constructor of the field currently being filled; disposePrevious takes its value
			/// and resets it to null.
			/// </summary>
			private EnvRef.Constr envRefConstrOrNull = null;
			private HierarchyExprKind.Constr kindConstrOrNull = null;
			private EnvRef envRefVal;
			private HierarchyExprKind kindVal;
			[JavaFlags(2)]
			public Constr()
			{
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldsConstr(this));
			}

			/// <summary>
			/// Fails unless done has completed, and goes through create so the non-null checks run
			/// again; each call returns a new instance.
			/// </summary>
			public virtual HierarchyExpr dispose()
			{
				SchemaException.ensure(this.isDone);
				return
					HierarchyExpr.create(this.envRefVal, this.kindVal);
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual new object MemberwiseClone()
			{

				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{

				return ObjectImpl.jloToString(this);
			}

			[InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldsConstr : StructConstr
			{
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private HierarchyExpr.Constr outer;
				/// <summary>
				/// next - 1 is the index of the field handed out by the last nextFieldConstr call.
				/// For example, after the first call next is 1, so case 0 moves the EnvRef result
				/// into envRefVal. Case -1 means no field has been handed out yet.
				/// </summary>
				private void disposePrevious()
				{
					switch (this.outer.next - 1)
					{

						case -1:
							break;

						case 0:
							SchemaException.ensure(
								this.outer.envRefConstrOrNull != null);
							this.outer.envRefVal =
								this.outer.envRefConstrOrNull.dispose();
							this.outer.envRefConstrOrNull = null;
							break;

						case 1:
							SchemaException.ensure(
								this.outer.kindConstrOrNull != null);
							this.outer.kindVal =
								this.outer.kindConstrOrNull.dispose();
							this.outer.kindConstrOrNull = null;
							break;

						default:
							throw SchemaException.err();

					}
				}

				public virtual UntypedConstr nextFieldConstr()
				{
					this.disposePrevious();
					// The post-increment selects the old index and advances next even when the
					// default case throws, so a third call leaves next at 3 and every later call
					// fails in disposePrevious.
					switch (this.outer.next++)
					{

						case 0:
							this.outer.envRefConstrOrNull =
								EnvRef.constructor();
							return
								this.outer.envRefConstrOrNull.asUntyped();

						case 1:
							this.outer.kindConstrOrNull =
								HierarchyExprKind.constructor();
							return
								this.outer.kindConstrOrNull.asUntyped();

						default:
							throw SchemaException.err();

					}
				}

				/// <summary>
				/// This type has no optional fields, so every call ends in an exception.
				/// </summary>
				public virtual void skipNextOptField()
				{
					this.disposePrevious();
					switch (this.outer.next++)
					{

						default:
							throw SchemaException.err();

					}
				}

				/// <summary>
				/// No field has a default value, so skipping one is always an error.
				/// </summary>
				public virtual void skipNextDefField()
				{
					throw SchemaException.err();
				}

				public virtual void done()
				{
					// Both checks run before anything is disposed: a second done call fails first,
					// and fewer than two fields handed out fails second.
					SchemaException.ensure(!this.outer.isDone);
					SchemaException.ensure(this.outer.next == 2);
					// Collects the kind value, which no later nextFieldConstr call would collect.
					this.disposePrevious();
					this.outer.isDone = true;
				}

				[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual new object MemberwiseClone()
				{

					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{

					return ObjectImpl.jloToString(this);
				}
				public FieldsConstr(HierarchyExpr.Constr owner)
				{
					this.outer = owner;
					if (null == owner)
					{
						ObjectImpl.getClass(owner);
					}

				}
			}
		}

		[InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldsTraverser : StructTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private HierarchyExpr outer;
			/// <summary>
			/// Index 0 is envRef and 1 is kind, the same order in which FieldsConstr hands them
			/// out.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{

					case 0:
						return this.outer.getEnvRef().traverser();

					case 1:
						return this.outer.getKind().traverser();

					default:
						throw SchemaException.err();

				}
			}

			/// <summary>
			/// No field is ever reported as default, matching skipNextDefField always throwing.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				return false;
			}
			public FieldsTraverser(HierarchyExpr owner)
			{
				this.outer = owner;
				if (null == owner)
				{
					ObjectImpl.getClass(owner);
				}

			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual new object MemberwiseClone()
			{

				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{

				return ObjectImpl.jloToString(this);
			}
		}


	}


}
