/*
 * Holds HCell values in an ObjectArray, storing the cells directly with no boxing. Each change
 * method wraps the ObjectArray result in a new HCellArray. add, put and insert refuse a null cell,
 * so arrays built through them hold only non-null cells. Equality and hashing defer to the wrapped
 * ObjectArray.
 */
namespace genrap.geom.converter.helper {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class HCellArray : schema.runtime.datatypes.ImmObject {
		public static readonly HCellArray EMPTY = new HCellArray();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private HCellArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		public HCellArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		public virtual bool eq(HCellArray obj) {
			return arr.Equals((object)obj.arr);
		}
		public override bool Equals(object obj) {
			int result;
			if (!(obj is HCellArray) || !eq((HCellArray)obj)) {
				result = 0;
			} else {
				result = 1;
			}
			return result != 0;
		}
		public virtual int size() {
			return arr.size();
		}
		/// <summary>
		/// Refuses null, as put and insert do.
		/// </summary>
		public virtual HCellArray @add(HCell elem) {
			int elemSet;
			if (elem == null) {
				elemSet = 0;
			} else {
				elemSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(elemSet != 0);
			return new HCellArray(arr.@add((object)elem));
		}
		public virtual HCellArray put(int i, HCell elem) {
			int elemSet;
			if (elem == null) {
				elemSet = 0;
			} else {
				elemSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(elemSet != 0);
			return new HCellArray(arr.put(i, (object)elem));
		}
		public virtual HCellArray insert(int pos, HCell elem) {
			int elemSet;
			if (elem == null) {
				elemSet = 0;
			} else {
				elemSet = 1;
			}
			schema.runtime.err.SchemaException.ensure(elemSet != 0);
			return new HCellArray(arr.insert(pos, (object)elem));
		}
		public virtual HCellArray @remove(int index) {
			return new HCellArray(arr.@remove(index));
		}
		public virtual HCellArray move(int oldpos, int newpos) {
			return new HCellArray(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Adds obj's cells one by one, so each cell passes the non-null check again. If obj is
		/// empty, the result is this itself.
		/// </summary>
		public virtual HCellArray concat(HCellArray obj) {
			HCellArray result = this;
			for (int i = 0; i < obj.size(); i++) {
				result = result.@add(obj.@get(i));
			}
			return result;
		}
		/// <summary>
		/// Casts back to HCell, which holds because elements enter only through add, put and
		/// insert, and all three take an HCell.
		/// </summary>
		public virtual HCell @get(int ix) {
			return (HCell)(object)arr.@get(ix);
		}
		/// <summary>
		/// Passes the cell itself to ObjectArray.find, so whether a distinct but equal HCell
		/// matches depends on how find compares.
		/// </summary>
		public virtual int find(HCell elem) {
			return arr.find((object)elem);
		}
		/// <summary>
		/// Each cell prints through HCell.ToString, for example [{row=0, col=0, newRow=1,
		/// newCol=1}].
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("[");
			for (int i = 0; i < size(); i++) {
				buffer.append((object)@get(i));
				if (i < size() - 1) {
					buffer.append(", ");
				}
			}
			buffer.append("]");
			return buffer.ToString();
		}
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
