/*
 * While scrapSpins is set, rotates scrapSymbol by -150 degrees per second about its local z axis.
 */
using UnityEngine;

public class Logo : MonoBehaviour
{
    public GameObject scrapSymbol;
    public bool scrapSpins = false;

    void Update()
    {
        if (scrapSpins)
        {
            scrapSymbol.transform.Rotate(0, 0, -150 * Time.deltaTime);
        }
    }
}
