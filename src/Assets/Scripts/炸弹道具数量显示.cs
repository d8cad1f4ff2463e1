/*
 * Copies the stored bomb count into this Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class 炸弹道具数量显示 : MonoBehaviour {
	void Update () {
        GetComponent<Text>().text = GameStatic信息存储.当前炸弹数量.ToString();
	}
}
