/*
 * Loads textures from the Resources TEXTURES folder by enum value and keeps them in a static cache
 * until ReleaseAllImages clears it.
 */
using UnityEngine;
using System.Collections;


public class Images : MonoBehaviour {

	static Hashtable imageCache=new Hashtable ();

	public static Texture2D getTexture (IMAGE_TYPE IMAGE_ID)
	{

		if (imageCache[IMAGE_ID]==null)
		{

			// A key can already hold null after a failed load, so it is reassigned, because Add
			// would throw on it.
			if (imageCache.ContainsKey(IMAGE_ID))
			{
				imageCache[IMAGE_ID]=Resources.Load("TEXTURES/"+IMAGE_ID) as Texture2D;
			}
			else
			{
				imageCache.Add(IMAGE_ID,Resources.Load("TEXTURES/"+IMAGE_ID) as Texture2D);
			}

		}

		return imageCache[IMAGE_ID] as Texture2D;
	}

	public static void ReleaseAllImages(){

		if (imageCache.Count>0) {
			imageCache.Clear();
			Resources.UnloadUnusedAssets();
		}
	}
}
