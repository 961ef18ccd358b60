/*
 * Disposable data object with change, commit and revert events, plus accept (optionally
 * validating) and reject of changes.
 */
using System;

namespace Framework.Silverlight.Client
{
	public interface IxDataObject : IDisposable
	{
		event EventHandler DataChanged;

		event EventHandler DataCommited;

		event EventHandler DataReverted;

		void AcceptChanges(bool validate);

		void AcceptChanges();

		void RejectChanges();

		bool IsCommited { get; set; }
	}
}
