using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
    // The T in the scene, null while there is none
    public static T Instance;

    protected void Awake()
    {
        Instance = this as T;
    }
}
