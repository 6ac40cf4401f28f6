/*
 * Builds a level map's overlay of avatar tiles and footprint markers. Start reads the player's
 * level and name from the FBManager component on the facebookManager object, places footprints on
 * the levels already passed, and asks FBManager for the friend list; when not logged in it also
 * places the player's own tile. Update waits for FBManager to report friends loaded and then runs
 * getFriendsList once, unless G._endLevel is set. That coroutine parents one tile per friend and
 * one for the player under level objects named ficha plus a three-digit level, spreads friends in
 * a ring and clears the levels beyond the player's. Both tile coroutines finish by setting
 * G._playerMapLoaded.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable] public class loadFriends : MonoBehaviour 
{

    private GameObject FacebookManager;
    /// <summary>
    /// Looked up once in Start; every other method reads friend data, ids and flags through it.
    /// </summary>
    private FBManager FBM;
    private GameObject myPosition;

    /// <summary>
    /// A la clase se le pasa el prefab con el que instanciar cada uno de los objetos del mapa.
    /// Este prefab ha de tener el script "ficha_info" dentro para poder acceder a su clase
    /// </summary>
    public GameObject typeToInstantiate;

    /// <summary>
    /// Prefab que se instancia bajo la ficha cuando el jugador consigue huellas en ese nivel
    /// </summary>
    public GameObject huellasToInstantiate;

    private ficha[] friendsPositions;

    /// <summary>
    /// Texto donde se guarda el nivel donde se encuentra el Jugador
    /// Viene como resultado de la llamada getLevel en FBManager
    /// </summary>
    private string myLevel;

    /// <summary>
    /// Texto donde se guarda el nombre del jugador.
    /// Viene como resultado de la llamada getName en FBManager
    /// </summary>
    private string myName;

    /// <summary>
    /// One-shot guards so Update starts each tile coroutine a single time even though the
    /// coroutines run over several frames.
    /// </summary>
    private bool tilesPlaced;
    private bool myTilePlaced;
    /// <summary>
    /// Every tile getFriendsList creates, friends and the player alike.
    /// </summary>
    private Array tilesArray;
    /// <summary>
    /// Seconds since Start, grown in Update until it reaches 60.
    /// </summary>
    private float updateCounter;

    /// <summary>
    /// One bucket per level index, 0 to 249, holding the friend tiles on that level so they can be
    /// laid out in a ring.
    /// </summary>
    private Array levelsArray;

    private string fileName = string.Empty;

	public void Start () 
    {
        FacebookManager = GameObject.Find("facebookManager");
        FBM = this.FacebookManager.GetComponent("FBManager") as FBManager;

        // Both come back as strings; an empty level is later treated as level 1 by placeStars and
        // placeMyTile.
        myLevel = FBM.getLevel();
        myName = FBM.getName();

        tilesPlaced = false;
        myTilePlaced = false;
        tilesArray = new Array();

        levelsArray = new Array();
        // Only 250 buckets exist, so friend levels and G._num_levels must stay below 250 to be
        // stored and laid out.
        for ( int i=0 ; i<250 ; i++)
        {
            levelsArray[i] = new Array();
        }

        updateCounter = 0;

        // After finishing or failing a level the request passes G._selectedLevel and true;
        // otherwise an empty string and false.
        if ( G._endLevel || G._fracaso )
        {
            StartCoroutine(FBM.getFriendsServer(G._selectedLevel, true));
        }
        else
        {
            StartCoroutine(FBM.getFriendsServer(string.Empty, false));
        }
        // Runs at once without waiting for the request; it only needs myLevel and FBM._starsArray
        // to be filled already.
        placeStars();
        
        if (!FBM._loged)
        {
            StartCoroutine(placeMyTile());
        }
    }

    /// <summary>
    /// Una vez se tiene la lista de amigos y en que puntos esta cada uno de ellos
    /// se instancia el prefab correspondiente y se asigan los valores pertinentes
    /// </summary>
    public void Update()
    {
        if (updateCounter< 60)
        {
            // Stops growing once it reaches 60, so it may end slightly above 60.
            updateCounter += 1*Time.deltaTime;
        }

        // tilesPlaced is set right after starting the coroutine, so later frames don't start it
        // again while it waits on downloads.
        if ( FBM._loadedFriends && !tilesPlaced && !G._endLevel )
        {
            StartCoroutine(getFriendsList());
            tilesPlaced = true;
        }
        // placeStars has already replaced an empty myLevel with "1" by the time Update runs.
        if ( myLevel == string.Empty && !myTilePlaced && !G._endLevel)
        {
            StartCoroutine(placeMyTile());
            myTilePlaced = true;
        }


	}
    /// <summary>
    /// Coge la lista de amigos y la posición en la que se encuentra cada uno y pinta un tile en su posición
    /// </summary>
    private IEnumerator getFriendsList()
    {
        // With no known level nothing is placed and G._playerMapLoaded stays unchanged.
        if ( myLevel != string.Empty )
        {
            string componentToGet;
            TextMesh textMesh;
            GameObject prevPosition;
            Array auxArray;
            Texture avatarImage = null;
            string rutaImagen;
            ficha_info theFichaInfo;
            WWW www;

            // _friendName, _friendId, _friendActualLevel and _friendImage are read as parallel
            // arrays sharing index i.
            for ( int i=0 ; i<FBM._friendName.length ; i++)
            {
                // Skips the entry carrying the player's own id, so the player gets exactly one
                // tile, added after the loop.
                if ( !object.Equals(FBM._friendId[ i ], FBM.FBid) )
                {
                    componentToGet = "ficha";
                    myPosition = (GameObject)Instantiate(typeToInstantiate
                                                        , new Vector3(0, 0, transform.position.z-10)
                                                        , Quaternion.identity);
                    // Pads the level to three digits: 7 gives "ficha007", 42 gives "ficha042", 150
                    // gives "ficha150".
                    if ( int.Parse((string)FBM._friendActualLevel[ i ]) < 100 )
                    {
                        componentToGet += "0";
                        if ( int.Parse((string)FBM._friendActualLevel[ i ]) < 10)
                        {
                            componentToGet += "0";
                        }
                    }
                    componentToGet += FBM._friendActualLevel[ i ];
                    // Expects a scene object with that exact name.
                    prevPosition = GameObject.Find(componentToGet);

                    myPosition.transform.parent = prevPosition.transform;
                    // Zeroing snaps the tile onto the level object, then z is set to -10 so it
                    // keeps a depth offset from it.
                    myPosition.transform.localPosition = Vector2.zero;
                    Vector3 friendPosition = myPosition.transform.localPosition;
                    friendPosition.z = -10;
                    myPosition.transform.localPosition = friendPosition;

                    // Square profile picture from the Facebook Graph API for this friend's id.
                    rutaImagen = "http://graph.facebook.com/" + FBM._friendId[ i ] + "/picture?type=square";
                    avatarImage = null;
                    www = new WWW(rutaImagen);
                    // Downloads run one after another; _isWaiting stays true only while each one
                    // is in flight.
                    FBM._isWaiting = true;
                    yield return www;
                    FBM._isWaiting = false;
                    // On an error or missing texture avatarImage stays null, and setPicture still
                    // receives it.
                    if (www.error == null)
                    {
                        if (www.texture != null)
                        {
                            avatarImage = www.texture;
                        }
                    }
                    else
                    {
                        print("ERROR AL HACER EL WWW!!");
                    }

                    theFichaInfo = myPosition.GetComponent("ficha_info") as ficha_info;
                    theFichaInfo.setPicture(avatarImage);

                    // The downloaded texture is cached back into FBManager at the friend's index.
                    FBM._friendImage[i] = avatarImage;

                    tilesArray.Push(myPosition);
                    // Bucketed by level so the layout loop can count how many tiles share a level.
                    auxArray = levelsArray[int.Parse((string)FBM._friendActualLevel[i])] as Array;
                    auxArray.Push(myPosition);
                }

            }
            componentToGet = "ficha";
            if ( int.Parse(myLevel) < 100 )
            {
                componentToGet += "0";
                if ( int.Parse(myLevel) < 10)
                {
                    componentToGet += "0";
                }
            }
            myPosition = (GameObject)Instantiate(typeToInstantiate
                                                        , new Vector3(0, 0, transform.position.z - 10)
                                                        , Quaternion.identity);
            // The player's tile is pushed to tilesArray only, not to a level bucket, so the ring
            // layout leaves it at the level's centre.
            prevPosition = GameObject.Find(componentToGet + myLevel);
            myPosition.transform.parent = prevPosition.transform;
            myPosition.transform.localPosition = Vector2.zero;
            Vector3 ownPosition = myPosition.transform.localPosition;
            ownPosition.z = -10;
            myPosition.transform.localPosition = ownPosition;

            rutaImagen = "http://graph.facebook.com/" + FBM.FBid + "/picture?type=square";
            avatarImage = null;
            www = new WWW(rutaImagen);
            FBM._isWaiting = true;
            yield return www;
            FBM._isWaiting = false;
            if ( www.error == null )
            {
                if ( www.texture != null )
                {
                    avatarImage = www.texture;
                }
            }

            theFichaInfo = myPosition.GetComponent("ficha_info") as ficha_info;
            theFichaInfo.setPicture(avatarImage);


            tilesArray.Push(myPosition);
             

            // Coloco los amigos en el mapa
            for ( int j=0 ; j<=G._num_levels ; j++ )
            {
                // Walks levels 0 to G._num_levels inclusive; empty buckets place nothing.
                auxArray = levelsArray[j] as Array;
                int elementos = auxArray.length;

                // Ring radius in the level object's local units.
                int radio = 30;

                for ( int i=0 ; i<elementos ; i++)
                {
                    // Integer division: 3 tiles sit at 0, 120 and 240 degrees; 7 tiles step by 51,
                    // ending at 306; a single tile sits at (30, 0).
                    int angulo = i * (360/elementos);
                    GameObject newTile = auxArray[i] as GameObject;
                    
                    Vector3 tilePosition = newTile.transform.localPosition;
                    tilePosition.x = Mathf.Cos(Mathf.Deg2Rad * angulo) * radio;
                    tilePosition.y = Mathf.Sin(Mathf.Deg2Rad * angulo) * radio;
                    newTile.transform.localPosition = tilePosition;
                }
            }

            // y elimino todo lo que sobra
            for ( int i=int.Parse(myLevel)+1 ; i<=G._num_levels ; i++)
            {
                // Levels after the player's up to G._num_levels lose their text and feedback; at
                // level 5 of 8 that is 6, 7 and 8; missing objects are skipped.
                componentToGet = "ficha";
                if ( i < 100 )
                {
                    componentToGet += "0";
                    if ( i < 10)
                    {
                        componentToGet += "0";
                    }
                }
                componentToGet += i.ToString();
                prevPosition = GameObject.Find(componentToGet);
                if ( prevPosition != null )
                {
                    ficha theFicha = prevPosition.GetComponent("ficha") as ficha;
                    theFicha.emptyText();

                    feedback theFeedback = prevPosition.GetComponent("feedback") as feedback;
                    theFeedback.enabled = false;
                }
            }
            // Set only after every download and the cleanup have finished.
            G._playerMapLoaded = true;
        }
    }

    /// <summary>
    /// Marks each passed level with a footprint prefab showing that level's count from
    /// FBM._starsArray.
    /// </summary>
    private void placeStars()
    {
        if ( myLevel == string.Empty )
        {
            myLevel = "1";
        }
        // Covers levels 1 to myLevel-1, so at level 1 nothing is placed.
        for ( int i=1 ; i<int.Parse(myLevel) ; i++)
        {
            string componentToGet = "ficha";
            if ( i < 100 )
            {
                componentToGet += "0";
                if ( i < 10)
                {
                    componentToGet += "0";
                }
            }
            componentToGet += i.ToString();
            GameObject prevPlace = GameObject.Find(componentToGet);
            if ( prevPlace != null )
            {
                // _starsArray is indexed by level number and holds counts as strings.
                int numHuellas = int.Parse((string)FBM._starsArray[i]);
                
                GameObject star = (GameObject)Instantiate(huellasToInstantiate
                                                        , new Vector3(0, 0, transform.position.z-10)
                                                        , Quaternion.identity);
                star.transform.parent = prevPlace.transform;
                star.transform.localPosition = Vector2.zero;
                Vector3 starPosition = star.transform.localPosition;
                // Footprints sit at z -2, unlike the -10 used for avatar tiles.
                starPosition.z = -2;
                star.transform.localPosition = starPosition;
                info_huellas infoHuellas = star.GetComponent("info_huellas") as info_huellas;
                infoHuellas.activeStars(numHuellas);
                star = null;
            }
        }
    }


    // ASIGNAR EL AVATAR EN EL MAPA
    private IEnumerator placeMyTile()
    {
        Texture2D avatarImage = null;
        print(">>>>>>>>>>>>>>>>>>>>>>>>>> my level = "+myLevel+"   -"+FBM.FBid+"-");
        // Defaulting to level 1 puts a player with no stored level on the first map level.
        if (myLevel == string.Empty)
        {
            myLevel = "1";
        }
        string componentToGet = "ficha";
        if ( int.Parse(myLevel) < 100 )
        {
            componentToGet += "0";
            if ( int.Parse(myLevel) < 10)
            {
                componentToGet += "0";
            }
        }
        componentToGet += myLevel;
        myPosition = (GameObject)Instantiate(typeToInstantiate
                                                , new Vector3(0, 0, transform.position.z - 10)
                                                , Quaternion.identity);
        GameObject prevPosition = GameObject.Find(componentToGet);
        myPosition.transform.parent = prevPosition.transform;
        myPosition.transform.localPosition = Vector2.zero;
        Vector3 ownPosition = myPosition.transform.localPosition;
        ownPosition.z = -10;
        myPosition.transform.localPosition = ownPosition;

        print(">>>>>>>>>>>>>>>>>>>>> 1");
        // With no Facebook id nothing is downloaded and the coroutine never yields, running to its
        // end within the StartCoroutine call.
        if (FBM.FBid != string.Empty && FBM.FBid != null)
        {
            string rutaImagen = "http://graph.facebook.com/" + FBM.FBid + "/picture?type=square";
            WWW www = new WWW(rutaImagen);
            FBM._isWaiting = true;
            yield return www;
            FBM._isWaiting = false;
            if (www.error == null)
            {
                if (www.texture != null)
                {
                    avatarImage = www.texture;
                }
            }

            // Receives null when the download fails or returns no texture.
            ficha_info theFichaInfo = (ficha_info)myPosition.GetComponent("ficha_info");
            theFichaInfo.setPicture(avatarImage);
        }

        print(">>>>>>>>>>>>>>>>>>>>> 2");
        // Y eliminar el tile que sobra
        for ( int i=int.Parse(myLevel)+1 ; i<=G._num_levels ; i++)
        {
            // Same cleanup as getFriendsList: levels after the player's, up to G._num_levels, are
            // emptied and their feedback disabled.
            componentToGet = "ficha";
            if ( i < 100 )
            {
                componentToGet += "0";
                if ( i < 10)
                {
                    componentToGet += "0";
                }
            }
            componentToGet += i.ToString();
            prevPosition = GameObject.Find(componentToGet);
            if ( prevPosition != null )
            {
                ficha theFicha = prevPosition.GetComponent("ficha") as ficha;
                theFicha.emptyText();

                feedback theFeedback = prevPosition.GetComponent("feedback") as feedback;
                theFeedback.enabled = false;
            }
        }

        print(">>>>>>>>>>>>>>>>>>>>> 3");

        // Set last, after the cleanup; Start placed the footprints.
        G._playerMapLoaded = true;
    }

    
}
