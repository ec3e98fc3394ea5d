using System;
using schema.runtime.err;
using java.lang;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;

namespace genrap.reportschema
{
   /// <summary>
   /// ADT with comparison and copying<p>
   /// Immutable objects
   /// </summary>
   [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
   public class RemapperAction : schema.runtime.datatypes.ImmObject
   {
      /// <summary>
      /// Fallback hash used whenever the computed hash comes out as 0, because 0 in the hash field
      /// means not yet computed.
      /// </summary>
      private const int TYPE_HASH = unchecked((int)-519382614);
      /// <summary>
      /// Cache filled lazily by GetHashCode; it is not readonly so the first call can store it, and
      /// recomputing gives the same number because variant and value never change.
      /// </summary>
      private int hash;
      /// <summary>
      /// Tag from 0 to 7 that fixes the runtime type of value; only the create* factories set it,
      /// since the constructor is private.
      /// </summary>
      private readonly int variant;
      private readonly object value;

      /// <summary>
      /// Every instance passes through here, so a null payload is refused for every kind and the
      /// hash cache starts empty.
      /// </summary>
      private RemapperAction(int variant, object value)
      {
         hash = 0;
         SchemaException.ensure(value != null);
         this.variant = variant;
         this.value = value;
      }
      
      public static RemapperAction createAddParam(AddParamAction value)
      {
         // Each factory hard-codes its tag, and these numbers must agree with the is* tests; for
         // example, createAddParam uses 0 and isAddParam checks variant == 0.
         return new RemapperAction(0, value);
      }

      public static RemapperAction createAddOptParam(AddOptParamAction value)
      {
         return new RemapperAction(1, value);
      }

      public static RemapperAction createLinkTo(LinkToAction value)
      {
         return new RemapperAction(2, value);
      }

      /// <summary>
      /// DomainAll has no wrapper action type; its payload is the EntityRef itself, and asDomainAll
      /// returns it unchanged.
      /// </summary>
      public static RemapperAction createDomainAll(genrap.odl.intf.types.expr.EntityRef value)
      {
         return new RemapperAction(3, value);
      }

      public static RemapperAction createIterGroup(IterGroupAction value)
      {
         return new RemapperAction(4, value);
      }

      public static RemapperAction createAddVParam(AddVParamAction value)
      {
         return new RemapperAction(5, value);
      }

      public static RemapperAction createLinkToValue(LinkToValueAction value)
      {
         return new RemapperAction(6, value);
      }

      public static RemapperAction createFunction(FunctionAction value)
      {
         return new RemapperAction(7, value);
      }

      /// <summary>
      /// Builds the AddParamAction from its three parts and wraps it as variant 0; the other mk*
      /// helpers follow the same two-step pattern for their kinds.
      /// </summary>
      public static RemapperAction mkAddParam(genrap.odl.intf.types.expr.EntityRef @ref, string entity, 
         genrap.odl.intf.types.expr.LinkPath path)
      {
         return createAddParam(AddParamAction.create(@ref, entity, path));
      }

      public static RemapperAction mkAddOptParam(genrap.odl.intf.types.expr.EntityRef @ref, string entity,
         genrap.odl.intf.types.expr.LinkPath substPath)
      {
         return createAddOptParam(AddOptParamAction.create(@ref, entity, substPath));
      }

      public static RemapperAction mkLinkTo(genrap.odl.intf.types.expr.EntityRef @ref,
         genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath linkPath, 
         genrap.odl.intf.types.query.EnvIdent ident)
      {
         return createLinkTo(LinkToAction.create(@ref, envRef, linkPath, ident));
      }

      public static RemapperAction mkIterGroup(int @ref, 
         genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.query.EnvIdent ident)
      {
         return createIterGroup(IterGroupAction.create(@ref, entityRef, ident));
      }

      public static RemapperAction mkAddVParam(string name, genrap.odl.intf.types.datatypes.DataType type, 
         bool isList)
      {
         return createAddVParam(AddVParamAction.create(name, type, isList));
      }

      public static RemapperAction mkLinkToValue(genrap.odl.intf.types.expr.EnvRef @ref, 
         genrap.odl.intf.types.query.EnvIdent ident)
      {
         return createLinkToValue(LinkToValueAction.create(@ref, ident));
      }

      public static RemapperAction mkFunction(genrap.odl.intf.types.expr.FunctionRef @ref)
      {
         return createFunction(FunctionAction.create(@ref));
      }

      public virtual bool isAddParam()
      {
         return variant == 0;
      }
      
      public virtual AddParamAction asAddParam()
      {
         // Checks the tag before the cast, so asking for the wrong kind fails at the ensure check
         // instead of reaching the cast.
         SchemaException.ensure(isAddParam());
         return (AddParamAction) value;
      }

      public virtual bool isAddOptParam()
      {
         return variant == 1;
      }
      
      public virtual AddOptParamAction asAddOptParam()
      {
         SchemaException.ensure(isAddOptParam());
         return (AddOptParamAction) value;
      }

      public virtual bool isLinkTo()
      {
         return variant == 2;
      }
      
      public virtual LinkToAction asLinkTo()
      {
         SchemaException.ensure(isLinkTo());
         return (LinkToAction) value;
      }

      public virtual bool isDomainAll()
      {
         return variant == 3;
      }
      
      public virtual genrap.odl.intf.types.expr.EntityRef asDomainAll()
      {
         SchemaException.ensure(isDomainAll());
         return (genrap.odl.intf.types.expr.EntityRef) value;
      }

      public virtual bool isIterGroup()
      {
         return variant == 4;
      }
      
      public virtual IterGroupAction asIterGroup()
      {
         SchemaException.ensure(isIterGroup());
         return (IterGroupAction) value;
      }

      public virtual bool isAddVParam()
      {
         return variant == 5;
      }
      
      public virtual AddVParamAction asAddVParam()
      {
         SchemaException.ensure(isAddVParam());
         return (AddVParamAction) value;
      }

      public virtual bool isLinkToValue()
      {
         return variant == 6;
      }
      
      public virtual LinkToValueAction asLinkToValue()
      {
         SchemaException.ensure(isLinkToValue());
         return (LinkToValueAction) value;
      }

      public virtual bool isFunction()
      {
         return variant == 7;
      }
      
      public virtual FunctionAction asFunction()
      {
         SchemaException.ensure(isFunction());
         return (FunctionAction) value;
      }

      /// <summary>
      /// Dispatches on the tag with one branch per kind; a tag outside 0 to 7 throws the error that
      /// Err.errM builds from this instance.
      /// </summary>
      public virtual void match()
      {
         if (isAddParam())
         {
         }
         else if (isAddOptParam())
         {
         }
         else if (isLinkTo())
         {
         }
         else if (isDomainAll())
         {
         }
         else if (isIterGroup())
         {
         }
         else if (isAddVParam())
         {
         }
         else if (isLinkToValue())
         {
         }
         else if (isFunction())
         {
         }
         else
         {
            throw ocean.common.Err.errM(this);
         }
      }

      /// <summary>
      /// Like match, but each branch also calls that kind's accessor, which re-checks the tag and
      /// casts the payload.
      /// </summary>
      public virtual void matchUnpack()
      {
         if (isAddParam())
         {
            asAddParam();
         }
         else if (isAddOptParam())
         {
            asAddOptParam();
         }
         else if (isLinkTo())
         {
            asLinkTo();
         }
         else if (isDomainAll())
         {
            asDomainAll();
         }
         else if (isIterGroup())
         {
            asIterGroup();
         }
         else if (isAddVParam())
         {
            asAddVParam();
         }
         else if (isLinkToValue())
         {
            asLinkToValue();
         }
         else if (isFunction())
         {
            asFunction();
         }
         else
         {
            throw ocean.common.Err.errM(this);
         }
      }

      /// <summary>
      /// Renders the kind name with the payload's own text in parentheses; for example, a LinkTo
      /// action prints as linkTo(...) with the LinkToAction's ToString inside.
      /// </summary>
      public override System.String ToString()
      {
         if (isAddParam())
         {
            return new StringBuffer().append("addParam(").append(asAddParam()).append(")").ToString();
         }
         else if (isAddOptParam())
         {
            return new StringBuffer().append("addOptParam(").append(asAddOptParam()).append(")").ToString();
         }
         else if (isLinkTo())
         {
            return new StringBuffer().append("linkTo(").append(asLinkTo()).append(")").ToString();
         }
         else if (isDomainAll())
         {
            return new StringBuffer().append("domainAll(").append(asDomainAll()).append(")").ToString();
         }
         else if (isIterGroup())
         {
            return new StringBuffer().append("iterGroup(").append(asIterGroup()).append(")").ToString();
         }
         else if (isAddVParam())
         {
            return new StringBuffer().append("addVParam(").append(asAddVParam()).append(")").ToString();
         }
         else if (isLinkToValue())
         {
            return new StringBuffer().append("linkToValue(").append(asLinkToValue()).append(")").ToString();
         }
         else if (isFunction())
         {
            return new StringBuffer().append("function(").append(asFunction()).append(")").ToString();
         }
         else 
         {
            // Reached only for a tag outside 0 to 7, which none of the factories here produce.
            throw SchemaException.err();
         }
      }

      /// <summary>
      /// Two actions are equal when their tags match and their payloads are Equals-equal; identity
      /// is a shortcut, and null is never equal.
      /// </summary>
      public virtual bool eq(RemapperAction obj)
      {
         if (obj == null)
         {
            return false;
         }
         if (this == obj)
         {
            return true;
         }
         // Because the constructor refuses null payloads, value is non-null here, and the result
         // reduces to variant equality plus value.Equals.
         return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
      }

      public override bool Equals(object obj)
      {
         return obj is RemapperAction && eq((RemapperAction) obj);
      }

      /// <summary>
      /// Computes the hash once and caches it. For example, variant 1 seeds 1 * (1 - 79) + 1601 =
      /// 1523, which is then XORed with the payload's hash, so the payload hash must agree with the
      /// payload's Equals.
      /// </summary>
      public override int GetHashCode()
      {
         if (hash == 0)
         {
            int h = variant * (variant - 79) + 1601;
            if (value != null)
            {
               // String payloads hash through StringImpl.hashCode, and all other payloads through
               // ObjectImpl.hashCode.
               h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
            }
            else
            {
               h ^= TYPE_HASH;
            }
            // A computed 0 would look like an empty cache and be recomputed on every call, so it
            // is replaced by TYPE_HASH.
            hash = h != 0 ? h : TYPE_HASH;
         }
         return hash;
      }

      /// <summary>
      /// Returns a shallow copy from base.MemberwiseClone, which shares the same payload object and
      /// carries over the cached hash.
      /// </summary>
      public virtual object MemberwiseClone()
      {
         com.ms.vjsharp.lang.ObjectImpl.clone(this);
         return base.MemberwiseClone();
      }
   }
}
