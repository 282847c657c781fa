/*
 * Admin queries on the Events table through a supplied DataAccess: list IDs with titles, and
 * delete one event by ID.
 */
using System.Data;

namespace AlravanMVP.General
{
    public class AdminCommonFunctions
    {
        private DataAccess.DataAccess _DataAccess;

        public AdminCommonFunctions(DataAccess.DataAccess dataAccess)
        {
            _DataAccess = dataAccess;
        }

        public DataTable GetEventandImages()
        {
            return _DataAccess.GetDataTable("SELECT EventID, EventTitle FROM Events ORDER BY EventID");
        }

        public void DeleteEventByID(int EventID)
        {
            // The affected-row count is dropped, so an unknown ID deletes nothing and raises no
            // error.
            _DataAccess.ExecuteNonQuery("DELETE FROM Events WHERE EventID = @EventID", "EventID", EventID);
        }
    }
}
