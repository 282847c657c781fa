/*
 * Admin master page whose toolbar buttons hand each click to the content page, which must
 * implement IButtonEvents for them to work.
 */
using System;
using MVPClassLib.General.Common;

public partial class Admin_InnerAdminMaster : System.Web.UI.MasterPage
{
    #region toolbar
    // Each toolbar button calls the matching IButtonEvents method of the content page.
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).AddButtonClicked();
    }

    /// <summary>
    /// The cast throws InvalidCastException if the content page does not implement IButtonEvents,
    /// and the returned bool is ignored.
    /// </summary>
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).EditButtonClicked();
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).DeleteButtonClicked();
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).SaveButtonClicked();
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).CancelButtonClicked();
    }
    #endregion
}
