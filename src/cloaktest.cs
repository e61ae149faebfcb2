/*
 * Swaps a renderer between its starting material and a cloak material, and writes a shader
 * _Dissolve value every frame.
 */
using UnityEngine;
using System.Collections;

public class cloaktest : MonoBehaviour
{
	public Material cloakMat;
	public Material currentMat;
	public Renderer rend;
	private float dissolve = 0.6f;
	public float speed = 0.3f;
	public bool cloaking = true; 
	public int timedelay = 5;

	void Awake()
	{
		Debug.Log("called");
		rend = GetComponent<Renderer>();
		currentMat = rend.material;
		StartCoroutine(Wait());
	}
	void Update()
	{
		rend.material.SetFloat("_Dissolve", dissolve);
		if (cloaking)
		{
			dissolve -= Time.deltaTime;
			if (dissolve < -speed)
			{
				dissolve = -speed;
			}
		}
		else
		{
			dissolve += Time.deltaTime;
			if (dissolve > speed)
			{
				dissolve = speed;
			}
		}
		
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds(timedelay);
		Debug.Log("called second");
		if (rend.material == currentMat)
		{
			rend.material = cloakMat;
			dissolve = speed;
			cloaking = true;
		}
		else
		{
			cloaking = false;
			// Waits 2×speed, for example 0.6 s at speed 0.3, because dissolve rises one unit per
			// second from -speed to speed.
			yield return new WaitForSeconds(speed*2);
			rend.material = currentMat;
		}
		StartCoroutine(Wait());
	}
}
