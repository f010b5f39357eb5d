/*
 * Builds a StringProxy whose getter and setter read and write a single element of a CommandInfo's
 * InputParameters list, chosen by index. Create is the only way to make one, since the constructor
 * is private. The proxy holds delegates bound to this instance rather than a copy of the string.
 */
using System;

using Agilent.B1500.GuiModels;
using Agilent.B1500.CommandInterface.ServiceInterface;


namespace Agilent.B1500.CommandInterface.Operation
{
	/// <summary>
	/// InputStringValueProxy の概要の説明です。
	/// </summary>
	public class InputStringValueProxy
	{
		private InputStringValueProxy(CommandInfo argInfo, int argIndex)
		{
			if(argInfo == null)
			{
				throw new ArgumentNullException();
			}
			if(argIndex < 0 || argIndex >= argInfo.InputParameters.Count)
			{
				throw new ArgumentOutOfRangeException();
			}

			info = argInfo;
			index = argIndex;
		}

		private string GetValue()
		{
			// Reads the list on every call, so changes made to it elsewhere show through the
			// proxy.
			return info.InputParameters[index];
		}


		private void SetValue(string value)
		{
			info.InputParameters[index] = value;
		}

		private CommandInfo info;
		private int index;

		internal static StringProxy Create(CommandInfo argInfo, int argIndex)
		{
			InputStringValueProxy manip = new InputStringValueProxy(argInfo, argIndex);

			return new StringProxy(new StringProxy.SetValueMethod(manip.SetValue),
				new StringProxy.GetValueMethod(manip.GetValue),
				null,
				null,
				null);
		}


	}
}
