/*
 * Defines an immutable record with a single non-null node string; BFSDict stores these entries and
 * keys them by getNode. create and setNode both check the string and build a new instance, so
 * setNode leaves the entry it is called on unchanged. Equality compares the node strings, and the
 * hash code is cached once computed.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using genrap.odl_rs.impl.types;

namespace genrap.odl_rs.impl.types {

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class BFSEntry : ImmObject {
    private const int TYPE_HASH = -794552029;

    private int hash;

    private readonly System.String node;

    private BFSEntry(System.String node) : base() {
        this.hash = 0;
        this.node = node;
    }

    public static BFSEntry create(System.String node) {
        SchemaException.ensure(node != null);
        return new BFSEntry(node);
    }

    public virtual System.String getNode() {
        return node;
    }

    /// <summary>
    /// Returns a new entry with the given node; the entry this is called on keeps its old node.
    /// </summary>
    public virtual BFSEntry setNode(System.String node) {
        SchemaException.ensure(node != null);
        return new BFSEntry(node);
    }

    public override bool Equals(System.Object obj) {
        return obj is BFSEntry && eq((BFSEntry)obj);
    }

    public virtual bool eq(BFSEntry obj) {
        if (obj == null) {
            return false;
        }
        if ((object)this == (object)obj) {
            return true;
        }
        return eqNode(this, obj);
    }

    /// <summary>
    /// Compares the strings by content through StringImpl.equals, not by reference.
    /// </summary>
    private static bool eqNode(BFSEntry o1, BFSEntry o2) {
        System.String v1 = o1.getNode();
        System.String v2 = o2.getNode();
        return v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, v2));
    }

    public override System.String ToString() {
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("node=");
        sb.append(getNode());
        sb.append("}");
        return sb.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with the node's hash plus a fixed offset. A computed 0 is replaced by
    /// TYPE_HASH so that the cache check above stays meaningful.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int h = TYPE_HASH;
            h = h ^ (StringImpl.hashCode(node) + -605811886);
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
