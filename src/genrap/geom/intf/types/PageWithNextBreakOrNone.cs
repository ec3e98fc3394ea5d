/*
 * Models an optional PageWithNextBreak as a value with two cases. Variant 0 is none and carries no
 * value; variant 1 is page and carries a non-null PageWithNextBreak. Every none result is the
 * single CONST_NONE instance set up in the static constructor, while createPage and mkPage build
 * page instances. Callers should test isNone or isPage before asPage, which fails through
 * SchemaException.ensure on a none value.
 */
using System;
using System.Text;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.geom.intf.types{
public class PageWithNextBreakOrNone: ImmObject{private const int TYPE_HASH=-918681646;
        private int hash;
        private static readonly PageWithNextBreakOrNone CONST_NONE;
        private readonly int variant;
        private readonly Object value;
        private PageWithNextBreakOrNone (int variant){
            this.variant=variant;
            this.value=null;
        }
        /// <summary>
        /// Only variant 1 is built through this constructor, so the null check guarantees that a
        /// page variant always has a value.
        /// </summary>
        private PageWithNextBreakOrNone (int variant,Object value){
            SchemaException.ensure(value!=null);
            this.variant=variant;
            this.value=value;
        }
        public  static PageWithNextBreakOrNone createNone (){return CONST_NONE;}
        public  static PageWithNextBreakOrNone createPage (PageWithNextBreak value){
            return new PageWithNextBreakOrNone(1,value);
        }
        /// <summary>
        /// The PageWithNextBreak is built first, so a null page or limit fails inside
        /// PageWithNextBreak.create.
        /// </summary>
        public  static PageWithNextBreakOrNone mkPage (LPage page,PageLimit limit){
            return createPage(PageWithNextBreak.create(page,limit));
        }
        public virtual bool isNone (){return variant==0;
}
        public virtual bool isPage (){return variant==1;
}
        public virtual PageWithNextBreak asPage (){
            SchemaException.ensure(isPage());
            return (PageWithNextBreak)value;
        }
        /// <summary>
        /// Both known variants fall through, and any other variant number throws Err.errM(this).
        /// </summary>
        public virtual void match (){
                if(isNone()){}
              else
              if(isPage()){;
                }else{
                throw Err.errM(this);
              }
            }
        public virtual void matchUnpack (){
                if(isNone()){}
              else
              if(isPage()){
                  asPage();
                }else{
                throw Err.errM(this);
              }
            }
        public override String ToString (){
            if(isNone())return "none";
            if(isPage())return new StringBuilder().Append("page(").Append(asPage()).Append(")").ToString();
            throw SchemaException.err();
        }
        public virtual bool eq (PageWithNextBreakOrNone obj){
        if(ReferenceComparer.StaticEquals(null,obj))return false;
        if(ReferenceComparer.StaticEquals(this,obj))return true;
            // Values are compared with Equals, which for PageWithNextBreak goes to its eq. Two
            // none values both have a null value, so they are equal.
            if(variant==obj.variant){
                if((value==null)?(obj.value==null):(obj.value!=null && value.Equals(obj.value))){return true;}
            }
    return false;
        }
        public override bool Equals (Object obj){return obj is PageWithNextBreakOrNone && eq((PageWithNextBreakOrNone)obj);}
        public override int GetHashCode (){
            if(hash==0){
              // For none, 0*(0-79)+1601 gives 1601, which is then XORed with TYPE_HASH. For page,
              // 1*(1-79)+1601 gives 1523, which is then XORed with the value's hash.
              int h=(variant*(variant-79))+1601;
              if(value!=null){h^=value.GetHashCode();}else{h^=TYPE_HASH;}
              hash=h!=0?h:TYPE_HASH;
            }
            return hash;
            }
        static PageWithNextBreakOrNone(){
            CONST_NONE=new PageWithNextBreakOrNone(0);
        }
    }
}
