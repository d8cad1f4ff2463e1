using UnityEngine;
using System.Collections;

public class 添加幸运道具脚本 : MonoBehaviour {

    void Start()
    {

    }

	public void StartPlay(Vector3 a) {
        StartCoroutine(Moves( a ));
	}

    IEnumerator Moves(Vector3 a) {
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(gameObject, new Vector3(8, 8, 0), 0.5f);
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(gameObject, a, 2);
        iTween.ScaleTo(gameObject, Vector3.zero, 2);
    }
}
