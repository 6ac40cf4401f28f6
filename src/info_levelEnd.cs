using System;
using UnityEngine;

[Serializable]
public class info_levelEnd : MonoBehaviour
{
    public GameObject scoreObject;

    public GameObject levelObject;

    public GameObject huella1;

    public GameObject huella2;

    public GameObject huella3;

    public virtual void Start()
    {
        TextMesh textMesh = levelObject.GetComponent("TextMesh") as TextMesh;
        textMesh.text = T.Find("*dia") + " " + G._selectedLevel;
    }

    /// <summary>
    /// Score and star count are read from G.levelScore and G.levelStars. An unassigned scoreObject
    /// only skips the score text. Footprints are only switched on: 2 stars shows the first two, 3
    /// shows all three.
    /// </summary>
    public virtual void setInfo(string levelScore, int levelStars)
    {
        if (scoreObject != null)
        {
            TextMesh textMesh = scoreObject.GetComponent("TextMesh") as TextMesh;
            textMesh.text = G.levelScore.ToString();
        }
        int num = int.Parse(G._selectedLevel);
        if (G.levelStars >= 1)
        {
            huella1.renderer.enabled = true;
        }
        if (G.levelStars >= 2)
        {
            huella2.renderer.enabled = true;
        }
        if (G.levelStars == 3)
        {
            huella3.renderer.enabled = true;
        }
    }

    public virtual void Main()
    {
    }
}
