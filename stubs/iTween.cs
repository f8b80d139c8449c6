// Stand-in for iTween, the outside tweening script: a small working replacement with the members the
// project calls. A tween is a component on its object that the engine's frame loop updates.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Hashtable args;
	bool isScale;
	Vector3 from, to;
	float elapsed;

	/// <summary>
	/// A table of the given key and value pairs.
	/// </summary>
	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>
	/// Moves the object to "x" and "y", z kept, over "time" seconds.
	/// </summary>
	public static void MoveTo (GameObject target, Hashtable args) {
		Vector3 p = target.transform.position;
		Launch(target, args, false, p, new Vector3((float)args["x"], (float)args["y"], p.z));
	}

	/// <summary>
	/// Scales the object to "scale" over "time" seconds.
	/// </summary>
	public static void ScaleTo (GameObject target, Hashtable args) {
		Launch(target, args, true, target.transform.localScale, (Vector3)args["scale"]);
	}

	static void Launch (GameObject target, Hashtable args, bool isScale, Vector3 from, Vector3 to) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.isScale = isScale;
		tween.from = from;
		tween.to = to;
	}

	/// <summary>
	/// Ends exactly on the target, then sends "oncomplete", with "oncompleteparams", to
	/// "oncompletetarget" or else to the tweened object.
	/// </summary>
	void Update () {
		elapsed += Time.deltaTime;
		float time = (float)args["time"];
		Vector3 value = elapsed < time ? Vector3.Lerp(from, to, elapsed / time) : to;
		if (isScale) transform.localScale = value;
		else transform.position = value;
		if (elapsed < time) return;
		Destroy(this);
		if (args["oncomplete"] != null) {
			GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
			target.SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
		}
	}
}
