/*
 * Holds three integer positions, pos, parPos and cPos, as an immutable value. It extends
 * SplitParAction's two positions with a third, cPos. Each setter returns a new instance and copies
 * the two fields it does not replace. Equality requires the other object to be of this type and
 * all three ints to match. The cached hash reuses SplitParAction's constants for pos and parPos
 * but starts from a different TYPE_HASH and also mixes in cPos.
 */
using System;
using genrap.manip.impl.types;
using com.ms.vjsharp.cor;

namespace genrap.manip.impl.types {
	/**
		<p>
		Typ zajmujący się przechowywaniem wyniku rozbicia elementu na pól elementów z zadaną pozycją w parent.
	 	Elementy z indeksem mniejszym hu parPos trafiają do pierwszego elementu, z indeksem większym do drugiego. 
	 	Pozycja pos jest pozycją elementu, który jest rozbijany. 
		</p>
	*/
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SplitTextInParAction : schema.runtime.datatypes.ImmObject {
		private readonly int pos;

		private readonly int parPos;

		/// <summary>
		/// Third coordinate, which SplitParAction does not have. It is copied unchanged by setPos
		/// and setParPos.
		/// </summary>
		private readonly int cPos;

		private const int TYPE_HASH = 1364310219;

		/// <summary>
		/// Lazily filled hash cache; zero means it has not been computed yet.
		/// </summary>
		private int hash;

		private SplitTextInParAction(int pos, int parPos, int cPos) {
			this.hash = 0;
			this.pos = pos;
			this.parPos = parPos;
			this.cPos = cPos;
		}

		public static SplitTextInParAction create(int pos, int parPos, int cPos) {
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new SplitTextInParAction(pos, parPos, cPos);
		}

		public virtual int getPos() {
			return pos;
		}

		public virtual int getParPos() {
			return parPos;
		}

		public virtual int getCPos() {
			return cPos;
		}

		public virtual SplitTextInParAction setPos(int pos) {
			schema.runtime.err.SchemaException.ensure(true);
			return new SplitTextInParAction(pos, parPos, cPos);
		}

		public virtual SplitTextInParAction setParPos(int parPos) {
			schema.runtime.err.SchemaException.ensure(true);
			return new SplitTextInParAction(pos, parPos, cPos);
		}

		/// <summary>
		/// Only cPos changes; pos and parPos come from the receiver, which stays unchanged.
		/// </summary>
		public virtual SplitTextInParAction setCPos(int cPos) {
			schema.runtime.err.SchemaException.ensure(true);
			return new SplitTextInParAction(pos, parPos, cPos);
		}

		public override bool Equals(System.Object obj) {
			return obj is SplitTextInParAction && eq((SplitTextInParAction)obj);
		}

		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise all three positions must
		/// be equal, compared in the order pos, parPos, cPos, and the comparison stops at the first
		/// difference.
		/// </summary>
		public virtual bool eq(SplitTextInParAction obj) {
			if (obj == null) {return false;}
			if (object.ReferenceEquals(this, obj)) {return true;}
			return eqPos(this, obj) && eqParPos(this, obj) && eqCPos(this, obj);
		}

		private static bool eqPos(SplitTextInParAction o1, SplitTextInParAction o2) {
			int x1 = o1.getPos();
			int x2 = o2.getPos();
			return x1 == x2;
		}

		private static bool eqParPos(SplitTextInParAction o1, SplitTextInParAction o2) {
			int x1 = o1.getParPos();
			int x2 = o2.getParPos();
			return x1 == x2;
		}

		private static bool eqCPos(SplitTextInParAction o1, SplitTextInParAction o2) {
			int x1 = o1.getCPos();
			int x2 = o2.getCPos();
			return x1 == x2;
		}

		public override System.String ToString() {
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("{");
			str.Append("pos=");
			str.Append(getPos());
			str.Append(", ");
			str.Append("parPos=");
			str.Append(getParPos());
			str.Append(", ");
			str.Append("cPos=");
			str.Append(getCPos());
			str.Append("}");
			return str.ToString();
		}

		/// <summary>
		/// The result is TYPE_HASH ^ (pos + 1227385604) ^ (parPos + 1975059267) ^ (cPos +
		/// -606169023), with the additions wrapping on overflow. If the XOR comes out as 0,
		/// TYPE_HASH is stored so the cache is not recomputed on every call.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int r = TYPE_HASH;
				r ^= pos + 1227385604;
				r ^= parPos + 1975059267;
				r ^= cPos + -606169023;
				hash = r != 0 ? r : TYPE_HASH;
			}
			return hash;
		}

		[JavaThrownExceptions ("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags (4227077)]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
