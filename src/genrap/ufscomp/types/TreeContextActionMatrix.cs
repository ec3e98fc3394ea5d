/*
 * Holds seventeen independent boolean flags as one immutable value, one for each tree context
 * action such as insert, remove or addColumn. The private constructor is reached through create or
 * through one of the setters, and each setter copies all sixteen other flags into a new instance.
 * Equality compares the flags one by one in declaration order. GetHashCode XORs one of two
 * constants per flag into a seed and caches the result. Because all parameters are bool, the
 * argument order fixed by the constructor signature must be followed exactly in create and in
 * every setter.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using schema.runtime.err;

using BigDecimal = System.Decimal;

namespace genrap.ufscomp.types
{
	//=== JaverObj implementation ===        

    //REF Types.schema:325
    public class TreeContextActionMatrix : schema.runtime.datatypes.ImmObject
    {
        //               bool insert
        //               bool insertSpecial
        //               bool newFolder
        //               bool moveToFolder
        //               bool ufName
        //               bool autoAddUFName
        //               bool defaultFormat
        //               bool favourites
        //               bool primaryKey
        //               bool addColumn
        //               bool addRel
        //               bool addParam
        //               bool remove
        //               bool removeParam
        //               bool properties
        //               bool addFilterEnt
        //               bool addUnionEnt

        //DEC Java convention constructor 
        private TreeContextActionMatrix( bool insert, bool insertSpecial, bool newFolder, bool moveToFolder, bool ufName, bool autoAddUFName, bool defaultFormat, bool favourites, bool primaryKey, bool addColumn, bool addRel, bool addParam, bool remove, bool removeParam, bool properties, bool addFilterEnt, bool addUnionEnt)
        {
            
            //DEC primer:PrimObject
            hash = 0;
            //DEC primer:PrimObjectAdd:DataObject
            //DEC primer:PrimObjectAdd:ClassTreeContextActionMatrix
            this.insert = insert;
            // Each parameter goes into the readonly field of the same name with nothing derived
            // from another flag, so any of the 2^17 = 131072 combinations can be represented.
            this.insertSpecial = insertSpecial;
            this.newFolder = newFolder;
            this.moveToFolder = moveToFolder;
            this.ufName = ufName;
            this.autoAddUFName = autoAddUFName;
            this.defaultFormat = defaultFormat;
            this.favourites = favourites;
            this.primaryKey = primaryKey;
            this.addColumn = addColumn;
            this.addRel = addRel;
            this.addParam = addParam;
            this.remove = remove;
            this.removeParam = removeParam;
            this.properties = properties;
            this.addFilterEnt = addFilterEnt;
            // After this last assignment the object never changes, which is what lets GetHashCode
            // compute its value once and keep it.
            this.addUnionEnt = addUnionEnt;            
        }
        /// <summary>
        /// This is the seed for every hash, and the same number is used as the fallback when the
        /// combined hash comes out as 0.
        /// </summary>
        private const int TYPE_HASH = 1212291144;
        
        /// <summary>
        /// This is the public factory. It takes the flags positionally in the same order as the
        /// constructor: insert first, addUnionEnt seventeenth. Two swapped bool arguments still
        /// compile but set the wrong flags, so call sites need care when the order changes.
        /// </summary>
        public static genrap.ufscomp.types.TreeContextActionMatrix create( bool insert, bool insertSpecial, bool newFolder, bool moveToFolder, bool ufName, bool autoAddUFName, bool defaultFormat, bool favourites, bool primaryKey, bool addColumn, bool addRel, bool addParam, bool remove, bool removeParam, bool properties, bool addFilterEnt, bool addUnionEnt)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);

            //DEC primer:PrimCreate:ClassPrimObject
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }
        
        /// <summary>
        /// A value of 0 means not yet computed, and each new instance, including every one made by
        /// a setter, starts at 0.
        /// </summary>
        private int hash;

        //DEC get0 for mandatory tuple component
        public virtual bool getInsert()
        {
            // The getters are virtual and read the readonly fields. The eq helpers and ToString go
            // through these getters, while GetHashCode reads the fields directly, so an override
            // of a getter affects equality and text but not the hash.
            return insert;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getInsertSpecial()
        {
            // Like every getter here, this returns the value captured at construction; later
            // setter calls on this instance never change it.
            return insertSpecial;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getNewFolder()
        {
            return newFolder;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getMoveToFolder()
        {
            return moveToFolder;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getUfName()
        {
            return ufName;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getAutoAddUFName()
        {
            return autoAddUFName;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getDefaultFormat()
        {
            return defaultFormat;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getFavourites()
        {
            return favourites;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getPrimaryKey()
        {
            return primaryKey;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getAddColumn()
        {
            return addColumn;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getAddRel()
        {
            return addRel;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getAddParam()
        {
            return addParam;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getRemove()
        {
            return remove;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getRemoveParam()
        {
            return removeParam;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getProperties()
        {
            return properties;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getAddFilterEnt()
        {
            return addFilterEnt;
        }
        
        //DEC get0 for mandatory tuple component
        public virtual bool getAddUnionEnt()
        {
            // addUnionEnt is the seventeenth and last flag in constructor, equality, ToString and
            // hash order.
            return addUnionEnt;
        }
        
        //               bool insert
        private readonly bool insert;
        
        //               bool insertSpecial
        private readonly bool insertSpecial;
        
        //               bool newFolder
        private readonly bool newFolder;
        
        //               bool moveToFolder
        private readonly bool moveToFolder;
        
        //               bool ufName
        private readonly bool ufName;
        
        //               bool autoAddUFName
        private readonly bool autoAddUFName;
        
        //               bool defaultFormat
        private readonly bool defaultFormat;
        
        //               bool favourites
        private readonly bool favourites;
        
        //               bool primaryKey
        private readonly bool primaryKey;
        
        //               bool addColumn
        private readonly bool addColumn;
        
        //               bool addRel
        private readonly bool addRel;
        
        //               bool addParam
        private readonly bool addParam;
        
        //               bool remove
        private readonly bool remove;
        
        //               bool removeParam
        private readonly bool removeParam;
        
        //               bool properties
        private readonly bool properties;
        
        //               bool addFilterEnt
        private readonly bool addFilterEnt;
        
        //               bool addUnionEnt
        private readonly bool addUnionEnt;

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setInsert(bool insert)
        {
            SchemaException.ensure(true);

            // insert takes the first constructor position from the argument and the other sixteen
            // flags are copied from this; the receiver keeps its old value and its cached hash.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setInsertSpecial(bool insertSpecial)
        {
            SchemaException.ensure(true);

            // The argument fills the second position, insertSpecial; the result is a new object
            // whose hash starts uncomputed.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setNewFolder(bool newFolder)
        {
            SchemaException.ensure(true);

            // The argument fills the third position, newFolder, and every other flag is copied
            // from the receiver unchanged.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setMoveToFolder(bool moveToFolder)
        {
            SchemaException.ensure(true);

            // moveToFolder is the fourth position; calling this discards nothing, since the old
            // matrix stays valid and unchanged.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setUfName(bool ufName)
        {
            SchemaException.ensure(true);

            // ufName is the fifth position; callers that ignore the return value see no effect,
            // because this instance is immutable.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setAutoAddUFName(bool autoAddUFName)
        {
            SchemaException.ensure(true);

            // autoAddUFName is the sixth position, directly after ufName; the two are separate
            // flags and neither setter touches the other.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setDefaultFormat(bool defaultFormat)
        {
            SchemaException.ensure(true);

            // defaultFormat is the seventh position; the new matrix equals the old one exactly
            // when the argument matches the current value.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setFavourites(bool favourites)
        {
            SchemaException.ensure(true);

            // favourites is the eighth position; if the argument equals the current value, the
            // result is a distinct object that eq still reports as equal.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setPrimaryKey(bool primaryKey)
        {
            SchemaException.ensure(true);

            // primaryKey is the ninth position, copied through with all others taken from this
            // instance.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setAddColumn(bool addColumn)
        {
            SchemaException.ensure(true);

            // addColumn is the tenth position; a chain such as setAddColumn(true).setAddRel(true)
            // builds one intermediate matrix per call.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setAddRel(bool addRel)
        {
            SchemaException.ensure(true);

            // addRel is the eleventh position, and the other sixteen flags come across unchanged.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setAddParam(bool addParam)
        {
            SchemaException.ensure(true);

            // addParam is the twelfth position; it is independent of removeParam, which has its
            // own setter.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setRemove(bool remove)
        {
            SchemaException.ensure(true);

            // remove is the thirteenth position; every setter builds its result through the same
            // private constructor with the full argument list.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setRemoveParam(bool removeParam)
        {
            SchemaException.ensure(true);

            // removeParam is the fourteenth position, placed after remove in the argument list.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setProperties(bool properties)
        {
            SchemaException.ensure(true);

            // properties is the fifteenth position, copied from the argument with the rest taken
            // from this.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setAddFilterEnt(bool addFilterEnt)
        {
            SchemaException.ensure(true);

            // addFilterEnt is the sixteenth position, immediately before addUnionEnt.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }

        //DEC primer:PrimMutate
        public virtual genrap.ufscomp.types.TreeContextActionMatrix setAddUnionEnt(bool addUnionEnt)
        {
            SchemaException.ensure(true);

            // addUnionEnt is the seventeenth and last position; when a flag is added, this call
            // and every other construction site need the new argument in its matching place.
            return new genrap.ufscomp.types.TreeContextActionMatrix( insert, insertSpecial, newFolder, moveToFolder, ufName, autoAddUFName, defaultFormat, favourites, primaryKey, addColumn, addRel, addParam, remove, removeParam, properties, addFilterEnt, addUnionEnt);
        }
        
        //DEC primer:PrimEquals
        public override bool Equals(Object obj) 
        {
            // The is test also accepts subclasses, and a null or foreign object gives false before
            // eq runs.
            return (obj is TreeContextActionMatrix && eq( (TreeContextActionMatrix) obj));
        }
 
        public virtual bool eq( genrap.ufscomp.types.TreeContextActionMatrix obj)
        {
            // A null argument is unequal, so a.eq(null) is false instead of throwing.
            if( obj == null)
                return false;
            // A reference match returns at once, skipping all seventeen flag comparisons.
            if( this == obj)
                return true;         

            //DEC primer:PrimEqualsImpl
            return eqInsert( this, obj) && eqInsertSpecial( this, obj) && eqNewFolder( this, obj) && eqMoveToFolder( this, obj) && eqUfName( this, obj) && eqAutoAddUFName( this, obj) && eqDefaultFormat( this, obj) && eqFavourites( this, obj) && eqPrimaryKey( this, obj) && eqAddColumn( this, obj) && eqAddRel( this, obj) && eqAddParam( this, obj) && eqRemove( this, obj) && eqRemoveParam( this, obj) && eqProperties( this, obj) && eqAddFilterEnt( this, obj) && eqAddUnionEnt( this, obj);
        }
        
        //DEC primer:PrimEqualsDetail
        private static bool eqInsert( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            // The helpers are chained with &&, so comparison stops at the first differing flag;
            // two matrices that differ only in addUnionEnt go through all seventeen checks.
            return o1.getInsert() == o2.getInsert();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqInsertSpecial( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getInsertSpecial() == o2.getInsertSpecial();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqNewFolder( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getNewFolder() == o2.getNewFolder();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqMoveToFolder( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getMoveToFolder() == o2.getMoveToFolder();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqUfName( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            // Each helper compares through the getters, so an overriding getter in a subclass
            // takes part in equality.
            return o1.getUfName() == o2.getUfName();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqAutoAddUFName( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getAutoAddUFName() == o2.getAutoAddUFName();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqDefaultFormat( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getDefaultFormat() == o2.getDefaultFormat();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqFavourites( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getFavourites() == o2.getFavourites();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqPrimaryKey( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getPrimaryKey() == o2.getPrimaryKey();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqAddColumn( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getAddColumn() == o2.getAddColumn();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqAddRel( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getAddRel() == o2.getAddRel();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqAddParam( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getAddParam() == o2.getAddParam();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqRemove( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getRemove() == o2.getRemove();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqRemoveParam( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getRemoveParam() == o2.getRemoveParam();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqProperties( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getProperties() == o2.getProperties();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqAddFilterEnt( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            return o1.getAddFilterEnt() == o2.getAddFilterEnt();
        }

        //DEC primer:PrimEqualsDetail
        private static bool eqAddUnionEnt( genrap.ufscomp.types.TreeContextActionMatrix o1, genrap.ufscomp.types.TreeContextActionMatrix o2)
        {
            // This is the last comparison in the chain and is reached only when the first sixteen
            // flags all match.
            return o1.getAddUnionEnt() == o2.getAddUnionEnt();
        }

        //DEC primer:PrimToString
        //DEC primer:PrimToStringImpl
        public override String ToString()
        {        
            // The text lists every flag as name=value in declaration order, for example
            // {insert=true, insertSpecial=false, ...} ending with addUnionEnt inside the closing
            // brace.
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append( "{");
            // Each boolean goes through StringBuffer.append, so the value text comes from that
            // class's boolean overload.
            buf.append( "insert="); buf.append( getInsert());
            buf.append( ", ");
            buf.append( "insertSpecial="); buf.append( getInsertSpecial());
            buf.append( ", ");
            buf.append( "newFolder="); buf.append( getNewFolder());
            buf.append( ", ");
            buf.append( "moveToFolder="); buf.append( getMoveToFolder());
            buf.append( ", ");
            buf.append( "ufName="); buf.append( getUfName());
            buf.append( ", ");
            buf.append( "autoAddUFName="); buf.append( getAutoAddUFName());
            buf.append( ", ");
            buf.append( "defaultFormat="); buf.append( getDefaultFormat());
            buf.append( ", ");
            buf.append( "favourites="); buf.append( getFavourites());
            buf.append( ", ");
            buf.append( "primaryKey="); buf.append( getPrimaryKey());
            buf.append( ", ");
            buf.append( "addColumn="); buf.append( getAddColumn());
            buf.append( ", ");
            buf.append( "addRel="); buf.append( getAddRel());
            buf.append( ", ");
            buf.append( "addParam="); buf.append( getAddParam());
            buf.append( ", ");
            buf.append( "remove="); buf.append( getRemove());
            buf.append( ", ");
            buf.append( "removeParam="); buf.append( getRemoveParam());
            buf.append( ", ");
            buf.append( "properties="); buf.append( getProperties());
            buf.append( ", ");
            buf.append( "addFilterEnt="); buf.append( getAddFilterEnt());
            buf.append( ", ");
            buf.append( "addUnionEnt="); buf.append( getAddUnionEnt());
            // No separator follows the last field, so the text ends with the addUnionEnt value and
            // the closing brace.
            buf.append( "}");
            
            // A new string is built on every call; unlike the hash, the text is not cached.
            return buf.ToString();
        }
        
        //DEC primer:PrimHashCode
        public override int GetHashCode()
        {
            // Only the first call computes the hash; later calls return the cached field, which
            // immutability keeps valid.
            if( hash == 0) {
                int hc = TYPE_HASH;

                //DEC primer:HashCodeImpl
                hc = hc ^ ((insert == false ? (-1786711050) : (1786711049)));
// XOR is order-independent, so the position of this line does not affect the result, only which
// constant is chosen.
hc = hc ^ ((insertSpecial == false ? (1188568975) : (-1188568976)));
hc = hc ^ ((newFolder == false ? (208965921) : (-208965922)));
hc = hc ^ ((moveToFolder == false ? (813343989) : (-813343990)));
hc = hc ^ ((ufName == false ? (-2121766413) : (2121766412)));
hc = hc ^ ((autoAddUFName == false ? (-251320415) : (251320414)));
hc = hc ^ ((defaultFormat == false ? (-1928389193) : (1928389192)));
hc = hc ^ ((favourites == false ? (1508403653) : (-1508403654)));
// For primaryKey, false contributes -925590094 and true contributes 925590093, following the same
// complement pattern as the other flags.
hc = hc ^ ((primaryKey == false ? (-925590094) : (925590093)));
hc = hc ^ ((addColumn == false ? (-301723656) : (301723655)));
hc = hc ^ ((addRel == false ? (-1547977097) : (1547977096)));
hc = hc ^ ((addParam == false ? (-1545347517) : (1545347516)));
hc = hc ^ ((remove == false ? (-2035892693) : (2035892692)));
hc = hc ^ ((removeParam == false ? (811603174) : (-811603175)));
hc = hc ^ ((properties == false ? (-1274457732) : (1274457731)));
hc = hc ^ ((addFilterEnt == false ? (-547671043) : (547671042)));
// This last XOR completes the combination over all seventeen flags before the zero check below.
hc = hc ^ ((addUnionEnt == false ? (1774467058) : (-1774467059)));
                // A result of 0 becomes the TYPE_HASH value, so the stored hash is never 0 after
                // the first call and is never recomputed.
                hash = ((hc != 0) ? hc : 1212291144);
            }
            return hash;
        }
        
        //DEC primer:PrimClone
        public new virtual Object MemberwiseClone()
        {
            // The copy comes from base.MemberwiseClone after ObjectImpl.clone is called on this;
            // it is shallow and keeps every flag and the cached hash.
            ObjectImpl.clone( this);
            return base.MemberwiseClone();
        }
    }
}
