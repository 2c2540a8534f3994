/*
 * Requests go through one lazily created instance: each is named by its enum value and sent to
 * Platform.Device, and a quit request ends the application instead, reaching neither device nor
 * callback.
 */
using UnityEngine;

/// <summary>
/// Sends the game's requests to the device and hands its answer to the caller's callback.
/// </summary>
public class ExternalInterfaceHandler {
	public delegate void ReceivedCallBack(eEXTERNAL_REQ_TYPE requestType, string requestedID, string result);
	static ExternalInterfaceHandler mInstance;

	public static ExternalInterfaceHandler Instance {
		get {
			if(mInstance==null)
				mInstance=new ExternalInterfaceHandler();
			return mInstance;
		}
	}

	public void SendRequest(eEXTERNAL_REQ_TYPE requestType, string requestedID){
		SendRequest(requestType,requestedID,null);
	}

	public void SendRequest(eEXTERNAL_REQ_TYPE requestType, string requestedID, ReceivedCallBack callBack){
		if(requestType==eEXTERNAL_REQ_TYPE.ApplicationQuit){
			Application.Quit();
			return;
		}
		string result=Platform.Device.Send(requestType.ToString(),requestedID);
		// The callback runs before SendRequest returns, with the device's answer.
		if(callBack!=null)
			callBack(requestType,requestedID,result);
	}
}
