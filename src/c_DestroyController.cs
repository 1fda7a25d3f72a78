using System.Collections;
using UnityEngine;
using Array = UnityScript.Lang.Array;

public class c_DestroyController : MonoBehaviour
{
	public void c_DestroyController_command_ADD_to_GROUP(Array arr)
	{
		// arr holds the group name and the GameObject. The object is its own key, so every object
		// sent is one entry of the group.
		string wgroup = arr[0] as string;
		GameObject go = arr[1] as GameObject;
		
		if (!Global._globalDestroyer_groups.ContainsKey(wgroup))
			Global._globalDestroyer_groups.Add(wgroup, new Hashtable());
		
		(Global._globalDestroyer_groups[wgroup] as Hashtable)[go] = go;
	}
}
