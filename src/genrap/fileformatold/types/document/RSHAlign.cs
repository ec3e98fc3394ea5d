/*
 * Represents a horizontal alignment with three values, left, center and right, each a single
 * shared instance that the create methods hand out. Values compare by their variant number. The
 * schema side handles them by name: ChoiceTraverser reports the name, and Constr records a name
 * through ChoiceConstr.untypedVariantConstr and turns it into the shared instance when done is
 * called. The name strings appear in ToString, untypedVariantConstr and getVariantName, and they
 * must stay identical for a written value to read back.
 */
namespace genrap.fileformatold.types.document
{

	using System;
	using ocean.common;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;

	public class RSHAlign : ImmObject {
		public static readonly Schema SCHEMA = new Schema(typeof(RSHAlign));
		public const  System.String TYPE_NAME = "RSHAlign";
		private const int TYPE_HASH = - 345429730;

		/// <summary> [ left | center | right ] </summary>
		private static readonly RSHAlign CONST_LEFT = new RSHAlign(0);
		private static readonly RSHAlign CONST_CENTER = new RSHAlign(1);
		private static readonly RSHAlign CONST_RIGHT = new RSHAlign(2);

		// Instance fields
		private readonly int variant;

        /// <summary>
        /// The constructor is private and called only for the three constants, so variant is 0, 1
        /// or 2.
        /// </summary>
        private RSHAlign(int variant)
        {
            this.variant = variant;
        }

		public static RSHAlign createLeft() {
			return CONST_LEFT;
		}

		public static RSHAlign createCenter() {
			return CONST_CENTER;
		}

		public static RSHAlign createRight() {
			return CONST_RIGHT;
		}

		/// <summary>
		/// Returns normally for the three known variants and otherwise throws the error built by
		/// Err.errM. It yields nothing, so it serves only as a check.
		/// </summary>
		public virtual void match() {
		    if (isLeft())
		    { }
            else if (isCenter())
            { }

            else if (isRight())
            { }

		    else
                throw Err.errM(this);
		}

		public virtual bool isLeft() {
			bool result;
			result = variant == 0;
			return result;
		}

		public virtual bool isCenter() {
			bool result;
			result = variant == 1;
			return result;
		}

		public virtual bool isRight() {
			bool result;
			result = variant == 2;
			return result;
		}

		public  override System.String ToString() {
		    if (isLeft())
		        return "left";

		    if (isCenter())
		        return ("center");

		    if (isRight())
		        return ("right");

		    throw SchemaException.err();
		}

		public virtual bool eq(RSHAlign obj) {
			if (obj == null)
				return false;
			bool result;
			result = variant == obj.variant;
			return result;
		}

		public  override bool Equals(System.Object obj) {
            bool result;
			result = (obj is RSHAlign) && eq((RSHAlign)obj);
			return result;
		}
		
		/// <summary>
		/// The + binds tighter than ^, so this is (variant * (variant - 79) + 1601) XOR TYPE_HASH.
		/// Left gives 1601, center gives 1 * -78 + 1601 = 1523 and right gives 2 * -77 + 1601 =
		/// 1447, which are distinct before the XOR.
		/// </summary>
		public  override int GetHashCode() {
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new ChoiceTraverser(this));
		}

		public static Constr constructor() {
			return new Constr();
		}

		/// <summary>
		/// chosen stays -1 until a name is recorded and then becomes 0, 1 or 2. resultOrNull stays
		/// null until done, so dispose before done is rejected.
		/// </summary>
		public class Constr {
            int chosen = -1;
            RSHAlign resultOrNull = null;

		    public virtual UntypedConstr asUntyped()
		    {
		        return new UntypedConstr(new ChoiceConstr(this));
		    }

		    public virtual RSHAlign dispose() {
		        if (this.resultOrNull == null)
					SchemaException.ensure(false);
				return this.resultOrNull;
		    }

            public class ChoiceConstr : VariantConstr 
		    {
                private RSHAlign.Constr owner;

		        /// <summary>
		        /// No variant carries a value, so asking for a typed variant builder always throws.
		        /// </summary>
		        public virtual UntypedConstr typedVariantConstr(System.String variantName) {
				    throw SchemaException.err();
		        }

		        /// <summary>
		        /// Only one name may be recorded per builder. String.Equals compares ordinally, so
		        /// "Left" throws, and a null name throws NullReferenceException.
		        /// </summary>
		        public virtual void untypedVariantConstr(System.String variantName) {
                    SchemaException.ensure(this.owner.chosen == - 1);
				    if (variantName.Equals("left"))
					    this.owner.chosen = 0;
				    else if (variantName.Equals("center"))
					    this.owner.chosen = 1;
				    else if (variantName.Equals("right"))
					    this.owner.chosen = 2;
				    else
					    throw SchemaException.err();
		        }

		        /// <summary>
		        /// A second done is rejected because the result is already set. done with no
		        /// recorded name reaches default with chosen at -1 and throws.
		        /// </summary>
		        public virtual void done() {
				    if (this.owner.resultOrNull != null)
					    SchemaException.ensure(false);
				    switch(this.owner.chosen) 
				    {
                        case 0:
						    this.owner.resultOrNull = RSHAlign.createLeft();
						    break;

                        case 1:
						    this.owner.resultOrNull = RSHAlign.createCenter();
						    break;

                        case 2:
						    this.owner.resultOrNull = RSHAlign.createRight();
						    break;

					    default:
						    throw SchemaException.err();
				    }
		        }

                public ChoiceConstr(RSHAlign.Constr owner)
                {
                    this.owner = owner; 
                    if(owner == null) 
                    {
                        System.Object v = owner;
                        v.GetType();
                    } 
                }
		    }
		}

        public class ChoiceTraverser : VariantTraverser 
		{
            private RSHAlign target;

            /// <summary>
            /// Returns null because none of the three variants has a payload to traverse.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
				return null;
            }

            public virtual System.String getVariantName() {
                if (this.target.isLeft())
					return "left";

				if (this.target.isCenter())
					return "center";

                if (this.target.isRight())
					return "right";

				throw SchemaException.err();
            }

            public ChoiceTraverser(RSHAlign target)
            {
                this.target = target; 
                if(target == null) 
                {
                    System.Object v = target;
                    v.GetType();
                } 
            }
		}
	}
}
