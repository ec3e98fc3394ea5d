namespace genrap.logic.intf.appliers;

using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ConfigActionsSel : ImmObject
{
    private const int TYPE_HASH = 166917919;
    /// <summary>
    /// Written once on first GetHashCode call; concurrent first calls compute the same value, so
    /// the race is harmless.
    /// </summary>
    private int hash;
    private readonly bool saveConfigOnExit;

    private ConfigActionsSel(bool saveConfigOnExit)
    {
        this.hash = 0;
        this.saveConfigOnExit = saveConfigOnExit;
    }

    /// <summary>
    /// Factory method that creates non-null objects.
    /// </summary>
    /// <param name="saveConfigOnExit">property saveConfigOnExit</param>
    /// <exception cref="SchemaException">Problem with create.</exception>
    public static ConfigActionsSel create(bool saveConfigOnExit)
    {
        SchemaException.ensure(true);
        return new ConfigActionsSel(saveConfigOnExit);
    }

    /// <summary>
    /// Getter for saveConfigOnExit.
    /// </summary>
    /// <returns>value of saveConfigOnExit</returns>
    public virtual bool getSaveConfigOnExit()
    {
        return this.saveConfigOnExit;
    }

    /// <summary>
    /// Setter for saveConfigOnExit.
    /// </summary>
    /// <param name="saveConfigOnExit">new value for saveConfigOnExit</param>
    /// <returns>objec with changed value of saveConfigOnExit</returns>
    /// <exception cref="SchemaException">Problem with validation.</exception>
    public virtual ConfigActionsSel setSaveConfigOnExit(bool saveConfigOnExit)
    {
        SchemaException.ensure(true);
        return new ConfigActionsSel(saveConfigOnExit);
    }

    /// <summary>
    /// Reference identity short-circuits; otherwise only another ConfigActionsSel with the same
    /// flag compares equal, and null or other types give false.
    /// </summary>
    public override bool Equals(object obj)
    {
        return this == obj || (obj is ConfigActionsSel && this.eq((ConfigActionsSel) obj)) ? true : false;
    }

    /// <summary>
    /// Checks if this is equal to given obj.
    /// </summary>
    /// <param name="obj">another object to check</param>
    /// <returns>true or false</returns>
    public virtual bool eq(ConfigActionsSel obj)
    {
        if (obj == null)
        {
            return false;
        }

        if ((object) this == (object) obj)
        {
            return true;
        }

        return EqSaveConfigOnExit(this, obj);
    }

    private static bool EqSaveConfigOnExit(ConfigActionsSel o1, ConfigActionsSel o2)
    {
        bool val1 = o1.getSaveConfigOnExit();
        bool val2 = o2.getSaveConfigOnExit();
        return (val1 == val2) ? true : false;
    }

    /// <summary>
    /// Output has the form {saveConfigOnExit=true}.
    /// </summary>
    public override string ToString()
    {
        var buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("saveConfigOnExit=");
        buf.append(this.getSaveConfigOnExit());
        buf.append("}");
        return buf.ToString();
    }

    /// <summary>
    /// Hash is computed lazily and cached in the field; zero means "not yet computed", so a result
    /// of zero is replaced by TYPE_HASH to keep the cache from recomputing every call.
    /// </summary>
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int h = TYPE_HASH;
            // Only two hashes are possible, one per flag value; equal objects always hash alike
            // because eq compares only this flag.
            h ^= this.saveConfigOnExit ? -1693757204 : 1693757203;
            this.hash = (h != 0) ? h : TYPE_HASH;
        }

        return this.hash;
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
        return base.MemberwiseClone();
    }
}
