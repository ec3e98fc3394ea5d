/*
 * Represents one configuration command as a tagged value: a readonly variant number from 0 to 22
 * selects the command kind, and a readonly payload object carries its argument when it has one.
 * Static factories build instances and hand out shared singletons for the seven argument-less
 * toggle kinds, while paired is/as methods test the variant and cast the payload back out. The
 * same fixed variant order is walked by match, matchUnpack, ToString and the nested dispatcher,
 * and each ends in an error when no variant fits. Equality and a cached hash code combine variant
 * and payload. The nested MMConv adapts between a handler that takes a whole command and a handler
 * interface with one method per command kind.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;
using genrap.config;
using genrap.config.ui.types;
using genrap.logic.intf.types;
using genrap.odl.intf.types.query;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using DataLimit = genrap.odl.intf.types.query.DataLimit;
	using RGBColors = genrap.logic.intf.types.RGBColors;

	/// <summary>
	/// Instances come only from the static factories because both constructors are private; the
	/// variant picks the command and the payload holds its argument for kinds that have one.
	/// </summary>
	[JavaInterfaces(new String[] {"1;schema/runtime/datatypes/ImmObject;"})]
	public class ConfigCmd:ImmObject
	{
		
		// Mixed into the hash of payload-less variants, and also used as the fallback when a
		// computed hash comes out as zero; nothing else in this class reads it.
		private const int TYPE_HASH = 1199490680;

		// Lazily computed hash cache, where zero means not yet computed, which is why GetHashCode
		// never stores zero.
		private int hash;

		// Discriminator from 0 to 22. Each factory fixes one value and each is test compares
		// against the same literal, so the numbers in the factories, the tests and the constants
		// must stay in step.
		private readonly int variant;

		// Null only for the seven toggle variants (3 to 8 and 13). Every other variant goes
		// through the two-argument constructor, which rejects null, so those always hold a
		// payload.
		private readonly Object value;

		// Toggle commands carry no payload, so one shared instance per toggle variant serves every
		// caller; the matching create factories return these, and eq short-circuits on the
		// identical reference.
		private static readonly ConfigCmd CONST_CONFIGTOGGLESHOWSPECIALSIGNS = new ConfigCmd(3);

		private static readonly ConfigCmd CONST_CONFIGTOGGLESHOWTABLELINES = new ConfigCmd(4);

		private static readonly ConfigCmd CONST_CONFIGTOGGLESHOWALLVARIABLES = new ConfigCmd(5);

		private static readonly ConfigCmd CONST_CONFIGTOGGLESHOWFORMULAS = new ConfigCmd(6);

		private static readonly ConfigCmd CONST_CONFIGTOGGLETOOLBOXVISIBLE = new ConfigCmd(7);

		private static readonly ConfigCmd CONST_CONFIGTOGGLESHOWCONDITIONS = new ConfigCmd(8);

		// Variant 13 sits between payload variants 12 and 14, so the toggle variants do not form
		// one contiguous range.
		private static readonly ConfigCmd CONST_CONFIGTOGGLEMODE = new ConfigCmd(13);

		// Used only for the payload-less toggles; hash starts at zero so the first GetHashCode
		// call computes it.
		private ConfigCmd(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		// Used for every payload variant, including those built by the mk helpers.
		private ConfigCmd(int variant, Object value)
		{
			this.hash = 0;
			// A null payload is rejected here before the variant and value are assigned; this
			// keeps value null only for the toggles, which eq and GetHashCode rely on.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		// Each payload factory pairs one payload type with one fixed variant number, and the as
		// accessor for that number casts value back to the same type, so both sides must agree.
		public static ConfigCmd createOpenConfig(OpenConfigCmd value)
		{
			return new ConfigCmd(0, (Object) value);
		}

		public static ConfigCmd createAddServerToHistory(ServerWithState value)
		{
			return new ConfigCmd(1, (Object) value);
		}

		public static ConfigCmd createSetToolbarFlags(ToolbarFlags value)
		{
			return new ConfigCmd(2, (Object) value);
		}

		public static ConfigCmd createConfigToggleShowSpecialSigns()
		{
			return CONST_CONFIGTOGGLESHOWSPECIALSIGNS;
		}

		public static ConfigCmd createConfigToggleShowTableLines()
		{
			return CONST_CONFIGTOGGLESHOWTABLELINES;
		}

		public static ConfigCmd createConfigToggleShowAllVariables()
		{
			return CONST_CONFIGTOGGLESHOWALLVARIABLES;
		}

		public static ConfigCmd createConfigToggleShowFormulas()
		{
			return CONST_CONFIGTOGGLESHOWFORMULAS;
		}

		public static ConfigCmd createConfigToggleToolboxVisible()
		{
			return CONST_CONFIGTOGGLETOOLBOXVISIBLE;
		}

		public static ConfigCmd createConfigToggleShowConditions()
		{
			return CONST_CONFIGTOGGLESHOWCONDITIONS;
		}

		public static ConfigCmd createConfigSetZoom(Zoom value)
		{
			return new ConfigCmd(9, (Object) value);
		}

		public static ConfigCmd createConfigSetPrintPreviewZoom(Zoom value)
		{
			return new ConfigCmd(10, (Object) value);
		}

		// The only variant whose payload is a string, which is why GetHashCode has a separate
		// string branch.
		public static ConfigCmd createSetLang(String value)
		{
			return new ConfigCmd(11, (Object) value);
		}

		public static ConfigCmd createSetUFSCompConf(UFSCompConfig value)
		{
			return new ConfigCmd(12, (Object) value);
		}

		public static ConfigCmd createConfigToggleMode()
		{
			return CONST_CONFIGTOGGLEMODE;
		}

		public static ConfigCmd createSetUserColors(RGBColors value)
		{
			return new ConfigCmd(14, (Object) value);
		}

		public static ConfigCmd createSetExportPath(ExportPathCmd value)
		{
			return new ConfigCmd(15, (Object) value);
		}

		public static ConfigCmd createSetImagesPath(ImagesPathCmd value)
		{
			return new ConfigCmd(16, (Object) value);
		}

		public static ConfigCmd createSetGrsPath(GrsPathCmd value)
		{
			return new ConfigCmd(17, (Object) value);
		}

		public static ConfigCmd createSetUfnPath(UfnPathCmd value)
		{
			return new ConfigCmd(18, (Object) value);
		}

		public static ConfigCmd createChangeToolbarVisibility(ToolbarType value)
		{
			return new ConfigCmd(19, (Object) value);
		}

		public static ConfigCmd createSetDialogConfig(DialogConfigCmd value)
		{
			return new ConfigCmd(20, (Object) value);
		}

		public static ConfigCmd createSetDataLimit(DataLimit value)
		{
			return new ConfigCmd(21, (Object) value);
		}

		public static ConfigCmd createSetUFSFilterOptions(UFSFilterConfig value)
		{
			return new ConfigCmd(22, (Object) value);
		}

		// The mk helpers take the raw value and wrap it first, so mkOpenConfig(c) builds the same
		// variant-0 command as createOpenConfig(OpenConfigCmd.create(c)); whether the two results
		// are equal then depends on how OpenConfigCmd compares.
		public static ConfigCmd mkOpenConfig(FullConfig config)
		{
			return new ConfigCmd(0, (Object) OpenConfigCmd.create(config));
		}

		// The four path commands, variants 15 to 18, follow the same pattern: the FSPath is
		// wrapped in its own command type, which MyMM.invoke later unwraps with getPath.
		public static ConfigCmd mkSetExportPath(FSPath path)
		{
			return new ConfigCmd(15, (Object) ExportPathCmd.create(path));
		}

		public static ConfigCmd mkSetImagesPath(FSPath path)
		{
			return new ConfigCmd(16, (Object) ImagesPathCmd.create(path));
		}

		public static ConfigCmd mkSetGrsPath(FSPath path)
		{
			return new ConfigCmd(17, (Object) GrsPathCmd.create(path));
		}

		public static ConfigCmd mkSetUfnPath(FSPath path)
		{
			return new ConfigCmd(18, (Object) UfnPathCmd.create(path));
		}

		// Each is test compares only the variant, never the payload; the toggles have is tests but
		// no as accessor because they carry nothing.
		public virtual bool isOpenConfig()
		{
			return this.variant == 0 ? true : false;
		}

		// Accessors guard with the matching is test, so asking a command for another variant's
		// payload fails at the ensure call instead of reaching the cast.
		public virtual OpenConfigCmd asOpenConfig()
		{
			SchemaException.ensure(this.isOpenConfig());
			return (OpenConfigCmd) this.value;
		}

		public virtual bool isAddServerToHistory()
		{
			return this.variant == 1 ? true : false;
		}

		public virtual ServerWithState asAddServerToHistory()
		{
			SchemaException.ensure(this.isAddServerToHistory());
			return (ServerWithState) this.value;
		}

		public virtual bool isSetToolbarFlags()
		{
			return this.variant == 2 ? true : false;
		}

		public virtual ToolbarFlags asSetToolbarFlags()
		{
			SchemaException.ensure(this.isSetToolbarFlags());
			return (ToolbarFlags) this.value;
		}

		// Toggle tests work the same way for the shared singletons and for any copy of them, since
		// only the variant is read.
		public virtual bool isConfigToggleShowSpecialSigns()
		{
			return this.variant == 3 ? true : false;
		}

		public virtual bool isConfigToggleShowTableLines()
		{
			return this.variant == 4 ? true : false;
		}

		public virtual bool isConfigToggleShowAllVariables()
		{
			return this.variant == 5 ? true : false;
		}

		public virtual bool isConfigToggleShowFormulas()
		{
			return this.variant == 6 ? true : false;
		}

		public virtual bool isConfigToggleToolboxVisible()
		{
			return this.variant == 7 ? true : false;
		}

		public virtual bool isConfigToggleShowConditions()
		{
			return this.variant == 8 ? true : false;
		}

		public virtual bool isConfigSetZoom()
		{
			return this.variant == 9 ? true : false;
		}

		public virtual Zoom asConfigSetZoom()
		{
			SchemaException.ensure(this.isConfigSetZoom());
			return (Zoom) this.value;
		}

		public virtual bool isConfigSetPrintPreviewZoom()
		{
			return this.variant == 10 ? true : false;
		}

		public virtual Zoom asConfigSetPrintPreviewZoom()
		{
			SchemaException.ensure(this.isConfigSetPrintPreviewZoom());
			return (Zoom) this.value;
		}

		public virtual bool isSetLang()
		{
			return this.variant == 11 ? true : false;
		}

		public virtual String asSetLang()
		{
			SchemaException.ensure(this.isSetLang());
			return (String) this.value;
		}

		public virtual bool isSetUFSCompConf()
		{
			return this.variant == 12 ? true : false;
		}

		public virtual UFSCompConfig asSetUFSCompConf()
		{
			SchemaException.ensure(this.isSetUFSCompConf());
			return (UFSCompConfig) this.value;
		}

		public virtual bool isConfigToggleMode()
		{
			return this.variant == 13 ? true : false;
		}

		public virtual bool isSetUserColors()
		{
			return this.variant == 14 ? true : false;
		}

		public virtual RGBColors asSetUserColors()
		{
			SchemaException.ensure(this.isSetUserColors());
			return (RGBColors) this.value;
		}

		public virtual bool isSetExportPath()
		{
			return this.variant == 15 ? true : false;
		}

		public virtual ExportPathCmd asSetExportPath()
		{
			SchemaException.ensure(this.isSetExportPath());
			return (ExportPathCmd) this.value;
		}

		public virtual bool isSetImagesPath()
		{
			return this.variant == 16 ? true : false;
		}

		public virtual ImagesPathCmd asSetImagesPath()
		{
			SchemaException.ensure(this.isSetImagesPath());
			return (ImagesPathCmd) this.value;
		}

		public virtual bool isSetGrsPath()
		{
			return this.variant == 17 ? true : false;
		}

		public virtual GrsPathCmd asSetGrsPath()
		{
			SchemaException.ensure(this.isSetGrsPath());
			return (GrsPathCmd) this.value;
		}

		public virtual bool isSetUfnPath()
		{
			return this.variant == 18 ? true : false;
		}

		public virtual UfnPathCmd asSetUfnPath()
		{
			SchemaException.ensure(this.isSetUfnPath());
			return (UfnPathCmd) this.value;
		}

		public virtual bool isChangeToolbarVisibility()
		{
			return this.variant == 19 ? true : false;
		}

		public virtual ToolbarType asChangeToolbarVisibility()
		{
			SchemaException.ensure(this.isChangeToolbarVisibility());
			return (ToolbarType) this.value;
		}

		public virtual bool isSetDialogConfig()
		{
			return this.variant == 20 ? true : false;
		}

		public virtual DialogConfigCmd asSetDialogConfig()
		{
			SchemaException.ensure(this.isSetDialogConfig());
			return (DialogConfigCmd) this.value;
		}

		public virtual bool isSetDataLimit()
		{
			return this.variant == 21 ? true : false;
		}

		public virtual DataLimit asSetDataLimit()
		{
			SchemaException.ensure(this.isSetDataLimit());
			return (DataLimit) this.value;
		}

		public virtual bool isSetUFSFilterOptions()
		{
			return this.variant == 22 ? true : false;
		}

		public virtual UFSFilterConfig asSetUFSFilterOptions()
		{
			SchemaException.ensure(this.isSetUFSFilterOptions());
			return (UFSFilterConfig) this.value;
		}

		// Walks the variants in declaration order. Every known variant leaves without doing
		// anything, so the only visible effect is that a command with an unknown variant reaches
		// Err.errM(this).
		public virtual void match()
		{
			if (this.isOpenConfig())
			{
				
			}
			else if (this.isAddServerToHistory())
			{
				
			}
			else if (this.isSetToolbarFlags())
			{
				
			}
			else if (this.isConfigToggleShowSpecialSigns())
			{
				
			}
			else if (this.isConfigToggleShowTableLines())
			{
				
			}
			else if (this.isConfigToggleShowAllVariables())
			{
				
			}
			else if (this.isConfigToggleShowFormulas())
			{
				
			}
			else if (this.isConfigToggleToolboxVisible())
			{
				
			}
			else if (this.isConfigToggleShowConditions())
			{
				
			}
			else if (this.isConfigSetZoom())
			{
				
			}
			else if (this.isConfigSetPrintPreviewZoom())
			{
				
			}
			else if (this.isSetLang())
			{
				
			}
			else if (this.isSetUFSCompConf())
			{
				
			}
			else if (this.isConfigToggleMode())
			{
				
			}
			else if (this.isSetUserColors())
			{
				
			}
			else if (this.isSetExportPath())
			{
				
			}
			else if (this.isSetImagesPath())
			{
				
			}
			else if (this.isSetGrsPath())
			{
				
			}
			else if (this.isSetUfnPath())
			{
				
			}
			else if (this.isChangeToolbarVisibility())
			{
				
			}
			else if (this.isSetDialogConfig())
			{
				
			}
			else if (this.isSetDataLimit())
			{
				
			}
			else
			{
				// Variant 22 is the last one; a command failing this test matched none of the 23
				// variants.
				if (this.isSetUFSFilterOptions())
				{
					return;
				}
				throw Err.errM(this);
			}
		}

		// Same walk as match, but each payload variant also calls its as accessor, which repeats
		// the variant check and performs the cast. The results are discarded, so only those checks
		// and casts run.
		public virtual void matchUnpack()
		{
			if (this.isOpenConfig())
			{
				this.asOpenConfig();
			}
			else if (this.isAddServerToHistory())
			{
				this.asAddServerToHistory();
			}
			else if (this.isSetToolbarFlags())
			{
				this.asSetToolbarFlags();
			}
			else if (this.isConfigToggleShowSpecialSigns())
			{
				
			}
			else if (this.isConfigToggleShowTableLines())
			{
				
			}
			else if (this.isConfigToggleShowAllVariables())
			{
				
			}
			else if (this.isConfigToggleShowFormulas())
			{
				
			}
			else if (this.isConfigToggleToolboxVisible())
			{
				
			}
			else if (this.isConfigToggleShowConditions())
			{
				
			}
			else if (this.isConfigSetZoom())
			{
				this.asConfigSetZoom();
			}
			else if (this.isConfigSetPrintPreviewZoom())
			{
				this.asConfigSetPrintPreviewZoom();
			}
			else if (this.isSetLang())
			{
				this.asSetLang();
			}
			else if (this.isSetUFSCompConf())
			{
				this.asSetUFSCompConf();
			}
			else if (this.isConfigToggleMode())
			{
				
			}
			else if (this.isSetUserColors())
			{
				this.asSetUserColors();
			}
			else if (this.isSetExportPath())
			{
				this.asSetExportPath();
			}
			else if (this.isSetImagesPath())
			{
				this.asSetImagesPath();
			}
			else if (this.isSetGrsPath())
			{
				this.asSetGrsPath();
			}
			else if (this.isSetUfnPath())
			{
				this.asSetUfnPath();
			}
			else if (this.isChangeToolbarVisibility())
			{
				this.asChangeToolbarVisibility();
			}
			else if (this.isSetDialogConfig())
			{
				this.asSetDialogConfig();
			}
			else if (this.isSetDataLimit())
			{
				this.asSetDataLimit();
			}
			else
			{
				// Inverted form of the last test: an unknown variant throws, otherwise the filter
				// payload is unpacked like the others.
				if (!this.isSetUFSFilterOptions())
				{
					throw Err.errM(this);
				}
				this.asSetUFSFilterOptions();
			}
		}

		// Toggle variants print as their bare name, for example configToggleMode; payload variants
		// print as name(payload) using the payload's own text, so a language string x gives
		// setLang(x).
		public override String ToString()
		{
			if (this.isOpenConfig())
			{
				// StringBuffer builds the prefix and payload text, and the closing parenthesis is
				// added with string concatenation after ToString.
				return new StringBuffer().append("openConfig(").
					append((Object) this.asOpenConfig()).ToString() + ")";
			}
			if (this.isAddServerToHistory())
			{
				return new StringBuffer().append("addServerToHistory(").
					append((Object) this.asAddServerToHistory()).ToString() +
				       ")";
			}
			if (this.isSetToolbarFlags())
			{
				return new StringBuffer().append("setToolbarFlags(").
					append((Object) this.asSetToolbarFlags()).ToString() +
				       ")";
			}
			if (this.isConfigToggleShowSpecialSigns())
			{
				return "configToggleShowSpecialSigns";
			}
			if (this.isConfigToggleShowTableLines())
			{
				return "configToggleShowTableLines";
			}
			if (this.isConfigToggleShowAllVariables())
			{
				return "configToggleShowAllVariables";
			}
			if (this.isConfigToggleShowFormulas())
			{
				return "configToggleShowFormulas";
			}
			if (this.isConfigToggleToolboxVisible())
			{
				return "configToggleToolboxVisible";
			}
			if (this.isConfigToggleShowConditions())
			{
				return "configToggleShowConditions";
			}
			if (this.isConfigSetZoom())
			{
				return new StringBuffer().append("configSetZoom(").
					append((Object) this.asConfigSetZoom()).ToString() + ")";
			}
			if (this.isConfigSetPrintPreviewZoom())
			{
				return new StringBuffer().append("configSetPrintPreviewZoom(").
					append((Object) this.asConfigSetPrintPreviewZoom()).
					ToString() + ")";
			}
			if (this.isSetLang())
			{
				// The string payload is appended directly, without the Object cast used in the
				// other branches.
				return new StringBuffer().append("setLang(").append(this.
					asSetLang()).ToString() + ")";
			}
			if (this.isSetUFSCompConf())
			{
				return new StringBuffer().append("setUFSCompConf(").append((
					Object) this.asSetUFSCompConf()).ToString() + ")";
			}
			if (this.isConfigToggleMode())
			{
				return "configToggleMode";
			}
			if (this.isSetUserColors())
			{
				return new StringBuffer().append("setUserColors(").append((
					Object) this.asSetUserColors()).ToString() + ")";
			}
			if (this.isSetExportPath())
			{
				return new StringBuffer().append("setExportPath(").append((
					Object) this.asSetExportPath()).ToString() + ")";
			}
			if (this.isSetImagesPath())
			{
				return new StringBuffer().append("setImagesPath(").append((
					Object) this.asSetImagesPath()).ToString() + ")";
			}
			if (this.isSetGrsPath())
			{
				return new StringBuffer().append("setGrsPath(").append((
					Object) this.asSetGrsPath()).ToString() + ")";
			}
			if (this.isSetUfnPath())
			{
				return new StringBuffer().append("setUfnPath(").append((
					Object) this.asSetUfnPath()).ToString() + ")";
			}
			if (this.isChangeToolbarVisibility())
			{
				return new StringBuffer().append("changeToolbarVisibility(").
					append((Object) this.asChangeToolbarVisibility()).
					ToString() + ")";
			}
			if (this.isSetDialogConfig())
			{
				return new StringBuffer().append("setDialogConfig(").append(
					(Object) this.asSetDialogConfig()).ToString() + ")";
			}
			if (this.isSetDataLimit())
			{
				return new StringBuffer().append("setDataLimit(").append((
					Object) this.asSetDataLimit()).ToString() + ")";
			}
			if (this.isSetUFSFilterOptions())
			{
				return new StringBuffer().append("setUFSFilterOptions(").
					append((Object) this.asSetUFSFilterOptions()).ToString() +
				       ")";
			}
			// Reached only for a variant outside 0 to 22, which no factory in this class produces;
			// this path uses SchemaException.err, whereas match and matchUnpack use Err.errM.
			throw SchemaException.err();
		}

		// Null is never equal, and identical references are equal at once, which covers the toggle
		// singletons. Otherwise the variants must match and the payloads must both be null or
		// compare equal with Equals. For example, createConfigSetZoom(z) and
		// createConfigSetPrintPreviewZoom(z) are not equal because their variants are 9 and 10.
		public virtual bool eq(ConfigCmd obj)
		{
			return obj != null && (((Object) this) == ((Object) obj) || 
			                       this.variant == obj.variant && 
			                       ((this.value == null ? 
			                                           obj.value == null : 
			                                                              obj.value != null && 
			                                                              this.value.Equals(obj.value)))) ? true : 
				       false;
		}

		// Only a ConfigCmd argument can be equal; any other object, and null, gives false because
		// the type test fails.
		public override bool Equals(Object obj)
		{
			return obj is ConfigCmd && this.eq((ConfigCmd) obj) ? true : 
				       false;
		}

		// Computed once and cached in hash; caching works because variant and value are readonly.
		// Equal commands get equal hashes as long as the payload's hash agrees with its Equals.
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Variant term first: variant 0 gives 0*(0-79)+1601 = 1601 and variant 3 gives
				// 3*(3-79)+1601 = -228+1601 = 1373. Two variants could share a base only if they
				// summed to 79, so the bases for 0 to 22 are all distinct.
				int hc = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					// Strings are hashed with StringImpl.hashCode and every other payload with
					// ObjectImpl.hashCode.
					hc ^= (this.value is string ? 
					       StringImpl.hashCode((string) this.value) : 
					       ObjectImpl.hashCode(this.value));
				}
				else
				{
					// Payload-less toggles mix in TYPE_HASH instead, so the special-signs toggle
					// hashes to 1373 XOR TYPE_HASH.
					hc ^= TYPE_HASH;
				}
				// A zero result would look like an empty cache and be recomputed on every call, so
				// it is replaced by TYPE_HASH.
				this.hash = hc != 0 ? hc : TYPE_HASH;
			}
			return this.hash;
		}

		[JavaThrownExceptions(new String[]{"1;java/lang/CloneNotSupportedException;"})]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			// ObjectImpl.clone(this) is called before base.MemberwiseClone, so anything it throws
			// stops the copy; its return value is not used.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		// Single-callback handler form: one invoke receives the whole command and must tell the
		// variants apart itself.
		[JavaInterface]
		[JavaFlags(1545)]
		public interface MM
		{
			void invoke(ConfigCmd cmd);
		}

		// Per-command handler form, with one method per variant that receives the argument rather
		// than a ConfigCmd.
		[JavaInterface]
		[JavaFlags(1545)]
		public interface MMIntf
		{
			/// <summary>
			/// Takes the FullConfig itself, not the OpenConfigCmd wrapper that the command stores;
			/// the adapters wrap and unwrap it.
			/// </summary>
			void openConfig(FullConfig config);
			void addServerToHistory(ServerWithState value);
			void setToolbarFlags(ToolbarFlags value);
			void configToggleShowSpecialSigns();
			void configToggleShowTableLines();
			void configToggleShowAllVariables();
			void configToggleShowFormulas();
			void configToggleToolboxVisible();
			void configToggleShowConditions();
			void configSetZoom(Zoom value);
			void configSetPrintPreviewZoom(Zoom value);
			void setLang(String value);
			void setUFSCompConf(UFSCompConfig value);
			void configToggleMode();
			void setUserColors(RGBColors value);
			/// <summary>
			/// The four path methods likewise take a bare FSPath, while setDialogConfig below
			/// receives its DialogConfigCmd as stored.
			/// </summary>
			void setExportPath(FSPath path);
			void setImagesPath(FSPath path);
			void setGrsPath(FSPath path);
			void setUfnPath(FSPath path);
			void changeToolbarVisibility(ToolbarType value);
			void setDialogConfig(DialogConfigCmd value);
			void setDataLimit(DataLimit value);
			void setUFSFilterOptions(UFSFilterConfig value);
		}

		// Converts between the two handler forms; each adapter holds only the handler it wraps.
		[JavaFlags(41)]
		public class MMConv
		{
			/// <summary>
			/// Each MMIntf call on the result builds the matching ConfigCmd and passes it to
			/// mm.invoke.
			/// </summary>
			public static MMIntf asIntf(MM mm)
			{
				return new MMConv.MyMMIntf(mm);
			}

			/// <summary>
			/// The result's invoke sends a command to the single MMIntf method for its variant.
			/// </summary>
			public static MM asSimple(MMIntf mm)
			{
				return new MMConv.MyMM(mm);
			}

			[JavaFlags(42)]
			[JavaInterfaces(new String[] {"1;genrap/logic/intf/appliers/ConfigCmd+MM;"}
				)]
			private class MyMM:ConfigCmd.MM
			{
				private readonly MMIntf mm;

				public MyMM(MMIntf mm)
				{
					this.mm = mm;
				}

				// Tests variants in the same order as match. Wrapped payloads (open config and the
				// four paths) are unwrapped with getConfig or getPath before the call, other
				// payloads pass straight through, and toggles call methods with no arguments.
				public virtual void invoke(ConfigCmd cmd)
				{
					if (cmd.isOpenConfig())
					{
						OpenConfigCmd openCmd = cmd.asOpenConfig();
						mm.openConfig(openCmd.getConfig());
					}
					else if (cmd.isAddServerToHistory())
					{
						mm.addServerToHistory(cmd.asAddServerToHistory());
					}
					else if (cmd.isSetToolbarFlags())
					{
						mm.setToolbarFlags(cmd.asSetToolbarFlags());
					}
					else if (cmd.isConfigToggleShowSpecialSigns())
					{
						mm.configToggleShowSpecialSigns();
					}
					else if (cmd.isConfigToggleShowTableLines())
					{
						mm.configToggleShowTableLines();
					}
					else if (cmd.isConfigToggleShowAllVariables())
					{
						mm.configToggleShowAllVariables();
					}
					else if (cmd.isConfigToggleShowFormulas())
					{
						mm.configToggleShowFormulas();
					}
					else if (cmd.isConfigToggleToolboxVisible())
					{
						mm.configToggleToolboxVisible();
					}
					else if (cmd.isConfigToggleShowConditions())
					{
						mm.configToggleShowConditions();
					}
					else if (cmd.isConfigSetZoom())
					{
						mm.configSetZoom(cmd.asConfigSetZoom());
					}
					else if (cmd.isConfigSetPrintPreviewZoom())
					{
						mm.configSetPrintPreviewZoom(
							cmd.asConfigSetPrintPreviewZoom());
					}
					else if (cmd.isSetLang())
					{
						mm.setLang(cmd.asSetLang());
					}
					else if (cmd.isSetUFSCompConf())
					{
						mm.setUFSCompConf(cmd.asSetUFSCompConf());
					}
					else if (cmd.isConfigToggleMode())
					{
						mm.configToggleMode();
					}
					else if (cmd.isSetUserColors())
					{
						mm.setUserColors(cmd.asSetUserColors());
					}
					else if (cmd.isSetExportPath())
					{
						ExportPathCmd exportCmd = cmd.asSetExportPath();
						mm.setExportPath(exportCmd.getPath());
					}
					else if (cmd.isSetImagesPath())
					{
						ImagesPathCmd imagesCmd = cmd.asSetImagesPath();
						mm.setImagesPath(imagesCmd.getPath());
					}
					else if (cmd.isSetGrsPath())
					{
						GrsPathCmd grsCmd = cmd.asSetGrsPath();
						mm.setGrsPath(grsCmd.getPath());
					}
					else if (cmd.isSetUfnPath())
					{
						UfnPathCmd ufnCmd = cmd.asSetUfnPath();
						mm.setUfnPath(ufnCmd.getPath());
					}
					else if (cmd.isChangeToolbarVisibility())
					{
						mm.changeToolbarVisibility(
							cmd.asChangeToolbarVisibility());
					}
					else if (cmd.isSetDialogConfig())
					{
						mm.setDialogConfig(cmd.asSetDialogConfig());
					}
					else if (cmd.isSetDataLimit())
					{
						mm.setDataLimit(cmd.asSetDataLimit());
					}
					else
					{
						if (cmd.isSetUFSFilterOptions())
						{
							mm.setUFSFilterOptions(
								cmd.asSetUFSFilterOptions());
							return;
						}
						// Unknown variant; unlike match, this throws Err.err() without passing the
						// command.
						throw Err.err();
					}
				}

				[JavaThrownExceptions(
					new String[]{"1;java/lang/CloneNotSupportedException;"})]
				[JavaFlags(4227077)]
				public virtual Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override String ToString()
				{
					// Reports the adapter object itself via ObjectImpl.jloToString, not the
					// handler it wraps.
					return ObjectImpl.jloToString(this);
				}

			}

			/// <summary>
			/// Inverse of MyMM: turns each per-command call into a ConfigCmd for the wrapped
			/// single-callback handler.
			/// </summary>
			[JavaFlags(42)]
			[JavaInterfaces(new String[] {"1;genrap/logic/intf/appliers/ConfigCmd+MMIntf;"
				       })]
			private class MyMMIntf:ConfigCmd.MMIntf
			{
				private readonly ConfigCmd.MM mm;

				public MyMMIntf(ConfigCmd.MM mm)
				{
					this.mm = mm;
				}

				// Wraps the FullConfig in an OpenConfigCmd first, the same construction
				// mkOpenConfig uses, because variant 0 stores the wrapper.
				public virtual void openConfig(FullConfig config)
				{
					mm.invoke(ConfigCmd.createOpenConfig(
						OpenConfigCmd.create(config)));
				}

				public virtual void addServerToHistory(ServerWithState value)
				{
					mm.invoke(ConfigCmd.createAddServerToHistory(value));
				}

				public virtual void setToolbarFlags(ToolbarFlags value)
				{
					mm.invoke(ConfigCmd.createSetToolbarFlags(value));
				}

				public virtual void configToggleShowSpecialSigns()
				{
					// Toggle calls pass the shared singleton, so a handler comparing by reference
					// sees the same object on every call.
					mm.invoke(ConfigCmd.createConfigToggleShowSpecialSigns());
				}

				public virtual void configToggleShowTableLines()
				{
					mm.invoke(ConfigCmd.createConfigToggleShowTableLines());
				}

				public virtual void configToggleShowAllVariables()
				{
					mm.invoke(ConfigCmd.createConfigToggleShowAllVariables());
				}

				public virtual void configToggleShowFormulas()
				{
					mm.invoke(ConfigCmd.createConfigToggleShowFormulas());
				}

				public virtual void configToggleToolboxVisible()
				{
					mm.invoke(ConfigCmd.createConfigToggleToolboxVisible());
				}

				public virtual void configToggleShowConditions()
				{
					mm.invoke(ConfigCmd.createConfigToggleShowConditions());
				}

				public virtual void configSetZoom(Zoom value)
				{
					mm.invoke(ConfigCmd.createConfigSetZoom(value));
				}

				public virtual void configSetPrintPreviewZoom(Zoom value)
				{
					mm.invoke(ConfigCmd.createConfigSetPrintPreviewZoom(value));
				}

				public virtual void setLang(String value)
				{
					// A null language string reaches the two-argument constructor and is rejected
					// there, like a null passed to any other payload method.
					mm.invoke(ConfigCmd.createSetLang(value));
				}

				public virtual void setUFSCompConf(UFSCompConfig value)
				{
					mm.invoke(ConfigCmd.createSetUFSCompConf(value));
				}

				public virtual void configToggleMode()
				{
					mm.invoke(ConfigCmd.createConfigToggleMode());
				}

				public virtual void setUserColors(RGBColors value)
				{
					mm.invoke(ConfigCmd.createSetUserColors(value));
				}

				// Path setters wrap the FSPath in the command type for their variant, mirroring
				// the getPath unwrapping in MyMM.invoke.
				public virtual void setExportPath(FSPath path)
				{
					mm.invoke(ConfigCmd.createSetExportPath(
						ExportPathCmd.create(path)));
				}

				public virtual void setImagesPath(FSPath path)
				{
					mm.invoke(ConfigCmd.createSetImagesPath(
						ImagesPathCmd.create(path)));
				}

				public virtual void setGrsPath(FSPath path)
				{
					mm.invoke(ConfigCmd.createSetGrsPath(
						GrsPathCmd.create(path)));
				}

				public virtual void setUfnPath(FSPath path)
				{
					mm.invoke(ConfigCmd.createSetUfnPath(
						UfnPathCmd.create(path)));
				}

				public virtual void changeToolbarVisibility(ToolbarType value)
				{
					mm.invoke(ConfigCmd.createChangeToolbarVisibility(value));
				}

				public virtual void setDialogConfig(DialogConfigCmd value)
				{
					mm.invoke(ConfigCmd.createSetDialogConfig(value));
				}

				public virtual void setDataLimit(DataLimit value)
				{
					mm.invoke(ConfigCmd.createSetDataLimit(value));
				}

				public virtual void setUFSFilterOptions(UFSFilterConfig value)
				{
					mm.invoke(ConfigCmd.createSetUFSFilterOptions(value));
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions(new String[]{"1;java/lang/CloneNotSupportedException;"}
					)]
				public virtual Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}

			}
			
			/// <summary>
			/// MMConv is used through its static methods; this constructor sets no state.
			/// </summary>
			public MMConv()
			{
			}

			[JavaThrownExceptions(new String[]{"1;java/lang/CloneNotSupportedException;"
				           })]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

		}
	}
}
