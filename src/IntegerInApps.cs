/*
 * Turns successful Google Play purchases into in-game rewards: Start subscribes the handler to the
 * purchase-succeeded event, and the handler matches the product id against allSkus by position to
 * remove ads or add coins to the saved "Money" value.
 */
using UnityEngine;
using P31;
using P31.ResponseModels;

public class IntegerInApps : MonoBehaviour
{

    private static IntegerInApps _instance;

    public static IntegerInApps Instance
    {

        get
        {
            if (_instance == null)
            {
                // Searched only while the cached reference is null, so it stays null when the
                // scene holds no instance.
                _instance = GameObject.FindObjectOfType<IntegerInApps>();
            }
            return _instance;
        }
    }
      
    /// <summary>
    /// Indices fix each product's reward, so the array needs six entries before a purchase for
    /// indices 4 or 5 arrives.
    /// </summary>
    public string[] allSkus;

    public string key;

    // Use this for initialization
    void Start()
    {
        GoogleIABManager.purchaseSucceededEvent += purchaseSucessEvent;
    }

    public void purchaseSucessEvent(GooglePurchase purchase)
    {
        Debug.Log("Purchased successfully");
        if (purchase.productId == allSkus[0])
        {
            PromiseAdsManager.Instance.RemoveAds();
        }
        else if (purchase.productId == allSkus[1])
        {
            // GetInt returns 0 when "Money" is unset, so a first purchase stores 80000; a stored
            // 1000 becomes 81000.
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 80000);
        }
        else if (purchase.productId == allSkus[2])
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 300000);
        }
        else if (purchase.productId == allSkus[3])
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 650000);
        }
        else if (purchase.productId == allSkus[4] || purchase.productId == allSkus[5])
        {
        }
    }
}
