/*
 * Contract for the event details page, adding event fields, image fields and an events DataTable
 * to the base view members.
 */
using System.Data;
using MVPClassLib.Views;

namespace AlravanMVP.View
{
    public interface IEventsDetailsView : IView
    {
        bool Activate { get; set; }
        string Description { get; set; }
        int EventID { get; set; }
        string EventTitle { get; set; }
        int ImageID { get; set; }
        string ImageName { get; set; }
        DataTable dtEvents { get; set; }
        void ClearVariables();
    }
}
