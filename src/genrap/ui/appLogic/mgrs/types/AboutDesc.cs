/*
 * Holds the values the About dialog shows as an immutable record: six display strings, an int logo
 * image key and the registration details. create is the only public way to build one, and it
 * passes each reference argument's non-null test to SchemaException.ensure. Every set method
 * builds a fresh instance with one field replaced and leaves the receiver as it was. Equals
 * delegates to eq, which compares field by field and stops at the first difference. GetHashCode
 * mixes all eight fields once and caches the result in hash.
 */
namespace genrap.ui.appLogic.mgrs.types
{

	using SchemaException = schema.runtime.err.SchemaException;
	using ImmObject = schema.runtime.datatypes.ImmObject;

	/// <summary>
	/// structure containing the information displayed by the 'About' dialog
	/// </summary>
	
	public class AboutDesc : ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode, and the value used instead whenever the mixed hash comes out as
		/// zero.
		/// </summary>
		private const int TYPE_HASH = 663824286;
		
		/// <summary>
		/// application name 
		/// </summary>
		
		private readonly string appname;
		
		/// <summary>
		/// product version 
		/// </summary>
		
		private readonly string version;
		
		/// <summary>
		/// product build 
		/// </summary>
		
		private readonly string build;
		
		/// <summary>
		/// logo image's key
		/// </summary>
		
		private readonly int logoImg;
		
		/// <summary>
		/// copyright 
		/// </summary>
		
		private readonly string copyright;
		
		/// <summary>
		/// website link header 
		/// </summary>
		
		private readonly string visit;
		
		/// <summary>
		/// web-site address link 
		/// </summary>
		
		private readonly string websiteLink;
		
		/// <summary>
		/// registration disclaimer text details 
		/// </summary>
		
		private readonly RegistrationData registrationData;
		
		/// <summary>
		/// Lazily filled hash cache where zero means not yet computed, which is why GetHashCode
		/// never stores zero. Each set method yields a new object whose cache starts again at zero.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Private, so every instance passes through create or a set method. That is what lets
		/// GetHashCode call registrationData.GetHashCode without a null test.
		/// </summary>
		private AboutDesc(string appname, string version, string build, int logoImg, string copyright, string visit, string websiteLink, RegistrationData registrationData)
		{
			this.appname = appname;
			this.version = version;
			this.build = build;
			this.logoImg = logoImg;
			this.copyright = copyright;
			this.visit = visit;
			this.websiteLink = websiteLink;
			this.registrationData = registrationData;
		}
		
		/// <summary>
		/// Tests each reference argument in parameter order before building the instance. logoImg
		/// is an int and is given the constant true.
		/// </summary>
		public static AboutDesc create(string appname, string version, string build, int logoImg, string copyright, string visit, string websiteLink, RegistrationData registrationData)
		{
			SchemaException.ensure((appname != null));
			SchemaException.ensure((version != null));
			SchemaException.ensure((build != null));
			SchemaException.ensure(true);
			SchemaException.ensure((copyright != null));
			SchemaException.ensure((visit != null));
			SchemaException.ensure((websiteLink != null));
			SchemaException.ensure((registrationData != null));
			return new AboutDesc(appname, version, build, logoImg, copyright, visit, websiteLink, registrationData);
		}
		
		public virtual string getAppname()
		{
			return appname;
		}
		
		public virtual string getVersion()
		{
			return version;
		}
		
		public virtual string getBuild()
		{
			return build;
		}
		
		public virtual int getLogoImg()
		{
			return logoImg;
		}
		
		public virtual string getCopyright()
		{
			return copyright;
		}
		
		public virtual string getVisit()
		{
			return visit;
		}
		
		public virtual string getWebsiteLink()
		{
			return websiteLink;
		}
		
		public virtual RegistrationData getRegistrationData()
		{
			return registrationData;
		}
		
		/// <summary>
		/// Like every set method below, copies the other seven fields into a new AboutDesc, so
		/// callers must keep the returned object. The receiver keeps its old appname.
		/// </summary>
		public virtual AboutDesc setAppname(string appname)
		{
			SchemaException.ensure((appname != null));
			return new AboutDesc(appname, version, build, logoImg, copyright, visit, websiteLink, registrationData);
		}
		
		public virtual AboutDesc setVersion(string version)
		{
			SchemaException.ensure((version != null));
			return new AboutDesc(appname, version, build, logoImg, copyright, visit, websiteLink, registrationData);
		}
		
		public virtual AboutDesc setBuild(string build)
		{
			SchemaException.ensure((build != null));
			return new AboutDesc(appname, version, build, logoImg, copyright, visit, websiteLink, registrationData);
		}
		
		public virtual AboutDesc setLogoImg(int logoImg)
		{
			SchemaException.ensure(true);
			return new AboutDesc(appname, version, build, logoImg, copyright, visit, websiteLink, registrationData);
		}
		
		public virtual AboutDesc setCopyright(string copyright)
		{
			SchemaException.ensure((copyright != null));
			return new AboutDesc(appname, version, build, logoImg, copyright, visit, websiteLink, registrationData);
		}
		
		public virtual AboutDesc setVisit(string visit)
		{
			SchemaException.ensure((visit != null));
			return new AboutDesc(appname, version, build, logoImg, copyright, visit, websiteLink, registrationData);
		}
		
		public virtual AboutDesc setWebsiteLink(string websiteLink)
		{
			SchemaException.ensure((websiteLink != null));
			return new AboutDesc(appname, version, build, logoImg, copyright, visit, websiteLink, registrationData);
		}
		
		public virtual AboutDesc setRegistrationData(RegistrationData registrationData)
		{
			SchemaException.ensure((registrationData != null));
			return new AboutDesc(appname, version, build, logoImg, copyright, visit, websiteLink, registrationData);
		}
		
		/// <summary>
		/// Any object that is not an AboutDesc, including null, yields false; otherwise the typed
		/// eq decides.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is AboutDesc?eq((AboutDesc) obj):false;
		}
		
		/// <summary>
		/// Null is unequal and the same reference is equal without any field checks. Otherwise the
		/// eight helpers run in declaration order and stop at the first mismatch.
		/// </summary>
		public virtual bool eq(AboutDesc obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqAppname(this, obj) && eqVersion(this, obj) && eqBuild(this, obj) && eqLogoImg(this, obj) && eqCopyright(this, obj) && eqVisit(this, obj) && eqWebsiteLink(this, obj) && eqRegistrationData(this, obj);
		}
		
		/// <summary>
		/// Two null values count as equal and one null against a value as unequal. Non-null strings
		/// are compared by ordinal content through string.Equals.
		/// </summary>
		private static bool eqAppname(AboutDesc o1, AboutDesc o2)
		{
			string v1 = o1.getAppname();
			string v2 = o2.getAppname();
			return v1 != null?v2 != null && v1.Equals(v2):v2 == null;
		}
		
		private static bool eqVersion(AboutDesc o1, AboutDesc o2)
		{
			string v1 = o1.getVersion();
			string v2 = o2.getVersion();
			return v1 != null?v2 != null && v1.Equals(v2):v2 == null;
		}
		
		private static bool eqBuild(AboutDesc o1, AboutDesc o2)
		{
			string v1 = o1.getBuild();
			string v2 = o2.getBuild();
			return v1 != null?v2 != null && v1.Equals(v2):v2 == null;
		}
		
		/// <summary>
		/// Plain integer comparison written as a 1/0 round trip; the result is the same as v1 ==
		/// v2.
		/// </summary>
		private static bool eqLogoImg(AboutDesc o1, AboutDesc o2)
		{
			int v1 = o1.getLogoImg();
			int v2 = o2.getLogoImg();
			return (v1 == v2?1:0) != 0;
		}
		
		private static bool eqCopyright(AboutDesc o1, AboutDesc o2)
		{
			string v1 = o1.getCopyright();
			string v2 = o2.getCopyright();
			return v1 != null?v2 != null && v1.Equals(v2):v2 == null;
		}
		
		private static bool eqVisit(AboutDesc o1, AboutDesc o2)
		{
			string v1 = o1.getVisit();
			string v2 = o2.getVisit();
			return v1 != null?v2 != null && v1.Equals(v2):v2 == null;
		}
		
		private static bool eqWebsiteLink(AboutDesc o1, AboutDesc o2)
		{
			string v1 = o1.getWebsiteLink();
			string v2 = o2.getWebsiteLink();
			return v1 != null?v2 != null && v1.Equals(v2):v2 == null;
		}
		
		/// <summary>
		/// Compares through RegistrationData.eq rather than Equals, with the same null rules as the
		/// string helpers.
		/// </summary>
		private static bool eqRegistrationData(AboutDesc o1, AboutDesc o2)
		{
			RegistrationData v1 = o1.getRegistrationData();
			RegistrationData v2 = o2.getRegistrationData();
			return v1 != null?v2 != null && v1.eq(v2):v2 == null;
		}
		
        /// <summary>
        /// Builds a brace-wrapped name=value list in declaration order, e.g. {appname=...,
        /// logoImg=7, ...}. registrationData is appended as an object, so its own ToString supplies
        /// the text.
        /// </summary>
        public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("appname=");
			sb.Append(getAppname());
			sb.Append(", ");
			sb.Append("version=");
			sb.Append(getVersion());
			sb.Append(", ");
			sb.Append("build=");
			sb.Append(getBuild());
			sb.Append(", ");
			sb.Append("logoImg=");
			sb.Append(getLogoImg());
			sb.Append(", ");
			sb.Append("copyright=");
			sb.Append(getCopyright());
			sb.Append(", ");
			sb.Append("visit=");
			sb.Append(getVisit());
			sb.Append(", ");
			sb.Append("websiteLink=");
			sb.Append(getWebsiteLink());
			sb.Append(", ");
			sb.Append("registrationData=");
			sb.Append(getRegistrationData());
			sb.Append("}");
			return sb.ToString();
		}
		
        public override int GetHashCode()
		{
			// Runs once per instance. Each field's hash, with strings hashed by
			// com.ms.vjsharp.lang.StringImpl.hashCode, is offset by its own constant before being
			// XORed into h, so equal values in different fields are less likely to cancel out.
			if (hash == 0)
			{
				//Start with TYPE_HASH to ensure a different hashCode for an object with all zero hashed-fields
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(appname) + 1098112220;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(version) + - 2052063864;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(build) + - 1611197666;
				h ^= logoImg + - 2061183288;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(copyright) + - 2008356745;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(visit) + - 1593075205;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(websiteLink) + 1672562661;
				// registrationData is used directly because create and setRegistrationData both
				// test it against null first.
				h ^= registrationData.GetHashCode() + - 73519789;
				// A mixed value of zero is replaced by TYPE_HASH; otherwise the hash == 0 test
				// above would recompute on every call.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
	}
}
