/*
 * Holds one immutable snapshot of eight values: a UFTCtx, UFTParams, two UFTEntityNds sets, a
 * FuncMap, a UFTUserDefRelArray, a retrieving flag and a MelvoRoEmptyInfo. All instances come from
 * create or from a set* method, and each of these checks that its reference arguments are not null
 * before building. A set* method never changes the receiver; it returns a fresh copy with one
 * value replaced. Equality compares the fields in turn through each component's own eq method. The
 * hash code is computed once from all eight fields and then cached.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.ufscomp.types
{
  public class UFSFullView : ImmObject
  {
    /// <summary>
    /// Seed for GetHashCode, and also the value stored in place of a computed hash that comes out
    /// as 0.
    /// </summary>
    const int TYPE_HASH = -1587176490;
    #region fields

    /// <summary>
    /// Lazily filled hash cache, where 0 means "not yet computed"; this is why GetHashCode never
    /// leaves 0 here.
    /// </summary>
    int hash;
    readonly UFTCtx contentContext;
    /// <summary>
    /// Named params1 because params is a C# keyword; callers see it through getParams/setParams,
    /// and ToString labels it "params=".
    /// </summary>
    readonly UFTParams params1;
    readonly UFTEntityNds ents;
    readonly UFTEntityNds procEnts;
    readonly FuncMap funcLeafMap;
    readonly UFTUserDefRelArray userDefsRel;
    /// <summary>
    /// The only value-type field, so create and setRetrieving have no null check for it.
    /// </summary>
    readonly bool retrieving;
    readonly MelvoRoEmptyInfo emptyViewInfo;
    #endregion
    #region ctors

    /// <summary>
    /// Private, so every instance passes through create or a set* method and gets their non-null
    /// guards; the cache starts at 0 and is filled on the first GetHashCode call.
    /// </summary>
    UFSFullView(UFTCtx contentContext, UFTParams params1, UFTEntityNds ents, UFTEntityNds procEnts, FuncMap funcLeafMap, UFTUserDefRelArray userDefsRel, bool retrieving, MelvoRoEmptyInfo emptyViewInfo) :base()
    {
      hash = 0;
      this.contentContext = contentContext;
      this.params1 = params1;
      this.ents = ents;
      this.procEnts = procEnts;
      this.funcLeafMap = funcLeafMap;
      this.userDefsRel = userDefsRel;
      this.retrieving = retrieving;
      this.emptyViewInfo = emptyViewInfo;
    }

    #endregion
    #region static factory methods

    /// <summary>
    /// Checks each reference argument with SchemaException.ensure in parameter order before
    /// building, so any later code that reads a field can rely on it being non-null, and
    /// GetHashCode relies on this too.
    /// </summary>
    public static UFSFullView create(UFTCtx contentContext,
                                     UFTParams @params,
                                     UFTEntityNds ents,
                                     UFTEntityNds procEnts,
                                     FuncMap funcLeafMap,
                                     UFTUserDefRelArray userDefsRel,
                                     bool retrieving,
                                     MelvoRoEmptyInfo emptyViewInfo)
    {
      SchemaException.ensure(contentContext != null);
      SchemaException.ensure(@params != null);
      SchemaException.ensure(ents != null);
      SchemaException.ensure(procEnts != null);
      SchemaException.ensure(funcLeafMap != null);
      SchemaException.ensure(userDefsRel != null);
      SchemaException.ensure(true);
      SchemaException.ensure(emptyViewInfo != null);

      return new UFSFullView(contentContext,
                             @params,
                             ents,
                             procEnts,
                             funcLeafMap,
                             userDefsRel,
                             retrieving,
                             emptyViewInfo);

    }
    #endregion
    #region normal methods
    public virtual UFTCtx getContentContext()
    {
      return contentContext;
    }

    public virtual UFTParams getParams()
    {
      return params1;
    }

    public virtual UFTEntityNds getEnts()
    {
      return ents;
    }

    public virtual UFTEntityNds getProcEnts()
    {
      return procEnts;
    }

    public virtual FuncMap getFuncLeafMap()
    {
      return funcLeafMap;
    }

    public virtual UFTUserDefRelArray getUserDefsRel()
    {
      return userDefsRel;
    }

    public virtual bool getRetrieving()
    {
      return retrieving;
    }

    public virtual MelvoRoEmptyInfo getEmptyViewInfo()
    {
      return emptyViewInfo;
    }


    /// <summary>
    /// Each set* method copies the seven other fields unchanged into a new instance, which starts
    /// with an empty hash cache. The receiver is not modified, so a caller that ignores the return
    /// value loses the change.
    /// </summary>
    public virtual UFSFullView setContentContext(UFTCtx contentContext)
    {
      SchemaException.ensure(contentContext != null);
      return new UFSFullView(contentContext,
                             params1,
                             ents,
                             procEnts,
                             funcLeafMap,
                             userDefsRel,
                             retrieving,
                             emptyViewInfo);
    }


    public virtual UFSFullView setParams(UFTParams @params)
    {
      SchemaException.ensure(@params != null);
      return new UFSFullView(contentContext,
                             @params,
                             ents,
                             procEnts,
                             funcLeafMap,
                             userDefsRel,
                             retrieving,
                             emptyViewInfo);
    }


    public virtual UFSFullView setEnts(UFTEntityNds ents)
    {
      SchemaException.ensure(ents != null);
      return new UFSFullView(contentContext,
                             params1,
                             ents,
                             procEnts,
                             funcLeafMap,
                             userDefsRel,
                             retrieving,
                             emptyViewInfo);
    }


    public virtual UFSFullView setProcEnts(UFTEntityNds procEnts)
    {
      SchemaException.ensure(procEnts != null);
      return new UFSFullView(contentContext,
                             params1,
                             ents,
                             procEnts,
                             funcLeafMap,
                             userDefsRel,
                             retrieving,
                             emptyViewInfo);
    }


    public virtual UFSFullView setFuncLeafMap(FuncMap funcLeafMap)
    {
      SchemaException.ensure(funcLeafMap != null);
      return new UFSFullView(contentContext,
                             params1,
                             ents,
                             procEnts,
                             funcLeafMap,
                             userDefsRel,
                             retrieving,
                             emptyViewInfo);
    }


    public virtual UFSFullView setUserDefsRel(UFTUserDefRelArray userDefsRel)
    {
      SchemaException.ensure(userDefsRel != null);
      return new UFSFullView(contentContext,
                             params1,
                             ents,
                             procEnts,
                             funcLeafMap,
                             userDefsRel,
                             retrieving,
                             emptyViewInfo);
    }


    /// <summary>
    /// A bool cannot be null, so no real guard is needed here; the new copy differs only in the
    /// retrieving flag.
    /// </summary>
    public virtual UFSFullView setRetrieving(bool retrieving)
    {
      SchemaException.ensure(true);
      return new UFSFullView(contentContext,
                             params1,
                             ents,
                             procEnts,
                             funcLeafMap,
                             userDefsRel,
                             retrieving,
                             emptyViewInfo);
    }


    public virtual UFSFullView setEmptyViewInfo(MelvoRoEmptyInfo emptyViewInfo)
    {
      SchemaException.ensure(emptyViewInfo != null);
      return new UFSFullView(contentContext,
                             params1,
                             ents,
                             procEnts,
                             funcLeafMap,
                             userDefsRel,
                             retrieving,
                             emptyViewInfo);
    }


    public override bool Equals(object obj)
    {
      // The type test rejects null and foreign types before the cast, so eq is only reached with a
      // UFSFullView.
      return (obj is UFSFullView && eq((UFSFullView)obj));
    }

    public virtual bool eq(UFSFullView obj)
    {
      if (obj == null)
        return false;
      if (this == obj)
        return true;
      // The && chain stops at the first field that differs, in the same field order used by
      // create. A reference-equal argument already returned true above, so no field is compared in
      // that case.
      return (eqContentContext(this, obj)
              && eqParams(this, obj)
              && eqEnts(this, obj)
              && eqProcEnts(this, obj)
              && eqFuncLeafMap(this, obj)
              && eqUserDefsRel(this, obj)
              && eqRetrieving(this, obj)
              && eqEmptyViewInfo(this, obj));
    }

    static bool eqContentContext(UFSFullView o1, UFSFullView o2)
    {
      UFTCtx v1 = o1.getContentContext();
      UFTCtx v2 = o2.getContentContext();
      // Two nulls count as equal and one null never does; the field itself is otherwise compared
      // with the component's eq method, not with Equals.
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.eq(v2)));

    }
    static bool eqParams(UFSFullView o1, UFSFullView o2)
    {
      UFTParams v1 = o1.getParams();
      UFTParams v2 = o2.getParams();
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.eq(v2)));

    }
    static bool eqEnts(UFSFullView o1, UFSFullView o2)
    {
      UFTEntityNds v1 = o1.getEnts();
      UFTEntityNds v2 = o2.getEnts();
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.eq(v2)));

    }
    static bool eqProcEnts(UFSFullView o1, UFSFullView o2)
    {
      UFTEntityNds v1 = o1.getProcEnts();
      UFTEntityNds v2 = o2.getProcEnts();
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.eq(v2)));

    }
    static bool eqFuncLeafMap(UFSFullView o1, UFSFullView o2)
    {
      FuncMap v1 = o1.getFuncLeafMap();
      FuncMap v2 = o2.getFuncLeafMap();
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.eq(v2)));

    }
    static bool eqUserDefsRel(UFSFullView o1, UFSFullView o2)
    {
      UFTUserDefRelArray v1 = o1.getUserDefsRel();
      UFTUserDefRelArray v2 = o2.getUserDefsRel();
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.eq(v2)));

    }
    static bool eqRetrieving(UFSFullView o1, UFSFullView o2)
    {
      bool v1 = o1.getRetrieving();
      bool v2 = o2.getRetrieving();
      // Plain value comparison, since bool has no eq method.
      return
        v1 == v2;

    }
    static bool eqEmptyViewInfo(UFSFullView o1, UFSFullView o2)
    {
      MelvoRoEmptyInfo v1 = o1.getEmptyViewInfo();
      MelvoRoEmptyInfo v2 = o2.getEmptyViewInfo();
      return
        ((v1== null) ? v2 == null : (v2 != null && v1.eq(v2)));

    }

    public override string ToString()
    {
      // Produces text such as "{contentContext=…, params=…, …, retrieving=true, emptyViewInfo=…}",
      // with each component shown through its own string form.
      StringBuffer sb = new StringBuffer();
      sb.append("{");
      sb.append("contentContext=");
      sb.append(getContentContext());
      sb.append(", ");
      sb.append("params=");
      sb.append(getParams());
      sb.append(", ");
      sb.append("ents=");
      sb.append(getEnts());
      sb.append(", ");
      sb.append("procEnts=");
      sb.append(getProcEnts());
      sb.append(", ");
      sb.append("funcLeafMap=");
      sb.append(getFuncLeafMap());
      sb.append(", ");
      sb.append("userDefsRel=");
      sb.append(getUserDefsRel());
      sb.append(", ");
      sb.append("retrieving=");
      sb.append(getRetrieving());
      sb.append(", ");
      sb.append("emptyViewInfo=");
      sb.append(getEmptyViewInfo());
      sb.append("}");
      return sb.ToString();
    }
    public override int GetHashCode()
    {
      // Fields are readonly, so a hash computed once stays valid for the lifetime of the instance.
      if (hash == 0)
      {
        // This local shadows the field, which is why the cached value is stored through this.hash
        // below.
        int hash = TYPE_HASH;
        hash ^= contentContext.GetHashCode()+-369342394;
        hash ^= params1.GetHashCode()+1975075542;
        hash ^= ents.GetHashCode()+-606080456;
        hash ^= procEnts.GetHashCode()+1789478574;
        hash ^= funcLeafMap.GetHashCode()+576750186;
        hash ^= userDefsRel.GetHashCode()+739797776;
        // -610230090 is the bitwise complement of 610230089, so true and false mix opposite bit
        // patterns into the hash.
        hash ^= retrieving ? (610230089) : (-610230090);
        hash ^= emptyViewInfo.GetHashCode()+-461692400;
        // If the XOR chain happens to give 0, TYPE_HASH is stored instead; otherwise 0 would read
        // as "not computed" and the hash would be recomputed on every call.
        this.hash = hash != 0 ? hash : TYPE_HASH;
      }
      return hash;
    }



    #endregion
  }
}
