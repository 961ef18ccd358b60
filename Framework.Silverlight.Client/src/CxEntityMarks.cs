/*
 * Converts a server marks object into two observable lists of client marks, with favorites from
 * the bookmark items and history from the recent items, keeping their order. Both source lists are
 * emptied after copying, so the same server object cannot fill a second instance.
 */
using System.Collections.ObjectModel;
using Framework.Silverlight.Client.AppServer;

namespace Framework.Silverlight.Client
{
    public class CxEntityMarks
    {       
        public ObservableCollection<CxEntityMark> Favorites { get; private set; }
        public ObservableCollection<CxEntityMark> History { get; private set; }       

        public CxEntityMarks(CxClientEntityMarks clientEntityMarks)
        {
            Favorites = new ObservableCollection<CxEntityMark>();

            foreach (CxClientEntityMark cem in clientEntityMarks.AllBookmarkItems)
            {
	            Favorites.Add(new CxEntityMark(cem));
	        }
	        // Clearing here means the bookmark items exist only in Favorites from now on.
	        clientEntityMarks.AllBookmarkItems.Clear();

            History = new ObservableCollection<CxEntityMark>();  
            
            foreach (CxClientEntityMark cem in clientEntityMarks.AllRecentItems)
            {
	            History.Add(new CxEntityMark(cem));
	        }
	        clientEntityMarks.AllRecentItems.Clear();
        }
    }
}
