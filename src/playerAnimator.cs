/*
 * Animates a sprite-sheet character by shifting the texture offset, plays footsteps, and keeps the
 * chosen character number in a text file. Start reads numpj.txt into G.pj_n[0], loads the texture
 * named by G.GetPJ and writes the number back. Update steps frames at fps, picks a frame range by
 * mode, and mirrors the sprite to the parent's horizontal velocity using the base scale and x that
 * Ready records.
 */
using System;
using System.IO;
using UnityScript.Lang;

[Serializable]
public class playerAnimator : UnityEngine.MonoBehaviour
{
	private string _fileName;
	public float fps = 6f;
	public bool @object;
	public UnityEngine.GameObject playerParent;
	public UnityEngine.AudioClip snd_paso1;
	public UnityEngine.AudioClip snd_paso2;
	private bool paso;
	private int frame;
	private float offSetFrame;
	private player ps;
	private float originalScale;
	private float originalPosition;

	public void Start()
	{
		CargaPJ();
		renderer.material.mainTexture = UnityEngine.Resources.Load(G.GetPJ()) as UnityEngine.Texture;
		GuardaPJ();
		if (playerParent) ps = playerParent.GetComponent("player") as player;
		if (@object) frame = 2; else frame = 0;
		audio.volume = 0.125f;
	}

	public void CargaPJ()
	{
		// Paths are built from _fileName, which Main sets to the persistent data path; a missing
		// file is created from the current number.
		FileInfo sourceFile = new FileInfo(_fileName + "/numpj.txt");
		if (!sourceFile.Exists) GuardaPJ();
		else
		{
			StreamReader reader = new StreamReader(_fileName + "/numpj.txt");
			G.pj_n[0] = UnityBuiltins.parseInt(reader.ReadToEnd());
			reader.Close();
		}
	}

	public void GuardaPJ()
	{
		FileInfo t = new FileInfo(_fileName + "/numpj.txt");

		StreamWriter writer = t.CreateText();
		writer.Write(G.pj_n[0].ToString(), true);
		writer.Flush();
		writer.Close();
	}

	public void Ready()
	{
		originalScale = transform.localScale.x;
		originalPosition = transform.localPosition.x;
	}

	public void PlayPaso()
	{
		if (playerParent && ps.state != "death" && ps.inGround)
		{
			if (paso)
				audio.PlayOneShot(snd_paso1);
			else
				audio.PlayOneShot(snd_paso2);
			paso = !paso;
		}
		// Pitch is re-randomised on every frame step, even when no step sound plays.
		audio.pitch = UnityEngine.Random.Range(0.5f, 1.5f);
	}

	public void Update()
	{
		offSetFrame += fps * UnityEngine.Time.deltaTime;
		if (offSetFrame >= 1)
		{
			PlayPaso();

			offSetFrame = 0;
			// Ranges: object loops 2–3, celebration loops 5–6 (from 1 the step to 2 clamps to 5,
			// and 6 steps to 7 and wraps to 5), and otherwise 0–1.
			frame++;

			if (@object)
			{
				if (frame > 3) frame = 2;
			}
			else
				if (playerParent && ps.onCelebration)
				{
					if (frame < 5) frame = 5;
					if (frame > 6) frame = 5;
				}
				else
					if (frame > 1) frame = 0;
		}
		// Attack forces frame 4 after stepping and also skips the flip below.
		if (playerParent && ps.timeAttack > 0) frame = 4;

		// Each frame shifts the texture by one eighth of its width, so frame 5 sits at u 0.625.
		renderer.material.mainTextureOffset = new UnityEngine.Vector2(frame * 0.125f, 0f);
		if (playerParent && ps.timeAttack <= 0)
		{
			if (playerParent.transform.rigidbody2D.velocity.x < 0) // izquierda
			{
				UnityEngine.Vector3 scale = transform.localScale;
				scale.x = -originalScale;
				transform.localScale = scale;
				UnityEngine.Vector3 position = transform.localPosition;
				position.x = originalPosition - 4;
				transform.localPosition = position;
			}
			else if (playerParent.transform.rigidbody2D.velocity.x > 0)
			{ // derecha
				UnityEngine.Vector3 scale = transform.localScale;
				scale.x = originalScale;
				transform.localScale = scale;
				UnityEngine.Vector3 position = transform.localPosition;
				position.x = originalPosition;
				transform.localPosition = position;
			}
		}
	}

	public void Main()
	{
		_fileName = UnityEngine.Application.persistentDataPath;
	}

}
