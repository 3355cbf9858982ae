using UnityEngine;

public class AdsButton : MonoBehaviour
{
    public static AdsButton Adssssssss;
    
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
