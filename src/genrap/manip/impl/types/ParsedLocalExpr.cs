/*
 * Represents a local report expression as one of eight cases chosen by an integer tag. Two cases
 * carry a payload: a folio sum holds a ParsedFolioSum and a wordy form holds a ParsedWordy. The
 * other six are payload-free markers for page number, page count, row number, row count, even row
 * and odd row. Marker create methods return shared static instances, while createFolioSum and
 * createWordy, or the mk helpers that first build the payload from its parts, return a fresh
 * instance each time. Readers test the tag with an is method and fetch a payload through
 * asFolioSum or asWordy, which check the tag before casting. Equality and the cached hash depend
 * only on the tag and the payload.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.odl.intf.types.expr;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.manip.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParsedLocalExpr : ImmObject
    {
        /// <summary>
        /// Fallback hash, mixed in for the marker cases and used in place of a computed hash of
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -1354694961;
        private int hash;
        /// <summary>
        /// One shared instance per marker case; tags 0 and 5 have none because those cases carry a
        /// payload. Every createPageNr call returns this same object, so the reference check in eq
        /// settles the comparison at once.
        /// </summary>
        private static readonly ParsedLocalExpr CONST_PAGENR = new ParsedLocalExpr(1);
        private static readonly ParsedLocalExpr CONST_PAGESCOUNT = new ParsedLocalExpr(2);
        private static readonly ParsedLocalExpr CONST_ROWNR = new ParsedLocalExpr(3);
        private static readonly ParsedLocalExpr CONST_ROWSCOUNT = new ParsedLocalExpr(4);
        private static readonly ParsedLocalExpr CONST_EVENROW = new ParsedLocalExpr(6);
        private static readonly ParsedLocalExpr CONST_ODDROW = new ParsedLocalExpr(7);
        /// <summary>
        /// Case tag from 0 to 7; each is method names which number stands for which case.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Null for the six marker cases, a ParsedFolioSum for tag 0 and a ParsedWordy for tag 5.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// Used only for the static marker instances; it makes no payload check and leaves value
        /// null.
        /// </summary>
        private ParsedLocalExpr(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Payload cases: the value is checked for null before it is stored.
        /// </summary>
        private ParsedLocalExpr(int variant,object value)
        {
            this.hash = 0;
            SchemaException.ensure(value!=null);
            this.variant = variant;
            this.value = value;
        }
        
        public static ParsedLocalExpr createFolioSum(ParsedFolioSum value)
        {
            return new ParsedLocalExpr(0,(ParsedFolioSum)value);
        }
        
        public static ParsedLocalExpr createPageNr()
        {
            return CONST_PAGENR;
        }
        
        public static ParsedLocalExpr createPagesCount()
        {
            return CONST_PAGESCOUNT;
        }
        
        public static ParsedLocalExpr createRowNr()
        {
            return CONST_ROWNR;
        }
        
        public static ParsedLocalExpr createRowsCount()
        {
            return CONST_ROWSCOUNT;
        }
        
        public static ParsedLocalExpr createWordy(ParsedWordy value)
        {
            return new ParsedLocalExpr(5,(ParsedWordy)value);
        }
        
        public static ParsedLocalExpr createEvenRow()
        {
            return CONST_EVENROW;
        }
        
        public static ParsedLocalExpr createOddRow()
        {
            return CONST_ODDROW;
        }
        
        /// <summary>
        /// Builds the folio sum through ParsedFolioSum.create, so expr and kind pass that method's
        /// null checks before being wrapped with tag 0.
        /// </summary>
        public static ParsedLocalExpr mkFolioSum(ValueExpr expr,FolioSumKind kind)
        {
            return ParsedLocalExpr.createFolioSum(ParsedFolioSum.create(expr,kind));
        }
        
        /// <summary>
        /// Same pattern for the wordy case: ParsedWordy.create checks all five parts, then the
        /// result is wrapped with tag 5.
        /// </summary>
        public static ParsedLocalExpr mkWordy(ValueExpr value,ValueExpr majorText,ValueExpr minorText,String formatText,WordyLang textLang)
        {
            return ParsedLocalExpr.createWordy(ParsedWordy.create(value,majorText,minorText,formatText,textLang));
        }
        
        public virtual bool isFolioSum()
        {
            return variant==0;
        }
        
        public virtual ParsedFolioSum asFolioSum()
        {
            // The tag is checked before the cast, so asking a marker or a wordy case for a folio
            // sum stops at the check rather than at the cast.
            SchemaException.ensure(isFolioSum());
            return (ParsedFolioSum)value;
        }
        
        public virtual bool isPageNr()
        {
            return variant==1;
        }
        
        public virtual bool isPagesCount()
        {
            return variant==2;
        }
        
        public virtual bool isRowNr()
        {
            return variant==3;
        }
        
        public virtual bool isRowsCount()
        {
            return variant==4;
        }
        
        public virtual bool isWordy()
        {
            return variant==5;
        }
        
        public virtual ParsedWordy asWordy()
        {
            SchemaException.ensure(isWordy());
            return (ParsedWordy)value;
        }
        
        public virtual bool isEvenRow()
        {
            return variant==6;
        }
        
        public virtual bool isOddRow()
        {
            return variant==7;
        }
        
        public virtual void match()
        {
            // Passes for tags 0 to 7; any other tag goes to Err.errM and its result is thrown.
            if (((((((isFolioSum()||isPageNr())||isPagesCount())||isRowNr())||isRowsCount())||isWordy())||isEvenRow())||isOddRow())
            {
                return ;
            }else
            {
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Marker cases return at once because they have nothing to unpack; the two payload cases
        /// call their accessor so that its tag check and cast run.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isFolioSum())
            {
                {
                    asFolioSum();
                }
            }else
            {
                if (isPageNr())
                {
                    {
                        return ;
                    }
                }else
                {
                    if (isPagesCount())
                    {
                        {
                            return ;
                        }
                    }else
                    {
                        if (isRowNr())
                        {
                            {
                                return ;
                            }
                        }else
                        {
                            if (isRowsCount())
                            {
                                {
                                    return ;
                                }
                            }else
                            {
                                if (isWordy())
                                {
                                    {
                                        asWordy();
                                    }
                                }else
                                {
                                    if (isEvenRow())
                                    {
                                        {
                                            return ;
                                        }
                                    }else
                                    {
                                        if (isOddRow())
                                        {
                                            {
                                                return ;
                                            }
                                        }else
                                        {
                                            throw Err.errM(this);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        public override String ToString()
        {
            // Payload cases wrap the payload text, as in folioSum({expr=..., kind=...}); marker
            // cases print a bare name such as pageNr or oddRow.
            if (isFolioSum())
            {
                return new StringBuffer().append("folioSum(").append(asFolioSum()).append(")").ToString();
            }else
            {
                if (isPageNr())
                {
                    return "pageNr";
                }else
                {
                    if (isPagesCount())
                    {
                        return "pagesCount";
                    }else
                    {
                        if (isRowNr())
                        {
                            return "rowNr";
                        }else
                        {
                            if (isRowsCount())
                            {
                                return "rowsCount";
                            }else
                            {
                                if (isWordy())
                                {
                                    return new StringBuffer().append("wordy(").append(asWordy()).append(")").ToString();
                                }else
                                {
                                    if (isEvenRow())
                                    {
                                        return "evenRow";
                                    }else
                                    {
                                        if (isOddRow())
                                        {
                                            return "oddRow";
                                        }else
                                        {
                                            // Reached only with a tag outside 0 to 7.
                                            throw SchemaException.err();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        public virtual bool eq(ParsedLocalExpr obj)
        {
            if (obj==null)
            {
                return false;
            }
            if (this==obj)
            {
                return true;
            }
            // Markers all have a null value, so two markers are equal exactly when their tags
            // match; payload cases also need payloads equal by Equals.
            if (variant==obj.variant && (value==null?obj.value==null:obj.value!=null&&value.Equals(obj.value)))
            {
                return true;
            }else
            {
                return false;
            }
        }
        
        public override bool Equals(Object obj)
        {
            return ((obj is ParsedLocalExpr)&&eq((ParsedLocalExpr)obj));
        }
        
        public override int GetHashCode()
        {
            if (hash==0)
            {
                // Tag seed: pageNr (1) gives 1*(1-79)+1601 = 1523, wordy (5) gives 5*(-74)+1601 =
                // 1231, oddRow (7) gives 7*(-72)+1601 = 1097.
                Int32 h = variant*(variant-79)+1601;
                {
                    Object o = value;
                    if (o!=null)
                    {
                        h ^= (o is String)?StringImpl.hashCode((String)o):ObjectImpl.hashCode(o);
                    }else
                    {
                        // Markers have no payload, so TYPE_HASH is mixed in instead, and each
                        // marker hashes to its tag seed XOR TYPE_HASH.
                        h ^= TYPE_HASH;
                    }
                }
                // Zero becomes TYPE_HASH because zero in the hash field means not yet computed.
                hash = h!=0?h:TYPE_HASH;
            }
            return hash;
        }
        
        [JavaFlags(4227077)]
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // Shallow copy with the same tag, payload reference and cached hash; a copy of a
            // marker is a different object from the shared instance, so eq reaches the tag
            // comparison for it.
            return base.MemberwiseClone();
        }
    }
}
