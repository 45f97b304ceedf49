using UnityEngine;
using System;
using System.Security.Cryptography;

using UnityEngine.Purchasing;
using BackEnd;

using CodeStage.AntiCheat.ObscuredTypes;

public class InAppPurchaser : MonoBehaviour, IStoreListener
{
    // Unity IAP objects
    private static IStoreController storeController;          // The Unity Purchasing system.
    private static IExtensionProvider extensionProvider;      // The store-specific Purchasing subsystems.

    private static Action<bool> vl;

    // Product identifiers for all products capable of being purchased. The same identifiers are
    // used for the Apple App Store and Google Play.
    readonly ObscuredString Gem1 = "gem1";
    readonly ObscuredString Gem2 = "gem2";
    readonly ObscuredString Gem3 = "gem3";
    readonly ObscuredString Gem4 = "gem4";

    readonly ObscuredString Value1 = "value1";
    readonly ObscuredString Value2 = "value2";
    readonly ObscuredString Value3 = "value3";

    readonly ObscuredString Pack1 = "pack1";
    readonly ObscuredString Pack2 = "pack2";

    readonly ObscuredString Hero1 = "hero1";

    void Start()
    {
        SeldenixLog.Log("Init InApp");
        // If we haven't set up the Unity Purchasing reference
        if (IsInitialized() == false)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }

    bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return (storeController != null && extensionProvider != null);
    }

    public void InitializePurchasing() 
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized() == true)
        {
            return;
        }

        StandardPurchasingModule module = StandardPurchasingModule.Instance();
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(module);
        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.
        builder.AddProduct(Gem1, ProductType.Consumable, new IDs()
        {
            { Gem1, AppleAppStore.Name },
            { Gem1, GooglePlay.Name },
        });
        builder.AddProduct(Gem2, ProductType.Consumable, new IDs()
        {
            { Gem2, AppleAppStore.Name },
            { Gem2, GooglePlay.Name },
        });
        builder.AddProduct(Gem3, ProductType.Consumable, new IDs()
        {
            { Gem3, AppleAppStore.Name },
            { Gem3, GooglePlay.Name },
        });
        builder.AddProduct(Gem4, ProductType.Consumable, new IDs()
        {
            { Gem4, AppleAppStore.Name },
            { Gem4, GooglePlay.Name },
        });

        builder.AddProduct(Value1, ProductType.Consumable, new IDs()
        {
            { Value1, AppleAppStore.Name },
            { Value1, GooglePlay.Name },
        });
        builder.AddProduct(Value2, ProductType.Consumable, new IDs()
        {
            { Value2, AppleAppStore.Name },
            { Value2, GooglePlay.Name },
        });
        builder.AddProduct(Value3, ProductType.Consumable, new IDs()
        {
            { Value3, AppleAppStore.Name },
            { Value3, GooglePlay.Name },
        });

        builder.AddProduct(Pack1, ProductType.Consumable, new IDs()
        {
            { Pack1, AppleAppStore.Name },
            { Pack1, GooglePlay.Name },
        });
        builder.AddProduct(Pack2, ProductType.Consumable, new IDs()
        {
            { Pack2, AppleAppStore.Name },
            { Pack2, GooglePlay.Name },
        });

        builder.AddProduct(Hero1, ProductType.Consumable, new IDs()
        {
            { Hero1, AppleAppStore.Name },
            { Hero1, GooglePlay.Name },
        });

        UnityPurchasing.Initialize(this, builder);
    }

    public void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        try
        {
            if (IsInitialized())
            {
                // ... look up the Product reference with the general product identifier and the Purchasing 
                // system's products collection.
                Product product = storeController.products.WithID(productId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    SeldenixLog.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                    // asynchronously.
                    storeController.InitiatePurchase(product);
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation  
                    SeldenixLog.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            // Otherwise ...
            else
            {
                // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
                // retrying initiailization.
                SeldenixLog.Log("BuyProductID FAIL. Not initialized.");
            }
        }
        catch (Exception ex)
        {
            SeldenixLog.Log("BuyProductID: FAIL. Exception during purchase. " + ex);
        }
    }

    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
    public void RestorePurchase()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            SeldenixLog.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            SeldenixLog.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = extensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) =>
            {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                SeldenixLog.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            SeldenixLog.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController sc, IExtensionProvider ep)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        SeldenixLog.Log("OnInitialized : PASS");

        // Overall Purchasing system, configured with products for this application.
        storeController = sc;
        // Store specific subsystem, for accessing device-specific store features.
        extensionProvider = ep;
    }


    public void OnInitializeFailed(InitializationFailureReason reason)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        SeldenixLog.Log("OnInitializeFailed InitializationFailureReason:" + reason);
    }


    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        SeldenixLog.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        BackEnd.BackendReturnObject bro = Backend.Receipt.IsValidateGooglePurchase(args.purchasedProduct.receipt, "receiptDescription");

        if (bro.IsSuccess())
        {
            if (String.Equals(args.purchasedProduct.definition.id, Gem1, System.StringComparison.Ordinal))
            {
				GameManager.getInstance().mShopPop.AddShopItem(0, 0, 1, true, args.purchasedProduct.transactionID);
				GameManager.getInstance().mShopPop.InitBuyCompAction();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, Gem2, System.StringComparison.Ordinal))
            {
				GameManager.getInstance().mShopPop.AddShopItem(1, 0, 1, true, args.purchasedProduct.transactionID);
				GameManager.getInstance().mShopPop.InitBuyCompAction();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, Gem3, System.StringComparison.Ordinal))
            {
				GameManager.getInstance().mShopPop.AddShopItem(2, 0, 1, true, args.purchasedProduct.transactionID);
				GameManager.getInstance().mShopPop.InitBuyCompAction();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, Gem4, System.StringComparison.Ordinal))
            {
				GameManager.getInstance().mShopPop.AddShopItem(42, 0, 1, true, args.purchasedProduct.transactionID);
				GameManager.getInstance().mShopPop.InitBuyCompAction();
            }

            else if (String.Equals(args.purchasedProduct.definition.id, Value1, System.StringComparison.Ordinal))
            {
				GameManager.getInstance().mShopPop.AddShopItem(18, 0, 1, true, args.purchasedProduct.transactionID);
				GameManager.getInstance().mShopPop.InitBuyCompAction();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, Value2, System.StringComparison.Ordinal))
            {
				GameManager.getInstance().mShopPop.AddShopItem(19, 0, 1, true, args.purchasedProduct.transactionID);
				GameManager.getInstance().mShopPop.InitBuyCompAction();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, Value3, System.StringComparison.Ordinal))
            {
				GameManager.getInstance().mShopPop.AddShopItem(20, 0, 1, true, args.purchasedProduct.transactionID);
				GameManager.getInstance().mShopPop.InitBuyCompAction();
            }

            else if (String.Equals(args.purchasedProduct.definition.id, Pack1, System.StringComparison.Ordinal))
            {
				GameManager.getInstance().mShopPop.AddShopItem(28, 0, 1, true, args.purchasedProduct.transactionID);
				GameManager.getInstance().mShopPop.InitBuyCompAction();
            }
            else if (String.Equals(args.purchasedProduct.definition.id, Pack2, System.StringComparison.Ordinal))
            {
				GameManager.getInstance().mShopPop.AddShopItem(29, 0, 1, true, args.purchasedProduct.transactionID);
				GameManager.getInstance().mShopPop.InitBuyCompAction();
            }

            else if (String.Equals(args.purchasedProduct.definition.id, Hero1, System.StringComparison.Ordinal))
            {
				GameManager.getInstance().mShopPop.AddShopItem(48, 0, 1, true, args.purchasedProduct.transactionID);
				GameManager.getInstance().mShopPop.InitBuyCompAction();
            }
        }
        else
        {
			GameManager.getInstance().mToastMsg.Show("결제도중 문제가 생겼습니다. 다시 시도해보시거나 설정>문의하기를 문의를 보내주시기 바랍니다.", 4f);
            try
            {
                SeldenixLog.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
                Param param = new Param();
                param.Add("UserCode", (string)GameManager.getInstance().mUserData.userCode);
                param.Add("id", args.purchasedProduct.definition.id);
                param.Add("Receipt", args.purchasedProduct.transactionID);
                Backend.GameInfo.InsertLog("FailedInAppPurchaser", param);
            }
            catch (Exception) { }
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }

    
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        SeldenixLog.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
