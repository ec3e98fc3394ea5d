namespace genrap.ui.appLogic.mgrs.prompting.types
{
	using System;

	using schema.runtime.err;
	using schema.runtime.datatypes;
	using com.ms.vjsharp.lang;
	
	/// <summary>
	/// Immutable state of the prompt dialog: its content, whether OK is enabled and its header.
	/// </summary>
	public class PromptSetDialogUI : ImmObject
	{
		/// <summary>
		/// Seed for the hash so values of different types with equal fields tend to hash apart.
		/// </summary>
		private const int TYPE_HASH = 1803156538; // typeName.hashCode()
		
		/// <summary>
		/// Cached hash; zero marks it as not yet computed.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// The status of the prompt dialog.
		/// </summary>
		private readonly PromptSetUI content;
		
		/// <summary>
		/// Enabling/disabling of the OK button.
		/// </summary>
		private readonly bool okEnabled;
		
		/// <summary>
		/// The settings header representing prompt dialog.
		/// </summary>
		private readonly PromptingSettingsHeader header;
		
		private PromptSetDialogUI(PromptSetUI content, bool okEnabled, PromptingSettingsHeader header)
		{
			hash = 0;
			this.content = content;
			this.okEnabled = okEnabled;
			this.header = header;
		}
		
		public static PromptSetDialogUI create(PromptSetUI content, bool okEnabled, PromptingSettingsHeader header)
		{
			SchemaException.ensure(content != null);
			// No-op check standing for okEnabled, which takes any value.
			SchemaException.ensure(true);
			SchemaException.ensure(header != null);
			return new PromptSetDialogUI(content, okEnabled, header);
		}
		
		/// <returns> The status of the prompt dialog. </returns>
		public virtual PromptSetUI getContent()
		{
			return content;
		}
		
		/// <returns> Enabling/disabling of the OK button. </returns>
		public virtual bool getOkEnabled()
		{
			return okEnabled;
		}
		
		/// <returns> The settings header representing prompt dialog. </returns>
		public virtual PromptingSettingsHeader getHeader()
		{
			return header;
		}

		/// <summary>Returns a copy of this value with <c>content</c> replaced by the provided <c>content</c>.</summary>
		public virtual PromptSetDialogUI setContent(PromptSetUI content)
		{
			SchemaException.ensure(content != null);
			return new PromptSetDialogUI(content, this.okEnabled, this.header);
		}
		
		/// <summary>Returns a copy of this value with <c>okEnabled</c> replaced by the provided <c>okEnabled</c>.</summary>
		public virtual PromptSetDialogUI setOkEnabled(bool okEnabled)
		{
			SchemaException.ensure(true);
			return new PromptSetDialogUI(this.content, okEnabled, this.header);
		}
		
		/// <summary>Returns a copy of this value with <c>header</c> replaced by the provided <c>header</c>.</summary>
		public virtual PromptSetDialogUI setHeader(PromptingSettingsHeader header)
		{
			SchemaException.ensure(header != null);
			return new PromptSetDialogUI(this.content, this.okEnabled, header);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return ((obj is PromptSetDialogUI) && eq((PromptSetDialogUI) obj));
		}
		
		public virtual bool eq(PromptSetDialogUI obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Fields are compared in declaration order and stop at the first mismatch.
			return (eqContent(this, obj) && eqOkEnabled(this, obj) && eqHeader(this, obj));
		}

		private static bool eqContent(PromptSetDialogUI o1, PromptSetDialogUI o2)
		{
			PromptSetUI v1 = o1.getContent();
			PromptSetUI v2 = o2.getContent();
			if (v1 == null)
			{
				return v2 == null;
			}
			else
			{
				return (v2 != null) && v1.eq(v2);
			}
		}

		private static bool eqOkEnabled(PromptSetDialogUI o1, PromptSetDialogUI o2)
		{
			bool v1 = o1.getOkEnabled();
			bool v2 = o2.getOkEnabled();
			return v1 == v2;
		}

		private static bool eqHeader(PromptSetDialogUI o1, PromptSetDialogUI o2)
		{
			PromptingSettingsHeader v1 = o1.getHeader();
			PromptingSettingsHeader v2 = o2.getHeader();
			if (v1 == null)
			{
				return v2 == null;
			}
			else
			{
				return (v2 != null) && v1.eq(v2);
			}
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("content=");
			buf.append((System.Object) getContent());
			buf.append(", ");
			buf.append("okEnabled=");
			buf.append(getOkEnabled());
			buf.append(", ");
			buf.append("header=");
			buf.append((System.Object) getHeader());
			buf.append("}");
			return buf.ToString();
		}
		
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// content and header are never null here because create and the setters reject
				// null.
				h = h ^ (content.GetHashCode() + - 1452141271);
				// The two constants differ, so flipping okEnabled always changes the hash.
				h = h ^ ((!okEnabled)?443057546:- 443057547);
				h = h ^ (header.GetHashCode() + 1749232605);
				// Zero is mapped to TYPE_HASH so the cache test above stays meaningful.
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}
	}
}
