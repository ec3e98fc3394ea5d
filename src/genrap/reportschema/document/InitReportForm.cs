/*
 * Wraps a single non-null paramName string as an immutable value with content equality, a cached
 * hash and text of the form {paramName=...}. setParamName returns a new form rather than altering
 * this one.
 */
namespace genrap.reportschema.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InitReportForm : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1844647272;
		/// <summary>
		/// Hash cache filled on the first GetHashCode call, with zero marking it empty.
		/// </summary>
		private int hash;
		private readonly string paramName;
		private InitReportForm(string paramName)
		{
			hash = 0;
			this.paramName = paramName;
		}
		public static InitReportForm create(string paramName)
		{
			// A null name is refused here, so every form holds a string.
			schema.runtime.err.SchemaException.ensure(paramName != null);
			return new InitReportForm(paramName);
		}
		public virtual string getParamName()
		{
			return paramName;
		}
		public virtual InitReportForm setParamName(string paramName)
		{
			schema.runtime.err.SchemaException.ensure(paramName != null);
			return new InitReportForm(paramName);
		}
		public override bool Equals(object obj)
		{
			if ((object)(obj as InitReportForm) != null && eq((InitReportForm)obj))
			{
                return true;
			}
			else
			{
                return false;
			}
		}
		public virtual bool eq(InitReportForm obj)
		{
			if (null == obj)
			{
                return false;
			}
			if ((object)this == (object)obj)
			{
                return true;
			}
			// With only one field, equality reduces to comparing paramName by string content.
			return eqParamName(this, obj);
		}
		private static bool eqParamName(InitReportForm o1, InitReportForm o2)
		{
			string a = o1.getParamName();
			string b = o2.getParamName();
			if (a == null)
			{
				if (b != null)
				{
                    return false;
				}
			}
			else if (b == null || !a.Equals(b))
			{
                return false;
			}
			else
			{
                return true;
			}
			return true;
		}
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("paramName=");
			sb.append(getParamName());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The name's string hash is offset and XORed into TYPE_HASH; a zero outcome is
				// replaced by TYPE_HASH so the zero cache sentinel stays valid.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(paramName) + -1577489048;
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
