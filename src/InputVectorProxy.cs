/*
 * Exposes a CommandInfo's InputVector string as a StringProxy. Reads and writes go straight to the
 * CommandInfo, and the choices are the command's vector variables. The private constructor leaves
 * Create as the only way to build one.
 */
using System;
using Agilent.B1500.CommandInterface.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.CommandInterface.Operation
{
	/// <summary>
	/// Proxy class to InputVector
	/// </summary>
	public class InputVectorProxy
	{
		private CommandInfo info;
		private ICommandInterface command;

		#region Constructor

		private InputVectorProxy( CommandInfo argInfo, ICommandInterface argCommand )
		{
			// Because of this check, Create throws ArgumentNullException if either argument is
			// null.
			if ( argInfo == null || argCommand == null ) throw new ArgumentNullException();
			this.info = argInfo;
			this.command = argCommand;
		}

		#endregion

		#region Methods to implementation of StringProxy

		private string GetValue()
		{
			return this.info.InputVector;
		}

		private void SetValue( string value )
		{
			this.info.InputVector = value;
		}

		private string[] EnumValue()
		{
			// Queried from the command each time this delegate is invoked.
			return this.command.GetVectorVariables();
		}

		#endregion

		/// <summary>
		/// Create StringProxy object of InputVector.
		/// </summary>
		internal static StringProxy Create( CommandInfo argInfo, ICommandInterface argCommand )
		{
			InputVectorProxy proxy = new InputVectorProxy( argInfo, argCommand );

			// register delegates.
			return new StringProxy(
				new StringProxy.SetValueMethod( proxy.SetValue ),
				new StringProxy.GetValueMethod( proxy.GetValue ),
				null,
				null,
				new StringProxy.EnumeratingMethod( proxy.EnumValue )
			);
		}
	}
}
