/*
 * Wraps one entry of a CommandInfo's input parameters, checked by position, and creates its
 * StringProxy only on the first read of StrValue, returning that same instance on later reads.
 */
using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.CommandInterface.ServiceInterface;


namespace Agilent.B1500.CommandInterface.Operation
{
	public class InputStringProxySet : ParamProxy
	{
		internal InputStringProxySet(CommandInfo argInfo, int argIndex)
		{
			if(argInfo == null)
			{
				throw new ArgumentNullException();
			}
			// The index must lie within InputParameters at construction, for example 0 to 2 when
			// there are three parameters.
			if(argIndex < 0 || argIndex >= argInfo.InputParameters.Count)
			{
				throw new ArgumentOutOfRangeException();
			}

			strValue = null;
			index = argIndex;
			info = argInfo;
		}

		internal StringProxy StrValue
		{
			get
			{
				if(strValue == null)
				{
					strValue = InputStringValueProxy.Create(info, index);
				}
				return strValue;
			}
		}


		private StringProxy strValue;
		private int index;
		private CommandInfo info;
	}

}
