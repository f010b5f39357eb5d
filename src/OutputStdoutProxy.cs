/*
 * Exposes a VariableInfo's StdoutOutput as a StringProxy. Get and set go directly to the
 * VariableInfo, and the choices come from the command's string variables. Construction happens
 * only through Create.
 */
using System;
using Agilent.B1500.CommandInterface.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.CommandInterface.Operation
{
	/// <summary>
	/// Proxy class to OutputStdout
	/// </summary>
	public class OutputStdoutProxy
	{
		private VariableInfo info;
		private ICommandInterface command;

		#region Constructor

		private OutputStdoutProxy( VariableInfo argInfo, ICommandInterface argCommand )
		{
			// Create throws ArgumentNullException if either argument is null.
			if ( argInfo == null || argCommand == null ) throw new ArgumentNullException();
			this.info = argInfo;
			this.command = argCommand;
		}

		#endregion

		#region Methods to implementation of StringProxy

		private string GetValue()
		{
			return this.info.StdoutOutput;
		}

		private void SetValue( string value )
		{
			this.info.StdoutOutput = value;
		}

		private string[] EnumValue()
		{
			// String variables are listed here, unlike the numeric lists used by the exit-code and
			// length proxies.
			return this.command.GetStringVariables();
		}

		#endregion

		/// <summary>
		/// Create StringProxy object of OutputStdout.
		/// </summary>
		internal static StringProxy Create( VariableInfo argInfo, ICommandInterface argCommand )
		{
			// The returned StringProxy holds this object through the bound method delegates.
			OutputStdoutProxy proxy = new OutputStdoutProxy( argInfo, argCommand );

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
