/*
 * Immutable holder for copied content with extra settings. It has a required ClipboardDataContext
 * and RSContent, an optional ReportProperties, a cutPar flag and an optional title string. create
 * and the context and content setters check their values for null. The properties and title
 * setters accept null to mean absent. Each setter builds a new instance that copies the other four
 * fields. eq compares all five fields in order with null-aware helpers. The cached hash code gives
 * null optional fields and both flag values distinct fixed contributions.
 */
using System;
using genrap.reportschema;
using com.ms.vjsharp.cor;
using schema.runtime.err;
using com.ms.vjsharp;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

namespace genrap
{
	namespace reportschema
	{
		namespace clipboard
		{
			[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
			public class ContentClipboardExt : schema.runtime.datatypes.ImmObject
			{
				private static readonly System.Int32 TYPE_HASH = -969496668;
				private System.Int32 hash;
				private readonly ClipboardDataContext fContext;
				private readonly document.RSContent fContent;
				/// <summary>
				/// May be null; tryGetProperties returns it as stored, and every consumer must
				/// handle the absent case.
				/// </summary>
				private readonly ReportProperties fProperties;
				private readonly System.Boolean fCutPar;
				/// <summary>
				/// May be null; compared with String.Equals and hashed with StringImpl.hashCode
				/// when present.
				/// </summary>
				private readonly System.String fTitle;
				
				private ContentClipboardExt(ClipboardDataContext context, document.RSContent content, ReportProperties propertiesOrNull, System.Boolean cutPar, System.String titleOrNull) : base()
				{
					hash = 0;
					this.fContext = context;
					this.fContent = content;
					this.fProperties = propertiesOrNull;
					this.fCutPar = cutPar;
					this.fTitle = titleOrNull;
				}
				
				/// <summary>
				/// Only context and content are checked for null; propertiesOrNull and titleOrNull
				/// pass through as given, null included.
				/// </summary>
				public static ContentClipboardExt create(ClipboardDataContext context, document.RSContent content, ReportProperties propertiesOrNull, System.Boolean cutPar, System.String titleOrNull)
				{
					SchemaException.ensure(context != null);
					SchemaException.ensure(content != null);
					SchemaException.ensure(true);
					return new ContentClipboardExt(context, content, propertiesOrNull, cutPar, titleOrNull);
				}
				
				public virtual ClipboardDataContext getContext()
				{
					return fContext;
				}
				
				public virtual document.RSContent getContent()
				{
					return fContent;
				}
				
				public virtual ReportProperties tryGetProperties()
				{
					return fProperties;
				}
				
				/// <summary>
				/// Comparing against false yields the stored flag itself, true for true and false
				/// for false.
				/// </summary>
				public virtual System.Boolean getCutPar()
				{
					return false != fCutPar;
				}
				
				public virtual System.String tryGetTitle()
				{
					return fTitle;
				}
				
				public virtual ContentClipboardExt setContext(ClipboardDataContext context)
				{
					SchemaException.ensure(context != null);
					return new ContentClipboardExt(context, this.fContent, this.fProperties, this.fCutPar, this.fTitle);
				}
				
				public virtual ContentClipboardExt setContent(document.RSContent content)
				{
					SchemaException.ensure(content != null);
					return new ContentClipboardExt(this.fContext, content, this.fProperties, this.fCutPar, this.fTitle);
				}
				
				/// <summary>
				/// Passing null clears the properties on the new instance; no check is made.
				/// </summary>
				public virtual ContentClipboardExt setProperties(ReportProperties propertiesOrNull)
				{
					return new ContentClipboardExt(this.fContext, this.fContent, propertiesOrNull, this.fCutPar, this.fTitle);
				}
				
				/// <summary>
				/// Replaces only the flag, so the new instance can differ from this one in cutPar
				/// alone and eq will tell them apart.
				/// </summary>
				public virtual ContentClipboardExt setCutPar(System.Boolean cutPar)
				{
					SchemaException.ensure(true);
					return new ContentClipboardExt(this.fContext, this.fContent, this.fProperties, cutPar, this.fTitle);
				}
				
				public virtual ContentClipboardExt setTitle(System.String titleOrNull)
				{
					return new ContentClipboardExt(this.fContext, this.fContent, this.fProperties, this.fCutPar, titleOrNull);
				}
				
				
				public  override System.Boolean Equals(System.Object obj)
				{
					return obj is ContentClipboardExt && this.eq((ContentClipboardExt) obj);
				}
				
				public virtual System.Boolean eq(ContentClipboardExt obj)
				{
					if (obj == null)
						return false;
					if (this == obj)
						return true;
					// Evaluation stops at the first differing field, in order: context, content,
					// properties, cutPar, title.
					return eqContext(this, obj) && eqContent(this, obj) && eqProperties(this, obj) && eqCutPar(this, obj) && eqTitle(this, obj);
				}
				
				private static System.Boolean eqContext(ContentClipboardExt o1, ContentClipboardExt o2)
				{
					ClipboardDataContext v1 = o1.getContext();
					ClipboardDataContext v2 = o2.getContext();
					return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
				}
				
				private static System.Boolean eqContent(ContentClipboardExt o1, ContentClipboardExt o2)
				{
					document.RSContent v1 = o1.getContent();
					document.RSContent v2 = o2.getContent();
					return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
				}
				
				private static System.Boolean eqProperties(ContentClipboardExt o1, ContentClipboardExt o2)
				{
					ReportProperties v1 = o1.tryGetProperties();
					ReportProperties v2 = o2.tryGetProperties();
					// A properties value on one side and null on the other makes the instances
					// unequal; two nulls match.
					return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
				}
				
				private static System.Boolean eqCutPar(ContentClipboardExt o1, ContentClipboardExt o2)
				{
					System.Boolean v1 = o1.getCutPar();
					System.Boolean v2 = o2.getCutPar();
					return v1 == v2;
				}
				
				private static System.Boolean eqTitle(ContentClipboardExt o1, ContentClipboardExt o2)
				{
					System.String v1 = o1.tryGetTitle();
					System.String v2 = o2.tryGetTitle();
					// String.Equals on strings is ordinal and case-sensitive, so titles differing
					// only in case compare unequal.
					return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
				}
				
				
				public  override System.String ToString()
				{
					java.lang.StringBuffer sb = new java.lang.StringBuffer();
					sb.append("{");
					sb.append("context");
					sb.append("=");
					sb.append((System.Object) getContext());
					sb.append(", ");
					sb.append("content");
					sb.append("=");
					sb.append((System.Object) getContent());
					sb.append(", ");
					sb.append("properties");
					sb.append("=");
					sb.append((System.Object) tryGetProperties());
					sb.append(", ");
					sb.append("cutPar");
					sb.append("=");
					sb.append(getCutPar());
					sb.append(", ");
					sb.append("title");
					sb.append("=");
					// tryGetTitle may return null; StringBuffer.append receives it as is.
					sb.append(tryGetTitle());
					sb.append("}");
					return sb.ToString();
				}
				
				
				public  override System.Int32 GetHashCode()
				{
					if (0 == hash)
					{
						System.Int32 h = TYPE_HASH;
						h ^= fContext.GetHashCode() + -1452140961;
						h ^= fContent.GetHashCode() + -1452141271;
						// A null properties contributes the bare constant 1274457731. A non-null
						// one with hash 0 contributes the same, but eq still separates them.
						h ^= (fProperties != null)?fProperties.GetHashCode() + 1274457731:1274457731;
						// The two flag values XOR in different constants, so flipping cutPar alone
						// changes the hash.
						h ^= fCutPar?1621409871:-1621409872;
						// When present, the title goes through StringImpl.hashCode rather than
						// String.GetHashCode. When absent, only -1594921208 is mixed in.
						h ^= (fTitle != null)?com.ms.vjsharp.lang.StringImpl.hashCode(fTitle) + -1594921208:-1594921208;
						hash = (0 == h)?TYPE_HASH:h;
					}
					return hash;
				}
			}
		}
	}
}
