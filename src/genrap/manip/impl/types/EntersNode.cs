namespace genrap.manip.impl.types{

/**
 * <pre>
 * * class EntersNode :
 * *   key: EntersKey // ordering option
 * *   value: NodePath
 * </pre>
 */
public class EntersNode : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 1192430941;
    private int hash;



    /** <pre>
     ** key: EntersKey // ordering option
     * </pre>
     */
    private readonly genrap.manip.impl.types.EntersKey key;
    /** <pre>
     ** value: NodePath
     * </pre>
     */
    private readonly genrap.manip.impl.types.NodePath value;

    /// <summary>
    /// Private so that every instance passes the null checks in create or the setters.
    /// </summary>
    private EntersNode(genrap.manip.impl.types.EntersKey key, genrap.manip.impl.types.NodePath value) {
      hash = 0;
      this.key = key;
      this.value = value;
    }

    /** <pre>
     ** class EntersNode :
     **   key: EntersKey // ordering option
     **   value: NodePath
     * </pre>
     */
    public static EntersNode create(genrap.manip.impl.types.EntersKey key, genrap.manip.impl.types.NodePath value) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(value != null);
      return new EntersNode(key, value);
    }


    /** <pre>
     ** key: EntersKey // ordering option
     * </pre>
     */
    public virtual genrap.manip.impl.types.EntersKey getKey() {
      return key;
    }
    /** <pre>
     ** value: NodePath
     * </pre>
     */
    public virtual genrap.manip.impl.types.NodePath getValue() {
      return value;
    }

    /** <pre>
     ** key: EntersKey // ordering option
     * </pre>
     */
    public virtual EntersNode setKey(genrap.manip.impl.types.EntersKey key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new EntersNode(key, value);
    }
    /** <pre>
     ** value: NodePath
     * </pre>
     */
    public virtual EntersNode setValue(genrap.manip.impl.types.NodePath value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new EntersNode(key, value);
    }

    public override bool Equals(object obj) {
      return obj is EntersNode && eq((EntersNode)obj);
    }

    /** <pre>
     ** class EntersNode :
     **   key: EntersKey // ordering option
     **   value: NodePath
     * </pre>
     */
    public virtual bool eq(EntersNode obj) {
      if(obj == null) {
        return false;
      }
      if (this == obj) {
        return true; // (speed-up comparison)
      }
      // Both fields must match; the key is compared first.
      return eqKey(this,obj) && eqValue(this,obj);
    }
    private static bool eqKey(EntersNode o1, EntersNode o2) {
      genrap.manip.impl.types.EntersKey k1 = o1.getKey();
      genrap.manip.impl.types.EntersKey k2 = o2.getKey();
      // Null branches cannot be taken for instances built through create, but keep the comparison
      // total.
      return k1 == null ? k2 == null : k2 != null && k1.eq(k2);
    }
    private static bool eqValue(EntersNode o1, EntersNode o2) {
      genrap.manip.impl.types.NodePath v1 = o1.getValue();
      genrap.manip.impl.types.NodePath v2 = o2.getValue();
      return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
    }

    /** <pre>
     ** class EntersNode :
     **   key: EntersKey // ordering option
     **   value: NodePath
     * </pre>
     */
    public override string ToString() {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("key=");
      buf.append(getKey());
      buf.append(", ");
      buf.append("value=");
      buf.append(getValue());
      buf.append("}");
      return buf.ToString();
    }

    /// <summary>
    /// Hash is cached lazily in a non-readonly field; a racing double computation yields the same
    /// value, so no lock is needed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field gets its own additive offset so that swapping equal hashes between fields
        // changes the result.
        h ^= this.key.GetHashCode()+1227380495;
        h ^= this.value.GetHashCode()+-1593319903;
        // Zero is the "not yet computed" marker, so it is never stored as a result.
        hash = h != 0 ? h : TYPE_HASH; // (avoid computing as 0)
      }
      return hash;
    }
}
}
