/*
 * Holds a pair of strings, uri and xsd, which create and the setters both check for non-null
 * before the private constructor runs. setUri and setXsd return new instances with one field
 * replaced. eq compares both fields with null-tolerant string checks, and GetHashCode caches a mix
 * of the two string hashes.
 */
using System;
using com.ms.vjsharp.lang;
using java.util;

using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.server {

  public class XMLServer : ImmObject {

    private const int TYPE_HASH = 2114017818;

    /// <summary>
    /// Cache for GetHashCode, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly System.String uri;
    private readonly System.String xsd;

    private XMLServer(
      System.String uri,
      System.String xsd) {
      this.hash = 0;
      this.uri = uri;
      this.xsd = xsd;
    }

    public static XMLServer create(
      System.String uri,
      System.String xsd) {
      if (true) {
        if (true) {
          SchemaException
            .ensure( uri != null);
        }
        if (true) {
          SchemaException
            .ensure( xsd != null);
        }
        if (true) {
          return new XMLServer(uri,xsd);
        }
      }
    }

    public virtual System.String getUri() {
      if (true) {
        if (true) {
          return this.uri;
        }
      }
    }
    public virtual System.String getXsd() {
      if (true) {
        if (true) {
          return this.xsd;
        }
      }
    }

    /// <summary>
    /// Only the new value is checked here, because the kept field comes from an instance that
    /// already passed create's checks.
    /// </summary>
    public virtual XMLServer setUri(System.String uri) {
      if (true) {
        if (true) {
          SchemaException
            .ensure( uri != null);
          return new XMLServer(uri,this.xsd);
        }
      }
    }
    public virtual XMLServer setXsd(System.String xsd) {
      if (true) {
        if (true) {
          SchemaException
            .ensure( xsd != null);
          return new XMLServer(this.uri,xsd);
        }
      }
    }
    

    public override bool Equals(object obj) {
      if (true) {
        return (((obj is XMLServer))
          && (eq((XMLServer) obj)));
      }
    }

    /// <summary>
    /// Null gives false and the same reference gives true before any field is read; uri is compared
    /// first, and xsd only if uri matches.
    /// </summary>
    public virtual bool eq(XMLServer obj) {
      if (true) {
        if ((obj == null))
          return false;

        if (ReferenceEquals(this, obj))
          return true;

        return (eqUri(this, obj))
          && (eqXsd(this, obj));
      }
    }

    /// <summary>
    /// Two null strings count as equal and a single null as unequal; otherwise StringImpl.equals
    /// decides, and eqXsd follows the same shape.
    /// </summary>
    private static bool eqUri(XMLServer o1, XMLServer o2) {
      if (true) {
        {
          System.String
            p1 = o1.getUri();
          System.String
            p2 = o2.getUri();
          return (((p1 == null) 
            ? (p2 == null) 
            : ((p2 != null)
              && (StringImpl.equals(p1, (object)p2)))));

        }
      }
    }

    private static bool eqXsd(XMLServer o1, XMLServer o2) {
      if (true) {
        {
          System.String
            p1 = o1.getXsd();
          System.String
            p2 = o2.getXsd();
          return (((p1 == null) 
            ? (p2 == null) 
            : ((p2 != null)
              && (StringImpl.equals(p1, (object)p2)))));

        }
      }
    }

    public override System.String ToString() {
      if (true) {
        {
          java.lang.StringBuffer
            buf = new java.lang.StringBuffer();
          buf.append("{"); //$NON-NLS-1$
          buf.append("uri="); //$NON-NLS-1$
          buf.append(this.getUri());
          buf.append(", "); //$NON-NLS-1$
          buf.append("xsd="); //$NON-NLS-1$
          buf.append(this.getXsd());
          buf.append("}"); //$NON-NLS-1$
          return buf.ToString();
        }
      }
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each string's hash plus its own constant. A result of 0
    /// becomes TYPE_HASH, so the cache test at the top does not recompute on every call.
    /// </summary>
    public override int GetHashCode() {
      if (this.hash == 0) {
        int
          h = TYPE_HASH;
        h = (h ^ (StringImpl.hashCode(this.uri) + 1227390492));
        h = (h ^ (StringImpl.hashCode(this.xsd) + 1227393401));
        this.hash = ((h == 0) 
          ? (TYPE_HASH) 
          : (h));
      }
      return this.hash;
    }

  }
}
