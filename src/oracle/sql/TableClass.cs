/*
 * Keeps a two-way map between keys and integer slots: the Hashtable maps key to slot, and the
 * vector v maps slot to key.
 */
namespace oracle.sql
{
	[com.ms.vjsharp.cor.JavaFlags(32)]
	internal class TableClass : java.util.Hashtable
	{
		private java.util.Vector v;

		[com.ms.vjsharp.cor.JavaFlags(0)]
		internal TableClass()
		{
			oracle.sql.TableClass _this = this;
			java.util.Vector vector = new java.util.Vector();
			_this.v = vector;
		}
		
		public virtual void dispTable()
		{
			{
				for (int index = 0; index < v.size(); index = 1 + index)
					java.lang.System.@out.println(new java.lang.StringBuffer(java.lang.Integer.valueOf(index).ToString())
						.append("   ").append(v.elementAt(index)).ToString());
			}
		}
		
		public virtual object getKey(int i)
		{
			return v.elementAt(i);
		}
		/// <summary>
		/// Pads v with nulls up to index. If the slot is already taken, both maps stay unchanged
		/// and key's current value is returned; otherwise null is returned.
		/// </summary>
		public virtual object put(object key, java.lang.Integer index)
		{
			if (v.size() < index.intValue() + 1)
                v.setSize(index.intValue() + 1);
			if(v.elementAt(index.intValue()) != null)
				return base.get(key);
			else
			{
				base.put(key, index);
                v.setElementAt(key, index.intValue());
				return null;
			}
		}
	}
}
