/*
 * Pairs a ClipboardDataContextOld with a document.RSContent value in an immutable holder. create
 * and both setters require both parts to be non-null, and the setters return new instances.
 * Equality delegates to ClipboardDataContextOld.eq and RSContent.eq. That makes it deep through
 * the context's own params and vparams. The hash code is computed once from both parts and cached.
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
			public class ContentClipboard : schema.runtime.datatypes.ImmObject
			{
				private static readonly System.Int32 TYPE_HASH = -324270787;
				private System.Int32 hash;
				/// <summary>
				/// Never null once built through create or setContext; GetHashCode relies on that
				/// when it calls fContext.GetHashCode.
				/// </summary>
				private readonly ClipboardDataContextOld fContext;
				private readonly document.RSContent fContent;
				
				private ContentClipboard(ClipboardDataContextOld context, document.RSContent content) : base()
				{
					hash = 0;
					this.fContext = context;
					this.fContent = content;
				}
				
				public static ContentClipboard create(ClipboardDataContextOld context, document.RSContent content)
				{
					SchemaException.ensure(context != null);
					SchemaException.ensure(content != null);
					return new ContentClipboard(context, content);
				}
				
				public virtual ClipboardDataContextOld getContext()
				{
					return fContext;
				}
				
				public virtual document.RSContent getContent()
				{
					return fContent;
				}
				
				public virtual ContentClipboard setContext(ClipboardDataContextOld context)
				{
					SchemaException.ensure(context != null);
					// Keeps fContent and replaces only the context; the new object starts with an
					// uncomputed hash.
					return new ContentClipboard(context, this.fContent);
				}
				
				public virtual ContentClipboard setContent(document.RSContent content)
				{
					SchemaException.ensure(content != null);
					return new ContentClipboard(this.fContext, content);
				}
				
				
				public  override System.Boolean Equals(System.Object obj)
				{
					// The type test makes an object with the same parts but a different class,
					// such as CutParClipboard, compare unequal.
					return obj is ContentClipboard && this.eq((ContentClipboard) obj);
				}
				
				public virtual System.Boolean eq(ContentClipboard obj)
				{
					if (obj == null)
						return false;
					if (this == obj)
						return true;
					return eqContext(this, obj) && eqContent(this, obj);
				}
				
				private static System.Boolean eqContext(ContentClipboard o1, ContentClipboard o2)
				{
					ClipboardDataContextOld v1 = o1.getContext();
					ClipboardDataContextOld v2 = o2.getContext();
					// When both contexts are present, this falls through to
					// ClipboardDataContextOld.eq. That compares the params and vparams of the two
					// contexts.
					return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
				}
				
				private static System.Boolean eqContent(ContentClipboard o1, ContentClipboard o2)
				{
					document.RSContent v1 = o1.getContent();
					document.RSContent v2 = o2.getContent();
					return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
				}
				
				
				public  override System.String ToString()
				{
					java.lang.StringBuffer sb = new java.lang.StringBuffer();
					sb.append("{");
					sb.append("context");
					sb.append("=");
					// The context prints through ClipboardDataContextOld.ToString, so output nests
					// braces, e.g. {context={params=..., vparams=...}, content=...}.
					sb.append((System.Object) getContext());
					sb.append(", ");
					sb.append("content");
					sb.append("=");
					sb.append((System.Object) getContent());
					sb.append("}");
					return sb.ToString();
				}
				
				
				public  override System.Int32 GetHashCode()
				{
					if (0 == hash)
					{
						System.Int32 h = TYPE_HASH;
						// The result is TYPE_HASH ^ (contextHash + -1452140961) ^ (contentHash +
						// -1452141271), cached after the first call.
						h ^= fContext.GetHashCode() + -1452140961;
						h ^= fContent.GetHashCode() + -1452141271;
						hash = (0 == h)?TYPE_HASH:h;
					}
					return hash;
				}
			}
		}
	}
}
