// Test data: a vault application with one service whose extension method "Echo" answers and "Fail" throws.
using System;
using System.Collections.Generic;
using CyviRel.Extensibility.Applications;

namespace SampleVaultApplication
{
	public class SampleApplication : ApplicationBase
	{
		private EchoService service;

		public override void Initialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			this.service = new EchoService(applicationContext.Name);
		}

		public override IEnumerable<IService> Services => this.service == null ? null : new IService[] { this.service };
	}

	public class EchoService : MarshalByRefObject, IService, IExtensionMethodTarget
	{
		public static readonly Guid ServiceGuid = new Guid("5e1b7c2a-7d0f-4f4e-9c59-2f5d0c6b8a11");
		private readonly string applicationName;

		public EchoService(string applicationName)
		{
			this.applicationName = applicationName;
		}

		public Guid Guid => ServiceGuid;
		public string Name => "Echo";

		public bool CheckExtensionMethodAccess(IOperationContext operationContext, string instance, string method) => true;

		public string ExecuteExtensionMethod(IOperationContext operationContext, string instance, string method, string input)
		{
			if (method == "Fail")
				throw new InvalidOperationException("Failed: " + input);
			return $"{this.applicationName} in {AppDomain.CurrentDomain.FriendlyName}: {input}";
		}
	}
}
