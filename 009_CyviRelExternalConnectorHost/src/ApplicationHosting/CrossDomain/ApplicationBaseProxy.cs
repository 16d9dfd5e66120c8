/*
 * Adapts an object that implements IApplication to the ApplicationBase type the host works with.
 * WrapAsNeeded returns ApplicationBase instances unchanged and wraps any other IApplication in a
 * proxy. The proxy forwards the lifecycle calls and Services to that object. The licensing calls
 * are forwarded only when the object also implements ILicensedApplication, and otherwise report
 * that no license is needed.
 */
using System.Collections.Generic;
using CyviRel.Extensibility.Applications;
using CyviRelAPI;

namespace CyviRel.ExternalConnectorHost.ApplicationHosting.CrossDomain
{
	internal class ApplicationBaseProxy : ApplicationBase, IApplication, ILicensedApplication
	{
		private readonly IApplication application;

		public ApplicationBaseProxy(IApplication application)
		{
			this.application = application;
		}

		public override void Initialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			this.application.Initialize(operationContext, applicationContext);
		}

		public override void Reinitialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			this.application.Reinitialize(operationContext, applicationContext);
		}

		public override void Uninitialize(IOperationContext operationContext, IApplicationContext applicationContext)
		{
			this.application.Uninitialize(operationContext, applicationContext);
		}

		public override IEnumerable<IService> Services => this.application.Services;

		public void SetApplicationLicense(string license)
		{
			// A license given to an application that does not implement ILicensedApplication is
			// ignored without error.
			if(this.application is ILicensedApplication licensed)
				licensed.SetApplicationLicense(license);
		}

		public MFApplicationLicenseStatus GetApplicationLicenseStatus(string license = null)
		{
			if(this.application is ILicensedApplication licensed)
				return licensed.GetApplicationLicenseStatus(license);

			// An unlicensed application gets the not-needed status instead of an exception.
			return MFApplicationLicenseStatus.MFApplicationLicenseStatusNotNeeded;
		}

		public string GetApplicationLicenseDetails(string license = null)
		{
			if(this.application is ILicensedApplication licensed)
				return licensed.GetApplicationLicenseDetails(license);

			return "No license needed.";
		}

		public static ApplicationBase WrapAsNeeded(object applicationCandidate)
		{
			ApplicationBase application;

			// ApplicationBase is tested first, so an object that is both ApplicationBase and
			// IApplication is returned unwrapped; any other object, null included, reaches the
			// throw.
			if(applicationCandidate is ApplicationBase)
				application = applicationCandidate as ApplicationBase;
			else if(applicationCandidate is IApplication iapplication)
				application = new ApplicationBaseProxy(iapplication);
			else
				throw new System.Exception();
			return application;
		}
	}
}
