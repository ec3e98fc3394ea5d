/*
 * Holds an immutable pair of two ReportCmd values with value-based equality. The create method and
 * both set methods require non-null parts, and each set method returns a new instance instead of
 * changing this one. Equals passes to eq, which compares the first parts and then the second parts
 * through ReportCmd.eq. GetHashCode computes its value once and caches it in the hash field.
 */
namespace genrap.logic.intf.types
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime;
	using schema.runtime.err;
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ReportCmdCombine : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 352953113;
		
		/// <summary>
		/// Cached hash code, where zero means not yet computed. This is why GetHashCode never
		/// stores zero.
		/// </summary>
		private int hash;
		
		private readonly ReportCmd first;
		
		private readonly ReportCmd second;
		
		/// <summary>
		/// Private, so callers must go through create or the set methods, which check that both
		/// parts are non-null.
		/// </summary>
		private ReportCmdCombine(ReportCmd first, ReportCmd second)
		{
			this.hash = 0;
			this.first = first;
			this.second = second;
		}
		
		public static ReportCmdCombine create(ReportCmd first, ReportCmd second)
		{
			SchemaException.ensure((first != null ? 1 : 0) != 0);
			SchemaException.ensure((second != null ? 1 : 0) != 0);
			return new ReportCmdCombine(first, second);
		}
		
		public virtual ReportCmd getFirst()
		{
			return this.first;
		}
		
		public virtual ReportCmd getSecond()
		{
			return this.second;
		}
		
		public virtual ReportCmdCombine setFirst(ReportCmd first)
		{
			SchemaException.ensure((first != null ? 1 : 0) != 0);
			return new ReportCmdCombine(first, this.second);
		}
		
		public virtual ReportCmdCombine setSecond(ReportCmd second)
		{
			SchemaException.ensure((second != null ? 1 : 0) != 0);
			return new ReportCmdCombine(this.first, second);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is ReportCmdCombine) && this.eq(((ReportCmdCombine)(obj)));
		}
		
		public virtual bool eq(ReportCmdCombine obj)
		{
			if (obj == null)
			{
				return false;
			}
			// The same reference is equal without comparing parts.
			if (((object)this) == ((object)obj))
			{
				return true;
			}
			return ReportCmdCombine.eqFirst(this, obj) && ReportCmdCombine.eqSecond(this, obj);
		}
		
		private static bool eqFirst(ReportCmdCombine o1, ReportCmdCombine o2)
		{
			ReportCmd varValue = o1.getFirst();
			ReportCmd varValue2 = o2.getFirst();
			if (varValue == null)
			{
				return varValue2 == null;
			}
			else if (varValue2 == null)
			{
				return false;
			}
			else
			{
				return varValue.eq(varValue2);
			}
		}
		
		private static bool eqSecond(ReportCmdCombine o1, ReportCmdCombine o2)
		{
			ReportCmd varValue = o1.getSecond();
			ReportCmd varValue2 = o2.getSecond();
			if (varValue == null)
			{
				return varValue2 == null;
			}
			else if (varValue2 == null)
			{
				return false;
			}
			else
			{
				return varValue.eq(varValue2);
			}
		}
		
		public override string ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("first=");
			// Produces text such as {first=..., second=...} from each part's own string form.
			buffer.append(((object)this.getFirst()));
			buffer.append(", ");
			buffer.append("second=");
			buffer.append(((object)this.getSecond()));
			buffer.append("}");
			return buffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int varHash = TYPE_HASH;
				// Each part's hash gets its own offset before the XOR, so swapping first and
				// second usually changes the result.
				varHash = varHash ^ (((this.first.GetHashCode() + -1607852192)));
				varHash = varHash ^ (((this.second.GetHashCode() + 2064223684)));
				// An XOR result of zero is replaced by TYPE_HASH, so the cache check still works.
				this.hash = (varHash != 0) ? varHash : TYPE_HASH;
			}
			return this.hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(((object)this));
			return base.MemberwiseClone();
		}
	}
}
