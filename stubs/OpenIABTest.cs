// Stand-in for the OpenIAB billing plug-in's store script, which is not rebuilt: every purchase answers unpaid.
// Only a test's own call may set answersPaid, to have it answer paid.
public class OpenIABTest
{
	internal static OpenIABTest instance = new OpenIABTest();
	
	internal bool answersPaid = false;
	
	public void  PurchaseProduct (string productIdentifier)
	{
		if (answersPaid)
		{
			InAppController.instance.OnPurchaseSuccessful(productIdentifier, string.Empty, 1);
		}
		else
		{
			InAppController.instance.OnPurchaseFailed("unpaid: no billing service");
		}
	}
}
