using UnityEngine;
using UnityEngine.UI;
public class GemShow : MonoBehaviour
{
    public Text Gems;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Polled each frame because any Gem can change the static count.
        Gems.text = Gem.Gems.ToString("f0");
    }
}
