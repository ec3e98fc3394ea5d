
/*
 * Keeps the program's settings as one immutable value. create null-checks all fourteen parts and
 * only then calls the private constructor. A change is made by calling one set method, which
 * checks its argument and returns a new Configuration holding the same references for the other
 * thirteen parts. Equals and eq walk the parts in declaration order through one static helper per
 * part, each handing the comparison to that part's own eq, except lang, which is compared as text.
 * GetHashCode folds every part's hash into one int and caches it in the hash field.
 */
namespace genrap.config
{
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	/// <summary>
	/// Immutable settings record with fourteen parts; create rejects any null part, and each set
	/// method builds a fresh copy with one part replaced.
	/// </summary>
	public class Configuration : ImmObject
	{
		private const int TYPE_HASH = -1563253546;

		/// <summary>
		/// Lazily filled hash; 0 means not computed yet, so the record relies on never changing
		/// after construction.
		/// </summary>
		private int hash;

		/// <summary>
		/// Like every other part, this field is assigned only by the constructor and never
		/// replaced, so an instance's parts stay fixed for its lifetime.
		/// </summary>
		private readonly ExportPaths exportPaths;

		private readonly GrsHistory grsHistory;

		private readonly FSPathHistory ufsHistory;

		private readonly ServerHistory serverHistory;

		private readonly VisualFlags visualFlags;

		private readonly ToolbarFlags toolbarFlags;

		private readonly CondSelFlags condSelFlags;

		/// <summary>
		/// The only part held as a plain string, so eqLang, ToString and GetHashCode treat it
		/// through the string helpers instead of a part-specific eq. Only null is rejected; an
		/// empty string is accepted.
		/// </summary>
		private readonly string lang;

		private readonly UFSCompConfig ufsCompConfig;

		/// <summary>
		/// ConfigMode's constructor is private and it has only two factories, so any non-null value
		/// here is one of its two shared instances: read-only or read-write.
		/// </summary>
		private readonly ConfigMode mode;

		private readonly RGBColors colors;

		private readonly WizardsConfig wizards;

		private readonly DataLimit dataLimit;

		private readonly UFSFilterConfig ufsFilterConfig;

		/// <summary>
		/// Private and unchecked. Its only callers are create and the fourteen setters, and each
		/// runs its null check before calling it. Arguments are stored by reference with no
		/// copying.
		/// </summary>
		private Configuration(ExportPaths exportPaths, GrsHistory grsHistory, FSPathHistory ufsHistory, ServerHistory serverHistory, VisualFlags visualFlags, ToolbarFlags toolbarFlags, CondSelFlags condSelFlags, string lang, UFSCompConfig ufsCompConfig, ConfigMode mode, RGBColors colors, WizardsConfig wizards, DataLimit dataLimit, UFSFilterConfig ufsFilterConfig)
		{
			// Each new instance, including one made by a setter from an older one, starts with the
			// not-yet-computed marker. It works out its own hash rather than inheriting a value
			// that no longer matches its parts.
			hash = 0;
			this.exportPaths = exportPaths;
			this.grsHistory = grsHistory;
			this.ufsHistory = ufsHistory;
			this.serverHistory = serverHistory;
			this.visualFlags = visualFlags;
			this.toolbarFlags = toolbarFlags;
			this.condSelFlags = condSelFlags;
			this.lang = lang;
			this.ufsCompConfig = ufsCompConfig;
			this.mode = mode;
			this.colors = colors;
			this.wizards = wizards;
			this.dataLimit = dataLimit;
			this.ufsFilterConfig = ufsFilterConfig;
		}

		/// <summary>
		/// A null argument fails its ensure check and throws before any instance is built.
		/// </summary>
		public static Configuration create(ExportPaths exportPaths, GrsHistory grsHistory, FSPathHistory ufsHistory, ServerHistory serverHistory, VisualFlags visualFlags, ToolbarFlags toolbarFlags, CondSelFlags condSelFlags, string lang, UFSCompConfig ufsCompConfig, ConfigMode mode, RGBColors colors, WizardsConfig wizards, DataLimit dataLimit, UFSFilterConfig ufsFilterConfig)
		{
			// The checks run in parameter order, so when several arguments are null, the first
			// null one in the list is the one that throws.
			SchemaException.ensure(exportPaths != null);
			SchemaException.ensure(grsHistory != null);
			SchemaException.ensure(ufsHistory != null);
			SchemaException.ensure(serverHistory != null);
			SchemaException.ensure(visualFlags != null);
			SchemaException.ensure(toolbarFlags != null);
			SchemaException.ensure(condSelFlags != null);
			SchemaException.ensure(lang != null);
			SchemaException.ensure(ufsCompConfig != null);
			SchemaException.ensure(mode != null);
			SchemaException.ensure(colors != null);
			SchemaException.ensure(wizards != null);
			SchemaException.ensure(dataLimit != null);
			SchemaException.ensure(ufsFilterConfig != null);
			// Reached only when all fourteen checks passed, so every instance built here has no
			// null part.
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		/// <summary>
		/// The getters return the stored part itself, not a copy. Two configurations made by a
		/// setter chain can return the very same object for an unchanged part.
		/// </summary>
		public virtual ExportPaths getExportPaths()
		{
			return exportPaths;
		}

		public virtual GrsHistory getGrsHistory()
		{
			return grsHistory;
		}

		public virtual FSPathHistory getUfsHistory()
		{
			return ufsHistory;
		}

		public virtual ServerHistory getServerHistory()
		{
			return serverHistory;
		}

		public virtual VisualFlags getVisualFlags()
		{
			return visualFlags;
		}

		public virtual ToolbarFlags getToolbarFlags()
		{
			return toolbarFlags;
		}

		public virtual CondSelFlags getCondSelFlags()
		{
			return condSelFlags;
		}

		public virtual string getLang()
		{
			return lang;
		}

		public virtual UFSCompConfig getUfsCompConfig()
		{
			return ufsCompConfig;
		}

		public virtual ConfigMode getMode()
		{
			return mode;
		}

		public virtual RGBColors getColors()
		{
			return colors;
		}

		public virtual WizardsConfig getWizards()
		{
			return wizards;
		}

		public virtual DataLimit getDataLimit()
		{
			return dataLimit;
		}

		public virtual UFSFilterConfig getUfsFilterConfig()
		{
			return ufsFilterConfig;
		}

		/// <summary>
		/// Every setter keeps the non-null rule, so the null branches in the eq helpers below never
		/// occur for instances built here. A new field must be added to every setter's argument
		/// list in the constructor's order, or a field is silently swapped or dropped.
		/// </summary>
		public virtual Configuration setExportPaths(ExportPaths exportPaths)
		{
			SchemaException.ensure(exportPaths != null);
			// The new instance reuses the other thirteen references as they are. A call such as
			// config.setExportPaths(p).setLang("x") builds two new objects, and the original
			// config is untouched.
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		public virtual Configuration setGrsHistory(GrsHistory grsHistory)
		{
			SchemaException.ensure(grsHistory != null);
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		public virtual Configuration setUfsHistory(FSPathHistory ufsHistory)
		{
			SchemaException.ensure(ufsHistory != null);
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		public virtual Configuration setServerHistory(ServerHistory serverHistory)
		{
			SchemaException.ensure(serverHistory != null);
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		public virtual Configuration setVisualFlags(VisualFlags visualFlags)
		{
			SchemaException.ensure(visualFlags != null);
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		public virtual Configuration setToolbarFlags(ToolbarFlags toolbarFlags)
		{
			SchemaException.ensure(toolbarFlags != null);
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		public virtual Configuration setCondSelFlags(CondSelFlags condSelFlags)
		{
			SchemaException.ensure(condSelFlags != null);
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		public virtual Configuration setLang(string lang)
		{
			// Only null is refused, so setLang with an empty string produces a valid configuration
			// whose lang compares equal to any other empty lang.
			SchemaException.ensure(lang != null);
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		public virtual Configuration setUfsCompConfig(UFSCompConfig ufsCompConfig)
		{
			SchemaException.ensure(ufsCompConfig != null);
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		/// <summary>
		/// Switching between read-only and read-write yields a separate configuration. Code holding
		/// the old instance still sees the old mode.
		/// </summary>
		public virtual Configuration setMode(ConfigMode mode)
		{
			SchemaException.ensure(mode != null);
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		public virtual Configuration setColors(RGBColors colors)
		{
			SchemaException.ensure(colors != null);
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		public virtual Configuration setWizards(WizardsConfig wizards)
		{
			SchemaException.ensure(wizards != null);
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		public virtual Configuration setDataLimit(DataLimit dataLimit)
		{
			SchemaException.ensure(dataLimit != null);
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		public virtual Configuration setUfsFilterConfig(UFSFilterConfig ufsFilterConfig)
		{
			SchemaException.ensure(ufsFilterConfig != null);
			return new Configuration(exportPaths, grsHistory, ufsHistory, serverHistory, visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit, ufsFilterConfig);
		}

		/// <summary>
		/// A null argument or an object of another type fails the is test, so eq runs only with a
		/// Configuration.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is Configuration && eq((Configuration) obj)) ? true : false;
		}

		public virtual bool eq(Configuration obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Passing the instance itself returns true at once, without reading any part.
			if (this == obj)
			{
				return true;
			}
			// The && chain stops at the first field that differs; null and reference-equality
			// checks come first to skip the field-by-field walk.
			return (eqExportPaths(this, obj) && eqGrsHistory(this, obj) && eqUfsHistory(this, obj) && eqServerHistory(this, obj) && eqVisualFlags(this, obj) && eqToolbarFlags(this, obj) && eqCondSelFlags(this, obj) && eqLang(this, obj) && eqUfsCompConfig(this, obj) && eqMode(this, obj) && eqColors(this, obj) && eqWizards(this, obj) && eqDataLimit(this, obj) && eqUfsFilterConfig(this, obj)) ? true : false;
		}

		private static bool eqExportPaths(Configuration o1, Configuration o2)
		{
			ExportPaths exportPaths = o1.getExportPaths();
			ExportPaths exportPaths2 = o2.getExportPaths();
			// Both null counts as equal; exactly one null counts as unequal; otherwise the field's
			// own eq decides.
			return (exportPaths != null) ? ((exportPaths2 != null && exportPaths.eq(exportPaths2)) ? true : false) : ((exportPaths2 != null) ? false : true) ? true : false;
		}

		/// <summary>
		/// Example: if a was built as b.setGrsHistory(h) and h.eq(b.getGrsHistory()) is false,
		/// eqExportPaths passes and this helper returns false, so the chain in eq stops here.
		/// </summary>
		private static bool eqGrsHistory(Configuration o1, Configuration o2)
		{
			GrsHistory grsHistory = o1.getGrsHistory();
			GrsHistory grsHistory2 = o2.getGrsHistory();
			return (grsHistory != null) ? ((grsHistory2 != null && grsHistory.eq(grsHistory2)) ? true : false) : ((grsHistory2 != null) ? false : true) ? true : false;
		}

		private static bool eqUfsHistory(Configuration o1, Configuration o2)
		{
			FSPathHistory fSPathHistory = o1.getUfsHistory();
			FSPathHistory fSPathHistory2 = o2.getUfsHistory();
			return (fSPathHistory != null) ? ((fSPathHistory2 != null && fSPathHistory.eq(fSPathHistory2)) ? true : false) : ((fSPathHistory2 != null) ? false : true) ? true : false;
		}

		private static bool eqServerHistory(Configuration o1, Configuration o2)
		{
			ServerHistory serverHistory = o1.getServerHistory();
			ServerHistory serverHistory2 = o2.getServerHistory();
			return (serverHistory != null) ? ((serverHistory2 != null && serverHistory.eq(serverHistory2)) ? true : false) : ((serverHistory2 != null) ? false : true) ? true : false;
		}

		private static bool eqVisualFlags(Configuration o1, Configuration o2)
		{
			VisualFlags visualFlags = o1.getVisualFlags();
			VisualFlags visualFlags2 = o2.getVisualFlags();
			return (visualFlags != null) ? ((visualFlags2 != null && visualFlags.eq(visualFlags2)) ? true : false) : ((visualFlags2 != null) ? false : true) ? true : false;
		}

		private static bool eqToolbarFlags(Configuration o1, Configuration o2)
		{
			ToolbarFlags toolbarFlags = o1.getToolbarFlags();
			ToolbarFlags toolbarFlags2 = o2.getToolbarFlags();
			return (toolbarFlags != null) ? ((toolbarFlags2 != null && toolbarFlags.eq(toolbarFlags2)) ? true : false) : ((toolbarFlags2 != null) ? false : true) ? true : false;
		}

		private static bool eqCondSelFlags(Configuration o1, Configuration o2)
		{
			CondSelFlags condSelFlags = o1.getCondSelFlags();
			CondSelFlags condSelFlags2 = o2.getCondSelFlags();
			// CondSelFlags.eq compares its one bool. Two flags made by separate create calls with
			// the same value therefore count as equal here.
			return (condSelFlags != null) ? ((condSelFlags2 != null && condSelFlags.eq(condSelFlags2)) ? true : false) : ((condSelFlags2 != null) ? false : true) ? true : false;
		}

		private static bool eqLang(Configuration o1, Configuration o2)
		{
			// Reads the two lang strings through the getters, as every helper here does with its
			// part.
			string text = o1.getLang();
			string text2 = o2.getLang();
			// Strings compare by content, not by reference.
			return (text != null) ? ((text2 != null && StringImpl.equals(text, text2)) ? true : false) : ((text2 != null) ? false : true) ? true : false;
		}

		private static bool eqUfsCompConfig(Configuration o1, Configuration o2)
		{
			UFSCompConfig uFSCompConfig = o1.getUfsCompConfig();
			UFSCompConfig uFSCompConfig2 = o2.getUfsCompConfig();
			return (uFSCompConfig != null) ? ((uFSCompConfig2 != null && uFSCompConfig.eq(uFSCompConfig2)) ? true : false) : ((uFSCompConfig2 != null) ? false : true) ? true : false;
		}

		private static bool eqMode(Configuration o1, Configuration o2)
		{
			ConfigMode configMode = o1.getMode();
			ConfigMode configMode2 = o2.getMode();
			// ConfigMode.eq compares the variant. A read-only and a read-write configuration
			// differ here even if the other thirteen parts match.
			return (configMode != null) ? ((configMode2 != null && configMode.eq(configMode2)) ? true : false) : ((configMode2 != null) ? false : true) ? true : false;
		}

		private static bool eqColors(Configuration o1, Configuration o2)
		{
			RGBColors rGBColors = o1.getColors();
			RGBColors rGBColors2 = o2.getColors();
			return (rGBColors != null) ? ((rGBColors2 != null && rGBColors.eq(rGBColors2)) ? true : false) : ((rGBColors2 != null) ? false : true) ? true : false;
		}

		private static bool eqWizards(Configuration o1, Configuration o2)
		{
			WizardsConfig wizardsConfig = o1.getWizards();
			WizardsConfig wizardsConfig2 = o2.getWizards();
			return (wizardsConfig != null) ? ((wizardsConfig2 != null && wizardsConfig.eq(wizardsConfig2)) ? true : false) : ((wizardsConfig2 != null) ? false : true) ? true : false;
		}

		private static bool eqDataLimit(Configuration o1, Configuration o2)
		{
			DataLimit dataLimit = o1.getDataLimit();
			DataLimit dataLimit2 = o2.getDataLimit();
			return (dataLimit != null) ? ((dataLimit2 != null && dataLimit.eq(dataLimit2)) ? true : false) : ((dataLimit2 != null) ? false : true) ? true : false;
		}

		private static bool eqUfsFilterConfig(Configuration o1, Configuration o2)
		{
			UFSFilterConfig uFSFilterConfig = o1.getUfsFilterConfig();
			UFSFilterConfig uFSFilterConfig2 = o2.getUfsFilterConfig();
			return (uFSFilterConfig != null) ? ((uFSFilterConfig2 != null && uFSFilterConfig.eq(uFSFilterConfig2)) ? true : false) : ((uFSFilterConfig2 != null) ? false : true) ? true : false;
		}

		/// <summary>
		/// Builds text of the form {exportPaths=..., grsHistory=..., ..., ufsFilterConfig=...},
		/// with the parts in declaration order. Each part is rendered by its own ToString through
		/// the object overload of append.
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("exportPaths=");
			sb.append((object) getExportPaths());
			sb.append(", ");
			sb.append("grsHistory=");
			sb.append((object) getGrsHistory());
			sb.append(", ");
			sb.append("ufsHistory=");
			sb.append((object) getUfsHistory());
			sb.append(", ");
			sb.append("serverHistory=");
			sb.append((object) getServerHistory());
			sb.append(", ");
			sb.append("visualFlags=");
			sb.append((object) getVisualFlags());
			sb.append(", ");
			sb.append("toolbarFlags=");
			sb.append((object) getToolbarFlags());
			sb.append(", ");
			sb.append("condSelFlags=");
			sb.append((object) getCondSelFlags());
			sb.append(", ");
			sb.append("lang=");
			// lang goes through the string overload of append, so its text appears as it is, with
			// no quotes.
			sb.append(getLang());
			sb.append(", ");
			sb.append("ufsCompConfig=");
			sb.append((object) getUfsCompConfig());
			sb.append(", ");
			sb.append("mode=");
			sb.append((object) getMode());
			sb.append(", ");
			sb.append("colors=");
			sb.append((object) getColors());
			sb.append(", ");
			sb.append("wizards=");
			sb.append((object) getWizards());
			sb.append(", ");
			sb.append("dataLimit=");
			sb.append((object) getDataLimit());
			sb.append(", ");
			sb.append("ufsFilterConfig=");
			sb.append((object) getUfsFilterConfig());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Each part's hash gets its own added constant before the XOR, so swapping equal-hashing
		/// values between two fields still changes the result. The constants must stay stable only
		/// for the life of a run; the hash is not persisted here.
		/// </summary>
		public override int GetHashCode()
		{
			// The body runs only while the cache holds the zero marker. After the first call,
			// later calls return the stored value without touching the parts.
			if (hash == 0)
			{
				int num = -1563253546;
				// Every part is dereferenced directly. The non-null rule enforced by create and
				// the setters is what keeps these calls from meeting null.
				num ^= exportPaths.GetHashCode() + 1682134602;
				num ^= grsHistory.GetHashCode() + 399423452;
				num ^= ufsHistory.GetHashCode() + -2137148542;
				num ^= serverHistory.GetHashCode() + -1061304191;
				num ^= visualFlags.GetHashCode() + -1849620521;
				num ^= toolbarFlags.GetHashCode() + 2009756956;
				// CondSelFlags caches its own hash, so after its first use this reads a stored
				// int.
				num ^= condSelFlags.GetHashCode() + 297519327;
				// lang is hashed through StringImpl so that equal text gives an equal hash, in
				// step with eqLang.
				num ^= StringImpl.hashCode(this.lang) + -605884610;
				num ^= ufsCompConfig.GetHashCode() + 1441069443;
				// Example: for read-write, ConfigMode.GetHashCode gives 1523 XOR that type's
				// constant. The offset -605841677 is added to that result before it is XORed into
				// num.
				num ^= mode.GetHashCode() + -605841677;
				num ^= colors.GetHashCode() + 1615660736;
				num ^= wizards.GetHashCode() + -1043183336;
				num ^= dataLimit.GetHashCode() + 382474977;
				num ^= ufsFilterConfig.GetHashCode() + -2000087380;
				// A zero result is swapped for the type constant, since 0 is the marker for a hash
				// not yet computed.
				hash = ((num == 0) ? -1563253546 : num);
			}
			// The value returned is either the computed XOR or the type constant standing in for
			// zero. It never depends on the order of calls.
			return hash;
		}

		/// <summary>
		/// The base call makes a shallow copy. The clone shares every part with this instance and
		/// also carries over the cached hash value, which still matches because the parts are the
		/// same.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
