using System;
using System.Text;

namespace genrap.logic.intf.types
{
    using System;
    using System.Text;

    using schema.runtime.err;
    using schema.runtime.datatypes;
    using ocean.common;

    /// <summary>
    /// Designates pages which are to be printed
    /// </summary>
    public partial class PrintingScope : ImmObject /* javainterfaces: schema/runtime/datatypes/ImmObject */
    {
        /// <summary>
        /// Variant codes; GetHashCode mixes them into the hash, so changing them changes every
        /// hash.
        /// </summary>
        private const int Variant_ALL = 0; /* all. */
        private const int Variant_SELECTEDPAGES = 1; /* selectedPages(PagesSelection). */

        private const int TYPE_HASH = 959985951;

        /*
         * Static variables that keep unique empty object instances
         */

        /*
         * Cached hash code of the instance, which has been calculated first.
         */
        private int hash;
    	/// <summary>
    	/// createAll always returns this one shared instance.
    	/// </summary>
    	private static readonly PrintingScope CONST_ALL = new PrintingScope(Variant_ALL);

    	/*
    	 * Instance variables
    	 */
    	private readonly int variant;
    	/// <summary>
    	/// Holds a PagesSelection for selectedPages and null for all.
    	/// </summary>
    	private readonly object value;

    	/*
    	 * Private constructor for direct variables setting.
    	 * As a general rule we prohibit to use it from java and sch code in order to inforce
    	 * using only 'create' factories for object instantiation. This creation style allows us
    	 * to do null-checks, state validations and (whats most important) checks of invariants.
    	 */
    	private PrintingScope(int variant)
    	{
    		this.variant = variant;
    		this.value = null;
    	}

    	private PrintingScope(int variant, object value)
    	{
    		// A selectedPages scope must carry a non-null selection, so createSelectedPages(null)
    		// fails here.
    		SchemaException.ensure(value != null);
    		this.variant = variant;
    		this.value = value;
    	}

    	/*
    	 * Factories
    	 */
    	/// <summary>
    	/// Creates <c>all</c> variant of the <code>PrintingScope</code> object.
    	/// </summary>
    	public static PrintingScope createAll()
    	{
    		return CONST_ALL;
    	}

    	/// <summary>
    	/// Creates <c>selectedPages</c> variant of the <code>PrintingScope</code> object. 
    	/// </summary>
    	public static PrintingScope createSelectedPages(genrap.logic.intf.types.PagesSelection value)
    	{
    		return new PrintingScope(Variant_SELECTEDPAGES, value);
    	}

    	/// <summary>
    	/// Shortcut that wraps the given pages in a PagesSelection first.
    	/// </summary>
    	public static PrintingScope mkSelectedPages(Pages pages)
    	{
    		return createSelectedPages(PagesSelection.create(pages));
    	}

    	/*
    	 * Methods
    	 */
    	/// <summary>
    	/// Checks if object has variant <c>all</c>.
    	/// </summary>
    	public virtual bool isAll()
    	{
    		return variant == Variant_ALL;
    	}

    	/// <summary>
    	/// Checks if object has variant <c>selectedPages</c>.
    	/// </summary>
    	public virtual bool isSelectedPages()
    	{
    		return variant == Variant_SELECTEDPAGES;
    	}

    	/// <summary>
    	/// Returns values of field <c>value</c> if object has variant <c>selectedPages</c>. 
    	/// Throws an exception if object has another variant.
    	/// </summary>
    	public virtual PagesSelection asSelectedPages()
    	{
    		// Calling this on the all variant fails instead of returning null.
    		SchemaException.ensure(isSelectedPages());
    		return (PagesSelection)value;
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
    		if (isAll())
    		{
    		}
    		else if (isSelectedPages())
    		{
    		}
    		else
    		{
    			// Reached only if variant is neither code, which the constructors never produce.
    			throw Err.errM(this);
    		} // switch
    	}

    	/// <summary>
    	/// Like match, but unpacks values from variants, which have variables.
    	/// </summary>
    	public virtual void matchUnpack()
    	{
    		if (isAll())
    		{
    		}
    		else if (isSelectedPages())
    		{
    			// The unpacked value is thrown away; this is a template to copy, and the call only
    			// shows how to reach it.
    			asSelectedPages();
    		}
    		else
    		{
    			throw Err.errM(this);
    		} // switch
    	}

    	/// <summary>
    	/// Returns <c>all</c>, <c>selectedPages(value)</c> etc. depending on variant of <code>PrintingScope</code> object
    	/// </summary>
    	public override string ToString()
    	{
    		if (isAll())
    		{
    			return "all";
    		}
    		else if (isSelectedPages())
    		{
    			return new StringBuilder().Append("selectedPages(").Append(asSelectedPages()).Append(")").ToString();
    		}
    		throw SchemaException.err();
    	}

    	/// <summary>
    	/// Returns <code>true</code> if all fields in both objects are equal
    	/// </summary>
    	public virtual bool eq(PrintingScope obj)
    	{
    		if (obj == null)
    		{
    			return false;
    		}
    		if (this == obj)
    		{
    			return true;
    		}
    		// Variants must match, and values must be equal by Equals; two all scopes both hold
    		// null and so are equal.
    		if (!(variant == obj.variant && ((value == null) ? obj.value == null : (obj.value != null && value.Equals(obj.value)))))
    		{
    			return false;
    		}
    		return true;
    	}

    	/// <summary>
    	/// Returns <code>true</code> if object gives are equal. Two object are equal iff their <code>class</code> type and values in both
    	/// objects are equal.
    	/// </summary>
    	public override bool Equals(object obj)
    	{
    		return obj is genrap.logic.intf.types.PrintingScope && eq((genrap.logic.intf.types.PrintingScope)obj);
    	}

    	public override int GetHashCode()
    	{
    		if (this.hash == 0)
    		{
    			// For all, the seed is 0*(0-79)+1601 = 1601; for selectedPages it is 1*(1-79)+1601
    			// = 1523.
    			var hash = variant * (variant - 79) + 1601;
    			if (value != null)
    			{
    				// A string value uses the Java-style hash so it matches the string hash used
    				// elsewhere.
    				hash = hash ^ (value is string ? stringHash((string)value) : value.GetHashCode());
    			}
    			else
    			{
    				// The all variant has no value, so TYPE_HASH stands in for one: 1601 ^
    				// 959985951.
    				hash = hash ^ TYPE_HASH;
    			}
    			// The cached hash is never 0, so it is never computed again.
    			this.hash = hash != 0 ? hash : TYPE_HASH;
    		}
    		return this.hash;
    	}

    	/// <summary>
    	/// Computes the Java-compatible hash code of a string
    	/// </summary>
    	private static int stringHash(string s)
    	{
    		var h = 0;
    		foreach (var c in s)
    		{
    			// Wraps on overflow like Java int arithmetic. "ab" gives 31*97 + 98 = 3105.
    			h = unchecked(31 * h + c);
    		}
    		return h;
    	}

        /// <summary>
        /// Exposes the protected object.MemberwiseClone; the copy keeps the cached hash, which
        /// stays valid because the fields are readonly.
        /// </summary>
        public virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }

    } // class PrintingScope
} // package genrap.logic.intf.types
