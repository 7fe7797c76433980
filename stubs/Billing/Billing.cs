// Stand-in for the billing service (outside code): every purchase answers unpaid unless a test has
// set paid for its own call.
using System;
using UnityEngine;

public static class Billing {
    /// <summary>
    /// Set only by tests; while false no purchase is paid.
    /// </summary>
    public static bool paid;

    public static void Purchase(string purchaseId, Action onPaid) {
        if (!paid) {
            Debug.Log("Billing: " + purchaseId + " not paid");
            return;
        }
        Debug.Log("Billing: " + purchaseId + " paid");
        onPaid();
    }
}
