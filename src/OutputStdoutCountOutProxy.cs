/*
 * Exposes a VariableInfo's StdoutLengthOutput as a StringProxy. Reads and writes go straight to
 * the VariableInfo, and the offered names are the command's numeric variables. Instances are built
 * only through Create.
 */
using System;
using Agilent.B1500.CommandInterface.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.CommandInterface.Operation
{
	/// <summary>
	/// Proxy class to OutputStdoutCountOut
	/// </summary>
	public class OutputStdoutCountOutProxy
	{
		private VariableInfo info;
		private ICommandInterface command;

		#region Constructor

		private OutputStdoutCountOutProxy( VariableInfo argInfo, ICommandInterface argCommand )
		{
			// Rejecting nulls here makes Create throw ArgumentNullException for either missing
			// argument.
			if ( argInfo == null || argCommand == null ) throw new ArgumentNullException();
			this.info = argInfo;
			this.command = argCommand;
		}

		#endregion

		#region Methods to implementation of StringProxy

		private string GetValue()
		{
			return this.info.StdoutLengthOutput;
		}

		private void SetValue( string value )
		{
			this.info.StdoutLengthOutput = value;
		}

		private string[] EnumValue()
		{
			// Numeric variables are listed, the same choice source as the exit-code proxy.
			return this.command.GetNumericVariables();
		}

		#endregion

		/// <summary>
		/// Create StringProxy object of OutputStdoutCountOut.
		/// </summary>
		internal static StringProxy Create( VariableInfo argInfo, ICommandInterface argCommand )
		{
			// The delegates bound below keep this instance reachable for as long as the
			// StringProxy lives.
			OutputStdoutCountOutProxy proxy = new OutputStdoutCountOutProxy( argInfo, argCommand );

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
