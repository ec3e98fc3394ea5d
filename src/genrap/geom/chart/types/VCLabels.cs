/*
 * Holds a typed sequence of VCLabel values on top of an ObjectArray, built the same way as
 * VCLabelTokens. Each editing method passes the array's result to the private constructor and
 * returns a new VCLabels. add, put and insert throw through SchemaException.ensure on a null
 * label. Equality and the hash both come from the wrapped array.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.geom.chart.types {
    public class VCLabels : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty list over ObjectArray.ZERO, the same array the public constructor wraps.
        /// </summary>
        public static readonly genrap.geom.chart.types.VCLabels EMPTY = new genrap.geom.chart.types.VCLabels();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        private VCLabels(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public VCLabels() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        public virtual bool eq(genrap.geom.chart.types.VCLabels obj) {
            // A null argument throws NullReferenceException here, because obj.arr is read without
            // a check. Equals only calls this after a successful is test.
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(object obj) {
            return obj is genrap.geom.chart.types.VCLabels && eq((genrap.geom.chart.types.VCLabels) obj);
        }
        public virtual int size() {
            int _the_result = this.arr.size();
            return _the_result;
        }
        /// <summary>
        /// The null check keeps every stored element a real VCLabel, which get relies on when it
        /// casts.
        /// </summary>
        public virtual genrap.geom.chart.types.VCLabels add(VCLabel elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.chart.types.VCLabels(this.arr.add(elem));
        }
        public virtual genrap.geom.chart.types.VCLabels put(int i, VCLabel elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.chart.types.VCLabels(this.arr.put(i, elem));
        }
        public virtual genrap.geom.chart.types.VCLabels insert(int pos, VCLabel elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.chart.types.VCLabels(this.arr.insert(pos, elem));
        }
        public virtual genrap.geom.chart.types.VCLabels remove(int index) {
            return new genrap.geom.chart.types.VCLabels(this.arr.remove(index));
        }
        public virtual genrap.geom.chart.types.VCLabels move(int oldpos, int newpos) {
            return new genrap.geom.chart.types.VCLabels(this.arr.move(oldpos, newpos));
        }
        public virtual genrap.geom.chart.types.VCLabels concat(genrap.geom.chart.types.VCLabels obj) {
            // Starts from this and adds each of obj's labels in turn, so an empty obj returns the
            // receiver unchanged. For example, [p].concat([q, r]) gives [p, q, r].
            genrap.geom.chart.types.VCLabels _result = this;
            for (int i = 0; i < obj.size(); i++) {
                _result = _result.add(obj.get(i));
            }
            return _result;
        }
        public virtual genrap.geom.chart.types.VCLabel get(int ix) {
            // The cast cannot meet a non-VCLabel, since only VCLabel values are ever added.
            return (genrap.geom.chart.types.VCLabel) this.arr.get(ix);
        }
        public virtual int find(VCLabel elem) {
            int _the_result = this.arr.find(elem);
            return _the_result;
        }
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            // Gives "[]" for an empty list; otherwise the labels' strings are separated by ", ",
            // with no separator after the last one.
            sb.append("[");
            {
                for (int i = 0; i < this.size(); i++) {
                    sb.append(this.get(i));
                    if (i < this.size() - 1) {
                        sb.append(", ");
                    }
                } 
            }
            sb.append("]");
            return sb.ToString();
        }
        public override int GetHashCode() {
            // Defers to the wrapped array, as eq does.
            int _the_result = this.arr.GetHashCode();
            return _the_result;
        }

        new public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
