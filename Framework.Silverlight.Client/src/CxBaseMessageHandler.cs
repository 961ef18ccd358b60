using System;
using System.Reflection;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Represents base class for messaging classes.
	/// </summary>
	public class CxBaseMessageHandler
	{
		/// <summary>
		/// Handles specified <paramref name="methodName"/> of <paramref name="target"/> class with attending <paramref name="prms"/> and <paramref name="paramsTypes"/>.
		/// </summary>
		/// <param name="target">The target object.</param>
		/// <param name="methodName">Name of the handler method.</param>
		/// <param name="paramsTypes">The params types.</param>
		/// <param name="prms">The prms.</param>
		public virtual void Handle(Object target, string methodName, Type[] paramsTypes, params Object[] prms)
		{
			// With no parameter types, lookup is by name only, which throws
			// AmbiguousMatchException when the method is overloaded.
			MethodInfo methodInfo;
			if (paramsTypes == null || paramsTypes.Length == 0)
				methodInfo = target.GetType().GetMethod(methodName);
			else
				methodInfo = target.GetType().GetMethod(methodName, paramsTypes);
			
			// A missing method becomes an application error naming the target type and method.
			if(methodInfo == null)
				throw new ExApplicationException("Given target class '{0}' does not contains method '{1}' with specified parameters.",
						target.GetType().Name, methodName);

			methodInfo.Invoke(target, prms);
		}
	}
}
