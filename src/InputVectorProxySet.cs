/*
 * Holds a CommandInfo and a command interface, and builds the values and format proxies lazily on
 * first access. After that it returns the same instances.
 */
using System;
using Agilent.B1500.CommandInterface.ServiceInterface;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.CommandInterface.Operation
{
	/// <summary>
	/// Accessing purpose to select proxies of the command-parameter
	/// </summary>
	public class InputVectorProxySet
	{
		private StringProxy values;
		private StringProxy format;
		private CommandInfo info;
		private ICommandInterface command;

		internal InputVectorProxySet( CommandInfo argInfo, ICommandInterface argCommand )
		{
			if ( argInfo == null || argCommand == null ) throw new ArgumentNullException();

			// Null means the proxy has not been created yet.
			this.values = null;
			this.format = null;
			this.info = argInfo;
			this.command = argCommand;
		}

		internal StringProxy Values
		{
			get
			{
				if ( this.values == null )
				{
					// The first read creates the proxy; later reads return that same object.
					this.values = InputVectorProxy.Create( this.info, this.command );
				}
				return this.values;
			}
		}

		internal StringProxy Format
		{
			get
			{
				if ( this.format == null )
				{
					// The format proxy needs only the CommandInfo, not the command.
					this.format = InputFormatProxy.Create( this.info );
				}
				return format;
			}
		}

	}
}
