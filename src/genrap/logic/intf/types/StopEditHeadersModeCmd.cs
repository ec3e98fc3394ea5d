namespace genrap.logic.intf.types
{
	///	<summary>
	/// 
	///	 <!--L799-->
	/// 
	///	 <p>
	///	 Klasa opisująca informację za makra które pozwala wyjść
	///	 z trybu edycji nagłówków i stopek raportu
	/// 	</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StopEditHeadersModeCmd : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Type-specific hash seed for this command.
		/// </summary>
		private const int TYPE_HASH = unchecked((int)(-403037539));
		
		/// <summary>
		/// Lazily cached hash; zero means not yet computed.
		/// </summary>
		private int hash;
		
		// problem z nazwami p\uFFFDl hashCode() i HASHCODE: atrybut nie mo\uFFFDe si\uFFFD nazywa\uFFFD HASHCODE gdy\uFFFD
		// funkcja hashCode() ju\uFFFD na ni\uFFFD bazuje i dwie metody nie mog\u0105 r\uFFFDwnocze\uFFFAnie nazywa\uFFFD 
		// si\uFFFD hashCode (nazwy s\u0105 r\uFFFDwnormocne przy operacji toUpperCase()).
		
		private readonly System.String userId;
		
		/// <summary>
		/// The command carries only the user id; nothing else is needed to leave header and footer
		/// editing.
		/// </summary>
		private StopEditHeadersModeCmd(System.String userId)
		{
			hash = 0;
			this.userId = userId;
		}
		
		///	<summary>
		/// Atrybut userId: wymagane, \u017Ce nie mo\u017Ce by\u0107 null
		/// </summary>
		public static StopEditHeadersModeCmd create(System.String userId)
		{
			// userId must be non-null; GetHashCode hashes it without a check.
			schema.runtime.err.SchemaException.ensure(userId != null);
			return new StopEditHeadersModeCmd(userId);
		}
		
		public virtual System.String getUserId()
		{
			return userId;
		}
		
		/// <summary>
		/// Returns a new command with the same rule; the receiver is unchanged.
		/// </summary>
		public virtual StopEditHeadersModeCmd setUserId(System.String userId)
		{
			schema.runtime.err.SchemaException.ensure(userId != null);
			return new StopEditHeadersModeCmd(userId);
		}
		
		public override bool Equals(object obj)
		{
			return obj is StopEditHeadersModeCmd && eq((StopEditHeadersModeCmd) obj);
		}
		
		public virtual bool eq(StopEditHeadersModeCmd obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return (eqUserId(this, obj));
		}
		
		private static bool eqUserId(StopEditHeadersModeCmd o1, StopEditHeadersModeCmd o2)
		{
			System.String p1 = o1.getUserId();
			System.String p2 = o2.getUserId();
			// Compares the strings by content, not by reference.
			return (p1 == null?p2 == null:p2 != null && com.ms.vjsharp.lang.StringImpl.equals(p1, p2));
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("userId=");
			buf.append(getUserId());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Uses the same userId offset as StartEditHeadersModeCmd; only the different
				// TYPE_HASH seed keeps their hashes apart.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
				// Zero is remapped so the cache sentinel stays valid.
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
	}
}
