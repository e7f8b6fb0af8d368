using System;
using UnityEngine;

//SHOWS OR HIDES THE MUSIC OFF INDICATOR ACCORDING TO THE SAVED MUSIC SETTING.

[Serializable]
public class BackgroundSound : MonoBehaviour 
{
    public GameObject musicOff;

    public void Update() 
    {   
        string musicSetting = PlayerPrefs.GetString("Music On"); //READS THE STATE OF THE MUSIC ON/OFF BUTTON FROM THE PLAYERPREF
                                                                        //TRUE = ON, FALSE = OFF
        if(musicSetting == "True") //CHECK IF THE MUSIC SETTING IS ON OR OFF
            musicOff.SetActive(false);
        else
            musicOff.SetActive(true);
    }
}
