/*
 * Singleton scene controller for one round: at Start it reads level, dollars and target from
 * Config, or from ChallengeSetting in challenge mode, shows an intro, then starts a one-second
 * countdown and the Pod. Items on the field are registered through addRodItem, ruby-paid powers
 * clear all items of a tag, and addDollar raises the total while the shown number counts up in
 * steps. A round ends through outOfTime, either when the countdown reaches zero or when no
 * registered item remains. outOfTime compares dollars with the target and then shows the end
 * screen, offers the save-me panel or moves on to the next stage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake; any later copy destroys its own GameObject.
    /// </summary>
    public static GameManager instance = null;

    public Text txtDollar;
    public Text txtTarget;
    public Text txtTimer;
    public Text txtLevel;
    public Text txtRuby; 
    public Text txtDollarShowUp0;
    public Text txtDollarShowUp1;

    private int _currentLevel;
    private int _currentDollar;
    private int _targetDollar;
    private int _timeCount;
    private bool _isWin;
    public GameObject superStrongIcon;

    private int _fromDollar;
    private int _toDollar;
    /// <summary>
    /// The count-up runs in _numberOfSteps ticks over _duration seconds, so ticks come 0.75 / 10 =
    /// 0.075 s apart.
    /// </summary>
    private float _duration = 0.75f;
    private float _numberOfSteps = 10;
    /// <summary>
    /// Amount added per count-up tick, recomputed by _animateCountingDollar and never below 1.
    /// </summary>
    private int _incrementNum = 1;
    
    //Audio
    public GameObject playSoundPrefab;
    
    //EffectManager
    public GameObject effectManagerPrefab;
    
    //Player
    public GameObject[] playerManPrefabs;
    private GameObject _playerRef;
    
    //Item
    public GameObject itemBombPrefab;
    public float superStrongSlowDownVal = 5;
    /// <summary>
    /// Starts from Config.isItemStrength in _initSettings and is set to true by
    /// processItemSuperStrong; it is public but hidden in the Inspector.
    /// </summary>
    [HideInInspector]
    public bool isSuperStrong;
    

    /// <summary>
    /// Awake registers the singleton and spawns the sound manager, the effect manager and the
    /// player before any Start runs, since Start and later calls use PlaySound.instance and
    /// EffectManager.instance.
    /// </summary>
    void Awake(){

        if (instance == null) {
            instance = this;
        }else if(instance != this){
            Destroy(gameObject);
        }
        
        Instantiate(playSoundPrefab);
        Instantiate(effectManagerPrefab);
        _initPlayer();
    }

    private void _initPlayer(){
        
        // Only the first prefab in the array is used; the spawned player is kept for getPlayerRef.
        _playerRef = Instantiate(playerManPrefabs[0] , new Vector3(1.347f ,3.218f ,0.5f)  , Quaternion.identity);
    }

    // Use this for initialization
    void Start()
    {
        // The challenge path shows its own intro, resets dollars in challenge mode, loads settings
        // and returns without scheduling _initGame, which is public. The normal path schedules
        // _initGame at 3.1 s, just after the banner's exit tween (start 2.1 s, length 1 s) has
        // finished.
        _hideGUIBeginAndEndGame();
        if (ChallengeSetting.instance != null) {
            _showGUIBeginChallenge();
            ChallengeSetting.instance.setupSettings();
            if (Config.isChallengeMode()) {
                Config.resetCurrentDollar();
            }
            _initSettings();
            return;
        }
        // Settings must load before _showGUIBeginGame, because the banner prints _currentLevel and
        // _targetDollar.
        _initSettings();
        _showGUIBeginGame();
        Invoke("_initGame", 3.1f);
    }

    /// <summary>
    /// _initGame starts play: it clears the intro GUI, starts the countdown, hides the transient
    /// icons, refreshes the bomb count, starts the Pod and the music, and finally checks the target
    /// in case the carried-over dollars already meet it.
    /// </summary>
    public void _initGame(){
        _hideGUIBeginAndEndGame();
        
        _initTimer();
               
        txtDollarShowUp0.gameObject.SetActive(false);    
        
        _hideSuperStrongIcon();
        _hideBombIcon();
        UpdateUIItemBomb();
        
        Pod.instance.startWorking();
        
        PlaySound.instance.playBgMusic();
        
        checkReachTarget();
    }

    /// <summary>
    /// Registered field items; Destroy leaves entries that compare equal to null, and
    /// removeNullRodItems clears them.
    /// </summary>
    private List<GameObject> _rodItems = new List<GameObject>();

    public void addRodItem(GameObject r){
        _rodItems.Add(r);
    }

    /// <summary>
    /// Once no registered item is left, the round ends early through outOfTime, just as if time had
    /// run out.
    /// </summary>
    public void checkRodEmpty(){
        removeNullRodItems();
        if(_rodItems.Count <= 0) {
            processNoRemainItem();
        }
    }

    /// <summary>
    /// Destroy only takes effect at the end of the frame, so a delayed check lets removed items
    /// count as null first.
    /// </summary>
    public void checkRodWithDelay(float delayT){
        
        Invoke("checkRodEmpty" , delayT);
    }
    
    private void removeNullRodItems(){
        _rodItems.RemoveAll(v => v == null);
    }

    public void processNoRemainItem(){
        outOfTime();
    }

    /// <summary>
    /// Costs 5 rubies and destroys every registered item tagged "rock", summing their dollar
    /// values. For example, rocks worth 20 and 11 give 31, or 62 with the rock boost. If no rock
    /// was found, the 5 rubies are refunded. If the rubies cannot be paid, only a sound plays.
    /// </summary>
    public void destroyAllRock(){
        int earnedDollar = 0;
        if (Config.removeRuby(5)) {
            foreach (GameObject go in _rodItems) {
                if (go != null) {
                    Rod r = go.GetComponent<Rod>();
                    if(r.tag == "rock"){
                        
                        earnedDollar +=  r.dollar;
                        
                        EffectManager.instance.showBombBig(go.transform.position);
                        Destroy(go);
                    }
                    
                }
            }
            if (earnedDollar > 0) {
                if (Config.isItemBoostRock) {
                    earnedDollar = earnedDollar * 2; 
                }
                addDollar(earnedDollar);
                // The emptiness check waits 0.5 s so the items destroyed above are gone first.
                Invoke("checkRodEmpty" , .5f);
                Pod.instance.setNoSlowDown();
                PlaySound.instance.playBomb();
            } else {
                Config.addRuby(5);
            }
            updateUIRuby();
        } else {
            PlaySound.instance.playCatchedRock();
        }
    }

    /// <summary>
    /// Same pattern as destroyAllRock, but it costs 10 rubies and takes "gold" items. The boost
    /// multiplies by 1.5 and truncates, so 75 becomes 112. A find of nothing refunds the 10 rubies.
    /// </summary>
    public void collectAllGold(){
        int earnedDollar = 0;
        if (Config.removeRuby(10)){
            foreach (GameObject go in _rodItems) {
                if (go != null) {
                    Rod r = go.GetComponent<Rod>();
                    if (r.tag == "gold"){
                
                        earnedDollar +=  r.dollar;
                        EffectManager.instance.showHiddenBomb(go.transform.position);
                        Destroy(go);
                    }
                    
                }
            }
            if (earnedDollar > 0){
                if (Config.isItemBoostGold) {
                    earnedDollar = (int) (earnedDollar * 1.5f); 
                }
                addDollar(earnedDollar);
                Invoke("checkRodEmpty" , .5f);
                Pod.instance.setNoSlowDown();
                PlaySound.instance.playCollectDiamond();
            }else{
                Config.addRuby(10);
            }
            updateUIRuby();
        } else {
            PlaySound.instance.playCatchedRock();
        }
        
    }

    /// <summary>
    /// Same pattern for "diamond" and "mousediamond" items: it costs 10 rubies, the 1.5 boost
    /// truncates, and the rubies are refunded if nothing matched.
    /// </summary>
    public void collectAllDiamond(){
        int earnedDollar = 0;
        if (Config.removeRuby(10)) {
            foreach (GameObject go in _rodItems) {
                if (go != null) {
                    Rod r = go.GetComponent<Rod>();
                    if(r.tag == "diamond" || r.tag == "mousediamond"){
                        
                        earnedDollar +=  r.dollar;
                        EffectManager.instance.showDiamondBomb(go.transform.position);
                        Destroy(go);
                    }
                    
                }
            }
            if (earnedDollar > 0) {
                if (Config.isItemBoostDiamond) {
                    earnedDollar = (int) (earnedDollar * 1.5f); 
                }
                addDollar(earnedDollar);
                Invoke("checkRodEmpty" , .5f);
                Pod.instance.setNoSlowDown();
                PlaySound.instance.playCollectDiamond();
            } else {
                Config.addRuby(10);
            }
            updateUIRuby();
        } else {
            PlaySound.instance.playCatchedRock();
        }
    }
    
    public GameObject getPlayerRef(){
        return _playerRef;
    }

    public Text targetGUILevel;
    public Text targetGUIGoal;
    public Text txtTargetGUILevel;
    public Text txtTargetGUIGoal;

    public Text txtEndGameStatus;
    public Text txtScoreLabel;
    public Text txtScoreEnd;

    public GameObject gameOverBtnPanel;

    public GameObject pausedPanel;
    public Text pausedTxtLevel0;
    public Text pausedTxtLevel1;

    public GameObject saveMePanel;
    private bool _isSaved;

    public GameObject buyMoreRubyPanel;
    [HideInInspector]
    public int buyMoreFromMode;
    
    public GameObject freeRubyPanel;
    private bool _isShowReachedEffect;

    public GameObject giftBoxPanel;

    public GameObject ChallengeGUIStart;
    public GameObject ChallengeGUIEnd;

    /// <summary>
    /// Hides every intro and end-screen element; _initGame calls it again to clear the intro
    /// banner.
    /// </summary>
    private void _hideGUIBeginAndEndGame(){
        blurGUI.gameObject.SetActive(false);
        targetGUILevel.gameObject.SetActive(false);
        targetGUIGoal.gameObject.SetActive(false);
        
        txtTargetGUILevel.gameObject.SetActive(false);
        txtTargetGUIGoal.gameObject.SetActive(false);
        
        txtEndGameStatus.gameObject.SetActive(false);
        txtScoreLabel.gameObject.SetActive(false);
        txtScoreEnd.gameObject.SetActive(false);

        gameOverBtnPanel.SetActive(false);
    }
    public Image blurGUI;
    /// <summary>
    /// The level text snaps to y 300 in 0.1 s, slides to 59 over 1 s and leaves again at 2.1 s. The
    /// goal text mirrors this from below (-300, -30), so both are off screen by 3.1 s.
    /// </summary>
    private void _showGUIBeginGame(){

        PlaySound.instance.playBgIntroFirst();

        blurGUI.gameObject.SetActive(true);
        targetGUILevel.gameObject.SetActive(true);
        targetGUIGoal.gameObject.SetActive(true);
        
        txtTargetGUILevel.gameObject.SetActive(true);
        txtTargetGUIGoal.gameObject.SetActive(true);

        LeanTween.moveY(targetGUILevel.rectTransform,300, .1f).setEase(LeanTweenType.easeInQuad);
        LeanTween.moveY(targetGUILevel.rectTransform,59, 1f).setEase(LeanTweenType.easeInQuad).setDelay(0.1f);
        LeanTween.moveY(targetGUILevel.rectTransform, 300 , 1f).setEase(LeanTweenType.easeInQuad).setDelay(2.1f);


        LeanTween.moveY(targetGUIGoal.rectTransform,-300, .1f).setEase(LeanTweenType.easeInQuad);
        LeanTween.moveY(targetGUIGoal.rectTransform,-30, 1f).setEase(LeanTweenType.easeInQuad).setDelay(0.1f);
        LeanTween.moveY(targetGUIGoal.rectTransform, -300 , 1f).setEase(LeanTweenType.easeInQuad).setDelay(2.1f);

        txtTargetGUILevel.text = _currentLevel.ToString();
        txtTargetGUIGoal.text = "$ " + _targetDollar.ToString("### ### ###");
    }

    /// <summary>
    /// The challenge panel springs to y 200 in 0.5 s, then to 0 over the next second.
    /// </summary>
    private void _showGUIBeginChallenge(){

        PlaySound.instance.playBgIntroFirst();

        blurGUI.gameObject.SetActive(true);
        ChallengeGUIStart.SetActive(true);
        LeanTween.moveY(ChallengeGUIStart.GetComponent<Image>().rectTransform, 200 , .5f).setEase(LeanTweenType.easeSpring);
        LeanTween.moveY(ChallengeGUIStart.GetComponent<Image>().rectTransform, 0 , 1f).setEase(LeanTweenType.easeSpring).setDelay(.5f);
    }
    
    /// <summary>
    /// Outside challenge mode, the game-over buttons appear only on a loss. Both modes end with
    /// _showGameAds, so every end screen counts as one play.
    /// </summary>
    private void _showGUIEndGame(bool win = true){

        PlaySound.instance.playBgIntroMid();

        blurGUI.gameObject.SetActive(true);

        if (Config.isChallengeMode()){
            _showChallengeEnd(win);
        }else{
            if (!win)
                gameOverBtnPanel.SetActive(true);

            if (win) {
                txtEndGameStatus.text = Lang.instance.getText("you_won");
            } else {
                txtEndGameStatus.text = Lang.instance.getText("game_over");
            }

            txtEndGameStatus.gameObject.SetActive(true);
            txtScoreLabel.gameObject.SetActive(true);
            txtScoreEnd.gameObject.SetActive(true);

            // The final 0 placeholder makes a total of zero print as "0" rather than as blank.
            txtScoreEnd.text =  "$ " + _currentDollar.ToString("### ##0");

            LeanTween.moveY(txtEndGameStatus.rectTransform, 300 , .1f).setEase(LeanTweenType.easeInQuad);
            LeanTween.moveY(txtEndGameStatus.rectTransform, 60 , 1f).setEase(LeanTweenType.easeInQuad).setDelay(.1f);

            LeanTween.moveY(txtScoreLabel.rectTransform, -300 , .1f).setEase(LeanTweenType.easeInQuad);
            LeanTween.moveY(txtScoreLabel.rectTransform, -30 , 1f).setEase(LeanTweenType.easeInQuad).setDelay(.1f);
        }

            
        _showGameAds();

        
    }

    /// <summary>
    /// The panel receives the result before its spring-in tween starts.
    /// </summary>
    private void _showChallengeEnd(bool isWinChallenge = false){
        ChallengeGUIEnd.SetActive(true);

        if (isWinChallenge)
        {
            // A won challenge unlocks the level after the current one; a higher level already open stays open.
            if (Config.getCurrentLevel() + 1 > Config.maxLevel)
                Config.maxLevel = Config.getCurrentLevel() + 1;
        }
        ChallengeGUIEnd.GetComponent<ChallengeEndPanel>().setResult(isWinChallenge);
        LeanTween.moveY(ChallengeGUIEnd.GetComponent<Image>().rectTransform, 200, .5f).setEase(LeanTweenType.easeSpring);
        LeanTween.moveY(ChallengeGUIEnd.GetComponent<Image>().rectTransform, 0, 1f).setEase(LeanTweenType.easeSpring).setDelay(.5f);
    }

    //show ads in Game
    private void _showGameAds(){
        // Each end screen adds one play and shows an ad; on every third play (3, 6, 9 and so on)
        // the rate-for-gift offer opens unless the game was already rated.
        Config.addNumberOfPlay(1);
        AdsManager.showAds();

        if (Config.getNumOfPlay() >= 3 && Config.getNumOfPlay()%3==0 && !Config.getRatedForGift()){
            Config.setRateGiftAvailable(true);
        }
    }

    /// <summary>
    /// A bomb is spent only when the stock is above zero and the Pod reports it can launch one;
    /// with an empty stock only a touch sound plays.
    /// </summary>
    public void processItemBomb(){

        if (Config.getItemQuantityBomb() > 0){
            if (Pod.instance.isAvailableToFlyBoom()){
                Instantiate(itemBombPrefab);
                Config.removeItemQuantityBomb(1);

                UpdateUIItemBomb();
            }
        } else {
            PlaySound.instance.playTouch();
        }
    }

    public Text txtBombNumber;

    //Item Bomb icon show
    public GameObject bombIcon1;
    public GameObject bombIcon2;

    public void UpdateUIItemBomb(){
        txtBombNumber.text = Config.getItemQuantityBomb().ToString();
    }

    /// <summary>
    /// Adds bombs and flashes an icon for 1.2 s: bombIcon1 when num is 1, and bombIcon2 for any
    /// other count.
    /// </summary>
    public void processAddNumberOfBomb(int num = 1){

        Config.addItemQuantityBomb(num);
        UpdateUIItemBomb();
        _showBombIcon(num);
        PlaySound.instance.playCatchedDiamond();
    }

    /// <summary>
    /// A single Invoke hides both icons together.
    /// </summary>
    private void _showBombIcon(int num = 1){
        if (num == 1) {
            bombIcon1.SetActive(true);
        } else {
            bombIcon2.SetActive(true);
        }

        Invoke("_hideBombIcon", 1.2f);
    }

    private void _hideBombIcon(){
        bombIcon1.SetActive(false);
        bombIcon2.SetActive(false);
    }

    //SAVEME
    public void _showSaveMePanel(){
        // _isSaved limits the offer to once per scene; outOfTime also checks it, so a second loss
        // goes straight to the end screen.
        if (_isSaved) {
            return;
        }
        _isSaved = true;

        saveMePanel.SetActive(true);
        
    }

    public void closeSaveMePanel() {
        saveMePanel.SetActive(false);
        _showGUIEndGame(false);
    }

    /// <summary>
    /// outOfTime cancelled the repeating tick, so _addMoreTimer restarts it along with the Pod; the
    /// default adds 10 s.
    /// </summary>
    public void continueWithMoreTime(int numOfSeconds = 10){
            _addMoreTimer(numOfSeconds);
            saveMePanel.SetActive(false);
        
            Pod.instance.startWorking();
    }

    /// <summary>
    /// Records which flow opened the panel so that continueAfterBuyMoreRuby knows how to resume.
    /// </summary>
    public void showBuyMoreRuby(int fromMode = 0) {
        buyMoreFromMode = fromMode;
        PlaySound.instance.playTouch();
        buyMoreRubyPanel.SetActive(true);
        
    }
    //int buyMoreFromMode == 0: showed with loadCurrentLevel
    //= 1 save me
    //= 2 show in game over
    public void continueAfterBuyMoreRuby() {
        // Mode 0 pays 10 rubies to reload the level, mode 1 pays 5 for ten extra seconds, and mode
        // 2 resumes at no charge. When a payment fails, only the ruby text is refreshed.
        if (buyMoreFromMode == 0) {
            if (Config.removeRuby(10)) {
                // Normal time is restored before the reload, since pauseGame sets the time scale
                // to 0.
                Time.timeScale = 1;
                Config.loadCurrentLevel();
            }
        } else if (buyMoreFromMode == 1) {
            if (Config.removeRuby(5)) {
                continueWithMoreTime();
            }
        } else if (buyMoreFromMode == 2) {
            Pod.instance.startWorking();
            Time.timeScale = 1;
        }
        updateUIRuby();
    }

    /// <summary>
    /// A time scale of 0 also freezes Invoke-based timers such as the countdown, because Invoke
    /// runs on scaled time; continueGame undoes all three steps.
    /// </summary>
    public void pauseGame() {
        pausedPanel.SetActive(true);
        Time.timeScale = 0;
        Pod.instance.stopWorking();
        //update paused content
        pausedTxtLevel0.text = Lang.instance.getText("level") + " " +   _currentLevel.ToString();
        pausedTxtLevel1.text = Lang.instance.getText("level") + " " +   _currentLevel.ToString();

    }

    public void continueGame() {
        pausedPanel.SetActive(false);
        Time.timeScale = 1;
        Pod.instance.startWorking();
    }

    public void showFreeRubyPanel(){
        freeRubyPanel.SetActive(true);
    }

    private float _standardScreenWidth = 17.8f;
    private float _newScreenWidth = 0;
    private bool _isCheckReposition;
    private bool _isReposition = true;

    /// <summary>
    /// Computed once and then cached. An aspect of 1.7 or more (16:9 is about 1.78) gives false,
    /// while a narrower screen such as 4:3 (1.33) gives true.
    /// </summary>
    public bool isReposition() {
        if (_isCheckReposition) return _isReposition;
        _isCheckReposition = true;
        if (Camera.main.aspect >= 1.7f) {
            _isReposition = false;
        } else {
            _isReposition = true;
        }
        return _isReposition;
    }

    /// <summary>
    /// World width of the camera view, taken from the viewport corners (0,0) and (1,1).
    /// </summary>
    private float _getNewScreenWidth() {
        Vector3 vec3BottomLeft = _getWorldVector3(0, 0);
        Vector3 vec3TopRight = _getWorldVector3(1, 1);
        _newScreenWidth = vec3TopRight.x - vec3BottomLeft.x;
        return _newScreenWidth;
    }

    /// <summary>
    /// Maps an x laid out for a view 17.8 units wide starting at -8.9 onto the same fraction of the
    /// real width, centred on 0. For example, with a real width of 20, an x of 8.9 gives fraction
    /// 1, so 20·1 − 10 = 10. The width is cached on first use.
    /// </summary>
    public float getItemNewXPos(float currentX) {
        float value = (currentX - -8.9f) / _standardScreenWidth;

        if (_newScreenWidth == 0) {
            _newScreenWidth = _getNewScreenWidth();
        }
        return _newScreenWidth * value - _newScreenWidth / 2;
    }

    private void _showSuperStrongIcon(){
        superStrongIcon.SetActive(true);
        Invoke("_hideSuperStrongIcon" , 1.5f);
    }

    private void _hideSuperStrongIcon(){
        superStrongIcon.SetActive(false);
    }


    
    public void processItemSuperStrong(){
        isSuperStrong = true;

        _showSuperStrongIcon();
        PlaySound.instance.playCatchedDiamond();
    }

    /// <summary>
    /// The target comes from ChallengeSetting in challenge mode and from Config per level
    /// otherwise.
    /// </summary>
    private void _initSettings(){

        //initial
        _currentLevel = Config.getCurrentLevel();
        _currentDollar = Config.getCurrentDollar();
        updateUIDollar();
        
        if (Config.isChallengeMode()) {
            _targetDollar = ChallengeSetting.instance.earningRequired;
        } else {
            _targetDollar = Config.getTargetDollar(_currentLevel);
        }
        


        updateUITarget();
        updateUILevel();
        updateUIRuby();

        isSuperStrong = Config.isItemStrength;
    }

    public void updateUIRuby(){
        // "D1" always prints at least one digit, so zero rubies shows as "0".
        txtRuby.text = Config.getRuby().ToString("D1");
    }

    /// <summary>
    /// The base is 60 s. A challenge uses its own value and switches off the timer item; otherwise
    /// the timer item adds 15, giving 75. The first tick comes after 1 s.
    /// </summary>
    private void _initTimer(){
        _timeCount = 60;
        if (ChallengeSetting.instance != null) { 
            _timeCount = ChallengeSetting.instance.timerVal;
            Config.isItemTimer = false;
        }

        if (Config.isItemTimer){
            _timeCount += 15;
        }

        InvokeRepeating("_timerCounting" , 1f , 1f);
    }

    private void _addMoreTimer(int num){
        _timeCount += num;
        InvokeRepeating("_timerCounting" , 1f , 1f);
    }

    /// <summary>
    /// Each tick lowers the count; the tick sound plays once it falls below 10, and the round ends
    /// at 0 or below.
    /// </summary>
    private void _timerCounting(){
        _timeCount--;
        updateUITimer();

        if (_timeCount < 10 ){
            PlaySound.instance.playTimeTick();
        }

        if(_timeCount <= 0){
            outOfTime();
        }
    }

    private void updateUITimer(){
        txtTimer.text = "" + _timeCount;
    }

    private void updateUILevel(){
        txtLevel.text = "" + _currentLevel;
    }

    public void updateUIDollar(){
        txtDollar.text = "" + _currentDollar;
    }

    public int getCurrentDollar() {
        return _currentDollar;
    }
    public void updateUITarget(){
        txtTarget.text = "" + _targetDollar;
    }

    public void updateUIDollarShowUp(int dollarNum){
        txtDollarShowUp1.text = "$ " + dollarNum;
        txtDollarShowUp0.text = "$ " + dollarNum;    
    }

    //show up dollar content inside trigger ----------------
    public void showUpDollarText(){
        // The text flies along a fixed path and, when it finishes at 1.6 s, hideTheShowUpText
        // starts the count-up from _fromDollar to _toDollar.
        txtDollarShowUp0.gameObject.SetActive(true);
        LeanTween.move(txtDollarShowUp0.rectTransform , new Vector3(-84,-131,0) , 0.1f).setEase(LeanTweenType.easeOutQuad);
        LeanTween.move(txtDollarShowUp0.rectTransform , new Vector3(-180,-118,0) , 0.6f).setEase(LeanTweenType.easeOutQuad).setDelay(.1f);
        LeanTween.scale(txtDollarShowUp0.rectTransform , new Vector3(1.2f, 1.2f, 1f), 0.3f).setDelay(.7f);
        LeanTween.move(txtDollarShowUp0.rectTransform , new Vector3(-302,-46,0) , 0.5f).setDelay(1.1f).setOnComplete(hideTheShowUpText);
    }

    private void hideTheShowUpText(){
        txtDollarShowUp0.gameObject.SetActive(false);
        // Puts the text back at its start point for the next gain.
        LeanTween.move(txtDollarShowUp0.rectTransform , new Vector3(-84,-131,0) , 0.1f);

        PlaySound.instance.playScoreAddAfter();

        _animateCountingDollar();    
    }
    //show up end -----------------
    

    public void outOfTime(){
        // The tick is cancelled first so it cannot call outOfTime again. The score is reported
        // only when Config.setHighScore returns true. Reaching the target exactly counts as a win.
        CancelInvoke("_timerCounting");
        Pod.instance.stopWorking();
        PlaySound.instance.playTouch();

        if (Config.setHighScore(_currentDollar)) {
            MyGamePlayService.reportScore(_currentDollar);
        }

        if(_currentDollar >= _targetDollar){
            _isWin = true;
        }else{
            _isWin = false;
        }

        if (_isWin) {
            _showGUIEndGame(_isWin);
            // A normal-mode win moves to the next stage after 3 s and reports achievement 1 for
            // levels up to 2, and achievements 2 to 5 for levels 3, 7, 10 and 15.
            if (!Config.isChallengeMode())
            {
                Invoke("nextStage", 3);
                Config.resetItemEffect();
                //---------
                if (_currentLevel <= 2)
                {
                    MyGamePlayService.reportArchivement(1);
                }
                else if (_currentLevel == 3)
                {
                    MyGamePlayService.reportArchivement(2);
                }
                else if (_currentLevel == 7)
                {
                    MyGamePlayService.reportArchivement(3);
                }
                else if (_currentLevel == 10)
                {
                    MyGamePlayService.reportArchivement(4);
                }
                else if (_currentLevel == 15)
                {
                    MyGamePlayService.reportArchivement(5);
                }
                //---------
            }   
        } else if (!_isSaved && !Config.isChallengeMode()) {
            _showSaveMePanel();

        } else {
            _showGUIEndGame(_isWin);
        }
    }
    

    /// <summary>
    /// Dollars carry over into the next level, which loads through the ItemShop scene.
    /// </summary>
    public void nextStage(){
        Config.setCurrentLevel(_currentLevel+1);
        Config.setCurrentDollar(_currentDollar);
        Config.loadScene("ItemShop");
    }

    public void resetStage(){
        Config.setCurrentLevel(1);
        Config.setCurrentDollar(0);
    }


    /// <summary>
    /// The real total changes at once, while the shown total catches up. For example, 300 plus 250
    /// stores from 300 and to 550.
    /// </summary>
    public void addDollar(int dollarNum){
        _fromDollar = _currentDollar;
        _currentDollar = _toDollar = _currentDollar + dollarNum;
        updateUIDollarShowUp(dollarNum);
        showUpDollarText();
        checkReachTarget();
    }

    /// <summary>
    /// The target effect fires only once per scene and appears 1.7 units to the right of the view's
    /// left edge, at y 4.2.
    /// </summary>
    public void checkReachTarget(){
        if (_isShowReachedEffect){
            return;
        }
        if ( _currentDollar >= _targetDollar) {
            //for Show done target next
            _isShowReachedEffect = true;
            PlaySound.instance.playCollectDiamond();
            Vector3 vec3BottomLeft = _getWorldVector3(0, 0);
            EffectManager.instance.showFocusEffect(new Vector3(vec3BottomLeft.x+1.7f, 4.2f, 0f));
        }
    }

    public void updateDollarsForRuby(){
        int rubyVal = Config.getRubyFromDollars(_currentDollar);
        Config.addRuby(rubyVal);
    }

    /// <summary>
    /// With both arguments at zero, the from and to values stored by addDollar are used. For 300 to
    /// 550 the step is floor(250 / 10) = 25 over ten ticks; a gain of 5 floors to 0, is raised to
    /// 1, and takes five ticks.
    /// </summary>
    private void _animateCountingDollar(int fromDollar = 0 , int toDollar = 0){
        CancelInvoke("_countingDollar");
        if(fromDollar != 0 || toDollar != 0){
            _fromDollar = fromDollar;
            _toDollar = toDollar;
        }
        _incrementNum = (int) Mathf.Floor((_toDollar - _fromDollar)/_numberOfSteps);

        if (_incrementNum < 1)
            _incrementNum = 1;


        float interval = _duration / _numberOfSteps;

        InvokeRepeating("_countingDollar" , interval , interval);
    }

    //Counting Dollar value
    private void _countingDollar(){
        // The last tick clamps to the target, so an overshoot is never shown. For example, with
        // steps of 25 toward 557, the eleventh tick's 575 becomes 557.
        _fromDollar += _incrementNum;
        txtDollar.text = _fromDollar.ToString();

        if (_fromDollar >= _toDollar) {
            _fromDollar = _toDollar;
            CancelInvoke("_countingDollar");
            updateUIDollar();
        }
    }

    /// <summary>
    /// Viewport (0,0) is the bottom-left of the view and (1,1) the top-right; both are taken at the
    /// near clip plane.
    /// </summary>
    private Vector3 _getWorldVector3(int x , int y){
        return Camera.main.ViewportToWorldPoint(new Vector3(x, y, Camera.main.nearClipPlane));
    }
}
