/*
 * StartPlay waits 0.5 s and grows the object to scale 8 over 0.5 s. It then moves the object to
 * the target while shrinking it to zero over 2 s.
 */
using UnityEngine;
using System.Collections;

public class 添加幸运道具脚本 : MonoBehaviour {

    void Start()
    {

    }

	public void StartPlay(Vector3 目标位置) {
        StartCoroutine(Moves( 目标位置 ));
	}

    IEnumerator Moves(Vector3 目标位置) {
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(gameObject, new Vector3(8, 8, 0), 0.5f);
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(gameObject, 目标位置, 2);
        iTween.ScaleTo(gameObject, Vector3.zero, 2);
    }
}
