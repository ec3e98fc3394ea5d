/*
 * Wraps a non-null string id as an immutable value that compares and hashes by the content of the
 * string. create and setId both reject null and return a fresh instance. setId never reads the
 * receiver, because id is the only field.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using genrap.ui.compLib.types; // for implicit /compLib/types
using schema.runtime.datatypes;
using java.lang;
using java.util;

namespace genrap.ui.compLib.types
{
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ClipboardCmdId : schema.runtime.datatypes.ImmObject
  {
    private const int TYPE_HASH = 1869033503;

    private int hash;

    /// <summary>
    /// Never null, because the constructor is private and both of its callers check.
    /// </summary>
    private readonly string id;

    private ClipboardCmdId(string id)
    {
      this.hash = 0;
      this.id = id;
    }
    
    public static ClipboardCmdId create(string id)
    {
      schema.runtime.err.SchemaException.ensure(id != null);
      return new ClipboardCmdId(id);
    }

    public virtual string getId()
    {
      return this.id;
    }

    public virtual ClipboardCmdId setId(string id)
    {
      schema.runtime.err.SchemaException.ensure(id != null);
      return new ClipboardCmdId(id);
    }

    public override bool Equals(object obj)
    {
      return (obj is ClipboardCmdId) && this.eq((ClipboardCmdId)obj);
    }

    public virtual bool eq(ClipboardCmdId obj)
    {
      if (obj == null)
      {
        return false;
      }
      if ((System.Object)this == (System.Object)obj)
      {
        return true;
      }
      if (!ClipboardCmdId.eqId(this, obj))
      {
        return false;
      }
      return true;
    }

    private static bool eqId(ClipboardCmdId o1, ClipboardCmdId o2)
    {
      string id2 = o1.getId();
      string id1 = o2.getId();
      // Compares content through StringImpl.equals; the null branches could only apply to a null
      // id, which create and setId rule out.
      if (id2 == null ? id1 != null : (id1 == null || !com.ms.vjsharp.lang.StringImpl.equals(id2, (object)id1)))
      {
        return false;
      }
      return true;
    }

    public override string ToString()
    {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("id=");
      // An id of copy, for example, renders as {id=copy}.
      buffer.append(this.getId());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode()
    {
      if (this.hash == 0)
      {
        int i = ClipboardCmdId.TYPE_HASH;
        // The id's string hash plus a fixed offset, XORed with TYPE_HASH; a result of zero becomes
        // TYPE_HASH, because zero means not yet computed.
        i ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.id) + -1345880469;
        this.hash = i != 0 ? i : ClipboardCmdId.TYPE_HASH;
      }
      return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone()
    {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

  }
}
