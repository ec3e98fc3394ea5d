/*
 * Pairs one ODBC parameter with a collection of existing parameters in a single immutable value.
 * create rejects nulls, and setParameter and setExistingParameters return new copies with one side
 * replaced. eq and Equals compare both parts, and GetHashCode caches a value computed from both.
 */
using schema.runtime.err;
using genrap.odl.intf.types.server;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.ui.appLogic.mgrs.types
{
	
    [ com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;") ]
	public class ODBCParameterEditParams : ImmObject
	{
		private const int TYPE_HASH = 1368129539;
		/// <summary>
		/// Zero marks the hash as not yet computed. Both fields are readonly, so a computed value
		/// never goes stale.
		/// </summary>
		private int hash;
		
		private readonly ODBCParameter parameter;
		private readonly ODBCParameters existingParameters;
		
        private ODBCParameterEditParams(ODBCParameter parameter, ODBCParameters existingParameters) 
        {
            this.hash = 0;
            this.parameter = parameter;
            this.existingParameters = existingParameters;
        }
		
		/// <summary>
		/// The only way to build an instance; a null for either argument makes
		/// SchemaException.ensure fail before construction.
		/// </summary>
		public static ODBCParameterEditParams create(ODBCParameter parameter, ODBCParameters existingParameters)
		{
			SchemaException.ensure(parameter != null);
			SchemaException.ensure(existingParameters != null);
			
			return new ODBCParameterEditParams(parameter, existingParameters);
		}
		
        public virtual ODBCParameter getParameter() 
        {
            return this.parameter;
        }
		
        public virtual ODBCParameters getExistingParameters() 
        {
            return this.existingParameters;
        }
		
        /// <summary>
        /// Returns a new instance and leaves this one unchanged, so the caller must use the result;
        /// setExistingParameters works the same way for the other field.
        /// </summary>
        public virtual ODBCParameterEditParams setParameter(ODBCParameter parameter)
        {
			SchemaException.ensure(parameter != null);
			
            return ODBCParameterEditParams.create(parameter, this.existingParameters);
        }
		
        public virtual ODBCParameterEditParams setExistingParameters(ODBCParameters existingParameters)
        {
			SchemaException.ensure(existingParameters != null);
			
            return ODBCParameterEditParams.create(this.parameter, existingParameters);
        }
		
		
        public override bool Equals(object obj)
        {
			return (obj is ODBCParameterEditParams) && this.eq((ODBCParameterEditParams)obj);
        }
		
        /// <summary>
        /// Null gives false, and the same reference gives true without comparing fields. Otherwise
        /// parameter is compared first, and existingParameters is checked only if that matches.
        /// </summary>
        public virtual bool eq(ODBCParameterEditParams obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return ODBCParameterEditParams.eqParameter(this, obj) && ODBCParameterEditParams.eqExistingParameters(this, obj);
        }
		
		/// <summary>
		/// Two nulls count as equal and a single null as unequal; otherwise the field's own eq
		/// decides.
		/// </summary>
		private static bool eqParameter(ODBCParameterEditParams o1, ODBCParameterEditParams o2)
		{
			ODBCParameter v1;
			ODBCParameter v2;
			v1 = o1.getParameter();
			v2 = o2.getParameter();
			return ((v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null);
		}
		
		private static bool eqExistingParameters(ODBCParameterEditParams o1, ODBCParameterEditParams o2)
		{
			ODBCParameters v1;
			ODBCParameters v2;
			v1 = o1.getExistingParameters();
			v2 = o2.getExistingParameters();
			return ((v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null);
		}
		
		
		/// <summary>
		/// Produces {parameter=..., existingParameters=...}, using each part's own string form
		/// through the object overload of append.
		/// </summary>
		public override string ToString()
        {
            StringBuffer res;
			
            res = new StringBuffer();
            res.append("{");
			
            res.append("parameter=");
            res.append((object)this.getParameter());
			
            res.append(", ");
			
            res.append("existingParameters=");
            res.append((object)this.getExistingParameters());
			
            res.append("}");
			
            return res.ToString();
        }
		
		
		/// <summary>
		/// Each part's hash plus its own constant is XORed into TYPE_HASH, wrapping in C#'s default
		/// unchecked context. A zero result is swapped for TYPE_HASH, so the cache is not
		/// recomputed on every call. The part hashes are called without null checks, relying on
		/// create.
		/// </summary>
		public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result;
				
                result = ODBCParameterEditParams.TYPE_HASH;
				
                result ^= this.getParameter().GetHashCode() + - 1576785831; 
                result ^= this.getExistingParameters().GetHashCode() + - 1506970843;
				
                this.hash = ((result != 0) ? result : ODBCParameterEditParams.TYPE_HASH);
            }
			
            return this.hash;
        }
		
		/// <summary>
		/// Returns a shallow copy that shares both parameter objects and the cached hash. If
		/// ObjectImpl.clone(this) throws, no copy is made.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
	    {
	        ObjectImpl.clone(this);
	        return base.MemberwiseClone();
	    }
	}
}
