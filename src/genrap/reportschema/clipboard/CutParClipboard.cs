/*
 * Pairs a ClipboardDataContextOld with a document.RSContent value in an immutable holder. Both
 * parts are required non-null by create and by the setters, and the setters return new instances.
 * eq compares the two parts in order through null-aware helpers. The hash code is computed once
 * from both parts and kept in the hash field.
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
			public class CutParClipboard : schema.runtime.datatypes.ImmObject
			{
				/// <summary>
				/// This seed differs from ContentClipboard's, while the part constants below are
				/// identical, so holders of these two types with equal parts usually hash apart.
				/// </summary>
				private static readonly System.Int32 TYPE_HASH = -2062111433;
				private System.Int32 hash;
				/// <summary>
				/// Non-null after create or setContext; GetHashCode calls its GetHashCode without a
				/// null check.
				/// </summary>
				private readonly ClipboardDataContextOld fContext;
				private readonly document.RSContent fContent;
				
				private CutParClipboard(ClipboardDataContextOld context, document.RSContent content) : base()
				{
					hash = 0;
					this.fContext = context;
					this.fContent = content;
				}
				
				public static CutParClipboard create(ClipboardDataContextOld context, document.RSContent content)
				{
					SchemaException.ensure(context != null);
					SchemaException.ensure(content != null);
					return new CutParClipboard(context, content);
				}
				
				public virtual ClipboardDataContextOld getContext()
				{
					return fContext;
				}
				
				public virtual document.RSContent getContent()
				{
					return fContent;
				}
				
				public virtual CutParClipboard setContext(ClipboardDataContextOld context)
				{
					SchemaException.ensure(context != null);
					return new CutParClipboard(context, this.fContent);
				}
				
				/// <summary>
				/// Keeps the existing context and swaps only the content, after checking it for
				/// null.
				/// </summary>
				public virtual CutParClipboard setContent(document.RSContent content)
				{
					SchemaException.ensure(content != null);
					return new CutParClipboard(this.fContext, content);
				}
				
				
				public  override System.Boolean Equals(System.Object obj)
				{
					// The type test makes a ContentClipboard with identical parts compare unequal
					// to this class.
					return obj is CutParClipboard && this.eq((CutParClipboard) obj);
				}
				
				public virtual System.Boolean eq(CutParClipboard obj)
				{
					if (obj == null)
						return false;
					if (this == obj)
						return true;
					return eqContext(this, obj) && eqContent(this, obj);
				}
				
				private static System.Boolean eqContext(CutParClipboard o1, CutParClipboard o2)
				{
					ClipboardDataContextOld v1 = o1.getContext();
					ClipboardDataContextOld v2 = o2.getContext();
					// When both contexts are non-null, ClipboardDataContextOld.eq decides,
					// comparing its params and vparams in turn.
					return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
				}
				
				private static System.Boolean eqContent(CutParClipboard o1, CutParClipboard o2)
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
					sb.append((System.Object) getContext());
					sb.append(", ");
					sb.append("content");
					sb.append("=");
					// The content is printed through its own ToString after the nested context
					// text.
					sb.append((System.Object) getContent());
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
						// The 0 guard keeps the cache marker meaningful, so a computed 0 is
						// replaced by TYPE_HASH and never recomputed.
						hash = (0 == h)?TYPE_HASH:h;
					}
					return hash;
				}
			}
		}
	}
}
