// Stand-in for the Unity engine (part: Unity IAP, UnityEngine.Purchasing): plain state that lets the game's code run; not Unity.
// A billing service: this stand-in answers unpaid. Only a test's own call to
// UnityPurchasing.PayNextPurchaseForTest makes the next purchase go through.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason
    {
        PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid,
        UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown
    }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public static class GooglePlay { public const string Name = "GooglePlay"; }
    public static class AppleAppStore { public const string Name = "AppleAppStore"; }

    public interface IPurchasingModule { }

    public class StandardPurchasingModule : IPurchasingModule
    {
        static StandardPurchasingModule instance;
        StandardPurchasingModule() { }
        public static StandardPurchasingModule Instance() => instance ?? (instance = new StandardPurchasingModule());
    }

    /// <summary>A product's ids per store: store name -> the id that store knows it by.</summary>
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> byStore = new Dictionary<string, string>();

        public void Add(string id, params string[] stores)
        {
            foreach (string store in stores) byStore[store] = id;
        }

        internal string ForStore(string store, string fallback) => byStore.TryGetValue(store, out string id) ? id : fallback;

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => byStore.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();

        ConfigurationBuilder() { }

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) => new ConfigurationBuilder();

        /// <summary>Adds a product; its store id is the one given for this device's store (Apple on Apple platforms, else Google Play).</summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            bool apple = Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer;
            string storeId = storeIDs == null ? id : storeIDs.ForStore(apple ? AppleAppStore.Name : GooglePlay.Name, id);
            definitions.RemoveAll(d => d.id == id);
            definitions.Add(new ProductDefinition(id, storeId, type));
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id { get; }
        public string storeSpecificId { get; }
        public ProductType type { get; }

        public ProductDefinition(string id, string storeSpecificId, ProductType type)
        {
            this.id = id; this.storeSpecificId = storeSpecificId; this.type = type;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        public bool availableToPurchase { get; internal set; }
        public string receipt { get; internal set; }
        public string transactionID { get; internal set; }

        internal Product(ProductDefinition definition) { this.definition = definition; availableToPurchase = true; }
    }

    public class ProductCollection
    {
        public Product[] all { get; }

        internal ProductCollection(Product[] all) { this.all = all; }

        /// <summary>The product with this id (or, failing that, this store id); null when there is none.</summary>
        public Product WithID(string id) =>
            Array.Find(all, p => p.definition.id == id) ?? Array.Find(all, p => p.definition.storeSpecificId == id);
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }
        internal PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
    }

    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension { }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public static class UnityPurchasing
    {
        static string paidReceipt;

        /// <summary>Hands the listener a controller over the builder's products, at once.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var products = builder.definitions.ConvertAll(d => new Product(d)).ToArray();
            listener.OnInitialized(new Store(listener, new ProductCollection(products)), new Extensions());
        }

        /// <summary>For tests only: the next InitiatePurchase is paid, with this receipt.</summary>
        public static void PayNextPurchaseForTest(string receipt) { paidReceipt = receipt; }

        class Store : IStoreController
        {
            readonly IStoreListener listener;
            public ProductCollection products { get; }

            public Store(IStoreListener listener, ProductCollection products) { this.listener = listener; this.products = products; }

            /// <summary>Answers on the next frame: declined, unless a test paid for this purchase.</summary>
            public void InitiatePurchase(Product product)
            {
                string receipt = paidReceipt;
                paidReceipt = null;
                NextFrame.Run(() =>
                {
                    if (receipt == null)
                    {
                        listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                        return;
                    }
                    product.receipt = receipt;
                    product.transactionID = Guid.NewGuid().ToString("N");
                    listener.ProcessPurchase(new PurchaseEventArgs(product));
                });
            }
        }

        class Extensions : IExtensionProvider, IAppleExtensions
        {
            public T GetExtension<T>() where T : IStoreExtension => this is T ext ? ext : default(T);

            /// <summary>There is nothing to restore: answers false.</summary>
            public void RestoreTransactions(Action<bool> callback) { callback(false); }
        }
    }

    /// <summary>Runs an action in the next frame's Update, as a store's answer arrives later than the call.</summary>
    internal sealed class NextFrame : MonoBehaviour
    {
        System.Action action;

        internal static void Run(System.Action action)
        {
            new GameObject("Store answer").AddComponent<NextFrame>().action = action;
        }

        void Update()
        {
            Destroy(gameObject);
            action();
        }
    }
}
