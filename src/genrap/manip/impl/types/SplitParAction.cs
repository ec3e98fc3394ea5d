/*
 * Holds two integer positions, pos and parPos, as an immutable value. Nothing changes an instance
 * after construction: create and each setter build a new object. Equality compares both ints field
 * by field. The hash is worked out on first request and cached in the hash field.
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
	public class SplitParAction : schema.runtime.datatypes.ImmObject {
		private readonly int pos;
		private readonly int parPos;

		private const int TYPE_HASH = 1259408477;

		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet, which is why GetHashCode
		/// never stores zero.
		/// </summary>
		private int hash;

		private SplitParAction(int pos, int parPos) {
			this.hash = 0;
			this.pos = pos;
			this.parPos = parPos;
		}

		public static SplitParAction create(int pos, int parPos) {
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new SplitParAction(pos, parPos);
		}

		public virtual int getPos() {
			return pos;
		}

		public virtual int getParPos() {
			return parPos;
		}

		/// <summary>
		/// Returns a new instance with pos replaced and parPos carried over; the receiver is left
		/// as it was.
		/// </summary>
		public virtual SplitParAction setPos(int pos) {
			schema.runtime.err.SchemaException.ensure(true);
			return new SplitParAction(pos, parPos);
		}

		public virtual SplitParAction setParPos(int parPos) {
			schema.runtime.err.SchemaException.ensure(true);
			return new SplitParAction(pos, parPos);
		}

		public override bool Equals(System.Object obj) {
			return obj is SplitParAction && eq((SplitParAction)obj);
		}

		/// <summary>
		/// A null argument gives false and the same reference gives true, both before any field is
		/// compared.
		/// </summary>
		public virtual bool eq(SplitParAction obj) {
			if (obj == null) {return false;}
			if (object.ReferenceEquals(this, obj)) {return true;}
			return eqPos(this, obj) && eqParPos(this, obj);
		}

		private static bool eqPos(SplitParAction o1, SplitParAction o2) {
			int x1 = o1.getPos();
			int x2 = o2.getPos();
			return x1 == x2;
		}

		private static bool eqParPos(SplitParAction o1, SplitParAction o2) {
			int x1 = o1.getParPos();
			int x2 = o2.getParPos();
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
			str.Append("}");
			return str.ToString();
		}

		/// <summary>
		/// The result is TYPE_HASH ^ (pos + 1227385604) ^ (parPos + 1975059267). In C#'s default
		/// unchecked context the additions wrap on overflow. If r comes out as 0, TYPE_HASH is
		/// stored instead, so the zero sentinel keeps meaning "not computed".
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int r = TYPE_HASH;
				r ^= pos + 1227385604;
				r ^= parPos + 1975059267;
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
