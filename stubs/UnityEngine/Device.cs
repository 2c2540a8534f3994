// Stand-in for the device's ad, in-app purchase, leaderboard and achievement services.
using System.Collections.Generic;

namespace Platform
{
	public static class Device
	{
		// Purchases answer unpaid; only a test's own call makes them answer paid.
		static bool sPaid;
		// Each request since the start last cleared them: REQUEST "ID" RESULT.
		public static readonly List<string> requests = new List<string>();

		public static void AnswerPurchasesPaid() { sPaid = true; }

		public static string Send(string request, string id)
		{
			string result = request.StartsWith("InApp") ? (sPaid ? "true" : "false") : "true";
			requests.Add(request + " \"" + id + "\" " + result);
			return result;
		}

		internal static void Clear()
		{
			sPaid = false;
			requests.Clear();
		}
	}
}
