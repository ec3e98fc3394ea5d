/*
 * Immutable command holding one FSPath, which create and setPath accept only when it is non-null.
 * Equality defers to FSPath.eq, and the hash is computed once from the path's hash and then
 * cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
	public class ExportPathCmd : ImmObject
	{
		private const int TYPE_HASH = 1091164257;

		private int hash;

		private readonly FSPath path;

		private ExportPathCmd(FSPath path)
		{
			hash = 0;
			this.path = path;
		}

		public static ExportPathCmd create(FSPath path)
		{
			SchemaException.ensure(path?.GetType() != null);
			return new ExportPathCmd(path);
		}

		public virtual FSPath getPath()
		{
			return this.path;
		}

		/// <summary>
		/// Returns a new command for the given path without touching this one.
		/// </summary>
		public virtual ExportPathCmd setPath(FSPath path)
		{
			SchemaException.ensure(path?.GetType() != null);
			return new ExportPathCmd(path);
		}

		public override bool Equals(object obj)
		{
			if (obj is ExportPathCmd && eq((ExportPathCmd)obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool eq(ExportPathCmd obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			return eqPath(this, obj);
		}

		private static bool eqPath(ExportPathCmd o1, ExportPathCmd o2)
		{
			FSPath fSPath = o1.getPath();
			FSPath fSPath2 = o2.getPath();
			bool result;
			// Two null paths count as equal and a single null as unequal; otherwise FSPath.eq
			// decides.
			if (fSPath == null)
			{
				result = ((fSPath2 == null) ? true : false);
			}
			else if (fSPath2 != null && fSPath.eq(fSPath2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("path=");
			stringBuffer.append((object)getPath());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = TYPE_HASH;
				num ^= path.GetHashCode() + -605765259;
				// A zero result is replaced by TYPE_HASH, since zero is the not-computed marker.
				if (num != 0)
				{
					hash = num;
				}
				else
				{
					hash = TYPE_HASH;
				}
			}
			return hash;
		}
	}
}
