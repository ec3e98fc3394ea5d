/*
 * Models a three-way choice between left-to-right, right-to-left and an unknown variant as an
 * immutable value holding an int tag from 0 to 2. The private constructor is called only for the
 * three static instances, and the create methods hand those instances out. Constr with SubConstr
 * builds a value from a variant name supplied by the schema runtime. SubStructTraverser reports a
 * value's variant name back, and both use the same three strings as ToString, so traversing a
 * value and constructing from its name gives the same shared instance.
 */
#pragma warning disable 1718
namespace genrap.fileformat.types.document
{

	using com.ms.vjsharp.cor;
	using System.ComponentModel;
	using Err = ocean.common.Err;
	using SchemaException = schema.runtime.err.SchemaException;
	using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
	using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
	using VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;
	using VariantConstr = schema.runtime.accessors.constructors.VariantConstr;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSDirection : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSDirection));
		public const string TYPE_NAME = "RSDirection";
		private const int TYPE_HASH = 589502014;

		private static readonly RSDirection CONST_LEFTTORIGHT = new RSDirection(0);
		private static readonly RSDirection CONST_RIGHTTOLEFT = new RSDirection(1);
		private static readonly RSDirection CONST_UNKNOWNVARIANT = new RSDirection(2);

		/// <summary>
		/// Tag meaning 0 leftToRight, 1 rightToLeft and 2 unknownVariant. Every is method, ToString
		/// and the hash key off it.
		/// </summary>
		private readonly int variant;

		private RSDirection(int variant)
		{
			this.variant = variant;
		}

		public static RSDirection createLeftToRight(){
			return CONST_LEFTTORIGHT;
		}
		public static RSDirection createRightToLeft(){
			return CONST_RIGHTTOLEFT;
		}
		public static RSDirection createUnknownVariant(){
			return CONST_UNKNOWNVARIANT;
		}

		public virtual void match(){
			if (isLeftToRight())
			{
			}
			else if (isRightToLeft())
			{
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public virtual bool isLeftToRight()
		{
			return variant == 0;
		}

		public virtual bool isRightToLeft()
		{
			return variant == 1;
		}

		public virtual bool isUnknownVariant()
		{
			return variant == 2;
		}

		public override string ToString()
		{
			if (isLeftToRight())
			{
				return "leftToRight";
			}
			if (isRightToLeft())
			{
				return "rightToLeft";
			}
			if (isUnknownVariant())
			{
				return "unknownVariant";
			}
			throw SchemaException.err();
		}

		/// <summary>
		/// Compares tags rather than references, though with the shared instances the two give the
		/// same answer.
		/// </summary>
		public virtual bool eq(RSDirection obj)
		{
			if (obj == null)
			{
				return false;
			}
			return variant == obj.variant;
		}

		public override bool Equals(object obj)
		{
			return obj is RSDirection && eq((RSDirection) obj);
		}

		public override int GetHashCode()
		{
			// Parses as (variant * (variant - 79) + 1601) ^ TYPE_HASH. Tags 0, 1 and 2 give 1601,
			// 1523 and 1447 before the XOR, and since XOR with one constant keeps distinct inputs
			// distinct, the three hashes differ.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new SchemaTraverser(new SubStructTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor() => new Constr();

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builder with a required order. untypedVariantConstr records which variant was named,
		/// done turns that choice into the shared instance, and dispose returns it.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Stays -1 until a variant name is accepted. The check in untypedVariantConstr allows
			/// only one name per builder.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Stays null until done succeeds, which is what dispose checks.
			/// </summary>
			private RSDirection resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new SubConstr(this));
			}

			public virtual RSDirection dispose()
			{
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), JavaFlags(32), InnerAttribute]
			public class SubConstr : schema.runtime.accessors.constructors.VariantConstr
			{
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private RSDirection.Constr owner;

				/// <summary>
				/// No variant carries a value, so asking for a typed variant constructor always
				/// fails.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					throw SchemaException.err();
				}

				public virtual void untypedVariantConstr(string variantName)
				{
					SchemaException.ensure(owner.chosen == -1);
					// Names must match exactly. Any other string throws and leaves chosen at -1.
					if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"leftToRight"))
					{
						owner.chosen = 0;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"rightToLeft"))
					{
						owner.chosen = 1;
					}
					else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"unknownVariant"))
					{
						owner.chosen = 2;
					}
					else
					{
						throw SchemaException.err();
					}
				}

				public virtual void done(){
					// Rejects a second done, so resultOrNull is assigned at most once.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
					case 0:
						owner.resultOrNull = RSDirection.createLeftToRight();
						break;
					case 1:
						owner.resultOrNull = RSDirection.createRightToLeft();
						break;
					case 2:
						owner.resultOrNull = RSDirection.createUnknownVariant();
						break;
					// Reached when chosen is still -1, meaning done was called before any variant
					// was named.
					default:
						throw SchemaException.err();
					}
				}

				public SubConstr(Constr a){
					owner = a;
					if (a == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
					}
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), InnerAttribute]
		public class SubStructTraverser : schema.runtime.accessors.traversers.VariantTraverser
		{
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private RSDirection direction;

			/// <summary>
			/// Always null, because none of the variants has a payload to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}

			/// <summary>
			/// Returns the same strings that untypedVariantConstr accepts, so a name read here can
			/// be fed straight back into a builder.
			/// </summary>
			public virtual string getVariantName()
			{
				if (direction.isLeftToRight())
				{
					return "leftToRight";
				}
				if (direction.isRightToLeft())
				{
					return "rightToLeft";
				}
				if (direction.isUnknownVariant())
				{
					return "unknownVariant";
				}
				throw SchemaException.err();
			}

			public SubStructTraverser(RSDirection a){
				direction = a;
				if (a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}

}
