/*
 * Pairs two required RSCaret values, beg and end, in an immutable object. create and both setters
 * reject null through SchemaException.ensure and build new instances, so every instance holds two
 * non-null carets. Equality checks beg and then end with RSCaret.eq, and the hash is cached after
 * its first computation.
 */
using genrap.reportschema.selAndPtrs;
using java.lang;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.manip.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSDualCaret : schema.runtime.datatypes.ImmObject
	{
		private RSDualCaret(RSCaret beg, RSCaret end)
		{
			this.hash = 0;
			this.beg = beg;
			this.end = end;
		}

		/// <summary>
		/// Both checks run before the constructor, so a null caret fails here and no half-filled
		/// pair is built.
		/// </summary>
		public static RSDualCaret create(RSCaret beg, RSCaret end)
		{
			SchemaException.ensure(beg != null);
			SchemaException.ensure(end != null);
			return new RSDualCaret(beg, end);
		}

		public virtual RSCaret getBeg()
		{
			return this.beg;
		}

		public virtual RSCaret getEnd()
		{
			return this.end;
		}

		/// <summary>
		/// Returns a new pair with beg replaced and end carried over, leaving this instance
		/// unchanged. setEnd mirrors it for end.
		/// </summary>
		public virtual RSDualCaret setBeg(RSCaret beg)
		{
			SchemaException.ensure(beg != null);
			return new RSDualCaret(beg, this.end);
		}

		public virtual RSDualCaret setEnd(RSCaret end)
		{
			SchemaException.ensure(end != null);
			return new RSDualCaret(this.beg, end);
		}

		public override bool Equals(object obj)
		{
			return obj is RSDualCaret && this.eq((RSDualCaret)obj);
		}

		/// <summary>
		/// Null gives false and the same reference gives true, and otherwise beg is compared before
		/// end.
		/// </summary>
		public virtual bool eq(RSDualCaret obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return RSDualCaret.eqBeg(this, obj) && RSDualCaret.eqEnd(this, obj);
		}

		/// <summary>
		/// Null matches only null, and otherwise RSCaret.eq decides. eqEnd applies the same rule to
		/// end.
		/// </summary>
		private static bool eqBeg(RSDualCaret o1, RSDualCaret o2)
		{
			RSCaret beg = o1.getBeg();
			RSCaret beg2 = o2.getBeg();
			return beg == null ? beg2 == null : (beg2 != null && beg.eq(beg2));
		}

		private static bool eqEnd(RSDualCaret o1, RSDualCaret o2)
		{
			RSCaret end = o1.getEnd();
			RSCaret end2 = o2.getEnd();
			return end == null ? end2 == null : (end2 != null && end.eq(end2));
		}

		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("beg=");
			stringBuffer.append((object)this.getBeg());
			stringBuffer.append(", ");
			stringBuffer.append("end=");
			stringBuffer.append((object)this.getEnd());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Calls GetHashCode on beg and end with no null test, which relies on the non-null rule
		/// that create and the setters keep. A computed 0 is stored as a nonzero constant because 0
		/// marks the cache as empty.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = RSDualCaret.TYPE_HASH;
				num ^= this.beg.GetHashCode() + 1227371828;
				num ^= this.end.GetHashCode() + 1227374987;
				this.hash = ((num == 0) ? -2003977434 : num);
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = -2003977434;
		private int hash;
		private readonly RSCaret beg;
		private readonly RSCaret end;
	}
}
