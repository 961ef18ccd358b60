/*
 * Callback that takes a typed asynchronous result along with the Guid context id of its request.
 */
using System;

namespace Framework.Silverlight.Client
{
    public delegate void _AsyncResultHandler<AsyncResultData>(AsyncResultData result, Guid contextId);
}
