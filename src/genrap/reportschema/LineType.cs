/*
 * Represents a tagged union of four line kinds: grid row line, table row line and paragraph line,
 * each carrying its pointer, plus a before-element marker that has no value. The int variant (0 to
 * 3) selects the kind, and each is test pairs with an as accessor that checks the variant before
 * casting the stored Object. The create and mk factories are the public way to build one. match
 * and matchUnpack reject any variant outside the four, and equality and the cached hash combine
 * variant with value.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean;
using ocean.common;

namespace genrap.reportschema
{
	public class LineType : ImmObject
	{
		private const long TYPE_HASH = 1253309806;		
		private int hash = 0;

		/// <summary>
		/// Single shared instance returned by createBeforeElem, so every before-element marker is
		/// the same object and eq succeeds on the reference check.
		/// </summary>
		private static readonly LineType CONST_BEFOREELEM = new LineType(3);
	
		private readonly int variant;
		private readonly Object value;

		/// <summary>
		/// Used only for the payload-free variant, so value stays null; the other constructor
		/// requires a non-null value.
		/// </summary>
		private LineType(int variant) 
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private LineType(int variant, Object value) 
		{
			
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static LineType createGridLine(GridRowLinePtr value) 
		{
			return new LineType(0, (Object) value);
		}

		public static LineType createTableLine(TableRowLinePtr value) 
		{
			return new LineType(1, (Object) value);
		}

		public static LineType createPar(ParLinePtr value) 
		{
			return new LineType(2, (Object) value);
		}

		public static LineType createBeforeElem() 
		{
			return CONST_BEFOREELEM;
		}

		/// <summary>
		/// Builds the TableRowLinePtr from row and cellLines, then wraps it as variant 1.
		/// </summary>
		public static LineType mkTableLine(int row, CellLinePtrs cellLines)
		{
			return createTableLine(TableRowLinePtr.create(row, cellLines));
		}
		public static LineType mkPar(int parPos, ParLineElemPtr elemPos)
		{
			return createPar(ParLinePtr.create(parPos, elemPos));
		}
		public virtual bool isGridLine() 
		{
			return variant == 0;
		}

		public virtual GridRowLinePtr asGridLine() 
		{
			// Calling an as accessor on the wrong variant fails this check instead of returning a
			// mis-cast value.
			SchemaException.ensure(isGridLine());
			return (GridRowLinePtr) value;
		}

		public virtual bool isTableLine() 
		{
			return variant == 1;
		}

		public virtual TableRowLinePtr asTableLine() 
		{
			SchemaException.ensure(isTableLine());
			return (TableRowLinePtr) value;
		}

		public virtual bool isPar() 
		{
			return variant == 2;
		}

		public virtual ParLinePtr asPar() 
		{
			SchemaException.ensure(isPar());
			return (ParLinePtr) value;
		}

		public virtual bool isBeforeElem() 
		{
			return variant == 3;
		}


		public virtual void match() 
		{
			if (isGridLine()) 
			{
			}
			else if (isTableLine())
			{
			} 
			else if (isPar()) 
			{
			}
			else if (isBeforeElem()) 
			{
			}
			else 
			{
				throw Err.errM(this);
			}
		}
	
		/// <summary>
		/// Besides checking the variant as match does, calls the matching accessor so that its own
		/// check also runs. The before-element case has no payload to unpack.
		/// </summary>
		public virtual void matchUnpack() 
		{
			if (isGridLine()) 
			{
				this.asGridLine();
			}
			else if (isTableLine()) 
			{
				this.asTableLine();
			} 
			else if (isPar()) 
			{
				this.asPar();
			}
			else if (isBeforeElem()) 
			{
			}
			else 
			{
				throw Err.errM(this);
			}
		}

		public override String ToString() 
		{
			if (isGridLine()) 
			{
				return new StringBuffer().append("gridLine(").append(asGridLine()).append(")").ToString();
			}
			else if (isTableLine()) 
			{
				return new StringBuffer().append("tableLine(").append(asTableLine()).append(")").ToString();
			} 
			else if (isPar())
			{
				return new StringBuffer().append("par(").append(asPar()).append(")").ToString();
			} 
			else if (isBeforeElem())
			{
				return "beforeElem";
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(LineType obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			// Variants must be equal, and payloads are compared with Equals. A null value equals
			// only another null, as in the before-element case.
			return (variant == obj.variant) && (value == null? obj.value == null: obj.value != null && value.Equals(obj.value));
		}

		public override bool Equals(Object obj)
		{
			return obj is LineType && eq((LineType) obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0) 
			{
				// The variant seeds the hash: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives
				// 1373. The payload hash is then XORed in, or TYPE_HASH when there is no payload.
				int tempHash = variant * (variant - 79) + 1601;
				if (value != null) 
					tempHash ^= value.GetHashCode();
				else 
					tempHash ^= unchecked((int)TYPE_HASH);
				// Zero is replaced by TYPE_HASH so the lazy cache, which treats zero as empty, is
				// not recomputed.
				hash = tempHash != 0 ? tempHash : unchecked((int)TYPE_HASH);
			}
			return hash;
		}


		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone() 
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
