// Stand-in for iTween: each tween leaves the object at its end state at once and then sends
// "oncomplete" to "oncompletetarget" (the tweened object when none is named).
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Ends at the scale it has now.</summary>
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		Complete(target, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		target.transform.localScale = EndPoint(target.transform.localScale, args);
		Complete(target, args);
	}

	/// <summary>Ends at the position it has now.</summary>
	public static void MoveFrom(GameObject target, Hashtable args)
	{
		Complete(target, args);
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		target.transform.localPosition = EndPoint(target.transform.localPosition, args);
		Complete(target, args);
	}

	/// <summary>Rotation is not kept here; only the completion is sent.</summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Complete(target, args);
	}

	static Vector3 EndPoint(Vector3 from, Hashtable args)
	{
		return new Vector3(Axis(args, "x", from.x), Axis(args, "y", from.y), Axis(args, "z", from.z));
	}

	static float Axis(Hashtable args, string axis, float unchanged)
	{
		return args.ContainsKey(axis) ? Convert.ToSingle(args[axis]) : unchanged;
	}

	static void Complete(GameObject target, Hashtable args)
	{
		if (!args.ContainsKey("oncomplete"))
			return;
		GameObject receiver = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : target;
		receiver.SendMessage((string)args["oncomplete"]);
	}
}
