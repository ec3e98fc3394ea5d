/*
 * Holds the XML step's state as one immutable value with four non-null parts: inputs, the last
 * chosen history option, an error table and file-chooser params. create and each setter reject
 * null through SchemaException.ensure, then call the unchecked private constructor, so every
 * change yields a new instance and leaves the old one as it was. eq compares the parts with their
 * own eq methods, while GetHashCode uses their GetHashCode. The two agree only if each part keeps
 * its eq and GetHashCode consistent. ToString writes the parts in field order.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap;

namespace genrap.ui.appLogic.mgrs.types
{
	/// <summary>
	/// Immutable state of the XML step. Every field is non-null, enforced by create and each
	/// setter.
	/// </summary>
	public class DataSourceXmlStepState : ImmObject 
	{
		private const int TYPE_HASH = -2021026829;
		
		/// <summary>
		/// Lazily filled hash cache. It is not readonly, since GetHashCode writes it after
		/// construction; 0 marks "not computed".
		/// </summary>
		private int hash;
		private readonly XMLDataSourceInputs input;
		private readonly genrap.config.DatabaseServerOption lastHistoryChosen;
		private readonly DataSourceErrorTable stepErrors;
		private readonly DataSourceXmlFileChooserParams xmlFileChooserParams;
		
		/// <summary>
		/// Performs no checks; only create and the setters call it, and they validate first.
		/// </summary>
		private DataSourceXmlStepState(XMLDataSourceInputs input, genrap.config.DatabaseServerOption lastHistoryChosen, DataSourceErrorTable stepErrors, DataSourceXmlFileChooserParams xmlFileChooserParams)
		{
			{
				hash = 0;
			}
			
			this.input = input;
			this.lastHistoryChosen = lastHistoryChosen;
			this.stepErrors = stepErrors;
			this.xmlFileChooserParams = xmlFileChooserParams;
		}
		
		/// <summary>
		/// Checks the arguments in declaration order, and the first null one fails the ensure.
		/// Because validation comes before construction, no instance with a null part is ever
		/// created.
		/// </summary>
		public static DataSourceXmlStepState create(XMLDataSourceInputs input, genrap.config.DatabaseServerOption lastHistoryChosen, DataSourceErrorTable stepErrors, DataSourceXmlFileChooserParams xmlFileChooserParams)
		{
			SchemaException.ensure(input != null);
			SchemaException.ensure(lastHistoryChosen != null);
			SchemaException.ensure(stepErrors != null);
			SchemaException.ensure(xmlFileChooserParams != null);
			
			return new DataSourceXmlStepState(input, lastHistoryChosen, stepErrors, xmlFileChooserParams);
		}
		
		public virtual XMLDataSourceInputs getInput()
		{
			return input;
		}
		
		public virtual genrap.config.DatabaseServerOption getLastHistoryChosen()
		{
			return lastHistoryChosen;
		}
		
		public virtual DataSourceErrorTable getStepErrors()
		{
			return stepErrors;
		}
		
		public virtual DataSourceXmlFileChooserParams getXmlFileChooserParams()
		{
			return xmlFileChooserParams;
		}
		
		/// <summary>
		/// Replaces only input and copies the other three references. The new instance starts with
		/// hash 0 and does not reuse this one's cached hash.
		/// </summary>
		public virtual DataSourceXmlStepState setInput(XMLDataSourceInputs input)
		{
			SchemaException.ensure(input != null);
			
			return new DataSourceXmlStepState(input, lastHistoryChosen, stepErrors, xmlFileChooserParams);
		}
		
		public virtual DataSourceXmlStepState setLastHistoryChosen(genrap.config.DatabaseServerOption lastHistoryChosen)
		{
			SchemaException.ensure(lastHistoryChosen != null);
			
			return new DataSourceXmlStepState(input, lastHistoryChosen, stepErrors, xmlFileChooserParams);
		}
		
		public virtual DataSourceXmlStepState setStepErrors(DataSourceErrorTable stepErrors)
		{
			SchemaException.ensure(stepErrors != null);
			
			return new DataSourceXmlStepState(input, lastHistoryChosen, stepErrors, xmlFileChooserParams);
		}
		
		public virtual DataSourceXmlStepState setXmlFileChooserParams(DataSourceXmlFileChooserParams xmlFileChooserParams)
		{
			SchemaException.ensure(xmlFileChooserParams != null);
			
			return new DataSourceXmlStepState(input, lastHistoryChosen, stepErrors, xmlFileChooserParams);
		}
		
		public override Boolean Equals(Object obj)
		{
			return obj is DataSourceXmlStepState && eq((DataSourceXmlStepState)obj);
		}
		
		/// <summary>
		/// Null returns false and the same reference returns true. Otherwise all four parts must
		/// match.
		/// </summary>
		public virtual Boolean eq(DataSourceXmlStepState obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			if (this == obj)
			{
				return true;
			}
			
			// The && chain stops at the first part that differs, so later parts' eq methods are
			// not called.
			if (eqInput(this, obj) && eqLastHistoryChosen(this, obj) && eqStepErrors(this, obj) && eqXmlFileChooserParams(this, obj))
			{
				return true;
			}
			
			return false;
		}
		
		private static Boolean eqInput(DataSourceXmlStepState o1, DataSourceXmlStepState o2)
		{
			XMLDataSourceInputs v1 = o1.getInput();
			XMLDataSourceInputs v2 = o2.getInput();
			// The null branches cannot be reached while the non-null invariant holds; they only
			// keep the comparison total.
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static Boolean eqLastHistoryChosen(DataSourceXmlStepState o1, DataSourceXmlStepState o2)
		{
			genrap.config.DatabaseServerOption v1 = o1.getLastHistoryChosen();
			genrap.config.DatabaseServerOption v2 = o2.getLastHistoryChosen();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static Boolean eqStepErrors(DataSourceXmlStepState o1, DataSourceXmlStepState o2)
		{
			DataSourceErrorTable v1 = o1.getStepErrors();
			DataSourceErrorTable v2 = o2.getStepErrors();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		private static Boolean eqXmlFileChooserParams(DataSourceXmlStepState o1, DataSourceXmlStepState o2)
		{
			DataSourceXmlFileChooserParams v1 = o1.getXmlFileChooserParams();
			DataSourceXmlFileChooserParams v2 = o2.getXmlFileChooserParams();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		
		/// <summary>
		/// Each part is appended through its own ToString, so the output is only as detailed as
		/// those methods make it.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("input=");
			buf.append(getInput());
			buf.append(", ");
			buf.append("lastHistoryChosen=");
			buf.append(getLastHistoryChosen());
			buf.append(", ");
			buf.append("stepErrors=");
			buf.append(getStepErrors());
			buf.append(", ");
			buf.append("xmlFileChooserParams=");
			buf.append(getXmlFileChooserParams());
			buf.append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// Hashes without null checks, which relies on the non-null invariant. Each field adds its
		/// own offset so that swapped values hash differently.
		/// </summary>
		public override int GetHashCode()
		{
			// The first call computes the hash and later calls return the cached field.
			// Recomputing would give the same value, since the fields never change.
			if (hash == 0)
			{
				int res = TYPE_HASH;
				// Each part's hash is added to its own offset before the XOR into res.
				res ^= input.GetHashCode() + -1604934534;
				res ^= lastHistoryChosen.GetHashCode() + -711107872;
				res ^= stepErrors.GetHashCode() + 200555175;
				res ^= xmlFileChooserParams.GetHashCode() + -866542466;
				// 0 is reserved as the "not computed" marker, so a zero result is mapped to
				// TYPE_HASH.
				hash = res != 0 ? res : TYPE_HASH;
			}
			
			// For example, if the XORs above come out to exactly 0, the stored and returned value
			// is TYPE_HASH, -2021026829.
			return hash;
		}
	}
}
