/*
 * Requests a version check when the scene starts, shows one field of the reply in a label, and can
 * later download from an address taken from the same reply.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class httptest : MonoBehaviour {

    public string myurl ="http://203.0.113.10:8080/GameCenter/checkVersion?gameId=10101&channelName=default";
    private WWW mywww;
    public string[] mystring;

    public static httptest m_httptest;

    public UILabel txt;
    public UISlider downloadprogress;

	// Use this for initialization
	void Awake () {
        m_httptest = this;
	}

	
	// Use this for initialization
	void Start () {
   StartCoroutine(ConnectSever());
    }
	
	// Update is called once per frame
	void Update () {
	   
	}

    IEnumerator ConnectSever()
    {
        mywww = new WWW(myurl);
        while (!mywww.isDone)
        {
            yield return mywww;
        }

        if(mywww.error != null)
        {
            Debug.Log("error");
        }
        else
        {
            // Splitting on the double-quote character places quoted tokens at odd indices, so
            // indices 11 and 19 read fixed quoted fields.
            mystring = mywww.text.Split('"','"');//切割字符串
            txt.text ="("+ mystring[11]+")";//显示版本号
        }
    }

    //下载方法
    IEnumerator DownloadApk()
    {
     WWW newwww = new WWW(mystring[19]);//获取apk地址
          while (!newwww.isDone)
        {
             Debug.Log(newwww.progress);

            yield return newwww;
        }

    }

    public void SwitchVesion()
    {
        // mystring is filled from the reply only after ConnectSever succeeds; until then, index 19
        // may not exist.
        StartCoroutine(DownloadApk());
    }
}
