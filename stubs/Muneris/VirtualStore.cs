// Stand-in for the service SDK's virtual store types. The store answers unpaid: nothing here delivers
// a product message or a purchase; each type keeps, of what it is made with, what is read.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Muneris.VirtualStore {

	public class ProductMessage {
		public long CreateDate { get; private set; }
		public long ExpireDate { get; private set; }
		public MessageType MsgType { get; private set; }
		public string MsgId { get; private set; }
		public List<ProductPackageBundle> ProductPackageBundles { get; private set; }

		public ProductMessage (string objectId, string source, Hashtable cargo, Attachment attachment, Hashtable data, long createDate, long expireDate,
				MessageType msgType, string msgId, List<ProductPackageBundle> productPackageBundles, string packageId) {
			CreateDate = createDate; ExpireDate = expireDate; MsgType = msgType; MsgId = msgId; ProductPackageBundles = productPackageBundles;
		}
	}

	public class ProductPackageBundle {
		public Product Product { get; private set; }
		public int? Quantity { get; private set; }

		public ProductPackageBundle (Product product, int? quantity) { Product = product; Quantity = quantity; }
	}

	public class Product {
		public Uri Image { get; private set; }
		public string ProductId { get; private set; }
		public string Name { get; private set; }
		public string Description { get; private set; }
		public Hashtable Cargo { get; private set; }
		public ProductType ProductType { get; private set; }

		public Product (Uri image, string productId, string name, string description, Hashtable cargo, ProductType productType, string objectId) {
			Image = image; ProductId = productId; Name = name; Description = description; Cargo = cargo; ProductType = productType;
		}
	}

	public class ProductPackage {
		public string PackageId { get; private set; }
		public Uri Image { get; private set; }
		public List<ProductPackageBundle> ProductPackageBundles { get; private set; }
		public AppStoreInfo AppStoreInfo { get; private set; }
		public bool? Visible { get; private set; }
		public int? Order { get; private set; }

		public ProductPackage (long? duration, string packageId, string name, string description, Uri image, Hashtable cargo,
				List<ProductPackageBundle> productPackageBundles, string price, AppStoreInfo appStoreInfo, bool? visible, Hashtable flags,
				string section, int? order, string objectId, bool? virtualQuantity) {
			PackageId = packageId; Image = image; ProductPackageBundles = productPackageBundles; AppStoreInfo = appStoreInfo; Visible = visible; Order = order;
		}
	}

	public class Attachment {
		public Attachment (string url, string checksum, string fileName, Hashtable cargo) {
		}
	}

	public class AppStoreInfo {
		public string ObjectId { get; private set; }

		public AppStoreInfo (string objectId) { ObjectId = objectId; }
	}

	public class VirtualStoreException : Exception {
		public VirtualStoreException (string reason) : base(reason) {
		}
	}

	public class VirtualStoreAppStoreSkuNotAvailableException : VirtualStoreException { public VirtualStoreAppStoreSkuNotAvailableException (string reason) : base(reason) {} }
	public class VirtualStoreBadReceiptException : VirtualStoreException { public VirtualStoreBadReceiptException (string reason) : base(reason) {} }
	public class VirtualStoreProductPackageNotFoundException : VirtualStoreException { public VirtualStoreProductPackageNotFoundException (string reason) : base(reason) {} }
	public class VirtualStorePaymentNotAllowedException : VirtualStoreException { public VirtualStorePaymentNotAllowedException (string reason) : base(reason) {} }
	public class VirtualStoreRestoreException : VirtualStoreException { public VirtualStoreRestoreException (string reason) : base(reason) {} }
	public class VirtualStoreProductNotFoundException : VirtualStoreException { public VirtualStoreProductNotFoundException (string reason) : base(reason) {} }
	public class VirtualStorePurchaseCancelledException : VirtualStoreException { public VirtualStorePurchaseCancelledException (string reason) : base(reason) {} }
}
