using System;

[Serializable]
public class LoadScene2 : UnityEngine.MonoBehaviour
{
    public string escena;

    public bool reset;

    public virtual void Start()
    {

    }

    public virtual void Update()
    {

    }

    /// <summary>
    /// With no scene name, a click only calls G.resetGlobals and loads nothing; otherwise the reset
    /// flag decides whether that call runs before the named scene loads.
    /// </summary>
    public virtual void OnMouseUp()
    {
        if (escena == String.Empty)
        {
            G.resetGlobals();
        }
        else
        {
            if (reset)
            {
                G.resetGlobals();
            }
            UnityEngine.Application.LoadLevel(escena);
        }
    }

    public virtual void Main()
    {

    }

    public LoadScene2()
    {
    }
}
