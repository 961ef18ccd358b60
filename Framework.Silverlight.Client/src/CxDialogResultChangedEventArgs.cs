/*
 * Event data carrying a dialog's new result, which can be read but not set from outside.
 */
using System;

namespace Framework.Silverlight.Client {
    public class CxDialogResultChangedEventArgs: EventArgs {
        public NxDialogResult DialogResult { get; private set; }

        public CxDialogResultChangedEventArgs(NxDialogResult dialogResult) {
            DialogResult = dialogResult;
        }
    }
}
