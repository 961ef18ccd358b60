using System;
using System.ServiceModel.Activation;
using System.ServiceModel;
using System.Configuration;
using System.Web.Compilation;
using Framework.Utils;

namespace App.Silverlight.Server
{
    public class CxCustomHostFactory : ServiceHostFactory
    {
        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            int baseAddressIndexToUse = CxInt.Parse(ConfigurationManager.AppSettings["BaseAddressIndexToUse"], 0);

            return new ServiceHost(serviceType, new Uri[] { baseAddresses[baseAddressIndexToUse] });
        }

        // The .svc file names the service type; Mono's ServiceHostFactory does not resolve it, so it is resolved here.
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            return CreateServiceHost(BuildManager.GetType(constructorString, true), baseAddresses);
        }
    }
}
