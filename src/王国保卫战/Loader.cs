/*
 * Starts the mod: Awake logs start-up lines, then creates a GameObject carrying Main, whose own
 * Awake runs the setup.
 */
using BepInEx;
using UnityEngine;

namespace 王国保卫战
{
    [BepInPlugin("org.bepinex.plugins.Dalnoria", "Dalnoria", "1.0.0")]
    internal class Loader : BaseUnityPlugin
    {
       
        private void Awake()
        {
            Debug.Log("运行核心！");
            Debug.Log("本模组制作by "+UManager.可修改作者);
            Debug.Log("核心基于SLMAcore");
            GameObject mainObject = new GameObject(UManager.可修改模组名字);
            // Keeps the object, and Main with it, alive across scene loads.
            DontDestroyOnLoad(mainObject);
            mainObject.AddComponent<Main>();   //创建一个挂着Main类的gameObject
        }
    }
    
}
