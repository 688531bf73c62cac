<%@ Application Inherits="RocketLaunchDay2.MvcApplication" %>
