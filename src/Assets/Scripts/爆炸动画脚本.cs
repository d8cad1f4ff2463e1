/*
 * Removes its own game object whenever Destroys is called.
 */
using UnityEngine;

public class 爆炸动画脚本 : MonoBehaviour {
	public void Destroys() {
        Destroy(gameObject);
	}
}
