/*
 * Holds an immutable begin/end pair of RSTableSelPtr values that is like RSTableCondSel but
 * without a position. create, setBegin and setEnd check each pointer with SchemaException.ensure
 * before the private constructor runs. Each setter returns a new instance with one end replaced.
 * eq compares begin and then end through RSTableSelPtr.eq. The hash uses the same begin and end
 * offsets as RSTableCondSel on a different seed, and it is cached on first use.
 */
namespace genrap.reportschema.document
{
	using System;
	using IEnumerator = System.Collections.IEnumerator;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSTableSelPtrs:schema.runtime.datatypes.ImmObject
	{
		private int hash;
		/// <summary>
		/// A negative seed is fine; it only serves as the starting XOR value.
		/// </summary>
		private const int TYPE_HASH = - 2074002446;
		public static RSTableSelPtrs create(RSTableSelPtr begin, RSTableSelPtr end)
		{
			// Both ends are required; nothing here compares begin with end, so begin may lie after
			// end.
			schema.runtime.err.SchemaException.ensure(begin != null);
			schema.runtime.err.SchemaException.ensure(end != null);
			return new RSTableSelPtrs(begin, end);
		}
		
		
		/// <Project-specific>
		/// ================================================================
		/// Project-specific
		/// ================================================================
		/// </Project-specific>
		private readonly RSTableSelPtr begin;
		private readonly RSTableSelPtr end;
		/// <summary>
		/// The constructor is private, so the ensure checks in create and the setters guard every
		/// instance.
		/// </summary>
		private RSTableSelPtrs(RSTableSelPtr begin, RSTableSelPtr end)
		{
			hash = 0;
			this.begin = begin;
			this.end = end;
		}

		public virtual RSTableSelPtr getBegin()
		{
			return begin;
		}
		
		public virtual RSTableSelPtr getEnd()
		{
			return end;
		}
		
		public virtual RSTableSelPtrs setBegin(RSTableSelPtr begin)
		{
			schema.runtime.err.SchemaException.ensure(begin != null);
			return new RSTableSelPtrs(begin, end);
		}
		
		public virtual RSTableSelPtrs setEnd(RSTableSelPtr end)
		{
			schema.runtime.err.SchemaException.ensure(end != null);
			return new RSTableSelPtrs(begin, end);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is RSTableSelPtrs) && eq((RSTableSelPtrs) obj);
		}
		
		public virtual bool eq(RSTableSelPtrs obj)
		{
			
			if (obj == null)
			return false;
			
			
			if (this == obj)
			return true;
			
			
			// Short-circuits on begin before comparing end.
			return eqBegin(this, obj) && eqEnd(this, obj);
		}
		
		private static bool eqBegin(RSTableSelPtrs o1, RSTableSelPtrs o2)
		{
			RSTableSelPtr a = o1.getBegin();
			RSTableSelPtr b = o2.getBegin();
			// Both null count as equal, and one null is unequal; otherwise the row and column are
			// compared via RSTableSelPtr.eq.
			if (a == null)
			{
				return (b == null);
			}
			else
			{
				return (b != null && a.eq(b));
			}
		}
		
		private static bool eqEnd(RSTableSelPtrs o1, RSTableSelPtrs o2)
		{
			RSTableSelPtr a = o1.getEnd();
			RSTableSelPtr b = o2.getEnd();
			if (a == null)
			{
				return (b == null);
			}
			else
			{
				return (b != null && a.eq(b));
			}
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			sb.Append("{");


			sb.Append("begin=");
			// The nested pointers print through their own ToString, giving for example
			// "{begin={row=0, col=0}, end={row=1, col=3}}".
			sb.Append((this.getBegin()));
			
			sb.Append(", ");
			sb.Append("end=");
			sb.Append((this.getEnd()));
			
			sb.Append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;


                // begin and end are dereferenced without null checks, which matches the non-null
                // requirement in create and the setters; + is applied before ^.
                h = h ^ begin.GetHashCode() + - 1611676327;
                h = h ^ end.GetHashCode() + 1227374987;
				// A zero hash becomes TYPE_HASH so that 0 stays reserved for "not computed".
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
