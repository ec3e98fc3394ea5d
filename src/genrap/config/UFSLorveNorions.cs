/*
 * Keeps an immutable pair of a UFSWorkingMode and a PropertiesOptions, both of which create and
 * each set method require to be non-null. Set methods return a new instance with one part
 * replaced. Equality delegates to each part's eq method, and ToString nests each part's own text.
 * GetHashCode combines the two parts' hashes once and caches the result.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using genrap.config;

namespace genrap.config
{
	public class UFSLorveNorions:ImmObject
	{
		
		private const int TYPE_HASH = 1160326989;
		private int hash;
		
		private readonly UFSWorkingMode ufsWorkingMode;
		private readonly PropertiesOptions propertiesOptions;
		
		private UFSLorveNorions(UFSWorkingMode ufsWorkingMode, PropertiesOptions propertiesOptions)
		{
			this.hash = 0;
			this.ufsWorkingMode = ufsWorkingMode;
			this.propertiesOptions = propertiesOptions;
		}
		
		public static UFSLorveNorions create(UFSWorkingMode ufsWorkingMode, PropertiesOptions propertiesOptions)
		{
			SchemaException.ensure(ufsWorkingMode != null);
			SchemaException.ensure(propertiesOptions != null);
			return new UFSLorveNorions(ufsWorkingMode, propertiesOptions);
		}

		public virtual UFSWorkingMode getUfsWorkingMode()
		{
			return ufsWorkingMode;
		}
		
		public virtual PropertiesOptions getPropertiesOptions()
		{
			return propertiesOptions;
		}
		
		public virtual UFSLorveNorions setUfsWorkingMode(UFSWorkingMode ufsWorkingMode)
		{
			SchemaException.ensure(ufsWorkingMode != null);
			return new UFSLorveNorions(ufsWorkingMode, propertiesOptions);
		}
		
		public virtual UFSLorveNorions setPropertiesOptions(PropertiesOptions propertiesOptions)
		{
			SchemaException.ensure(propertiesOptions != null);
			return new UFSLorveNorions(ufsWorkingMode, propertiesOptions);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return ((obj is UFSLorveNorions) && eq((UFSLorveNorions) obj))?true:false;
		}
		
		public virtual bool eq(UFSLorveNorions obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The working mode is compared first, and the options are compared only if the modes
			// are equal.
			return (eqUfsWorkingMode(this, obj) && eqPropertiesOptions(this, obj))?true:false;
		}
		
		private static bool eqUfsWorkingMode(UFSLorveNorions o1, UFSLorveNorions o2)
		{
			UFSWorkingMode v1 = o1.getUfsWorkingMode();
			UFSWorkingMode v2 = o2.getUfsWorkingMode();
			return (v1 == null)?(v2 == null):(v2 != null && v1.eq(v2));
		}
		
		private static bool eqPropertiesOptions(UFSLorveNorions o1, UFSLorveNorions o2)
		{
			PropertiesOptions v1 = o1.getPropertiesOptions();
			PropertiesOptions v2 = o2.getPropertiesOptions();
			return (v1 == null)?(v2 == null):(v2 != null && v1.eq(v2));
		}
		
		/// <summary>
		/// Example output: {ufsWorkingMode=X, propertiesOptions=Y}, where X and Y are the ToString
		/// results of the two parts, since StringBuilder.Append(object) calls ToString on its
		/// argument.
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("{");
			res.Append("ufsWorkingMode=");
			res.Append(getUfsWorkingMode());
			res.Append(", ");
			res.Append("propertiesOptions=");
			res.Append(getPropertiesOptions());
			res.Append("}");
			return res.ToString();
		}
		
		public  override int GetHashCode()
		{
			// Each part's hash is offset by its own constant before being XORed in, and an
			// overflowing sum wraps in the default unchecked context. Calling GetHashCode on both
			// parts relies on the non-null checks in create and the setters.
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= (getUfsWorkingMode().GetHashCode() + - 1097695134);
				result ^= (getPropertiesOptions().GetHashCode() + - 1060985189);
				// A zero result is stored as TYPE_HASH so that the cache never reads as empty.
				hash = (result != 0)?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
