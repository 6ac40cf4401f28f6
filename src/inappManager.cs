/*
 * Handles in-app purchases and remembers which character packs the player owns. At start it
 * initializes the IAP plugin, waits two seconds, requests product data, and then marks packs as
 * owned from marker files under _fileName. Consumable purchases grant lives or tokens through the
 * FBManager component on the "facebookManager" object. Pack purchases and restores write a marker
 * file and set G.pj_pack_available. purchaseId carries the product id from a purchase call to its
 * callback, so only one purchase can be tracked at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

[Serializable]
public class inappManager : MonoBehaviour
{
	private String _fileName;
	public String[] productIds = new String[]{ "com.minovik.conquistador.vidas",
												"com.minovik.conquistador.comodin_burbuja",
												"com.minovik.conquistador.comodin_tiempo_1_2",
												"com.minovik.conquistador.comodin_click_1_2",
												"com.minovik.conquistador.comodin_salto",
												"com.minovik.conquistador.comodin_proteccion",
												"com.minovik.conquistador.comodin_personajes_5",
												"com.minovik.conquistador.comodin_click_10",
												"com.minovik.conquistador.comodin_tiempo_15",
												"com.minovik.conquistador.comodin_saltar_pantalla",
												"com.minovik.conquistador.pack1",
												"com.minovik.conquistador.pack2",
												"com.minovik.conquistador.pack3" };
	public String key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
	public GameObject popupRestaurar;
	private GameObject _popupRestaurar;
	List<IAPProduct> product;
	String purchaseId;
	FBManager FBM;

	public virtual IEnumerator Start ()
	{
		// DontDestroyOnLoad keeps this manager, and its product list, alive across scene loads.
		DontDestroyOnLoad ( this );
		// If no object named "facebookManager" exists, fb is null and GetComponent throws, leaving
		// FBM unset for _purchaseConsumable.
		GameObject fb = GameObject.Find( "facebookManager" );
		FBM = (FBManager)fb.GetComponent("FBManager");

		IAP.init( key );
		// Product data is requested two seconds after init rather than in the same frame.
		yield return new WaitForSeconds(2);
		RequestProducts();
	}
	
	public virtual void RequestProducts ()
	{
		// The same productIds array is passed as both arguments, and the result is delivered to
		// _requestProducts.
		IAP.requestProductData( productIds, productIds, new Action<List<IAPProduct>>(this._requestProducts) );
	}

	public virtual void _requestProducts ( List<IAPProduct> result )
	{
		// GetPrice reads this list, so it throws until this callback has run.
		product = result;
		
		print( "Products ------------------------------" );
		for ( int i = 0; i < result.Count; i++ )
			print( product[i].productId + " : " + result[i].price );
		print( "Products ------------------------------" );

		// Owned packs are loaded from their marker files only after the product list arrives, not
		// directly in Start.
		CompruebaCompras();
	}
	
	public virtual void RestoreTransactions ()
	{
		// Restore always takes the Android path, which reads IAP.androidPurchasedItems.
		_restoreTransactionsAndroid();
	}
	
	public virtual void _restoreTransactionsIos ( String productId )
	{
		print( "restaurado " + productId );
		// Only pack ids are restored, and any other id is just logged.
		switch( productId ){
		case "com.minovik.conquistador.pack1":
			GuardaCompra("pack1");
			G.pj_pack_available[1] = true;
			break;
		case "com.minovik.conquistador.pack2":
			GuardaCompra("pack2");
			G.pj_pack_available[2] = true;
			break;
		case "com.minovik.conquistador.pack3":
			GuardaCompra("pack3");
			G.pj_pack_available[3] = true;
			break;
		}
		
		// The guard stops a repeat restore from stacking popups while the current one still
		// exists.
		if(!_popupRestaurar) _popupRestaurar = Instantiate(popupRestaurar, new Vector3(0,0,-100), Quaternion.identity );
	}
	
	public virtual void _restoreTransactionsAndroid ()
	{
		print("_restoreTransactionsAndroid");
		for ( int i = 0; i < IAP.androidPurchasedItems.Count; i++ )
		{
			print("_restoreTransactionsAndroid : "+IAP.androidPurchasedItems[i].productId);
			// A pack restored again only rewrites its existing marker file and sets the same flag.
			switch( IAP.androidPurchasedItems[i].productId ){
			case "com.minovik.conquistador.pack1":
				GuardaCompra("pack1");
				G.pj_pack_available[1] = true;
				break;
			case "com.minovik.conquistador.pack2":
				GuardaCompra("pack2");
				G.pj_pack_available[2] = true;
				break;
			case "com.minovik.conquistador.pack3":
				GuardaCompra("pack3");
				G.pj_pack_available[3] = true;
				break;
			}
		}
		
		print("_restoreTransactionsAndroid FIM");
		if(!_popupRestaurar) _popupRestaurar = (GameObject)Instantiate(popupRestaurar, new Vector3(0,0,-100), Quaternion.identity );
	}


	public virtual void PurchaseConsumable ( String productId )
	{
		// A second purchase started before the first callback overwrites this id, and the callback
		// then grants the newer product.
		purchaseId = productId;
		IAP.purchaseConsumableProduct( productId, new Action<Boolean>(this._purchaseConsumable) );
	}
	
	
	public virtual void _purchaseConsumable ( Boolean success )
	{
		if ( success )
		{
			print( "Producto consumible " + purchaseId + " comprado!" );
			FlurryAgent.Instance.logEvent( "Comprado : " + purchaseId );

			// Consumables set a fixed amount rather than adding to it: lives become G._vidas_max,
			// and a token slot becomes "6". For example, 2 bubble tokens become 6, not 8. Each new
			// value is then pushed by an FBManager coroutine started on this object.
			switch( purchaseId )
			{
			case "com.minovik.conquistador.vidas":
				FBM._lives =  G._vidas_max + "";
				StartCoroutine( FBM.updatePlayerLives( FBM._lives ) );
				break;
			case "com.minovik.conquistador.comodin_burbuja":
				FBM._tokensArray[G._token_burbuja] = "6";
				StartCoroutine( FBM.updatePlayerTokens( G._token_burbuja, (String)FBM._tokensArray[G._token_burbuja] ) );
				break;
			case "com.minovik.conquistador.comodin_tiempo_1_2":
				FBM._tokensArray[G._token_tiempo_1_2] = "6";
				StartCoroutine( FBM.updatePlayerTokens( G._token_tiempo_1_2, (String)FBM._tokensArray[G._token_tiempo_1_2] ) );
				break;
			case "com.minovik.conquistador.comodin_click_1_2":
				FBM._tokensArray[G._token_click_1_2] = "6";
				StartCoroutine( FBM.updatePlayerTokens( G._token_click_1_2, (String)FBM._tokensArray[G._token_click_1_2] ) );
				break;
			case "com.minovik.conquistador.comodin_salto":
				FBM._tokensArray[G._token_salto] = "6";
				StartCoroutine( FBM.updatePlayerTokens( G._token_salto, (String)FBM._tokensArray[G._token_salto] ) );
				break;
			case "com.minovik.conquistador.comodin_proteccion":
				FBM._tokensArray[G._token_proteccion] = "6";
				StartCoroutine( FBM.updatePlayerTokens( G._token_proteccion, (String)FBM._tokensArray[G._token_proteccion] ) );
				break;
			case "com.minovik.conquistador.comodin_personajes_5":
				FBM._tokensArray[G._token_personajes_5] = "6";
				StartCoroutine( FBM.updatePlayerTokens( G._token_personajes_5, (String)FBM._tokensArray[G._token_personajes_5] ) );
				break;
			case "com.minovik.conquistador.comodin_click_10":
				FBM._tokensArray[G._token_click_10] = "6";
				StartCoroutine( FBM.updatePlayerTokens( G._token_click_10, (String)FBM._tokensArray[G._token_click_10] ) );
				break;
			case "com.minovik.conquistador.comodin_tiempo_15":
				FBM._tokensArray[G._token_tiempo_15] = "6";
				StartCoroutine( FBM.updatePlayerTokens( G._token_tiempo_15, (String)FBM._tokensArray[G._token_tiempo_15] ) );
				break;
			case "com.minovik.conquistador.comodin_saltar_pantalla":
				FBM._tokensArray[G._token_saltar_pantalla] = "6";
				StartCoroutine( FBM.updatePlayerTokens( G._token_saltar_pantalla, (String)FBM._tokensArray[G._token_saltar_pantalla] ) );
				break;
			}

			// The id is cleared only on success, so after a failure purchaseId still holds the
			// failed id.
			purchaseId = String.Empty;
		}
		else
		{
			print( "No se ha comprado el producto consumible" + purchaseId + "!" );
		}
	}

	public virtual void PurchaseNonconsumable ( String productId )
	{
		purchaseId = productId;
		IAP.purchaseConsumableProduct( productId, new Action<Boolean>(this._purchaseNonconsumable) );
	}
	
	
	public virtual void _purchaseNonconsumable ( Boolean success )
	{
		if ( success )
		{
			print( "Producto no consumible " + purchaseId + " comprado!" );
			FlurryAgent.Instance.logEvent( "Comprado : " + purchaseId );

			switch( purchaseId )
			{
			// Packs use indices 1 to 3 of G.pj_pack_available, each matched to its own marker
			// file.
			case "com.minovik.conquistador.pack1":
				GuardaCompra("pack1");
				G.pj_pack_available[1] = true;
				break;
			case "com.minovik.conquistador.pack2":
				GuardaCompra("pack2");
				G.pj_pack_available[2] = true;
				break;
			case "com.minovik.conquistador.pack3":
				GuardaCompra("pack3");
				G.pj_pack_available[3] = true;
				break;
			}
		}
	}
	
	public virtual void CompruebaCompras()
	{
		// A pack counts as owned when its marker file exists. Flags are only ever set to true here
		// and never cleared.
		FileInfo theSourceFile = null;
		theSourceFile = new FileInfo( _fileName + "/pack1.txt");
		if(theSourceFile.Exists) G.pj_pack_available[1] = true;
		theSourceFile = new FileInfo( _fileName + "/pack2.txt" );
		if(theSourceFile.Exists) G.pj_pack_available[2] = true;
		theSourceFile = new FileInfo( _fileName + "/pack3.txt" );
		if(theSourceFile.Exists) G.pj_pack_available[3] = true;
	}
	
	public virtual void GuardaCompra( String _file )
	{
		// CreateText creates or truncates the file. Only the file's existence is checked anywhere
		// in this class, and its contents are never read.
		var sr = new FileInfo  ( _fileName + "/" + _file + ".txt" ).CreateText();
		sr.Write( "pene", true );
		sr.Flush();
		sr.Close();
	}

	public virtual String GetPrice( String id )
	{
		String price = String.Empty;
		
		// The loop scans the whole list, so if an id appears twice, the last match wins.
		for ( int i = 0; i < product.Count; i++ )
			if ( product[i].productId == id ){
				price = product[i].price;
			}
		
		FileInfo theSourceFile = null;
		// Owned packs show "*comprado" instead of a price. An id missing from the product list
		// returns String.Empty.
		switch( id ){
			case "com.minovik.conquistador.pack1":
				theSourceFile = new FileInfo( _fileName + "/pack1.txt");
				if(theSourceFile.Exists) price = "*comprado";
				break;
			case "com.minovik.conquistador.pack2":
				theSourceFile = new FileInfo( _fileName + "/pack2.txt" );
				if(theSourceFile.Exists) price = "*comprado";
				break;
			case "com.minovik.conquistador.pack3":
				theSourceFile = new FileInfo( _fileName + "/pack3.txt" );
				if(theSourceFile.Exists) price = "*comprado";
				break;
		}
				
		return price;
	}

	public virtual void Main()
	{
		// All marker-file paths are built from this directory.
		_fileName = Application.persistentDataPath;
	}
}
