/*
 * Carries an object that was created elsewhere; it is set in the constructor and cannot be changed
 * afterwards.
 */
namespace Framework.Silverlight.Client
{
	public class CxCreateInstanceEventCompleteArgs
	{
        public CxCreateInstanceEventCompleteArgs(object createdInstance)
		{
			this.CreatedInstance = createdInstance;
		}

        public object CreatedInstance { get; private set; }
	}
}
