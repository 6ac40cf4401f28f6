using System;
using UnityEngine;

[Serializable]
public class feedback : MonoBehaviour
{
    private AudioClip snd;

    private float r;

    private float g;

    public virtual void Start()
    {
        gameObject.AddComponent(typeof(AudioSource));
        snd = (AudioClip)Resources.Load("SFX_click", typeof(AudioClip));
    }

    public virtual void Update()
    {
        Vector3 escala = transform.localScale;
        // Scale is 1 + cos(g)·r. Right after a press g is 0 and r is 0.2, giving 1.2. r then drops
        // 0.01 per frame, so the wobble dies out in about 20 frames while g advances 30 radians
        // per second.
        escala.x = 1f + Mathf.Cos(g) * r;
        escala.y = escala.x;
        transform.localScale = escala;
        g += 30f * Time.deltaTime;
        if (!(r <= 0f))
        {
            r -= 0.01f;
        }
    }

    public virtual void OnMouseDown()
    {
        g = 0f;
        r = 0.2f;
        audio.PlayOneShot(snd);
    }

    public virtual void OnMouseUp()
    {
    }

    public virtual void Main()
    {
    }
}
