/*
 * Runs three timed power-ups (magnet, fog light and shield) and spawns coins and magnets further
 * along the track. Awake stores the instance in a static field, and the spawn methods and other
 * classes reach it through that field. The event methods are meant to run each frame while an
 * effect is on: each adds Time.deltaTime to its own timer, and the fog and shield methods end
 * their effect once the timer reaches the duration. Reset clears every flag and timer together,
 * and DestroyAnything removes spawned coin roots and magnets by tag.
 */
using UnityEngine;
using System;


public class JoyEvent : MonoBehaviour {
	private delegate void Allgold (GameObject go);

	public static JoyEvent m_joyevent = null;
	private static Transform mytransform;  //player transform
	public static bool isadd = false;
	public static bool UseSheild = false;
	public static bool UseFogLight = false;

	public Transform[] goldsarr = new Transform[5];

	public Transform _Magnet;

	private Allgold Alldelegate;

	public float timeforMagnet = 0f;

	private float timeforfoglight=0f;
	private float timeforSheild = 0f;

	void Awake()
	{
		m_joyevent = this;
	}

	public void GetMagnet(float Duration,bool isStart)
	{

		if(isStart)
		{
			// GetMagnet only adds to the timer and never ends the magnet; in this class only
			// resetMagnet and Reset clear isadd and timeforMagnet.
			timeforMagnet += Time.deltaTime;
			if(timeforMagnet<=Duration)
			{
				return;
			}
		}
	}

	public void resetMagnet()
	{
		isadd = false;
		timeforMagnet = 0f;
		print("磁铁方法结束");
	}

	public float GetMagnet_time(float duration)
	{
		// The result goes negative once the timer passes the duration: a duration of 10 and a
		// timer of 10.5 give -0.5.
		return duration-timeforMagnet;
	}

	public void Recordgold()
	{
		UIHUD._UIHUD.refreshCoins(100);
	}

	public void FogLightEvent(float Duration,bool isstart)
	{
		if(isstart)
		{
			UIHUD._UIHUD.showFog();
			timeforfoglight += Time.deltaTime;
			if(timeforfoglight>=Duration)
			{
				UIHUD._UIHUD.clearFog();
				resetFoglight();
			}
		}
	}

	public void resetFoglight()
	{		
		UIHUD._UIHUD.clearFog();
		timeforfoglight = 0f;
		UseFogLight = false;
	}
	public void SheildEvent(float Duration,bool isStart)
	{
		if(isStart)
		{
			timeforSheild += Time.deltaTime;
			// The shield object on the target car is switched on every frame while active, then
			// switched off and its flag and timer cleared once the timer reaches Duration.
			UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._sheild.SetActive(true);
			if(timeforSheild>=Duration)
			{
				UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._sheild.SetActive(false);
				timeforSheild = 0f;
				UseSheild = false;
			}
		}
	}

	public void resetSheild()
	{
		timeforSheild = 0f;
		UseSheild = false;
	}

	public float Get_ShieldTime(float Duration)
	{
		return Duration-timeforSheild;
	}
	public void Reset()
	{
		isadd = false;
		UseFogLight = false;
		UseSheild = false;
		timeforfoglight = 0f;
		timeforMagnet = 0f;
		timeforSheild = 0f;

		UIEvent.m_UIevent._TargetCar.GetComponent<CarControl>()._sheild.SetActive(false);
	}
	
	
	public Transform Setmytransform()
	{
		// The player is looked up by its "Player" tag and kept in the static field until
		// Clearmytransform sets it to null.
		mytransform = GameObject.FindWithTag ("Player").GetComponent<Transform> ();
		return mytransform;
	}

	public void Clearmytransform()
	{
		mytransform = null;
	}



	public void InstantiateGoldAndManget(int value){
		InstGold (value);
		InstManget (value);
	}

	public void DestroyAnything()
	{
		GameObject[] goldRoots = GameObject.FindGameObjectsWithTag("goldroot");
		for(int i = 0;i<goldRoots.Length;i++)
		{
			Destroy(goldRoots[i]);
		}

		GameObject[] magnets = GameObject.FindGameObjectsWithTag("citie");
		for(int y = 0;y<magnets.Length;y++)
		{
			Destroy(magnets[y]);
		}

		UIHUD._UIHUD.hideMagNet();
		UIHUD._UIHUD.clearFog();
	}

	void InstGold(int value){
		// Integer Random.Range excludes its upper bound, so both indices fall in 0..3 and goldsarr
		// slot 4 is never used.
		int nGoldIndex = UnityEngine.Random.Range (0,4);
		int nRandomIndex = UnityEngine.Random.Range (0,4);
		if (value == 1) {
			Instantiate (m_joyevent.goldsarr[nGoldIndex], new Vector3 (0f, 0.8f, 1150f), Quaternion.identity);
			Instantiate (m_joyevent.goldsarr[nRandomIndex], new Vector3 (0f, 0.8f, 1350f), Quaternion.identity);
		} else {
			// Each step of value moves the pair 2500 units further along z: value 3 places them at
			// 6150 and 6350, and value 1 would give the same 1150 and 1350 as the branch above.
			Instantiate (m_joyevent.goldsarr[nGoldIndex], new Vector3 (0f, 0.8f, 1150f+2500f*(value-1)), Quaternion.identity);
			Instantiate (m_joyevent.goldsarr[nRandomIndex], new Vector3 (0f, 0.8f, 1350f+2500f*(value-1)), Quaternion.identity);
		}
	}
	
	void InstManget(int value){

		// nRandomInt falls in 0..98, so the magnet is skipped only when it is 0, about one time in
		// 99; nX falls in -4..3.
		int nRandomInt = UnityEngine.Random.Range (0,99);
		int nX = UnityEngine.Random.Range(-4,4);
		if (nRandomInt > 0) {
			if(value == 1)
			{
				Instantiate (m_joyevent._Magnet, new Vector3 (nX, 2.4f, 1020f), Quaternion.identity);
			}
			else
			{
				Instantiate (m_joyevent._Magnet, new Vector3 (nX, 2.4f, 1020f+2500*(value-1)), Quaternion.identity);
			}
		}
	}
}
