using UnityEngine;

//this is one way to use the functionality
public class TestSiteLock : MonoBehaviour
{
	void Start()
	{
		// No accepted domains are passed, so in the web player this always redirects.
		SiteLock.Create("chat.kongregate.com");
	}

	void Update()
	{
	
	}
}
