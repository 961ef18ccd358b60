/*
 * Host that loads, checks and unloads dialogs, with a high-priority load and a loaded-type query.
 */
using System;

namespace Framework.Silverlight.Client
{
	public interface IxDialogContainer
	{
		bool LoadDialog(CxDialog dialog);

        void LoadDialogWithHighPriority(CxDialog dialog);

        bool DialogLoaded { get; }

		bool ContainsDialog(CxDialog dialog);

		void UnloadDialog();

		Type LoadedDialogType { get; }
	}
}
