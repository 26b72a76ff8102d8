/*
 * Maps Unity's reported internet reachability onto a NetWorkState value of Wifi, DataNetwork or
 * UnReachable.
 */
using UnityEngine;

public class NetState :MonoBehaviour
{
	public NetState ()
	{

	}
	public NetWorkState GetState ()
	{
		// A local area network connection counts as Wifi, and any state that neither branch
		// matches returns UnReachable.
		if(Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
		{
			return NetWorkState.Wifi;
		}
		else if(Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
		{
			return NetWorkState.DataNetwork;
		}
		else
		{
			return NetWorkState.UnReachable;
		}
	}
}
