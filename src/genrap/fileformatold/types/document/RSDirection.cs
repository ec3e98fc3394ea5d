/*
 * Models a text direction that is either left-to-right or right-to-left and carries no data beyond
 * which of the two it is. Each variant is a shared instance selected by an integer tag, so the
 * factory methods return the same objects every time. The nested Constr builds a value from a
 * variant name through VariantConstrImpl, and VariantTraverserImpl reports the name back. The
 * names "leftToRight" and "rightToLeft" must therefore match in both places.
 */
using System;
using System.Web;
using java.util;
using ocean.common;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types;
using genrap.fileformatold.types.query;
using genrap.fileformatold.types.erschema;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformatold.types.document
{

	///<summary>
	///<code>
	///RSDirection
	///    (leftToRight=())
	///    (rightToLeft=())
	///</code>
	///</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSDirection : schema.runtime.datatypes.ImmObject
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSDirection));
		public const String TYPE_NAME = "RSDirection";

		private const int TYPE_HASH = 589502014;
		/// <summary>
		/// These are the two shared instances. The private constructor is called only here, so
		/// variant is always 0 or 1.
		/// </summary>
		private static readonly RSDirection CONST_LEFTTORIGHT = new RSDirection(0);
		private static readonly RSDirection CONST_RIGHTTOLEFT = new RSDirection(1);

		private readonly int variant;
		private RSDirection(int variant) {
			this.variant = variant;
		}

		public static RSDirection createLeftToRight() {
			return CONST_LEFTTORIGHT;
		}
		public static RSDirection createRightToLeft() {
			return CONST_RIGHTTOLEFT;
		}
		/// <summary>
		/// Checks that the value is one of the two known variants and raises the schema error
		/// otherwise; for the tags set up here it returns normally.
		/// </summary>
		public virtual void match() {
			if (isLeftToRight())
				return;
			if (isRightToLeft())
				return;
			throw Err.errM(this);
		}
		public virtual bool isLeftToRight() {
			return variant == 0;
		}
		public virtual bool isRightToLeft() {
			return variant == 1;
		}
		public override String ToString() {
			if (isLeftToRight())
				return "leftToRight";
			if (isRightToLeft())
				return "rightToLeft";
			throw SchemaException.err();
		}
		public virtual bool eq(RSDirection obj) {
			if (obj == null)
				return false;
			return variant == obj.variant;
		}
		public override bool Equals(Object obj) {
			return obj is RSDirection && eq((RSDirection)obj);
		}
		public override int GetHashCode() {
			// Because ^ binds looser than +, this computes (variant*(variant-79)+1601) XOR
			// TYPE_HASH. Tag 0 gives 1601 and tag 1 gives 1*(-78)+1601 = 1523 before the XOR, so
			// the two variants hash differently.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
			return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
		}
		[JavaFlags(25)]
		public static Constr constructor() {
			return new Constr();
		}
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		///<summary>
		///<code>
		///RSDirection.Constr:
		///    (leftToRight=(); rightToLeft=())
		///</code>
		///</summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Tag picked by untypedVariantConstr; -1 means no variant has been chosen yet.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Set by done(); dispose() fails while it is still null.
			/// </summary>
			private RSDirection resultOrNull;
			[JavaFlags(2)]
			public Constr() {
				chosen = -1;
				resultOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
			}
			public virtual RSDirection dispose() {
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}

			[InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;"), JavaFlags(32)]
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
			{
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)][JavaFlags(32770)]
				private Constr owner;

				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(String variantName) {
					// Neither variant carries a value, so asking for a value constructor is always
					// an error; callers must use untypedVariantConstr instead.
					throw SchemaException.err();
				}
				public virtual void untypedVariantConstr(String variantName) {
					// Only one choice is allowed per Constr; a second call fails because chosen is
					// no longer -1.
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "leftToRight")) {
						owner.chosen = 0;
						return;
					}
					if (StringImpl.equals(variantName, "rightToLeft")) {
						owner.chosen = 1;
						return;
					}
					throw SchemaException.err();
				}
				public virtual void done() {
					// done() may run only once, since a second call finds the result already set.
					// Calling it before a name is chosen reaches the default case with chosen -1
					// and fails.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen) {
						case 0:
							owner.resultOrNull = createLeftToRight();
							break;
						case 1:
							owner.resultOrNull = createRightToLeft();
							break;
						default:
							throw SchemaException.err();
					}
				}
				public VariantConstrImpl(Constr a) {
					owner = a;
					if (a == null)
						ObjectImpl.getClass(a);
				}
				[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString(this);
				}
			}

		}

		[InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;"), JavaFlags(32)]
		public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)][JavaFlags(32770)]
			private RSDirection owner;

			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
				// Variants have no payload, so there is never a value to traverse.
				return null;
			}
			public virtual String getVariantName() {
				if (owner.isLeftToRight())
					return "leftToRight";
				if (owner.isRightToLeft())
					return "rightToLeft";
				throw SchemaException.err();
			}
			public VariantTraverserImpl(RSDirection a) {
				owner = a;
				if (a == null)
					ObjectImpl.getClass(a);
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
		}

	} // End RSDirection

} // End of namespace genrap.fileformatold.types.document
