using vjca = com.ms.vjsharp.cor;

namespace genrap.config
{
    /// <summary>
    /// A class representing immutable algebraic datatype genrap.config.ShowParams. 
    /// The class implements interface schema.runtime.datatypes.ImmObject.
    /// </summary>
    [vjca.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ShowParams : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Construct a new genrap.config.ShowParams.none object.
        /// </summary>
        /// <returns> object of type genrap.config.ShowParams</returns>
        public static ShowParams createNone()
        {
            // Every call returns the same shared instance, so two "none" values are also
            // reference-equal; nothing else can create a ShowParams with variant 0.
            return ShowParams.CONST_NONE;
        }

        /// <summary>
        /// Construct a new genrap.config.ShowParams.folder object.
        /// </summary>
        /// <returns> object of type genrap.config.ShowParams</returns>
        public static ShowParams createFolder()
        {
            // Shared singleton like createNone; since the constructor is private, 0 and 1 are the
            // only variants that can exist.
            return ShowParams.CONST_FOLDER;
        }

        /// <summary>
        /// Checks dissjointness of the wnt.
        /// </summary>
        public virtual void match()
        {
            // Does nothing for a valid value; only an instance whose variant is neither 0 nor 1
            // reaches the throw, which the private constructor and the two singletons never
            // produce.
            if (this.isNone())
            {
            }
            else if (this.isFolder())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Checks whether this instance represents the constructor none
        /// </summary>
        /// <returns> true iff this instance represents the constructor none</returns>
        public virtual bool isNone()
        {
            // Variant 0 is none and 1 is folder; isNone, isFolder, ToString and GetHashCode all
            // depend on this numbering, so it must stay the same in every one of them.
            return this.variant == 0;
        }

        /// <summary>
        /// Checks whether this instance represents the constructor folder
        /// </summary>
        /// <returns> true iff this instance represents the constructor folder</returns>
        public virtual bool isFolder()
        {
            return this.variant == 1;
        }

        /// <summary>
        /// Overriden version of toString defined in Object. 
        /// Guaranteed to return a string representation of this object
        /// </summary>
        /// <returns> a string representation of this object</returns>
        public override System.String ToString()
        {
            if (this.isNone())
            {
                return "none";
            }
            else if (this.isFolder())
            {
                return "folder";
            }
            else
            {
                // Unreachable while the only instances are the two singletons; it keeps any new
                // variant from printing as an empty or wrong name.
                throw schema.runtime.err.SchemaException.err();
            }
        }

        /// <summary>
        ///Est the equality of this instance and the argument. Needed 
        /// for the implementation of structural equality in CAL.
        /// </summary>
        /// <param name="obj">
        /// a instance of the ShowParams class. obj is null or
        /// obj.getClass() == this.getClass()</param>
        /// <returns> true  iff this.toString().equals(obj.toString()). For maximal 
        /// efficiency first ensure that this.getClass() == obj.getClass()</returns>
        public virtual bool eq(ShowParams obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The variant is the whole state, so comparing it is enough; with singletons this
            // gives the same answer as comparing references.
            return (this.variant == obj.variant);
        }

        /// <summary>
        /// Overriden version of equals defined in Object. 
        /// Estabilishes the equivalence relation.
        /// </summary>
        /// <param name="obj">
        /// An object compared with this object. obj == null or  
        /// obj.getClass().equals(this.getClass()) is guranteed</param>
        /// <returns> true iff this object equals obj</returns>
        public override bool Equals(System.Object obj)
        {
            return (obj is ShowParams) && this.eq(((ShowParams)obj));
        }

        /// <summary>
        /// Overriden version of hashCode defined in Object. Guaranteed to return 
        /// a unique hashcode for each generated wasm type
        /// </summary>
        /// <returns> an integer hashcode for this object</returns>
        public override int GetHashCode()
        {
            // Example values: none gives 0*(0-79)+1601 = 1601 and folder gives 1*(1-79)+1601 =
            // 1523, and each is then XORed with TYPE_HASH. The two results differ, so none and
            // folder never share a hash.
            return (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;
        }

        private const int TYPE_HASH = -1621841149;

        private static readonly ShowParams CONST_NONE = new ShowParams(0);
        private static readonly ShowParams CONST_FOLDER = new ShowParams(1);
        private readonly int variant;

        private ShowParams(int variant)
            : base()
        {
            this.variant = variant;
        }
    }
}
