using System;

namespace genrap.geom.converter.rtfimport.types
{
	public class EVCell: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 2056930739;
		
		private int hash;
		
		private readonly genrap.reportschema.document.RSVAlign vAlign;
		private readonly genrap.reportschema.document.RSMargin margin;
		private readonly EVContent content;
		private readonly EVBackgroundStyle backgroundStyle;

		private EVCell(genrap.reportschema.document.RSVAlign vAlign, genrap.reportschema.document.RSMargin margin, EVContent content, EVBackgroundStyle backgroundStyle)
		{
			this.hash = 0;
			this.vAlign = vAlign;
			this.margin = margin;
			this.content = content;
			this.backgroundStyle = backgroundStyle;
		}

		public static EVCell create(genrap.reportschema.document.RSVAlign vAlign, genrap.reportschema.document.RSMargin margin, EVContent content, EVBackgroundStyle backgroundStyle)
		{
			schema.runtime.err.SchemaException.ensure(vAlign != null);
			schema.runtime.err.SchemaException.ensure(margin != null);
			schema.runtime.err.SchemaException.ensure(content != null);
			schema.runtime.err.SchemaException.ensure(backgroundStyle != null);
			return new EVCell(vAlign, margin, content, backgroundStyle);
		}
		/** 
		 * Standard Getter Method
		 * @generated
		 */
		public virtual genrap.reportschema.document.RSVAlign getVAlign()
		{
			return this.vAlign;
		}
		/** 
		 * Standard Getter Method
		 * @generated
		 */
		public virtual genrap.reportschema.document.RSMargin getMargin()
		{
			return this.margin;
		}
		/** 
		 * Standard Getter Method
		 * @generated
		 */
		public virtual EVContent getContent()
		{
			return this.content;
		}
		/** 
		 * Standard Getter Method
		 * @generated
		 */
		public virtual EVBackgroundStyle getBackgroundStyle()
		{
			return this.backgroundStyle;
		}

		public virtual EVCell setVAlign(genrap.reportschema.document.RSVAlign vAlign)
		{
			schema.runtime.err.SchemaException.ensure(vAlign != null);
			return new EVCell(vAlign, this.margin, this.content, this.backgroundStyle);
		}

		public virtual EVCell setMargin(genrap.reportschema.document.RSMargin margin)
		{
			schema.runtime.err.SchemaException.ensure(margin != null);
			return new EVCell(this.vAlign, margin, this.content, this.backgroundStyle);
		}

		public virtual EVCell setContent(EVContent content)
		{
			schema.runtime.err.SchemaException.ensure(content != null);
			return new EVCell(this.vAlign, this.margin, content, this.backgroundStyle);
		}

		public virtual EVCell setBackgroundStyle(EVBackgroundStyle backgroundStyle)
		{
			schema.runtime.err.SchemaException.ensure(backgroundStyle != null);
			return new EVCell(this.vAlign, this.margin, this.content, backgroundStyle);
		}

		public override bool Equals(Object obj)
		{
			return obj is EVCell && this.eq((EVCell) obj);
		}

		public virtual bool eq(EVCell obj)
		{
			if ((obj == null))
			{
				return false;
			}
			if ((this == obj))
			{
				return true;
			}
			return EVCell.eqVAlign(this, obj) && (EVCell.eqMargin(this, obj) && (EVCell.eqContent(this, obj) && EVCell.eqBackgroundStyle(this, obj)));
		}

		private static bool eqVAlign(EVCell o1, EVCell o2)
		{
			genrap.reportschema.document.RSVAlign v1 = o1.getVAlign();
			genrap.reportschema.document.RSVAlign v2 = o2.getVAlign();
			return (v1 == null ? v2 == null : ((v2 != null) && v1.eq(v2)));
		}

		private static bool eqMargin(EVCell o1, EVCell o2)
		{
			genrap.reportschema.document.RSMargin v1 = o1.getMargin();
			genrap.reportschema.document.RSMargin v2 = o2.getMargin();
			return (v1 == null ? v2 == null : ((v2 != null) && v1.eq(v2)));
		}

		private static bool eqContent(EVCell o1, EVCell o2)
		{
			EVContent v1 = o1.getContent();
			EVContent v2 = o2.getContent();
			return (v1 == null ? v2 == null : ((v2 != null) && v1.eq(v2)));
		}

		private static bool eqBackgroundStyle(EVCell o1, EVCell o2)
		{
			EVBackgroundStyle v1 = o1.getBackgroundStyle();
			EVBackgroundStyle v2 = o2.getBackgroundStyle();
			return (v1 == null ? v2 == null : ((v2 != null) && v1.eq(v2)));
		}

		public override String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("vAlign=");
			sb.Append(this.getVAlign());
			sb.Append(", ");
			sb.Append("margin=");
			sb.Append(this.getMargin());
			sb.Append(", ");
			sb.Append("content=");
			sb.Append(this.getContent());
			sb.Append(", ");
			sb.Append("backgroundStyle=");
			sb.Append(this.getBackgroundStyle());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if ((this.hash == 0))
			{
				int h = EVCell.TYPE_HASH;
				h = (((h ^ (this.vAlign.GetHashCode() + 2117126527))) ^ (this.margin.GetHashCode() + 1889193726));
				h = (((h ^ (this.content.GetHashCode() + -1452141271))) ^ (this.backgroundStyle.GetHashCode() + 881006035));
				this.hash = (((h == 0) ? TYPE_HASH : h));
			}
			return this.hash;
		}

		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
