// Stand-in for the InLocoMedia SDK: only what Ads.cs calls. There is no ad network here.
using System;

namespace InLocoMedia.Api
{
	/// <summary>Starts the SDK; here it only says so when logs are enabled.</summary>
	public static class InLocoMediaUnityScript
	{
		public static void initInLocoMedia(string appId, bool developmentEnvironment, bool logsEnabled){
			if (logsEnabled) {
				Console.WriteLine("InLocoMedia " + appId + " started (development: " + developmentEnvironment + ")");
			}
		}
	}
}
