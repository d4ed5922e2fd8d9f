// Stand-in for the IDE host's command system (the IDE is not here): command infos, the command service
// with its activation event, and the host-side dispatch of a command.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MonoDevelop.Components.Commands
{
	public enum CommandSource
	{
		Unknown,
		MainMenu,
		ContextMenu,
		MainToolbar,
		Keybinding,
	}

	public class CommandInfo
	{
		public string Text { get; set; }
		public bool Visible { get; set; } = true;
		public bool Enabled { get; set; } = true;
		public bool Checked { get; set; }
		public object DataItem { get; set; }
		public CommandArrayInfo ArrayInfo { get; set; }
	}

	public class CommandArrayInfo : IEnumerable<CommandInfo>
	{
		readonly List<CommandInfo> items = new List<CommandInfo> ();

		public CommandInfo Add (string text, object dataItem)
		{
			var info = new CommandInfo { Text = text, DataItem = dataItem };
			items.Add (info);
			return info;
		}

		public CommandInfo FindCommandInfo (object dataItem)
		{
			return items.FirstOrDefault (i => Equals (i.DataItem, dataItem));
		}

		public IEnumerator<CommandInfo> GetEnumerator ()
		{
			return items.GetEnumerator ();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator ()
		{
			return GetEnumerator ();
		}
	}

	public class CommandActivationEventArgs : EventArgs
	{
		public CommandActivationEventArgs (object commandId, CommandInfo commandInfo, object dataItem, CommandSource source, TimeSpan executionTime)
		{
			CommandId = commandId;
			CommandInfo = commandInfo;
			DataItem = dataItem;
			Source = source;
			ExecutionTime = executionTime;
		}

		public object CommandId { get; private set; }
		public CommandInfo CommandInfo { get; private set; }
		public object DataItem { get; private set; }
		public CommandSource Source { get; private set; }
		public TimeSpan ExecutionTime { get; private set; }
	}

	[AttributeUsage (AttributeTargets.Method)]
	public class CommandHandlerAttribute : Attribute
	{
		public CommandHandlerAttribute (object commandId)
		{
			CommandId = commandId;
		}

		public object CommandId { get; private set; }
	}

	[AttributeUsage (AttributeTargets.Method)]
	public class CommandUpdateHandlerAttribute : Attribute
	{
		public CommandUpdateHandlerAttribute (object commandId)
		{
			CommandId = commandId;
		}

		public object CommandId { get; private set; }
	}

	public class CommandManager
	{
		static System.Reflection.MethodInfo FindHandler<T> (object target, object commandId, Func<T, object> idOf) where T : Attribute
		{
			const System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
			return target.GetType ().GetMethods (flags).FirstOrDefault (m => m.GetCustomAttributes (typeof (T), true).Cast<T> ().Any (a => Equals (idOf (a), commandId)));
		}

		/// <summary>
		/// Host side: updates a command on the focused widget through its [CommandUpdateHandler] method;
		/// a command it has no update handler for stays enabled.
		/// </summary>
		public CommandInfo UpdateCommand (object target, object commandId)
		{
			var info = new CommandInfo ();
			var method = FindHandler<CommandUpdateHandlerAttribute> (target, commandId, a => a.CommandId);
			if (method != null)
				method.Invoke (target, new object [] { info });
			return info;
		}

		/// <summary>
		/// Host side: runs a command on the focused widget through its [CommandHandler] method, when it
		/// has one and the command is enabled.
		/// </summary>
		public bool RunCommand (object target, object commandId)
		{
			var method = FindHandler<CommandHandlerAttribute> (target, commandId, a => a.CommandId);
			if (method == null || !UpdateCommand (target, commandId).Enabled)
				return false;
			method.Invoke (target, null);
			return true;
		}

		public event EventHandler<CommandActivationEventArgs> CommandActivated;

		/// <summary>
		/// Host side: runs a command chosen by the user, then raises CommandActivated with its id,
		/// source, execution time and chosen data item.
		/// </summary>
		public void DispatchCommand (object commandId, CommandInfo info, object dataItem, CommandSource source, TimeSpan executionTime)
		{
			CommandActivated?.Invoke (this, new CommandActivationEventArgs (commandId, info ?? new CommandInfo (), dataItem, source, executionTime));
		}
	}

	/// <summary>
	/// A command's handler: the IDE asks it to update the command's info before showing it, and runs it
	/// when it is chosen.
	/// </summary>
	public class CommandHandler
	{
		protected virtual void Update (CommandInfo info)
		{
		}

		protected virtual void Update (CommandArrayInfo info)
		{
		}

		protected virtual void Run ()
		{
		}

		protected virtual void Run (object dataItem)
		{
			Run ();
		}

		/// <summary>
		/// Host side: the IDE's command system updates the command before it shows it.
		/// </summary>
		public CommandInfo UpdateCommand ()
		{
			var info = new CommandInfo ();
			Update (info);
			return info;
		}

		/// <summary>
		/// Host side: the IDE's command system fills a list command's entries.
		/// </summary>
		public CommandArrayInfo UpdateArrayCommand ()
		{
			var info = new CommandArrayInfo ();
			Update (info);
			return info;
		}

		/// <summary>
		/// Host side: the IDE's command system runs the command with the chosen entry's data item.
		/// </summary>
		public void RunCommand (object dataItem = null)
		{
			Run (dataItem);
		}
	}
}
