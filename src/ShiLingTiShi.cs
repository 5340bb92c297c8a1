using UnityEngine;
/// <summary>
/// Shows and hides one assigned panel object through two public methods; Start and Update are
/// empty.
/// </summary>
public class ShiLingTiShi : MonoBehaviour
{
    public GameObject ShiLingTiShiPlane;
    void Start()
    {
    }
    void Update()
    {
    }
    public void ShowSLTS()
    {
        ShiLingTiShiPlane.SetActive(true);
    }
    public void CloseSLTS()
    {
        ShiLingTiShiPlane.SetActive(false);
    }
}
