namespace ASP
{
	// ASP.NET would make this class from a Global.asax; the page names it, so it is declared here.
	public class global_asax : System.Web.HttpApplication
	{
	}
}
