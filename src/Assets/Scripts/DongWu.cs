/*
 * One board piece: it keeps its grid row, column and animal type, shows a random animal prefab as
 * its child, and moves to the spot its row and column give. A click goes to the controller as a
 * bomb, an eliminate or a normal move, in that order of priority.
 */
using UnityEngine;

[System.Serializable]
public class DongWu : MonoBehaviour
{
	[HideInInspector]
	public int 当前行;
	[HideInInspector]
	public int 当前列;
	[HideInInspector]
	public int 当前动物类型;
	
	public GameObject DongWu_当前容器;
	public GameObject[] DongWuList;
  	[HideInInspector]
	public GameConrtoller gameConrtooler;

	
	// Use this for initialization
	void Start () 
	{
		
	}
	void OnMouseDown()
	{
		if(GameStatic信息存储.是否在暂停状态) return;
		if(GameStatic信息存储.是否选中炸弹&& GameStatic信息存储.当前炸弹数量>0)
		{
		  gameConrtooler.已点击炸弹(this);
		  GameStatic信息存储.是否选中炸弹 = false;
		}
		else if(GameStatic信息存储.是否选中消除&& GameStatic信息存储.当前消除数量>0)
		{
		  gameConrtooler.已点击消除(this);
		  GameStatic信息存储.是否选中消除=false;
		}
		else
		{
		   gameConrtooler.GameDianJi判断 (this);
		}
	  
	}
	public void DongWu初始化()
	{
		DongWu生成 ();
		// x = -16 + 4.9 × column and y = -14.2 + 4.8 × row, so row 7, column 5 gives (8.5, 19.4).
		transform.position = new Vector3 (-16+当前列*4.9f,-14.2f+当前行*4.8f,0);
	}
	public void DongWu生成()
	{
	  if(DongWu_当前容器 !=null) return;
	  // The type runs from 0 to MaxDongWu数量 - 1, so DongWuList needs at least that many prefabs.
	  当前动物类型 = Random.Range(0, GameStatic信息存储.MaxDongWu数量);
	  DongWu_当前容器 = GameObject.Instantiate (DongWuList[当前动物类型])as GameObject;
	  DongWu_当前容器.transform.parent = this.transform;
	  
	}
	public void iTweenMouse()
	{
	  iTween.MoveTo (this.gameObject, iTween.Hash (
	     "position", new Vector3 (-16+当前列*4.9f,-14.2f+当前行*4.8f,0),
		 "time",0.5f,
		 "easetype",iTween.EaseType.easeOutElastic));
	}
}
