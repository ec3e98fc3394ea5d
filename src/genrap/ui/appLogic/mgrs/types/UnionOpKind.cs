/*
 * Holds the kind of operation as one of two variants. The add variant carries an EntityRefs value
 * and the edit variant carries a UnionEnt. Both payloads are required to be non-null. The tag and
 * payload are fixed at construction, and the checked asAdd and asEdit accessors hand the payload
 * back only for the matching tag. Equality and hashing combine the tag with the payload's own
 * Equals and GetHashCode.
 */
using schema.runtime.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using schema.runtime.err;
using ocean.common;
using System;

namespace genrap.ui.appLogic.mgrs.types
{
    public class UnionOpKind : ImmObject
    {
        /// <summary>
        /// Fallback hash used when the payload is null and as the replacement for a zero hash.
        /// </summary>
        private const int TYPE_HASH = -1975764828;

        private const int ADD = 0;
        private const int EDIT = 1;

        /// <summary>
        /// Lazy hash cache, where 0 means not yet computed.
        /// </summary>
        private  int HashCode;

        private readonly int Variant;
        private readonly object Value;

        /// <summary>
        /// Every instance comes through here from createAdd or createEdit, so the non-null ensure
        /// covers both variants.
        /// </summary>
        private UnionOpKind(int Variant, object Value)
        {
            this.HashCode = 0;
            SchemaException.ensure(Value != null);
            this.Variant = Variant;
            this.Value = Value;
        }

        public static UnionOpKind createAdd(EntityRefs Value)
        {
            return new UnionOpKind(ADD, Value);
        }

        public static UnionOpKind createEdit(UnionEnt Value)
        {
            return new UnionOpKind(EDIT, Value);
        }

        public virtual bool isAdd()
        {
            return (this.Variant == ADD);
        }

        /// <summary>
        /// The ensure rejects an edit value before the cast, so asAdd never returns a UnionEnt
        /// mistaken for EntityRefs.
        /// </summary>
        public virtual EntityRefs asAdd()
        {
            SchemaException.ensure(this.isAdd());
            return (EntityRefs)(this.Value);
        }

        public virtual bool isEdit()
        {
            return (this.Variant == EDIT);
        }

        public virtual UnionEnt asEdit()
        {
            SchemaException.ensure(this.isEdit());
            return (UnionEnt)(this.Value);
        }

        public virtual void match()
        {
            if (isAdd())
            {
                return;
            }
            else if (isEdit())
            {
                return;
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Runs the checked accessor of whichever variant is held and drops the result.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isAdd())
            {
                asAdd();
            }
            else if (isEdit())
            {
                asEdit();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override string ToString()
        {
            if (isAdd())
            {
                // Renders as add(...) or edit(...), with the payload's own ToString inside the
                // parentheses.
                return "add(" + asAdd() + ")";
            }
            if (isEdit())
            {
                return "edit(" + asEdit() + ")";
            }

            throw SchemaException.err();
        }

        public virtual bool eq(UnionOpKind Obj)
        {
            if (Obj == null)
            {
                return false;
            }
            if (this == Obj)
            {
                return true;
            }
            // Matching tags alone are not enough; the payloads must also be Equals-equal.
            if (((this.Variant == Obj.Variant) && ((this.Value == null) ? (Obj.Value == null) : ((Obj.Value != null) && this.Value.Equals(Obj.Value)))))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object Obj)
        {
            return ((Obj is UnionOpKind) && this.eq((UnionOpKind)(Obj)));
        }

        public override int GetHashCode()
        {
            if (this.HashCode == 0)
            {
                object HashedValue = this.Value;
                // Seeds are 1601 for add (tag 0) and 1523 for edit (tag 1), and the payload hash
                // is then XORed in.
                int Hash = ((this.Variant * (this.Variant - 79)) + 1601);
                if (this.Value != null)
                {
                    if ((HashedValue is string))
                    {
                        Hash = (Hash ^ com.ms.vjsharp.lang.StringImpl.hashCode((string)HashedValue));
                    }
                    else
                    {
                        Hash = (Hash ^ (HashedValue).GetHashCode());
                    }
                }
                else
                {
                    Hash = (Hash ^ TYPE_HASH);
                }
                // Zero is mapped to TYPE_HASH so that a cached value is never mistaken for an
                // empty cache.
                this.HashCode = ((Hash != 0) ? Hash : TYPE_HASH);
            }
            return this.HashCode;
        }

    }

}
