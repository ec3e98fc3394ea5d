using System;

namespace genrap.convertschema
{
	/// <summary> Clipboard Data To Paste </summary>
	public class ClipboardDataToPaste : schema.runtime.datatypes.ImmObject
	{
		// typ wariantowy z 5 wariantami:
		// own - Obiekt schowka Raportera
		// html
		// txt
		// rtf
		// image
		private const int TYPE_HASH = 798379640;
		/// <summary>
		/// Cached hash, with 0 meaning not yet computed.
		/// </summary>
		private int hash;
		
		private readonly int variant;
		private readonly System.Object value;
		
		/// <summary>
		/// Every variant must carry a non-null payload. The check is here, so all create* methods
		/// share it.
		/// </summary>
		private ClipboardDataToPaste(int variant, System.Object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(!(value == null));
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary> tworzy wartość own - Obiekt schowka Raportera </summary>
		public static ClipboardDataToPaste createOwn(genrap.reportschema.clipboard.RSClipboard value)
		{
			return new ClipboardDataToPaste(0, value);
		}
		/// <summary> tworzy wartość html </summary>
		public static ClipboardDataToPaste createHtml(HtmlData value)
		{
			return new ClipboardDataToPaste(1, value);
		}
		/// <summary> tworzy wartość txt </summary>
		public static ClipboardDataToPaste createTxt(System.String value)
		{
			return new ClipboardDataToPaste(2, value);
		}
		/// <summary> tworzy wartość rtf </summary>
		public static ClipboardDataToPaste createRtf(genrap.convertschema.rtf.RtfDocument value)
		{
			return new ClipboardDataToPaste(3, value);
		}
		/// <summary> tworzy wartość image </summary>
		public static ClipboardDataToPaste createImage(genrap.reportschema.@base.RSImage value)
		{
			return new ClipboardDataToPaste(4, value);
		}
		
		/// <summary>
		/// Shortcut that wraps the node array and resources into HtmlData and stores them as the
		/// html variant.
		/// </summary>
		public static ClipboardDataToPaste mkHtml(NodeArray nodeArray, Resources resources)
		{
			return createHtml(HtmlData.create(nodeArray, resources));
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code> own </code> </summary>
		public virtual bool isOwn()
		{
			return (variant == 0);
		}
		
		/// <summary> Pobiera wartość z wariantu <code> own </code> </summary>
		public virtual genrap.reportschema.clipboard.RSClipboard asOwn()
		{
			schema.runtime.err.SchemaException.ensure(isOwn());
			return (genrap.reportschema.clipboard.RSClipboard) value;
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code> html </code> </summary>
		public virtual bool isHtml()
		{
			return (variant == 1);
		}
		
		/// <summary> Pobiera wartość z wariantu <code> html </code> </summary>
		public virtual HtmlData asHtml()
		{
			schema.runtime.err.SchemaException.ensure(isHtml());
			return (HtmlData) value;
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code> txt </code> </summary>
		public virtual bool isTxt()
		{
			return (variant == 2);
		}
		
		/// <summary> Pobiera wartość z wariantu <code> txt </code> </summary>
		public virtual System.String asTxt()
		{
			schema.runtime.err.SchemaException.ensure(isTxt());
			return ((System.String) value);
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code> rtf </code> </summary>
		public virtual bool isRtf()
		{
			return (variant == 3);
		}
		
		/// <summary> Pobiera wartość z wariantu <code> rtf </code> </summary>
		public virtual genrap.convertschema.rtf.RtfDocument asRtf()
		{
			schema.runtime.err.SchemaException.ensure(isRtf());
			return (genrap.convertschema.rtf.RtfDocument) value;
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code> image </code> </summary>
		public virtual bool isImage()
		{
			return (variant == 4);
		}
		
		/// <summary> Pobiera wartość z wariantu <code> image </code> </summary>
		public virtual genrap.reportschema.@base.RSImage asImage()
		{
			schema.runtime.err.SchemaException.ensure(isImage());
			return (genrap.reportschema.@base.RSImage) value;
		}
		
		
		
		/// <summary> sprawdza, czy zachodzi wariant <code>own</code> </summary>
		public virtual void  match()
		{
			if (isOwn())
			{
				return ;
			}
			else if (isHtml())
			{
			}
			else if (isTxt())
			{
			}
			else if (isRtf())
			{
			}
			else if (isImage())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary> sprawdza, czy zachodzi wariant <code>own</code> i pobiera wartość </summary>
		public virtual void  matchUnpack()
		{
			if (isOwn())
			{
				asOwn();
			}
			else if (isHtml())
			{
				asHtml();
			}
			else if (isTxt())
			{
				asTxt();
			}
			else if (isRtf())
			{
				asRtf();
			}
			else if (isImage())
			{
				asImage();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Formats the value as variantName(payload), for example txt(abc) for a text payload
		/// "abc".
		/// </summary>
		public override System.String ToString()
		{
			if (isOwn())
			{
				return new System.Text.StringBuilder().Append("own(").Append(asOwn()).Append(")").ToString();
			}
			else if (isHtml())
			{
				return new System.Text.StringBuilder().Append("html(").Append(asHtml()).Append(")").ToString();
			}
			else if (isTxt())
			{
				return new System.Text.StringBuilder().Append("txt(").Append(asTxt()).Append(")").ToString();
			}
			else if (isRtf())
			{
				return new System.Text.StringBuilder().Append("rtf(").Append(asRtf()).Append(")").ToString();
			}
			else if (isImage())
			{
				return new System.Text.StringBuilder().Append("image(").Append(asImage()).Append(")").ToString();
			}
			
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(ClipboardDataToPaste obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			
			// Values are equal only if the variant number matches and the payloads are equal under
			// Equals.
			return (variant == obj.variant && (((value == null)?(obj.value == null):value.Equals(obj.value))));
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is ClipboardDataToPaste && eq((ClipboardDataToPaste) obj));
		}
		
		/// <summary>
		/// String payloads are hashed by content through StringImpl, and all other payloads through
		/// ObjectImpl.hashCode. The variant term is mixed in, so two variants with equal payloads
		/// hash differently.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = variant * (variant - 79) + 1601;

				if (value != null)
				{
					if (value is System.String)
						res ^= com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value);
					else
						res ^= com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				}
				else
				{
					res ^= TYPE_HASH;
				}
				
				// A computed 0 is replaced by TYPE_HASH so that the cache check above still works.
				hash = (res != 0)?res:TYPE_HASH;
			}
			return hash;
		}


		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
