// Stand-ins for two plug-ins: iTween (the scripts only switch it on and off; no path is tweened
// here) and the sniper kit's AS_Environment (AS_SniperKit only holds a reference to one).
public class iTween : UnityEngine.MonoBehaviour {
}

public class AS_Environment {
}
