/*
 * HierarchyExprKind is an immutable tagged choice between two variants. "path" is variant 0 and
 * carries a PathExpr; "level" is variant 1, has no payload and uses one shared instance. The
 * variant number and payload drive the isX tests, ToString, equality and hashing. Constr builds a
 * value by variant name through ChoiceConstr: pick exactly one variant, fill the path
 * sub-constructor if needed, then done stores the result that dispose returns. ChoiceTraverser
 * reports the variant name and the payload traverser, using the same names ChoiceConstr accepts.
 */
namespace genrap.fileformatold.types.query
{
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	using InnerAttribute = com.ms.vjsharp.cor.InnerAttribute;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using StringBuffer = java.lang.StringBuffer;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using VariantConstr = schema.runtime.accessors.constructors.VariantConstr;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;
	using Schema = schema.runtime.types.Schema;
	using Err = ocean.common.Err;
	using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class HierarchyExprKind : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(HierarchyExprKind));
		/// <summary>
		/// createLevel always returns this one instance, so level values share a reference and eq
		/// returns early for them.
		/// </summary>
		private static readonly HierarchyExprKind CONST_LEVEL = new HierarchyExprKind(1);

		public const string TYPE_NAME = "HierarchyExprKind";
		private const int TYPE_HASH = -2122999714;
		private int hash = 0;
		private readonly int variant;
		private readonly object value;
		private HierarchyExprKind(int variant)
		{
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Payload-carrying variants reject a null value, so a path value always has a payload.
		/// </summary>
		private HierarchyExprKind(int variant, object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static HierarchyExprKind createPath(PathExpr value)
		{
			return new HierarchyExprKind(0, value);
		}
		public static HierarchyExprKind createLevel()
		{
			return CONST_LEVEL;
		}


		/// <summary>
		/// Builds the PathExpr from the element and separator, then wraps it in the path variant.
		/// </summary>
		public static HierarchyExprKind mkPath(ValueExpr pathElem, string sep)
		{
			return HierarchyExprKind.createPath(PathExpr.create(pathElem, sep));
		}


		public virtual bool isPath()
		{
			return (this.variant == 0);
		}

		/// <summary>
		/// Throws unless this is a path value; in this file variant 0 is only produced by
		/// createPath, which stores a PathExpr.
		/// </summary>
		public virtual PathExpr asPath()
		{
			SchemaException.ensure(this.isPath());
			return (PathExpr) this.value;
		}

		public virtual bool isLevel()
		{
			return (this.variant == 1);
		}

		/// <summary>
		/// Only checks that the value is one of the known variants and throws through Err.errM
		/// otherwise; the empty branches do nothing.
		/// </summary>
		public virtual void match()
		{
			if (this.isPath())
			{
			}
			else if (this.isLevel())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but for a path it also reads the payload through asPath and discards it.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isPath())
			{
				this.asPath();
			}
			else if (this.isLevel())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (this.isPath())
			{
				// A path prints as "path(" followed by the PathExpr's text and ")"; level prints
				// as "level".
				return new StringBuffer().append("path(").append(this.asPath()).append(")").ToString();
			}
			else if (this.isLevel())
			{
				return "level";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(HierarchyExprKind obj)
		{
			if (null == obj)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Values are equal when the variants match and the payloads are both null or equal by
			// Equals, so any two level values compare equal.
			return ((this.variant == obj.variant) && ((this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)))));

		}

		public override bool Equals(object obj)
		{
			return (obj is HierarchyExprKind && this.eq((HierarchyExprKind) obj));
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed depends on the variant: 0 gives 0 * -79 + 1601 = 1601, and 1 gives 1 *
				// -78 + 1601 = 1523.
				int h = this.variant * (this.variant - 79) + 1601;
				// With no payload the seed is XORed with TYPE_HASH; otherwise it is XORed with the
				// payload's hash, and strings use StringImpl.hashCode.
				h = (this.value == null ? h ^ TYPE_HASH : h ^ (this.value is string ? StringImpl.hashCode((string) this.value) : ObjectImpl.hashCode(this.value)));
				this.hash = (h == 0 ? TYPE_HASH : h);
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ChoiceTraverser(this));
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
			private PathExpr.Constr pathConstr = null;
			/// <summary>
			/// -1 means no variant has been picked yet, 0 means path and 1 means level.
			/// </summary>
			private int chosen = -1;
			private HierarchyExprKind resultOrNull = null;
			[JavaFlags(2)]
			public Constr()
			{
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ChoiceConstr(this));
			}

			/// <summary>
			/// Only works after done has stored a result; repeated calls return that same instance.
			/// </summary>
			public virtual HierarchyExprKind dispose()
			{
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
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

			[InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			public class ChoiceConstr : VariantConstr
			{
				[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
				private HierarchyExprKind.Constr outer;
				/// <summary>
				/// Used for variants that carry a payload, and only "path" is accepted. A variant
				/// may be chosen once, so a second choice or the name "level" throws.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					SchemaException.ensure(this.outer.chosen == -1);
					if (StringImpl.equals(variantName, "path"))
					{
						this.outer.chosen = 0;
						this.outer.pathConstr = PathExpr.constructor();
						return this.outer.pathConstr.asUntyped();

					}
					throw SchemaException.err();

				}

				/// <summary>
				/// Used for the payload-less variant, and only "level" is accepted; nothing further
				/// is needed before done.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(this.outer.chosen == -1);
					if (StringImpl.equals(variantName, "level"))
					{
						this.outer.chosen = 1;

						return;

					}
					throw SchemaException.err();

				}

				public virtual void done()
				{
					// done may run only once, because a stored result makes this check fail.
					SchemaException.ensure(this.outer.resultOrNull == null);
					switch (this.outer.chosen)
					{

						case 0:
							// Disposes the PathExpr sub-constructor handed out by
							// typedVariantConstr, so that sub-constructor must be completed first.
							this.outer.resultOrNull = HierarchyExprKind.createPath(this.outer.pathConstr.dispose());
							break;

						case 1:
							this.outer.resultOrNull = HierarchyExprKind.createLevel();
							break;

						// Reached when no variant was chosen before done.
						default:
							throw SchemaException.err();

					}
				}
				public ChoiceConstr(HierarchyExprKind.Constr owner)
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

		[InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class ChoiceTraverser : VariantTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private HierarchyExprKind outer;
			/// <summary>
			/// A path returns its payload's traverser; level returns null because it carries no
			/// value.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				if (this.outer.isPath())
				{
					return this.outer.asPath().traverser();
				}
				else if (this.outer.isLevel())
				{
					return
						null;
				}
				else
				{
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// These names match the ones ChoiceConstr accepts, so a traversed value can be rebuilt
			/// by name.
			/// </summary>
			public virtual string getVariantName()
			{
				if (this.outer.isPath())
				{
					return "path";
				}
				else if (this.outer.isLevel())
				{
					return "level";
				}
				else
				{
					throw SchemaException.err();
				}
			}
			public ChoiceTraverser(HierarchyExprKind owner)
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
