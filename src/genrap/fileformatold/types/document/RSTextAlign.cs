/*
 * Models a text alignment as an immutable value with four variants, each held as one shared
 * instance returned by the create methods. The is-methods test the stored index, and match,
 * ToString and the traverser's getVariantName all branch over them in the same left, center,
 * right, justify order. Building from a name goes through a Constr: asUntyped wraps it in a
 * VariantConstrImpl, untypedVariantConstr records the chosen index, done turns that index into the
 * shared instance, and dispose hands it back. Those steps must run in that order, since each one
 * checks the state the step before it left in the builder.
 */
namespace genrap.fileformatold.types.document
{

using JavaFlags = com.ms.vjsharp.cor.JavaFlags;

using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

using InnerAttribute = com.ms.vjsharp.cor.InnerAttribute;

using StringImpl = com.ms.vjsharp.lang.StringImpl;

using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

using Err = ocean.common.Err;

using SchemaException = schema.runtime.err.SchemaException;

using ImmObject = schema.runtime.datatypes.ImmObject;

using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;

using VariantTraverser = schema.runtime.accessors.traversers.VariantTraverser;

using EditorBrowsable = System.ComponentModel.EditorBrowsableAttribute;

using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;

using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;

using VariantConstr = schema.runtime.accessors.constructors.VariantConstr;

using Schema = schema.runtime.types.Schema;

	/// <summary>
	/// Four-way alignment choice stored as an index: 0 left, 1 center, 2 right, 3 justify.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSTextAlign : ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(RSTextAlign));

        public const string TYPE_NAME = "RSTextAlign";

        private const int TYPE_HASH = 486581399;

		/// <summary>
		/// Every factory returns one of these shared instances, so equal alignments would be the
		/// same object if they were set.
		/// </summary>
		private static readonly RSTextAlign CONST_LEFT = new RSTextAlign(0);

		private static readonly RSTextAlign CONST_CENTER = new RSTextAlign(1);

		private static readonly RSTextAlign CONST_RIGHT = new RSTextAlign(2);

		private static readonly RSTextAlign CONST_JUSTIFY = new RSTextAlign(3);

		/// <summary>
		/// Assigned only by the private constructor, which this class calls just for the four
		/// shared constants with 0 to 3; the is-methods, eq and GetHashCode read nothing else.
		/// </summary>
		private readonly int variant;

		private RSTextAlign(int variant)
		{
			this.variant = variant;
		}

		public static RSTextAlign createLeft()
		{
			return RSTextAlign.CONST_LEFT;
		}

		public static RSTextAlign createCenter()
		{
			return RSTextAlign.CONST_CENTER;
		}

		public static RSTextAlign createRight()
		{
			return RSTextAlign.CONST_RIGHT;
		}

		public static RSTextAlign createJustify()
		{
			return RSTextAlign.CONST_JUSTIFY;
		}

        /// <summary>
        /// Succeeds for any of the four known variants; any other variant value raises an error
        /// naming this object.
        /// </summary>
        public virtual void match()
		{
			if (isLeft())
			{
				return;
			}
			if (isCenter())
			{
				return;
			}
			if (isRight())
			{
				return;
			}
			if (isJustify())
			{
				return;
			}
			throw Err.errM(this);
		}

        public virtual bool isLeft()
		{
			// Compares the index against the fixed number for left; the other three is-methods
			// follow the same pattern with 1, 2 and 3.
			return (variant == 0) ? true : false;
		}

        public virtual bool isCenter()
		{
			return (variant == 1) ? true : false;
		}

        public virtual bool isRight()
		{
			return (variant == 2) ? true : false;
		}

        public virtual bool isJustify()
		{
			return (variant == 3) ? true : false;
		}

        public override string ToString()
		{
			if (isLeft())
			{
				return "left";
			}
			if (isCenter())
			{
				return "center";
			}
			if (isRight())
			{
				return "right";
			}
			if (isJustify())
			{
				return "justify";
			}
			// Fails for an index outside 0 to 3, so the returned names stay in step with the four
			// is-methods.
			throw SchemaException.err();
		}

        /// <summary>
        /// Compares indexes only, so it does not rely on the instances being shared; a null
        /// argument gives false rather than an exception.
        /// </summary>
        public virtual bool eq(RSTextAlign obj)
		{
			if (obj == null)
			{
				return false;
			}
			return (variant == obj.variant) ? true : false;
		}

        public override bool Equals(object obj)
		{
			// A null argument or any other type fails the is test and gives false, so eq is only
			// reached with an RSTextAlign.
			return ((obj is RSTextAlign) && eq((RSTextAlign)obj)) ? true : false;
		}

        public override int GetHashCode()
		{
			// Example: variant 2 gives 2 * (2 - 79) + 1601 = 1447, which is then XORed with
			// TYPE_HASH. The four variants give 1601, 1523, 1447 and 1373, so none collide.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

        public virtual SchemaTraverser traverser()
		{
			// Each call makes a new traverser over this instance; it holds nothing but the
			// reference, so it reports whatever variant this object has.
			return new SchemaTraverser((VariantTraverser)(new RSTextAlign.VariantTraverserImpl(this)));
		}

        [JavaFlags(25)]
		public static RSTextAlign.Constr constructor()
		{
			// Returns a fresh builder on each call, since a builder can complete only once and
			// then keeps its result.
			return new RSTextAlign.Constr();
		}

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Minus one means no variant yet; untypedVariantConstr sets 0 to 3 with the same
			/// numbering as the shared constants, and done reads it back.
			/// </summary>
			private int chosen;

			/// <summary>
			/// Stays null until done succeeds, which is how both done and dispose tell whether the
			/// build has finished.
			/// </summary>
			private RSTextAlign resultOrNull;

			[JavaFlags(2)]
			public Constr()
			{
				chosen = -1;
				resultOrNull = null;
			}

            public virtual UntypedConstr asUntyped()
			{
				// Every view made here writes into this same builder, so a variant chosen through
				// one view and done called through another still work together, and a second
				// choice through any view fails.
				return new UntypedConstr((VariantConstr)(new RSTextAlign.Constr.VariantConstrImpl(this)));
			}

            /// <summary>
            /// Valid only after done(); before that the result is still null.
            /// </summary>
            public virtual RSTextAlign dispose()
			{
				// dispose does not clear resultOrNull, so calling it again returns the same shared
				// instance.
				SchemaException.ensure(resultOrNull != null);
				return resultOrNull;
			}

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[InnerAttribute]
			public class VariantConstrImpl : VariantConstr
			{
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private RSTextAlign.Constr owner;

				/// <summary>
				/// Alignment variants carry no payload, so the typed path is always rejected.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					throw SchemaException.err();
				}

				/// <summary>
				/// A variant may be chosen only once per constructor; an unknown name throws and
				/// leaves the choice unset.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					// Once chosen holds 0 to 3 this check fails, even when the same name is passed
					// a second time.
					SchemaException.ensure(owner.chosen == -1);
					if (StringImpl.equals(variantName, "left"))
					{
						owner.chosen = 0;
					}
					else if (StringImpl.equals(variantName, "center"))
					{
						owner.chosen = 1;
					}
					else if (StringImpl.equals(variantName, "right"))
					{
						owner.chosen = 2;
					}
					else
					{
						// The accepted names are the same strings ToString returns, so the text of
						// a centered value fed back here sets chosen to 1.
						if (!StringImpl.equals(variantName, "justify"))
						{
							throw SchemaException.err();
						}
						owner.chosen = 3;
					}
				}

				/// <summary>
				/// Fails if no variant was chosen or if called twice; dispose() relies on the
				/// result being set here.
				/// </summary>
				public virtual void done()
				{
					// Example: after untypedVariantConstr("right") chosen is 2, so this stores the
					// CONST_RIGHT instance; a later done finds resultOrNull set and fails at this
					// check.
					SchemaException.ensure(owner.resultOrNull == null);
					switch (owner.chosen)
					{
					case 0:
						owner.resultOrNull = RSTextAlign.createLeft();
						break;
					case 1:
						owner.resultOrNull = RSTextAlign.createCenter();
						break;
					case 2:
						owner.resultOrNull = RSTextAlign.createRight();
						break;
					case 3:
						owner.resultOrNull = RSTextAlign.createJustify();
						break;
					default:
						throw SchemaException.err();
					}
				}

                public VariantConstrImpl(RSTextAlign.Constr outer)
				{
					owner = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
					}
				}

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone()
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

		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		public class VariantTraverserImpl : VariantTraverser
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSTextAlign owner;

            /// <summary>
            /// Variants carry no value, so there is never a payload to traverse.
            /// </summary>
            public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}

            /// <summary>
            /// The names match those accepted by untypedVariantConstr, so a traversed value can be
            /// read back.
            /// </summary>
            public virtual string getVariantName()
			{
				if (owner.isLeft())
				{
					return "left";
				}
				if (owner.isCenter())
				{
					return "center";
				}
				if (owner.isRight())
				{
					return "right";
				}
				if (owner.isJustify())
				{
					return "justify";
				}
				throw SchemaException.err();
			}

            public VariantTraverserImpl(RSTextAlign outer)
			{
				owner = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
			}

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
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
