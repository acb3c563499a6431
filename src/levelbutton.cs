using UnityEngine;
using System.Collections;

public class levelbutton : MonoBehaviour {

	//กำหนด level check ตรวจสอบความสามารถในการเข้า level นั้น
	public int levelcheck; 
	private bool unlock;
	//totalc ข้อมูลเก็บลงไฟล์ไว้เป็น level ขั้นต่ำที่จะเข้าได้
	private int totalc;
	public GameObject uitext;
	public GameObject uiimg;
	public string scene;

	// Use this for initialization
	void Start () {

		totalc= PlayerPrefs.GetInt("totalclear");
		unlock = false;
		// Saved progress is the highest cleared level; GetInt returns 0 with no save, so
		// levelcheck 0 is always open.
		if (totalc >= levelcheck) {
			unlock=true
			;		}

	}
	//เมื่อกดปุ่ม และปุ่มสามารถใช้ได้
	public void buttonhit()
	{
		if (unlock) {

			uitext.SetActive (true);
				
			uiimg.SetActive (true);

			// The loading text and image show for two seconds before the scene starts loading.
			StartCoroutine (waitscene (2f));
		}
	}
	//เลื่อนไป scene ที่ต้องการ
	IEnumerator waitscene(float waittime)
	{
		yield return new WaitForSeconds (waittime);

		Application.LoadLevelAsync (scene);

	}

}
