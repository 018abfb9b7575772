using System;
using UnityEngine;
using Object = UnityEngine.Object;
using SLMA;
using SLMA.UPool;

public class Addfire : MonoBehaviour
{
    void Start()
    {
        var a = Instantiate(SLMA.UPool.MyPool.GetObject("fire"), this.transform.position,this.transform.rotation,transform);
        a.transform.localScale*=0.5f;
        // Looping keeps the flame alive instead of ending after one burst.
        a.GetComponentInChildren<ParticleSystem>().loop = true;
        a.transform.position = new Vector3(a.transform.position.x,a.transform.position.y - 0.185f,a.transform.position.z);
        // Red and blue above 1 with no green give a bright purple.
        a.GetComponentInChildren<ParticleSystem>().startColor = new Color(1.3f,0f,1.3f);
}
}
