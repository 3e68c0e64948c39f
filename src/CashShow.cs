using UnityEngine;
using UnityEngine.UI;
public class CashShow : MonoBehaviour
{
    public Text cash;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame so gem pickups show at once; a missing key shows 0.
        cash.text = PlayerPrefs.GetInt("Cash").ToString("f0");
    }
}
