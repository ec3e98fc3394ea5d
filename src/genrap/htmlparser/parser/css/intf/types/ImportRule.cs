/*
 * Holds an immutable import entry: a URI string plus the MediaList it is limited to. Both parts
 * are required at create and in the setters. Every change yields a new object. Equality checks the
 * URI with StringImpl.equals and then the media list with MediaList.eq. The hash is built from
 * both and cached after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.htmlparser.parser.css.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ImportRule : ImmObject 
	{
		private const int TYPE_HASH = -176291743;

		/// <summary>
		/// Lazily filled hash cache, where zero means not computed.
		/// </summary>
		private int hash;

		private readonly string uri;

		private readonly MediaList mediaList;

		private ImportRule(string uri, MediaList mediaList)
		{
			hash = 0;
			this.uri = uri;
			this.mediaList = mediaList;
		}

		public static ImportRule create(string uri, MediaList mediaList) {
			SchemaException.ensure(uri != null);
			SchemaException.ensure(mediaList != null);
			return new ImportRule(uri, mediaList);
		}

		public virtual string getUri() {
			return uri;
		}

		public virtual MediaList getMediaList() {
			return mediaList;
		}

		/// <summary>
		/// Copies the current media list into a new rule with the given URI.
		/// </summary>
		public virtual ImportRule setUri(string uri) {
			SchemaException.ensure(uri != null);
			return new ImportRule(uri, mediaList);
		}

		public virtual ImportRule setMediaList(MediaList mediaList) {
			SchemaException.ensure(mediaList != null);
			return new ImportRule(uri, mediaList);
		}

		public override bool Equals(object obj) {
			return (((obj is ImportRule)) && eq((ImportRule)obj));
		}

		public virtual bool eq(ImportRule obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// The URIs are compared first; the media lists are compared only when the URIs match.
			return (eqUri(this, obj) && eqMediaList(this, obj));
		}

		private static bool eqUri(ImportRule o1, ImportRule o2) {
			string o1c = o1.getUri();
			string o2c = o2.getUri();
			// Compares the strings through StringImpl.equals rather than by reference, so two
			// separately built equal URIs still match.
			return (o1c == null ? o2c == null : (o2c != null && StringImpl.equals(o1c, o2c)));
		}

		private static bool eqMediaList(ImportRule o1, ImportRule o2) {
			MediaList o1c = o1.getMediaList();
			MediaList o2c = o2.getMediaList();
			return (o1c == null ? o2c == null : (o2c != null && o1c.eq(o2c)));
		}

		public override string ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("uri=");
			buf.append(getUri());
			buf.append(", ");
			buf.append("mediaList=");
			buf.append(getMediaList());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode() {
			// The URI hash comes from StringImpl.hashCode. A zero result falls back to TYPE_HASH
			// so the cache stays valid.
			if (hash == 0) {
				int x = TYPE_HASH;
				x ^= StringImpl.hashCode(uri) + 1227390492;
				x ^= mediaList.GetHashCode() + -1391036590;
				hash = x != 0 ? x : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
