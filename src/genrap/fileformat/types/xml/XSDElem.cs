/*
 * Holds one element definition as an immutable record of three required values: a string key, an
 * XSDDef and an ElemQty. The setters return new instances, and equality compares all three values.
 * Instances come from create, which rejects a null value through SchemaException.ensure, or from
 * the nested Constr builder. FieldsConstr drives that builder in the fixed order key, def,
 * quantity: each nextFieldConstr call first finishes the sub-builder handed out before it, and
 * done finishes the last one. FieldsTraverser exposes the same three values by index 0 to 2 to
 * generic readers.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformat.types.xml;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System.ComponentModel;

namespace genrap.fileformat.types.xml
{
   [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class XSDElem : ImmObject
   {
      /// <summary>
      /// Schema descriptor for this type, shared by every instance.
      /// </summary>
      public static readonly Schema SCHEMA = new Schema(typeof(XSDElem));

      public const string TYPE_NAME = "XSDElem";

      /// <summary>
      /// Seed for GetHashCode, and also its result whenever the mixed value comes out as zero,
      /// because zero in the hash field means the hash is not yet computed.
      /// </summary>
      private const int TYPE_HASH = -1062873128;

      /// <summary>
      /// Lazily computed hash, where 0 means not computed yet. It is not readonly because
      /// GetHashCode fills it on first use.
      /// </summary>
      private int hash;

      private readonly string key;
      private readonly XSDDef def;
      private readonly ElemQty quantity;

      /// <summary>
      /// Does no checks of its own. create and the three setters are its only callers, and each of
      /// them validates first, so every instance holds three non-null values.
      /// </summary>
      private XSDElem(string key, XSDDef def, ElemQty quantity)
      {
         this.hash = 0;
         this.key = key;
         this.def = def;
         this.quantity = quantity;
      }

      /// <summary>
      /// Only public factory. Each argument must be non-null or SchemaException.ensure fails;
      /// Constr.dispose also ends up here, so a builder with a missing value fails the same way.
      /// </summary>
      public static XSDElem create(string key, XSDDef def, ElemQty quantity)
      {
         SchemaException.ensure((0 != (key == null ? 0 : 1)));
         SchemaException.ensure((0 != (def == null ? 0 : 1)));
         SchemaException.ensure((0 != (quantity == null ? 0 : 1)));
         return new XSDElem(key, def, quantity);
      }

      public virtual string getKey()
      {
         return this.key;
      }

      public virtual XSDDef getDef()
      {
         return this.def;
      }

      public virtual ElemQty getQuantity()
      {
         return this.quantity;
      }

      /// <summary>
      /// Returns a copy with the new key and leaves this instance unchanged. The copy starts with
      /// hash 0, so its hash is recomputed on first use.
      /// </summary>
      public virtual XSDElem setKey(string key)
      {
         SchemaException.ensure((0 != (key == null ? 0 : 1)));
         return new XSDElem(key, this.def, this.quantity);
      }

      /// <summary>
      /// Copy with a new def; null is rejected the same way as in create.
      /// </summary>
      public virtual XSDElem setDef(XSDDef def)
      {
         SchemaException.ensure((0 != (def == null ? 0 : 1)));
         return new XSDElem(this.key, def, this.quantity);
      }

      /// <summary>
      /// Copy with a new quantity; null is rejected the same way as in create.
      /// </summary>
      public virtual XSDElem setQuantity(ElemQty quantity)
      {
         SchemaException.ensure((0 != (quantity == null ? 0 : 1)));
         return new XSDElem(this.key, this.def, quantity);
      }

      /// <summary>
      /// Null and objects of other types give false; any XSDElem goes to eq.
      /// </summary>
      public override bool Equals(object obj)
      {
         return 0 != ((obj is XSDElem) && this.eq((XSDElem)obj) ? 1 : 0);
      }

      /// <summary>
      /// The reference check is a shortcut. Otherwise all three values must match: the key by
      /// string content, def and quantity by their own eq.
      /// </summary>
      public virtual bool eq(XSDElem obj)
      {
         if (obj == null)
            return false;
         if (this == obj)
            return true;
         return 0 != ((XSDElem.eqKey(this, obj) && XSDElem.eqDef(this, obj) && XSDElem.eqQuantity(this, obj)) ? 1 : 0);
      }

      /// <summary>
      /// Two nulls count as equal and exactly one null as unequal; otherwise StringImpl.equals
      /// compares the contents.
      /// </summary>
      private static bool eqKey(XSDElem o1, XSDElem o2)
      {
         string canBeNull;
         string canBeNull1;
         canBeNull = o1.getKey();
         canBeNull1 = o2.getKey();
         if (canBeNull == null)
         {
            if (canBeNull1 == null)
               return true;
            return false;
         }
         else if (canBeNull1 == null || !StringImpl.equals(canBeNull, canBeNull1))
            return false;
         return true;
      }

      /// <summary>
      /// Same null rule as eqKey, with XSDDef.eq deciding when both are present.
      /// </summary>
      private static bool eqDef(XSDElem o1, XSDElem o2)
      {
         XSDDef canBeNull;
         XSDDef canBeNull1;
         canBeNull = o1.getDef();
         canBeNull1 = o2.getDef();
         if (canBeNull == null)
         {
            if (canBeNull1 == null)
               return true;
            return false;
         }
         else if (canBeNull1 == null || !canBeNull.eq(canBeNull1))
            return false;
         return true;
      }

      /// <summary>
      /// Same null rule as eqKey, with ElemQty.eq deciding when both are present.
      /// </summary>
      private static bool eqQuantity(XSDElem o1, XSDElem o2)
      {
         ElemQty canBeNull;
         ElemQty canBeNull1;
         canBeNull = o1.getQuantity();
         canBeNull1 = o2.getQuantity();
         if (canBeNull == null)
         {
            if (canBeNull1 == null)
               return true;
            return false;
         }
         else if (canBeNull1 == null || !canBeNull.eq(canBeNull1))
            return false;
         return true;
      }

      /// <summary>
      /// Output has the form {key=..., def=..., quantity=...}, with each value in its own string
      /// form.
      /// </summary>
      public override string ToString()
      {
         StringBuffer buf;
         buf = new StringBuffer();
         buf.append("{");
         buf.append("key=");
         buf.append(this.getKey());
         buf.append(", ");
         buf.append("def=");
         buf.append(this.getDef());
         buf.append(", ");
         buf.append("quantity=");
         buf.append(this.getQuantity());
         buf.append("}");
         return buf.ToString();
      }

      /// <summary>
      /// Starts from TYPE_HASH and XORs in each value's hash plus a fixed constant for that value,
      /// then caches the result. A zero result is replaced by TYPE_HASH so the cache test above
      /// does not recompute on every call.
      /// </summary>
      public override int GetHashCode()
      {
         if (this.hash == 0)
         {
            int hash;
            hash = XSDElem.TYPE_HASH;
            hash = hash ^ (StringImpl.hashCode(this.key) + 1227380495);
            hash = hash ^ (this.def.GetHashCode() + 1227373749);
            hash = hash ^ (this.quantity.GetHashCode() + 1510578651);
            this.hash =  (0 != hash ? hash : XSDElem.TYPE_HASH);
         }
         return this.hash;
      }

      /// <summary>
      /// Wraps a FieldsTraverser over this instance so generic code can read the values by index.
      /// </summary>
      public virtual SchemaTraverser traverser()
      {
         return new SchemaTraverser(new XSDElem.FieldsTraverser(this));
      }

      [JavaFlags(25)]
      public static XSDElem.Constr constructor()
      {
         return new XSDElem.Constr();
      }

      [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      [JavaFlags(4227077)]
      public virtual object MemberwiseClone()
      {
         ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }

      [JavaFlags(41)]
      public class Constr
      {
         [JavaFlags(2)]
         public Constr()
         {
            this.next = 0;
            this.isDone = false;
            this.keyConstrOrNull = null;
            this.defConstrOrNull = null;
            this.quantityConstrOrNull = null;
         }

         public virtual UntypedConstr asUntyped()
         {
            return new UntypedConstr(new XSDElem.Constr.FieldsConstr(this));
         }

         /// <summary>
         /// Valid only after done. It builds through create, so a value that never arrived still
         /// fails the null checks.
         /// </summary>
         public virtual XSDElem dispose()
         {
            SchemaException.ensure(this.isDone);
            return XSDElem.create(this.keyVal, this.defVal, this.quantityVal);
         }

         [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         [JavaFlags(4227077)]
         public virtual object MemberwiseClone()
         {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
         }

         [JavaFlags(4227073)]
         public override string ToString()
         {
            return ObjectImpl.jloToString(this);
         }

         /// <summary>
         /// Number of field sub-builders handed out, from 0 to 3. next - 1 is the index of the one
         /// still open.
         /// </summary>
         private int next;
         private bool isDone;
         /// <summary>
         /// Holds a sub-builder only from its hand-out until the next step finishes it, and is set
         /// back to null afterwards.
         /// </summary>
         private SimpleConstr keyConstrOrNull;
         private XSDDef.Constr defConstrOrNull;
         private ElemQty.Constr quantityConstrOrNull;
         /// <summary>
         /// Finished values, written by disposePrevious as each sub-builder is finished, and read
         /// by dispose.
         /// </summary>
         private string keyVal;
         private XSDDef defVal;
         private ElemQty quantityVal;

         [JavaFlags(32)]
         [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
         [InnerAttribute]
         public class FieldsConstr : StructConstr
         {
            /// <summary>
            /// Finishes the sub-builder for value index next - 1 and stores its result. Example:
            /// once the key and def builders are out, next is 2, so case 1 moves
            /// defConstrOrNull.dispose() into defVal and clears the slot. With next at 0 there is
            /// nothing to finish (case -1); any other value raises a SchemaException.
            /// </summary>
            private void disposePrevious()
            {
               switch (this.owner.next - 1)
               {
                  case -1:
                     return;
                  case 0:
                     SchemaException.ensure(null != this.owner.keyConstrOrNull);
                     // The key builder is a generic SimpleConstr, so its result is converted with
                     // asString.
                     this.owner.keyVal = this.owner.keyConstrOrNull.dispose().asString();
                     this.owner.keyConstrOrNull = null;
                     return;
                  case 1:
                     SchemaException.ensure(null != this.owner.defConstrOrNull);
                     this.owner.defVal = this.owner.defConstrOrNull.dispose();
                     this.owner.defConstrOrNull = null;
                     return;
                  case 2:
                     SchemaException.ensure(null != this.owner.quantityConstrOrNull);
                     this.owner.quantityVal = this.owner.quantityConstrOrNull.dispose();
                     this.owner.quantityConstrOrNull = null;
                     return;
               }
               throw SchemaException.err();
            }

            /// <summary>
            /// Finishes the previous value first, then advances next and hands out a builder for
            /// the old position: key at 0, def at 1, quantity at 2. A fourth call reaches the end
            /// of the switch and throws.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr()
            {
               int pos;
               this.disposePrevious();
               this.owner.next = (pos = this.owner.next) + 1;
               switch (pos)
               {
                  case 0:
                     this.owner.keyConstrOrNull = SimpleConstr.create();
                     return new UntypedConstr(this.owner.keyConstrOrNull);
                  case 1:
                     this.owner.defConstrOrNull = XSDDef.constructor();
                     return this.owner.defConstrOrNull.asUntyped();
                  case 2:
                     this.owner.quantityConstrOrNull = ElemQty.constructor();
                     return this.owner.quantityConstrOrNull.asUntyped();
               }
               throw SchemaException.err();
            }

            /// <summary>
            /// Finishes the previous value and advances next, then always raises a SchemaException;
            /// none of the three values can be skipped.
            /// </summary>
            public virtual void skipNextOptField()
            {
               int pos;
               this.disposePrevious();
               this.owner.next = (pos = this.owner.next) + 1;
               throw SchemaException.err();
            }

            /// <summary>
            /// Always raises a SchemaException; isDefault reports no value as having a default.
            /// </summary>
            public virtual void skipNextDefField()
            {
               throw SchemaException.err();
            }

            /// <summary>
            /// Valid once, after exactly three nextFieldConstr calls. It finishes the quantity
            /// builder (case 2) and marks the owner done so dispose may run.
            /// </summary>
            public virtual void done()
            {
               SchemaException.ensure(!this.owner.isDone);
               SchemaException.ensure((0 != (3 == this.owner.next ? 1 : 0)));
               this.disposePrevious();
               this.owner.isDone = true;
            }

            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private XSDElem.Constr owner;

            public FieldsConstr(XSDElem.Constr XSDElem_Constr)
            {
               this.owner = XSDElem_Constr;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
               ObjectImpl.clone(this);
               return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
               return ObjectImpl.jloToString(this);
            }
         }

      }

      /// <summary>
      /// Read-only view of one XSDElem's values by index: 0 is the key, 1 is def and 2 is quantity.
      /// Any other index raises a SchemaException.
      /// </summary>
      [JavaFlags(32)]
      [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
      [InnerAttribute]
      public class FieldsTraverser : StructTraverser
      {
         public virtual SchemaTraverser tryGetField(int fieldIndex)
         {
            switch (fieldIndex)
            {
               case 0:
                  // The key string is wrapped as a simple value, while def and quantity supply
                  // their own traversers.
                  return new SchemaTraverser(SimpleVal.createString(this.owner.getKey()));
               case 1:
                  return this.owner.getDef().traverser();
               case 2:
                  return this.owner.getQuantity().traverser();
            }
            throw SchemaException.err();
         }

         /// <summary>
         /// Returns false for every index, matching skipNextDefField, which accepts none.
         /// </summary>
         public virtual bool isDefault(int fieldIndex)
         {
            return false;
         }

         [JavaFlags(32770)]
         [EditorBrowsable(EditorBrowsableState.Never)]
         private  XSDElem owner;

         public FieldsTraverser(XSDElem XSDElem_this)
         {
            this.owner = XSDElem_this;
         }

         [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
         [JavaFlags(4227077)]
         public virtual object MemberwiseClone()
         {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
         }

         [JavaFlags(4227073)]
         public override string ToString()
         {
            return ObjectImpl.jloToString(this);
         }
      }

   }

}
