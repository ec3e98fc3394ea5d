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
    /// Paste a selection to given place (cut place used if previously set)
    /// </summary>
    public partial class PasteAtPlaceCmd : ImmObject /* javainterfaces: schema/runtime/datatypes/ImmObject */
    {
        /// <summary>
        /// Seed for GetHashCode, so that two types holding equal field values still tend to hash
        /// differently.
        /// </summary>
        private const int TYPE_HASH = -1317068071;

        /*
         * Cached hash code of the instance, which has been calculated first.
         */
        private int hash;

    	/*
    	 * Instance variables
    	 */
    	private readonly string userId;
    	private readonly genrap.reportschema.selAndPtrs.RSPlace place;
    	private readonly genrap.odl.intf.types.erschema.ERSchema eRSchema;
    	private readonly genrap.reportschema.clipboard.RSClipboard clipboard;
    	private readonly genrap.reportschema.SelectedRemapperArray remappers;
    	private readonly genrap.manip.intf.types.NewElemStyle style;

    	/*
    	 * Private constructor for direct variables setting.
    	 * As a general rule we prohibit to use it from java and sch code in order to inforce
    	 * using only 'create' factories for object instantiation. This creation style allows us
    	 * to do null-checks, state validations and (whats most important) checks of invariants.
    	 */
    	private PasteAtPlaceCmd(string userId, genrap.reportschema.selAndPtrs.RSPlace place, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style)
    	{
    		// The constructor checks nothing; only create and the set methods guarantee that no
    		// field is null.
    		this.userId = userId;
    		this.place = place;
    		this.eRSchema = eRSchema;
    		this.clipboard = clipboard;
    		this.remappers = remappers;
    		this.style = style;
    	}

    	/*
    	 * Factories
    	 */
    	/// <summary>
    	/// Creates a <code>PasteAtPlaceCmd</code> object based on the provided parameters.
    	/// </summary>
    	public static PasteAtPlaceCmd create(string userId, genrap.reportschema.selAndPtrs.RSPlace place, genrap.odl.intf.types.erschema.ERSchema eRSchema, genrap.reportschema.clipboard.RSClipboard clipboard, genrap.reportschema.SelectedRemapperArray remappers, genrap.manip.intf.types.NewElemStyle style)
    	{
    		// All six fields must be non-null; GetHashCode and stringHash dereference them without
    		// checking.
    		SchemaException.ensure(userId != null);
    		SchemaException.ensure(place != null);
    		SchemaException.ensure(eRSchema != null);
    		SchemaException.ensure(clipboard != null);
    		SchemaException.ensure(remappers != null);
    		SchemaException.ensure(style != null);
    		return new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
    	}

    	/*
    	 * Methods
    	 */

    	/// <summary>
    	/// Returns <code>userId</code> field value. 
    	/// </summary>
    	public virtual string getUserId()
    	{
    		return userId;
    	}

    	/// <summary>
    	/// Returns <code>place</code> field value. 
    	/// </summary>
    	public virtual genrap.reportschema.selAndPtrs.RSPlace getPlace()
    	{
    		return place;
    	}

    	/// <summary>
    	/// Returns <code>eRSchema</code> field value. 
    	/// </summary>
    	public virtual genrap.odl.intf.types.erschema.ERSchema getERSchema()
    	{
    		return eRSchema;
    	}

    	/// <summary>
    	/// Returns <code>clipboard</code> field value. 
    	/// </summary>
    	public virtual genrap.reportschema.clipboard.RSClipboard getClipboard()
    	{
    		return clipboard;
    	}

    	/// <summary>
    	/// Returns <code>remappers</code> field value. 
    	/// </summary>
    	public virtual genrap.reportschema.SelectedRemapperArray getRemappers()
    	{
    		return remappers;
    	}

    	/// <summary>
    	/// Returns <code>style</code> field value. 
    	/// </summary>
    	public virtual genrap.manip.intf.types.NewElemStyle getStyle()
    	{
    		return style;
    	}

    	/// <summary>
    	/// Returns copy of <code>this</code> object with new <code>userId</code> value.
    	/// </summary>
    	public virtual PasteAtPlaceCmd setUserId(string userId)
    	{
    		// Each set method keeps the non-null rule and returns a new instance, leaving this one
    		// unchanged.
    		SchemaException.ensure(userId != null);
    		return new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
    	}

    	/// <summary>
    	/// Returns copy of <code>this</code> object with new <code>place</code> value.
    	/// </summary>
    	public virtual PasteAtPlaceCmd setPlace(genrap.reportschema.selAndPtrs.RSPlace place)
    	{
    		SchemaException.ensure(place != null);
    		return new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
    	}

    	/// <summary>
    	/// Returns copy of <code>this</code> object with new <code>eRSchema</code> value.
    	/// </summary>
    	public virtual PasteAtPlaceCmd setERSchema(genrap.odl.intf.types.erschema.ERSchema eRSchema)
    	{
    		SchemaException.ensure(eRSchema != null);
    		return new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
    	}

    	/// <summary>
    	/// Returns copy of <code>this</code> object with new <code>clipboard</code> value.
    	/// </summary>
    	public virtual PasteAtPlaceCmd setClipboard(genrap.reportschema.clipboard.RSClipboard clipboard)
    	{
    		SchemaException.ensure(clipboard != null);
    		return new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
    	}

    	/// <summary>
    	/// Returns copy of <code>this</code> object with new <code>remappers</code> value.
    	/// </summary>
    	public virtual PasteAtPlaceCmd setRemappers(genrap.reportschema.SelectedRemapperArray remappers)
    	{
    		SchemaException.ensure(remappers != null);
    		return new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
    	}

    	/// <summary>
    	/// Returns copy of <code>this</code> object with new <code>style</code> value.
    	/// </summary>
    	public virtual PasteAtPlaceCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
    	{
    		SchemaException.ensure(style != null);
    		return new PasteAtPlaceCmd(userId, place, eRSchema, clipboard, remappers, style);
    	}

    	/// <summary>
    	/// Returns <code>true</code> if object gives are equal. Two object are equal iff their <code>class</code> type and values in both
    	/// objects are equal.
    	/// </summary>
    	public override bool Equals(object obj)
    	{
    		// Equals accepts any instance of this type, so a subclass instance can compare equal
    		// to a base one.
    		return obj is genrap.logic.intf.types.PasteAtPlaceCmd && eq((genrap.logic.intf.types.PasteAtPlaceCmd)obj);
    	}

    	/// <summary>
    	/// Returns <code>true</code> if all fields in both objects are equal
    	/// </summary>
    	public virtual bool eq(PasteAtPlaceCmd obj)
    	{
    		if (obj == null)
    		{
    			return false;
    		}
    		// Reference check first, so comparing an object with itself skips the field-by-field
    		// walk.
    		if (this == obj)
    		{
    			return true;
    		}
    		// Evaluation stops at the first unequal field; userId uses string equality and the
    		// rest use each type's own eq.
    		return eqUserId(this, obj) && eqPlace(this, obj) && eqERSchema(this, obj) && eqClipboard(this, obj) && eqRemappers(this, obj) && eqStyle(this, obj);
    	}

    	/// <summary>
    	/// Compares two fields userId
    	/// </summary>
    	private static bool eqUserId(PasteAtPlaceCmd o1, PasteAtPlaceCmd o2)
    	{
    		var v1 = o1.getUserId();
    		var v2 = o2.getUserId();
    		// Null on both sides counts as equal, although create never lets a field be null.
    		return v1 != null ? v2 != null && v1.Equals(v2) : v2 == null;
    	}

    	/// <summary>
    	/// Compares two fields place
    	/// </summary>
    	private static bool eqPlace(PasteAtPlaceCmd o1, PasteAtPlaceCmd o2)
    	{
    		var v1 = o1.getPlace();
    		var v2 = o2.getPlace();
    		return v1 != null ? v2 != null && v1.eq(v2) : v2 == null;
    	}

    	/// <summary>
    	/// Compares two fields eRSchema
    	/// </summary>
    	private static bool eqERSchema(PasteAtPlaceCmd o1, PasteAtPlaceCmd o2)
    	{
    		var v1 = o1.getERSchema();
    		var v2 = o2.getERSchema();
    		return v1 != null ? v2 != null && v1.eq(v2) : v2 == null;
    	}

    	/// <summary>
    	/// Compares two fields clipboard
    	/// </summary>
    	private static bool eqClipboard(PasteAtPlaceCmd o1, PasteAtPlaceCmd o2)
    	{
    		var v1 = o1.getClipboard();
    		var v2 = o2.getClipboard();
    		return v1 != null ? v2 != null && v1.eq(v2) : v2 == null;
    	}

    	/// <summary>
    	/// Compares two fields remappers
    	/// </summary>
    	private static bool eqRemappers(PasteAtPlaceCmd o1, PasteAtPlaceCmd o2)
    	{
    		var v1 = o1.getRemappers();
    		var v2 = o2.getRemappers();
    		return v1 != null ? v2 != null && v1.eq(v2) : v2 == null;
    	}

    	/// <summary>
    	/// Compares two fields style
    	/// </summary>
    	private static bool eqStyle(PasteAtPlaceCmd o1, PasteAtPlaceCmd o2)
    	{
    		var v1 = o1.getStyle();
    		var v2 = o2.getStyle();
    		return v1 != null ? v2 != null && v1.eq(v2) : v2 == null;
    	}

    	public override string ToString()
    	{
    		var buf = new StringBuilder();
    		buf.Append("{");
    		buf.Append("userId=");
    		buf.Append(getUserId());
    		buf.Append(", ");
    		buf.Append("place=");
    		buf.Append(getPlace());
    		buf.Append(", ");
    		buf.Append("eRSchema=");
    		buf.Append(getERSchema());
    		buf.Append(", ");
    		buf.Append("clipboard=");
    		buf.Append(getClipboard());
    		buf.Append(", ");
    		buf.Append("remappers=");
    		buf.Append(getRemappers());
    		buf.Append(", ");
    		buf.Append("style=");
    		buf.Append(getStyle());
    		buf.Append("}");
    		return buf.ToString();
    	}

    	/// <summary>
    	/// Zero means "not computed yet", so the hash is worked out once and stored in the
    	/// instance.
    	/// </summary>
    	public override int GetHashCode()
    	{
    		if (this.hash == 0)
    		{
    			var hash = TYPE_HASH;
    			// userId uses the Java-style string hash rather than string.GetHashCode, so its
    			// part of the hash is the same on every run and platform.
    			hash ^= stringHash(userId) + 2134472598;
    			hash ^= place.GetHashCode() + -1598544457;
    			hash ^= eRSchema.GetHashCode() + 662504926;
    			hash ^= clipboard.GetHashCode() + -836677050;
    			hash ^= remappers.GetHashCode() + 1640079727;
    			hash ^= style.GetHashCode() + -1595512223;
    			// Zero is replaced by TYPE_HASH, so a stored hash is never 0 and is never worked
    			// out again.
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
    			// The multiply may overflow; unchecked makes it wrap as Java int arithmetic does.
    			// "ab" gives 31*97 + 98 = 3105.
    			h = unchecked(31 * h + c);
    		}
    		return h;
    	}

        /// <summary>
        /// Exposes the protected object.MemberwiseClone; the copy also carries the cached hash,
        /// which stays valid because every field is readonly.
        /// </summary>
        public virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }

    } // class PasteAtPlaceCmd
} // package genrap.logic.intf.types
