/*
 * Wraps the cross-platform purchase manager for a scene. Awake hooks its events and starts it,
 * buyIt and isPurchased pass straight through to it, and each finished purchase reaches every
 * delegate registered with addDelegate as a success flag plus a product id.
 */
using UnityEngine;

public class UM_BillingExample : MonoBehaviour {
		
	public delegate void MultiDelegate(bool isSuccess,string productId);
	public MultiDelegate myMultiDelegate;


	void Awake () {

		UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction += OnPurchaseFlowFinishedAction;
        UM_InAppPurchaseManager.OnBillingConnectFinishedAction += OnConnectFinished;
        // This handler removes itself on its first call, so only the first connection result is
        // logged; OnConnectFinished stays attached until OnDestroy.
        UM_InAppPurchaseManager.OnBillingConnectFinishedAction += OnBillingConnectFinishedAction;
        UM_InAppPurchaseManager.instance.Init();
    }

	public void addDelegate(MultiDelegate function){
		myMultiDelegate += function;
	}
	public void removeDelegate(MultiDelegate function){
		myMultiDelegate -= function;
	}
	public void buyIt(string productId)
	{
		UM_InAppPurchaseManager.instance.Purchase(productId);
	}

	public bool isPurchased(string productId)
	{
		return UM_InAppPurchaseManager.instance.IsProductPurchased(productId);
	}

	public void restorePurchases()
	{
		// Goes straight to the iOS purchase manager rather than the cross-platform one.
		ISN_Singleton<IOSInAppPurchaseManager>.instance.RestorePurchases();
	}
	

	void OnConnectFinished(UM_BillingConnectionResult result) {
	}
	void OnPurchaseFlowFinishedAction(UM_PurchaseResult result) {
		
		// Both branches pass the same product id; only the flag differs.
		if(result.isSuccess) {
			myMultiDelegate(true,result.product.id);
		} else {
			myMultiDelegate(false,result.product.id);
		}
	}
	

	void OnBillingConnectFinishedAction(UM_BillingConnectionResult result) {
		UM_InAppPurchaseManager.OnBillingConnectFinishedAction -= OnBillingConnectFinishedAction;

		if(result.isSuccess) {
			Debug.Log("Connected");
		} else {
			Debug.Log("Failed to connect");
		}
	}

	void OnDestroy() {
		UM_InAppPurchaseManager.OnPurchaseFlowFinishedAction -= OnPurchaseFlowFinishedAction;
		UM_InAppPurchaseManager.OnBillingConnectFinishedAction -= OnConnectFinished;
	}

}
