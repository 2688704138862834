/*
 * Adds commands by forwarding to the command manager it was built with. Before each add,
 * EnsureObject throws ObjectDisposedException when that manager is null, and otherwise defers to
 * the manager's own liveness check.
 */
using System;

using ObleTia.WelnoRex.Command;

namespace VallaTra
{
	internal class CommandCollectionClass : CommandCollection
	{
		protected CommandManagerClass commandMgr;

		public CommandCollectionClass(CommandManagerClass commandMgr)
		{
			this.commandMgr = commandMgr;
		}

		public override Command Add(string uniqueName, string name)
		{
			this.EnsureObject();
			Command command = this.commandMgr.AddCommand(uniqueName, name);
			GC.KeepAlive(this);
			return command;
		}

		public void EnsureObject()
		{
			CommandManagerClass commandManagerClass = this.commandMgr;
			if (commandManagerClass == null)
			{
				throw new ObjectDisposedException("");
			}
			commandManagerClass.EnsureObject();
			GC.KeepAlive(this);
		}
	}
}
