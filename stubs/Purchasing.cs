// Stand-in for the in-app store: every purchase is answered as not paid.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo ("Tests")]

namespace UnityEngine.Purchasing {
	public interface IStoreListener {
		void OnPurchased (string productId);
		void OnPurchaseFailed (string productId, string reason);
	}

	public static class Store {
		internal static bool answerPaid;

		public static void Purchase (string productId, IStoreListener listener){
			if (answerPaid) {
				listener.OnPurchased (productId);
			} else {
				listener.OnPurchaseFailed (productId, "payment declined: not paid");
			}
		}
	}
}
