/*
 * Runs one level from start to result. Awake fades in a black mask and records the level being
 * played; Start resolves the level data, prepares the painter, colors and star thresholds, and
 * registers for the MissionComplete and PainterStartOverAnim notifications. While gameState is
 * InGame, Update counts down time, inserts the finish door at zero, and sends a dead player into
 * the save-me or fail path. AddScore feeds the star display, and MissionComplete runs the painter
 * exit animation before the win screen awards stars, diamonds and props and advances the saved
 * level. Pause, fail and win screens set TimeManager.scale to 0.
 */
using UnityEngine;
using System;
using eeGames.Widget;
using DarkTonic.MasterAudio;
using GameDataEditor;
using DG.Tweening;
using BRAVONIA.UI;
using Lean;

public class GameRule : MonoBehaviour
{

	public delegate void GameEvent ();

	public static event GameEvent OnGameStart;

	public static event GameEvent OnGameOver;

	/// <summary>
	/// Set in Awake to the most recent instance.
	/// </summary>
	public static GameRule singe;

	public GameState gameState = GameState.InGame;

	/// <summary>
	/// Reads and writes the user data object directly, so setting it changes the player's level
	/// progress.
	/// </summary>
	public int nowLevel {
		get {
			return Main.Sington ().GetUserData ().nowlevel;
		}
		set {
			Main.Sington ().GetUserData ().nowlevel = value;
		}
	}



	public SceneManage sceneManage;

	public GameUI gameUI;

	public GameTopUI gameTopUI;

	public GameObject gameOverObj;

	public SmoothFollow smoothFollow;

	public float gameTime = 100;

	private int oldLevel;

	public GameDataEditor.GDELevelDataData editorLevelData = new GameDataEditor.GDELevelDataData ();

	private GameDataEditor.GDELevelDataData _levelData;

	/// <summary>
	/// Resolved once on first read; later changes to editorLevel or nowLevel do not change the
	/// cached data.
	/// </summary>
	public GameDataEditor.GDELevelDataData levelData {
		get {
			if (_levelData == null) {
				if (editorLevel) {
					_levelData = editorLevelData;
				} else {
					_levelData = Main.Sington ().GetNowLevelData (nowLevel);
				}
			}
			return _levelData;
		}
		set {
			_levelData = value;
		}
	}

	public int StartAdLevel = 1;

	public int levelDistance = 1;

	private PlayerControl _player;

	/// <summary>
	/// Found by scene search and cached; if no PlayerControl exists the search repeats on every
	/// access.
	/// </summary>
	public PlayerControl player {

		get {
			if (_player == null) {
				
				_player = FindObjectOfType<PlayerControl> ();
			}
			return _player;
		}
	}

	private PainterControl _painter;

	public PainterControl painter {

		get {
			if (_painter == null) {
				
				_painter = FindObjectOfType<PainterControl> ();
			}
			return _painter;
		}
	}

	[HeaderAttribute ("--------editorLevel--------")]
	public bool editorLevel = false;

	public bool endlessRoad = false;
	public bool playerIsHeroState = false;

	public ColorControl colorControl;

	public LeanPool magicCubePool;
	public LeanPool magicCubePool_particle;
	public LeanPool magicCubePool_Flyparticle;

	public string LevelNumber = "LevelNumber";

	/// <summary>
	/// levelData must resolve before colors and painter use it. gameTime is the level time minus
	/// miniLevelTime, e.g. 60 − 17 = 43 seconds before the door is inserted.
	/// </summary>
	void Start ()
	{
		ShowAD_Start ();
		sceneManage.SetScene (Main.Sington ().GetOneSceneData (Main.Sington ().GetUserData ().nowScene).index);
		gameTime = levelData.time - miniLevelTime;
		colorControl.FillLevelData (levelData);

		painter.PaintStart (levelData);
		InitStarUI ();
		Invoke ("PlayMusic", 0.1f);


	
		// These notification names match the public methods MissionComplete and
		// PainterStartOverAnim below.
		NotificationCenter.DefaultCenter.AddObserver (this, "MissionComplete");
		NotificationCenter.DefaultCenter.AddObserver (this, "PainterStartOverAnim");


		// Update does nothing while gameState is StartAnim, so play begins only when the painter's
		// start animation calls back.
		StartAnim (delegate() {
			gameState = GameState.InGame;
		});

		if (playerIsHeroState) {
			player.isHeroMode = true;
		} else {
			player.isHeroMode = false;
		}
		Resources.UnloadUnusedAssets ();
	}

	public void StartAnim (System.Action _callBack = null)
	{
		gameState = GameState.StartAnim;
		painter.PlayStartAnim (_callBack);
	}


	/// <summary>
	/// The mask is held for 1 s, faded to clear over 2 s, then disabled at 3 s. oldLevel is
	/// captured before SetLevel can advance nowlevel, so star saving and retry use the level
	/// actually played.
	/// </summary>
	public void Awake ()
	{
		singe = this;
		float _time = 3;

		gameUI.blackMask.gameObject.SetActive (true);
		gameUI.blackMask.DOColor (Color.clear, _time - 1).SetDelay (1);

		DOVirtual.DelayedCall (_time, delegate {
			
			gameUI.blackMask.gameObject.SetActive (false);
		});
		oldLevel = nowLevel;
	}

	/// <summary>
	/// Both branches give the same thresholds, total × gN; only the total passed to the display
	/// differs. Example: total 1000, g1 0.5, g2 1, g3 1.5 gives a scaled total of 1600 and
	/// thresholds 500, 1000 and 1500.
	/// </summary>
	public void InitStarUI ()
	{


		float _totalScore = CaculateTotalScore ();
		if (levelData.g3st > 1) {
			_totalScore *= (levelData.g3st + 0.1f);
			Debug.Log ("_totalScore:" + _totalScore);
			s1Time = _totalScore * (levelData.g1st / (levelData.g3st + 0.1f));
			s2Time = _totalScore * (levelData.g2st / (levelData.g3st + 0.1f));
			s3Time = _totalScore * (levelData.g3st / (levelData.g3st + 0.1f));

		} else {
			s1Time = _totalScore * levelData.g1st;
			s2Time = _totalScore * levelData.g2st;
			s3Time = _totalScore * levelData.g3st;
		}



		gameUI.starDetect.SetStartPosition (s1Time, s2Time, s3Time, _totalScore);
		gameUI.starDetect.SetMulti (levelData.scoreMulti);
	}

	/// <summary>
	/// Throws are the whole number of jump intervals in the level time, e.g. 60 / 4 = 15, so the
	/// total is 10 × 15 × inserts per throw (2) = 300. jumpWaitTime must be positive.
	/// </summary>
	public float CaculateTotalScore ()
	{
		float _totalScore = 0;
		int _throwTime = (int)(levelData.time / levelData.jumpWaitTime);

		_totalScore = oneTimeThrowScore * _throwTime * painter.InsertNumberOneTime ();
		return _totalScore;
	}

	private float s1Time;
	private float s2Time;
	private float s3Time;

	private bool haveReachScore = false;

	public float nowScore = 0;


	public float miniLevelTime = 17f;

	public float scoreScale = 1;

	/// <summary>
	/// Seconds left in the current combo window; scoreTime_G is the full window length.
	/// </summary>
	float scoreTime = 0f;

	float scoreTime_G = 1f;

	int scoreNumber;

	public string[] perfectSounds;

	/// <summary>
	/// Picks a random clip name, so perfectSounds must not be empty.
	/// </summary>
	public string perfectSound {
		get { 
			return perfectSounds [UnityEngine.Random.Range (0, perfectSounds.Length)];
		}
	}

	/// <summary>
	/// Called only from Update, so the combo window stops running whenever gameState is not InGame.
	/// </summary>
	public void AddScoreCheck ()
	{
		if (scoreTime > 0) {
			scoreTime -= Time.deltaTime;
		}
	}

	public float oneTimeThrowScore = 10f;

	private int cubeNumber;

	/// <summary>
	/// Each score inside the 1 s window extends the combo, and the third in a row plays a perfect
	/// sound and restarts the count. Scores at 0, 0.5 and 0.9 s trigger the sound; a gap over 1 s
	/// resets the count. cubeNumber counts every call for the win screen.
	/// </summary>
	public void AddScore (float addscore)
	{
		if (scoreTime <= 0) {
			scoreNumber = 0;
		}
		scoreTime = scoreTime_G;
		scoreNumber++;
		if (scoreNumber >= 3) {
			MasterAudio.PlaySound (perfectSound);
			scoreNumber = 0;
		}
		cubeNumber++;

		nowScore += addscore * levelData.scoreMulti;
		gameUI.starDetect.FreshStarShow (nowScore, 1f);


		if(levelData.scoreMulti>1){
			gameUI.starDetect.scoreMultiAnim.PlayAnim ();
			gameUI.starDetect.scoreMultiAnim2.PlayAnim ();
		}
	}

	/// <summary>
	/// One-shot latch so the door is inserted only once per level.
	/// </summary>
	bool insertOverDoor = true;

	public void Update ()
	{


		if (gameState != GameState.InGame)
			return;
		gameTime -= Time.deltaTime;

		if (gameTime <= 0 && insertOverDoor && !endlessRoad) {
			InsertDoor ();
		}

		// haveShowSaveMe limits this to once per life; SaveMe clears it. Because it is set here
		// first, the hurt effect below turns off in the same frame the player dies.
		if (player.nowBlood <= 0 && !haveShowSaveMe) {	
			GameOverPopSaveMe (ShowFail);
			haveShowSaveMe = true;
		}

		if (player.nowBlood <= 40 && !haveShowSaveMe) {	
			gameUI.hurtEffect.show = true;
		} else {

			gameUI.hurtEffect.show = false;
		}

		AddScoreCheck ();
	}

	/// <summary>
	/// Stops both runners, stores the current camera name for PlayerReLifeAnim, hides the player at
	/// 1.5 s and runs the callback at 3 s.
	/// </summary>
	private void PlayerDieAnim (System.Action _callBack = null)
	{
		player.GetComponent<CharactorInput> ().autoRun = false;
		player.isHeroMode = true;

		painter.GetComponent<CharactorInput> ().autoRun = false;
	
		oldCamera = smoothFollow.nowFollowData.name;
		smoothFollow.ChangeCameraByName ("Camera_PlayerDie");
		DOVirtual.DelayedCall (1.5f, delegate {

			player.PlayDie ();
			player.gameObject.SetActive (false);
		});
		DOVirtual.DelayedCall (3f, delegate {
			
			if (_callBack != null) {
				_callBack ();
			}
		});
	}

	/// <summary>
	/// Reverses PlayerDieAnim and returns to the camera it stored.
	/// </summary>
	private void PlayerReLifeAnim ()
	{
		player.isHeroMode = false;
		player.GetComponent<CharactorInput> ().autoRun = true;

		painter.GetComponent<CharactorInput> ().autoRun = true;
		smoothFollow.ChangeCameraByName (oldCamera);
	}

	private string oldCamera=string.Empty;

	/// <summary>
	/// After the death animation, a ready rewarded video opens the save-me panel with SaveMe as the
	/// continue action and _callBack as the alternative. Otherwise _callBack runs at once.
	/// </summary>
	public void GameOverPopSaveMe (Action _callBack = null)
	{
		PlayerDieAnim (delegate {

			if (ZallalinSDK.Instance ().IsRewardUnityVideoAdReady ()) {
				WidgetManager.Instance.Push (WidgetName.SaveMePanel, true, false, false, false);
				var widget = WidgetManager.Instance.GetWidget (WidgetName.SaveMePanel) as SaveMePanelW;
				widget.GetComponent<SaveMePanel> ().SetWaitSaveMe (SaveMe, _callBack);
			} else {
				if (_callBack != null) {
					_callBack ();
				}
			}
		});
	}


	/// <summary>
	/// The player is reactivated before ReLife. Clearing the flag lets a later death offer save-me
	/// again.
	/// </summary>
	public void SaveMe ()
	{
		player.gameObject.SetActive (true);
		PlayerReLifeAnim ();
		player.ReLife ();
		haveShowSaveMe = false;
	}



	bool haveShowSaveMe = false;

	/// <summary>
	/// The Over state stops Update's timer and death checks.
	/// </summary>
	void ShowFail ()
	{
		if (gameState != GameState.Over) {
			gameState = GameState.Over;	
		}
		gameOverObj.SetActive (true);
		ShowADs ();
		TimeManager.scale = 0;
		gameUI.OpenFail ();
		HideBanner ();
		Destroy(zallalinAdMobBanner);
	}


	/// <summary>
	/// Notification handler that stops the painter throwing and jumping.
	/// </summary>
	public void PainterStartOverAnim(){
		Debug.Log ("PainterStartOverAnim");
		painter.throwProbs = false;
		painter.useJump = false;
	}

	/// <summary>
	/// The camera follows a temporary object that moves from the player to the painter. At 0.5 s
	/// the painter waves and plays PainterLaugh1 or PainterLaugh2, because the integer Random.Range
	/// excludes 3. At 1.5 s it resumes running, and at 2 s it moves into the DoorCenter and shrinks
	/// to 0.1 over 1 s. When that ends the callback runs and the painter is disabled.
	/// SetUpdate(true) tweens ignore Unity's time scale.
	/// </summary>
	public void LevelOverAnim(System.Action _OverEvent = null)
	{
		player.GetComponent<CharactorInput> ().autoRun = false;
		painter.GetComponent<CharactorInput> ().autoRun = false;
		GameObject _CameraTarget = new GameObject ();
		_CameraTarget.transform.position = player.transform.position;
		smoothFollow.target = _CameraTarget.transform;
		smoothFollow.ChangeCameraByName ("Camera_Back_Painter");

		_CameraTarget.transform.DOMove (painter.transform.position, 1f).SetUpdate (true);
		CharactorControl _CharactorControl= painter.GetComponent<CharactorControl> ();
		_CharactorControl.RunBack (true,0.2f);

		DOVirtual.DelayedCall (0.5f,delegate {
			_CharactorControl.PlayWave();
			MasterAudio.PlaySound ("PainterLaugh"+UnityEngine.Random.Range(1, 3));
			DOVirtual.DelayedCall (1f,delegate {
				
				_CharactorControl.RunBack (false,0.2f);
				painter.GetComponent<CharactorInput> ().autoRun = true;


				DOVirtual.DelayedCall (0.5f,delegate {
					Transform _DoorCenterTransform=FindObjectOfType<DoorCenter>().transform;

					float _forwardingTime= 1;
					smoothFollow.ChangeCameraByName ("Camera_Back_Painter2");
					_CameraTarget.transform.DOMove (_DoorCenterTransform.transform.position, _forwardingTime).SetUpdate (true);
					painter.transform.DOMove (_DoorCenterTransform.transform.position, _forwardingTime).SetUpdate (true);
					painter.transform.DOScale (Vector3.one * 0.1f, _forwardingTime).SetUpdate (true).OnComplete (delegate {
						if (_OverEvent != null) {
							_OverEvent.Invoke ();
						}
						painter.gameObject.SetActive(false);
					});
					
				});


			});
		});




	}
		
	public void MissionComplete ()
	{
		// Guards against a repeated completion notification starting a second win sequence.
		if (gameState == GameState.Win)
			return;

		HideBanner ();
		gameState = GameState.Win;

		MasterAudio.StopAllPlaylists ();
		MasterAudio.PlaySound ("LevelComplete");
		LevelOverAnim (delegate {
			DOVirtual.DelayedCall (0.5f, ShowLevelCompleteUI);

		});

	}

	public void ShowLevelCompleteUI()
	{
		HideBanner ();
		Destroy(zallalinAdMobBanner);
		//show win
		ShowADs ();
		TimeManager.scale = 0;
		gameUI.OpenWin ();

		// Stars are counted against the thresholds from InitStarUI; a diamond is given only the
		// first time a level reaches three stars (its best stars, saved below, are still fewer).
		int _HadStar = 0;
		if (nowScore >= s1Time) {
			_HadStar++;
		}
		if (nowScore >= s2Time) {
			_HadStar++;
		}
		if (nowScore >= s3Time) {
			_HadStar++;
			if (levelData.nowStars < 3) {
				Main.Sington ().GetUserData ().nowDiamond++;
			}
		}

		int newStar = 0;
		// Saved stars are only raised: with 1 saved and 3 earned it becomes 3, while earning 2
		// after 3 leaves 3.
		if (_HadStar > Main.Sington ().GetNowLevelData (oldLevel).nowStars) {
			newStar = _HadStar - Main.Sington ().GetNowLevelData (oldLevel).nowStars;
			Main.Sington ().GetNowLevelData (oldLevel).nowStars = _HadStar;

			Debug.Log ("oldLevel:"+oldLevel);
			Debug.Log ("Main.Sington().GetNowLevelData(oldLevel).nowStars:"+Main.Sington ().GetNowLevelData (oldLevel).nowStars);
		}

		gameUI.SetWinInfo( "0","0");


		UITween.SetTweenHide("RateOver");
		gameUI.missonCompleteStarToCupAnim.Init ();
		gameUI.propRewardAnim.Init ();
		GDEDecorateItemData propReward;
		// haveGetReward is set whether or not the level unlocks a prop.
		if (!string.IsNullOrEmpty (levelData.unlockProps)) {
			propReward = Main.Sington ().GetDecorateItemData (levelData.unlockProps);
			gameUI.propRewardAnim.icon.sprite = Resources.Load<Sprite> (propReward.iconPath + propReward.Key);
			gameUI.propRewardAnim.icon.SetNativeSize ();
			propReward.isunlcok = true;
			levelData.haveGetReward = true;
		} else {
			propReward = null;
			gameUI.propRewardAnim.gameObject.SetActive (false);
			levelData.haveGetReward = true;
		}


		// The counters start hidden and are revealed in order: cube count, total score,
		// star-to-cup animation, then the prop reward on first claim only. The rating handler then
		// calls ShowWinButtons.
		gameUI.cubeRoot.gameObject.SetActive (false);
		gameUI.totaoRoot.gameObject.SetActive (false);
		gameUI.propRewardAnim.gameObject.SetActive (false);

		DOVirtual.DelayedCall (0.5f, delegate {
			gameUI.cubeRoot.gameObject.SetActive (true);
			//count cube num
			DOVirtual.Float (0, cubeNumber, 0.5f, SetCubeText).SetUpdate(true).OnComplete (delegate {
				gameUI.totaoRoot.gameObject.SetActive (true);
				//count score
				DOVirtual.Float (0f, nowScore, 0.5f, SetTotalScoreText).SetUpdate (true).SetDelay (0.5f).OnComplete(delegate {
					
					gameUI.missonCompleteStarToCupAnim.Show(_HadStar,true , delegate {

						DOVirtual.DelayedCall (0.5f, delegate {
							
							if (propReward != null) {
								if (!propReward.haveGet) {
									propReward.haveGet = true;
									gameUI.propRewardAnim.gameObject.SetActive (true);

									gameUI.propRewardAnim.StartAnim (delegate {
										//play poup and show
										DOVirtual.DelayedCall (0.1f, delegate {
											
											VascoGames.Rateme.RatemeLevelHandler.GetInstance().CompleteLevel(nowLevel.ToString(), ShowWinButtons);

										});

										// The next-level tip is shown once, tracked by a
										// PlayerPrefs flag.
										if(PlayerPrefs.GetInt("ButtonClick_4",0)==0){
											PlayerPrefs.SetInt("ButtonClick_4",1);
											DOVirtual.DelayedCall(0.6f, delegate {
												TipManage.single.ShowTip("ButtonClick_4",gameUI.nextLevelButton.gameObject,null,0);
											});
										}

									});
								} else {
									gameUI.propRewardAnim.SetGet ();
									gameUI.propRewardAnim.gameObject.SetActive (false);
									//play poup and show
									DOVirtual.DelayedCall (0.1f, delegate {
										VascoGames.Rateme.RatemeLevelHandler.GetInstance().CompleteLevel(nowLevel.ToString(), ShowWinButtons);

									});

								}

							} else {
								//play poup and show
								DOVirtual.DelayedCall (0.1f, delegate {
									VascoGames.Rateme.RatemeLevelHandler.GetInstance().CompleteLevel(nowLevel.ToString(), ShowWinButtons);

								});
							}
						});


					});


				
				 });
			});
		});

		// Runs immediately, before the delayed reveal sequence above has finished.
		SetLevel ();
	}

	/// <summary>
	/// Runs on every tween step, so the sound repeats as the number counts up; values are
	/// truncated.
	/// </summary>
	void SetCubeText (float _value)
	{
		MasterAudio.PlaySound ("NumberChange");
		gameUI.cubeNumberText.text = ((int)_value).ToString ();
	}

	void SetTotalScoreText (float _value)
	{
		MasterAudio.PlaySound ("NumberChange");
		gameUI.totalScoreText.text = ((int)_value).ToString ();
	}

	void ShowWinButtons ()
	{
		UITween.ShowTween ("RateOver");
		Debug.Log ("showWinButtons");
	}

	/// <summary>
	/// Below level 40 it advances and unlocks the next level; at 40 or above it picks a random
	/// level from 1 to 39.
	/// </summary>
	public void SetLevel ()
	{
		int maxLevel = 40;
		if (Main.Sington ().GetUserData ().nowlevel < maxLevel) {
			Main.Sington ().GetUserData ().nowlevel++;
			Main.Sington ().GetNowLevelData (Main.Sington ().GetUserData ().nowlevel).isunlcok = true;
		} else {
			Main.Sington ().GetUserData ().nowlevel = UnityEngine.Random.Range (1, maxLevel);
		}
	}



	void PlayMusic ()
	{
		MasterAudio.StopAllPlaylists ();
		// The playlist is named after the current scene.
		MasterAudio.StartPlaylist (Main.Sington ().GetUserData ().nowScene);
	}

	public void InsertDoor ()
	{
		insertOverDoor = false;
		sceneManage.nowScene.RoadPools.roadManage.InsetRoadDoor ();
	}

	public void ShowBanner ()
	{
		zallalinAdMobBanner.LoadBannerAd ();
	}
	public ZallalinAdMobBanner zallalinAdMobBanner;

	public void HideBanner ()
	{

		zallalinAdMobBanner.CloseBanner ();

	}

	public void ShowPause ()
	{
		TimeManager.scale = 0;
		gameUI.OpenPause ();
		HideBanner ();
	}

	public void HidePause ()
	{
		TimeManager.scale = 1;
		gameUI.ClosePause ();
		// The banner returns 1 s after unpausing.
		DOVirtual.DelayedCall (1, delegate {
			ShowBanner ();
		});
	}

	public void ShowAD_Start ()
	{
	}

	public void ShowADs ()
	{
		// Level 1 uses a different interstitial placement ID from other levels. On win this runs
		// before SetLevel advances the level.
		if (Main.Sington ().GetUserData ().nowlevel == 1) {
			ZallalinSDK.Instance ().ShowInterstisialAdmob ("3");
		} else {
			ZallalinSDK.Instance ().ShowInterstisialAdmob ("1");
		}

		

	}

	//to garage

	public void OnNextLevel ()
	{
		Loading.LoadScene ("Garage", "Loading");
	}

	public void OnReset ()
	{
		// Restores the level captured in Awake, undoing SetLevel's advance before reloading.
		Main.Sington ().GetUserData ().nowlevel = oldLevel;
		Loading.LoadScene ("InGame_Main", "Loading");
	}

	public void OnMenu ()
	{
		Loading.LoadScene ("Cover", "Loading");
	}

	public void OnGarage ()
	{
		Loading.LoadScene ("Garage", "Loading");
	}
}
