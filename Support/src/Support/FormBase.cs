using System;
using System.Reflection;

namespace Support
{
	// The handler object of one top-level menu (ProjectMenu.AttachMenuHandler wires P into each of its items).
	public abstract class FormBase
	{
		private EventHandler handler;

		// Each handler class declares one public (object, EventArgs) method that tells the items of its
		// menu (and of the toolbar) apart; P forwards the click to it.
		public virtual void P(object sender, EventArgs e)
		{
			if (handler == null)
			{
				handler = FindHandler();
			}
			handler(sender, e);
		}

		private EventHandler FindHandler()
		{
			foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			{
				ParameterInfo[] parameters = method.GetParameters();
				if (method.ReturnType == typeof(void) && parameters.Length == 2 && parameters[0].ParameterType == typeof(object) && parameters[1].ParameterType == typeof(EventArgs))
				{
					return (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), this, method);
				}
			}
			throw new MissingMethodException(GetType().FullName, "P");
		}
	}
}
