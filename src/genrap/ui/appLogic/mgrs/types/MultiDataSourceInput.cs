/*
 * Holds one immutable snapshot of seven data-source settings: the data sources, the selected
 * data-source and ODBC-parameter options, two names, the ODBC parameters and the driver kind.
 * Instances come only from create, which rejects any null argument, so every field is non-null for
 * the life of the object. Each set method copies the other six fields into a fresh instance
 * through create and leaves the receiver unchanged. Equals and eq compare the fields one by one,
 * GetHashCode computes a value once and caches it, and ToString lists all seven fields in
 * declaration order.
 */
using schema.runtime.err;
using genrap.odl.intf.types.server;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.ui.appLogic.mgrs.types
{
	
    [ com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;") ]
	public class MultiDataSourceInput : ImmObject
	{
		/// <summary>
		/// Seed for the hash. It also replaces a computed hash of zero, so that after the first
		/// call the cache in hash never holds the "not yet computed" marker.
		/// </summary>
		private const int TYPE_HASH = 2013913100;
		/// <summary>
		/// Cached hash code, where zero means it has not been computed yet. Every field is
		/// readonly, so once the value is cached it stays valid for the object's lifetime.
		/// </summary>
		private int hash;
		
		private readonly DataSources datasources;
		private readonly SelectedDSOption selectedDS;
		private readonly SelectedODBCParamOption selectedParam;
		private readonly string dsName;
		private readonly string odbcName;
		private readonly ODBCParameters odbcParameters;
		private readonly ODBCDriverKind odbcDriverKind;
		
        /// <summary>
        /// Private, so all construction goes through create and its null checks. The hash cache
        /// starts at zero.
        /// </summary>
        private MultiDataSourceInput(DataSources datasources, SelectedDSOption selectedDS, SelectedODBCParamOption selectedParam, string dsName, string odbcName, ODBCParameters odbcParameters, ODBCDriverKind odbcDriverKind) 
        {
            this.hash = 0;
            this.datasources = datasources;
            this.selectedDS = selectedDS;
            this.selectedParam = selectedParam;
            this.dsName = dsName;
            this.odbcName = odbcName;
            this.odbcParameters = odbcParameters;
            this.odbcDriverKind = odbcDriverKind;
        }
		
		/// <summary>
		/// Factory and the only way to build an instance; every set method also goes through it.
		/// Each SchemaException.ensure stops creation at the first null argument, so a half-filled
		/// object is never returned.
		/// </summary>
		public static MultiDataSourceInput create(DataSources datasources, SelectedDSOption selectedDS, SelectedODBCParamOption selectedParam, string dsName, string odbcName, ODBCParameters odbcParameters, ODBCDriverKind odbcDriverKind)
		{
			SchemaException.ensure(datasources != null);
			SchemaException.ensure(selectedDS != null);
			SchemaException.ensure(selectedParam != null);
			SchemaException.ensure(dsName != null);
			SchemaException.ensure(odbcName != null);
			SchemaException.ensure(odbcParameters != null);
			SchemaException.ensure(odbcDriverKind != null);
			
			return new MultiDataSourceInput(datasources, selectedDS, selectedParam, dsName, odbcName, odbcParameters, odbcDriverKind);
		}
		
        public virtual DataSources getDatasources() 
        {
            return this.datasources;
        }
		
        public virtual SelectedDSOption getSelectedDS() 
        {
            return this.selectedDS;
        }
		
        public virtual SelectedODBCParamOption getSelectedParam() 
        {
            return this.selectedParam;
        }
		
        public virtual string getDsName() 
        {
            return this.dsName;
        }
		
        public virtual string getOdbcName() 
        {
            return this.odbcName;
        }
		
        public virtual ODBCParameters getOdbcParameters() 
        {
            return this.odbcParameters;
        }
		
        public virtual ODBCDriverKind getOdbcDriverKind() 
        {
            return this.odbcDriverKind;
        }
		
        /// <summary>
        /// Returns a new instance with only datasources replaced, and this object is not modified,
        /// so callers must keep the returned value. The check here fails before anything is copied,
        /// and create repeats it.
        /// </summary>
        public virtual MultiDataSourceInput setDatasources(DataSources datasources)
        {
			SchemaException.ensure(datasources != null);
			
            return MultiDataSourceInput.create(datasources, this.selectedDS, this.selectedParam, this.dsName, this.odbcName, this.odbcParameters, this.odbcDriverKind);
        }
		
        /// <summary>
        /// Same copy-on-set pattern as setDatasources; the other five set methods below follow it
        /// too, each swapping exactly one field.
        /// </summary>
        public virtual MultiDataSourceInput setSelectedDS(SelectedDSOption selectedDS)
        {
			SchemaException.ensure(selectedDS != null);
			
            return MultiDataSourceInput.create(this.datasources, selectedDS, this.selectedParam, this.dsName, this.odbcName, this.odbcParameters, this.odbcDriverKind);
        }
		
        public virtual MultiDataSourceInput setSelectedParam(SelectedODBCParamOption selectedParam)
        {
			SchemaException.ensure(selectedParam != null);
			
            return MultiDataSourceInput.create(this.datasources, this.selectedDS, selectedParam, this.dsName, this.odbcName, this.odbcParameters, this.odbcDriverKind);
        }
		
        public virtual MultiDataSourceInput setDsName(string dsName)
        {
			SchemaException.ensure(dsName != null);
			
            return MultiDataSourceInput.create(this.datasources, this.selectedDS, this.selectedParam, dsName, this.odbcName, this.odbcParameters, this.odbcDriverKind);
        }
		
        public virtual MultiDataSourceInput setOdbcName(string odbcName)
        {
			SchemaException.ensure(odbcName != null);
			
            return MultiDataSourceInput.create(this.datasources, this.selectedDS, this.selectedParam, this.dsName, odbcName, this.odbcParameters, this.odbcDriverKind);
        }
		
        public virtual MultiDataSourceInput setOdbcParameters(ODBCParameters odbcParameters)
        {
			SchemaException.ensure(odbcParameters != null);
			
            return MultiDataSourceInput.create(this.datasources, this.selectedDS, this.selectedParam, this.dsName, this.odbcName, odbcParameters, this.odbcDriverKind);
        }
		
        public virtual MultiDataSourceInput setOdbcDriverKind(ODBCDriverKind odbcDriverKind)
        {
			SchemaException.ensure(odbcDriverKind != null);
			
            return MultiDataSourceInput.create(this.datasources, this.selectedDS, this.selectedParam, this.dsName, this.odbcName, this.odbcParameters, odbcDriverKind);
        }
		
		
        /// <summary>
        /// Accepts only objects that pass the is test for this class and then defers to eq. A null
        /// or an object of another type yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
			return (obj is MultiDataSourceInput) && this.eq((MultiDataSourceInput)obj);
        }
		
        /// <summary>
        /// Compares all seven fields in declaration order, and the short-circuit &amp;&amp; stops
        /// at the first mismatch. The reference check lets an instance equal itself without
        /// visiting any field.
        /// </summary>
        public virtual bool eq(MultiDataSourceInput obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return MultiDataSourceInput.eqDatasources(this, obj) && MultiDataSourceInput.eqSelectedDS(this, obj) && MultiDataSourceInput.eqSelectedParam(this, obj) && MultiDataSourceInput.eqDsName(this, obj) && MultiDataSourceInput.eqOdbcName(this, obj) && MultiDataSourceInput.eqOdbcParameters(this, obj) && MultiDataSourceInput.eqOdbcDriverKind(this, obj);
        }
		
		/// <summary>
		/// Every eq helper applies the same null rule: two nulls match, and a single null never
		/// matches; otherwise the field's own eq decides. For example, v1 non-null with v2 null
		/// gives false, while both null gives true. For instances built by create, the fields are
		/// non-null, so the last branch decides.
		/// </summary>
		private static bool eqDatasources(MultiDataSourceInput o1, MultiDataSourceInput o2)
		{
			DataSources v1;
			DataSources v2;
			v1 = o1.getDatasources();
			v2 = o2.getDatasources();
			return ((v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null);
		}
		
		private static bool eqSelectedDS(MultiDataSourceInput o1, MultiDataSourceInput o2)
		{
			SelectedDSOption v1;
			SelectedDSOption v2;
			v1 = o1.getSelectedDS();
			v2 = o2.getSelectedDS();
			return ((v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null);
		}
		
		private static bool eqSelectedParam(MultiDataSourceInput o1, MultiDataSourceInput o2)
		{
			SelectedODBCParamOption v1;
			SelectedODBCParamOption v2;
			v1 = o1.getSelectedParam();
			v2 = o2.getSelectedParam();
			return ((v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null);
		}
		
		private static bool eqDsName(MultiDataSourceInput o1, MultiDataSourceInput o2)
		{
			string v1;
			string v2;
			v1 = o1.getDsName();
			v2 = o2.getDsName();
			// The two string fields are compared through StringImpl.equals rather than an eq
			// method.
			return ((v1 != null) ? (v2 != null && StringImpl.equals(v1, (object)v2)) : v2 == null);
		}
		
		private static bool eqOdbcName(MultiDataSourceInput o1, MultiDataSourceInput o2)
		{
			string v1;
			string v2;
			v1 = o1.getOdbcName();
			v2 = o2.getOdbcName();
			return ((v1 != null) ? (v2 != null && StringImpl.equals(v1, (object)v2)) : v2 == null);
		}
		
		private static bool eqOdbcParameters(MultiDataSourceInput o1, MultiDataSourceInput o2)
		{
			ODBCParameters v1;
			ODBCParameters v2;
			v1 = o1.getOdbcParameters();
			v2 = o2.getOdbcParameters();
			return ((v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null);
		}
		
		private static bool eqOdbcDriverKind(MultiDataSourceInput o1, MultiDataSourceInput o2)
		{
			ODBCDriverKind v1;
			ODBCDriverKind v2;
			v1 = o1.getOdbcDriverKind();
			v2 = o2.getOdbcDriverKind();
			return ((v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null);
		}
		
		
		/// <summary>
		/// Builds text of the form {datasources=..., selectedDS=..., ..., odbcDriverKind=...}, with
		/// the fields separated by ", ". Non-string fields go through the object overload of
		/// append, so each shows its own string form.
		/// </summary>
		public override string ToString()
        {
            StringBuffer res;
			
            res = new StringBuffer();
            res.append("{");
			
            res.append("datasources=");
            res.append((object)this.getDatasources());
			
            res.append(", ");
			
            res.append("selectedDS=");
            res.append((object)this.getSelectedDS());
			
            res.append(", ");
			
            res.append("selectedParam=");
            res.append((object)this.getSelectedParam());
			
            res.append(", ");
			
            res.append("dsName=");
            res.append(this.getDsName());
			
            res.append(", ");
			
            res.append("odbcName=");
            res.append(this.getOdbcName());
			
            res.append(", ");
			
            res.append("odbcParameters=");
            res.append((object)this.getOdbcParameters());
			
            res.append(", ");
			
            res.append("odbcDriverKind=");
            res.append((object)this.getOdbcDriverKind());
			
            res.append("}");
			
            return res.ToString();
        }
		
		
		/// <summary>
		/// Computed on the first call and returned from the cache afterwards. Each field hash has
		/// its own constant added before being XORed into TYPE_HASH, so equal values in different
		/// fields contribute differently. For example, the same string in dsName and odbcName gets
		/// +1647076618 and +134595025 respectively. In C#'s default unchecked context these sums
		/// wrap rather than throw. The field hashes are called without null checks, which relies on
		/// create having rejected nulls.
		/// </summary>
		public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result;
				
                result = MultiDataSourceInput.TYPE_HASH;
				
                result ^= this.getDatasources().GetHashCode() + - 1376411266; 
                result ^= this.getSelectedDS().GetHashCode() + 545055162; 
                result ^= this.getSelectedParam().GetHashCode() + - 1521403038; 
                result ^= StringImpl.hashCode(this.getDsName()) + 1647076618; 
                result ^= StringImpl.hashCode(this.getOdbcName()) + 134595025; 
                result ^= this.getOdbcParameters().GetHashCode() + - 821232464; 
                result ^= this.getOdbcDriverKind().GetHashCode() + - 685953374;
				
                // A result of exactly zero is replaced by TYPE_HASH; otherwise every later call
                // would see zero and compute the hash again.
                this.hash = ((result != 0) ? result : MultiDataSourceInput.TYPE_HASH);
            }
			
            return this.hash;
        }
		
		/// <summary>
		/// Declared to throw CloneNotSupportedException. If ObjectImpl.clone(this) throws, no copy
		/// is made. The returned object is a shallow memberwise copy that shares the same field
		/// objects and the cached hash.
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
