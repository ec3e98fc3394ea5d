/*
 * Immutable pair of a checked flag and a text label that must not be null. create, setChecked and
 * setText each return a new instance. Equality compares the flag, then the text by string value,
 * and the hash is computed once and cached.
 */
namespace genrap.manip.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.cor;
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StratificationOption : ImmObject
	{
		private const  int TYPE_HASH = 2141622767;
		
		/// <summary>
		/// Cached hash; zero marks it as not computed.
		/// </summary>
		private int hash;
		
		private readonly bool @checked;
		
		private readonly System.String text;
		
		private StratificationOption(bool @checked, System.String text)
		{
			{
				hash = 0;
				this.@checked = @checked;
				this.text = text;
			}
		}
		
		public static StratificationOption create(bool @checked, System.String text)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(text != null);
			return new StratificationOption(@checked, text);
		}
		
		public virtual bool getChecked()
		{
			return @checked;
		}
		
		public virtual System.String getText()
		{
			return text;
		}
		
		/// <summary>
		/// Keeps the current text and builds a new option; the receiver is unchanged.
		/// </summary>
		public virtual StratificationOption setChecked(bool @checked)
		{
			SchemaException.ensure(true);
			return new StratificationOption(@checked, this.text);
		}
		
		public virtual StratificationOption setText(System.String text)
		{
			SchemaException.ensure(text != null);
			return new StratificationOption(@checked, text);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (((Object) obj) is StratificationOption && eq((StratificationOption) obj));
		}
		
		public virtual bool eq(StratificationOption obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqChecked(this, obj) && eqText(this, obj);
		}
		
		private static bool eqChecked(StratificationOption o1, StratificationOption o2)
		{
			System.Boolean lhsField = o1.getChecked();
			System.Boolean rhsField = o2.getChecked();
			return (((System.Boolean) lhsField)).Equals(((System.Boolean) rhsField));
		}
		
		private static bool eqText(StratificationOption o1, StratificationOption o2)
		{
			System.String lhsField = o1.getText();
			System.String rhsField = o2.getText();
			// String.Equals compares the characters exactly, so "Yes" and "yes" differ.
			return (lhsField == null)?(rhsField == null):(rhsField != null && lhsField.Equals(rhsField));
		}
		
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("checked=");
			// An option with text a and checked false renders as {checked=false, text=a}.
			sb.append(getChecked());
			sb.append(", ");
			sb.append("text=");
			sb.append(getText());
			sb.append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each flag state XORs in a different constant. The text hash goes through
				// StringImpl.hashCode plus a fixed offset, and a zero result is replaced by
				// TYPE_HASH.
				h ^= !@checked?1661357992:-1661357993;
				h ^= StringImpl.hashCode(text) + -605642115;
				hash = ((h != 0)?h:TYPE_HASH);
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
