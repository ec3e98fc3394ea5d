/*
 * Holds an immutable schema description made of an XSDElemMap of elements, a root name and a
 * target namespace, none of which may be null. create and each setter check their argument through
 * SchemaException.ensure and build a fresh instance with one field replaced, leaving the original
 * unchanged. Equality compares the three fields in turn with their own eq or string Equals. The
 * hash combines them with per-field offsets and is cached after first use.
 */
using System;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.erschema
{

    public class XMLSchema : ImmObject
    {
        private const int TYPE_HASH = 2111856760;

        private int hash;

        private readonly XSDElemMap elems;

        private readonly string root;

        private readonly string targetNamespace;

        /// <summary>
        /// This constructor is private, so every instance goes through create or a setter and
        /// passes their null checks.
        /// </summary>
        private XMLSchema(XSDElemMap elems, string root, string targetNamespace)
        {
            {
                hash = 0;
                this.elems = elems;
                this.root = root;
                this.targetNamespace = targetNamespace;
            }
        }

        /// <summary>
        /// The only public way to build a schema; a null for any argument is rejected before
        /// construction.
        /// </summary>
        public static XMLSchema create(XSDElemMap elems, string root, string targetNamespace)
        {
            SchemaException.ensure(elems != null);
            SchemaException.ensure(root != null);
            SchemaException.ensure(targetNamespace != null);
            return new XMLSchema(elems, root, targetNamespace);
        }

        public virtual XSDElemMap getElems()
        {
            return elems;
        }

        public virtual string getRoot()
        {
            return root;
        }

        public virtual string getTargetNamespace()
        {
            return targetNamespace;
        }

        /// <summary>
        /// Returns a new schema with only elems replaced and root and targetNamespace carried over,
        /// just as setRoot and setTargetNamespace carry over the fields they do not change.
        /// </summary>
        public virtual XMLSchema setElems(XSDElemMap elems)
        {
            {
                SchemaException.ensure(elems != null);
                return new XMLSchema(elems, root, targetNamespace);
            }
        }


        public virtual XMLSchema setRoot(string root)
        {
            {
                SchemaException.ensure(root != null);
                return new XMLSchema(elems, root, targetNamespace);
            }
        }


        public virtual XMLSchema setTargetNamespace(string targetNamespace)
        {
            {
                SchemaException.ensure(targetNamespace != null);
                return new XMLSchema(elems, root, targetNamespace);
            }
        }


        public override bool Equals(object obj)
        {
            if (!(obj is XMLSchema) || !eq((XMLSchema)obj))
            {
                return false;
            }
            return true;
        }


        public virtual bool eq(XMLSchema obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Stops at the first field that differs, checking elems, then root, then
            // targetNamespace.
            if (!eqElems(this, obj) || !eqRoot(this, obj) || !eqTargetNamespace(this, obj))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Two nulls count as equal and one null as unequal; otherwise XSDElemMap.eq decides.
        /// eqRoot and eqTargetNamespace follow the same pattern with string Equals.
        /// </summary>
        private static bool eqElems(XMLSchema o1, XMLSchema o2)
        {
            XSDElemMap x1 = o1.getElems();
            XSDElemMap x2 = o2.getElems();
            if (x1 == null)
            {
                if (x2 != null)
                {
                    return false;
                }
            }
            else if (x2 == null || !x1.eq(x2))
            {
                return false;
            }
            return true;
        }

        private static bool eqRoot(XMLSchema o1, XMLSchema o2)
        {
            string x1 = o1.getRoot();
            string x2 = o2.getRoot();
            if (x1 == null)
            {
                if (x2 != null)
                {
                    return false;
                }
            }
            else if (x2 == null || !x1.Equals(x2))
            {
                return false;
            }
            return true;
        }

        private static bool eqTargetNamespace(XMLSchema o1, XMLSchema o2)
        {
            string x1 = o1.getTargetNamespace();
            string x2 = o2.getTargetNamespace();
            if (x1 == null)
            {
                if (x2 != null)
                {
                    return false;
                }
            }
            else if (x2 == null || !x1.Equals(x2))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Output looks like {elems=..., root=R, targetNamespace=N}, with elems formatted by
        /// XSDElemMap's own ToString.
        /// </summary>
        public override string ToString()
        {
            global::System.Text.StringBuilder buf = new global::System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("elems=");
            buf.Append((object)getElems());
            buf.Append(", ");
            buf.Append("root=");
            buf.Append(getRoot());
            buf.Append(", ");
            buf.Append("targetNamespace=");
            buf.Append(getTargetNamespace());
            buf.Append("}");
            return buf.ToString();
        }


        public override int GetHashCode()
        {
            {
                if (hash == 0)
                {
                    // Starts from TYPE_HASH and XORs in each field's hash plus a distinct offset.
                    // Without the offsets, equal root and targetNamespace strings would cancel
                    // each other under XOR. A 0 result is replaced by TYPE_HASH so the hash == 0
                    // check keeps meaning not yet computed.
                    int x = TYPE_HASH;
                    x ^= elems.GetHashCode() + -1608699020;
                    x ^= com.ms.vjsharp.lang.StringImpl.hashCode(root) + -605692366;
                    x ^= com.ms.vjsharp.lang.StringImpl.hashCode(targetNamespace) + -1278843014;
                    hash = (x != 0) ? x : TYPE_HASH;
                }
                return hash;
            }
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
