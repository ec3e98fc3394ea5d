/*
 * Immutable value pairing an ElemQty with an XSDElemMap, with value equality, a cached hash and
 * two schema-runtime accessors. Instances come from create or from the setters, each of which
 * rejects a null field through SchemaException.ensure, so both fields are non-null once built.
 * Constr builds an instance field by field: its StructConstrAdapter hands out a nested constructor
 * for qty and then for elems, finishing each one before the next begins, and dispose returns the
 * group only after done. FieldsTraverser goes the other way, exposing the same two fields by index
 * 0 and 1 for reading.
 */
using java.lang;
using String = System.String;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformatold.types.xml
{
    
    public class XSDComplexGroup : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(XSDComplexGroup));
        public const String TYPE_NAME = "XSDComplexGroup";
        /// <summary>
        /// Seed for GetHashCode, and also the value stored as the hash whenever the mixed result
        /// comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1874330360;
        /// <summary>
        /// Lazily filled hash cache, where zero means not yet computed; this is why GetHashCode
        /// never stores zero.
        /// </summary>
        private int hash;
        private readonly ElemQty qty;
        private readonly XSDElemMap elems;
        private XSDComplexGroup(ElemQty qty, XSDElemMap elems)
        {
            hash = 0;
            this.qty = qty;
            this.elems = elems;
        }
        public static XSDComplexGroup create(ElemQty qty, XSDElemMap elems)
        {
            SchemaException.ensure(qty != null);
            SchemaException.ensure(elems != null);
            return new XSDComplexGroup(qty, elems);
        }
        public virtual ElemQty getQty()
        {
            return (qty);
        }
        public virtual XSDElemMap getElems()
        {
            return (elems);
        }
        /// <summary>
        /// Returns a new group rather than changing this one, so the copy starts with hash 0 and
        /// computes its own hash on first use; setElems works the same way.
        /// </summary>
        public virtual XSDComplexGroup setQty(ElemQty qty)
        {
            SchemaException.ensure(qty != null);
            return (new XSDComplexGroup(qty, elems));
        }
        public virtual XSDComplexGroup setElems(XSDElemMap elems)
        {
            SchemaException.ensure(elems != null);
            return (new XSDComplexGroup(qty, elems));
        }
        public override bool Equals(object obj)
        {
            return (obj is XSDComplexGroup && eq((XSDComplexGroup)obj));
        }
        /// <summary>
        /// Compares field by field using the field types' own eq methods, after a
        /// reference-equality shortcut; Equals delegates here once the runtime type matches.
        /// </summary>
        public virtual bool eq(XSDComplexGroup obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;
            return (eqQty(this, obj) && eqElems(this, obj));
        }
        private static bool eqQty(XSDComplexGroup o1, XSDComplexGroup o2)
        {
            ElemQty f1 = o1.getQty();
            ElemQty f2 = o2.getQty();
            return (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
        }
        private static bool eqElems(XSDComplexGroup o1, XSDComplexGroup o2)
        {
            XSDElemMap f1 = o1.getElems();
            XSDElemMap f2 = o2.getElems();
            return (f1 == null) ? (f2 == null) : (f2 != null && f1.eq(f2));
        }
        public override String ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("qty=").append((object)getQty());
            sb.append(", ");
            sb.append("elems=").append((object)getElems());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            // Each field hash is offset by its own constant and XORed into TYPE_HASH, and a zero
            // result is replaced by TYPE_HASH so the next call finds a cached value instead of
            // recomputing.
            if (hash == 0)
            {
                int hash_ = TYPE_HASH;
                hash_ ^= (1227386726 + qty.GetHashCode());
                hash_ ^= (-1608699020 + elems.GetHashCode());
                hash = ((hash_ != 0) ? hash_ : TYPE_HASH);
            }
            return hash;
        }
        public virtual SchemaTraverser traverser()
        {
            // Wraps a FieldsTraverser over this instance so schema code can read qty and elems by
            // index.
            return new SchemaTraverser((StructTraverser)new FieldsTraverser(this));
        }
        public static Constr constructor()
        {
            return new Constr();
        }

        public class Constr
        {
            /// <summary>
            /// Index of the next field to hand out: 0 for qty, 1 for elems, and 2 once both have
            /// been started.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Sub-constructor for the field currently being built; disposePrevious turns it into
            /// qtyVal or elemsVal and then clears it.
            /// </summary>
            private ElemQty.Constr qtyConstrOrNull;
            private XSDElemMap.Constr elemsConstrOrNull;
            private ElemQty qtyVal;
            private XSDElemMap elemsVal;
            public Constr()
            {
                next = 0;
                isDone = false;
                qtyConstrOrNull = null;
                elemsConstrOrNull = null;
            }
            public virtual UntypedConstr asUntyped()
            {
                UntypedConstr _ret;
                _ret = new UntypedConstr((StructConstr)new Constr.StructConstrAdapter(this));
                return _ret;
            }
            public virtual XSDComplexGroup dispose()
            {
                SchemaException.ensure(isDone);
                return XSDComplexGroup.create(qtyVal, elemsVal);
            }

            public class StructConstrAdapter : StructConstr
            {
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Constr owner;
                private void disposePrevious()
                {
                    // The field begun last is owner.next - 1, which is -1 before any field was
                    // requested, so nothing is finished then; otherwise that field's
                    // sub-constructor is disposed into the stored value and dropped.
                    switch (owner.next - 1)
                    {
                        case -1:
                            break;
                        case 0:
                            SchemaException.ensure(owner.qtyConstrOrNull != null);
                            owner.qtyVal = owner.qtyConstrOrNull.dispose();
                            owner.qtyConstrOrNull = null;
                            break;
                        case 1:
                            SchemaException.ensure(owner.elemsConstrOrNull != null);
                            owner.elemsVal = owner.elemsConstrOrNull.dispose();
                            owner.elemsConstrOrNull = null;
                            break;
                        default:
                            throw SchemaException.err();
                    }
                }
                /// <summary>
                /// Finishes the previous field before opening the next. For the sequence
                /// nextFieldConstr, nextFieldConstr, done: the first call creates the qty
                /// constructor and sets next to 1; the second disposes it into qtyVal, creates the
                /// elems constructor and sets next to 2; done then disposes elems. A third
                /// nextFieldConstr would dispose elems and then throw on index 2.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    UntypedConstr _ret;
                    disposePrevious();
                    switch (owner.next++)
                    {
                        case 0:
                            owner.qtyConstrOrNull = ElemQty.constructor();
                            _ret = owner.qtyConstrOrNull.asUntyped();
                            break;
                        case 1:
                            owner.elemsConstrOrNull = XSDElemMap.constructor();
                            _ret = owner.elemsConstrOrNull.asUntyped();
                            break;
                        default:
                            throw SchemaException.err();
                    }
                    return _ret;
                }
                public virtual void skipNextOptField()
                {
                    disposePrevious();
                    owner.next++;
                    throw SchemaException.err();
                }
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }
                public virtual void done()
                {
                    // Both fields must have been requested (next == 2), and done may run only
                    // once; the pending elems constructor is disposed before isDone is set, which
                    // is what dispose checks.
                    SchemaException.ensure(!owner.isDone);
                    SchemaException.ensure(owner.next == 2);
                    disposePrevious();
                    owner.isDone = true;
                }
                public StructConstrAdapter(Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                        throw new NullPointerException();
                }
            }
            
        }
        
        public class FieldsTraverser : StructTraverser
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private XSDComplexGroup group;
            /// <summary>
            /// Maps a schema field index to the matching field's traverser: 0 for qty, 1 for elems,
            /// and any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                SchemaTraverser _ret;
                switch (fieldIndex)
                {
                    case 0:
                        _ret = group.getQty().traverser();
                        break;
                    case 1:
                        _ret = group.getElems().traverser();
                        break;
                    default:
                        throw SchemaException.err();
                }
                return _ret;
            }
            /// <summary>
            /// Neither field is reported as holding a default value.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            public FieldsTraverser(XSDComplexGroup group)
            {
                this.group = group;
                if (group == null)
                    throw new NullPointerException();
            }
        }
    }
}
