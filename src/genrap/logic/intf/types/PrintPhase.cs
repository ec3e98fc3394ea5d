namespace genrap.logic.intf.types
{
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using ocean.common;

    /// <summary>
    /// Printing job phase
    /// </summary>
    public partial class PrintPhase : ImmObject /* javainterfaces: schema/runtime/datatypes/ImmObject */
    {
        /// <summary>
        /// Variant codes; they are compared in eq and mixed into the hash, so renumbering them
        /// changes hashes.
        /// </summary>
        private const int Variant_PREPROCESSING = 0; /* preprocessing. */
        private const int Variant_PAGEGENERATION = 1; /* pageGeneration. */
        private const int Variant_FINISHED = 2; /* finished. */

        private const int TYPE_HASH = 2118117102;

        /*
         * Static variables that keep unique empty object instances
         */
    	private static readonly PrintPhase CONST_PREPROCESSING = new PrintPhase(Variant_PREPROCESSING);
    	/// <summary>
    	/// Each phase has one shared instance, returned by its create method.
    	/// </summary>
    	private static readonly PrintPhase CONST_PAGEGENERATION = new PrintPhase(Variant_PAGEGENERATION);
    	private static readonly PrintPhase CONST_FINISHED = new PrintPhase(Variant_FINISHED);

    	/*
    	 * Instance variables
    	 */
    	private readonly int variant;

    	/*
    	 * Private constructor for direct variables setting.
    	 * As a general rule we prohibit to use it from java and sch code in order to inforce
    	 * using only 'create' factories for object instantiation. This creation style allows us
    	 * to do null-checks, state validations and (whats most important) checks of invariants.
    	 */
    	private PrintPhase(int variant)
    	{
    		this.variant = variant;
    	}

    	/*
    	 * Factories
    	 */
    	/// <summary>
    	/// Creates <c>preprocessing</c> variant of the <code>PrintPhase</code> object.
    	/// </summary>
    	public static PrintPhase createPreprocessing()
    	{
    		return CONST_PREPROCESSING;
    	}

    	/// <summary>
    	/// Creates <c>pageGeneration</c> variant of the <code>PrintPhase</code> object.
    	/// </summary>
    	public static PrintPhase createPageGeneration()
    	{
    		return CONST_PAGEGENERATION;
    	}

    	/// <summary>
    	/// Creates <c>finished</c> variant of the <code>PrintPhase</code> object.
    	/// </summary>
    	public static PrintPhase createFinished()
    	{
    		return CONST_FINISHED;
    	}

    	/*
    	 * This is a template for pattern-matching. Paste this template and complete it to
    	 * serve your needs.
    	 */
    	/// <summary>
    	/// Use it as pattern-matching construct with <c>isXxx()</c> methods. Then complete
    	/// <c>case</c> clauses for each variant. This method serve no other purpose than
    	/// being a helper. Each object, which wishes to check variant in a simple way, should
    	/// define this method.
    	/// </summary>
    	public virtual void match()
    	{
    		if (isPreprocessing())
    		{
    		}
    		else if (isPageGeneration())
    		{
    		}
    		else if (isFinished())
    		{
    		}
    		else
    		{
    			// Reached only for a variant code no constructor call here uses.
    			throw Err.errM(this);
    		} // switch
    	}

    	/// <summary>
    	/// Checks if object has variant <c>preprocessing</c>.
    	/// </summary>
    	public virtual bool isPreprocessing()
    	{
    		return variant == Variant_PREPROCESSING;
    	}

    	/// <summary>
    	/// Checks if object has variant <c>pageGeneration</c>.
    	/// </summary>
    	public virtual bool isPageGeneration()
    	{
    		return variant == Variant_PAGEGENERATION;
    	}

    	/// <summary>
    	/// Checks if object has variant <c>finished</c>.
    	/// </summary>
    	public virtual bool isFinished()
    	{
    		return variant == Variant_FINISHED;
    	}

    	/// <summary>
    	/// Returns <c>preprocessing</c>, <c>pageGeneration</c> etc. depending on variant of <code>PrintPhase</code> object
    	/// </summary>
    	public override string ToString()
    	{
    		if (isPreprocessing())
    		{
    			return "preprocessing";
    		}
    		else if (isPageGeneration())
    		{
    			return "pageGeneration";
    		}
    		else if (isFinished())
    		{
    			return "finished";
    		}
    		// Not reachable for the three shared instances; it fails rather than return an empty
    		// text.
    		throw SchemaException.err();
    	}

    	/// <summary>
    	/// Variants can be simply tested by comparing <code>variant</code> fields
    	/// </summary>
    	public virtual bool eq(PrintPhase obj)
    	{
    		if (obj == null)
    		{
    			return false;
    		}
    		// Compares variant codes only, with no reference shortcut, so equal phases from
    		// different instances still count as equal.
    		return variant == obj.variant;
    	}

    	/// <summary>
    	/// Returns <code>true</code> if object gives are equal. Two object are equal iff their <code>class</code> type and values in both
    	/// objects are equal.
    	/// </summary>
    	public override bool Equals(object obj)
    	{
    		return obj is genrap.logic.intf.types.PrintPhase && eq((genrap.logic.intf.types.PrintPhase)obj);
    	}

    	public override int GetHashCode()
    	{
    		// Addition binds tighter than ^, so this is (v*(v-79)+1601) ^ TYPE_HASH. preprocessing
    		// gives 1601, pageGeneration 1523, finished 1447, each XORed with TYPE_HASH.
    		return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    	}

        /// <summary>
        /// Exposes the protected object.MemberwiseClone; a clone holds the same variant, so it is
        /// equal to the shared instance.
        /// </summary>
        public virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }

    } // class PrintPhase
} // package genrap.logic.intf.types
