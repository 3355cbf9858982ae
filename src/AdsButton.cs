/*
 * Declares a static AdsButton field and three methods with empty bodies.
 */
using UnityEngine;

public class AdsButton : MonoBehaviour
{
    public static AdsButton adsButton;
    
    void Start()
    {
        
    }

    private void Awake()
    {
        
    }

    public void AdReward()
    {
    }
}
