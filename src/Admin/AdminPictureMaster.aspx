<%@ Page Title="" Language="C#" MasterPageFile="~/Admin/InnerAdminMaster.master" AutoEventWireup="true" CodeFile="AdminPictureMaster.aspx.cs" Inherits="Admin_AdminPictureMaster" MaintainScrollPositionOnPostBack="true" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <div align="center">
        <br />
        <br />
        <asp:Label ID="lblnorecord" runat="server" Text="Sorry..!! No Records Found..!!" Visible="false" ForeColor="Red"></asp:Label>
        <br />
        <br />
        
        
        <asp:GridView ID="GrdEvent" runat="server" CssClass="Gridview " Width="80%" AutoGenerateColumns="false"
            PageSize="10" AllowPaging="true" OnPageIndexChanging="GrdEvent_PageIndexChanging">
            <Columns>
                <asp:TemplateField HeaderText="Delete" ItemStyle-Width="2%" ItemStyle-HorizontalAlign="Center">
                    <ItemTemplate>
                        <asp:ImageButton ID="imgbtn1" runat="server" ImageUrl="~/images/ico_delete.gif" ImageAlign="Middle"
                            EventID='<%# Eval("EventId") %>' OnClientClick="return confirm('Are you sure to delete this Event?');"
                            OnClick="DeleteEventByID" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="Event Title" ItemStyle-Width="78%" ItemStyle-HorizontalAlign="Center">
                    <ItemTemplate>
                        <asp:LinkButton ID="LnkEvent" runat="server" EventID='<%# Eval("EventID") %>'
                            Text='<%# Eval("EventTitle") %>' OnClick="UpdateEventDetails" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <br />
    </div>
</asp:Content>
