/*
 * Carries three integers and five flags as an immutable value object. create and every set method
 * build a fresh instance through the private constructor, so an existing instance never changes
 * and a set call returns a copy that differs in one field. Equality compares all eight fields in
 * declaration order. GetHashCode mixes the same fields and caches the result on its first call,
 * and ToString prints them in that same order. No particular order of calls is needed, since
 * nothing mutates after construction except the hash cache.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types
{
   /// <summary>
   /// All value fields are readonly. The one writable field is the hash cache, so an instance's
   /// observable value is fixed once it is constructed.
   /// </summary>
   public class GridFillEmptyCellsAction : ImmObject
   {
      /// <summary>
      /// Seed for GetHashCode. It is also the value stored when the mixed hash comes out as 0.
      /// </summary>
      private const int TYPE_HASH = 876914051;
      /// <summary>
      /// Cached hash code, where 0 means not yet computed. GetHashCode therefore never stores 0.
      /// </summary>
      private int hash;

      private readonly int pos;
      private readonly int ixCB;
      private readonly int ixCE;
      private readonly bool isHead;
      private readonly bool isPageHead;
      private readonly bool isDetail;
      private readonly bool isFoot;
      private readonly bool isPageFoot;

      /// <summary>
      /// Private, so instances come only from create or the set methods. hash starts at 0, so every
      /// new instance, including each copy a setter returns, computes its own hash lazily.
      /// </summary>
      private GridFillEmptyCellsAction(int pos, int ixCB, int ixCE, bool isHead, bool isPageHead,
         bool isDetail, bool isFoot, bool isPageFoot)
      {
         this.hash = 0;
         this.pos = pos;
         this.ixCB = ixCB;
         this.ixCE = ixCE;
         this.isHead = isHead;
         this.isPageHead = isPageHead;
         this.isDetail = isDetail;
         this.isFoot = isFoot;
         this.isPageFoot = isPageFoot;
      }

      /// <summary>
      /// Factory for new instances. It runs the argument checks through SchemaException.ensure and
      /// then calls the private constructor. No relation among pos, ixCB and ixCE is enforced here.
      /// </summary>
      public static GridFillEmptyCellsAction create(int pos, int ixCB, int ixCE, bool isHead,
         bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot)
      {
         SchemaException.ensure(true);
         SchemaException.ensure(true);
         SchemaException.ensure(true);
         SchemaException.ensure(isHead == true || isHead == false);
         SchemaException.ensure(isPageHead == true || isPageHead == false);
         SchemaException.ensure(isDetail == true || isDetail == false);
         SchemaException.ensure(isFoot == true || isFoot == false);
         SchemaException.ensure(isPageFoot == true || isPageFoot == false);
         return new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
      }

      public virtual int getPos()
      {
         return pos;
      }

      public virtual int getIxCB()
      {
         return ixCB;
      }

      public virtual int getIxCE()
      {
         return ixCE;
      }

      public virtual bool getIsHead()
      {
         return isHead;
      }

      public virtual bool getIsPageHead()
      {
         return isPageHead;
      }

      public virtual bool getIsDetail()
      {
         return isDetail;
      }

      public virtual bool getIsFoot()
      {
         return isFoot;
      }

      public virtual bool getIsPageFoot()
      {
         return isPageFoot;
      }

      /// <summary>
      /// Returns a new instance with pos replaced and the other seven fields copied. This instance
      /// is left as it was, so callers must keep the returned value.
      /// </summary>
      public virtual GridFillEmptyCellsAction setPos(int pos)
      {
         SchemaException.ensure(true);
         return new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
      }

      /// <summary>
      /// Same copy-with-one-change pattern as setPos, applied to ixCB. The following setters do the
      /// same for their own field.
      /// </summary>
      public virtual GridFillEmptyCellsAction setIxCB(int ixCB)
      {
         SchemaException.ensure(true);
         return new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
      }

      public virtual GridFillEmptyCellsAction setIxCE(int ixCE)
      {
         SchemaException.ensure(true);
         return new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
      }

      public virtual GridFillEmptyCellsAction setIsHead(bool isHead)
      {
         SchemaException.ensure(isHead == true || isHead == false);
         return new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
      }

      public virtual GridFillEmptyCellsAction setIsPageHead(bool isPageHead)
      {
         SchemaException.ensure(isPageHead == true || isPageHead == false);
         return new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
      }

      public virtual GridFillEmptyCellsAction setIsDetail(bool isDetail)
      {
         SchemaException.ensure(isDetail == true || isDetail == false);
         return new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
      }

      public virtual GridFillEmptyCellsAction setIsFoot(bool isFoot)
      {
         SchemaException.ensure(isFoot == true || isFoot == false);
         return new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
      }

      public virtual GridFillEmptyCellsAction setIsPageFoot(bool isPageFoot)
      {
         SchemaException.ensure(isPageFoot == true || isPageFoot == false);
         return new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
      }

      /// <summary>
      /// Uses an is test rather than an exact type match, so an instance of a subclass can compare
      /// equal. Null or any other type gives false.
      /// </summary>
      public override bool Equals(Object obj)
      {
         return obj is GridFillEmptyCellsAction && eq((GridFillEmptyCellsAction) obj);
      }

      /// <summary>
      /// Null gives false and the same reference gives true before any field is read. Otherwise the
      /// &amp;&amp; chain stops at the first field that differs, checked in declaration order.
      /// </summary>
      public virtual bool eq(GridFillEmptyCellsAction obj)
      {
         if (obj == null) return (false);
         if (((Object) this) == ((Object) obj)) return (true);
         return (eqPos(this, obj) &&
              eqIxCB(this, obj) &&
              eqIxCE(this, obj) &&
              eqIsHead(this, obj) &&
              eqIsPageHead(this, obj) &&
              eqIsDetail(this, obj) &&
              eqIsFoot(this, obj) &&
              eqIsPageFoot(this, obj));
      }

      /// <summary>
      /// Each eq helper reads both values through the virtual getters, so a subclass that overrides
      /// a getter changes what equality compares.
      /// </summary>
      private static bool eqPos(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
      {
         var v1 = o1.getPos();
         var v2 = o2.getPos();
         return (v1 == v2);
      }

      private static bool eqIxCB(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
      {
         var v1 = o1.getIxCB();
         var v2 = o2.getIxCB();
         return (v1 == v2);
      }

      private static bool eqIxCE(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
      {
         var v1 = o1.getIxCE();
         var v2 = o2.getIxCE();
         return (v1 == v2);
      }

      private static bool eqIsHead(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
      {
         var v1 = o1.getIsHead();
         var v2 = o2.getIsHead();
         return (v1 == v2);
      }

      private static bool eqIsPageHead(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
      {
         var v1 = o1.getIsPageHead();
         var v2 = o2.getIsPageHead();
         return (v1 == v2);
      }

      private static bool eqIsDetail(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
      {
         var v1 = o1.getIsDetail();
         var v2 = o2.getIsDetail();
         return (v1 == v2);
      }

      private static bool eqIsFoot(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
      {
         var v1 = o1.getIsFoot();
         var v2 = o2.getIsFoot();
         return (v1 == v2);
      }

      private static bool eqIsPageFoot(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
      {
         var v1 = o1.getIsPageFoot();
         var v2 = o2.getIsPageFoot();
         return (v1 == v2);
      }

      /// <summary>
      /// Writes the fields in declaration order, for example {pos=2, ixCB=0, ixCE=3, isHead=true,
      /// isPageHead=false, isDetail=false, isFoot=false, isPageFoot=false}.
      /// </summary>
      public override String ToString()
      {
         var buf = new StringBuilder();
         buf.Append("{");
         buf.Append("pos=");
         buf.Append(getPos());
         buf.Append(", ");
         buf.Append("ixCB=");
         buf.Append(getIxCB());
         buf.Append(", ");
         buf.Append("ixCE=");
         buf.Append(getIxCE());
         buf.Append(", ");
         buf.Append("isHead=");
         // Flags are spelled out in lowercase here because appending a bool directly would produce
         // True or False.
         buf.Append(getIsHead() ? "true" : "false");
         buf.Append(", ");
         buf.Append("isPageHead=");
         buf.Append(getIsPageHead() ? "true" : "false");
         buf.Append(", ");
         buf.Append("isDetail=");
         buf.Append(getIsDetail() ? "true" : "false");
         buf.Append(", ");
         buf.Append("isFoot=");
         buf.Append(getIsFoot() ? "true" : "false");
         buf.Append(", ");
         buf.Append("isPageFoot=");
         buf.Append(getIsPageFoot() ? "true" : "false");
         buf.Append("}");
         return (buf.ToString());
      }

      /// <summary>
      /// The hash is computed only on the first call, or again if it was never stored. Because
      /// every value field is readonly, a cached value stays valid for the life of the instance.
      /// </summary>
      public override int GetHashCode()
      {
         if (hash == 0)
         {
            // This local shadows the field while the mix runs. The final store must go through
            // this.hash. It starts from TYPE_HASH and XORs in each field plus its own constant.
            // The int addition wraps in the default unchecked context, so a large pos does not
            // throw.
            var hash = TYPE_HASH;
            hash ^= (pos + 1227385604);
            hash ^= (ixCB + -605953250);
            hash ^= (ixCE + -605953247);
            // Each flag contributes one of two different constants. Flipping any single flag
            // therefore always changes the XOR result.
            hash ^= (isHead ? 1790047098 : -1790047099);
            hash ^= (isPageHead ? -2028630615 : 2028630614);
            hash ^= (isDetail ? 2134392683 : -2134392684);
            hash ^= (isFoot ? 1789997576 : -1789997577);
            hash ^= (isPageFoot ? -2028680137 : 2028680136);
            // Zero is reserved as the not-computed marker. A mix that lands on 0 is stored as
            // TYPE_HASH instead, so later calls still hit the cache.
            this.hash = (hash == 0 ? TYPE_HASH : hash);
         }

         return (hash);
      }

      /// <summary>
      /// Hides Object.MemberwiseClone with a public virtual method. It calls ObjectImpl.clone first
      /// and discards its result, then returns base.MemberwiseClone, a shallow copy that also
      /// carries over the cached hash.
      /// </summary>
      [com.ms.vjsharp.cor.JavaFlags(4227077)]
      [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
      public new virtual object MemberwiseClone()
      {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return (base.MemberwiseClone());
      }
   }
}
