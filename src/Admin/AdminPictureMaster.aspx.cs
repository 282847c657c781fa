/*
 * An ASP.NET admin page that lists events with their images in a paged grid and sends the user to
 * AddPictures.aspx to create or edit one. On every load it builds an EventDetailsPresenter over
 * itself, passing whether this is the first request. On the first request it sets the master page
 * heading and binds the grid. Binding reads dtEvents, whose getter reloads the data from the
 * database on each read, so paging and deleting show current rows. Most view properties keep their
 * values in ViewState and store a default on first read.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using AlravanMVP.DataAccess;
using AlravanMVP.Presenters;
using AlravanMVP.View;
using AlravanMVP.General;
using MVPClassLib.General.Common;
using MVPClassLib.Views;


public partial class Admin_AdminPictureMaster : System.Web.UI.Page, IEventsDetailsView, IButtonEvents
{
    #region vars
    // Data Access object.
    AdminCommonFunctions AdObjComm = new AdminCommonFunctions(new DataAccess("DBServer", "DBCredential"));
    // Message Runtime object.
    MVPClassLib.General.Message ErrMsg = new MVPClassLib.General.Message();
    /// <summary>
    /// Rebuilt on every Page_Load, with its last argument true only on the first request.
    /// </summary>
    private EventDetailsPresenter _EDP;
    #endregion vars

    # region " Events "
    protected void Page_Load(object sender, EventArgs e)
    {
        _EDP = new EventDetailsPresenter(this, new DataAccess("DBServer", "DBCredential"), !IsPostBack);
        if (!IsPostBack)
        {
            // Looks up the heading label in the master page by the same ID twice: first the
            // control, then a child of it with that ID.
            Label lbl = Master.FindControl("lblPageHEading").FindControl("lblPageHEading") as Label;
            lbl.Text = "Event & Picture Master";
            FillGrid();
        }
    }
    private void FillGrid()
    {
        GrdEvent.DataSource = dtEvents;
        GrdEvent.DataBind();
    }
    protected void GrdEvent_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Setting PageIndex alone doesn't change the rows shown, so FillGrid rebinds to display
        // the new page.
        GrdEvent.PageIndex = e.NewPageIndex;
        FillGrid();
    }
    protected void UpdateEventDetails(object sender, EventArgs e)
    {
        LinkButton lbtn = (LinkButton)sender;
        // The ID comes from the button's EventID attribute, and a non-numeric value makes
        // Convert.ToInt32 throw.
        int EventID = Convert.ToInt32(lbtn.Attributes["EventID"].ToString());
        string EventTitle = lbtn.Text;

        // The title is URL-encoded so that spaces and ampersands survive in the query string; for
        // example, "Art & Craft" becomes Art+%26+Craft.
        Response.Redirect("AddPictures.aspx?" + "EventID=" + EventID + "&EventTitle=" + Server.UrlEncode(EventTitle));
    }


    protected void DeleteEventByID(object sender, ImageClickEventArgs e)
    {
        ImageButton imgbtn = (ImageButton)sender;
        // Convert.ToInt32 on a null string returns 0, so a missing attribute passes 0 to the
        // delete call.
        int EventID = Convert.ToInt32(imgbtn.Attributes["EventID"]);
        AdObjComm.DeleteEventByID(EventID);
        // Rebinding re-queries the data through dtEvents, so the deleted row drops out of the
        // grid.
        FillGrid();
    }
    #endregion
    #region buttonEvents
    public bool AddButtonClicked()
    {
        // EventID 0 is passed when starting a new event. Response.Redirect ends the response by
        // default, so the line after it never runs.
        Response.Redirect("AddPictures.aspx?" + "EventID=" + 0);
        return true;
    }

    public bool EditButtonClicked()
    {
        return true;
    }

    public bool DeleteButtonClicked()
    {
        return true;
    }

    public bool SaveButtonClicked()
    {
        return true;
    }

    public bool CancelButtonClicked()
    {
        // The ~ resolves to the application root, so the path doesn't depend on this page's
        // folder.
        Response.Redirect("~/Admin/Default.aspx");
        return true;
    }
    #endregion

    #region IEventsDetailsView Members

    public bool Activate
    {
        get
        {
            if (this.ViewState["Activate"] == null)
            {
                this.ViewState["Activate"] = true;
            }
            // The value is stored as a bool but read back by converting its string form.
            return MVPClassLib.General.Util.String2Bool(this.ViewState["Activate"].ToString());
        }
        set
        {
            this.ViewState["Activate"] = value;
        }
    }

    public string Description
    {
        get
        {
            if (this.ViewState["Description"] == null)
            {
                this.ViewState["Description"] = "";
            }
            return this.ViewState["Description"].ToString();
        }

        set
        {
            this.ViewState["Description"] = value;
        }
    }

    public int EventID
    {
        get
        {
            if (this.ViewState["EventID"] == null)
            {
                // -1 marks that no event is set, which is different from the 0 sent to
                // AddPictures.aspx for a new event.
                this.ViewState["EventID"] = -1;
            }
            return (int)this.ViewState["EventID"];
        }
        set
        {
            this.ViewState["EventID"] = value;
        }
    }

    public string EventTitle
    {
        get
        {
            if (this.ViewState["EventTitle"] == null)
            {
                this.ViewState["EventTitle"] = "";
            }
            return this.ViewState["EventTitle"].ToString();
        }

        set
        {
            this.ViewState["EventTitle"] = value;
        }
    }

    public int ImageID
    {
        get
        {
            if (this.ViewState["ImageID"] == null)
            {
                this.ViewState["ImageID"] = -1;
            }
            return (int)this.ViewState["ImageID"];
        }
        set
        {
            this.ViewState["ImageID"] = value;
        }
    }

    public DataTable dtEvents
    {
        set
        {
            MVPClassLib.General.StateManager.SaveState("dtEvents", value);
        }
        get
        {
            // Each read ignores any value that was set, fetches events and images again, stores
            // them in StateManager and then returns the stored copy.
            MVPClassLib.General.StateManager.SaveState("dtEvents", AdObjComm.GetEventandImages());
            return MVPClassLib.General.StateManager.GetState<DataTable>("dtEvents");
        }
    }

    public void ClearVariables()
    {
    }

    #endregion

    #region IView Properties Implementation
    public int KeyId
    {
        get
        {
            return EventID;
        }
    }

    public int UserId
    {
        get
        {
            // Reads and writes the shared CurrentUser value rather than page state.
            return MVPClassLib.General.CurrentUser.LoggedInUserId;
        }
        set
        {
            MVPClassLib.General.CurrentUser.LoggedInUserId = value;
        }
    }

    public MVPClassLib.General.Message errorMessage
    {
        get
        {
            return ErrMsg;
        }
        set
        {
            ErrMsg = value;
        }
    }
    #endregion

    #region IView Methods

    public bool validateUI()
    {
        return true;
    }
    #endregion

    public string ImageName
    {
        get
        {
            // Always returns an empty string, and assigned values are discarded.
            return "";
        }
        set
        {
        }
    }
}
