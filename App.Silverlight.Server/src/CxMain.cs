/*
 * Application server class that adds nothing to Framework.Remote.CxAppServer; its empty
 * constructor only runs the base constructor.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using Framework.Db;
using Framework.Entity;
using Framework.Metadata;
using Framework.Utils;
using Message=Framework.Entity.Message;


namespace App.Silverlight.Server
{
    public class CxMain : Framework.Remote.CxAppServer
    {
        public CxMain()
        {
        }

    }

}
