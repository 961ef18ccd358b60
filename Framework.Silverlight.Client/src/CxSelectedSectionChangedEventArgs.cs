using System;

namespace Framework.Silverlight.Client
{
    /// <summary>
    /// Event args for changing selected section of config in the ConfigSectionNavigator.
    /// </summary>
    public class CxSelectedSectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Selected section.
        /// </summary>
        public string SectionId { get; private set; }

        /// <summary>
        /// Initialize event args.
        /// </summary>
        /// <param name="sectionId">Selected section.</param>
        public CxSelectedSectionChangedEventArgs(string sectionId)
        {
            SectionId = sectionId;
        }
    }
}
