/*
 * Converts the Hashtable payloads of Muneris callback messages into virtual-store objects
 * (messages, packages, bundles, products, app store info and exceptions), and turns a Product back
 * into a table. Conversion nests: a message or package reads its bundle array through
 * ToProductPackageBundles, which converts each bundle through ToProductPackageBundle, which
 * converts its product through ToProduct. The package, bundle and product converters catch their
 * own exceptions and return null, or an empty list, so a bad entry is dropped or nulled instead of
 * failing the whole payload. ToProductMessage catches nothing itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Muneris.VirtualStore {

	public class VirtualStoreUnityMessageHelper {

		public static ProductMessage ToProductMessage(Hashtable p) {
			if (p == null) {
				return null;
			}

			string objectId = HashTableUtilExtension.OptString(p, "objectId", null);
			string source = HashTableUtilExtension.OptString(p, "source", null);
			Hashtable cargo = HashTableUtilExtension.OptTable(p, "cargo", null);
			Hashtable attachmentTable = HashTableUtilExtension.OptTable(p, "attachment", null);
			Hashtable data = HashTableUtilExtension.OptTable(p, "data", null);
			long? createDate = HashTableUtilExtension.OptLong(p, "createDate", null);
			long? expireDate = HashTableUtilExtension.OptLong(p, "expireDate", null);
			string msgTypeName = HashTableUtilExtension.OptString(p, "msgType", null);
			string msgId = HashTableUtilExtension.OptString(p, "msgId", null);

			// The type name is matched case-insensitively. A missing msgType leaves msgTypeName
			// null, Enum.Parse then throws, and nothing in this method catches it.
			MessageType msgType = (MessageType)Enum.Parse(typeof(MessageType), msgTypeName, true);
			List<ProductPackageBundle> bundles = ToProductPackageBundles(p["productPackageBundles"]);

			Attachment attachment = new Attachment(
				HashTableUtilExtension.OptString(attachmentTable, "url", null),
				HashTableUtilExtension.OptString(attachmentTable, "checksum", null),
				HashTableUtilExtension.OptString(attachmentTable, "fileName", null),
				HashTableUtilExtension.OptTable(attachmentTable, "cargo", null));

			string packageId = HashTableUtilExtension.OptString(p, "packageId", null);

			// Absent create or expire dates become 0 rather than null.
			return new ProductMessage(objectId, source, cargo, attachment, data,
				createDate.HasValue ? createDate.Value : 0L,
				expireDate.HasValue ? expireDate.Value : 0L,
				msgType, msgId, bundles, packageId);
		}

		public static List<ProductPackage> ExtractProductPackages(MunerisCallbackUnityMessage munerisUnityMessage) {
			List<ProductPackage> packages = new List<ProductPackage>();
			ArrayList list = munerisUnityMessage.Params["productPackages"] as ArrayList;
			// ToProductPackage returns null instead of throwing, so an entry that fails to convert
			// is added to the list as null rather than skipped.
			foreach (object item in list) {
				try {
					packages.Add(ToProductPackage(item));
				} catch (Exception e) {
					Debug.LogError(e);
				}
			}
			return packages;
		}

		public static ProductPackage ExtractProductPackage(MunerisCallbackUnityMessage munerisUnityMessage) {
			Debug.Log("start extract");
			return ToProductPackage(munerisUnityMessage.Params["productPackage"]);
		}

		public static VirtualStoreException ExtractVirtualStoreException(MunerisCallbackUnityMessage munerisUnityMessage) {
			Hashtable exception = HashTableUtilExtension.OptTable(munerisUnityMessage.Params, "exception", null);
			if (exception == null) {
				return null;
			}

			string name = exception["name"] as string;
			string reason = exception["reason"] as string;

			// Each exception type is matched under two names, with and without the Muneris prefix.
			// Any other name, including a missing one (a null string goes to default), yields a
			// plain VirtualStoreException that carries the reason.
			switch (name) {
			case "VirtualStoreAppStoreSkuNotAvailableException":
			case "MunerisVirtualStoreAppStoreSKUNotAvailableException":
				return new VirtualStoreAppStoreSkuNotAvailableException(reason);
			case "VirtualStoreBadReceiptException":
			case "MunerisVirtualStoreBadReceiptException":
				return new VirtualStoreBadReceiptException(reason);
			case "VirtualStoreProductPackageNotFoundException":
			case "MunerisVirtualStoreProductPackageNotFoundException":
				return new VirtualStoreProductPackageNotFoundException(reason);
			case "VirtualStorePaymentNotAllowException":
			case "MunerisVirtualStorePaymentNotAllowException":
				return new VirtualStorePaymentNotAllowedException(reason);
			case "VirtualStoreRestoreException":
			case "MunerisVirtualStoreRestoreException":
				return new VirtualStoreRestoreException(reason);
			case "VirtualStoreProductNotFoundException":
			case "MunerisVirtualStoreProductNotFoundException":
				return new VirtualStoreProductNotFoundException(reason);
			case "VirtualStorePurchaseCancelledException":
			case "MunerisVirtualStorePurchaseCancelledException":
				return new VirtualStorePurchaseCancelledException(reason);
			default:
				return new VirtualStoreException(reason);
			}
		}

		public static ProductPackage ToProductPackage(object pp) {
			try {
				Hashtable table = pp as Hashtable;
				Uri image;
				// A missing image string, or one that is not an absolute URI such as "icon.png",
				// makes the Uri constructor throw. The image then becomes null while the rest of
				// the package is still built.
				try {
					image = new Uri(HashTableUtilExtension.OptString(table, "image", null));
				} catch {
					image = null;
				}

				return new ProductPackage(
					HashTableUtilExtension.OptLong(table, "duration", null),
					HashTableUtilExtension.OptString(table, "packageId", null),
					HashTableUtilExtension.OptString(table, "name", null),
					HashTableUtilExtension.OptString(table, "description", null),
					image,
					HashTableUtilExtension.OptTable(table, "cargo", null),
					ToProductPackageBundles(HashTableUtilExtension.OptArray(table, "productPackageBundles", null)),
					HashTableUtilExtension.OptString(table, "price", null),
					ToAppStoreInfo(HashTableUtilExtension.OptTable(table, "appStoreInfo", null)),
					HashTableUtilExtension.OptBool(table, "visible", null),
					HashTableUtilExtension.OptTable(table, "flags", null),
					HashTableUtilExtension.OptString(table, "section", null),
					HashTableUtilExtension.OptInt(table, "order", null),
					HashTableUtilExtension.OptString(table, "objectId", null),
					HashTableUtilExtension.OptBool(table, "virtualQuantity", null));
			} catch {
				// Any other failure while reading the table gives null for the whole package.
				return null;
			}
		}

		public static List<ProductPackageBundle> ToProductPackageBundles(object obj) {
			List<ProductPackageBundle> bundles = new List<ProductPackageBundle>();
			try {
				// A non-ArrayList input leaves list null, so foreach throws. The exception is
				// logged and an empty list is returned. Bundles that convert to null are skipped.
				ArrayList list = obj as ArrayList;
				foreach (object item in list) {
					ProductPackageBundle bundle = ToProductPackageBundle(item);
					if (bundle != null) {
						bundles.Add(bundle);
					}
				}
			} catch (Exception e) {
				Debug.Log(e);
			}
			return bundles;
		}

		public static ProductPackageBundle ToProductPackageBundle(object obj) {
			try {
				Hashtable table = obj as Hashtable;
				ProductPackageBundle bundle = new ProductPackageBundle(
					ToProduct(HashTableUtilExtension.OptTable(table, "product", null)),
					HashTableUtilExtension.OptInt(table, "quantity", null));
				// A bundle is kept only with both a product and a quantity. For example, a product
				// whose productType fails to parse makes ToProduct return null, and the bundle is
				// dropped.
				if (bundle.Product != null && bundle.Quantity.HasValue) {
					return bundle;
				}
				return null;
			} catch (Exception e) {
				Debug.Log(e);
				return null;
			}
		}

		public static Product ToProduct(object p) {
			try {
				Hashtable table = p as Hashtable;
				Uri image;
				try {
					image = new Uri(HashTableUtilExtension.OptString(table, "image", null));
				} catch {
					image = null;
				}

				// Unlike msgType, productType is parsed case-sensitively and must exactly name a
				// ProductType member. Otherwise the exception is logged and null is returned.
				return new Product(
					image,
					HashTableUtilExtension.OptString(table, "productId", null),
					HashTableUtilExtension.OptString(table, "name", null),
					HashTableUtilExtension.OptString(table, "description", null),
					HashTableUtilExtension.OptTable(table, "cargo", null),
					(ProductType)Enum.Parse(typeof(ProductType), HashTableUtilExtension.OptString(table, "productType", null)),
					HashTableUtilExtension.OptString(table, "objectId", null));
			} catch (Exception e) {
				Debug.Log(e);
				return null;
			}
		}

		public static AppStoreInfo ToAppStoreInfo(Hashtable table) {
			if (table == null) {
				return null;
			}
			return new AppStoreInfo(HashTableUtilExtension.OptString(table, "objectId", null));
		}

		/// <summary>
		/// Writes the product id under the key "id", and writes the image as its original string,
		/// or null when there is none.
		/// </summary>
		public static Hashtable ToTable(Product product) {
			Hashtable table = new Hashtable();
			table.Add("id", product.ProductId);
			table.Add("productType", product.ProductType.ToString());
			table.Add("name", product.Name);
			table.Add("description", product.Description);
			table.Add("image", product.Image != null ? product.Image.OriginalString : null);
			table.Add("cargo", product.Cargo);
			return table;
		}
	}
}
