/*
 * Immutable pair of ints, a paragraph element position and a character position, used as the text
 * payload of RSSelParPtr. create and both setters accept any int values and return new instances.
 * eq compares both fields, and GetHashCode mixes both into a value that is cached after the first
 * call.
 */
namespace genrap.reportschema.document
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using schema.runtime.err;
	using System;
	using ocean.common;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSSelTextPtr : schema.runtime.datatypes.ImmObject
	{
		private  int       hash          = 0;
		private  const int TYPE_HASH     = 1368471016;

		private readonly int parElemPos;
		private readonly int charPos;
		/// <summary>
		/// No range is checked, so negative or oversized positions are stored as given.
		/// </summary>
		private RSSelTextPtr(int parElemPos, int charPos)
		{
			this.parElemPos = parElemPos;
			this.charPos = charPos;
		}

		public static RSSelTextPtr create(int parElemPos, int charPos)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new RSSelTextPtr(parElemPos, charPos);
		}

		public virtual int getParElemPos()
		{
			return this.parElemPos;
		}

		public virtual int getCharPos()
		{
			return this.charPos;
		}

		public virtual RSSelTextPtr setParElemPos(int parElemPos)
		{
			SchemaException.ensure(true);
			return new RSSelTextPtr(parElemPos, this.charPos);
		}

		public virtual RSSelTextPtr setCharPos(int charPos)
		{
			SchemaException.ensure(true);
			return new RSSelTextPtr(this.parElemPos, charPos);
		}

		public override bool Equals(Object obj)
		{
			return obj is RSSelTextPtr && this.eq((RSSelTextPtr)obj);
		}

		public virtual bool eq(RSSelTextPtr obj)
		{			
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}

			// Both fields must be equal, so {parElemPos=2, charPos=5} and {parElemPos=5,
			// charPos=2} differ.
			return eqParElemPos(this, obj) && eqCharPos(this, obj);
		}

		private static bool eqParElemPos(RSSelTextPtr o1, RSSelTextPtr o2)
		{
			int v1 = o1.getParElemPos();
			int v2 = o2.getParElemPos();
			return v1 == v2;
		}

		private static bool eqCharPos(RSSelTextPtr o1, RSSelTextPtr o2)
		{
			int v1 = o1.getCharPos();
			int v2 = o2.getCharPos();
			return v1 == v2;
		}

		public override String ToString()
		{
			// The output has the form "{parElemPos=2, charPos=5}", which RSSelParPtr embeds in its
			// own text.
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("parElemPos=");
			result.append(this.getParElemPos());
			result.append(", ");
			result.append("charPos=");
			result.append(this.getCharPos());
			result.append("}");
			return result.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0) {
				int result = TYPE_HASH;
				// Each field is offset by its own constant before being XORed in, and a computed
				// zero falls back to TYPE_HASH so the zero marker is never cached.
				result ^= parElemPos + -744877644;
				result ^= charPos + -1664630834;
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
