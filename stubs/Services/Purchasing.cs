// Stand-in for Unity IAP (UnityEngine.Purchasing: codeless store listener, IAPButton, products): the catalog comes from Resources/IAPProductCatalog.json; a purchase or restore is declined unless a test has set CodelessIAPStoreListener.PayForTests.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using UnityEngine.Events;
using ServiceStandIns;

[assembly: InternalsVisibleTo("Game.Tests")]

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable
    }

    public enum PurchaseFailureReason
    {
        UserCancelled,
        PaymentDeclined
    }

    public class ProductDefinition
    {
        public string id { get; internal set; }

        public ProductType type { get; internal set; }
    }

    public class ProductMetadata
    {
        public string localizedPriceString { get; internal set; }

        public decimal localizedPrice { get; internal set; }
    }

    public class Product
    {
        public ProductDefinition definition { get; internal set; }

        public ProductMetadata metadata { get; internal set; }

        public string receipt { get; internal set; }
    }

    public class ProductCollection
    {
        public Product[] all { get; internal set; }
    }

    public class StoreController
    {
        public ProductCollection products { get; internal set; }

        /// <summary>
        /// Does nothing here. Unity IAP tells the store the purchase is finished, and until then
        /// the store keeps it pending.
        /// </summary>
        public void ConfirmPendingPurchase(Product product)
        {
        }
    }

    public class CodelessIAPStoreListener
    {
        public enum PurchaseEvent
        {
            Initialized,
            InitializeFailed,
            Complete,
            Failed,
            Timeout
        }

        public class PurchaseEventUnityEvent : UnityEvent<PurchaseEvent, string>
        {
        }

        private const string CatalogPath = "IAPProductCatalog";

        private static CodelessIAPStoreListener s_Instance;

        /// <summary>
        /// When true, purchases and restores complete (paid) with a fresh fake receipt. Only the test assembly can set it.
        /// </summary>
        internal static bool PayForTests;

        public static bool initializationComplete;

        public PurchaseEventUnityEvent onPurchaseEvent = new PurchaseEventUnityEvent();

        private bool m_InitStarted;

        public static CodelessIAPStoreListener Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new CodelessIAPStoreListener();
                }
                return s_Instance;
            }
        }

        public StoreController StoreController { get; private set; }

        /// <summary>
        /// Reads the catalog now and reports Initialized (or InitializeFailed) on the next frame.
        /// </summary>
        public void Init()
        {
            if (m_InitStarted)
            {
                return;
            }
            m_InitStarted = true;
            Product[] products = LoadCatalog();
            ServiceRunner.NextFrame(() =>
            {
                if (products == null)
                {
                    m_InitStarted = false;
                    onPurchaseEvent.Invoke(PurchaseEvent.InitializeFailed, "NoProductsAvailable");
                    return;
                }
                StoreController = new StoreController { products = new ProductCollection { all = products } };
                initializationComplete = true;
                onPurchaseEvent.Invoke(PurchaseEvent.Initialized, string.Empty);
            });
        }

        public Product GetProduct(string productId)
        {
            if (StoreController != null)
            {
                // Products loaded from the catalog carry a null receipt.
                foreach (Product product in StoreController.products.all)
                {
                    if (product.definition.id == productId)
                    {
                        return product;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The products a restore would bring back: the non-consumables of the catalog.
        /// </summary>
        internal List<Product> GetRestorableProducts()
        {
            List<Product> result = new List<Product>();
            if (StoreController != null)
            {
                foreach (Product product in StoreController.products.all)
                {
                    if (product.definition.type == ProductType.NonConsumable)
                    {
                        result.Add(product);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A copy of the product carrying a new transaction and its fake receipt.
        /// </summary>
        internal static Product PaidCopy(Product product)
        {
            string transactionId = Guid.NewGuid().ToString();
            // Unity IAP's receipt also carries a Payload from the store. This fake receipt has
            // none.
            Dictionary<string, string> receipt = new Dictionary<string, string>
            {
                { "Store", "FakeStore" },
                { "ProductId", product.definition.id },
                { "TransactionID", transactionId },
            };
            return new Product
            {
                definition = product.definition,
                metadata = product.metadata,
                receipt = JsonSerializer.Serialize(receipt),
            };
        }

        private static Product[] LoadCatalog()
        {
            TextAsset asset = Resources.Load(CatalogPath) as TextAsset;
            if (asset == null)
            {
                return null;
            }
            List<Product> products = new List<Product>();
            using (JsonDocument document = JsonDocument.Parse(asset.text))
            {
                foreach (JsonElement item in document.RootElement.GetProperty("products").EnumerateArray())
                {
                    products.Add(new Product
                    {
                        definition = new ProductDefinition
                        {
                            id = item.GetProperty("id").GetString(),
                            type = (ProductType)Enum.Parse(typeof(ProductType), item.GetProperty("type").GetString()),
                        },
                        metadata = new ProductMetadata
                        {
                            localizedPrice = item.GetProperty("price").GetDecimal(),
                            localizedPriceString = item.GetProperty("localizedPriceString").GetString(),
                        },
                    });
                }
            }
            return products.ToArray();
        }
    }

    public class IAPButton : MonoBehaviour
    {
        public enum ButtonType
        {
            Purchase,
            Restore
        }

        public class OnPurchaseCompletedEvent : UnityEvent<Product>
        {
        }

        public class OnPurchaseFailedEvent : UnityEvent<Product, PurchaseFailureReason>
        {
        }

        public string productId;

        public ButtonType buttonType = ButtonType.Purchase;

        public OnPurchaseCompletedEvent onPurchaseComplete = new OnPurchaseCompletedEvent();

        public OnPurchaseFailedEvent onPurchaseFailed = new OnPurchaseFailedEvent();

        /// <summary>
        /// Answers on the next frame: declined (PaymentDeclined) unless PayForTests is set.
        /// </summary>
        public void PurchaseProduct()
        {
            Product product = CodelessIAPStoreListener.Instance.GetProduct(productId);
            if (product == null)
            {
                // An id that is not in the catalog still gets a product and the same answer here.
                // Unity IAP fails such a purchase with ProductUnavailable, a reason this enum
                // lacks.
                product = new Product { definition = new ProductDefinition { id = productId }, metadata = new ProductMetadata() };
            }
            ServiceRunner.NextFrame(() =>
            {
                if (CodelessIAPStoreListener.PayForTests)
                {
                    onPurchaseComplete.Invoke(CodelessIAPStoreListener.PaidCopy(product));
                }
                else
                {
                    onPurchaseFailed.Invoke(product, PurchaseFailureReason.PaymentDeclined);
                }
            });
        }

        /// <summary>
        /// Answers on the next frame: nothing restored (UserCancelled) unless PayForTests is set, which brings back
        /// every non-consumable of the catalog.
        /// </summary>
        public void Restore()
        {
            List<Product> products = CodelessIAPStoreListener.Instance.GetRestorableProducts();
            ServiceRunner.NextFrame(() =>
            {
                if (CodelessIAPStoreListener.PayForTests)
                {
                    foreach (Product product in products)
                    {
                        onPurchaseComplete.Invoke(CodelessIAPStoreListener.PaidCopy(product));
                    }
                }
                else
                {
                    Product product = products.Count > 0 ? products[0] : new Product { definition = new ProductDefinition { id = productId }, metadata = new ProductMetadata() };
                    onPurchaseFailed.Invoke(product, PurchaseFailureReason.UserCancelled);
                }
            });
        }
    }
}
