// Stand-in for the iTween animation library: Hash, MoveTo (x, y, z), ScaleTo (x, y) and FadeTo (the
// alpha of the object's GUITexture). Each tween starts after its "delay" and ends after its "time"
// (one second if none is given), in scaled time, moving in a straight line. Written from its callers.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Hashtable args;
	float elapsed;
	bool begun;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Add(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Add(target, "scale", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Add(target, "fade", args); }

	static void Add(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	float Number(string key, float otherwise) { return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise; }

	Vector3 Current()
	{
		if (kind == "move") return transform.position;
		if (kind == "scale") return transform.localScale;
		return new Vector3(guiTexture.color.a, 0, 0);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed < delay) return;
		if (!begun)
		{
			begun = true;
			from = Current();
			to = kind == "fade" ? new Vector3(Number("alpha", from.x), 0, 0) : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		}
		float t = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		Vector3 now = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
		if (kind == "move") transform.position = now;
		else if (kind == "scale") transform.localScale = now;
		else
		{
			Color color = guiTexture.color;
			color.a = now.x;
			guiTexture.color = color;
		}
		if (t >= 1 - Engine.epsilon) Destroy(this);
	}
}
