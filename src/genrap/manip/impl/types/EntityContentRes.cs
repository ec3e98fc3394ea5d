/*
 * Immutable pair of a ContentClipboardExt and a parameter name, built only through create and
 * never changed afterwards. Each set method returns a new instance with one field replaced and
 * applies the same non-null check as create, so both fields are always set. Equality compares both
 * fields, and the hash is computed once and then cached.
 */
namespace genrap.manip.impl.types{

/**
 * <pre>
 * import genrap.reportschema.clipboard.*
 *
 * value class EntityContentRes:
 *    clip: ContentClipboardExt
 *    paramName: String
 * </pre>
 */
public class EntityContentRes : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = -134000182;
    /// <summary>
    /// Cached hash; zero means it has not been computed yet.
    /// </summary>
    private int hash;



    private readonly genrap.reportschema.clipboard.ContentClipboardExt clip;
    private readonly string paramName;

    /// <summary>
    /// Does no checks itself; create and the setters check before calling it.
    /// </summary>
    private EntityContentRes(genrap.reportschema.clipboard.ContentClipboardExt clip, string paramName) {
      hash = 0;
      this.clip = clip;
      this.paramName = paramName;
    }

    public static EntityContentRes create(genrap.reportschema.clipboard.ContentClipboardExt clip, string paramName) {
      schema.runtime.err.SchemaException.ensure(clip != null);
      schema.runtime.err.SchemaException.ensure(paramName != null);
      return new EntityContentRes(clip, paramName);
    }


    public virtual genrap.reportschema.clipboard.ContentClipboardExt getClip() {
      return clip;
    }
    public virtual string getParamName() {
      return paramName;
    }

    /// <summary>
    /// Leaves this instance unchanged and returns a copy holding the new clip.
    /// </summary>
    public virtual EntityContentRes setClip(genrap.reportschema.clipboard.ContentClipboardExt clip) {
      schema.runtime.err.SchemaException.ensure(clip != null);
      return new EntityContentRes(clip, paramName);
    }
    public virtual EntityContentRes setParamName(string paramName) {
      schema.runtime.err.SchemaException.ensure(paramName != null);
      return new EntityContentRes(clip, paramName);
    }

    public override bool Equals(object obj) {
      return obj is EntityContentRes && eq((EntityContentRes)obj);
    }

    public virtual bool eq(EntityContentRes obj) {
      if(obj == null) {
        return false;
      }
      if (this == obj) {
        return true; // (speed-up comparison)
      }
      // The clip is compared with its own eq, and the name with ordinal string equality; the name
      // is checked only if the clips match.
      return eqClip(this,obj) && eqParamName(this,obj);
    }
    private static bool eqClip(EntityContentRes o1, EntityContentRes o2) {
      genrap.reportschema.clipboard.ContentClipboardExt c1 = o1.getClip();
      genrap.reportschema.clipboard.ContentClipboardExt c2 = o2.getClip();
      return c1 == null ? c2 == null : c2 != null && c1.eq(c2);
    }
    private static bool eqParamName(EntityContentRes o1, EntityContentRes o2) {
      return string.Equals(o1.getParamName(), o2.getParamName());
    }

    /// <summary>
    /// Renders as {clip=..., paramName=...} using each field's own text.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buf = new java.lang.StringBuffer();
      buf.append("{");
      buf.append("clip=");
      buf.append(getClip());
      buf.append(", ");
      buf.append("paramName=");
      buf.append(getParamName());
      buf.append("}");
      return buf.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= this.clip.GetHashCode()+-606142304;
        // The name's hash comes from StringImpl.hashCode rather than string.GetHashCode; both
        // fields are non-null, so no null check is needed here.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.paramName)+-1577489048;
        hash = h != 0 ? h : TYPE_HASH; // (avoid computing as 0)
      }
      return hash;
    }
}
}
