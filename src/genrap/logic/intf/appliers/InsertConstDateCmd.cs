/*
 * Holds one non-null string in a command object whose field is readonly, and create and setDate
 * reject null through SchemaException.ensure. Equality compares the text through
 * StringImpl.equals. The hash comes from StringImpl.hashCode, computed on first use and then
 * cached.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;	
	using schema.runtime.err;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertConstDateCmd : ImmObject
	{
		private readonly string date;

		private const int TYPE_HASH = 386741058;

		private int hash;

		private InsertConstDateCmd(string date)
		{
			hash = 0;
			this.date = date;
		}

		public static InsertConstDateCmd create(string date)
		{
			// The text is stored as given, with no check of its format.
			SchemaException.ensure(date != null);
			return new InsertConstDateCmd(date);
		}

		public virtual string getDate()
		{
			return date;
		}

		public virtual InsertConstDateCmd setDate(string date)
		{
			SchemaException.ensure(date != null);
			return new InsertConstDateCmd(date);
		}

		public override bool Equals(object obj)
		{
			return obj is InsertConstDateCmd && eq((InsertConstDateCmd) obj);
		}

		public virtual bool eq(InsertConstDateCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			return eqDate(this, obj);
		}

		private static bool eqDate(InsertConstDateCmd o1, InsertConstDateCmd o2)
		{
			string a = o1.getDate();
			string b = o2.getDate();
			// Two nulls are equal and one null is not; otherwise the strings are compared by
			// content, not by reference.
			return (a == null) ? (b == null) : (b != null && StringImpl.equals(a, (object) b));
		}

		public override string ToString()
		{
			StringBuffer a = new StringBuffer();
			a.append("{");
			a.append("date=");
			// A plain string append without the (object) cast, giving output such as {date=...}.
			a.append(getDate());
			a.append("}");
			return a.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int a = TYPE_HASH;
				// The string's hash is offset before the XOR. A zero result falls back to
				// TYPE_HASH because 0 marks the cache as empty.
				a ^= (StringImpl.hashCode(date) + -606122754);
				hash = ((a != 0) ? a : TYPE_HASH);
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
