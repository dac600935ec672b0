<%-- Sign-in stand-in: the real sign-in page belongs to the larger program. This one puts the request's UserId and UserRole into the session. --%>
<%@ Page Language="C#" %>
<% Session["UserId"] = Request["UserId"]; Session["UserRole"] = Request["UserRole"]; %>
Signed in as <%: Request["UserId"] %> (<%: Request["UserRole"] %>).
