/*
 * Holds an immutable record of an int position and a begin and an end RSTableSelPtr. create checks
 * both pointers with SchemaException.ensure, and setBegin and setEnd repeat the same check; setPos
 * places no constraint on the position. Each setter returns a new object built through the private
 * constructor, so every instance passes through one of these checked paths. eq compares position,
 * then begin, then end, and stops at the first difference. The hash combines all three fields, is
 * computed lazily and is cached in hash.
 */
namespace genrap.reportschema.document
{
	using System;
	using IEnumerator = System.Collections.IEnumerator;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSTableCondSel:schema.runtime.datatypes.ImmObject
	{
		private int hash;
		private const int TYPE_HASH = 1194510091;
		public static RSTableCondSel create(int pos, RSTableSelPtr begin, RSTableSelPtr end)
		{
			// ensure(true) puts no condition on pos, so any int, including a negative one, is
			// accepted.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(begin != null);
			schema.runtime.err.SchemaException.ensure(end != null);
			return new RSTableCondSel(pos, begin, end);
		}
		
		
		/// <Project-specific>
		/// ================================================================
		/// Project-specific
		/// ================================================================
		/// </Project-specific>
		private readonly int pos;
		private readonly RSTableSelPtr begin;
		private readonly RSTableSelPtr end;
		/// <summary>
		/// The constructor is private, so instances come only from create and the setters, which
		/// run the ensure checks first.
		/// </summary>
		private RSTableCondSel(int pos, RSTableSelPtr begin, RSTableSelPtr end)
		{
			hash = 0;
			this.pos = pos;
			this.begin = begin;
			this.end = end;
		}

		public virtual int getPos()
		{
			return pos;
		}
		
		public virtual RSTableSelPtr getBegin()
		{
			return begin;
		}
		
		public virtual RSTableSelPtr getEnd()
		{
			return end;
		}
		
		public virtual RSTableCondSel setPos(int pos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RSTableCondSel(pos, begin, end);
		}
		
		public virtual RSTableCondSel setBegin(RSTableSelPtr begin)
		{
			schema.runtime.err.SchemaException.ensure(begin != null);
			return new RSTableCondSel(pos, begin, end);
		}
		
		public virtual RSTableCondSel setEnd(RSTableSelPtr end)
		{
			schema.runtime.err.SchemaException.ensure(end != null);
			return new RSTableCondSel(pos, begin, end);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is RSTableCondSel) && eq((RSTableCondSel) obj);
		}
		
		public virtual bool eq(RSTableCondSel obj)
		{
			
			if (obj == null)
			return false;
			
			
			if (this == obj)
			return true;
			
			
			// The cheap int comparison runs first; the pointer comparisons use RSTableSelPtr.eq,
			// which compares row and column.
			return eqPos(this, obj) && eqBegin(this, obj) && eqEnd(this, obj);
		}
		
		private static bool eqPos(RSTableCondSel o1, RSTableCondSel o2)
		{
			int a = o1.getPos();
			int b = o2.getPos();
			return a == b;
		}
		
		private static bool eqBegin(RSTableCondSel o1, RSTableCondSel o2)
		{
			RSTableSelPtr a = o1.getBegin();
			RSTableSelPtr b = o2.getBegin();
			// Null pointers are handled symmetrically: both null are equal, and one null is
			// unequal.
			if (a == null)
			{
				return (b == null);
			}
			else
			{
				return (b != null && a.eq(b));
			}
		}
		
		private static bool eqEnd(RSTableCondSel o1, RSTableCondSel o2)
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


			sb.Append("pos=");
			// Append(int) writes the position in decimal.
			sb.Append(this.getPos());
			
			sb.Append(", ");
			sb.Append("begin=");
			// Append(object) uses RSTableSelPtr.ToString, which produces "{row=…, col=…}".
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
				
				
                // + binds tighter than ^, so this is h ^ (pos + 1227385604), and the sum wraps on
                // overflow.
                h = h ^ pos + 1227385604;
                // begin and end are dereferenced directly here, so this relies on them being
                // non-null as enforced in create and the setters.
                h = h ^ begin.GetHashCode() + - 1611676327;
                h = h ^ end.GetHashCode() + 1227374987;
				// A zero result is replaced so that 0 keeps meaning "not computed".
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
