// A stand-in for the iTween plug-in of the Unity engine: MoveTo only, moving in a straight line
// (the "linear" ease) over "time" seconds after "delay" seconds, one step each frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = (iTween)target.AddComponent(typeof(iTween));
		Vector3 to = new Vector3(Convert.ToSingle(args["x"]), Convert.ToSingle(args["y"]), Convert.ToSingle(args["z"]));
		tween.StartCoroutine(tween.Move(to, Convert.ToSingle(args["time"]), Convert.ToSingle(args["delay"])));
	}

	IEnumerator Move(Vector3 to, float time, float delay)
	{
		float elapsed = 0f;
		while (elapsed < delay)
		{
			yield return null;
			elapsed += Time.deltaTime;
		}
		elapsed -= delay;
		Vector3 from = transform.position;
		while (true)
		{
			float t = time > 0 ? elapsed / time : 1f;
			transform.position = new Vector3(Mathf.Lerp(from.x, to.x, t), Mathf.Lerp(from.y, to.y, t), Mathf.Lerp(from.z, to.z, t));
			if (t >= 1)
				yield break;
			yield return null;
			elapsed += Time.deltaTime;
		}
	}
}
