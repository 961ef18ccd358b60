/*
 * Callback that takes a typed asynchronous result along with the Guid context id of its request.
 */
using System;

namespace Framework.Silverlight.Client
{
    public delegate void AsyncResultHandler<ResultDataType>(ResultDataType result, Guid contextId);
}
