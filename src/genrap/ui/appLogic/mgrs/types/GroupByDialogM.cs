// THIS CODE WAS AUTOMATICALLY GENERATED FROM XSD SCHEMA
// DO NOT EDIT
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using System.Text;
    using genrap.logic.intf.types;
    using genrap.logic.intf.appliers;
    using genrap.odl.intf.types.expr;
    using schema.runtime.datatypes;
    using ocean.common;
    using schema.runtime.err;

    public class GroupByDialogM
        : ImmObject
    {
        private const int TYPE_HASH = 914017295;
        private int hash = 0;
        private readonly String iterExprText;
        private readonly GroupByDialogItems items;
        private GroupByDialogM( 
            String iterExprText,
            GroupByDialogItems items
            ) 
        {   
            this.iterExprText = iterExprText;
            this.items = items;
        }
        
        public static GroupByDialogM create( 
            String iterExprText,
            GroupByDialogItems items
            )
        {   
            SchemaException.ensure( iterExprText != null );
            SchemaException.ensure( items != null );
            return new GroupByDialogM( iterExprText, items );
        }
                    
        public virtual String getIterExprText()
        {   
            return iterExprText;
        }
        
        public virtual GroupByDialogItems getItems()
        {   
            return items;
        }
        
        public virtual GroupByDialogM setIterExprText( 
            String iterExprText
            )
        {   
            SchemaException.ensure( iterExprText != null );
            return new GroupByDialogM( iterExprText, items );
        }
        
        
        public virtual GroupByDialogM setItems( 
            GroupByDialogItems items
            )
        {   
            SchemaException.ensure( items != null );
            return new GroupByDialogM( iterExprText, items );
        }
        
        
        public override bool Equals( object obj )
        {   
            return ( obj is GroupByDialogM && eq( ((GroupByDialogM)obj) ) );
        }
        
        public  virtual bool eq( GroupByDialogM obj ) 
        {
            if ( obj == null )
            {   
                return false;
            }
            if ( this == obj )
            {   
                return true;
            }
            return 
                eqIterExprText( this, obj ) &&
                eqItems( this, obj ); 
        }

        private static bool eqIterExprText( GroupByDialogM o1, GroupByDialogM o2 )
        {
            String eqt = o1.getIterExprText();
            String eqs = o2.getIterExprText();
            return ( eqt == null ? eqs == null : eqs != null && eqt.Equals( eqs ) );
        }
        
        private static bool eqItems( GroupByDialogM o1, GroupByDialogM o2 )
        {
            GroupByDialogItems eqt = o1.getItems();
            GroupByDialogItems eqs = o2.getItems();
            return ( eqt == null ? eqs == null : eqs != null && eqt.eq( eqs ) );
        }
        
        public override String ToString()
        {   StringBuilder str = new StringBuilder();
            str.Append( "{" );
            str.Append( "iterExprText=" );
            str.Append( getIterExprText() );
            str.Append( ", " );
            str.Append( "items=" );
            str.Append( getItems() );
            str.Append( "}" );
            return str.ToString();
        }
        public override int GetHashCode()
        {   
            if ( hash == 0 ) 
            {   
                int acc = TYPE_HASH;
                acc ^= iterExprText.GetHashCode() + -176110262;
                acc ^= items.GetHashCode() + -1604766608;
                hash = ( acc != 0 ? acc : TYPE_HASH ); 
            }
            return hash;
        }
    }
}
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using System.Text;

    using genrap.logic.intf.appliers;
    using genrap.logic.intf.types;
    using genrap.odl.intf.types.expr;

    using ocean.common;

    using schema.runtime.datatypes;
    using schema.runtime.err;
    public class GroupByFailReason
        : ImmObject
    {
        private const int TYPE_HASH = 804483768;
        private int hash = 0;
        private readonly int variant;
        private readonly Object value;
        private static readonly GroupByFailReason CONST_FOREXPR = new GroupByFailReason( 0 ); 
        private GroupByFailReason( 
            int variant 
            ) 
        {   hash = 0;
            this.variant = variant;
            value = null;
        }
        private GroupByFailReason( 
            int variant,
            Object value
            ) 
        {   hash = 0;
            SchemaException.ensure( value != null );
            this.variant = variant;
            this.value = value;
        }
        public static GroupByFailReason createForexpr()
        {   
            return CONST_FOREXPR;
        }
        public static GroupByFailReason createItem( int value )
        {   
            return new GroupByFailReason( 1, ((Object)value) );
        }
        public virtual bool isForexpr()
        {   
            return variant == 0;
        }
        public virtual bool isItem()
        {   
            return variant == 1;
        }
        public virtual int asItem()
        {   
            SchemaException.ensure( isItem() );
            return (int)value;
        }
        
        public virtual void match() 
        {     
            if ( isForexpr() ) 
            {   
            }
            else 
            if ( isItem() ) 
            {   
            }
            else 
            {   throw ocean.common.Err.errM( this );
            }
        }
        public virtual void matchUnpack()
        {     
            if ( isForexpr() ) 
            {   
            }
            else 
            if ( isItem() ) 
            {   asItem();
            }
            else 
            {   throw ocean.common.Err.errM( this );
            }
        }
        public override String ToString()
        {   if ( isForexpr() ) 
            {   return "forexpr";
            }
            if ( isItem() ) 
            {   return new StringBuilder( "item(" ).Append( asItem() ).Append( ")" ).ToString();
            }
            throw SchemaException.err();
        }
        public virtual bool eq( GroupByFailReason obj )
        {   
            if ( obj == null )
            {   
                return false;
            }
            if ( this == obj )
            {   
                return true;
            }
            return 
                variant == obj.variant && ( value == null ? 
                    obj.value == null : 
                    obj.value != null && value.Equals( obj.value ) );
        }
        public override bool Equals( Object obj )
        {   
            return obj is GroupByFailReason && eq( ((GroupByFailReason)obj) ); 
        }
        public override int GetHashCode()
        {   
            if ( hash == 0 ) 
            {   
                int acc = variant * ( variant - 79 ) + 1601;
                if ( value != null )
                {   
                    acc ^= ( value is String 
                        ? ((String)value).GetHashCode() 
                        : value.GetHashCode() );
                }
                else
                {   
                    acc ^= TYPE_HASH;
                }
                hash = ( acc != 0 ? acc : TYPE_HASH ); 
            }
            return hash;
        }
    }
}
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using System.Text;

    using genrap.logic.intf.appliers;
    using genrap.logic.intf.types;
    using genrap.odl.intf.types.expr;

    using ocean.common;

    using schema.runtime.datatypes;
    using schema.runtime.err;
    public class GroupByParseRes
        : ImmObject
    {
        private const int TYPE_HASH = -308599261;
        private int hash = 0;
        private readonly int variant;
        private readonly Object value;
        private GroupByParseRes( 
            int variant,
            Object value
            ) 
        {   hash = 0;
            SchemaException.ensure( value != null );
            this.variant = variant;
            this.value = value;
        }
        public static GroupByParseRes createOk( GroupByExpr value )
        {   
            return new GroupByParseRes( 0, ((Object)value) );
        }
        public static GroupByParseRes createFail( GroupByFailReason value )
        {   
            return new GroupByParseRes( 1, ((Object)value) );
        }
        public virtual bool isOk()
        {   
            return variant == 0;
        }
        public virtual GroupByExpr asOk()
        {   
            SchemaException.ensure( isOk() );
            return (GroupByExpr)value;
        }
        public virtual bool isFail()
        {   
            return variant == 1;
        }
        public virtual GroupByFailReason asFail()
        {   
            SchemaException.ensure( isFail() );
            return (GroupByFailReason)value;
        }
        
        public virtual void match() 
        {     
            if ( isOk() ) 
            {   
            }
            else 
            if ( isFail() ) 
            {   
            }
            else 
            {   throw ocean.common.Err.errM( this );
            }
        }
        public virtual void matchUnpack()
        {     
            if ( isOk() ) 
            {   asOk();
            }
            else 
            if ( isFail() ) 
            {   asFail();
            }
            else 
            {   throw ocean.common.Err.errM( this );
            }
        }
        public override String ToString()
        {   if ( isOk() ) 
            {   return new StringBuilder( "ok(" ).Append( asOk() ).Append( ")" ).ToString();
            }
            if ( isFail() ) 
            {   return new StringBuilder( "fail(" ).Append( asFail() ).Append( ")" ).ToString();
            }
            throw SchemaException.err();
        }
        public virtual bool eq( GroupByParseRes obj )
        {   
            if ( obj == null )
            {   
                return false;
            }
            if ( this == obj )
            {   
                return true;
            }
            return 
                variant == obj.variant && ( value == null ? 
                    obj.value == null : 
                    obj.value != null && value.Equals( obj.value ) );
        }
        public override bool Equals( Object obj )
        {   
            return obj is GroupByParseRes && eq( ((GroupByParseRes)obj) ); 
        }
        public override int GetHashCode()
        {   
            if ( hash == 0 ) 
            {   
                int acc = variant * ( variant - 79 ) + 1601;
                if ( value != null )
                {   
                    acc ^= ( value is String 
                        ? ((String)value).GetHashCode() 
                        : value.GetHashCode() );
                }
                else
                {   
                    acc ^= TYPE_HASH;
                }
                hash = ( acc != 0 ? acc : TYPE_HASH ); 
            }
            return hash;
        }
    }
}
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using System.Text;

    using genrap.logic.intf.appliers;
    using genrap.logic.intf.types;
    using genrap.odl.intf.types.expr;

    using ocean.common;

    using schema.runtime.datatypes;
    using schema.runtime.err;
    public class GroupItemKind
        : ImmObject
    {
        private const int TYPE_HASH = -266140474;
        private readonly int variant;
        private static readonly GroupItemKind CONST_EXPR = new GroupItemKind( 0 ); 
        private static readonly GroupItemKind CONST_LINK = new GroupItemKind( 1 ); 
        private GroupItemKind( 
            int variant 
            ) 
        {   this.variant = variant;
        }
        public static GroupItemKind createExpr()
        {   
            return CONST_EXPR;
        }
        public static GroupItemKind createLink()
        {   
            return CONST_LINK;
        }
        public virtual void match() 
        {     
            if ( isExpr() ) 
            {   
            }
            else 
            if ( isLink() ) 
            {   
            }
            else 
            {   throw ocean.common.Err.errM( this );
            }
        }
        public virtual bool isExpr()
        {   
            return variant == 0;
        }
        public virtual bool isLink()
        {   
            return variant == 1;
        }
        public override String ToString()
        {   if ( isExpr() ) 
            {   return "expr";
            }
            if ( isLink() ) 
            {   return "link";
            }
            throw SchemaException.err();
        }
        public virtual bool eq( GroupItemKind obj )
        {   
            if ( obj == null )
            {   
                return false;
            }
            return 
                variant == obj.variant;
        }
        public override bool Equals( Object obj )
        {   
            return obj is GroupItemKind && eq( ((GroupItemKind)obj) ); 
        }
        public override int GetHashCode()
        {   
            int acc = variant * ( variant - 79 ) + 1601;
            return acc ^ TYPE_HASH;
        }
    }
}
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using System.Text;

    using genrap.logic.intf.appliers;
    using genrap.logic.intf.types;
    using genrap.odl.intf.types.expr;

    using ocean.common;

    using schema.runtime.datatypes;
    using schema.runtime.err;
    public class GroupItemsParseRes
        : ImmObject
    {
        private const int TYPE_HASH = 1198099630;
        private int hash = 0;
        private readonly int variant;
        private readonly Object value;
        private GroupItemsParseRes( 
            int variant,
            Object value
            ) 
        {   hash = 0;
            SchemaException.ensure( value != null );
            this.variant = variant;
            this.value = value;
        }
        public static GroupItemsParseRes createOk( GroupItems value )
        {   
            return new GroupItemsParseRes( 0, ((Object)value) );
        }
        public static GroupItemsParseRes createFail( int value )
        {   
            return new GroupItemsParseRes( 1, ((Object)value) );
        }
        public virtual bool isOk()
        {   
            return variant == 0;
        }
        public virtual GroupItems asOk()
        {   
            SchemaException.ensure( isOk() );
            return (GroupItems)value;
        }
        public virtual bool isFail()
        {   
            return variant == 1;
        }
        public virtual int asFail()
        {   
            SchemaException.ensure( isFail() );
            return (int)value;
        }
        
        public virtual void match() 
        {     
            if ( isOk() ) 
            {   
            }
            else 
            if ( isFail() ) 
            {   
            }
            else 
            {   throw ocean.common.Err.errM( this );
            }
        }
        public virtual void matchUnpack()
        {     
            if ( isOk() ) 
            {   asOk();
            }
            else 
            if ( isFail() ) 
            {   asFail();
            }
            else 
            {   throw ocean.common.Err.errM( this );
            }
        }
        public override String ToString()
        {   if ( isOk() ) 
            {   return new StringBuilder( "ok(" ).Append( asOk() ).Append( ")" ).ToString();
            }
            if ( isFail() ) 
            {   return new StringBuilder( "fail(" ).Append( asFail() ).Append( ")" ).ToString();
            }
            throw SchemaException.err();
        }
        public virtual bool eq( GroupItemsParseRes obj )
        {   
            if ( obj == null )
            {   
                return false;
            }
            if ( this == obj )
            {   
                return true;
            }
            return 
                variant == obj.variant && ( value == null ? 
                    obj.value == null : 
                    obj.value != null && value.Equals( obj.value ) );
        }
        public override bool Equals( Object obj )
        {   
            return obj is GroupItemsParseRes && eq( ((GroupItemsParseRes)obj) ); 
        }
        public override int GetHashCode()
        {   
            if ( hash == 0 ) 
            {   
                int acc = variant * ( variant - 79 ) + 1601;
                if ( value != null )
                {   
                    acc ^= ( value is String 
                        ? ((String)value).GetHashCode() 
                        : value.GetHashCode() );
                }
                else
                {   
                    acc ^= TYPE_HASH;
                }
                hash = ( acc != 0 ? acc : TYPE_HASH ); 
            }
            return hash;
        }
    }
}
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using System.Text;

    using genrap.logic.intf.appliers;
    using genrap.logic.intf.types;
    using genrap.odl.intf.types.expr;

    using ocean.common;

    using schema.runtime.datatypes;
    using schema.runtime.err;
    public class GrsSetServerPasswdResult
        : ImmObject
    {
        private const int TYPE_HASH = 1957959512;
        private int hash = 0;
        private readonly int variant;
        private readonly Object value;
        private static readonly GrsSetServerPasswdResult CONST_CANCEL = new GrsSetServerPasswdResult( 1 ); 
        private GrsSetServerPasswdResult( 
            int variant 
            ) 
        {   hash = 0;
            this.variant = variant;
            value = null;
        }
        private GrsSetServerPasswdResult( 
            int variant,
            Object value
            ) 
        {   hash = 0;
            SchemaException.ensure( value != null );
            this.variant = variant;
            this.value = value;
        }
        public static GrsSetServerPasswdResult createServerResult( DatabaseServerResult value )
        {   
            return new GrsSetServerPasswdResult( 0, ((Object)value) );
        }
        public static GrsSetServerPasswdResult createCancel()
        {   
            return CONST_CANCEL;
        }
        public virtual bool isServerResult()
        {   
            return variant == 0;
        }
        public virtual DatabaseServerResult asServerResult()
        {   
            SchemaException.ensure( isServerResult() );
            return (DatabaseServerResult)value;
        }
        public virtual bool isCancel()
        {   
            return variant == 1;
        }
        
        public virtual void match() 
        {     
            if ( isServerResult() ) 
            {   
            }
            else 
            if ( isCancel() ) 
            {   
            }
            else 
            {   throw ocean.common.Err.errM( this );
            }
        }
        public virtual void matchUnpack()
        {     
            if ( isServerResult() ) 
            {   asServerResult();
            }
            else 
            if ( isCancel() ) 
            {   
            }
            else 
            {   throw ocean.common.Err.errM( this );
            }
        }
        public override String ToString()
        {   if ( isServerResult() ) 
            {   return new StringBuilder( "serverResult(" ).Append( asServerResult() ).Append( ")" ).ToString();
            }
            if ( isCancel() ) 
            {   return "cancel";
            }
            throw SchemaException.err();
        }
        public virtual bool eq( GrsSetServerPasswdResult obj )
        {   
            if ( obj == null )
            {   
                return false;
            }
            if ( this == obj )
            {   
                return true;
            }
            return 
                variant == obj.variant && ( value == null ? 
                    obj.value == null : 
                    obj.value != null && value.Equals( obj.value ) );
        }
        public override bool Equals( Object obj )
        {   
            return obj is GrsSetServerPasswdResult && eq( ((GrsSetServerPasswdResult)obj) ); 
        }
        public override int GetHashCode()
        {   
            if ( hash == 0 ) 
            {   
                int acc = variant * ( variant - 79 ) + 1601;
                if ( value != null )
                {   
                    acc ^= ( value is String 
                        ? ((String)value).GetHashCode() 
                        : value.GetHashCode() );
                }
                else
                {   
                    acc ^= TYPE_HASH;
                }
                hash = ( acc != 0 ? acc : TYPE_HASH ); 
            }
            return hash;
        }
    }
}
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using System.Text;

    using genrap.logic.intf.appliers;
    using genrap.logic.intf.types;
    using genrap.odl.intf.types.expr;

    using ocean.common;

    using schema.runtime.datatypes;
    using schema.runtime.err;
    public class HeaderFooterOption
        : ImmObject
    {
        private const int TYPE_HASH = -586952387;
        private int hash = 0;
        private readonly int variant;
        private readonly Object value;
        private static readonly HeaderFooterOption CONST_NONE = new HeaderFooterOption( 1 ); 
        private HeaderFooterOption( 
            int variant 
            ) 
        {   hash = 0;
            this.variant = variant;
            value = null;
        }
        private HeaderFooterOption( 
            int variant,
            Object value
            ) 
        {   hash = 0;
            SchemaException.ensure( value != null );
            this.variant = variant;
            this.value = value;
        }
        public static HeaderFooterOption createValue( HeaderFooterModify value )
        {   
            return new HeaderFooterOption( 0, ((Object)value) );
        }
        public static HeaderFooterOption createNone()
        {   
            return CONST_NONE;
        }
        public virtual bool isValue()
        {   
            return variant == 0;
        }
        public virtual HeaderFooterModify asValue()
        {   
            SchemaException.ensure( isValue() );
            return (HeaderFooterModify)value;
        }
        public virtual bool isNone()
        {   
            return variant == 1;
        }
        
        public virtual void match() 
        {     
            if ( isValue() ) 
            {   
            }
            else 
            if ( isNone() ) 
            {   
            }
            else 
            {   throw ocean.common.Err.errM( this );
            }
        }
        public virtual void matchUnpack()
        {     
            if ( isValue() ) 
            {   asValue();
            }
            else 
            if ( isNone() ) 
            {   
            }
            else 
            {   throw ocean.common.Err.errM( this );
            }
        }
        public override String ToString()
        {   if ( isValue() ) 
            {   return new StringBuilder( "value(" ).Append( asValue() ).Append( ")" ).ToString();
            }
            if ( isNone() ) 
            {   return "none";
            }
            throw SchemaException.err();
        }
        public virtual bool eq( HeaderFooterOption obj )
        {   
            if ( obj == null )
            {   
                return false;
            }
            if ( this == obj )
            {   
                return true;
            }
            return 
                variant == obj.variant && ( value == null ? 
                    obj.value == null : 
                    obj.value != null && value.Equals( obj.value ) );
        }
        public override bool Equals( Object obj )
        {   
            return obj is HeaderFooterOption && eq( ((HeaderFooterOption)obj) ); 
        }
        public override int GetHashCode()
        {   
            if ( hash == 0 ) 
            {   
                int acc = variant * ( variant - 79 ) + 1601;
                if ( value != null )
                {   
                    acc ^= ( value is String 
                        ? ((String)value).GetHashCode() 
                        : value.GetHashCode() );
                }
                else
                {   
                    acc ^= TYPE_HASH;
                }
                hash = ( acc != 0 ? acc : TYPE_HASH ); 
            }
            return hash;
        }
    }
}
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using System.Text;

    using genrap.logic.intf.appliers;
    using genrap.logic.intf.types;
    using genrap.odl.intf.types.expr;

    using ocean.common;

    using schema.runtime.datatypes;
    using schema.runtime.err;
    public class HeaderFooterStyleResult
        : ImmObject
    {
        private const int TYPE_HASH = -528482970;
        private int hash = 0;
        private readonly int variant;
        private readonly Object value;
        private static readonly HeaderFooterStyleResult CONST_ERROR = new HeaderFooterStyleResult( 0 ); 
        private HeaderFooterStyleResult( 
            int variant 
            ) 
        {   hash = 0;
            this.variant = variant;
            value = null;
        }
        private HeaderFooterStyleResult( 
            int variant,
            Object value
            ) 
        {   hash = 0;
            SchemaException.ensure( value != null );
            this.variant = variant;
            this.value = value;
        }
        public static HeaderFooterStyleResult createError()
        {   
            return CONST_ERROR;
        }
        public static HeaderFooterStyleResult createResult( HeaderFooterStyle value )
        {   
            return new HeaderFooterStyleResult( 1, ((Object)value) );
        }
        public virtual bool isError()
        {   
            return variant == 0;
        }
        public virtual bool isResult()
        {   
            return variant == 1;
        }
        public virtual HeaderFooterStyle asResult()
        {   
            SchemaException.ensure( isResult() );
            return (HeaderFooterStyle)value;
        }
        
        public virtual void match() 
        {     
            if ( isError() ) 
            {   
            }
            else 
            if ( isResult() ) 
            {   
            }
            else 
            {   throw ocean.common.Err.errM( this );
            }
        }
        public virtual void matchUnpack()
        {     
            if ( isError() ) 
            {   
            }
            else 
            if ( isResult() ) 
            {   asResult();
            }
            else 
            {   throw ocean.common.Err.errM( this );
            }
        }
        public override String ToString()
        {   if ( isError() ) 
            {   return "error";
            }
            if ( isResult() ) 
            {   return new StringBuilder( "result(" ).Append( asResult() ).Append( ")" ).ToString();
            }
            throw SchemaException.err();
        }
        public virtual bool eq( HeaderFooterStyleResult obj )
        {   
            if ( obj == null )
            {   
                return false;
            }
            if ( this == obj )
            {   
                return true;
            }
            return 
                variant == obj.variant && ( value == null ? 
                    obj.value == null : 
                    obj.value != null && value.Equals( obj.value ) );
        }
        public override bool Equals( Object obj )
        {   
            return obj is HeaderFooterStyleResult && eq( ((HeaderFooterStyleResult)obj) ); 
        }
        public override int GetHashCode()
        {   
            if ( hash == 0 ) 
            {   
                int acc = variant * ( variant - 79 ) + 1601;
                if ( value != null )
                {   
                    acc ^= ( value is String 
                        ? ((String)value).GetHashCode() 
                        : value.GetHashCode() );
                }
                else
                {   
                    acc ^= TYPE_HASH;
                }
                hash = ( acc != 0 ? acc : TYPE_HASH ); 
            }
            return hash;
        }
    }
}
