using UnityEngine;
using System.Text.RegularExpressions;
public static class SiteLock
{
	//returns true if the game is running in a "locked" domain
	//returns false if executed in the Editor, standalone or in a non-specified domain
	//no need to call this function in the Editor or Standalone
	public static bool Create(string redirect, params string[] acceptedDomains)
	{
		if(Application.isWebPlayer)
		{
			if(acceptedDomains.Length > 0)
			{
				//we check if the domain the game is running in is listed as an accepted one
				string host = Application.webSecurityHostUrl;
				// Captures the scheme and the host up to the first slash, including any port.
				string pattern = @"(http)[s]?(://)[^/]+"; //matches protocol and domain name including potential subdomains if there's any
				Match m = Regex.Match(host, pattern);
				
				//is our host uri well formed?
				if(!m.Success)
				{
					Application.ExternalEval("window.top.location='"+redirect+"';"); 
					return false;
				}
				
				string site = m.Value;
				
				//strip the protocol
				if(site.StartsWith("https"))
					site = site.Substring(8);
				else if(site.StartsWith("http"))
					site = site.Substring(7);
				
				//see if it's an accepted domain
				foreach(string acceptedDomain in acceptedDomains)
				{
					// Exact, case-sensitive match, so each subdomain needs its own entry.
					if(site == acceptedDomain)
					{
						return true;
					}
				}
				
				//we redirect otherwise
				Application.ExternalEval("window.top.location='"+redirect+"';");
			}
			else
			{
				Application.ExternalEval("window.top.location='"+redirect+"';");
			}
		}
		
		// Also reached after a redirect is requested. Outside the web player this is always the
		// result.
		return false;
	}
}
