/*
 * Represents one of five immutable commands for the XML data-source step as a tagged value, where
 * an int variant from 0 to 4 selects the case and a single object field holds that case's payload.
 * Factory methods build each case, and the two mk helpers first make a
 * DataSourceXmlFileChooserParams from a history file and a path. The payload-free case 4 always
 * hands out one shared instance. Each isX test checks the tag, and each asX accessor checks the
 * tag again before casting the payload, so callers test first and then unpack. Equality compares
 * tag and payload, and the hash is computed lazily and cached.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap;

namespace genrap.ui.appLogic.mgrs.types
{
	public class DataSourceXmlStepExtCmd : ImmObject 
	{
		/// <summary>
		/// Mixed into the hash when there is no payload, and used in place of a computed hash of
		/// zero, so the cache field can keep zero as its "not yet computed" mark.
		/// </summary>
		private const int TYPE_HASH = 1376082999;
		
		/// <summary>
		/// Cached hash, where zero means not yet computed; recomputing gives the same result
		/// because variant and value never change.
		/// </summary>
		private int hash;
		/// <summary>
		/// Shared instance for the payload-free variant 4.
		/// </summary>
		private static readonly DataSourceXmlStepExtCmd CONST_RUNXMLSTEPINITIALFOCUSEXTCMD = new DataSourceXmlStepExtCmd(4);
		/// <summary>
		/// Case tag: 0 and 1 carry file-chooser params, 2 and 3 carry a path string, and 4 carries
		/// nothing.
		/// </summary>
		private readonly int variant;
		private readonly Object value;
		
		public static DataSourceXmlStepExtCmd createOpenXmlFileChooserExtCmd(DataSourceXmlFileChooserParams value)
		{
			return new DataSourceXmlStepExtCmd(0, value);
		}
		
		public static DataSourceXmlStepExtCmd createOpenXsdFileChooserExtCmd(DataSourceXmlFileChooserParams value)
		{
			return new DataSourceXmlStepExtCmd(1, value);
		}
		
		public static DataSourceXmlStepExtCmd createSetXmlFileExtCmd(String value)
		{
			return new DataSourceXmlStepExtCmd(2, value);
		}
		
		public static DataSourceXmlStepExtCmd createSetXsdFileExtCmd(String value)
		{
			return new DataSourceXmlStepExtCmd(3, value);
		}
		
		public static DataSourceXmlStepExtCmd createRunXmlStepInitialFocusExtCmd()
		{
			return CONST_RUNXMLSTEPINITIALFOCUSEXTCMD;
		}
		
		public static DataSourceXmlStepExtCmd mkOpenXmlFileChooserExtCmd(genrap.config.XMLFile xmlHistFile, String xmlPath)
		{
			return createOpenXmlFileChooserExtCmd(DataSourceXmlFileChooserParams.create(xmlHistFile, xmlPath));
		}
		
		public static DataSourceXmlStepExtCmd mkOpenXsdFileChooserExtCmd(genrap.config.XMLFile xmlHistFile, String xmlPath)
		{
			return createOpenXsdFileChooserExtCmd(DataSourceXmlFileChooserParams.create(xmlHistFile, xmlPath));
		}
		
		/// <summary>
		/// Used only for the shared payload-free instance, which leaves value null.
		/// </summary>
		private DataSourceXmlStepExtCmd(int variant)
		{
			{
				hash = 0;
			}
			
			this.variant = variant;
			value = null;
		}
		
		private DataSourceXmlStepExtCmd(int variant, Object value)
		{
			{
				hash = 0;
			}
			
			// Payload cases reject null, so a null value appears only through the payload-free
			// constructor.
			SchemaException.ensure(value != null);
			
			this.variant = variant;
			this.value = value;
		}
		
		public virtual Boolean isOpenXmlFileChooserExtCmd()
		{
			return variant == 0;
		}
		
		public virtual DataSourceXmlFileChooserParams asOpenXmlFileChooserExtCmd()
		{
			// Calling an accessor for the wrong case fails here instead of attempting a cast on a
			// payload of another case.
			SchemaException.ensure(isOpenXmlFileChooserExtCmd());
			return (DataSourceXmlFileChooserParams)value;
		}
		
		public virtual Boolean isOpenXsdFileChooserExtCmd()
		{
			return variant == 1;
		}
		
		public virtual DataSourceXmlFileChooserParams asOpenXsdFileChooserExtCmd()
		{
			SchemaException.ensure(isOpenXsdFileChooserExtCmd());
			return (DataSourceXmlFileChooserParams)value;
		}
		
		public virtual Boolean isSetXmlFileExtCmd()
		{
			return variant == 2;
		}
		
		public virtual String asSetXmlFileExtCmd()
		{
			SchemaException.ensure(isSetXmlFileExtCmd());
			// The payload of cases 2 and 3 is the string passed to the factory, so ToString
			// returns that same text.
			return value.ToString();
		}
		
		public virtual Boolean isSetXsdFileExtCmd()
		{
			return variant == 3;
		}
		
		public virtual String asSetXsdFileExtCmd()
		{
			SchemaException.ensure(isSetXsdFileExtCmd());
			return value.ToString();
		}
		
		public virtual Boolean isRunXmlStepInitialFocusExtCmd()
		{
			return variant == 4;
		}
		
		/// <summary>
		/// Checks the tag against each known case in order and throws for any other tag; the empty
		/// branches do nothing.
		/// </summary>
		public virtual void match()
		{
			if (isOpenXmlFileChooserExtCmd())
			{
			}
			else if (isOpenXsdFileChooserExtCmd())
			{
			}
			else if (isSetXmlFileExtCmd())
			{
			}
			else if (isSetXsdFileExtCmd())
			{
			}
			else if (isRunXmlStepInitialFocusExtCmd())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Works like match, but also calls each payload case's accessor, which runs that case's
		/// tag check again.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isOpenXmlFileChooserExtCmd())
			{
				asOpenXmlFileChooserExtCmd();
			}
			else if (isOpenXsdFileChooserExtCmd())
			{
				asOpenXsdFileChooserExtCmd();
			}
			else if (isSetXmlFileExtCmd())
			{
				asSetXmlFileExtCmd();
			}
			else if (isSetXsdFileExtCmd())
			{
				asSetXsdFileExtCmd();
			}
			else if (isRunXmlStepInitialFocusExtCmd())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override String ToString()
		{
			if (isOpenXmlFileChooserExtCmd())
			{
				// The format is the case name followed by its payload in parentheses, for example
				// setXmlFileExtCmd(a.xml); case 4 prints its bare name.
				return new java.lang.StringBuffer().append("openXmlFileChooserExtCmd(").append(asOpenXmlFileChooserExtCmd()).append(")").ToString();
			}
			else if (isOpenXsdFileChooserExtCmd())
			{
				return new java.lang.StringBuffer().append("openXsdFileChooserExtCmd(").append(asOpenXsdFileChooserExtCmd()).append(")").ToString();
			}
			else if (isSetXmlFileExtCmd())
			{
				return new java.lang.StringBuffer().append("setXmlFileExtCmd(").append(asSetXmlFileExtCmd()).append(")").ToString();
			}
			else if (isSetXsdFileExtCmd())
			{
				return new java.lang.StringBuffer().append("setXsdFileExtCmd(").append(asSetXsdFileExtCmd()).append(")").ToString();
			}
			else if (isRunXmlStepInitialFocusExtCmd())
			{
				return "runXmlStepInitialFocusExtCmd";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		
		public virtual Boolean eq(DataSourceXmlStepExtCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (this == obj)
			{
				return true;
			}
			
			// Requires the same tag and payloads that are both null or equal by Equals, so two
			// commands built from equal strings compare equal even though they are distinct
			// objects.
			if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
			{
				return true;
			}
			
			return false;
		}
		
		public override Boolean Equals(Object obj)
		{
			// Any argument that is not a DataSourceXmlStepExtCmd, including null, yields false.
			return obj is DataSourceXmlStepExtCmd && eq((DataSourceXmlStepExtCmd)obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Per-variant seed: variant 2 gives 2*(2-79)+1601 = 1447, and variant 4 gives
				// 4*(-75)+1601 = 1301.
				int res = variant * (variant - 79) + 1601;
				if (value != null)
				{
					Object o = value;
					res ^= o is String ? ((String)o).GetHashCode() : o.GetHashCode();
				}
				else
				{
					// Only case 4 reaches this branch, so its hash is 1301 XOR TYPE_HASH.
					res ^= TYPE_HASH;
				}
				hash = res != 0 ? res : TYPE_HASH;
			}
			
			return hash;
		}
	}
}
