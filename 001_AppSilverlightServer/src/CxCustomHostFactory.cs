using System;
using System.ServiceModel.Activation;
using System.ServiceModel;
using System.Configuration;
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
    }
}
