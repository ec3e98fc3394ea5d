/*
 * Holds an immutable set of PDF protection settings: a user password, an owner password and four
 * permission flags. Instances come only from create, which rejects null passwords. Each set method
 * returns a new instance with one field replaced and leaves the receiver unchanged. Equals
 * delegates to eq, which compares all six fields. GetHashCode mixes the same six fields into a
 * value that it caches in the hash field on the first call, so equal instances get equal hashes.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.host.dotnet.intf.types
{
    /// <summary>
    /// Declared as implementing the Java-side ImmObject interface. After construction, no field
    /// changes except the lazily filled hash cache.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PDFConfiguration : ImmObject
    {
		/// <summary>
		/// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -1051372220;
		/// <summary>
		/// Cached hash, where zero means not yet computed. For this reason GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;
		private readonly string userPassword;
		private readonly string ownerPassword;
		private readonly bool allowPrinting;
		private readonly bool allowContentModifying;
		private readonly bool allowCopying;
		private readonly bool allowAnnotationsModifying;
		
		/// <summary>
		/// Private, so every instance passes the checks in create or in a setter. It starts with
		/// hash 0, so the hash is computed on demand.
		/// </summary>
		private PDFConfiguration(string userPassword, string ownerPassword, bool allowPrinting, bool allowContentModifying, bool allowCopying, bool allowAnnotationsModifying)
		{
			this.hash = 0;
			this.userPassword = userPassword;
			this.ownerPassword = ownerPassword;
			this.allowPrinting = allowPrinting;
			this.allowContentModifying = allowContentModifying;
			this.allowCopying = allowCopying;
			this.allowAnnotationsModifying = allowAnnotationsModifying;
		}
		
		public static PDFConfiguration create(string userPassword, string ownerPassword, bool allowPrinting, bool allowContentModifying, bool allowCopying, bool allowAnnotationsModifying)
		{
			// Both passwords must be non-null, because GetHashCode hashes them without its own
			// null check.
			SchemaException.ensure(null != userPassword);
			SchemaException.ensure(null != ownerPassword);
			// The four flags carry no constraint, so their checks are constant true.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new PDFConfiguration(userPassword, ownerPassword, allowPrinting, allowContentModifying, allowCopying, allowAnnotationsModifying);
		}
		
		public virtual string getUserPassword()
		{
			return this.userPassword;
		}
		
		public virtual string getOwnerPassword()
		{
			return this.ownerPassword;
		}
		
		public virtual bool getAllowPrinting()
		{
			return this.allowPrinting;
		}
		
		public virtual bool getAllowContentModifying()
		{
			return this.allowContentModifying;
		}
		
		public virtual bool getAllowCopying()
		{
			return this.allowCopying;
		}
		
		public virtual bool getAllowAnnotationsModifying()
		{
			return this.allowAnnotationsModifying;
		}
		
		/// <summary>
		/// Builds a new instance with only the user password changed, so holders of this instance
		/// see no change. The copy starts with an empty hash cache.
		/// </summary>
		public virtual PDFConfiguration setUserPassword(string userPassword)
		{
			SchemaException.ensure(null != userPassword);
			return new PDFConfiguration(userPassword, this.ownerPassword, this.allowPrinting, this.allowContentModifying, this.allowCopying, this.allowAnnotationsModifying);
		}
		
		/// <summary>
		/// Keeps the same non-null rule as create for the owner password.
		/// </summary>
		public virtual PDFConfiguration setOwnerPassword(string ownerPassword)
		{
			SchemaException.ensure(null != ownerPassword);
			return new PDFConfiguration(this.userPassword, ownerPassword, this.allowPrinting, this.allowContentModifying, this.allowCopying, this.allowAnnotationsModifying);
		}
		
		/// <summary>
		/// The boolean setters have nothing to validate and also return a fresh instance.
		/// </summary>
		public virtual PDFConfiguration setAllowPrinting(bool allowPrinting)
		{
			SchemaException.ensure(true);
			return new PDFConfiguration(this.userPassword, this.ownerPassword, allowPrinting, this.allowContentModifying, this.allowCopying, this.allowAnnotationsModifying);
		}
		
		public virtual PDFConfiguration setAllowContentModifying(bool allowContentModifying)
		{
			SchemaException.ensure(true);
			return new PDFConfiguration(this.userPassword, this.ownerPassword, this.allowPrinting, allowContentModifying, this.allowCopying, this.allowAnnotationsModifying);
		}
		
		public virtual PDFConfiguration setAllowCopying(bool allowCopying)
		{
			SchemaException.ensure(true);
			return new PDFConfiguration(this.userPassword, this.ownerPassword, this.allowPrinting, this.allowContentModifying, allowCopying, this.allowAnnotationsModifying);
		}
		
		public virtual PDFConfiguration setAllowAnnotationsModifying(bool allowAnnotationsModifying)
		{
			SchemaException.ensure(true);
			return new PDFConfiguration(this.userPassword, this.ownerPassword, this.allowPrinting, this.allowContentModifying, this.allowCopying, allowAnnotationsModifying);
		}
		
		/// <summary>
		/// Anything that is not a PDFConfiguration, including null, is unequal. Otherwise the work
		/// goes to eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is PDFConfiguration && this.eq((PDFConfiguration)obj));
		}
		
		public virtual bool eq(PDFConfiguration obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Reference shortcut that skips the field-by-field comparison.
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Stops at the first differing field, checking in declaration order: passwords first,
			// then the four flags.
			return (PDFConfiguration.eqUserPassword(this, obj) && PDFConfiguration.eqOwnerPassword(this, obj) && PDFConfiguration.eqAllowPrinting(this, obj) && PDFConfiguration.eqAllowContentModifying(this, obj) && PDFConfiguration.eqAllowCopying(this, obj) && PDFConfiguration.eqAllowAnnotationsModifying(this, obj));
		}
		
		private static bool eqUserPassword(PDFConfiguration o1, PDFConfiguration o2)
		{
			string v1 = o1.getUserPassword();
			string v2 = o2.getUserPassword();
			// Null-safe comparison: two nulls are equal and a single null is unequal. Only when
			// both are present are they compared with StringImpl.equals.
			return (null == v1 ? 
				null == v2 : 
				null != v2 && StringImpl.equals(v1, v2));
		}
		
		private static bool eqOwnerPassword(PDFConfiguration o1, PDFConfiguration o2)
		{
			string v1 = o1.getOwnerPassword();
			string v2 = o2.getOwnerPassword();
			return (null == v1 ? 
				null == v2 : 
				null != v2 && StringImpl.equals(v1, v2));
		}
		
		private static bool eqAllowPrinting(PDFConfiguration o1, PDFConfiguration o2)
		{
			bool v1 = o1.getAllowPrinting();
			bool v2 = o2.getAllowPrinting();
			return (v1 == v2);
		}
		
		private static bool eqAllowContentModifying(PDFConfiguration o1, PDFConfiguration o2)
		{
			bool v1 = o1.getAllowContentModifying();
			bool v2 = o2.getAllowContentModifying();
			return (v1 == v2);
		}
		
		private static bool eqAllowCopying(PDFConfiguration o1, PDFConfiguration o2)
		{
			bool v1 = o1.getAllowCopying();
			bool v2 = o2.getAllowCopying();
			return (v1 == v2);
		}
		
		private static bool eqAllowAnnotationsModifying(PDFConfiguration o1, PDFConfiguration o2)
		{
			bool v1 = o1.getAllowAnnotationsModifying();
			bool v2 = o2.getAllowAnnotationsModifying();
			return (v1 == v2);
		}
		
		/// <summary>
		/// Produces {userPassword=..., ownerPassword=..., allowPrinting=...,
		/// allowContentModifying=..., allowCopying=..., allowAnnotationsModifying=...} with the
		/// fields in declaration order.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer bld = new java.lang.StringBuffer();
			bld.append("{");
			bld.append("userPassword=");
			bld.append(this.getUserPassword());
			bld.append(", ");
			bld.append("ownerPassword=");
			bld.append(this.getOwnerPassword());
			bld.append(", ");
			bld.append("allowPrinting=");
			bld.append(this.getAllowPrinting());
			bld.append(", ");
			bld.append("allowContentModifying=");
			bld.append(this.getAllowContentModifying());
			bld.append(", ");
			bld.append("allowCopying=");
			bld.append(this.getAllowCopying());
			bld.append(", ");
			bld.append("allowAnnotationsModifying=");
			bld.append(this.getAllowAnnotationsModifying());
			bld.append("}");
			return bld.ToString();
		}
		
		public override int GetHashCode()
		{
			// Computed once, then served from the cache. This is valid because no field it reads
			// can change.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (StringImpl.hashCode(userPassword) + 2016025814);
				h ^= (StringImpl.hashCode(ownerPassword) + -69514466);
				// For each flag, the true and false constants are bitwise complements (~1416336686
				// == -1416336687). Flipping one flag therefore flips every bit of its term.
				h ^= (allowPrinting ? 1416336686 : -1416336687);
				h ^= (allowContentModifying ? 1042789000 : -1042789001);
				h ^= (allowCopying ? 1452484116 : -1452484117);
				h ^= (allowAnnotationsModifying ? -177338435 : 177338434);
				// A stored zero would look uncomputed on the next call, so TYPE_HASH is stored in
				// its place.
				this.hash = (h == 0 ? TYPE_HASH : h);
			}
			return this.hash;
		}
		
		/// <summary>
		/// Calls ObjectImpl.clone(this), then returns the shallow copy from base.MemberwiseClone.
		/// The copy shares the password strings and carries over the cached hash. The attribute
		/// lists CloneNotSupportedException as a possible throw.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
