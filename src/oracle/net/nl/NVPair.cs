// Name-value pair: one node of a parsed connect descriptor such as (ADDRESS=(PROTOCOL=tcp)(HOST=h)(PORT=1521)).
using com.ms.vjsharp.cor;
namespace oracle.net.nl
{
	/// <summary>
	/// A name with either an atom (plain value) or a list of child pairs.
	/// </summary>
	public class NVPair
	{
		private string name;
		private string atom;
		private java.util.Vector list;

		public NVPair(string name)
		{
			this.name = name;
		}

		public NVPair(string name, string atom)
		{
			this.name = name;
			this.atom = atom;
		}

		public virtual string getName()
		{
			return name;
		}

		/// <summary>
		/// The value, or null when the pair holds a list.
		/// </summary>
		public virtual string getAtom()
		{
			return atom;
		}

		public virtual void setAtom(string atom)
		{
			this.atom = atom;
			this.list = null;
		}

		public virtual void addListElement(NVPair child)
		{
			if (list == null)
			{
				list = new java.util.Vector();
				atom = null;
			}
			list.addElement(child);
		}

		public virtual int getListSize()
		{
			return (list == null) ? 0 : list.size();
		}

		public virtual NVPair getListElement(int index)
		{
			return (NVPair)list.elementAt(index);
		}

		/// <summary>
		/// The descriptor text again: (NAME=atom) or (NAME=(child)(child)...).
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer("(");
			sb.append(name).append("=");
			if (list != null)
			{
				for (int i = 0; i < list.size(); i++)
				{
					sb.append(((NVPair)list.elementAt(i)).ToString());
				}
			}
			else if (atom != null)
			{
				sb.append(atom);
			}
			sb.append(")");
			return sb.ToString();
		}
	}
}
