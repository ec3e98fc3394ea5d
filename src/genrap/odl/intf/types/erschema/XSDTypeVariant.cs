/*
 * A tagged union describing the shape of a schema type: tag 0 holds a simple XMLType, 1 a sequence
 * of XSDElems, 2 a choice and 3 an all group, the last two both as XSDComplexGroup. The createX
 * factories fix the tag, and mkChoice and mkAll first build the group from a quantity and an
 * element map. isX tests the tag, and asX checks it with SchemaException.ensure before casting the
 * stored value. match, matchUnpack and ToString dispatch over the four tags in the same order, and
 * equality and hashing take both tag and value into account.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.erschema
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XSDTypeVariant : ImmObject
    {
        private const int TYPE_HASH = -1597611134;
        private int hash;

        /// <summary>
        /// Tag selecting the alternative; the shown factories pass only 0 to 3.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload whose runtime type depends on the tag; the constructor rejects null.
        /// </summary>
        private readonly object value;

        private XSDTypeVariant(int variant, System.Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static XSDTypeVariant createSimple(XMLType value)
        {
            return new XSDTypeVariant(0, value);
        }

        public static XSDTypeVariant createSequence(XSDElems value)
        {
            return new XSDTypeVariant(1, value);
        }

        /// <summary>
        /// Choice and all share XSDComplexGroup as payload, so only the tag tells them apart.
        /// </summary>
        public static XSDTypeVariant createChoice(XSDComplexGroup value)
        {
            return new XSDTypeVariant(2, value);
        }

        public static XSDTypeVariant createAll(XSDComplexGroup value)
        {
            return new XSDTypeVariant(3, value);
        }

        public static XSDTypeVariant mkChoice(ElemQty qty, XSDElemMap elems)
        {
            return createChoice(XSDComplexGroup.create(qty, elems));
        }

        public static XSDTypeVariant mkAll(ElemQty qty, XSDElemMap elems)
        {
            return createAll(XSDComplexGroup.create(qty, elems));
        }

        public virtual bool isSimple()
        {
			return variant == 0;
        }

        /// <summary>
        /// Calling this on a non-simple variant fails the ensure check before any cast is
        /// attempted.
        /// </summary>
        public virtual XMLType asSimple()
        {
            SchemaException.ensure(isSimple());
            return (XMLType) value;
        }

        public virtual bool isSequence()
        {
            return variant == 1;
        }

        public virtual XSDElems asSequence()
        {
            SchemaException.ensure(isSequence());
            return (XSDElems) value;
        }

        public virtual bool isChoice()
        {
            return variant == 2;
        }

        public virtual XSDComplexGroup asChoice()
        {
            SchemaException.ensure(isChoice());
            return (XSDComplexGroup) value;
        }

        public virtual bool isAll()
        {
            return variant == 3;
        }

        public virtual XSDComplexGroup asAll()
        {
            SchemaException.ensure(isAll());
            return (XSDComplexGroup) value;
        }

        /// <summary>
        /// Returns for any of the four tags and otherwise throws the error built by Err.errM for
        /// this value.
        /// </summary>
        public virtual void match()
        {
            if (isSimple() || isSequence() || isChoice() || isAll())
                return;
            throw Err.errM(this);
        }

        /// <summary>
        /// Unlike match, this also runs the matching asX accessor, so the tag check and the cast of
        /// the payload to its expected type are exercised too.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isSimple())
            {
                asSimple();
            }
            else if (isSequence())
            {
                asSequence();
            }
            else if (isChoice())
            {
                asChoice();
            }
            else if (isAll())
            {
                asAll();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override System.String ToString()
        {
            if (isSimple())
                return new java.lang.StringBuffer().append("simple(").append((object) asSimple()).append(")").ToString();
            if (isSequence())
                return new java.lang.StringBuffer().append("sequence(").append((object) asSequence()).append(")").ToString();
            if (isChoice())
                return new java.lang.StringBuffer().append("choice(").append((object) asChoice()).append(")").ToString();
            if (isAll())
                return new java.lang.StringBuffer().append("all(").append((object) asAll()).append(")").ToString();
            throw SchemaException.err();
        }

        /// <summary>
        /// Tags are compared first, so a choice and an all over equal groups are not equal; the
        /// payloads are then compared with Equals.
        /// </summary>
        public virtual bool eq(XSDTypeVariant obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
			return (variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value)));
        }

        public override bool Equals( System.Object obj)
        {
			return obj is XSDTypeVariant && eq((XSDTypeVariant) obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Tag-dependent seed: tag 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives
                // 1373; the payload's hash is then XORed in.
                int res = variant * (variant - 79) + 1601;
                if (value != null)
                    res = res ^ (value is string ? StringImpl.hashCode((string) value) : ObjectImpl.hashCode(value));
                else
                    res = res ^ TYPE_HASH;
                // 0 is replaced by TYPE_HASH to keep 0 free as the not-computed marker.
                this.hash = res != 0 ? res : TYPE_HASH;
            }
            return this.hash;
        }

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
