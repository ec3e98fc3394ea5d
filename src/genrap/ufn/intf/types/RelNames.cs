/*
 * Represents a relation name that is either one-way or two-way, stored as an integer variant tag
 * (0 for one-way, 1 for two-way) next to the payload object. Values are built through
 * createOneWay, createTwoWay or mkTwoWay, and callers test the tag with isOneWay or isTwoWay
 * before reading the payload with the matching as method, which checks the tag again. Equality
 * requires the same tag and an equal payload, and the hash, cached on first use, starts from a
 * seed derived from the tag.
 */
#pragma warning disable 108, 114, 219, 162
using System;


using schema.runtime.datatypes;
using io = java.io;
using util = java.util;
using text = java.text;
using com.ms.vjsharp.lang;


namespace genrap.ufn.intf.types{
using lang = java.lang;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelNames : ImmObject{
        private const int TYPE_HASH = -507901361;
    
        private int hash;

        /// <summary>
        /// Tag that selects how value is read: 0 for OneWayRelName, 1 for TwoWayRelName.
        /// </summary>
        private readonly int variant;

        private readonly object value;

        private RelNames(int variant, object value)
            : base(){
            this.hash = 0;
            // Every instance carries a payload, so null is refused before any field is set.
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }

        public static RelNames createOneWay(OneWayRelName value){
            return new RelNames(0, value);
        }

        public static RelNames createTwoWay(TwoWayRelName value){
            return new RelNames(1, value);
        }

        public static genrap.ufn.intf.types.RelNames mkTwoWay(string nameFwd, string nameBkw){
            return genrap.ufn.intf.types.RelNames.createTwoWay(TwoWayRelName.create(nameFwd, nameBkw));
        }

        public virtual bool isOneWay(){
            return (this.variant == 0);
        }

        public virtual OneWayRelName asOneWay(){
            // The tag is checked before the cast, so the cast only runs on a value built as
            // one-way.
            schema.runtime.err.SchemaException.ensure(isOneWay());
            return (OneWayRelName)value;
        }

        public virtual bool isTwoWay(){
            return (this.variant == 1);
        }

        public virtual TwoWayRelName asTwoWay(){
            schema.runtime.err.SchemaException.ensure(isTwoWay());
            return (TwoWayRelName)value;
        }

        public virtual void match(){
            if (isOneWay()) {
            }
            else if (isTwoWay()) {
            }
            else {
                // The factory methods only pass 0 or 1, so with them this branch does not run.
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual void matchUnpack(){
            if (isOneWay()) {
                // The result is discarded; the call only runs the tag check and the cast.
                this.asOneWay();
            }
            else if (isTwoWay()) {
                this.asTwoWay();
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }

        public override String ToString(){
            if (isOneWay()) {
                return (new lang.StringBuffer().append("oneWay(").append((object)asOneWay()).append(")")).ToString();
            }
            else {
                if (isTwoWay()) {
                    return (new lang.StringBuffer().append("twoWay(").append((object)asTwoWay()).append(")")).ToString();
                }
            }
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(RelNames obj){
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            return ((this.variant == obj.variant) && ((value == null)? ((obj.value != null) ? false : true) : ((obj.value != null) && value.Equals(obj.value)) ));
        }

        public override bool Equals(Object obj){
            return (obj is RelNames) && eq((RelNames)obj);
        }

        public override int GetHashCode(){
            int hash = this.hash;
            if ((0 == hash)) {
                // Seed from the tag: 0*(0-79)+1601 = 1601 for one-way and 1*(1-79)+1601 = 1523 for
                // two-way, so the variants start apart before the payload hash is XORed in; value
                // is never null here, so the TYPE_HASH branch does not run.
                hash = ((this.variant * (this.variant - 79)) + 1601);
                if ((value != null)) {
                    int xor = hash;
                    object item = value;
                    hash = (xor ^ ((item is string)? com.ms.vjsharp.lang.StringImpl.hashCode((string)item): com.ms.vjsharp.lang.ObjectImpl.hashCode(item)));
                }
                else {
                    hash ^= RelNames.TYPE_HASH;
                }
                this.hash = ((hash != 0) ? hash : RelNames.TYPE_HASH);
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
} // package genrap.ufn.intf.types
