/*
 * Edits and checks a prompt's default value. The value has an enabled flag and three input kinds:
 * None, a plain Input, and an ExpressionEditor. The expected data type, the expression-creator id
 * and whether None is allowed are fixed when create builds the instance. Command methods return
 * updated state. Changing the kind posts a focus-transfer command unless the new kind is None. The
 * static tryGetErrorMsg checks the value against a type passed in, using the decimal point given.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.mgrs.prompting.types;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl
{
	[JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptSetDefaultValCmd+NianioMMFunc;")]
	public class PromptSetDefaultValFunc : PromptSetDefaultValCmd.NianioMMFunc
	{
		/// <summary>
		/// Converted by ExprFunc.convertType when the expression creator is opened. tryGetErrorMsg
		/// takes its own type argument rather than this field.
		/// </summary>
		private readonly DataType type;
		
		private readonly ExprCreatorId id;
		
		/// <summary>
		/// Read only when leaving ExpressionEditor in inputKindChange.
		/// </summary>
		private readonly bool allowNone;
		
		private PromptSetDefaultValFunc(DataType type, ExprCreatorId id, bool allowNone)
			:base()
		{
			this.type = type;
			this.id = id;
			this.allowNone = allowNone;
		}
		
		
		public static PromptSetDefaultValCmd.NianioFunc create(DataType type, ExprCreatorId id, bool allowNone)
		{
			return PromptSetDefaultValCmd.NianioConvFunc.asNianioFunc(new PromptSetDefaultValFunc(type, id, allowNone));
		}
		
		
		
		public virtual PromptSetDefaultValState toggleEnabled(PromptSetDefaultValState state, PromptSetDefaultValExtCmds.AccIntfFunc deliverer)
		{
			bool val = true;
			// XOR with true flips the enabled flag.
			return state.setEnabled(state.getEnabled() ^ val);
		}
		
		
		
		/// <summary>
		/// The kinds cycle None to Input to ExpressionEditor, then back to None. When allowNone is
		/// false, ExpressionEditor goes back to Input instead, so the cycle becomes Input and
		/// ExpressionEditor in turn. A state already at None still moves to Input.
		/// </summary>
		public virtual PromptSetDefaultValState inputKindChange(PromptSetDefaultValState state, PromptSetDefaultValExtCmds.AccIntfFunc deliverer)
		{
			PromptSetDefaultInputKind result;
			PromptSetDefaultInputKind kind = state.getInputKind();
			if (kind.isNone())
			{
				result = PromptSetDefaultInputKind.createInput();
			}
			else if (kind.isInput())
			{
				result = PromptSetDefaultInputKind.createExpressionEditor();
			}
			else if (kind.isExpressionEditor())
			{
				result = !(allowNone)?PromptSetDefaultInputKind.createInput():PromptSetDefaultInputKind.createNone();
			}
			else
			{
				throw Err.errM(kind);
			}
			
			return inputKindChangeTo(state, result, deliverer);
		}
		
		
		
		public virtual PromptSetDefaultValState inputKindChangeTo(PromptSetDefaultValState state, PromptSetDefaultInputKind value, PromptSetDefaultValExtCmds.AccIntfFunc deliverer)
		{
			PromptSetDefaultValState result;
			// The new kind is stored first. None has no control to focus, so it returns without
			// posting anything.
			state = state.setInputKind(value);
			if (value.isNone())
			{
				result = state;
			}
			else
			{
				SettingsDefaultValueControlId focus;
				if (value.isInput())
				{
					focus = SettingsDefaultValueControlId.createInput();
				}
				else if (value.isExpressionEditor())
				{
					focus = SettingsDefaultValueControlId.createExpressionInput();
				}
				else
				{
					throw Err.errM(value);
				}
				deliverer.post(PromptSetDefaultValExtCmd.createSettingsDefault(SettingsDefaultValueInputCmd.createTransferFocus(focus)));
				result = state;
			}
			return result;
		}
		
		
		
		public virtual PromptSetDefaultValState inputChange(PromptSetDefaultValState state, System.String value, PromptSetDefaultValExtCmds.AccIntfFunc deliverer)
		{
			// Stored as typed. The check against the type happens in tryGetErrorMsg.
			return state.setInputValue(value);
		}
		
		
		public virtual PromptSetDefaultValState expressionChange(PromptSetDefaultValState state, System.String value, PromptSetDefaultValExtCmds.AccIntfFunc deliverer)
		{
			return state.setExpressionValue(value);
		}
		
		
		public virtual PromptSetDefaultValState expressionCreatorPressed(PromptSetDefaultValState state, PromptSetDefaultValExtCmds.AccIntfFunc deliverer)
		{
			
			// The expected type is this instance's data type, converted to an expression type.
			deliverer.post(PromptSetDefaultValExtCmd.mkExprCreator(id, ExprCreatorCmd.mkShow(state.getExpressionValue(), ExprFunc.convertType(type), state.getEnv())));
			return state;
		}
		
		
		/// <summary>
		/// A disabled value, or one with kind None, never fails. Input text is checked against the
		/// type with the decimal point given, and a mismatch gives WrongType. Expression text must
		/// parse, otherwise InvalidExpr; then it must match the type, otherwise WrongType. For
		/// example, enabled Input text that does not fit the type gives WrongType. Any other kind
		/// throws.
		/// </summary>
		public static InvalidNewDefault tryGetErrorMsg(PromptSetDefaultValState state, DataType type, ERSchema er, UFNames ufn, char decimalPoint)
		{
			InvalidNewDefault result;
			if (!(state.getEnabled()))
			{
				result = null;
			}
			else
			{
				PromptSetDefaultInputKind inputKind = state.getInputKind();
				if (inputKind.isNone())
				{
					result = null;
				}
				else if (inputKind.isInput())
				{
					if (!(ExprFunc.isTypeCorrect(state.getInputValue(), type, decimalPoint)))
					{
						result = InvalidNewDefault.createWrongType();
					}
					else
					{
						result = null;
					}
				}
				else if (inputKind.isExpressionEditor())
				{
					genrap.odl.intf.types.expr.ValueExpr valueExpr = ExprFunc.tryParseValueExpr(state.getExpressionValue(), state.getEnv(), ufn, er);
					if (valueExpr == null)
					{
						result = InvalidNewDefault.createInvalidExpr();
					}
					else if (!(ExprFunc.isMatchingType(valueExpr, type, state.getEnv(), er)))
					{
						result = InvalidNewDefault.createWrongType();
					}
					else
					{
						result = null;
					}
				}
				else
				{
					throw Err.errM(inputKind);
				}
			}
			
			return result;
		}
		
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
