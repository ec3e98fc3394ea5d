// An attribute name with its data type, as listed for the ends of a relation.
using genrap.odl.intf.types.datatypes;

namespace genrap.ui.appLogic.ufscomp
{
	/// <summary>
	/// Immutable pair; equality is by name and type.
	/// </summary>
	public class AttrWithType
	{
		private readonly string attrName;
		private readonly DataType type;

		private AttrWithType(string attrName, DataType type)
		{
			this.attrName = attrName;
			this.type = type;
		}

		public static AttrWithType create(string attrName, DataType type)
		{
			ocean.common.Err.errN(attrName, type);
			return new AttrWithType(attrName, type);
		}

		public virtual string getAttrName()
		{
			return attrName;
		}

		public virtual DataType getType()
		{
			return type;
		}

		public override bool Equals(object obj)
		{
			AttrWithType other = obj as AttrWithType;
			return other != null && attrName.Equals(other.attrName) && type.Equals(other.type);
		}

		public override int GetHashCode()
		{
			return attrName.GetHashCode();
		}

		public override string ToString()
		{
			return attrName;
		}
	}
}
