using System.Text;

namespace genrap.logic.intf.types
{
    using System.Text;

    using schema.runtime.err;
    using schema.runtime.datatypes;
    using ocean.common;

    /// <summary>
    /// 2D point in screen coordinates
    /// </summary>
    public partial class Pnt : ImmObject /* javainterfaces: schema/runtime/datatypes/ImmObject */
    {
        /// <summary>
        /// Seed for the point's hash.
        /// </summary>
        private const int TYPE_HASH = 80406;

        /*
         * Cached hash code of the instance, which has been calculated first.
         */
        private int hash;

    	/*
    	 * Instance variables
    	 */
    	private readonly int x;
    	private readonly int y;

    	/*
    	 * Private constructor for direct variables setting.
    	 * As a general rule we prohibit to use it from java and sch code in order to inforce
    	 * using only 'create' factories for object instantiation. This creation style allows us
    	 * to do null-checks, state validations and (whats most important) checks of invariants.
    	 */
    	private Pnt(int x, int y)
    	{
    		this.x = x;
    		this.y = y;
    	}

    	/*
    	 * Factories
    	 */
    	/// <summary>
    	/// Creates a <code>Pnt</code> object based on the provided parameters.
    	/// </summary>
    	/// <param name="x">

    	/// Position of the point in width direction in screen coordinates

    	///
    	/// </param>
    	/// <param name="y">

    	/// Position of the point in height direction in screen coordinates

    	///
    	/// </param>
    	public static Pnt create(int x, int y)
    	{
    		// Any int is accepted, including negative values, for both coordinates.
    		SchemaException.ensure(true /*true*/);
    		SchemaException.ensure(true /*true*/);
    		return new Pnt(x, y);
    	}

    	/*
    	 * Methods
    	 */

    	/// <summary>
    	/// Returns <code>x</code> field value. 
    	/// </summary>
    	public virtual int getX()
    	{
    		return x;
    	}

    	/// <summary>
    	/// Returns <code>y</code> field value. 
    	/// </summary>
    	public virtual int getY()
    	{
    		return y;
    	}

    	/// <summary>
    	/// Returns copy of <code>this</code> object with new <code>x</code> value.
    	/// </summary>
    	public virtual Pnt setX(int x)
    	{
    		// Any x is allowed; only x changes and y is copied from this instance.
    		SchemaException.ensure(true /*true*/);
    		return new Pnt(x, y);
    	}

    	/// <summary>
    	/// Returns copy of <code>this</code> object with new <code>y</code> value.
    	/// </summary>
    	public virtual Pnt setY(int y)
    	{
    		SchemaException.ensure(true /*true*/);
    		return new Pnt(x, y);
    	}

    	/// <summary>
    	/// Returns <code>true</code> if object gives are equal. Two object are equal iff their <code>class</code> type and values in both
    	/// objects are equal.
    	/// </summary>
    	public override bool Equals(object obj)
    	{
    		return obj is genrap.logic.intf.types.Pnt && eq((genrap.logic.intf.types.Pnt)obj);
    	}

    	/// <summary>
    	/// Returns <code>true</code> if all fields in both objects are equal
    	/// </summary>
    	public virtual bool eq(Pnt obj)
    	{
    		if (obj == null)
    		{
    			return false;
    		}
    		if (this == obj)
    		{
    			return true;
    		}
    		return eqX(this, obj) && eqY(this, obj);
    	}

    	/// <summary>
    	/// Compares two fields x
    	/// </summary>
    	private static bool eqX(Pnt o1, Pnt o2)
    	{
    		var v1 = o1.getX();
    		var v2 = o2.getX();
    		// Coordinates compare as plain ints, with no tolerance.
    		return v1 == v2;
    	}

    	/// <summary>
    	/// Compares two fields y
    	/// </summary>
    	private static bool eqY(Pnt o1, Pnt o2)
    	{
    		var v1 = o1.getY();
    		var v2 = o2.getY();
    		return v1 == v2;
    	}

    	public override string ToString()
    	{
    		var buf = new StringBuilder();
    		buf.Append("{");
    		buf.Append("x=");
    		buf.Append(getX());
    		buf.Append(", ");
    		buf.Append("y=");
    		buf.Append(getY());
    		buf.Append("}");
    		return buf.ToString();
    	}

    	public override int GetHashCode()
    	{
    		if (this.hash == 0)
    		{
    			var hash = TYPE_HASH;
    			// The two offsets differ by 1, so swapping x and y usually changes the hash. For
    			// (0,0) the hash is 80406 ^ -874699480 ^ -874699479.
    			hash ^= x + -874699480;
    			hash ^= y + -874699479;
    			// The cached hash is never 0, so a point is hashed only once.
    			this.hash = hash != 0 ? hash : TYPE_HASH;
    		}
    		return this.hash;
    	}

        /// <summary>
        /// Exposes the protected object.MemberwiseClone; the copy keeps the cached hash, which
        /// matches its unchanged x and y.
        /// </summary>
        public virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }

    } // class Pnt
} // package genrap.logic.intf.types
