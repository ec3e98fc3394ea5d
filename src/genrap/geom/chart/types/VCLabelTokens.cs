/*
 * Wraps an ObjectArray as a typed sequence of VCLabelToken values. Each operation that changes the
 * content passes the array operation's result to the private constructor and returns a new
 * wrapper. add, put and insert refuse null tokens. eq, Equals and GetHashCode all defer to the
 * wrapped array.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.geom.chart.types {
    public class VCLabelTokens : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty instance; it wraps the same ObjectArray.ZERO that the public constructor
        /// uses.
        /// </summary>
        public static readonly genrap.geom.chart.types.VCLabelTokens EMPTY = new genrap.geom.chart.types.VCLabelTokens();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        /// <summary>
        /// Private, so outside code starts from EMPTY or the public constructor and grows the list
        /// through the methods below.
        /// </summary>
        private VCLabelTokens(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public VCLabelTokens() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        public virtual bool eq(genrap.geom.chart.types.VCLabelTokens obj) {
            // There is no null check, so a null argument throws NullReferenceException on obj.arr.
            // Equals avoids this because its is test rejects null first.
            return this.arr.Equals(obj.arr);
        }
        public override bool Equals(object obj) {
            return obj is genrap.geom.chart.types.VCLabelTokens && eq((genrap.geom.chart.types.VCLabelTokens) obj);
        }
        public virtual int size() {
            int _the_result = this.arr.size();
            return _the_result;
        }
        /// <summary>
        /// Rejecting null here lets get cast every stored element back to VCLabelToken.
        /// </summary>
        public virtual genrap.geom.chart.types.VCLabelTokens add(VCLabelToken elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.chart.types.VCLabelTokens(this.arr.add(elem));
        }
        public virtual genrap.geom.chart.types.VCLabelTokens put(int i, VCLabelToken elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.chart.types.VCLabelTokens(this.arr.put(i, elem));
        }
        public virtual genrap.geom.chart.types.VCLabelTokens insert(int pos, VCLabelToken elem) {
            SchemaException.ensure(elem != null);
            return new genrap.geom.chart.types.VCLabelTokens(this.arr.insert(pos, elem));
        }
        public virtual genrap.geom.chart.types.VCLabelTokens remove(int index) {
            return new genrap.geom.chart.types.VCLabelTokens(this.arr.remove(index));
        }
        public virtual genrap.geom.chart.types.VCLabelTokens move(int oldpos, int newpos) {
            return new genrap.geom.chart.types.VCLabelTokens(this.arr.move(oldpos, newpos));
        }
        public virtual genrap.geom.chart.types.VCLabelTokens concat(genrap.geom.chart.types.VCLabelTokens obj) {
            // Appends obj's tokens one at a time through add, so each one passes the null check.
            // With an empty obj, the receiver itself is returned. For example, [a, b].concat([c])
            // yields [a, b, c], and t.concat(t) doubles t, because the loop reads obj.size() and
            // not the size of the growing result.
            genrap.geom.chart.types.VCLabelTokens _result = this;
            for (int i = 0; i < obj.size(); i++) {
                _result = _result.add(obj.get(i));
            }
            return _result;
        }
        public virtual genrap.geom.chart.types.VCLabelToken get(int ix) {
            // Casts the stored object back to VCLabelToken; only tokens can be stored, because the
            // adding methods take that type.
            return (genrap.geom.chart.types.VCLabelToken) this.arr.get(ix);
        }
        public virtual int find(VCLabelToken elem) {
            int _the_result = this.arr.find(elem);
            return _the_result;
        }
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            // Joins the tokens' own strings with ", " inside brackets. Two tokens give "[{...},
            // {...}]", and an empty list gives "[]".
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
            // The hash comes from the wrapped array, the same array that eq compares.
            int _the_result = this.arr.GetHashCode();
            return _the_result;
        }

        new public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
