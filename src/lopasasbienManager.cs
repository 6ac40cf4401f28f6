/*
 * Shows a popup at most once a day until a votado.txt file exists in the _fileName folder. Start
 * compares the current DameTiempo value with the one saved in tiempovoto.txt. If the file is
 * missing, it only writes the current time. _fileName is set only by Main.
 */
using System;
using System.IO;
using UnityEngine;
[System.Serializable]
public class lopasasbienManager : MonoBehaviour{
    public UnityEngine.GameObject popup;
    private string _fileName;
    public virtual void Start(){
        int tiempo;
        int tiempovoto;
        FileInfo v;
        StreamWriter s;
        StreamReader d;
        tiempo=DameTiempo();
        v= new FileInfo(_fileName + "/votado.txt");
        if( !v.Exists ){
            v= new FileInfo(_fileName + "/tiempovoto.txt");
            if(v.Exists){
                d= new StreamReader(_fileName + "/tiempovoto.txt");
                tiempovoto=int.Parse(d.ReadToEnd());
                d.Close();
                // 86400 is 24 × 60 × 60, one day in seconds.
                if(tiempo - tiempovoto > 86400){
                    // Saving the new time restarts the one-day wait, so the next popup needs
                    // another full day.
                    s= v.CreateText();
                    s.Write(tiempo.ToString(), true);
                    s.Flush();
                    s.Close();
                    Instantiate(popup, new Vector3(0, 0, -50), Quaternion.identity);
                }
            }else{
                s= v.CreateText();
                s.Write(tiempo.ToString(), true);
                s.Flush();
                s.Close();
            }
        }
    }
    public virtual int DameTiempo(){
        int yr;
        int mo;
        int d;
        int h;
        int mi;
        int se;
        yr=DateTime.Now.Year;
        mo=DateTime.Now.Month;
        d=DateTime.Now.Day;
        h=DateTime.Now.Hour;
        mi=DateTime.Now.Minute;
        se=DateTime.Now.Second;
        // The year and the month count the calendar's days before them. The total wraps past
        // Int32, which leaves the difference of two calls right.
        yr=(new DateTime(yr, 1, 1) - DateTime.MinValue).Days * 24 * 60 * 60;
        // For March in a non-leap year, DayOfYear is 60, so 59 days of seconds are added.
        mo=(new DateTime(DateTime.Now.Year, mo, 1).DayOfYear - 1) * 24 * 60 * 60;
        // Whole days of the month are counted, so day 1 adds 86400; this offset is the same in
        // both compared values.
        d=d * 24 * 60 * 60;
        h=h * 60 * 60;
        mi=mi * 60;
        return yr + mo + d + h + mi + se;
    }
    public virtual void Main(){
        _fileName=Application.persistentDataPath;
    }
}
