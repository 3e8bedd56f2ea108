using UnityEngine;
using UnityEngine.UI;

public class NitrousPurchase : MonoBehaviour
{
    public float NitrousFillamount;
    public int NitrousCost = 100;
    public Image NitrousFillImage;
    public GameObject FullyCharged;

    void Start()
    {

    }

    void showProgress()
    {
        NitrousFillImage.fillAmount += 0.1f;
    }

    public void OnButtonClick()
    {
        // A balance of at least the cost buys; each purchase adds a tenth of the bar.
        if (TotalCurrency.Static.totalCurrency >= NitrousCost)
        {
            showProgress();
            TotalCurrency.Static.SubtractCurrency(NitrousCost);
            FindObjectOfType<Car>().NitrousAmount = 100f;
        }
        // Float comparison to 1 may miss after repeated 0.1 additions.
        if (NitrousFillImage.fillAmount == 1)
        {
            FullyCharged.SetActive(true);
        }
    }
}
