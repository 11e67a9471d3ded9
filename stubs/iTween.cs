// A plain stand-in for the iTween library: nothing is animated. A tween from a value and a punch
// both end where the object already stands, so here they change nothing.
using System.Collections;
using UnityEngine;

public class iTween {

	public enum EaseType { easeOutElastic, easeOutQuad, easeInOutElastic }

	public static Hashtable Hash (params object[] args) {
		var table = new Hashtable();
		for (var i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void ScaleFrom (GameObject target, Hashtable args) { }

	public static void PunchRotation (GameObject target, Hashtable args) { }
}
