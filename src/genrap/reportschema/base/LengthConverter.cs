/*
 * Converter registered under the name "length" that turns a two-field length struct into text such
 * as "12.5cm" and parses such text back. convertToText reads field 0 as a double and field 1 as a
 * string through the traverser and joins them. construct trims the input and splits it where the
 * trailing unit begins. It parses the number and feeds the value and then the unit to the struct
 * constructor before finishing the struct. Any mismatch in shape, kind or text throws an error
 * built by traverserErr or constrErr.
 */
using ocean.common;

using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.accessors.constructors;
using schema.schemaxml.intf;

namespace genrap.reportschema.@base
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/schemaxml/intf/Converter;")]
	public class LengthConverter : schema.schemaxml.intf.Converter 
	{
		private const string DEFAULT_NAME = "length";
		/// <summary>
		/// Built once when the class is initialised; it holds a one-entry collection mapping
		/// "length" to its own LengthConverter instance.
		/// </summary>
		public static readonly schema.schemaxml.intf.ConverterCol CONVERTER_COL = createInColection();
		
		public virtual string convertToText(schema.runtime.accessors.traversers.SchemaTraverser obj)
		{
			LengthConverter converter = this;
			string __result;
			
			// Only a struct is accepted; a simple value or any other traverser shape goes straight
			// to traverserErr.
			if (obj.schemaIsStruct()) 
			{
				schema.runtime.accessors.traversers.StructTraverser structTrav = obj.schemaStructTrav();
				schema.runtime.accessors.traversers.SchemaTraverser valueTrav = structTrav.tryGetField(0);
				schema.runtime.accessors.traversers.SchemaTraverser unitTrav = structTrav.tryGetField(1);
				ocean.common.Err.ensure(valueTrav != null);
				ocean.common.Err.ensure(unitTrav != null);
				if (valueTrav.schemaIsSimple() && unitTrav.schemaIsSimple()) 
				{
					schema.runtime.accessors.types.SimpleVal valueSV = valueTrav.schemaSimpleTrav();
					// cnvToStr may append a space so that construct can later find the split point
					// again; asDouble rejects any value that is not stored as a double.
					string re = converter.cnvToStr(converter.asDouble(valueSV));
					schema.runtime.accessors.types.SimpleVal unitSV = unitTrav.schemaSimpleTrav();
					// A stored value of any other simple kind yields null from tryAsString, which
					// is treated as an error.
					string sUnit = converter.tryAsString(unitSV);
					if (sUnit != null) 
					{
						re = re + sUnit;
					}
					else 
					{
						throw traverserErr(obj);
					}
					__result = re;
				}
				else 
				{
					throw traverserErr(obj);
				}
			}
			else 
			{
				throw traverserErr(obj);
			}
			
			return __result;
		}
		
		/// <summary>
		/// Returns the string for a string value and null for the other known simple kinds (bool,
		/// int, long, double, binary), so the caller can raise its own error; an unrecognised kind
		/// fails via Err.errM.
		/// </summary>
		private string tryAsString(schema.runtime.accessors.types.SimpleVal val)
		{
			string __result;
			
			if (val.isString()) 
			{
				__result = val.asString();
			}
			else 
			{
				if (val.isBool() || val.isInt() || val.isLong() || val.isDouble() || val.isBinary()) 
				{
					__result = null;
				}
				else 
				{
					throw ocean.common.Err.errM(val);
				}
			}
			
			return __result;
		}
		
		/// <summary>
		/// findSplitIx scans back from the end and stops at the first digit or space. If the
		/// number's text ends in a letter, letters of the number would merge with the unit and no
		/// split would be found, so a space is inserted; "12.5" plus "cm" gives "12.5cm".
		/// </summary>
		private string cnvToStr(double d)
		{
			string valueS = com.ms.vjsharp.lang.StringImpl.valueOf(d);
			char lastChar = com.ms.vjsharp.lang.StringImpl.charAt(valueS, com.ms.vjsharp.lang.StringImpl.length(valueS) - 1);
			if (lastChar < '0' || lastChar > '9') 
			{
				valueS = valueS + " ";
			}
			string __result = valueS;
			
			return __result;
		}
		
		/// <summary>
		/// Int and long values are rejected with constrErr rather than being widened to double;
		/// only a stored double passes.
		/// </summary>
		private double asDouble(schema.runtime.accessors.types.SimpleVal val)
		{
			double __result;
			
			if (val.isDouble()) 
			{
				__result = val.asDouble();
			}
			else 
			{
				if (val.isBool() || val.isInt() || val.isLong() || val.isString() || val.isBinary()) 
				{
					throw constrErr("Expect double value " + val);
				}
				else 
				{
					throw ocean.common.Err.errM(val);
				}
			}
			
			return __result;
		}
		
		private static java.lang.Error traverserErr(schema.runtime.accessors.traversers.SchemaTraverser obj)
		{
			java.lang.Error __result = ocean.common.Err.err("Object cannot be converted to text with its traverser by Length converter.");
			
			return __result;
		}
		
		/// <summary>
		/// For example, "  12.5 cm " trims to "12.5 cm" and splits at the space (index 4), giving
		/// 12.5 and "cm". "10mm" splits after the last digit (index 2), giving 10 and "mm". "5"
		/// gives 5 with an empty unit. An empty or digit-free text without a space throws from
		/// findSplitIx.
		/// </summary>
		public virtual void construct(string data, schema.runtime.accessors.constructors.UntypedConstr constr)
		{
			string dataTrim = ocean.common.StringHelper.trim(data);
			int splitIx = findSplitIx(dataTrim);
			java.lang.Double valueD = ocean.common.DoubleHelper.tryParse(com.ms.vjsharp.lang.StringImpl.substring(dataTrim, 0, splitIx));
			if (valueD == null) 
			{
				// The original untrimmed data is used in the message.
				throw constrErr(data);
			}
			double value = valueD.doubleValue();
			string unit = ocean.common.StringHelper.trim(com.ms.vjsharp.lang.StringImpl.substring(dataTrim, splitIx, com.ms.vjsharp.lang.StringImpl.length(dataTrim)));
			if (constr.isStruct()) 
			{
				construct(value, unit, constr.asStruct());
			}
			else 
			{
				throw constrErr(data);
			}
		}
		
		/// <summary>
		/// The value must be supplied first and the unit second, matching fields 0 and 1 as read by
		/// convertToText; done is called only after both fields are filled.
		/// </summary>
		private static void  construct(double value, string unit, schema.runtime.accessors.constructors.StructConstr structConstr)
		{
			schema.runtime.accessors.constructors.UntypedConstr valueConstr = structConstr.nextFieldConstr();
			if (valueConstr.isSimple()) 
			{
				valueConstr.asSimple().done(schema.runtime.accessors.types.SimpleVal.createDouble(value));
			}
			else 
			{
				throw constrErr(com.ms.vjsharp.lang.StringImpl.valueOf(value) + unit);
			}
			schema.runtime.accessors.constructors.UntypedConstr unitConstr = structConstr.nextFieldConstr();
			if (unitConstr.isSimple()) 
			{
				unitConstr.asSimple().done(schema.runtime.accessors.types.SimpleVal.createString(unit));
			}
			else 
			{
				throw constrErr(com.ms.vjsharp.lang.StringImpl.valueOf(value) + unit);
			}
			structConstr.done();
		}
		
		private static java.lang.Error constrErr(string data)
		{
			java.lang.Error __result = ocean.common.Err.err("Object cannot be constructed by Length converter from: " + data);
			
			return __result;
		}
		
		/// <summary>
		/// Returns the index where the unit starts: just after the last digit, or at the last space
		/// if a space comes first when scanning from the end. For example, "3 in" gives 1 and "7pt"
		/// gives 1.
		/// </summary>
		private static int findSplitIx(string s)
		{
			for (int i = com.ms.vjsharp.lang.StringImpl.length(s) - 1; i >= 0; i--) 
			{
				char c = com.ms.vjsharp.lang.StringImpl.charAt(s, i);
				if (c >= '0' && c <= '9') 
				{
					return i + 1;
				}
				else if (c == ' ') 
				{
					return i;
				}
			}
			throw constrErr(s);
		}
		
		private static schema.schemaxml.intf.ConverterCol createInColection()
		{
			schema.schemaxml.intf.ConverterCol __result;
			
			
			{
				schema.schemaxml.intf.ConverterCol.Entry entry = new schema.schemaxml.intf.ConverterCol.Entry(DEFAULT_NAME, new LengthConverter());
				{
					schema.schemaxml.intf.ConverterCol.Entry[] entries = new schema.schemaxml.intf.ConverterCol.Entry[]{entry};
					__result = schema.schemaxml.intf.ConverterCol.create(entries);
				}
			}
			
			return __result;
		}
		
		public LengthConverter() 
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object __cloneResult = base.MemberwiseClone();
			
			return __cloneResult;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string __toStringResult = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			
			return __toStringResult;
		}
	}
}
