/*
 * Carries one bool, isInsertedAfter, in a command object whose field is readonly. Both bool values
 * are valid, so create and the setter accept any input. Equality and the cached hash depend only
 * on that flag, so any two instances holding the same flag are equal.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;	
	using schema.runtime.err;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertColCmd : ImmObject
	{
		private readonly bool isInsertedAfter;

		private const int TYPE_HASH = 455502803;

		private int hash;

		private InsertColCmd(bool isInsertedAfter)
		{
			hash = 0;
			this.isInsertedAfter = isInsertedAfter;
		}

		public static InsertColCmd create(bool isInsertedAfter)
		{
			SchemaException.ensure(true);
			return new InsertColCmd(isInsertedAfter);
		}

		public virtual bool getIsInsertedAfter()
		{
			return isInsertedAfter;
		}

		/// <summary>
		/// Returns a new instance; the receiver keeps its old value.
		/// </summary>
		public virtual InsertColCmd setIsInsertedAfter(bool isInsertedAfter)
		{
			SchemaException.ensure(true);
			return new InsertColCmd(isInsertedAfter);
		}

		public override bool Equals(object obj)
		{
			return obj is InsertColCmd && eq((InsertColCmd) obj);
		}

		public virtual bool eq(InsertColCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			return eqIsInsertedAfter(this, obj);
		}

		private static bool eqIsInsertedAfter(InsertColCmd o1, InsertColCmd o2)
		{
			bool a = o1.getIsInsertedAfter();
			bool b = o2.getIsInsertedAfter();
			return a == b;
		}

		public override string ToString()
		{
			StringBuffer a = new StringBuffer();
			a.append("{");
			a.append("isInsertedAfter=");
			// The output is either {isInsertedAfter=true} or {isInsertedAfter=false}.
			a.append(getIsInsertedAfter());
			a.append("}");
			return a.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int a = TYPE_HASH;
				// The constants for true and false are bitwise complements (~-1940850507 ==
				// 1940850506), so the two possible hashes differ in every bit.
				a ^= (!isInsertedAfter ? -1940850507 : 1940850506);
				// If the XOR gives 0, which also marks an empty cache, TYPE_HASH is stored
				// instead.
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
