/*
 * On Start, multiplies this object's scale and its root's scale by 1.5; when it is the root, that
 * compounds to 2.25.
 */
using System.Collections;
using UnityEngine;

public class 傻逼青税写的mono类 : MonoBehaviour
{
    GameObject 我自己;
    GameObject 我的爸爸;
    void Start()
    {
        我自己 = this.gameObject;
        我的爸爸 = this.transform.root.gameObject;
        StartCoroutine(我敲你妈只能编辑我());
    }
    IEnumerator 我敲你妈只能编辑我()
    {
        我自己.transform.localScale *= 1.5f;
        我的爸爸.transform.localScale *= 1.5f;
        yield break;
    }
}
