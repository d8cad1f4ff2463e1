using UnityEngine;
using UnityEngine.UI;
public class Show系统时间 : MonoBehaviour
{

	public Text temp;
	// Use this for initialization
	void Start ()
	{
	 temp = GetComponent<Text>() ;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Parts are not zero-padded: 09:05:03 shows as 9 时 5 分 3 秒.
		temp.text = System.DateTime.Now.Hour.ToString () + " 时 "+ System.DateTime.Now.Minute.ToString () + " 分 " + System.DateTime.Now.Second.ToString () + " 秒 ";
	}
}
