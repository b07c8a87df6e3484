/*
 * Scales the object once by a random factor between 1 and maxSize at start. A coroutine then keeps
 * enlarging it in small steps until the total factor stored in scaled reaches maxSize.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Water : MonoBehaviour
{

    public float maxSize;
    float scaled = 0f;
    // Start is called before the first frame update
    void Start()
    {
        scaled += Random.Range(1.0f, maxSize);
        transform.localScale = Vector3.Scale(transform.localScale, Vector3.one * scaled);
        StartCoroutine(animate());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator animate()
    {
        float growFactor = 5.0f;
        while (Mathf.Abs(scaled) < maxSize)
        {
            transform.localScale = Vector3.Scale(transform.localScale, Vector3.one * (1.0f + Time.deltaTime));
            // Tracks the same growth applied to the transform so the loop can stop. For example, 2
            // with deltaTime 0.02 becomes 2.04, and the last step may pass maxSize slightly.
            scaled *= 1.0f + Time.deltaTime;
            yield return new WaitForSeconds(Time.deltaTime * growFactor);
        }
        
    }

}
