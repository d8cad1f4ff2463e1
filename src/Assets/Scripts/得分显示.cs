/*
 * Counts the shown score up to 当前游戏分数, one point per 0.1 s, with a sound for each point. 可以计分
 * keeps just one coroutine chain running. A jump from 0 to 3 shows 1, 2, 3.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class 得分显示 : MonoBehaviour {

    public AudioClip 加分音效;

    private int 已显示分数 = 0;
    private bool 可以计分 = true;

    void Update() {
        if (已显示分数 < GameStatic信息存储.当前游戏分数 && 可以计分) {
            StartCoroutine(JiFen());
            可以计分 = false;
        }
    }

    IEnumerator JiFen() {
        if (已显示分数 < GameStatic信息存储.当前游戏分数) {
            GetComponent<Text>().text = (++已显示分数).ToString();
            AudioSource.PlayClipAtPoint(加分音效, GameObject.Find("Main Camera").transform.position, GameStatic信息存储.游戏音效音量);
            yield return new WaitForSeconds(0.1f);
            StartCoroutine(JiFen());
        } else { 可以计分 = true; }
    }       
}
