// The network states NetState.GetState reports.
public enum NetWorkState {
	Wifi,
	DataNetwork,
	UnReachable
}
