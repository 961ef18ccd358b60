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
