/*
 * Copies the stored clear-item count into this Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class 消除道具数量显示 : MonoBehaviour {
    void Update() {
        GetComponent<Text>().text =GameStatic信息存储.当前消除数量.ToString();
    }
}
