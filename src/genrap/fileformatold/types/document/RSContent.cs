/*
 * An immutable three-field record that holds content modifiers, links and elements, all required
 * to be non-null. Changing a field returns a new instance, equality compares field by field, and
 * the hash is cached. Constr builds an instance field by field in the order 0 (contentModifiers),
 * 1 (links), 2 (elems). ContentStructConstr opens a sub-constructor for each field in turn and
 * disposes it when the next step begins, while links may instead be skipped and set to
 * DEFAULT_LINKS_VALUE. The Traverser uses the same field indices and reports links as default when
 * they equal that value.
 */
using System;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.document{
  /* Content */
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSContent : ImmObject {
    /* Schema */
    public static readonly Schema SCHEMA = new Schema(typeof(RSContent));

    /* TYPE_NAME */
    public const String TYPE_NAME = "RSContent";

    /* TYPE_HASH */
    private const int TYPE_HASH = -941824264;

    /* Cached hash code */
    private int hash;

    /* contentModifiers */
    private readonly RSContentModifierArray contentModifiers;

    /* links */
    private readonly RSContentLinks links;

    /* elems */
    private readonly RSContentElems elems;

    /* DEFAULT_LINKS_VALUE */
    private static readonly RSContentLinks DEFAULT_LINKS_VALUE = genrap.fileformatold.types.document.RSContentLinks.EMPTY;

    /* Private constructor. Use factory methods instead. */
    private RSContent(RSContentModifierArray contentModifiers,RSContentLinks links,RSContentElems elems) {
      hash = 0;
      this.contentModifiers = contentModifiers;
      this.links = links;
      this.elems = elems;
    }

    /* Factory methods */
    public static RSContent create(RSContentModifierArray contentModifiers, RSContentLinks links, RSContentElems elems) {
      {
        // These checks make every field non-null, which GetHashCode depends on when it calls each
        // field's GetHashCode without a null test.
        SchemaException.ensure(contentModifiers != null);
        SchemaException.ensure(links != null);
        SchemaException.ensure(elems != null);
      }
      return new RSContent(contentModifiers, links, elems);
    }

    /* Accessors */
    public virtual RSContentModifierArray getContentModifiers() {
      return contentModifiers;
    }

    public virtual RSContentLinks getLinks() {
      return links;
    }

    public virtual RSContentElems getElems() {
      return elems;
    }

    /* Value modifiers */
    public virtual RSContent setContentModifiers(RSContentModifierArray contentModifiers) {
      {
        SchemaException.ensure(contentModifiers != null);
      }
      // Each set* method returns a new instance that keeps the other two fields, and the receiver
      // is left unchanged; the new instance's hash starts at zero and is recomputed on first use.
      return new RSContent(contentModifiers, links, elems);
    }

    public virtual RSContent setLinks(RSContentLinks links) {
      {
        SchemaException.ensure(links != null);
      }
      return new RSContent(contentModifiers, links, elems);
    }

    public virtual RSContent setElems(RSContentElems elems) {
      {
        SchemaException.ensure(elems != null);
      }
      return new RSContent(contentModifiers, links, elems);
    }

    /* Value equality and hash code */
    public override bool Equals(System.Object obj) {
      return obj is RSContent && eq((RSContent)obj);
    }

    public virtual bool eq(RSContent obj) {
      if (obj == null) {
        return false;
      } else if (this == obj) {
        return true;
      } else if (!(eqContentModifiers(this, obj) && eqLinks(this, obj) && eqElems(this, obj))) {
        return false;
      }
      return true;
    }

    private static bool eqContentModifiers(RSContent o1,RSContent o2) {
      RSContentModifierArray ca1 = o1.getContentModifiers();
      RSContentModifierArray ca2 = o2.getContentModifiers();
      return ca1 == null ? ca2 == null : ca2 != null && ca1.eq(ca2);
    }

    private static bool eqLinks(RSContent o1,RSContent o2) {
      RSContentLinks ca1 = o1.getLinks();
      RSContentLinks ca2 = o2.getLinks();
      return ca1 == null ? ca2 == null : ca2 != null && ca1.eq(ca2);
    }

    private static bool eqElems(RSContent o1,RSContent o2) {
      RSContentElems ca1 = o1.getElems();
      RSContentElems ca2 = o2.getElems();
      return ca1 == null ? ca2 == null : ca2 != null && ca1.eq(ca2);
    }

    /* Default text serializer, for debug purposes. */
    public override String ToString() {
      // The output lists the fields in index order, like "{contentModifiers=..., links=...,
      // elems=...}", using each field's own ToString.
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      sb.Append("{");
      sb.Append("contentModifiers=");
      sb.Append((Object)this.getContentModifiers());
      sb.Append(", ");
      sb.Append("links=");
      sb.Append((Object)this.getLinks());
      sb.Append(", ");
      sb.Append("elems=");
      sb.Append((Object)this.getElems());
      sb.Append("}");
      return sb.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        {
          // Each field's hash is offset by its own constant before the XOR, so swapping
          // equal-hashing values between fields does not cancel out.
          h ^= contentModifiers.GetHashCode() + 50012499;
          h ^= links.GetHashCode() + -1602315159;
          h ^= elems.GetHashCode() + -1608699020;
        }
        // Zero is the "not yet computed" marker, so a computed zero is stored as TYPE_HASH to keep
        // the cache effective.
        this.hash = (int)(h != 0 ? h : TYPE_HASH);
      }
      return (int)hash;
    }

    /* Returns dynamic SchemaTraverser */
    public virtual SchemaTraverser traverser() {
      return new SchemaTraverser((StructTraverser)new Traverser(this));
    }

    /* Returns a new constructor */
    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static Constr constructor() {
      return new Constr();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual System.Object MemberwiseClone() {
      com.ms.vjsharp.lang.ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }

    /* Struct traverser. */
    [com.ms.vjsharp.cor.JavaFlags(32)]
    public class Traverser : StructTraverser {
      /*synthetic*/ private RSContent owner;

      public virtual SchemaTraverser tryGetField(int fieldIndex) {
        switch (fieldIndex){
          case 0:
            // The indices 0, 1 and 2 follow the same field order as the constructor sequence, and
            // any other index throws.
            return owner.getContentModifiers().traverser();
          case 1:
            return owner.getLinks().traverser();
          case 2:
            return owner.getElems().traverser();
        }
        throw SchemaException.err();
      }

      public virtual bool isDefault(int fieldIndex) {
        switch (fieldIndex){
          // Only links (index 1) has a default, so it counts as default when it equals
          // RSContentLinks.EMPTY; every other index reports false.
          case 1:
            return DEFAULT_LINKS_VALUE == null ? owner.getLinks() == null : owner.getLinks() != null && DEFAULT_LINKS_VALUE.eq(owner.getLinks());
        }
        return false;
      }

      public Traverser(RSContent owner) {
        this.owner = owner;
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      public virtual System.Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [com.ms.vjsharp.cor.JavaFlags(4227073)]
      public override String ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }
    }

    /* Struct constructor. */
    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr {
      /* next */
      private int next;

      /* isDone */
      private bool isDone;

      /* contentModifiersConstrOrNull */
      private RSContentModifierArray.Constr contentModifiersConstrOrNull;

      /* linksConstrOrNull */
      private RSContentLinks.Constr linksConstrOrNull;

      /* elemsConstrOrNull */
      private RSContentElems.Constr elemsConstrOrNull;

      /* contentModifiersVal */
      private RSContentModifierArray contentModifiersVal;

      /* linksVal */
      private RSContentLinks linksVal;

      /* elemsVal */
      private RSContentElems elemsVal;

      [com.ms.vjsharp.cor.JavaFlags(2)]
      public Constr() {
        // The next field index starts at 0, so the first nextFieldConstr call opens
        // contentModifiers.
        next = 0;
        isDone = false;
        contentModifiersConstrOrNull = null;
        linksConstrOrNull = null;
        elemsConstrOrNull = null;
      }

      /* Returns untyped constructor */
      public virtual UntypedConstr asUntyped() {
        // The untyped wrapper writes its progress into this Constr, which dispose() then reads.
        return new UntypedConstr((StructConstr)new ContentStructConstr(this));
      }

      /* Disposes the constructor and returns the result. Can be called only once. */
      public virtual RSContent dispose() {
        // Requires ContentStructConstr.done() first; create then checks again that all three
        // collected values are non-null.
        SchemaException.ensure(isDone);
        return RSContent.create(contentModifiersVal, linksVal, elemsVal);
      }

      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      public virtual System.Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
      }

      [com.ms.vjsharp.cor.JavaFlags(4227073)]
      public override String ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
      }

      /* Untyped struct constructor. */
      [com.ms.vjsharp.cor.JavaFlags(32)]
      public class ContentStructConstr : StructConstr {
        /*synthetic*/ private RSContent.Constr owner;

        private void disposePrevious() {
          // The expression next-1 is the index of the field opened or skipped last, and -1 means
          // nothing has been visited yet. Its sub-constructor is disposed into the matching *Val
          // field and cleared, so each field is finalized exactly when the following step begins.
          switch (owner.next - 1){
            case -1:
              return;
            case 0:
              SchemaException.ensure(owner.contentModifiersConstrOrNull != null);
              owner.contentModifiersVal = owner.contentModifiersConstrOrNull.dispose();
              owner.contentModifiersConstrOrNull = null;
              return;
            case 1:
              // Links may have been filled by skipNextDefField, which sets linksVal directly and
              // opens no constructor, so a null constructor here keeps that default. For example,
              // nextFieldConstr, skipNextDefField, nextFieldConstr and done leave linksVal set to
              // RSContentLinks.EMPTY.
              if (owner.linksConstrOrNull != null) {
                owner.linksVal = owner.linksConstrOrNull.dispose();
                owner.linksConstrOrNull = null;
              }
              return;
            case 2:
              SchemaException.ensure(owner.elemsConstrOrNull != null);
              owner.elemsVal = owner.elemsConstrOrNull.dispose();
              owner.elemsConstrOrNull = null;
              return;
          }
          throw SchemaException.err();
        }

        public virtual UntypedConstr nextFieldConstr() {
          disposePrevious();
          // The post-increment opens the field at the current index and advances to the next one;
          // a call made after all three fields are open (next is 3) throws.
          switch (owner.next++){
            case 0:
              owner.contentModifiersConstrOrNull = RSContentModifierArray.constructor();
              return owner.contentModifiersConstrOrNull.asUntyped();
            case 1:
              owner.linksConstrOrNull = RSContentLinks.constructor();
              return owner.linksConstrOrNull.asUntyped();
            case 2:
              owner.elemsConstrOrNull = RSContentElems.constructor();
              return owner.elemsConstrOrNull.asUntyped();
          }
          throw SchemaException.err();
        }

        public virtual void skipNextOptField() {
          disposePrevious();
          // The switch has no cases because this record has no optional field, so every call ends
          // in the throw after the previous field has been disposed.
          switch (owner.next++){
          }
          throw SchemaException.err();
        }

        public virtual void skipNextDefField() {
          disposePrevious();
          // Only links (index 1) may be skipped, and it then takes DEFAULT_LINKS_VALUE; skipping
          // any other position throws.
          switch (owner.next++){
            case 1:
              owner.linksVal = RSContent.DEFAULT_LINKS_VALUE;
              return;
          }
          throw SchemaException.err();
        }

        public virtual void done() {
          bool c = true;
          {
            // XOR with true gives !isDone, so done() succeeds only once.
            SchemaException.ensure(owner.isDone ^ c);
            // All three fields must have been opened or skipped (next equals 3) before the last
            // one is disposed and the build is marked complete.
            SchemaException.ensure(owner.next == 3);
            disposePrevious();
            owner.isDone = true;
          }
        }

        public ContentStructConstr(RSContent.Constr owner) {
          this.owner = owner;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
          com.ms.vjsharp.lang.ObjectImpl.clone(this);
          return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override String ToString() {
          return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
      }
    }
  }
}
