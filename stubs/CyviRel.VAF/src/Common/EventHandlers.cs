// Stand-in for the vault application framework (see README): event handler registration and the
// environment a handler is called with.
using CyviRelAPI;
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace CyviRel.VAF.Common
{
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public class EventHandlerAttribute : Attribute
	{
		public MFEventHandlerType EventType { get; }

		public EventHandlerAttribute(MFEventHandlerType eventType)
		{
			EventType = eventType;
		}
	}

	public interface IEventHandlerMethodInfo
	{
		void Execute(EventHandlerEnvironment env);
	}

	/// <summary>A method (taking an <see cref="EventHandlerEnvironment"/>) registered for an event type.</summary>
	public class EventHandlerMethodInfo : IEventHandlerMethodInfo
	{
		private readonly MethodInfo method;
		private readonly object instance;

		public EventHandlerAttribute Attribute { get; }

		public EventHandlerMethodInfo(MethodInfo methodInfo, object instance, EventHandlerAttribute attribute)
		{
			method = methodInfo;
			this.instance = instance;
			Attribute = attribute;
		}

		public void Execute(EventHandlerEnvironment env)
		{
			try
			{
				method.Invoke(instance, new object[] { env });
			}
			catch (TargetInvocationException ex)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
			}
		}
	}

	public class EventHandlerEnvironment
	{
		public MFEventHandlerType EventType { get; set; }
		/// <summary>The vault session in which the event happened.</summary>
		public Vault Vault { get; set; }
		public ObjVer ObjVer { get; set; }
		public ObjVerEx ObjVerEx { get; set; }
		public int CurrentUserID { get; set; }
	}

	/// <summary>An object version together with its vault and, read on first use, its properties.</summary>
	public class ObjVerEx
	{
		private PropertyValues properties;

		public ObjVerEx(Vault vault, ObjVer objVer)
		{
			Vault = vault;
			ObjVer = objVer;
		}

		public Vault Vault { get; }
		public ObjVer ObjVer { get; }
		public PropertyValues Properties => properties ?? (properties = Vault.ObjectPropertyOperations.GetProperties(ObjVer));
	}
}
