// Stand-in for the mobile services plugin's billing: no store, each step logged. It answers every
// purchase unpaid; only a test's own call sets it to pay.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UM_InAppPurchaseManager : SA_Singleton<UM_InAppPurchaseManager>
{
    public static event Action<UM_BillingConnectionResult> OnBillingConnectFinishedAction;
    public static event Action<UM_PurchaseResult> OnPurchaseFlowFinishedAction;

    internal bool pays;
    internal readonly List<string> purchased = new List<string>();

    public void Init()
    {
        Debug.Log("Billing connected");
        OnBillingConnectFinishedAction?.Invoke(new UM_BillingConnectionResult { isSuccess = true });
    }

    public void Purchase(string id)
    {
        if (pays) purchased.Add(id);
        Debug.Log("Purchase of " + id + (pays ? " paid" : " not paid"));
        Finish(id, pays);
    }

    internal void Finish(string id, bool isSuccess) =>
        OnPurchaseFlowFinishedAction?.Invoke(new UM_PurchaseResult { isSuccess = isSuccess, product = new UM_Product { id = id } });

    public bool IsProductPurchased(string id) => purchased.Contains(id);
}

public class IOSInAppPurchaseManager
{
    public void RestorePurchases()
    {
        var store = UM_InAppPurchaseManager.instance;
        Debug.Log("Restoring " + store.purchased.Count + " purchases");
        foreach (var id in store.purchased) store.Finish(id, true);
    }
}

public class UM_BillingConnectionResult
{
    public bool isSuccess;
}

public class UM_PurchaseResult
{
    public bool isSuccess;
    public UM_Product product;
}

public class UM_Product
{
    public string id;
}
