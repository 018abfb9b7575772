/*
 * Spawns a half-scale, looping copy of the object that SLMA.UPool.MyPool.GetObject returns for
 * "fire", as a child of this object, tinted with over-bright red and blue.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using SLMA;
using SLMA.UPool;

public class Addfire : MonoBehaviour
{
    void Start()
    {
        var flame = Instantiate(SLMA.UPool.MyPool.GetObject("fire"), this.transform.position,this.transform.rotation,transform);
        flame.transform.localScale*=0.5f;
        flame.GetComponentInChildren<ParticleSystem>().loop = true;
        // Lowers the flame 0.185 world units below this object's position.
        flame.transform.position = new Vector3(flame.transform.position.x,flame.transform.position.y - 0.185f,flame.transform.position.z);
        flame.GetComponentInChildren<ParticleSystem>().startColor = new Color(1.3f,0f,1.3f);
}
}
