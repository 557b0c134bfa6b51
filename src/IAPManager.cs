using System;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Sets up Unity Purchasing for the three non-consumable unlocks and applies each one to static
/// game flags both at startup and on purchase.
/// </summary>
public class IAPManager : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Static so the store connection lives on after a scene reload; Start skips setting it up
    /// again when it already exists.
    /// </summary>
    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    //add this to every product in android consoles
    public static string PRODUCT_bubbleUp = "bubble.up_01";

    //add this to every product in android consoles
    public static string PRODUCT_doubleUp = "double.up_01";

    //add this to every product in android consoles
    public static string PRODUCT_noAds = "no.ads_01";

    //can be accessed via the outer class i.e IAPManager.Instance
    public static IAPManager Instance { set; get; }

   
    /// <summary>
    /// The last instance to wake replaces Instance, so only one should exist at a time.
    /// </summary>
    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        if (m_StoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }

    public void InitializePurchasing()
    {
        // If we have all of these products available to purchase, don't reinitialize.
        if (IsInitialized())
        {
            // Already initialized
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        //add in products of you want to sell // initiating product PURCHASES! will not work without this//
        builder.AddProduct(PRODUCT_bubbleUp, ProductType.NonConsumable);
        // All three are non-consumable: the store keeps a receipt, and OnInitialized reads it to
        // restore the unlock on later launches.
        builder.AddProduct(PRODUCT_doubleUp, ProductType.NonConsumable);
        builder.AddProduct(PRODUCT_noAds, ProductType.NonConsumable);

        // Setup runs asynchronously and ends in OnInitialized or OnInitializeFailed; until then
        // every buy or restore call only logs.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    //instanciate call these methods on object to start successful purchase
    public void BuyBubbleUp()
    {
        BuyProductID(PRODUCT_bubbleUp); //sends name of product to purchase function
    }

    public void BuyDoubleUp()
    {
        BuyProductID(PRODUCT_doubleUp); //sends name of product to purchase function
    }

    public void BuyNoAds()
    {
        BuyProductID(PRODUCT_noAds); //sends name of product to purchase function
    }


    /// <summary>
    /// The outcome comes later through ProcessPurchase or OnPurchaseFailed; nothing is granted
    /// here.
    /// </summary>
    void BuyProductID(string productId)  // CALLED BY BUTTONS THAT CALL BUY METHODS.
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
                m_StoreController.InitiatePurchase(product); //method that makes action from buy tokens to actually buying
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or retrying initialization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            // Restoring only does work on Apple platforms; elsewhere the store restores receipts
            // during setup and OnInitialized applies them.
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) => {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }



    //
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;


        // Purchasing has succeeded initializing. Retrieve the bubbleup product and its corresponding receipt
        //for persistant purchase
        Product bubbleUpProduct = m_StoreController.products.WithID(PRODUCT_bubbleUp);
        // A receipt means the item is owned, so the unlock is set again on every launch instead of
        // being saved locally.
        if (bubbleUpProduct != null && bubbleUpProduct.hasReceipt)
        {
            Debug.Log("bubbleup from logo screen");
            potato_script.bubbleEnabled = true;
        }
        else
        {
            Debug.Log("NO bubbleup from logo screen");
            // Set to false on purpose, so a missing receipt or a refund turns the shield back off.
            potato_script.bubbleEnabled = false;
        }

        // Purchasing has succeeded initializing. Retrieve the doubleup product and its corresponding receipt
        //for persistant purchase
        Product doubleUpProduct = m_StoreController.products.WithID(PRODUCT_doubleUp);
        if (doubleUpProduct != null && doubleUpProduct.hasReceipt)
        {
            // A smaller roll range raises prize odds: with 18 prizes, 17 means every roll lands on
            // a prize, while 34 gives roughly a 50% chance.
            mysteryBox_script.randomRollMax = 17;
        }
        else
        {
            mysteryBox_script.randomRollMax = 34;
        }

        // Purchasing has succeeded initializing. Retrieve the noads product and its corresponding receipt
        //for persistant purchase
        Product noAdsProduct = m_StoreController.products.WithID(PRODUCT_noAds);
        if (noAdsProduct != null && noAdsProduct.hasReceipt)
        {
            Debug.Log("noads from logo screen");
            //no ads gameplay
            adObject_script.noAdsEnabled = true;
            potato_script.noAdsEnabled = true;
            // A banner may already be showing by the time the store finishes setup, so it is
            // removed here.
            if (adObject_script.bannerAd != null)
            {
                adObject_script.destroyBanner();
            }
        }
        else
        {
            Debug.Log("have ads from logo screen");
            //ads gameplay
            adObject_script.noAdsEnabled = false;
            // Both the ad object and the player hold their own flag, so the two must be kept in
            // step.
            potato_script.noAdsEnabled = false;
        }
    }


    /// <summary>
    /// On failure no flags change, so every unlock keeps its default until setup succeeds.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// Sets the same flags as OnInitialized so a purchase takes effect at once, without a restart.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A non-consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_bubbleUp, StringComparison.Ordinal))
        {
            Debug.Log("Unlocked protective bubble!");
            //acvtiave shield script and effects
            potato_script.bubbleEnabled = true;
        }
        // A non-consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_doubleUp, StringComparison.Ordinal))
        {
            Debug.Log("Unlocked double chance!");
            //1 extra aesthetic chance
            mysteryBox_script.randomRollMax = 17;
        }
        // A non-consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, PRODUCT_noAds, StringComparison.Ordinal))
        {
            Debug.Log("Unlocked no ads gameplay!");
            //no ads gameplay
            adObject_script.noAdsEnabled = true;
            potato_script.noAdsEnabled = true;
            if (adObject_script.bannerAd != null)
            {
                adObject_script.destroyBanner();
            }
        }

        // Or ... an unknown product has been purchased by this user.
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        //basically the end call when receipt has come back from storeSpecific server
        return PurchaseProcessingResult.Complete;
        }

        /// <summary>
        /// Nothing is rolled back here, because no flag is set until ProcessPurchase runs.
        /// </summary>
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
            // this reason with the user to guide their troubleshooting actions.
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
                product.definition.storeSpecificId, failureReason));
        }
    }
