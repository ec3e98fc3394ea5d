/*
 * Represents eight import-wizard header kinds as an immutable value that carries one integer,
 * variant, numbered 0 to 7. Each kind is built once as a shared static instance, and its create
 * method returns that instance. The is methods each compare variant with one fixed number. match,
 * ToString, equality and hashing all work from that same number. Because a clone has the same
 * variant in a new object, callers should compare headers with eq or Equals rather than by
 * reference.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataSourceNormalHeader : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Fixed per-type constant that GetHashCode XORs into every result.
		/// </summary>
		private const int TYPE_HASH = -1504252039;

		/// <summary>
		/// These eight instances are made when the class is initialized; their variant numbers must
		/// stay in step with the is methods and the ToString names.
		/// </summary>
		private static readonly genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader CONST_IMPORTWIZARDCHOOSESOURCE = new genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader(0);

		private static readonly genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader CONST_IMPORTWIZARDMSSQLMSG = new genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader(1);

		private static readonly genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader CONST_IMPORTWIZARDORACLEMSG = new genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader(2);

		private static readonly genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader CONST_IMPORTWIZARDDB2MSG = new genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader(3);

		private static readonly genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader CONST_IMPORTWIZARDXMLMSG = new genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader(4);

		private static readonly genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader CONST_IMPORTWIZARDMULTIDSMSG = new genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader(5);

		private static readonly genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader CONST_IMPORTWIZARDLOTUSMSG = new genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader(6);

		private static readonly genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader CONST_IMPORTWIZARDSQLCOMMANDSMSG = new genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader(7);

		/// <summary>
		/// The only state, so two headers are equal exactly when their variant numbers match.
		/// </summary>
		private readonly int variant;

		/// <summary>
		/// Private, so the only instances made here are the eight shared constants.
		/// </summary>
		private DataSourceNormalHeader(int variant) : base()
		{
			this.variant = variant;
		}

		/// <summary>
		/// Returns the same shared instance on every call rather than a new object; the other seven
		/// create methods do the same for their own kinds.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader createImportWizardChooseSource()
		{
			return genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.CONST_IMPORTWIZARDCHOOSESOURCE;
		}

		public static genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader createImportWizardMssqlMsg()
		{
			return genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.CONST_IMPORTWIZARDMSSQLMSG;
		}

		public static genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader createImportWizardOracleMsg()
		{
			return genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.CONST_IMPORTWIZARDORACLEMSG;
		}

		public static genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader createImportWizardDb2Msg()
		{
			return genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.CONST_IMPORTWIZARDDB2MSG;
		}

		public static genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader createImportWizardXmlMsg()
		{
			return genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.CONST_IMPORTWIZARDXMLMSG;
		}

		public static genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader createImportWizardMultiDSMsg()
		{
			return genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.CONST_IMPORTWIZARDMULTIDSMSG;
		}

		public static genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader createImportWizardLotusMsg()
		{
			return genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.CONST_IMPORTWIZARDLOTUSMSG;
		}

		public static genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader createImportWizardSqlCommandsMsg()
		{
			return genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader.CONST_IMPORTWIZARDSQLCOMMANDSMSG;
		}

		/// <summary>
		/// Works as a check that this value is one of the eight kinds: it tests variants 0 through
		/// 7 in order and returns quietly on the first match.
		/// </summary>
		public virtual void match()
		{
			if (this.isImportWizardChooseSource())
			{
				return;
			}
			if (this.isImportWizardMssqlMsg())
			{
				return;
			}
			if (this.isImportWizardOracleMsg())
			{
				return;
			}
			if (this.isImportWizardDb2Msg())
			{
				return;
			}
			if (this.isImportWizardXmlMsg())
			{
				return;
			}
			if (this.isImportWizardMultiDSMsg())
			{
				return;
			}
			if (this.isImportWizardLotusMsg())
			{
				return;
			}
			// This is the last test, so only a variant outside 0 to 7 reaches the throw, which
			// passes this object to Err.errM.
			if (!this.isImportWizardSqlCommandsMsg())
			{
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Each is method compares variant with one number; for any value exactly one of the eight
		/// returns true, or none if variant is outside 0 to 7.
		/// </summary>
		public virtual bool isImportWizardChooseSource()
		{
			return this.variant == 0;
		}

		public virtual bool isImportWizardMssqlMsg()
		{
			return this.variant == 1;
		}

		public virtual bool isImportWizardOracleMsg()
		{
			return this.variant == 2;
		}

		public virtual bool isImportWizardDb2Msg()
		{
			return this.variant == 3;
		}

		public virtual bool isImportWizardXmlMsg()
		{
			return this.variant == 4;
		}

		public virtual bool isImportWizardMultiDSMsg()
		{
			return this.variant == 5;
		}

		public virtual bool isImportWizardLotusMsg()
		{
			return this.variant == 6;
		}

		public virtual bool isImportWizardSqlCommandsMsg()
		{
			return this.variant == 7;
		}

		/// <summary>
		/// Maps each variant to a fixed name, for example variant 3 gives "importWizardDb2Msg"; any
		/// variant outside 0 to 7 throws from SchemaException.err instead of returning a string.
		/// </summary>
		public override string ToString()
		{
			if (this.isImportWizardChooseSource())
			{
				return "importWizardChooseSource";
			}
			if (this.isImportWizardMssqlMsg())
			{
				return "importWizardMssqlMsg";
			}
			if (this.isImportWizardOracleMsg())
			{
				return "importWizardOracleMsg";
			}
			if (this.isImportWizardDb2Msg())
			{
				return "importWizardDb2Msg";
			}
			if (this.isImportWizardXmlMsg())
			{
				return "importWizardXmlMsg";
			}
			if (this.isImportWizardMultiDSMsg())
			{
				return "importWizardMultiDSMsg";
			}
			if (this.isImportWizardLotusMsg())
			{
				return "importWizardLotusMsg";
			}
			if (this.isImportWizardSqlCommandsMsg())
			{
				return "importWizardSqlCommandsMsg";
			}
			throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// A null argument gives false; otherwise only the variant numbers are compared.
		/// </summary>
		public virtual bool eq(genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader obj)
		{
			return obj != null ? this.variant == obj.variant : false;
		}

		/// <summary>
		/// Anything that is not a header, null included, fails the is test and gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader ? this.eq((genrap.ui.appLogic.mgrs.types.DataSourceNormalHeader)obj) : false;
		}

		public override int GetHashCode()
		{
			// Addition binds tighter than XOR, so for variant 2 this is 2 * (2 - 79) + 1601 = -154
			// + 1601 = 1447, and 1447 is then XORed with TYPE_HASH.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// First calls ObjectImpl.clone on this, which the attribute declares can throw
			// CloneNotSupportedException, and then returns a shallow copy that shares the same
			// variant.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
