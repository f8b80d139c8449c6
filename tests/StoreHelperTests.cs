using System.Collections;
using System.Collections.Generic;
using Muneris;
using Muneris.VirtualStore;
using Xunit;

public class StoreHelperTests : World {
	static Hashtable Table (params object[] pairs) {
		Hashtable table = new Hashtable();
		// Arguments go key, value, key, value; an odd count throws on the last key.
		for (int i = 0; i < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
		return table;
	}

	static Hashtable ProductTable (string id, string type = "Consumable") {
		return Table("productId", id, "productType", type, "name", "Continue", "image", "http://localhost/c.png");
	}

	[Fact]
	public void ToProductMessageReadsTypeBundlesAndDates () {
		// Bundles missing a product or a quantity are dropped; a long quantity becomes the int 2.
		ArrayList bundles = new ArrayList {
			Table("product", ProductTable("continue_enabled"), "quantity", 2L),
			Table("product", ProductTable("no_quantity")),
			Table("quantity", 1),
		};
		// The message type matches without case, createDate 5.0 becomes 5, and a missing
		// expireDate gives 0.
		ProductMessage message = VirtualStoreUnityMessageHelper.ToProductMessage(Table("msgType", "credits", "msgId", "m1", "createDate", 5.0, "productPackageBundles", bundles));

		Assert.Equal(MessageType.Credits, message.MsgType);
		Assert.Equal("m1", message.MsgId);
		Assert.Equal(5L, message.CreateDate);
		Assert.Equal(0L, message.ExpireDate);
		ProductPackageBundle bundle = Assert.Single(message.ProductPackageBundles);
		Assert.Equal("continue_enabled", bundle.Product.ProductId);
		Assert.Equal(2, bundle.Quantity);
		Assert.Null(VirtualStoreUnityMessageHelper.ToProductMessage(null));
	}

	[Fact]
	public void ToProductPackageKeepsTheRestWithoutAGoodImage () {
		// A missing or unparsable image gives a null Image while the other fields are kept; order
		// 3L becomes 3.
		ProductPackage missing = VirtualStoreUnityMessageHelper.ToProductPackage(Table("packageId", "p1", "order", 3L, "visible", true));
		ProductPackage malformed = VirtualStoreUnityMessageHelper.ToProductPackage(Table("packageId", "p2", "image", "not a uri",
			"appStoreInfo", Table("objectId", "a1"), "productPackageBundles", new ArrayList { Table("product", ProductTable("x"), "quantity", 1) }));

		Assert.Null(missing.Image);
		Assert.Equal("p1", missing.PackageId);
		Assert.Equal(3, missing.Order);
		Assert.True(missing.Visible);
		Assert.Null(malformed.Image);
		Assert.Equal("a1", malformed.AppStoreInfo.ObjectId);
		Assert.Equal("x", Assert.Single(malformed.ProductPackageBundles).Product.ProductId);
	}

	[Fact]
	public void ToProductParsesTheTypeWithItsCase () {
		Product product = VirtualStoreUnityMessageHelper.ToProduct(ProductTable("a", "NonConsumable"));

		Assert.Equal(ProductType.NonConsumable, product.ProductType);
		Assert.Equal("http://localhost/c.png", product.Image.OriginalString);
		// The product type is parsed with its case, and a wrong case loses the whole product.
		Assert.Null(VirtualStoreUnityMessageHelper.ToProduct(ProductTable("a", "nonconsumable")));
	}

	[Fact]
	public void ExtractsPackagesFromAMessage () {
		MunerisCallbackUnityMessage message = new MunerisCallbackUnityMessage(Table(
			"productPackages", new ArrayList { Table("packageId", "p1"), Table("packageId", "p2") },
			"productPackage", Table("packageId", "p3")));

		List<ProductPackage> packages = VirtualStoreUnityMessageHelper.ExtractProductPackages(message);

		// The plural key gives the list and the singular key the single package.
		Assert.Equal(new[] { "p1", "p2" }, packages.ConvertAll(p => p.PackageId));
		Assert.Equal("p3", VirtualStoreUnityMessageHelper.ExtractProductPackage(message).PackageId);
	}

	[Fact]
	public void ExtractsTheStoreExceptionByName () {
		VirtualStoreException Extract (Hashtable exception) {
			return VirtualStoreUnityMessageHelper.ExtractVirtualStoreException(new MunerisCallbackUnityMessage(Table("exception", exception)));
		}

		Assert.IsType<VirtualStoreBadReceiptException>(Extract(Table("name", "VirtualStoreBadReceiptException", "reason", "r")));
		// A name with the Muneris prefix maps to the same type. An unknown name gives the base
		// type with the reason as message, and no exception gives null.
		Assert.IsType<VirtualStoreBadReceiptException>(Extract(Table("name", "MunerisVirtualStoreBadReceiptException", "reason", "r")));
		VirtualStoreException unknown = Extract(Table("name", "Other", "reason", "why"));
		Assert.Equal(typeof(VirtualStoreException), unknown.GetType());
		Assert.Equal("why", unknown.Message);
		Assert.Null(VirtualStoreUnityMessageHelper.ExtractVirtualStoreException(new MunerisCallbackUnityMessage(Table())));
	}

	[Fact]
	public void ToTableWritesTheIdUnderId () {
		Hashtable table = VirtualStoreUnityMessageHelper.ToTable(VirtualStoreUnityMessageHelper.ToProduct(ProductTable("a")));

		// The product id is written under "id", not "productId", and the image as a string.
		Assert.Equal("a", table["id"]);
		Assert.Equal("Consumable", table["productType"]);
		Assert.Equal("http://localhost/c.png", table["image"]);
	}
}
