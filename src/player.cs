/*
 * Moves a single 2D hero through one of several level modes, picked once in Start from inspector
 * flags, with one mouse button as the only input. Update reads the button, applies each mode's
 * input effects (jump charge, turning, attack and step windows), counts clicks, then resolves the
 * triggers gathered since the last frame. FixedUpdate turns the state and mode into rigidbody
 * velocity each physics step. The collision callbacks maintain inGround and myPlatform, which both
 * loops read to choose between riding a platform and falling. Nothing moves until Ready sets state
 * to "play"; Die switches to "death", which reloads the level once the hero falls below -2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class player : MonoBehaviour {
	/// <summary>
	/// Halves walkVelocity, then sets the road's vertical speed to half of the new value times
	/// direction. For example, 0.5 becomes 0.25 and velocity.y becomes 0.125 * direction. Every
	/// further call halves the speed again.
	/// </summary>
	public virtual void  SetVelocityForRoad() {
        walkVelocity /= 2;
        velocity.y = (walkVelocity / 2) * direction;
    }
    
    public GameObject anim;
    
    public GameObject powerBar;
    public GameObject powerFrame;
    
    public GameObject burbuja;
    public GameObject jumpArch;
    
    /// <summary>
    /// Added to vertical velocity once per FixedUpdate in most modes, so it is a per-step amount
    /// and is not scaled by time.
    /// </summary>
    public float gravity = -0.25f;
    public float walkVelocity = 0.5f;
    
    /// <summary>
    /// Puzzle heading in degrees. Only 0, 90, 180 and 270 match a case; any other value leaves
    /// velocity unchanged.
    /// </summary>
    public int angle = 0;
    /// <summary>
    /// Sign and size of each puzzle turn: a press adds 90 * rotation to angle.
    /// </summary>
    public int rotation = 1;
    /// <summary>
    /// Sign of the starting vertical speed in road mode.
    /// </summary>
    public int direction = 1;
    
    /// <summary>
    /// Launch scale in jump modes, and the direct up or down speed in fly and rebound.
    /// </summary>
    public float jumpVelocity = 2;
    /// <summary>
    /// Jump charge gained per second. At 2, reaching the 0.75 cap takes 0.375 s.
    /// </summary>
    public float powerVelocity = 2;
    
    /// <summary>
    /// When set, the hero stands still while a jump is charging.
    /// </summary>
    public bool stopForJump;
    
    /// <summary>
    /// Start checks these flags in declaration order and the last true one wins. If none is set,
    /// action stays "" and FixedUpdate uses its default branch.
    /// </summary>
    public bool actionAttack;
    public bool actionJump;
    public bool actionPause;
    public bool actionLadders;
    public bool actionWalk;
    public bool actionStepByStep;
    public bool actionJumpByJump;
    public bool actionRun;
    public bool actionFly;
    public bool actionRebound;
    public bool actionRoad;
    public bool actionTunnels;
    public bool actionPuzzle;
    public bool actionCelebration;
    
	public AudioClip snd_golpea;
	public AudioClip snd_salto;
	public AudioClip snd_controlSalto;
	public AudioClip snd_grito1;
	public AudioClip snd_grito2;
	public AudioClip snd_grito3;
	public AudioClip snd_grito4;
	public AudioClip snd_impacto;
	public AudioClip snd_gira;
	
    /// <summary>
    /// Set on a press in Update and cleared at the end of each FixedUpdate, so it holds for at most
    /// one physics step.
    /// </summary>
    bool mouseHit;
    bool mouseHeld;
    bool mouseUp;
    
    /// <summary>
    /// The mode's own intended motion, kept apart from the rigidbody. Jump, jumpbyjump, run, road
    /// and puzzle write it into the body.
    /// </summary>
    Vector2 velocity;
    
    public bool inGround;
    
    GameObject startObject;
    /// <summary>
    /// Trigger transforms collected by the trigger callbacks; CheckTriggers handles and empties the
    /// list each Update.
    /// </summary>
    ArrayList myTrigger = new ArrayList();
    
    string actualLevel;
    
    /// <summary>
    /// True from a jump's release until vertical velocity drops to zero or below, so the landing
    /// reset does not cancel the launch.
    /// </summary>
    bool jumping;
    float jumpPower;
    
    /// <summary>
    /// Goes from "pause" to "play" in Ready and to "death" in Die.
    /// </summary>
    public string state="pause";
    string action = "";
    
    
    /// <summary>
    /// Seconds left in the attack window. It keeps counting below zero, and any value at or below
    /// zero means not attacking.
    /// </summary>
    public float timeAttack;
    float timeStep;
    
    Transform originalParent;
    /// <summary>
    /// The dynamic platform being ridden. While set, several modes copy its velocity instead of
    /// applying gravity.
    /// </summary>
    Transform myPlatform;
    
    /// <summary>
    /// Allows at most one bouncer reversal per physics step; it is cleared at the end of
    /// FixedUpdate.
    /// </summary>
    bool rebound;

    public bool onCelebration;
    float celebrationTime;

    GameObject marcador;

    FBManager FBM;

    /// <summary>
    /// With the click token active, flips on each press so only every second press adds to
    /// G.clicks.
    /// </summary>
    bool makeClick;

    bool inmune;
    
    bool salto;
    
    virtual public void Start() {
    	//Facebook
        GameObject go = GameObject.Find("facebookManager");
		// FBM stays null when no object is found, and Die then skips the lives update.
		if(go) FBM = go.GetComponent("FBManager") as FBManager;

        // Both token checks guard against an empty array before indexing. The bubble, and the
        // immunity that goes with it, is never given in celebration mode.
        if (G._tokenInUseArray.length > 0 && Boo.Lang.Runtime.RuntimeServices.ToBool(G._tokenInUseArray[G._token_burbuja]))
            if (!actionCelebration) {
                burbuja.SetActive(true);
                inmune = true;
            }

        if (G._tokenInUseArray.length > 0 && Boo.Lang.Runtime.RuntimeServices.ToBool(G._tokenInUseArray[G._token_salto]))
            if (actionJump || actionJumpByJump) {
                jumpArch.SetActive(true);
                salto = true;
            }
			
    //Comienza el juego
        actualLevel = Application.loadedLevelName;
        originalParent = transform.parent;
        
        //Estableciendo variable de modo tipo string.
        //Nota: Se escogió el tipo string para mayor legibilidad
        if (actionAttack) action = "attack";
        // Later assignments override earlier ones, so actionJump with actionRun gives "run", and
        // celebration beats everything.
        if (actionJump) action = "jump";
        if (actionPause) action = "pause";
        if (actionLadders) action = "ladders";
        if (actionWalk) action = "walk";
        if (actionStepByStep) action = "stepbystep";
        if (actionJumpByJump) action = "jumpbyjump";
        if (actionRun) action = "run";
        if (actionFly) action = "fly";
        if (actionRebound) action = "rebound";
        if (actionRoad) action = "road";
        if (actionTunnels) action = "tunnels";
        if (actionPuzzle) action = "puzzle";
        if (actionCelebration) action = "celebration";
        
        if (action == "road") velocity.y = (walkVelocity / 2) * direction;
            
        // Maps heading to an axis: 0 moves right, 90 up, 180 left and 270 down, each at
        // walkVelocity.
        if (action == "puzzle") {
            switch(angle) {
                case 0: velocity.x =walkVelocity; break;
                case 90: velocity.y =walkVelocity;  break;
                case 180: velocity.x =-walkVelocity;  break;
                case 270: velocity.y =-walkVelocity;  break;
            }
        }
        
        // Jump modes show the charge bar and start walking right.
        if (action == "jump" || action == "jumpbyjump") {
            powerBar.transform.renderer.enabled = true;
            powerFrame.transform.renderer.enabled = true;
            velocity.x = walkVelocity;
        }
    }

    /// <summary>
    /// Needs a "colliderStart" object in the scene to place the hero. It tells the scoreboard the
    /// mode before play begins, so FixedUpdate stays idle until then.
    /// </summary>
    public virtual void  Ready() {
		startObject = GameObject.Find("colliderStart");
        transform.position = startObject.transform.position;
        
        marcador = GameObject.Find("objectScoreBoard2");
        if (marcador) marcador.SendMessage("SetAction", action);
        state = "play";
    }
    
    virtual public void  Update() {
        // A failed level stops all input handling as well as the mode's motion.
        if (G._fracaso) return;

        if (state != "play") return;
        
        // Toggling the renderer every frame makes the bubble blink.
        if (inmune) burbuja.transform.renderer.enabled = !burbuja.transform.renderer.enabled;

        if (Input.GetMouseButtonDown(0)) {
            mouseHit = true;
		
            if (G._tokenInUseArray.length > 0 && Boo.Lang.Runtime.RuntimeServices.ToBool(G._tokenInUseArray[G._token_click_1_2])) {
                if (makeClick) G.clicks++;

                makeClick = !makeClick;
            } else G.clicks++;
        }
		
        mouseHeld = Input.GetMouseButton(0);
        
		
		switch(action) {
            case "run":
				// A press closes a quarter of the gap to walkVelocity; otherwise speed decays by a
				// twentieth per frame. From 0 with walkVelocity 0.5, presses give 0.125 and then
				// 0.21875, and a frame without a press takes 0.125 to 0.11875. Both rates are per
				// frame, not per second.
				if (Input.GetMouseButtonDown(0)) velocity.x = velocity.x + (walkVelocity - velocity.x) / 4 ;
				else velocity.x = velocity.x + (0 - velocity.x) / 20;
				break;

            case "road":
                // Each press reverses the vertical direction, keeping the same speed.
                if (Input.GetMouseButtonDown(0)) velocity.y = -velocity.y;
                break;
                    
            case "puzzle":
                if (Input.GetMouseButtonDown(0)) {
					audio.PlayOneShot(snd_gira);
                    velocity.x = 0;
                    velocity.y = 0;
                
                    // Velocity is zeroed first so only the new axis is set. Angle wraps so that
                    // 270 + 90 gives 0 and 0 - 90 gives 270.
                    angle += (90 * rotation);
                    
                    if (angle > 270) angle = 0;
                    if (angle < 0) angle = 270;
                    
                    switch(angle) {
                        case 0: velocity.x =walkVelocity; break;
                        case 90: velocity.y =walkVelocity;  break;
                        case 180: velocity.x =-walkVelocity;  break;
                        case 270: velocity.y =-walkVelocity;  break;
                    }
                }
                break;
                
            case "jump": case "jumpbyjump":
                // Charge builds only while the button is held on the ground. The control sound
                // plays on the first charging frame, when jumpPower is still 0.
                if(Input.GetMouseButton(0) && inGround) {
					if (jumpPower == 0) audio.PlayOneShot(snd_controlSalto);
					
                    if (stopForJump) velocity.x = 0;
                    
                    jumpPower += powerVelocity * Time.deltaTime;
                    if (jumpPower > .75f ) jumpPower = .75f;
                }
                // The release launches with the charge plus 0.25, so a bare tap still jumps. With
                // jumpVelocity 2, full charge gives x 2 and y 4, and a tap gives x 0.5 and y 1.
                // Clearing myPlatform sends the next physics step to the airborne branches.
                if(Input.GetMouseButtonUp(0) && inGround) {
					audio.PlayOneShot(snd_salto);
					
                    inGround = false;
                    myPlatform =null;
                    jumping = true;
                    
                    velocity.x = jumpVelocity * (jumpPower + .25f);
                    velocity.y = jumpVelocity * 2 * (jumpPower + .25f);
                    
                    jumpPower = 0;
                }
                
				// Bar width is jumpPower * 1.25, so a full 0.75 charge gives 0.9375.
				float powerBarScale = jumpPower * 125/100;
                Vector3 powerBarSize = powerBar.transform.localScale;
                powerBarSize.x = powerBarScale;
                powerBar.transform.localScale = powerBarSize;
                
				if (salto) {
					float jumpArchScale;
					jumpArchScale = jumpPower;
					Vector3 jumpArchSize = jumpArch.transform.localScale;
					jumpArchSize.x = jumpArchScale;
					jumpArch.transform.localScale = jumpArchSize;
				}
                
                break;
            
            case "attack":
				if (Input.GetMouseButtonDown(0)) {
					// A press starts a new strike only after the previous window has run out.
					if(timeAttack <= 0) {
                        timeAttack = .35f;
						audio.PlayOneShot(snd_golpea);
					}
                }
                
                timeAttack -= Time.deltaTime;
                
                // The hero shows red for the length of a strike.
                if (timeAttack > 0) renderer.material.color = new Color(1,0,0);
                else renderer.material.color = new Color(1,1,1);
                
                break;

            case "stepbystep":
				// Each tap takes one step: the hero walks for 0.35 s, as long as an attack's
				// strike, and then stands.
				if (Input.GetMouseButtonDown(0)) timeStep = .35f;
                
                timeStep -= Time.deltaTime;
                
                break;
        }
        
        // Runs after the input handling so triggers see this frame's mouseHit.
        CheckTriggers();
    }
    
    virtual public void  FixedUpdate() {
        // On failure, the body is stopped and its spin is cleared.
        if (G._fracaso) {
            SetVelocityY(0);
            SetVelocityX(0);
            rigidbody2D.angularVelocity = 0;
        }
        else {
            switch(state) {
                case "pause":
                    
                    break;
                    
                case "play":
                   
                    switch(action){
                        case "attack":
                        // Gravity applies only during a strike; otherwise vertical speed is held
                        // at 0.
                        if (timeAttack > 0) SetVelocityY(rigidbody2D.velocity.y + gravity);
                        else SetVelocityY(0);
                        SetVelocityX(walkVelocity);
                                        
                        break;
                        
                        case "jump":
                            // The mode integrates its own velocity with gravity and writes both
                            // axes every step.
                            velocity.y = velocity.y + gravity;
                            SetVelocityX(velocity.x);
                            
                            SetVelocityY(velocity.y);
                            
                            // Once grounded and no longer rising, the hero resumes walking, or
                            // stands if stopForJump is set and a charge is under way.
                            if (inGround && !jumping) if (stopForJump && jumpPower>0) velocity.x = 0;
                                else velocity.x = walkVelocity;
                                
                            if (velocity.y <= 0) jumping = false;
                        
                        break;
                        
                        case "pause":
                            
                            // On a platform the hero copies its velocity. Holding cancels the
                            // relative walk, so the hero rides still with the platform.
                            if (myPlatform) {
                                rigidbody2D.velocity = myPlatform.rigidbody2D.velocity;
                                if (mouseHeld) SetVelocityX(myPlatform.rigidbody2D.velocity.x);
                                else SetVelocityX(myPlatform.rigidbody2D.velocity.x + walkVelocity);    
                            }
                            else {
                                // Off a platform, holding stops the hero; letting go walks.
                                SetVelocityY(rigidbody2D.velocity.y + gravity);
                                
                                if (mouseHeld) SetVelocityX(0);
                                else SetVelocityX(walkVelocity);
                            }
                    
                        break;
                    
                        case "ladders":
                            SetVelocityY(rigidbody2D.velocity.y + gravity);
                            SetVelocityX(walkVelocity);
                            
                        break;
                    
                        case "walk":
                            // The reverse of pause: holding makes the hero walk.
                            if (myPlatform) {
                                rigidbody2D.velocity = myPlatform.rigidbody2D.velocity;
                                if (mouseHeld) SetVelocityX(myPlatform.rigidbody2D.velocity.x + walkVelocity);
                            }
                            else {
                                SetVelocityY(rigidbody2D.velocity.y + gravity);
                            
                                if (mouseHeld) SetVelocityX(walkVelocity);
                                else SetVelocityX(0);
                            }
                        
                        break;
                    
                        case "stepbystep":
                            // As walk, with the step's window in place of the held tap.
                            if (myPlatform) {
                                rigidbody2D.velocity = myPlatform.rigidbody2D.velocity;
                                if (timeStep > 0) SetVelocityX(myPlatform.rigidbody2D.velocity.x + walkVelocity);
                            }
                            else {
                                SetVelocityY(rigidbody2D.velocity.y + gravity);
                            
                                if (timeStep > 0) SetVelocityX(walkVelocity);
                                else SetVelocityX(0);
                            }
                            
                        break;
                    
                        case "jumpbyjump":
                            // On a platform the mode's own velocity is not applied; only the
                            // platform's is.
                            if (myPlatform) {
                                rigidbody2D.velocity = myPlatform.rigidbody2D.velocity;
                                // Landing stops horizontal motion, so the hero only advances by
                                // jumping.
                                if (inGround && !jumping) velocity.x = 0;
                                if (velocity.y <= 0) jumping = false;
                            }
                            else {
                                velocity.y = velocity.y + gravity;
                                SetVelocityX(velocity.x);
                                SetVelocityY(velocity.y);
                                if (inGround && !jumping) velocity.x = 0;
                                if (velocity.y <= 0) jumping = false;
                            }
                        
                        break;
                    
                        case "run":
                            if (myPlatform) {
                                // Own speed is added on top of the platform's motion.
                                SetVelocityY(myPlatform.rigidbody2D.velocity.y);
                                SetVelocityX(myPlatform.rigidbody2D.velocity.x + velocity.x);
                            }
                            else {
                                SetVelocityY(rigidbody2D.velocity.y + gravity);
                                SetVelocityX(velocity.x);
                            }
                        
                        break;
                    
                        case "fly":
                            // Holding climbs at jumpVelocity; releasing sinks at the same speed.
                            SetVelocityX(walkVelocity);
                            
                            if (mouseHeld) SetVelocityY(jumpVelocity);
                            else SetVelocityY(-jumpVelocity);
                        
                        break;
                    
                        case "rebound":
                            SetVelocityY(rigidbody2D.velocity.y + gravity);
                            SetVelocityX(walkVelocity);
                            
                            // Every step, each one-way platform receives the height just below the
                            // hero's centre (y - 0.1).
                            sendMessageToPlatformsOneWay();
                            
                            // Jumps only on a press made since the last physics step while
                            // grounded.
                            if (mouseHit && inGround) {
                            	audio.PlayOneShot(snd_salto);
                                SetVelocityY(jumpVelocity);
                                inGround = false;
                            }
                            
                        break;
                    
                        case "road":
                            SetVelocityX(walkVelocity);
                            SetVelocityY(velocity.y);
                            
                        break;
                    
                        case "tunnels":
                            SetVelocityY(rigidbody2D.velocity.y + gravity);
                            SetVelocityX(walkVelocity);
                            
                        break;
                    
                        case "puzzle":
                            SetVelocityX(velocity.x);
                            SetVelocityY(velocity.y);
                            
                        break;
                        
                        case "celebration":
                            // Once the flag trigger sets onCelebration, horizontal speed is left
                            // as that trigger zeroed it. Every second the hero hops with vertical
                            // speed 1 and mirrors its x scale.
                            if (onCelebration) {
                                SetVelocityY(rigidbody2D.velocity.y + gravity);
                                
                                celebrationTime += Time.deltaTime;

                                if (celebrationTime > 1) {
                                    celebrationTime = 0;
                                    SetVelocityY(1);
                                    Vector3 celebrationScale = transform.localScale;
                                    celebrationScale.x = -celebrationScale.x;
                                    transform.localScale = celebrationScale;
                                }
                            }
                            else {
                                SetVelocityY(rigidbody2D.velocity.y + gravity);
                                SetVelocityX(walkVelocity);
                            
                            }
                            
                        break;
                        
                        // Used by ladders-like modes and when no action flag is set.
                        default:
                            SetVelocityY(rigidbody2D.velocity.y + gravity);
                            SetVelocityX(walkVelocity);
                            
                        break;
                    }
                    
                break;
                    
                case "death":
                    // Die starts vertical speed at 3, and gravity takes 0.25 per step, so the hero
                    // rises for about 12 steps and then falls. Spin grows by 40 each step until
                    // the level reloads below -2.
                    SetVelocityY(rigidbody2D.velocity.y + gravity);
                        
                    rigidbody2D.angularVelocity += 40;
                    
                    if (transform.position.y < -2) Application.LoadLevel(actualLevel);
                    
                    break;
            }
            
            // A fall below -10 kills in any state; Die ignores repeat calls.
            if (transform.position.y < -10) Die();
            
            // Clears the one-step flags. If several frames pass between physics steps, a press
            // still lasts until the next step.
            mouseHit = false;
            rebound = false;
        }
    }
    
    /// <summary>
    /// rigidbody2D.velocity returns a copy, so one axis is changed on a local and written back.
    /// SetVelocityY does the same for y.
    /// </summary>
    void SetVelocityX(float x) {
        Vector2 bodyVelocity = rigidbody2D.velocity;
        bodyVelocity.x = x;
        rigidbody2D.velocity = bodyVelocity;
    }
    
    void SetVelocityY(float y) {
        Vector2 bodyVelocity = rigidbody2D.velocity;
        bodyVelocity.y = y;
        rigidbody2D.velocity = bodyVelocity;
    }
    
    /// <summary>
    /// Each entry is handled once and then removed; the i-- keeps the index in place so the loop
    /// drains the whole list. Stay callbacks re-add objects that are still overlapping.
    /// </summary>
    virtual public void  CheckTriggers() {
        for (int i =0 ; i < myTrigger.Count; i++) {  
            Transform myObject  = myTrigger[i] as Transform;
            
            // Destroyed objects fail this test but are still removed.
            if (myObject)
                switch(myObject.tag) {
                case "tile":
                    objectTile tileScript = myObject.GetComponent(typeof(objectTile)) as objectTile;
                    
                    // An open tile kills; a press moves the tile along with the hero.
                    if (tileScript.open) Die();
                        
                    if (mouseHit) tileScript.Move(transform);
                                    
                break;

                    
				case "tunnel":
					objectTunnel tunnelScript = myObject.GetComponent(typeof(objectTunnel)) as objectTunnel;
				    if (mouseHit) tunnelScript.Move(transform);
			    break;
				case "ladder":
					objectLadder ladderScript = myObject.GetComponent(typeof(objectLadder)) as objectLadder;
					if (mouseHit) ladderScript.Move(transform);
				break;
					
				case "teleport":
					colliderTeleport teleportScript = myObject.GetComponent(typeof(colliderTeleport)) as colliderTeleport;
					// The teleport is called on every pass, with the press state passed in.
					teleportScript.Teleport(transform, mouseHit);
				break;
				
				case "activator":
				    myObject.SendMessage("Activate");
				break;
				
				case "switcher":
				    myObject.SendMessage("Switch");
				break;
				
				case "enemy":
                    // During a strike the enemy is told to die; otherwise the hero dies unless
                    // immune.
                    if (timeAttack > 0) myObject.SendMessage("Die");
                    else if (!inmune) Die();
				break;
				
				case "death": Die(); break;
				
				case "end": myObject.SendMessage("GotoScene"); break;

                // Reaching the flag stops the hero and starts the celebration hops.
                case "bandera":
                    myObject.SendMessage("Sube");
                    SetVelocityX(0);
                    onCelebration = true;
                break;
            }
            
            myTrigger.RemoveAt(i--);
        }   
    }
    
    virtual public void OnCollisionEnter2D(Collision2D col) {
        switch(col.transform.tag) {
            case "platformDinamic":
                BoxCollider2D myCollider2D = col.transform.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
                
                // Counts as a landing only when the hero's centre is above the platform's centre
                // plus size.y/100/2. For a size.y of 20, that is 0.1 above.
                if (transform.position.y > col.transform.position.y + (myCollider2D.size.y /100/2)) {
                    myPlatform = col.transform;
                    inGround = true;
                }
            break;
                
            // Entering always grounds; in OnCollisionStay2D grounding requires the platform
            // collider to be enabled.
            case "platformOneWay":
                inGround = true;
            break;
            
            case "platformDisolve":
                col.transform.SendMessage("Disolve");
            break;
            
            case "enemy":
                if (timeAttack > 0) col.transform.SendMessage("Die");
                else if (!inmune) Die();
            break;
            
            case "death":
                myPlatform = null;
                Die();
            break;
            
            case "bouncer":
                print("reboto");
                myPlatform = null;
                
                // Reverses the walk direction at most once per physics step, even with several
                // bouncer contacts.
                if (!rebound) {
                    rebound = true;
                    
                    walkVelocity = -walkVelocity;
                }
            break;
            
            // In puzzle mode any solid contact kills.
            case "solid":
                if(action == "puzzle") Die();
                
                myPlatform = null;
                inGround = true;
            break;
        }
    }
    
    virtual public void OnCollisionStay2D(Collision2D col) {
        switch(col.transform.tag) {
            case "platformDinamic":
                BoxCollider2D myCollider2D = col.transform.GetComponent(typeof(BoxCollider2D)) as BoxCollider2D;
                // As on enter, a touch on the platform's side is no landing.
                if (transform.position.y > col.transform.position.y + (myCollider2D.size.y /100/2)) {
                    myPlatform = col.transform;
                    inGround = true;
                }
            break;
                
            case "platformOneWay":
                if (col.transform.collider2D.enabled) inGround = true;
            break;
            
            case "platformDisolve":
                col.transform.SendMessage("Disolve");
            break;
            
            case "solid":
                myPlatform = null;
                inGround = true;
            break;
        }
    }
    
    /// <summary>
    /// Leaving a one-way platform does not clear inGround; only dynamic platforms and solids do.
    /// </summary>
    virtual public void OnCollisionExit2D(Collision2D col) {
        switch(col.transform.tag) {
            case "platformDinamic":
                myPlatform = null;
                inGround = false;
            break;
            
            case "solid":
                myPlatform = null;
                inGround = false;
            break;
        }
    }

    virtual public void sendMessageToPlatformsOneWay() {
        // Scans every Transform in the scene on each call, and rebound mode calls it every physics
        // step.
        Transform[] myObjects = FindObjectsOfType(typeof(Transform)) as Transform[];
        
        for (int i =0 ; i < myObjects.Length; i++) 
            if (myObjects[i].tag == "platformOneWay") myObjects[i].SendMessage("CollisionOnOff", transform.position.y -.1f);
    }
    
    /// <summary>
    /// Guarded by state so it runs once per life. Making the body kinematic lets the death arc pass
    /// through colliders.
    /// </summary>
    virtual public void Die() {
        if (state != "death") {
            rigidbody2D.isKinematic = true;

            SetVelocityY(3);
            state = "death";
            
            G.deaths++;

            if (FBM) {
				// The lives value is a string and must parse as an integer.
				int ant = int.Parse(FBM._lives);
				ant--;				
				FBM._lives = ant.ToString();
			}
			
			G.pj_die = true;
            
            powerBar.transform.renderer.enabled = false;
            powerFrame.transform.renderer.enabled = false;
            
			// The random pitch stays on the audio source and affects later sounds too.
			audio.pitch = Random.Range(.75f,2f);
			audio.PlayOneShot(snd_impacto);
			
			// The integer Random.Range excludes its upper bound, giving 1 to 4, one value for each
			// scream.
			int aleatorio = Random.Range(1,5);
			
			switch (aleatorio) {
				case 1: audio.PlayOneShot(snd_grito1); break;
				case 2: audio.PlayOneShot(snd_grito2); break;
				case 3: audio.PlayOneShot(snd_grito3); break;
				case 4: audio.PlayOneShot(snd_grito4); break;
			}
		}
    }
    
    virtual public void OnTriggerStay2D(Collider2D col) {
         // The same transform can be queued more than once, and each entry is handled by
         // CheckTriggers.
         myTrigger.Add(col.transform);
    }
    
    virtual public void OnTriggerEnter2D(Collider2D col) {
         myTrigger.Add(col.transform);
    }
    
    /// <summary>
    /// Nothing needs removing here, because the list is emptied every Update.
    /// </summary>
    virtual public void OnTriggerExit2D(Collider2D col) {
    
    }
}
