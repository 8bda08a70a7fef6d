// Stand-in for the app store's billing, which is not rebuilt: a plain store of this project's own,
// not the store's real API. It answers every purchase unpaid; only a test may set paid, through the
// internals that the stand-ins show to the tests alone.
using System;

namespace UnityEngine.Purchasing
{
    public static class Store
    {
        internal static bool paid;

        /// <summary>Answers the purchase of productId through answer(productId, paid).</summary>
        public static void Purchase(string productId, Action<string, bool> answer)
        {
            Engine.seen.Add("store answered " + productId + ": " + (paid ? "paid" : "unpaid"));
            answer(productId, paid);
        }
    }
}
