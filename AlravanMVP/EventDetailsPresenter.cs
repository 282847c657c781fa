/*
 * Sets up the event details view, clearing its fields on the first load but not on postbacks.
 */
using AlravanMVP.View;

namespace AlravanMVP.Presenters
{
    public class EventDetailsPresenter
    {
        public EventDetailsPresenter(IEventsDetailsView view, DataAccess.DataAccess dataAccess, bool isFirstLoad)
        {
            if (isFirstLoad)
            {
                view.ClearVariables();
            }
        }
    }
}
