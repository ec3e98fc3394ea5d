/*
 * Immutable description of a named query, with its driver information and two column arrays for
 * parameters and result. create and the matching set method require every field to be non-null,
 * and each set method returns a new instance with one field replaced. Equality walks the five
 * fields in declaration order, comparing strings by content and the other three through their own
 * eq methods. The hash combines all five and is cached after the first call. It calls GetHashCode
 * on the object fields directly, so it depends on the non-null rule.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MetadataInfo : schema.runtime.datatypes.ImmObject
	{
		//--------------------------------------------------------
		// Constants
		//--------------------------------------------------------

		private const int TYPE_HASH = 1484552349;

		//--------------------------------------------------------
		// Variables
		//--------------------------------------------------------

		private int hash;

		//--------------------------------------------------------
		// Explicit fields
		//--------------------------------------------------------

		private readonly string name;
		private readonly string query;
		/// <summary>
		/// Compared through SQLTableDriver.eq and hashed through its GetHashCode.
		/// </summary>
		private readonly genrap.odl.intf.types.erschema.SQLTableDriver driverInfo;
		/// <summary>
		/// params and result share a type but are separate fields in eq and in the hash. Swapping
		/// them gives an unequal object unless the two arrays are themselves equal.
		/// </summary>
		private readonly genrap.odl.intf.types.erschema.SPResultColArray @params;
		private readonly genrap.odl.intf.types.erschema.SPResultColArray result;

		//--------------------------------------------------------
		// Constructors
		//--------------------------------------------------------

		private MetadataInfo(string name, string query, 
			genrap.odl.intf.types.erschema.SQLTableDriver driverInfo, 
			genrap.odl.intf.types.erschema.SPResultColArray @params, 
			genrap.odl.intf.types.erschema.SPResultColArray result) : base()
		{
			// Zero means the hash has not been computed yet, and GetHashCode fills it in on first
			// use.
			this.hash = 0;
			this.name = name;
			this.query = query;
			this.driverInfo = driverInfo;
			this.@params = @params;
			this.result = result;
		}

		public static MetadataInfo create(string name, string query, 
			genrap.odl.intf.types.erschema.SQLTableDriver driverInfo, 
			genrap.odl.intf.types.erschema.SPResultColArray @params, 
			genrap.odl.intf.types.erschema.SPResultColArray result)
		{
			// Each argument has its own ensure check ahead of construction. The constructor is
			// private, so create and the set methods are the only way to build an instance.
			schema.runtime.err.SchemaException.ensure(name != null);

			schema.runtime.err.SchemaException.ensure(query != null);

			schema.runtime.err.SchemaException.ensure(driverInfo != null);

			schema.runtime.err.SchemaException.ensure(@params != null);

			schema.runtime.err.SchemaException.ensure(result != null);

			// Arguments are stored as given. The array objects are shared with the caller, not
			// copied here.
			return new MetadataInfo(name, query, driverInfo, @params, result);
		}


		//--------------------------------------------------------
		// Accessors
		//--------------------------------------------------------

		public virtual string getName()
		{
			return name;
		}

		public virtual string getQuery()
		{
			return query;
		}

		public virtual genrap.odl.intf.types.erschema.SQLTableDriver getDriverInfo()
		{
			return driverInfo;
		}

		public virtual genrap.odl.intf.types.erschema.SPResultColArray getParams()
		{
			return @params;
		}

		public virtual genrap.odl.intf.types.erschema.SPResultColArray getResult()
		{
			return result;
		}

		//--------------------------------------------------------
		// Flyweights
		//--------------------------------------------------------

		public virtual MetadataInfo setName(string name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);

			// Returns a new instance with only the name changed. The receiver and the shared
			// driver and array objects are left as they were.
			return new MetadataInfo(name, query, driverInfo, @params, result);
		}

		public virtual MetadataInfo setQuery(string query)
		{
			schema.runtime.err.SchemaException.ensure(query != null);

			// The same one-field replacement as setName, here for the query text.
			return new MetadataInfo(name, query, driverInfo, @params, result);
		}

		public virtual MetadataInfo setDriverInfo(genrap.odl.intf.types.erschema.SQLTableDriver driverInfo)
		{
			schema.runtime.err.SchemaException.ensure(driverInfo != null);

			// The new driver is checked for null, like every other field, so a later GetHashCode
			// can call its GetHashCode.
			return new MetadataInfo(name, query, driverInfo, @params, result);
		}

		public virtual MetadataInfo setParams(genrap.odl.intf.types.erschema.SPResultColArray @params)
		{
			schema.runtime.err.SchemaException.ensure(@params != null);

			return new MetadataInfo(name, query, driverInfo, @params, result);
		}

		public virtual MetadataInfo setResult(genrap.odl.intf.types.erschema.SPResultColArray result)
		{
			schema.runtime.err.SchemaException.ensure(result != null);

			// The last of the one-field setters, and it keeps the other four fields unchanged.
			return new MetadataInfo(name, query, driverInfo, @params, result);
		}

		//--------------------------------------------------------
		// Object methods
		//--------------------------------------------------------

		public override bool Equals(object obj)
		{
			// Non-MetadataInfo arguments and null are unequal. Everything else goes to eq.
			return ((obj is MetadataInfo)?((bool)eq((MetadataInfo)obj)):(bool)false);
		}

		public virtual bool eq(MetadataInfo obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// The fields are checked in declaration order and the check stops at the first
				// mismatch, so later eq calls are skipped once one field differs.
				return eqName(this, obj) && 
					eqQuery(this, obj) && 
					eqDriverInfo(this, obj) && 
					eqParams(this, obj) && 
					eqResult(this, obj);
			}
		}

		private static bool eqName(MetadataInfo o1, MetadataInfo o2)
		{
			string v1 = o1.getName();
			string v2 = o2.getName();
			if (v1 == null)
			{
				return ((v2 == null)?true:false);
			}
			else
			{
				// String fields compare by content, and two nulls count as equal.
				return ((v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2))?true:false);
			}
		}

		private static bool eqQuery(MetadataInfo o1, MetadataInfo o2)
		{
			string v1 = o1.getQuery();
			string v2 = o2.getQuery();
			if (v1 == null)
			{
				return ((v2 == null)?true:false);
			}
			else
			{
				return ((v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2))?true:false);
			}
		}

		private static bool eqDriverInfo(MetadataInfo o1, MetadataInfo o2)
		{
			genrap.odl.intf.types.erschema.SQLTableDriver v1 = o1.getDriverInfo();
			genrap.odl.intf.types.erschema.SQLTableDriver v2 = o2.getDriverInfo();
			if (v1 == null)
			{
				return ((v2 == null)?true:false);
			}
			else
			{
				// This uses SQLTableDriver.eq rather than Equals. The null branches follow the
				// same pattern as the string comparisons.
				return ((v2 != null && v1.eq(v2))?true:false);
			}
		}

		private static bool eqParams(MetadataInfo o1, MetadataInfo o2)
		{
			genrap.odl.intf.types.erschema.SPResultColArray v1 = o1.getParams();
			genrap.odl.intf.types.erschema.SPResultColArray v2 = o2.getParams();
			if (v1 == null)
			{
				return ((v2 == null)?true:false);
			}
			else
			{
				// Parameter arrays are compared through SPResultColArray.eq.
				return ((v2 != null && v1.eq(v2))?true:false);
			}
		}

		private static bool eqResult(MetadataInfo o1, MetadataInfo o2)
		{
			genrap.odl.intf.types.erschema.SPResultColArray v1 = o1.getResult();
			genrap.odl.intf.types.erschema.SPResultColArray v2 = o2.getResult();
			if (v1 == null)
			{
				return ((v2 == null)?true:false);
			}
			else
			{
				// Result arrays use the same eq comparison as the parameter arrays.
				return ((v2 != null && v1.eq(v2))?true:false);
			}
		}

		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("name=");
			buffer.append(getName());
			buffer.append(", ");
			buffer.append("query=");
			buffer.append(getQuery());
			buffer.append(", ");
			buffer.append("driverInfo=");
			// The object fields are appended through their own string forms, giving for example
			// "{name=q1, query=..., driverInfo=..., params=..., result=...}".
			buffer.append(getDriverInfo());
			buffer.append(", ");
			buffer.append("params=");
			buffer.append(getParams());
			buffer.append(", ");
			buffer.append("result=");
			buffer.append(getResult());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int v = TYPE_HASH;
				// Each field's hash is offset by a distinct constant and XORed into the running
				// value.
				v = v ^ (com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061);
				v = v ^ (com.ms.vjsharp.lang.StringImpl.hashCode(query) + -1597348488);
				// GetHashCode is called on the object fields without a null check, which relies on
				// create and the set methods having rejected nulls.
				v = v ^ (driverInfo.GetHashCode() + -1500496314);
				v = v ^ (@params.GetHashCode() + 1975075542);
				v = v ^ (result.GetHashCode() + 2036076909);
				// A zero result is replaced by TYPE_HASH so that the zero marker never gets
				// cached.
				hash = ((v != 0)?v:TYPE_HASH);
			}
			return hash;
		}

		//------------------------------------------------------
		// Clone
		//------------------------------------------------------

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Gives a shallow copy that shares the driver and both arrays with the original.
			return base.MemberwiseClone();
		}
	}
}
