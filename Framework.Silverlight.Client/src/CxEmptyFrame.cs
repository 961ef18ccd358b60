namespace Framework.Silverlight.Client
{
    public class CxEmptyFrame : CxBaseFrame
    {
        public override void Refresh()
        {
            //do nothing
        }

        /// <summary>
        /// Has no data to save or load, so it reports completion at once so that callers are not
        /// left waiting.
        /// </summary>
        public override void BeginCloseFrame()
        {
            OnFrameDataSaved();
        }

        public override void BeginLoadData()
        {
            // The frame stack rebuilds a frame from its persistance info (CreateFrame) and reselects
            // its section and tree item, so these are recorded here as InitFramePersist does for
            // frames with data.
            FramePersistanceInfo.FrameType = GetType();
            FramePersistanceInfo.SectionId = CxAppContext.Instance.SelectedSectionId;
            FramePersistanceInfo.TreeItem = CxAppContext.Instance.SelectedTreeNode;
            OnFrameDataLoded();
        }

        public override bool IsEntityMarksAllowed
        {
            get
            {
                return false;
            }
        }
    }
}
